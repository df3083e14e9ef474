/*
 * Sends a templated message for an order through the account server. The request carries the order
 * number, template type, resend flag, phone and the ordered template values, and the reply is read
 * only as the shared base response.
 */
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 알림톡(문자) 발송 API
    /// </summary>
    public class Texting
    {
        /// <summary>
        /// template_type 의 자리값을 templateParam 순서대로 채워 발송합니다. resend : "Y"/"N"
        /// </summary>
        public static RestApiResult<AcctResponseBase> send(string authorization, string order_no, string template_type, string resend, string phone, List<string> templateParam)
        {
            // templateParam is passed through as given, so its order must match the template's
            // placeholders; a null list is serialized as a JSON null.
            TextingRequest request = new TextingRequest()
            {
                order_no = order_no,
                template_type = template_type,
                resend = resend,
                phone = phone,
                templateParam = templateParam,
            };
            return OpenApi.callApiPostJson<AcctResponseBase>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "texting/send"),
                OpenApi.authorizationHeader(authorization), request, 60);
        }
    }
}
