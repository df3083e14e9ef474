/*
 * A goods reply whose categories sit under data as a list, unlike GoodsGoodsGetResponse, which
 * reads them from a goods key.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsGoodsXGetResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public List<GoodsGroupData> data { get; set; }
    }
}
