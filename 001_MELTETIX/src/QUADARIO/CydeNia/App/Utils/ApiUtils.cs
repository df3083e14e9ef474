using System;
using System.Collections.Generic;
using System.Text;
using MELTETIX.ModooPos.App.openapi;
using QUADARIO.CydeNia.App.Model.openapi;
using Newtonsoft.Json;

namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// 주문서 서버(OSP) REST 호출과 결과 판정. 호출은 MELTETIX.ModooPos.App.openapi.OpenApi 가 하고,
    /// 판정은 MELTETIX.ModooPos.App.common.ApiUtils 와 같다.
    /// </summary>
    public static class ApiUtils
    {
        public static bool isSuccess<T>(RestApiResult<T> result)
        {
            return MELTETIX.ModooPos.App.common.ApiUtils.isSuccess(result);
        }

        public static string getResultMessage<T>(RestApiResult<T> result)
        {
            return MELTETIX.ModooPos.App.common.ApiUtils.getResultMessage(result);
        }

        public static RestApiResult<T> callApiGet<T>(Uri url, Dictionary<string, string> headers, int timeout)
        {
            return OpenApi.callApi<RestApiResult<T>, T>("GET", url, headers, null, null, timeout);
        }

        public static RestApiResult<T> callApiPostJson<T>(Uri url, Dictionary<string, string> headers, object body, int timeout)
        {
            string json = body as string ?? JsonConvert.SerializeObject(body);
            return OpenApi.callApi<RestApiResult<T>, T>("POST", url, headers, Encoding.UTF8.GetBytes(json ?? string.Empty), "application/json; charset=utf-8", timeout);
        }

        /// <summary>
        /// 이미 만든 multipart 본문(formData)을 boundary 와 함께 보낸다.
        /// </summary>
        public static RestApiResult<T> callApiPostMultipart<T>(Uri url, Dictionary<string, string> headers, byte[] formData, string boundary, int timeout)
        {
            return OpenApi.callApi<RestApiResult<T>, T>("POST", url, headers, formData ?? new byte[0], "multipart/form-data; boundary=" + boundary, timeout);
        }
    }
}
