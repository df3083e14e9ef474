/*
 * Sends admit and cancel requests for a second coupon provider as JSON POSTs to the reward server
 * named in the provision settings. All four calls share post, which sorts the outcome into error
 * 0, -1, -2 or -99 and keeps the body when one was received. A cancel needs the widget_admit_code
 * that the matching admit returned in its data.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.fintech.smartcon.model;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.prvision;
using System;
using System.Collections.Generic;
using System.Net;

namespace MELTETIX.ModooPos.App.fintech.smartcon
{
    /// <summary>
    /// 스마트콘 쿠폰 승인/취소 (provision 의 reward 서버를 거칩니다). 응답의 result 가 "00" 이 아니면 실패입니다.
    /// </summary>
    public class SmartconOpenApi
    {
        private const string RESULT_SUCCESS = "00";

        private static ApiResult<T> post<T>(string path, Dictionary<string, object> body, Func<T, string> result, Func<T, string> message) where T : class
        {
            try
            {
                RestApiResult<T> rest = OpenApi.callApiPostJson<T>(
                    new Uri(new Uri(ProvisionManager.Provision.reward), path),
                    OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), body, 60);
                // A non-OK status or a missing body gives -1 and drops the body, unlike the
                // rejected case below.
                if (rest.StatusCode != HttpStatusCode.OK || rest.response == null)
                {
                    return new ApiResult<T> { error = -1, message = rest.response == null ? rest.message : message(rest.response), response = null };
                }
                // Success requires result to equal "00" exactly, so a null result also fails. The
                // message joins the code and the text: result E1 with message fail reads "E1 -
                // fail".
                if (string.Compare(result(rest.response), RESULT_SUCCESS) != 0)
                {
                    return new ApiResult<T> { error = -2, message = string.Format("{0} - {1}", result(rest.response), message(rest.response)), response = rest.response };
                }
                return new ApiResult<T> { error = 0, message = message(rest.response), response = rest.response };
            }
            catch (Exception ex)
            {
                // Exceptions end here as -99 with no response, including any exception thrown
                // inside the result or message delegates.
                return new ApiResult<T> { error = -99, message = ex.Message, response = null };
            }
        }

        /// <summary>
        /// 교환권 승인
        /// </summary>
        public static ApiResult<ResponseAdmitCouponExchange> admitCouponExchange(string CouponNum)
        {
            return post<ResponseAdmitCouponExchange>("smartcon/admit-coupon-exchange",
                new Dictionary<string, object> { {"CouponNum", CouponNum} }, o => o.result, o => o.message);
        }

        /// <summary>
        /// 금액권 승인 (사용 금액)
        /// </summary>
        public static ApiResult<ResponseAdmitCouponAmount> admitCouponAmount(string AMT_NO, int USE_AMT)
        {
            // USE_AMT is sent as an integer, while the response echoes USE_AMT back as a string.
            return post<ResponseAdmitCouponAmount>("smartcon/admit-coupon-amount",
                new Dictionary<string, object> { {"AMT_NO", AMT_NO}, {"USE_AMT", USE_AMT} }, o => o.result, o => o.message);
        }

        /// <summary>
        /// 교환권 승인 취소
        /// </summary>
        public static ApiResult<ResponseAdmitCancelCouponExchange> admitCancelCouponExchange(string widget_admit_code)
        {
            // Exchange cancels and amount cancels go to different paths, so the kind used for the
            // admit must be known when cancelling.
            return post<ResponseAdmitCancelCouponExchange>("smartcon/admit-cancel-coupon-exchange",
                new Dictionary<string, object> { {"widget_admit_code", widget_admit_code} }, o => o.result, o => o.message);
        }

        /// <summary>
        /// 금액권 승인 취소
        /// </summary>
        public static ApiResult<ResponseAdmitCancelCouponAmount> admitCancelCouponAmount(string widget_admit_code)
        {
            return post<ResponseAdmitCancelCouponAmount>("smartcon/admit-cancel-coupon-amount",
                new Dictionary<string, object> { {"widget_admit_code", widget_admit_code} }, o => o.result, o => o.message);
        }
    }
}
