/*
 * The reply to uploading a whole set at once. Its data holds the resulting set update time.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsUploadSetAllDataPostResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UploadGoodsResponseBase data { get; set; }
    }
}
