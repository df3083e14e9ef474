/*
 * Binds the goods catalogue as the server returns it. Each GoodsGroupData category holds a list of
 * GoodsItemData, and each GoodsOptionGroupData option category holds a list of
 * GoodsOptionItemData. Items and options are tied to their groups by shared category id strings.
 * Both kinds of group carry goods_set_id to name the set they belong to. Flags, dates and time
 * windows stay raw strings, so any parsing or comparison happens in the code that consumes these
 * objects. Numeric fields are plain ints and doubles, which read 0 when a key is absent.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// One selectable option inside an option category. Its goods_option_category_id names the
    /// parent GoodsOptionGroupData.
    /// </summary>
    public class GoodsOptionItemData
    {
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("goods_option_best_flag")]
        public string goods_option_best_flag { get; set; }

        /// <summary>
        /// Matches the goods_option_category_id of the owning GoodsOptionGroupData. It is kept as a
        /// string, so ids compare as text: "01" and "1" are different values.
        /// </summary>
        [JsonProperty("goods_option_category_id")]
        public string goods_option_category_id { get; set; }

        [JsonProperty("goods_option_description")]
        public string goods_option_description { get; set; }

        [JsonProperty("goods_option_id")]
        public string goods_option_id { get; set; }

        [JsonProperty("goods_option_image")]
        public string goods_option_image { get; set; }

        [JsonProperty("goods_option_image_thumbnail")]
        public string goods_option_image_thumbnail { get; set; }

        [JsonProperty("goods_option_market_price_flag")]
        public string goods_option_market_price_flag { get; set; }

        [JsonProperty("goods_option_name")]
        public string goods_option_name { get; set; }

        [JsonProperty("goods_option_new_flag")]
        public string goods_option_new_flag { get; set; }

        /// <summary>
        /// A plain int. A missing key gives 0, but a JSON null fails deserialization instead of
        /// producing 0.
        /// </summary>
        [JsonProperty("goods_option_price")]
        public int goods_option_price { get; set; }

        [JsonProperty("goods_option_recommend_flag")]
        public string goods_option_recommend_flag { get; set; }

        /// <summary>
        /// A double, so fractional ratings such as 4.5 keep their fraction.
        /// </summary>
        [JsonProperty("goods_option_star_rating")]
        public double goods_option_star_rating { get; set; }

        [JsonProperty("goods_option_goods_link_flag")]
        public string goods_option_goods_link_flag { get; set; }

        /// <summary>
        /// A string id paired with the link flag above. With no key in the JSON it stays null.
        /// </summary>
        [JsonProperty("goods_option_goods_link_id")]
        public string goods_option_goods_link_id { get; set; }

        [JsonProperty("goods_option_status")]
        public string goods_option_status { get; set; }

        [JsonProperty("goods_option_taxation_flag")]
        public string goods_option_taxation_flag { get; set; }
        /// <summary>
        /// Initialised to "N", so a response without this key still yields "N". A key that is
        /// present with JSON null overwrites it with null.
        /// </summary>
        [JsonProperty("goods_option_count_flag")]
        public string goods_option_count_flag { get; set; } = "N";

        /// <summary>
        /// Defaults to 2 when the key is absent. Unlike the string flag above, a JSON null here
        /// fails deserialization because the type is a non-nullable int.
        /// </summary>
        [JsonProperty("goods_option_count_max")]
        public int goods_option_count_max { get; set; } = 2;

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// An option category together with its options, which are nested as GoodsOptionItemData rows
    /// in option_items.
    /// </summary>
    public class GoodsOptionGroupData
    {
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("goods_option_category_description")]
        public string goods_option_category_description { get; set; }

        [JsonProperty("goods_option_category_id")]
        public string goods_option_category_id { get; set; }

        [JsonProperty("goods_option_category_image")]
        public string goods_option_category_image { get; set; }

        [JsonProperty("goods_option_category_image_thumbnail")]
        public string goods_option_category_image_thumbnail { get; set; }

        /// <summary>
        /// An int read straight from the JSON; a missing key reads as 0. Nothing in this class
        /// checks it against the count of option_items.
        /// </summary>
        [JsonProperty("goods_option_category_max_choice")]
        public int goods_option_category_max_choice { get; set; }

        [JsonProperty("goods_option_category_name")]
        public string goods_option_category_name { get; set; }

        /// <summary>
        /// A string rather than a bool, so the required marker arrives exactly as the server spells
        /// it.
        /// </summary>
        [JsonProperty("goods_option_category_required")]
        public string goods_option_category_required { get; set; }

        [JsonProperty("goods_set_id")]
        public string goods_set_id { get; set; }

        /// <summary>
        /// Null when the key is missing and empty when the server sends []. Callers that loop over
        /// it must allow for both.
        /// </summary>
        [JsonProperty("option_items")]
        public List<GoodsOptionItemData> option_items { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// One sellable goods row inside a GoodsGroupData category.
    /// </summary>
    public class GoodsItemData
    {
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("goods_alcohol_flag")]
        public string goods_alcohol_flag { get; set; }

        [JsonProperty("goods_barcode")]
        public string goods_barcode { get; set; }

        [JsonProperty("goods_best_flag")]
        public string goods_best_flag { get; set; }

        [JsonProperty("goods_category_id")]
        public string goods_category_id { get; set; }

        [JsonProperty("goods_check_adult_flag")]
        public string goods_check_adult_flag { get; set; }

        [JsonProperty("goods_class_group_id")]
        public string goods_class_group_id { get; set; }

        /// <summary>
        /// Day and time limits, here and in goods_time_limit_* below, stay unparsed strings next to
        /// their flag fields.
        /// </summary>
        [JsonProperty("goods_day_limit")]
        public string goods_day_limit { get; set; }

        [JsonProperty("goods_day_limit_flag")]
        public string goods_day_limit_flag { get; set; }

        [JsonProperty("goods_description")]
        public string goods_description { get; set; }

        [JsonProperty("goods_first_class_code")]
        public string goods_first_class_code { get; set; }

        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("goods_image")]
        public string goods_image { get; set; }

        [JsonProperty("goods_image_thumbnail")]
        public string goods_image_thumbnail { get; set; }

        [JsonProperty("goods_market_price_flag")]
        public string goods_market_price_flag { get; set; }

        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        [JsonProperty("goods_new_flag")]
        public string goods_new_flag { get; set; }

        /// <summary>
        /// The option categories for this goods arrive as one string, not as a nested list.
        /// Splitting or parsing it is left to consumers.
        /// </summary>
        [JsonProperty("goods_option_categories")]
        public string goods_option_categories { get; set; }

        /// <summary>
        /// An int, so a price cannot carry a fractional part. An absent key reads 0.
        /// </summary>
        [JsonProperty("goods_price")]
        public int goods_price { get; set; }

        [JsonProperty("goods_print_setting")]
        public string goods_print_setting { get; set; }

        [JsonProperty("goods_recommend_flag")]
        public string goods_recommend_flag { get; set; }

        [JsonProperty("goods_second_class_code")]
        public string goods_second_class_code { get; set; }

        [JsonProperty("goods_star_rating")]
        public double goods_star_rating { get; set; }

        [JsonProperty("goods_status")]
        public string goods_status { get; set; }

        [JsonProperty("goods_taxation_flag")]
        public string goods_taxation_flag { get; set; }

        [JsonProperty("goods_third_class_code")]
        public string goods_third_class_code { get; set; }

        [JsonProperty("goods_time_limit_begin")]
        public string goods_time_limit_begin { get; set; }

        [JsonProperty("goods_time_limit_end")]
        public string goods_time_limit_end { get; set; }

        [JsonProperty("goods_time_limit_flag")]
        public string goods_time_limit_flag { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// A goods category with its list of goods. Its goods_category_* time and day limits have the
    /// same string shape as the per-goods limits.
    /// </summary>
    public class GoodsGroupData
    {
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("goods_category_day_limit")]
        public string goods_category_day_limit { get; set; }

        [JsonProperty("goods_category_day_limit_flag")]
        public string goods_category_day_limit_flag { get; set; }

        [JsonProperty("goods_category_description")]
        public string goods_category_description { get; set; }

        [JsonProperty("goods_category_id")]
        public string goods_category_id { get; set; }

        [JsonProperty("goods_category_image")]
        public string goods_category_image { get; set; }

        [JsonProperty("goods_category_image_thumbnail")]
        public string goods_category_image_thumbnail { get; set; }

        [JsonProperty("goods_category_name")]
        public string goods_category_name { get; set; }

        [JsonProperty("goods_category_time_limit_begin")]
        public string goods_category_time_limit_begin { get; set; }

        [JsonProperty("goods_category_time_limit_end")]
        public string goods_category_time_limit_end { get; set; }

        [JsonProperty("goods_category_time_limit_flag")]
        public string goods_category_time_limit_flag { get; set; }

        [JsonProperty("goods_group_status")]
        public string goods_group_status { get; set; }

        /// <summary>
        /// A nested list of GoodsItemData, or null if the key is missing.
        /// </summary>
        [JsonProperty("goods_items")]
        public List<GoodsItemData> goods_items { get; set; }

        /// <summary>
        /// The same goods_set_id string as on GoodsOptionGroupData. It groups goods categories and
        /// option categories into one set.
        /// </summary>
        [JsonProperty("goods_set_id")]
        public string goods_set_id { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }
}
