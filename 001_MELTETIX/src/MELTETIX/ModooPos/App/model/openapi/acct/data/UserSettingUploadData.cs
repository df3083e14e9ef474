/*
 * Binds the reply to a settings upload. It echoes the device, product and user keys with the
 * update time but carries no settings body.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;

    public class UserSettingUploadData
    {
        [JsonProperty("device_id")]
        public string device_id { get; set; }

        [JsonProperty("product_code")]
        public string product_code { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }

        [JsonProperty("user_id")]
        public string user_id { get; set; }
    }
}
