/*
 * The request body for updating the store profile: ten text fields plus a latitude and longitude
 * pair.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.request
{
    using Newtonsoft.Json;

    public class ModifyProfileRequest
    {
        /// <summary>
        /// Every string field starts as string.Empty, so fields the caller leaves unset are sent as
        /// "" rather than null.
        /// </summary>
        [JsonProperty("user_store_name")]
        public string user_store_name { get; set; } = string.Empty;
        [JsonProperty("user_store_phone")]
        public string user_store_phone { get; set; } = string.Empty;
        [JsonProperty("user_store_email")]
        public string user_store_email { get; set; } = string.Empty;
        [JsonProperty("user_store_zip_code")]
        public string user_store_zip_code { get; set; } = string.Empty;
        [JsonProperty("user_store_addr_1")]
        public string user_store_addr_1 { get; set; } = string.Empty;
        [JsonProperty("user_store_addr_2")]
        public string user_store_addr_2 { get; set; } = string.Empty;
        [JsonProperty("user_store_addr_type")]
        public string user_store_addr_type { get; set; } = string.Empty;
        [JsonProperty("user_store_reg_num")]
        public string user_store_reg_num { get; set; } = string.Empty;
        [JsonProperty("user_store_category")]
        public string user_store_category { get; set; } = string.Empty;
        [JsonProperty("user_store_ceo_name")]
        public string user_store_ceo_name { get; set; } = string.Empty;
        /// <summary>
        /// float has a 24-bit significand. Near 127 the gap between representable values is about
        /// 0.0000076, so the sixth decimal of a coordinate is not kept exactly. Unset coordinates
        /// are sent as 0.
        /// </summary>
        [JsonProperty("store_addr_lat")]
        public float store_addr_lat { get; set; }
        [JsonProperty("store_addr_long")]
        public float store_addr_long { get; set; }
    }
}
