/*
 * Binds the reply for a single board post. PostData holds the board id, the post body as a
 * PostItemData and its replies, each deserialized as PostReplayData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class PostItemData
    {
        [JsonProperty("board_post_id")]
        public int board_post_id { get; set; }
        [JsonProperty("content")]
        public string content { get; set; }
        [JsonProperty("create_date")]
        public string create_date { get; set; }
        [JsonProperty("read_cnt")]
        public int read_cnt { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
        [JsonProperty("update_date")]
        public string update_date { get; set; }
        [JsonProperty("writer")]
        public string writer { get; set; }
    }

    public class PostData
    {
        [JsonProperty("board_id")]
        public int board_id { get; set; }
        [JsonProperty("post")]
        public PostItemData post { get; set; }
        /// <summary>
        /// This stays null, not empty, when the response has no replys key, so code that loops over
        /// it needs a null check.
        /// </summary>
        [JsonProperty("replys")]
        public List<PostReplayData> replys { get; set; }
    }
}
