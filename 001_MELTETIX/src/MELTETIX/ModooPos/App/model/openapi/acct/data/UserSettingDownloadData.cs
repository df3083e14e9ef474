/*
 * Binds the settings record downloaded for a user and device. user_setting_json is deserialized
 * straight into a SettingSyncData object rather than kept as text.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;

    public class UserSettingDownloadData
    {
        [JsonProperty("device_id")]
        public string device_id { get; set; }

        [JsonProperty("product_code")]
        public string product_code { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }

        [JsonProperty("user_id")]
        public string user_id { get; set; }

        [JsonProperty("user_setting_json")]
        public SettingSyncData user_setting_json { get; set; }
    }
}
