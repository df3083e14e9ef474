/*
 * A reply wrapping the main and sub van settings as MultiVanInfoData under the shared header.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class MultiVanInfoResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public MultiVanInfoData data { get; set; }
    }
}
