/*
 * Sends partner order app commands as JSON POSTs to the order source's server and reads each reply
 * directly as an ApiResult. setCompany must be called first, because it stores the company whose
 * address post uses; without it, every call returns -2. Each public method only names a path and
 * builds the body keys, while post handles address selection, transport and error mapping.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.appOrder.model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using System;
using System.Collections.Generic;
using System.Net;

namespace MELTETIX.ModooPos.App.appOrder
{
    /// <summary>
    /// 제휴 주문앱 서버 (REST, JSON) 호출. 주문처의 API_URL_MYBELL (없으면 API_URL) 로 보냅니다.
    /// </summary>
    public class AppOrderAPIMapper : IAppOrderAPIMapper
    {
        /// <summary>
        /// Set by setCompany and read on every post; null until then.
        /// </summary>
        private AppOrderCompany _company;

        public int setCompany(AppOrderCompany appOrderCompany)
        {
            _company = appOrderCompany;
            // Returns -1 for a null company and 0 otherwise; the field is overwritten in both
            // cases.
            return appOrderCompany == null ? -1 : 0;
        }

        public ApiResult order_confirm(string galteVexId, string appOrderCompany, string appOrderStore, string appOrderId, int estimatedTime)
        {
            return post("order/confirm", new Dictionary<string, object>
            {
                {"pos_id", galteVexId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"app_order_id", appOrderId},
                {"estimated_time", estimatedTime},
            });
        }

        public ApiResult order_complete(string galteVexId, string appOrderCompany, string appOrderStore, string galteVexOrderId, string appOrderId)
        {
            return post("order/complete", new Dictionary<string, object>
            {
                {"pos_id", galteVexId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"pos_order_id", galteVexOrderId},
                {"app_order_id", appOrderId},
            });
        }

        public ApiResult order_cancel(string galteVexId, string appOrderCompany, string appOrderStore, string galteVexOrderId, string appOrderId, string reasonCode, string reasonMessage)
        {
            return post("order/cancel", new Dictionary<string, object>
            {
                {"pos_id", galteVexId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"pos_order_id", galteVexOrderId},
                {"app_order_id", appOrderId},
                {"reason_code", reasonCode},
                {"reason_message", reasonMessage},
            });
        }

        public ApiResult store_open(string galteVexId, string appOrderCompany, string appOrderStore, bool open)
        {
            return post("store/open", new Dictionary<string, object>
            {
                {"pos_id", galteVexId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"open", open},
            });
        }

        private ApiResult post(string path, Dictionary<string, object> body)
        {
            try
            {
                // API_URL_MYBELL is used when it is non-empty; otherwise API_URL is used. When
                // _company is null, both reads give null and the check below returns -2.
                string url = string.IsNullOrEmpty(_company?.API_URL_MYBELL) ? _company?.API_URL : _company.API_URL_MYBELL;
                if (string.IsNullOrEmpty(url))
                {
                    return new ApiResult { result = -2, message = "주문처의 서버 주소를 확인 할 수 없습니다." };
                }
                // The trailing slash keeps the base path when the relative path is resolved onto
                // it.
                if (!url.EndsWith("/"))
                {
                    url += "/";
                }
                RestApiResult<ApiResult> rest = OpenApi.callApiPostJson<ApiResult>(new Uri(new Uri(url), path), null, body, 30);
                if (rest.StatusCode != HttpStatusCode.OK)
                {
                    // A negative result in the server's body wins; otherwise the status decides.
                    // Status 500 with a body result of 0, or with no body, gives -500, because a
                    // null body makes the comparison false.
                    return new ApiResult { result = rest.response?.result < 0 ? rest.response.result : -(int)rest.StatusCode, message = rest.response?.message ?? rest.message };
                }
                // An OK status with no body is reported as -1.
                return rest.response ?? new ApiResult { result = -1, message = "주문처 서버의 응답을 확인 할 수 없습니다." };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Any exception, including a malformed address passed to new Uri, is logged and
                // returned as -99 with its message.
                return new ApiResult { result = -99, message = ex.Message };
            }
        }
    }
}
