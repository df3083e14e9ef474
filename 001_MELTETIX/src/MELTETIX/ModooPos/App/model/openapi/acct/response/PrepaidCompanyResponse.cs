/*
 * A reply wrapping the prepaid company list and its last update time inside data.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class PrepaidCompanyResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public PrepaidCompanyData data { get; set; }
    }
}
