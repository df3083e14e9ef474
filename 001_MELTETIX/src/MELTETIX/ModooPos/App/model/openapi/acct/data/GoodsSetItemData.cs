/*
 * Describes one goods set header as the server returns it, with its ids, images, type and owner
 * strings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;

    public class GoodsSetItemData
    {
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        /// <summary>
        /// default_flag and group_id exist here but not on UploadGoodsSetData, so they do not
        /// round-trip through an upload.
        /// </summary>
        [JsonProperty("default_flag")]
        public string default_flag { get; set; }

        [JsonProperty("default_goods_image")]
        public string default_goods_image { get; set; }

        [JsonProperty("default_option_image")]
        public string default_option_image { get; set; }

        [JsonProperty("goods_set_description")]
        public string goods_set_description { get; set; }
        [JsonProperty("goods_set_id")]
        public string goods_set_id { get; set; }

        [JsonProperty("goods_set_name")]
        public string goods_set_name { get; set; }

        [JsonProperty("goods_set_type")]
        public string goods_set_type { get; set; }

        [JsonProperty("goods_set_struct")]
        public string goods_set_struct { get; set; }

        [JsonProperty("group_id")]
        public string group_id { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }

        [JsonProperty("use_flag")]
        public string use_flag { get; set; }

        [JsonProperty("user_id")]
        public string user_id { get; set; }

        /// <summary>
        /// Returns goods_set_name, so anything that formats the object as text, such as a list
        /// control, shows the set name. A set with no name yields null.
        /// </summary>
        public override string ToString()
        {
            return this.goods_set_name;
        }
    }
}
