/*
 * The request body for adding points to a phone. It carries the order's tot_amt and the shop rate
 * alongside the point value itself.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.request
{
    using Newtonsoft.Json;

    public class PointPlusRequest
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("action")]
        public string action { get; set; }

        [JsonProperty("point")]
        public int point { get; set; }

        [JsonProperty("end_date")]
        public string end_date { get; set; }

        [JsonProperty("tot_amt")]
        public int tot_amt { get; set; }

        /// <summary>
        /// Sent alongside the point count. This class does not compute point from tot_amt and the
        /// rate, so the caller must keep the two consistent.
        /// </summary>
        [JsonProperty("shop_earn_point_rate")]
        public float shop_earn_point_rate { get; set; }
        [JsonProperty("memo")]
        public string memo { get; set; }

        [JsonProperty("order_id")]
        public string order_id { get; set; }

        [JsonProperty("order_no")]
        public string order_no { get; set; }
    }

}
