/*
 * A reply listing goods sets. Its data is an array of GoodsSetItemData, each shown by its name
 * through ToString.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsGoodsSetGetResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public List<GoodsSetItemData> data { get; set; }
    }
}
