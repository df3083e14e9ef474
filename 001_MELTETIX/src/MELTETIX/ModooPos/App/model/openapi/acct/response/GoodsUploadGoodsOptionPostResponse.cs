/*
 * The reply to an option upload. Its data is the shared UploadGoodsResponseBase holding the set
 * update time.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsUploadGoodsOptionPostResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UploadGoodsResponseBase data { get; set; }
    }
}
