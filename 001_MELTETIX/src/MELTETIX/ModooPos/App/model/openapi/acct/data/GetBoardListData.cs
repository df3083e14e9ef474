/*
 * Binds one page of a board listing. BoardData carries the paging state and a list of
 * BoardItemData rows, each a post summary. Newtonsoft.Json maps each snake_case key through its
 * JsonProperty name.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class BoardItemData
    {
        [JsonProperty("board_post_id")]
        public int board_post_id { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
        [JsonProperty("writer")]
        public string writer { get; set; }
        [JsonProperty("read_cnt")]
        public int read_cnt { get; set; }
        [JsonProperty("create_date")]
        public string create_date { get; set; }
    }

    public class BoardData
    {
        [JsonProperty("board_id")]
        public int board_id { get; set; }
        [JsonProperty("total")]
        public int total { get; set; }
        [JsonProperty("per_page")]
        public int per_page { get; set; }
        [JsonProperty("page")]
        public int page { get; set; }
        /// <summary>
        /// The elements are nullable, so a null entry in the JSON page list binds as null instead
        /// of failing the way a plain int would.
        /// </summary>
        [JsonProperty("iter_pages")]
        public List<int?> iter_pages { get; set; }
        /// <summary>
        /// Nullable, so a JSON null or a missing key leaves this null rather than 0, unlike the int
        /// paging fields above.
        /// </summary>
        [JsonProperty("prev_num")]
        public int? prev_num { get; set; }
        [JsonProperty("next_num")]
        public int? next_num { get; set; }
        [JsonProperty("has_prev")]
        public Boolean has_prev { get; set; }
        [JsonProperty("has_next")]
        public Boolean has_next { get; set; }
        [JsonProperty("items")]
        public List<BoardItemData> items { get; set; }
    }
}
