/*
 * The whole goods set reply. Its data carries the set header, goods categories and option
 * categories together.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsGetResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public GoodsData data { get; set; }
    }
}
