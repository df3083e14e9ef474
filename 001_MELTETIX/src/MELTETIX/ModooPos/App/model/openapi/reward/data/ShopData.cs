/*
 * Binds a shop's point and level settings. The on/off values are strings, the earn and use rates
 * are floats, the validity periods, minimum use and welcome points are ints, and there are four
 * level titles.
 */
namespace MELTETIX.ModooPos.App.model.openapi.reward.data
{
    using Newtonsoft.Json;

    public class ShopData
    {
        [JsonProperty("user_id")]
        public string user_id { get; set; }

        [JsonProperty("shop_use_point")]
        public string shop_use_point { get; set; }

        [JsonProperty("shop_point_title")]
        public string shop_point_title { get; set; }

        [JsonProperty("shop_use_level")]
        public string shop_use_level { get; set; }

        /// <summary>
        /// The rates are floats, so a value such as 0.1 is stored only approximately. Multiplying
        /// it by an amount can land just under a whole number before rounding.
        /// </summary>
        [JsonProperty("shop_earn_point_rate")]
        public float shop_earn_point_rate { get; set; }

        [JsonProperty("shop_use_point_rate")]
        public float shop_use_point_rate { get; set; }

        [JsonProperty("shop_point_validity_period")]
        public int shop_point_validity_period { get; set; }

        [JsonProperty("shop_coupon_validity_period")]
        public int shop_coupon_validity_period { get; set; }

        [JsonProperty("shop_min_use_point")]
        public int shop_min_use_point { get; set; }

        [JsonProperty("shop_welcome_point")]
        public int shop_welcome_point { get; set; }

        /// <summary>
        /// Four fixed title fields rather than a list, so the caller has to map a level number to
        /// the matching field.
        /// </summary>
        [JsonProperty("shop_level_title_1")]
        public string shop_level_title_1 { get; set; }

        [JsonProperty("shop_level_title_2")]
        public string shop_level_title_2 { get; set; }

        [JsonProperty("shop_level_title_3")]
        public string shop_level_title_3 { get; set; }

        [JsonProperty("shop_level_title_4")]
        public string shop_level_title_4 { get; set; }
    }

}
