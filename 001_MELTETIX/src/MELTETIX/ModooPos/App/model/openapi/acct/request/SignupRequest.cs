/*
 * The request body for creating an account from an id, a password and an email address, each a
 * string sent as given.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.request
{
    using Newtonsoft.Json;


    public class SignupRequest
    {
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("pw")]
        public string pw { get; set; }
        [JsonProperty("email")]
        public string email { get; set; }
    }
}
