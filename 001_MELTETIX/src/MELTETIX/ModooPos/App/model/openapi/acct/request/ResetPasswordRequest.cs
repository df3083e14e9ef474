/*
 * The request body naming the account id whose password is to be reset.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.request
{
    using Newtonsoft.Json;

    public class ResetPasswordRequest
    {
        [JsonProperty("id")]
        public string id { get; set; }
    }
}
