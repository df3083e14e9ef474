using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model.openapi;
using Newtonsoft.Json;

namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// 주문서 서버(OSP) REST 호출과 결과 판정
    /// </summary>
    public static class ApiUtils
    {
        public static bool isSuccess<T>(RestApiResult<T> result)
        {
            return result != null && result.StatusCode == HttpStatusCode.OK;
        }

        public static string getResultMessage<T>(RestApiResult<T> result)
        {
            if (result == null)
            {
                return "서버 응답이 없습니다.";
            }
            return string.Format("{0}({1})", string.IsNullOrEmpty(result.message) ? "서버 요청에 실패하였습니다." : result.message, (int)result.StatusCode);
        }

        public static RestApiResult<T> callApiGet<T>(Uri url, Dictionary<string, string> headers, int timeout)
        {
            return callApi<T>("GET", url, headers, null, null, timeout);
        }

        public static RestApiResult<T> callApiPostJson<T>(Uri url, Dictionary<string, string> headers, object body, int timeout)
        {
            string json = body as string ?? JsonConvert.SerializeObject(body);
            return callApi<T>("POST", url, headers, Encoding.UTF8.GetBytes(json ?? string.Empty), "application/json; charset=utf-8", timeout);
        }

        /// <summary>
        /// 이미 만든 multipart 본문(formData)을 boundary 와 함께 보낸다.
        /// </summary>
        public static RestApiResult<T> callApiPostMultipart<T>(Uri url, Dictionary<string, string> headers, byte[] formData, string boundary, int timeout)
        {
            return callApi<T>("POST", url, headers, formData ?? new byte[0], "multipart/form-data; boundary=" + boundary, timeout);
        }

        private static RestApiResult<T> callApi<T>(string method, Uri url, Dictionary<string, string> headers, byte[] body, string contentType, int timeout)
        {
            RestApiResult<T> result = new RestApiResult<T>();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Accept = "application/json";
                request.Timeout = (timeout > 0 ? timeout : 60) * 1000;
                request.ReadWriteTimeout = request.Timeout;
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.Headers[header.Key] = header.Value;
                    }
                }
                if (body != null)
                {
                    request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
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
                Log.Error(string.Format("ApiUtils {0} {1} : {2}", method, url, e.Message));
                result.StatusCode = HttpStatusCode.ExpectationFailed;
                result.message = e.Message;
                result.response = default(T);
            }
            return result;
        }
    }
}
