/*
 * The login reply. Beside the shared header it adds a LoginData payload and the authorization
 * string the server returns at the top level.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class AuthLoginResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public LoginData data { get; set; }
        [JsonProperty("authorization")]
        public string authorization { get; set; }
    }
}
