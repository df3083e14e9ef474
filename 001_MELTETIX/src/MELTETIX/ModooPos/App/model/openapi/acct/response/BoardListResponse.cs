/*
 * The board listing reply. Its data holds one page of posts together with the paging fields, as
 * BoardData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;


    public class BoardListResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public BoardData data { get; set; }
    }
}
