/*
 * The single post reply. Its data holds the post and its replys, as PostData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;


    public class BoardPostResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public PostData data { get; set; }
    }
}
