/*
 * A goods reply that reads the categories from a top-level goods key. Its data is typed object and
 * is not bound to any goods type.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsGoodsGetResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public object data { get; set; }
        [JsonProperty("goods")]
        public List<GoodsGroupData> goods { get; set; }
    }
}
