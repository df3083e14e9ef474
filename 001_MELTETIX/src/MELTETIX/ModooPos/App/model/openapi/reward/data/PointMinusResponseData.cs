/*
 * Binds the replies to point deductions: PointMinusResponseData for a single deduction and
 * PointCancelApprovalResponseData for a cancellation. Both carry phone, action, point, deal_date
 * and remain_point.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class PointCancelApprovalResponseData
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("action")]
        public string action { get; set; }

        [JsonProperty("point")]
        public int point { get; set; }

        /// <summary>
        /// A cancel can return several new approval numbers, so this is a list. origin_approval_no
        /// below stays a single string naming the approval it refers to.
        /// </summary>
        [JsonProperty("new_approval_no_list")]
        public List<string> new_approval_no_list { get; set; }

        [JsonProperty("origin_approval_no")]
        public string origin_approval_no { get; set; }
        
        [JsonProperty("deal_date")]
        public string deal_date { get; set; }

        [JsonProperty("remain_point")]
        public int remain_point { get; set; }
    }

    public class PointMinusResponseData
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("action")]
        public string action { get; set; }

        [JsonProperty("point")]
        public int point { get; set; }

        [JsonProperty("approval_no")]
        public string approval_no { get; set; }

        [JsonProperty("deal_date")]
        public string deal_date { get; set; }

        [JsonProperty("remain_point")]
        public int remain_point { get; set; }
    }
}
