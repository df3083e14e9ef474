/*
 * A reply wrapping the order company list. The array itself sits one level down, inside data.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.response
{
    using Newtonsoft.Json;
    using MELTETIX.ModooPos.App.model.openapi.acct.data;

    public class OrderCompanyResponse : AcctResponseBase
    {
        [JsonProperty("data")]
        public OrderCompanyData data { get; set; }
    }
}
