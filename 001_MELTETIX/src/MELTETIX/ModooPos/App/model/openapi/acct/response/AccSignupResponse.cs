/*
 * The signup reply. data is typed object, so Newtonsoft leaves a nested object or array as a
 * JObject or JArray.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;

    public class AccSignupResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public object data { get; set; }
    }
}
