/*
 * Binds two point lookups. PointSearchResponseData gives a phone's balance and level.
 * PointSearchApprovalResponseData gives one approval with any cancel entries, both as
 * PointInfoData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class PointSearchResponseData
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("remain_point")]
        public int remain_point { get; set; }

        [JsonProperty("level")]
        public int level { get; set; }

        [JsonProperty("level_name")]
        public string level_name { get; set; }
    }

    public class PointSearchApprovalResponseData
    {
        [JsonProperty("approval_info")]
        public PointInfoData approval_info { get; set; }

        [JsonProperty("cancel_info")]
        public List<PointInfoData> cancel_info { get; set; }

        /// <summary>
        /// An int, not a bool, so callers test its number. A missing key reads 0.
        /// </summary>
        [JsonProperty("is_cancel")]
        public int is_cancel { get; set; }

        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("cust_status")]
        public string cust_status { get; set; }
    }

}
