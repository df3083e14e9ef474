/*
 * Binds the reply to adding points: the phone, the action and point, an approval number, a deal
 * date string and remain_point as an int.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;

    public class PointPlusResponseData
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
