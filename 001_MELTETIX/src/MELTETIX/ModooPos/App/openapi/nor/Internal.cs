/*
 * Reports the state of linked orders to the linked order server at the provision nor_url address:
 * confirm, complete and cancel. Each public call builds an AgentCommunicationRequest and posts it
 * through one private helper with the current login token and a 30 second limit. An Order supplies
 * ORDER_NO_SUB as order_id, while a not-yet-saved RequestPlaceOrder supplies its own order id and
 * source product code.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;
using System;

namespace MELTETIX.ModooPos.App.openapi.nor
{
    /// <summary>
    /// 연동 주문 처리 요청 (주문 아이디는 연동 주문의 아이디 : Order.ORDER_NO_SUB)
    /// </summary>
    public class AgentCommunicationRequest
    {
        [JsonProperty("order_id")]
        public string order_id { get; set; }
        [JsonProperty("order_no")]
        public string order_no { get; set; }
        [JsonProperty("product_code")]
        public string product_code { get; set; }
        [JsonProperty("reason")]
        public string reason { get; set; }
    }

    /// <summary>
    /// 연동 주문 서버 (provision 의 nor_url) 내부 API
    /// </summary>
    public class Internal
    {
        private static RestApiResult<AcctResponseBase> post(string path, AgentCommunicationRequest request)
        {
            // Every call shares this path resolution, the login token and the 30 second limit, so
            // changing any of them here affects all four calls.
            return OpenApi.callApiPostJson<AcctResponseBase>(
                new Uri(new Uri(ProvisionManager.Provision.nor_url), path),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), request, 30);
        }

        private static AgentCommunicationRequest createRequest(Order order, string reason = null)
        {
            // A null order gives a request with every id null instead of an exception; Newtonsoft
            // writes those nulls into the JSON by default.
            return new AgentCommunicationRequest()
            {
                order_id = order?.ORDER_NO_SUB,
                order_no = order?.ORDER_NO,
                product_code = order?.PRODUCT_CODE,
                reason = reason,
            };
        }

        /// <summary>
        /// 연동 주문 접수 확인
        /// </summary>
        public static RestApiResult<AcctResponseBase> postAgentCommunicationConfirmOrder(Order order)
        {
            return post("internal/agent-communication/confirm-order", createRequest(order));
        }

        /// <summary>
        /// 연동 주문 완료
        /// </summary>
        public static RestApiResult<AcctResponseBase> postAgentCommunicationCompleteOrder(Order order)
        {
            return post("internal/agent-communication/complete-order", createRequest(order));
        }

        /// <summary>
        /// 연동 주문 접수 취소
        /// </summary>
        public static RestApiResult<AcctResponseBase> postAgentCommunicationCancelOrder(Order order, string reason)
        {
            return post("internal/agent-communication/cancel-order", createRequest(order, reason));
        }

        /// <summary>
        /// 저장 전의 연동 주문(요청) 접수 취소
        /// </summary>
        public static RestApiResult<AcctResponseBase> postAgentCommunicationCancelOrder(webSocket.model.RequestPlaceOrder request, string reason)
        {
            // No saved order exists yet, so order_no stays null and only the linked order id, the
            // source product code and the reason are sent.
            return post("internal/agent-communication/cancel-order", new AgentCommunicationRequest()
            {
                order_id = request?.order?.order_id,
                product_code = request?.from_product_code,
                reason = reason,
            });
        }
    }
}
