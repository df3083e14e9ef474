/*
 * Reply data for a level lookup by phone. It gives both the numeric level and its display name,
 * level_name.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;

    public class LevelSearchResponseData
    {
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("level")]
        public int level { get; set; }

        [JsonProperty("level_name")]
        public string level_name { get; set; }
    }
}
