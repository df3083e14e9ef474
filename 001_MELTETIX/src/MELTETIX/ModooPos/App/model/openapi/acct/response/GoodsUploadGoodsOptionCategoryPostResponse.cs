/*
 * The reply to an option category upload. It shares UploadGoodsResponseBase, so callers read the
 * set update time the same way as for other uploads.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsUploadGoodsOptionCategoryPostResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UploadGoodsResponseBase data { get; set; }
    }
}
