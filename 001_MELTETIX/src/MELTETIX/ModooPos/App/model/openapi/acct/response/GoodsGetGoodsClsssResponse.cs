/*
 * The goods class reply. Its data array binds straight into TGoodsClass objects from the db model
 * namespace rather than into a dedicated openapi data type.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.db;
    using System.Collections.Generic;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsGetGoodsClsssResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public List<TGoodsClass> data { get; set; }
    }
}
