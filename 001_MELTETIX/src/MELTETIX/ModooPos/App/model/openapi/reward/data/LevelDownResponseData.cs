/*
 * Reply data for a level decrease: the customer's phone and the level returned for it, as an int.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;

    public class LevelDownResponseData
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("level")]
        public int level { get; set; }
    }
}
