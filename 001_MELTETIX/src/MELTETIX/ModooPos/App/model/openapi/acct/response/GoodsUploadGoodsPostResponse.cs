/*
 * The reply to a goods upload. Its data holds the set update time, which is null when the server
 * sends none.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class GoodsUploadGoodsPostResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public UploadGoodsResponseBase data { get; set; }
    }
}
