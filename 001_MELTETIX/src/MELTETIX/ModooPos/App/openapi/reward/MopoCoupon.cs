/*
 * Approves and cancels use of the app's own gift certificates on the provision reward address.
 * Each call posts a dictionary as JSON, so the keys written here are the wire names, and both use
 * the current login token instead of a token passed in.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.reward.response;
using MELTETIX.ModooPos.App.prvision;
using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.openapi.reward
{
    /// <summary>
    /// 자체 발행 상품권 API (provision 의 reward 주소). 현재 로그인 토큰을 사용합니다.
    /// </summary>
    public class MopoCoupon
    {
        /// <summary>
        /// 상품권 사용 승인
        /// </summary>
        public static RestApiResult<ResponseApproval> approval(string mopo_coupon_type, string mopo_coupon_no, int approval_amount, string order_no, string order_id)
        {
            return OpenApi.callApiPostJson<ResponseApproval>(
                new Uri(new Uri(ProvisionManager.Provision.reward), "mopo-coupon/approval"),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization),
                new Dictionary<string, object>
                {
                    {"mopo_coupon_type", mopo_coupon_type},
                    {"mopo_coupon_no", mopo_coupon_no},
                    {"approval_amount", approval_amount},
                    {"order_no", order_no},
                    {"order_id", order_id},
                }, 60);
        }

        /// <summary>
        /// 상품권 사용 취소
        /// </summary>
        public static RestApiResult<ResponseCancel> cancel(string mopo_coupon_type, string mopo_coupon_no, string approval_no, int approval_amount, string order_no, string order_id)
        {
            return OpenApi.callApiPostJson<ResponseCancel>(
                new Uri(new Uri(ProvisionManager.Provision.reward), "mopo-coupon/cancel"),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization),
                new Dictionary<string, object>
                {
                    {"mopo_coupon_type", mopo_coupon_type},
                    {"mopo_coupon_no", mopo_coupon_no},
                    {"approval_no", approval_no},
                    {"approval_amount", approval_amount},
                    {"order_no", order_no},
                    {"order_id", order_id},
                }, 60);
        }
    }
}
