/*
 * Sends order and store status changes to a store's relay server as JSON POST requests and turns
 * every outcome into an ApiResult instead of throwing. Each public method only builds a body of
 * snake_case keys and hands it, with a relative path, to post. post joins that path onto the
 * constructor's url, calls OpenApi.callApiPostJson, and maps each kind of failure to its own
 * negative result code. An instance holds only the url, so it can be reused for several calls to
 * the same server.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.orderRelay.model;
using System;
using System.Collections.Generic;
using System.Net;

namespace MELTETIX.ModooPos.App.orderRelay
{
    /// <summary>
    /// 주문 연동 서버 (REST, JSON) 호출. 매장별 연동 서버 주소(url)로 보냅니다.
    /// </summary>
    public class OrderRelayAPIMapper : IOrderRelayAPIMapper
    {
        /// <summary>
        /// Base address of the relay server. It may be null or empty; post reports that as result
        /// -2 rather than throwing.
        /// </summary>
        private readonly string _url;

        public OrderRelayAPIMapper(string url)
        {
            _url = url;
        }

        public ApiResult order_confirm(string posId, string appOrderCompany, string appOrderStore, string appOrderId, int estimatedTime)
        {
            return post("order/confirm", new Dictionary<string, object>
            {
                {"pos_id", posId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"app_order_id", appOrderId},
                {"estimated_time", estimatedTime},
            });
        }

        public ApiResult order_complete(string posId, string appOrderCompany, string appOrderStore, string posOrderId, string appOrderId)
        {
            return post("order/complete", new Dictionary<string, object>
            {
                {"pos_id", posId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"pos_order_id", posOrderId},
                {"app_order_id", appOrderId},
            });
        }

        public ApiResult order_cancel(string posId, string appOrderCompany, string appOrderStore, string posOrderId, string appOrderId, string reasonCode, string reasonMessage)
        {
            // reason_message is added even when it is null, so the body always carries that key.
            return post("order/cancel", new Dictionary<string, object>
            {
                {"pos_id", posId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"pos_order_id", posOrderId},
                {"app_order_id", appOrderId},
                {"reason_code", reasonCode},
                {"reason_message", reasonMessage},
            });
        }

        public ApiResult store_open(string posId, string appOrderCompany, string appOrderStore, bool open)
        {
            return post("store/open", new Dictionary<string, object>
            {
                {"pos_id", posId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"open", open},
            });
        }

        public ApiResult goods_outOfStock(string posId, string appOrderCompany, string appOrderStore, List<string> goods, bool outOfStock)
        {
            return post("goods/out-of-stock", new Dictionary<string, object>
            {
                {"pos_id", posId},
                {"app_order_company", appOrderCompany},
                {"app_order_store", appOrderStore},
                {"goods", goods ?? new List<string>()},
                {"out_of_stock", outOfStock},
            });
        }

        /// <summary>
        /// Returns the server's own ApiResult on HTTP 200. Every other case becomes a negative
        /// result: -2 for a missing url, -1 for a 200 with no body, and -99 with the exception text
        /// when anything throws. A non-200 status keeps the server's result if it is negative and
        /// otherwise uses the status code negated.
        /// </summary>
        private ApiResult post(string path, Dictionary<string, object> body)
        {
            try
            {
                if (string.IsNullOrEmpty(_url))
                {
                    return new ApiResult { result = -2, message = "주문 연동 서버 주소를 확인 할 수 없습니다." };
                }
                // The trailing slash matters. Uri(base, relative) replaces the last path segment
                // of a base without one, so a base ending in /api plus order/confirm would give
                // /order/confirm instead of /api/order/confirm.
                string baseUrl = _url.EndsWith("/") ? _url : _url + "/";
                RestApiResult<ApiResult> rest = OpenApi.callApiPostJson<ApiResult>(new Uri(new Uri(baseUrl), path), null, body, 30);
                if (rest.StatusCode != HttpStatusCode.OK)
                {
                    // Example: status 500 with a body of result -3 keeps -3, while status 500 with
                    // result 0 or with no body gives -500. A null response makes the lifted
                    // comparison false, so the status code is used. The message prefers the
                    // server's text over the call's own message.
                    return new ApiResult { result = rest.response?.result < 0 ? rest.response.result : -(int)rest.StatusCode, message = rest.response?.message ?? rest.message };
                }
                return rest.response ?? new ApiResult { result = -1, message = "주문 연동 서버의 응답을 확인 할 수 없습니다." };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult { result = -99, message = ex.Message };
            }
        }
    }
}
