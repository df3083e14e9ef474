/*
 * Binds the prepaid company list. PrepaidCompanyData wraps PrepaidCompanyItemData entries, each a
 * code_id and code_name pair, together with a list-wide last_update_date.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class PrepaidCompanyItemData
    {
        [JsonProperty("code_id")]
        public string code_id { get; set; }

        [JsonProperty("code_name")]
        public string code_name { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    public class PrepaidCompanyData
    {
        /// <summary>
        /// Kept as a raw string. Comparing it with each item's update_date is left to callers.
        /// </summary>
        [JsonProperty("last_update_date")]
        public string last_update_date { get; set; }

        [JsonProperty("prepaid_list")]
        public List<PrepaidCompanyItemData> prepaid_list { get; set; }
    }
}
