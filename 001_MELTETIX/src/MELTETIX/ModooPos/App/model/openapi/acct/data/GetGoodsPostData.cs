/*
 * Shapes the bodies sent when a goods set is uploaded piece by piece: the set itself, option
 * categories, options, goods categories and goods. It also binds the small reply that returns the
 * set's new update time. Each Upload* class is flat and links to its parent only through id
 * strings such as goods_set_id, goods_category_id and goods_option_category_id. The read-side
 * classes, by contrast, nest their child lists. Under Newtonsoft's default settings every property
 * is written, so an unset string goes out as null and an unset int as 0.
 */
namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// The set header. Compared with GoodsSetItemData it has no default_flag, group_id or user_id,
    /// so those values cannot be sent through this type.
    /// </summary>
    public class UploadGoodsSetData
    {
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("default_goods_image")]
        public string default_goods_image { get; set; }

        [JsonProperty("default_option_image")]
        public string default_option_image { get; set; }

        [JsonProperty("goods_set_description")]
        public string goods_set_description { get; set; }
        [JsonProperty("goods_set_id")]
        public string goods_set_id { get; set; }

        [JsonProperty("goods_set_name")]
        public string goods_set_name { get; set; }

        [JsonProperty("goods_set_type")]
        public string goods_set_type { get; set; }

        /// <summary>
        /// goods_set_struct and goods_set_type travel as opaque strings. This class neither builds
        /// nor checks them.
        /// </summary>
        [JsonProperty("goods_set_struct")]
        public string goods_set_struct { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }

        [JsonProperty("use_flag")]
        public string use_flag { get; set; }
    }

    /// <summary>
    /// An option category row, tied to its set by goods_set_id. Its options are not nested here;
    /// they are sent separately as UploadGoodsOptionData.
    /// </summary>
    public class UploadGoodsOptionCategoryData
    {
        [JsonProperty("goods_set_id")]
        public string goods_set_id { get; set; }

        [JsonProperty("goods_option_category_id")]
        public string goods_option_category_id { get; set; }

        [JsonProperty("goods_option_category_name")]
        public string goods_option_category_name { get; set; }

        [JsonProperty("goods_option_category_description")]
        public string goods_option_category_description { get; set; }

        [JsonProperty("goods_option_category_image")]
        public string goods_option_category_image { get; set; }

        [JsonProperty("goods_option_category_image_thumbnail")]
        public string goods_option_category_image_thumbnail { get; set; }

        [JsonProperty("goods_option_category_required")]
        public string goods_option_category_required { get; set; }

        /// <summary>
        /// An int, so leaving it unset sends 0 rather than omitting the key.
        /// </summary>
        [JsonProperty("goods_option_category_max_choice")]
        public int goods_option_category_max_choice { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// A single option, linked to its category only through goods_option_category_id. Unlike
    /// GoodsOptionItemData it has no count flag or count max, so those values are not sent.
    /// </summary>
    public class UploadGoodsOptionData
    {
        [JsonProperty("goods_option_category_id")]
        public string goods_option_category_id { get; set; }

        [JsonProperty("goods_option_id")]
        public string goods_option_id { get; set; }

        [JsonProperty("goods_option_name")]
        public string goods_option_name { get; set; }

        [JsonProperty("goods_option_description")]
        public string goods_option_description { get; set; }

        [JsonProperty("goods_option_image")]
        public string goods_option_image { get; set; }

        [JsonProperty("goods_option_image_thumbnail")]
        public string goods_option_image_thumbnail { get; set; }

        /// <summary>
        /// An int price. An unset value is sent as 0, which cannot be told apart here from a real
        /// zero price.
        /// </summary>
        [JsonProperty("goods_option_price")]
        public int goods_option_price { get; set; }

        [JsonProperty("goods_option_market_price_flag")]
        public string goods_option_market_price_flag { get; set; }

        [JsonProperty("goods_option_taxation_flag")]
        public string goods_option_taxation_flag { get; set; }

        [JsonProperty("goods_option_status")]
        public string goods_option_status { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("goods_option_recommend_flag")]
        public string goods_option_recommend_flag { get; set; }

        [JsonProperty("goods_option_new_flag")]
        public string goods_option_new_flag { get; set; }

        [JsonProperty("goods_option_best_flag")]
        public string goods_option_best_flag { get; set; }

        /// <summary>
        /// A double, matching the read-side goods_option_star_rating so a value can be copied
        /// across without conversion.
        /// </summary>
        [JsonProperty("goods_option_star_rating")]
        public double goods_option_star_rating { get; set; }

        [JsonProperty("goods_option_goods_link_flag")]
        public string goods_option_goods_link_flag { get; set; }

        [JsonProperty("goods_option_goods_link_id")]
        public string goods_option_goods_link_id { get; set; }

        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// A goods category row keyed by goods_category_id within goods_set_id. The goods in it are
    /// sent separately as UploadGoodsData.
    /// </summary>
    public class UploadGoodsCategoryData
    {
        [JsonProperty("goods_set_id")]
        public string goods_set_id { get; set; }

        [JsonProperty("goods_category_id")]
        public string goods_category_id { get; set; }

        [JsonProperty("goods_category_name")]
        public string goods_category_name { get; set; }

        [JsonProperty("goods_category_description")]
        public string goods_category_description { get; set; }

        [JsonProperty("goods_category_image")]
        public string goods_category_image { get; set; }

        [JsonProperty("goods_category_image_thumbnail")]
        public string goods_category_image_thumbnail { get; set; }

        [JsonProperty("goods_group_status")]
        public string goods_group_status { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        /// <summary>
        /// The time and day limits stay strings and are sent in whatever format the caller sets. No
        /// parsing happens here.
        /// </summary>
        [JsonProperty("goods_category_time_limit_flag")]
        public string goods_category_time_limit_flag { get; set; }

        [JsonProperty("goods_category_time_limit_begin")]
        public string goods_category_time_limit_begin { get; set; }

        [JsonProperty("goods_category_time_limit_end")]
        public string goods_category_time_limit_end { get; set; }

        [JsonProperty("goods_category_day_limit_flag")]
        public string goods_category_day_limit_flag { get; set; }

        [JsonProperty("goods_category_day_limit")]
        public string goods_category_day_limit { get; set; }

        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// One goods row, linked to its category by goods_category_id. It carries the same fields as
    /// GoodsItemData except goods_class_group_id.
    /// </summary>
    public class UploadGoodsData
    {
        [JsonProperty("goods_category_id")]
        public string goods_category_id { get; set; }

        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        [JsonProperty("goods_description")]
        public string goods_description { get; set; }

        [JsonProperty("goods_image")]
        public string goods_image { get; set; }

        [JsonProperty("goods_image_thumbnail")]
        public string goods_image_thumbnail { get; set; }

        [JsonProperty("goods_price")]
        public int goods_price { get; set; }

        [JsonProperty("goods_market_price_flag")]
        public string goods_market_price_flag { get; set; }

        [JsonProperty("goods_taxation_flag")]
        public string goods_taxation_flag { get; set; }

        [JsonProperty("goods_status")]
        public string goods_status { get; set; }

        /// <summary>
        /// A single string, as on the read side, so a value read from GoodsItemData can be copied
        /// straight across.
        /// </summary>
        [JsonProperty("goods_option_categories")]
        public string goods_option_categories { get; set; }

        [JsonProperty("display_order")]
        public int display_order { get; set; }

        [JsonProperty("goods_time_limit_flag")]
        public string goods_time_limit_flag { get; set; }

        [JsonProperty("goods_time_limit_begin")]
        public string goods_time_limit_begin { get; set; }

        [JsonProperty("goods_time_limit_end")]
        public string goods_time_limit_end { get; set; }

        [JsonProperty("goods_day_limit_flag")]
        public string goods_day_limit_flag { get; set; }

        [JsonProperty("goods_day_limit")]
        public string goods_day_limit { get; set; }

        [JsonProperty("goods_recommend_flag")]
        public string goods_recommend_flag { get; set; }

        [JsonProperty("goods_new_flag")]
        public string goods_new_flag { get; set; }

        [JsonProperty("goods_best_flag")]
        public string goods_best_flag { get; set; }

        [JsonProperty("goods_star_rating")]
        public double goods_star_rating { get; set; }

        [JsonProperty("goods_print_setting")]
        public string goods_print_setting { get; set; }

        [JsonProperty("goods_first_class_code")]
        public string goods_first_class_code { get; set; }

        [JsonProperty("goods_second_class_code")]
        public string goods_second_class_code { get; set; }

        [JsonProperty("goods_third_class_code")]
        public string goods_third_class_code { get; set; }

        [JsonProperty("goods_check_adult_flag")]
        public string goods_check_adult_flag { get; set; }

        [JsonProperty("goods_alcohol_flag")]
        public string goods_alcohol_flag { get; set; }

        [JsonProperty("goods_barcode")]
        public string goods_barcode { get; set; }

        /// <summary>
        /// create_date and update_date are strings sent exactly as set. This class does not stamp
        /// them.
        /// </summary>
        [JsonProperty("create_date")]
        public string create_date { get; set; }

        [JsonProperty("update_date")]
        public string update_date { get; set; }
    }

    /// <summary>
    /// The reply payload shared by the upload responses. It holds only the set's update time.
    /// </summary>
    public class UploadGoodsResponseBase
    {
        /// <summary>
        /// A nullable DateTime, unlike the string dates elsewhere in this file. Newtonsoft parses a
        /// date string into it, and a JSON null or a missing key leaves it null. A string that is
        /// not a date fails deserialization.
        /// </summary>
        [JsonProperty("goods_set_update_date")]
        public DateTime? goods_set_update_date { get; set; }
    }
}
