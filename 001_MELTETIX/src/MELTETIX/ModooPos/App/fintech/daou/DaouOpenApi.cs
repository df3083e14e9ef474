/*
 * Sends coupon approvals and cancellations as JSON POSTs to the reward server taken from the
 * provision settings, authenticated with the login authorization. Both public calls go through
 * post. post turns the HTTP outcome into an ApiResult whose retcode is read from the response body
 * through the supplied delegate.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.fintech.daou.model;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.prvision;
using System;
using System.Collections.Generic;
using System.Net;

namespace MELTETIX.ModooPos.App.fintech.daou
{
    /// <summary>
    /// 쿠팝(다우) 쿠폰 승인/취소 (provision 의 reward 서버를 거칩니다). 쿠폰사의 응답은 response.data.DAOU 입니다.
    /// </summary>
    public class DaouOpenApi
    {
        private static ApiResult<T> post<T>(string path, Dictionary<string, object> body, Func<T, int> retcode, Func<T, string> message) where T : class
        {
            try
            {
                // The path is resolved against the reward base URI by System.Uri rules. A base
                // ending in /api/ gives /api/daou/approval, but /api without the trailing slash
                // gives /daou/approval.
                RestApiResult<T> rest = OpenApi.callApiPostJson<T>(
                    new Uri(new Uri(ProvisionManager.Provision.reward), path),
                    OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), body, 60);
                if (rest.StatusCode != HttpStatusCode.OK || rest.response == null)
                {
                    // A non-OK status or a missing body gives retcode -1. The message comes from
                    // the body when one was parsed, and the body is kept.
                    return new ApiResult<T> { retcode = -1, message = rest.response == null ? rest.message : message(rest.response), response = rest.response };
                }
                return new ApiResult<T> { retcode = retcode(rest.response), message = message(rest.response), response = rest.response };
            }
            catch (Exception ex)
            {
                // Any exception becomes -99, carrying its message and no response.
                return new ApiResult<T> { retcode = -99, message = ex.Message, response = null };
            }
        }

        /// <summary>
        /// 쿠폰 사용 승인 (CPN_TYPE : "010" 교환권, "030" 금액권)
        /// </summary>
        public static ApiResult<ResponseApprove> approval(string CPN_TYPE, string CPN_NO, int APPROVE_AMT)
        {
            return post<ResponseApprove>("daou/approval", new Dictionary<string, object>
            {
                {"CPN_TYPE", CPN_TYPE},
                {"CPN_NO", CPN_NO},
                {"APPROVE_AMT", APPROVE_AMT},
            }, o => o.retcode, o => o.message);
        }

        /// <summary>
        /// 쿠폰 사용 취소
        /// </summary>
        public static ApiResult<ResponseCancel> cancel(string CPN_TYPE, string CPN_NO, string APPROVE_NO, int CANCEL_AMT)
        {
            return post<ResponseCancel>("daou/cancel", new Dictionary<string, object>
            {
                {"CPN_TYPE", CPN_TYPE},
                {"CPN_NO", CPN_NO},
                {"APPROVE_NO", APPROVE_NO},
                {"CANCEL_AMT", CANCEL_AMT},
            }, o => o.retcode, o => o.message);
        }
    }
}
