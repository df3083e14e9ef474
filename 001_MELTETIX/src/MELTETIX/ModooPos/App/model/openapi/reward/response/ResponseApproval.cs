/*
 * Reply body for a gift certificate approval: the shared AcctResponseBase fields plus the approval
 * details read from the JSON "data" member.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.response;
    using MELTETIX.ModooPos.App.model.openapi.reward.data;

    /// <summary>
    /// 상품권 사용 승인 응답
    /// </summary>
    public class ResponseApproval : AcctResponseBase
    {
        [JsonProperty("data")]
        public ApprovalResponseData data { get; set; }
    }
}
