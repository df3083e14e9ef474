/*
 * Binds the main and sub van settings, with the current values beside their defaults as ints and
 * the record's update time as a string. An absent key reads as 0, which cannot be told apart from
 * a real 0.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;

    public class MultiVanInfoData
    {
        [JsonProperty("default_main_van")]
        public int default_main_van { get; set; }

        [JsonProperty("default_sub_van")]
        public int default_sub_van { get; set; }

        [JsonProperty("main_van")]
        public int main_van { get; set; }

        [JsonProperty("sub_van")]
        public int sub_van { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

}
