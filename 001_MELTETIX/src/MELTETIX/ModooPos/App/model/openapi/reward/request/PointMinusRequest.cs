/*
 * The request body for deducting points from the customer at phone, tagged with its order_id and
 * order_no. point is an int, so fractional points cannot be sent.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.request
{
    using Newtonsoft.Json;

    public class PointMinusRequest
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("action")]
        public string action { get; set; }

        [JsonProperty("point")]
        public int point { get; set; }

        [JsonProperty("memo")]
        public string memo { get; set; }

        [JsonProperty("order_id")]
        public string order_id { get; set; }

        [JsonProperty("order_no")]
        public string order_no { get; set; }
    }
}
