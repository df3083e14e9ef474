/*
 * Sends REST requests with HttpWebRequest and turns each reply into a RestApiResult holding the
 * HTTP status, a message and the JSON body deserialized into T. The verb helpers only pick the
 * method, the body bytes and the content type, then all go through callApi. appendQuery builds
 * query strings for the API classes and for callApiPost, and authorizationHeader builds the
 * one-entry header map every caller passes. A 200 reply whose text is not JSON is downgraded to
 * ExpectationFailed, while error statuses keep their own code and body text.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace MELTETIX.ModooPos.App.openapi
{
    /// <summary>
    /// REST 호출 공통 (JSON 응답을 T 로 변환)
    /// headers 는 요청 헤더로, parameters 는 쿼리 문자열로 보냅니다. timeout 은 초 단위입니다.
    /// 예외는 던지지 않고 StatusCode = ExpectationFailed 로 돌려줍니다.
    /// </summary>
    public class OpenApi
    {
        public static RestApiResult<T> callApiGet<T>(Uri url, Dictionary<string, string> headers = null, int timeout = 60)
        {
            return callApi<RestApiResult<T>, T>("GET", url, headers, null, null, timeout);
        }

        public static RestApiResult<T> callApiDelete<T>(Uri url, Dictionary<string, string> headers = null, int timeout = 60)
        {
            return callApi<RestApiResult<T>, T>("DELETE", url, headers, null, null, timeout);
        }

        /// <summary>
        /// parameters 는 쿼리 문자열로 붙이고 body 는 그대로 보냅니다.
        /// </summary>
        public static RestApiResult<T> callApiPost<T>(Uri url, Dictionary<string, string> parameters, byte[] body, Dictionary<string, string> headers = null, int timeout = 60)
        {
            return callApi<RestApiResult<T>, T>("POST", appendQuery(url, parameters), headers, body, "application/octet-stream", timeout);
        }

        public static RestApiResult<T> callApiPostJson<T>(Uri url, Dictionary<string, string> headers, object body, int timeout = 60)
        {
            return callApi<RestApiResult<T>, T>("POST", url, headers, toJsonBytes(body), "application/json; charset=utf-8", timeout);
        }

        public static RestApiResult<T> callApiPutJson<T>(Uri url, Dictionary<string, string> headers, object body, int timeout = 60)
        {
            return callApi<RestApiResult<T>, T>("PUT", url, headers, toJsonBytes(body), "application/json; charset=utf-8", timeout);
        }

        public static Dictionary<string, string> authorizationHeader(string authorization)
        {
            return new Dictionary<string, string>
            {
                {"authorization", authorization}
            };
        }

        /// <summary>
        /// null 값은 보내지 않습니다. 값은 percent-escape 합니다.
        /// </summary>
        public static Uri appendQuery(Uri url, Dictionary<string, string> parameters)
        {
            // Null or empty parameters return the same Uri instance unchanged.
            if (parameters == null || parameters.Count == 0)
            {
                return url;
            }
            // Example: {a:"1", b:null, c:"x y"} builds "a=1&c=x%20y"; the ampersand is written
            // only before the second and later pairs.
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> element in parameters)
            {
                if (element.Value == null)
                {
                    continue;
                }
                sb.Append(sb.Length == 0 ? string.Empty : "&");
                sb.Append(Uri.EscapeDataString(element.Key)).Append('=').Append(Uri.EscapeDataString(element.Value));
            }
            UriBuilder builder = new UriBuilder(url);
            // UriBuilder.Query keeps its leading '?', so it is trimmed before joining; an existing
            // "p=2" becomes "p=2&a=1&c=x%20y", and the setter puts the '?' back.
            string query = builder.Query.TrimStart('?');
            builder.Query = string.IsNullOrEmpty(query) ? sb.ToString() : query + "&" + sb.ToString();
            return builder.Uri;
        }

        private static byte[] toJsonBytes(object body)
        {
            // A null body still gives an empty array, so callApi sends a zero-length body with the
            // JSON content type instead of sending no body.
            if (body == null)
            {
                return new byte[0];
            }
            // A string is taken as ready-made JSON and sent verbatim; any other object is
            // serialized with Newtonsoft defaults.
            string json = body as string ?? JsonConvert.SerializeObject(body);
            return Encoding.UTF8.GetBytes(json);
        }

        /// <summary>
        /// body 가 null 이 아니면 contentType 으로 보냅니다. 결과는 TResult (RestApiResult 또는 그 파생 형식) 로 돌려줍니다.
        /// </summary>
        public static TResult callApi<TResult, T>(string method, Uri url, Dictionary<string, string> headers, byte[] body, string contentType, int timeout) where TResult : RestApiResult<T>, new()
        {
            // The new() constraint lets callers ask for a derived result type; this one instance
            // is filled on both the success path and the failure path.
            TResult result = new TResult();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Accept = "application/json";
                // Timeout is in seconds and zero or negative falls back to 60, so timeout 30 gives
                // 30000 ms; the same limit also covers stream reads and writes.
                request.Timeout = (timeout > 0 ? timeout : 60) * 1000;
                request.ReadWriteTimeout = request.Timeout;
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        // Null header values are skipped, so a null authorization token sends no
                        // authorization header at all.
                        if (header.Value != null)
                        {
                            request.Headers[header.Key] = header.Value;
                        }
                    }
                }
                // GET and DELETE pass a null body, so they set neither a content type nor a
                // length.
                if (body != null)
                {
                    request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }

                HttpWebResponse response = null;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException we)
                {
                    // GetResponse throws on 4xx and 5xx replies; when the exception carries the
                    // reply, it is handled like a normal one so the caller still sees its status
                    // and body. Timeouts and connection failures carry no reply and go to the
                    // outer catch.
                    response = we.Response as HttpWebResponse;
                    if (response == null)
                    {
                        throw;
                    }
                }

                using (response)
                {
                    result.StatusCode = response.StatusCode;
                    string text;
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        text = reader.ReadToEnd();
                    }
                    // On 200 the message is empty; otherwise it is the body text, or the status
                    // description when the body is empty, e.g. a 404 with no body gives its
                    // description.
                    result.message = response.StatusCode == HttpStatusCode.OK ? string.Empty : (string.IsNullOrEmpty(text) ? response.StatusDescription : text);
                    // The body is parsed for every status, so an error reply with a JSON body
                    // still fills response.
                    if (!string.IsNullOrEmpty(text))
                    {
                        try
                        {
                            result.response = JsonConvert.DeserializeObject<T>(text);
                        }
                        catch (JsonException je)
                        {
                            // 응답이 JSON 이 아니면 response 는 null 로 둡니다.
                            Log.Error(string.Format("OpenApi {0} {1} : {2}", method, url, je.Message));
                            // Only 200 replies are downgraded; an error status keeps its code and
                            // its body text as the message.
                            if (response.StatusCode == HttpStatusCode.OK)
                            {
                                result.StatusCode = HttpStatusCode.ExpectationFailed;
                                result.message = je.Message;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("OpenApi {0} {1} : {2}", method, url, ex.Message));
                result.StatusCode = HttpStatusCode.ExpectationFailed;
                result.message = ex.Message;
                // Drops any partly set response, so callers can test response for null to detect
                // failure.
                result.response = default(T);
            }
            return result;
        }
    }
}
