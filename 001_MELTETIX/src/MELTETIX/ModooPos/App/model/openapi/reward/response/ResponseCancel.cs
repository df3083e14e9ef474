/*
 * Reply body for a gift certificate cancellation: the shared AcctResponseBase fields plus the
 * cancel details read from the JSON "data" member.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.response;
    using MELTETIX.ModooPos.App.model.openapi.reward.data;

    /// <summary>
    /// 상품권 사용 취소 응답
    /// </summary>
    public class ResponseCancel : AcctResponseBase
    {
        [JsonProperty("data")]
        public CancelResponseData data { get; set; }
    }
}
