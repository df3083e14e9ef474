/*
 * Earns, spends, reverses and looks up reward points on the provision reward address. Each method
 * fills a request object, posts it as JSON or sends it as a query, and reads the reply into a
 * response class that adds a typed "data" member to AcctResponseBase. The action text is passed
 * through unchanged, so the caller picks the action value for each operation. Every call uses the
 * caller's authorization token and a 60 second limit.
 */
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.model.openapi.reward.data;
using MELTETIX.ModooPos.App.model.openapi.reward.request;
using MELTETIX.ModooPos.App.prvision;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.openapi.reward
{
    /// <summary>
    /// Reply to an earn request, with the earn details in "data".
    /// </summary>
    public class PointPlusResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public PointPlusResponseData data { get; set; }
    }

    /// <summary>
    /// Reply to a spend request, with the spend details in "data".
    /// </summary>
    public class PointMinusResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public PointMinusResponseData data { get; set; }
    }

    /// <summary>
    /// Reply to a cancel-approval request, with the reversal details in "data".
    /// </summary>
    public class PointCancelApprovalResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public PointCancelApprovalResponseData data { get; set; }
    }

    /// <summary>
    /// Reply to an approval lookup, with the lookup result in "data".
    /// </summary>
    public class PointSearchApprovalResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public PointSearchApprovalResponseData data { get; set; }
    }

    /// <summary>
    /// 승인 취소 요청 (action : MinusOnCancelPurchase / PlusOnCancelPurchase)
    /// </summary>
    public class PointCancelApprovalRequest
    {
        [JsonProperty("phone")]
        public string phone { get; set; }
        [JsonProperty("action")]
        public string action { get; set; }
        /// <summary>
        /// Points are whole numbers; the amount and approval_no are passed through as given, with
        /// no check against the original approval.
        /// </summary>
        [JsonProperty("point")]
        public int point { get; set; }
        [JsonProperty("approval_no")]
        public string approval_no { get; set; }
    }

    /// <summary>
    /// 리워드 포인트 API (provision 의 reward 주소)
    /// </summary>
    public class Point
    {
        /// <summary>
        /// 포인트 적립 (action : PlusOnPurchase)
        /// </summary>
        public static RestApiResult<PointPlusResponse> plus(string authorization, string phone, string action, int point, string end_date, int tot_amt, float shop_earn_point_rate, string memo, string order_no, string order_id)
        {
            // end_date is sent as the caller's text, and tot_amt and shop_earn_point_rate are sent
            // alongside point; the point amount is not worked out from them here.
            PointPlusRequest request = new PointPlusRequest()
            {
                phone = phone,
                action = action,
                point = point,
                end_date = end_date,
                tot_amt = tot_amt,
                shop_earn_point_rate = shop_earn_point_rate,
                memo = memo,
                order_no = order_no,
                order_id = order_id,
            };
            return OpenApi.callApiPostJson<PointPlusResponse>(
                new Uri(new Uri(ProvisionManager.Provision.reward), "point/plus"),
                OpenApi.authorizationHeader(authorization), request, 60);
        }

        /// <summary>
        /// 포인트 사용 (action : MinusOnPurchase)
        /// </summary>
        public static RestApiResult<PointMinusResponse> minus(string authorization, string phone, string action, int point, string memo, string order_no, string order_id)
        {
            // Spending sends only phone, action, point, memo and the order ids; there are no
            // amount or rate fields.
            PointMinusRequest request = new PointMinusRequest()
            {
                phone = phone,
                action = action,
                point = point,
                memo = memo,
                order_no = order_no,
                order_id = order_id,
            };
            return OpenApi.callApiPostJson<PointMinusResponse>(
                new Uri(new Uri(ProvisionManager.Provision.reward), "point/minus"),
                OpenApi.authorizationHeader(authorization), request, 60);
        }

        /// <summary>
        /// 적립/사용 승인 취소
        /// </summary>
        public static RestApiResult<PointCancelApprovalResponse> cancelApproval(string authorization, string phone, string action, int point, string approval_no)
        {
            // The action passed in sets the direction of the reversal, and the same phone and
            // approval_no pairing is used again by searchApproval.
            PointCancelApprovalRequest request = new PointCancelApprovalRequest()
            {
                phone = phone,
                action = action,
                point = point,
                approval_no = approval_no,
            };
            return OpenApi.callApiPostJson<PointCancelApprovalResponse>(
                new Uri(new Uri(ProvisionManager.Provision.reward), "point/cancel-approval"),
                OpenApi.authorizationHeader(authorization), request, 60);
        }

        /// <summary>
        /// 승인 내역 조회 (적립 후 사용된 포인트 확인)
        /// </summary>
        public static RestApiResult<PointSearchApprovalResponse> searchApproval(string authorization, string phone, string approval_no)
        {
            // A null phone or approval_no is dropped from the query by appendQuery instead of
            // being sent empty.
            Uri url = OpenApi.appendQuery(new Uri(new Uri(ProvisionManager.Provision.reward), "point/search-approval"),
                new Dictionary<string, string>
                {
                    {"phone", phone},
                    {"approval_no", approval_no},
                });
            return OpenApi.callApiGet<PointSearchApprovalResponse>(url, OpenApi.authorizationHeader(authorization), 60);
        }
    }
}
