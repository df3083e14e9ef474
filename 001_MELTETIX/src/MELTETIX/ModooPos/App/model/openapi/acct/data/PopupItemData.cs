/*
 * Binds one board post returned in BoardPopupResponse's list. It combines the board and post ids
 * and the post body with its popup_flag and use_flag strings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;

    public class PopupItemData
    {
        [JsonProperty("board_id")]
        public int board_id { get; set; }
        [JsonProperty("board_post_id")]
        public int board_post_id { get; set; }
        [JsonProperty("content")]
        public string content { get; set; }
        [JsonProperty("create_date")]
        public string create_date { get; set; }
        /// <summary>
        /// popup_flag and use_flag are strings, so callers filter by comparing their text.
        /// </summary>
        [JsonProperty("popup_flag")]
        public string popup_flag { get; set; }
        [JsonProperty("read_cnt")]
        public int read_cnt { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
        [JsonProperty("update_date")]
        public string update_date { get; set; }
        [JsonProperty("use_flag")]
        public string use_flag { get; set; }
        [JsonProperty("writer")]
        public string writer { get; set; }
    }
}
