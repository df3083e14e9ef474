using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// REST API 결과 판정과 multipart 업로드
    /// </summary>
    public static partial class ApiUtils
    {
        // 서버 응답 본문의 retcode 성공 값
        public const int RETCODE_SUCCESS = 1;

        /// <summary>
        /// HTTP 요청이 성공(200)했는지
        /// </summary>
        public static bool isSuccess<T>(RestApiResult<T> result)
        {
            return result != null && result.StatusCode == HttpStatusCode.OK;
        }

        /// <summary>
        /// 서버가 처리에 성공(retcode)했는지
        /// </summary>
        public static bool isSuccess(AcctResponseBase response)
        {
            return response != null && response.retcode == RETCODE_SUCCESS;
        }

        public static string getResultMessage<T>(RestApiResult<T> result)
        {
            if (result == null)
            {
                return "서버 응답이 없습니다.";
            }
            if (result.StatusCode == HttpStatusCode.OK && result.response is AcctResponseBase)
            {
                return getResultMessage(result.response as AcctResponseBase);
            }
            return string.Format("{0}({1})", string.IsNullOrEmpty(result.message) ? "서버 요청에 실패하였습니다." : result.message, (int)result.StatusCode);
        }

        public static string getResultMessage(AcctResponseBase response)
        {
            if (response == null)
            {
                return "서버 응답이 없습니다.";
            }
            return string.Format("{0}({1})", response.message, response.retcode);
        }

        /// <summary>
        /// 파일 하나와 parameters 를 multipart/form-data 로 올리고 JSON 응답을 T 로 변환한다.
        /// </summary>
        public static RestApiResult<T> callApiPostMultipart<T>(Uri url, Dictionary<string, string> parameters, string filePathName, string fileParameterName, int timeout = 60)
        {
            RestApiResult<T> result = new RestApiResult<T>();
            try
            {
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                byte[] body;
                using (MemoryStream stream = new MemoryStream())
                {
                    if (parameters != null)
                    {
                        foreach (KeyValuePair<string, string> parameter in parameters)
                        {
                            writeText(stream, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, parameter.Key, parameter.Value));
                        }
                    }
                    writeText(stream, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, fileParameterName, Path.GetFileName(filePathName)));
                    byte[] file = File.ReadAllBytes(filePathName);
                    stream.Write(file, 0, file.Length);
                    writeText(stream, string.Format("\r\n--{0}--\r\n", boundary));
                    body = stream.ToArray();
                }

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Timeout = (timeout > 0 ? timeout : 60) * 1000;
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }

                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException we) when (we.Response is HttpWebResponse)
                {
                    response = (HttpWebResponse)we.Response;
                }

                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string text = reader.ReadToEnd();
                    result.StatusCode = response.StatusCode;
                    result.message = response.StatusCode == HttpStatusCode.OK ? string.Empty : (string.IsNullOrEmpty(text) ? response.StatusDescription : text);
                    if (!string.IsNullOrEmpty(text) && response.StatusCode == HttpStatusCode.OK)
                    {
                        result.response = JsonConvert.DeserializeObject<T>(text);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(string.Format("callApiPostMultipart {0} : {1}", url, e.Message));
                result.StatusCode = HttpStatusCode.ExpectationFailed;
                result.message = e.Message;
                result.response = default(T);
            }
            return result;
        }

        private static void writeText(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
