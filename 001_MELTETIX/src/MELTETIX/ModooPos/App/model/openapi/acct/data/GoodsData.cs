/*
 * Binds a whole goods set in one payload: the set header as GoodsSetItemData, its goods categories
 * as GoodsGroupData and its option categories as GoodsOptionGroupData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class GoodsData
    {
        [JsonProperty("goods")]
        public List<GoodsGroupData> goods { get; set; }

        [JsonProperty("goods_set")]
        public GoodsSetItemData goods_set { get; set; }

        [JsonProperty("option")]
        public List<GoodsOptionGroupData> option { get; set; }
    }
}
