/*
 * The request body for login. All seven fields are strings, so the caller formats the version, mac
 * and os text before sending. An unset field goes out as null under default Newtonsoft settings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.request
{
    using Newtonsoft.Json;

    public class LoginRequest
    {
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("pw")]
        public string pw { get; set; }
        [JsonProperty("ver")]
        public string ver { get; set; }
        [JsonProperty("mac")]
        public string mac { get; set; }
        [JsonProperty("product_code")]
        public string product_code { get; set; }
        [JsonProperty("device_id")]
        public string device_id { get; set; }
        [JsonProperty("os")]
        public string os { get; set; }
    }
}
