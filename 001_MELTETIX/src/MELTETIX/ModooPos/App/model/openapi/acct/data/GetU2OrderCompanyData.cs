/*
 * Binds the order company list. OrderCompanyData holds OrderCompanyItemData rows, each describing
 * one company with its API endpoints, branding, mode and settings, all as strings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class OrderCompanyItemData
    {
        /// <summary>
        /// api_url and api_url_local are two separate endpoints per company. Which one to use is
        /// decided outside this class.
        /// </summary>
        [JsonProperty("api_url")]
        public string api_url { get; set; }

        [JsonProperty("api_url_local")]
        public string api_url_local { get; set; }

        [JsonProperty("brand")]
        public string brand { get; set; }

        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("company")]
        public string company { get; set; }

        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("goods_gubun_code")]
        public string goods_gubun_code { get; set; }

        [JsonProperty("instance")]
        public string instance { get; set; }

        [JsonProperty("logo")]
        public string logo { get; set; }

        [JsonProperty("mode")]
        public string mode { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("order_co_id")]
        public string order_co_id { get; set; }

        [JsonProperty("order_from")]
        public string order_from { get; set; }

        /// <summary>
        /// The settings arrive as a single string, so any structure inside it has to be parsed by
        /// the consumer.
        /// </summary>
        [JsonProperty("settings")]
        public string settings { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }

        /// <summary>
        /// A string flag, not a bool, so callers compare its text to decide whether the company is
        /// in use.
        /// </summary>
        [JsonProperty("use_flag")]
        public string use_flag { get; set; }
    }

    public class OrderCompanyData
    {
        [JsonProperty("order_company_list")]
        public List<OrderCompanyItemData> order_company_list { get; set; }
    }
}
