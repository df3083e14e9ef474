/*
 * The reply to a goods category upload. Its data carries only the set's new update time, as
 * UploadGoodsResponseBase.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsUploadGoodsCategoryPostResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UploadGoodsResponseBase data { get; set; }
    }
}
