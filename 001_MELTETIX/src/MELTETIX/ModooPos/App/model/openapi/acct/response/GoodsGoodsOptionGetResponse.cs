/*
 * An option reply that reads option categories from a top-level options key beside an untyped data
 * value, the same layout as GoodsGoodsGetResponse.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsGoodsOptionGetResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public object data { get; set; }
        [JsonProperty("options")]
        public List<GoodsOptionGroupData> options { get; set; }
    }
}
