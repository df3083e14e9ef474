/*
 * Reply data for a level increase. It has the same phone and int level shape as
 * LevelDownResponseData.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;

    public class LevelUpResponseData
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("level")]
        public int level { get; set; }
    }
}
