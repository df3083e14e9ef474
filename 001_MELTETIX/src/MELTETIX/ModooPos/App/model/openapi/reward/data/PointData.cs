/*
 * Binds a customer's point history. PointData wraps the phone, the query range and the status
 * strings together with a list of PointInfoData entries. Each entry has its own approval number,
 * action, point counts and dates, and the dates are kept as strings.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class PointInfoData
    {
        [JsonProperty("approval_no")]
        public string approval_no { get; set; }

        [JsonProperty("product_code")]
        public string product_code { get; set; }

        [JsonProperty("device_id")]
        public string device_id { get; set; }

        [JsonProperty("action")]
        public string action { get; set; }

        [JsonProperty("action_cause")]
        public string action_cause { get; set; }

        /// <summary>
        /// point, use_point and remain_point are separate ints. Nothing here derives one from the
        /// others.
        /// </summary>
        [JsonProperty("point")]
        public int point { get; set; }

        [JsonProperty("use_point")]
        public int use_point { get; set; }

        [JsonProperty("remain_point")]
        public int remain_point { get; set; }

        [JsonProperty("end_date")]
        public string end_date { get; set; }

        [JsonProperty("memo")]
        public string memo { get; set; }

        [JsonProperty("order_id")]
        public string order_id { get; set; }

        /// <summary>
        /// Links this entry back to another approval number. The JSON key is exactly
        /// origin_arppoval_no, and changing the spelling in the attribute would stop it binding.
        /// </summary>
        [JsonProperty("origin_arppoval_no")]
        public string origin_arppoval_no { get; set; }

        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    public class PointData
    {
        /// <summary>
        /// Null when the key is absent, so loops over the history need a null check.
        /// </summary>
        [JsonProperty("point_info_list")]
        public List<PointInfoData> point_info_list { get; set; }

        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("option")]
        public string option { get; set; }

        [JsonProperty("start_date")]
        public string start_date { get; set; }

        [JsonProperty("end_date")]
        public string end_date { get; set; }

        [JsonProperty("cust_status")]
        public string cust_status { get; set; }
    }
}
