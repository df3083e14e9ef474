/*
 * A row of the goods option table: one option within an option category, with its own price, flags
 * and display order, following the goods row's fields.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Option of an option category (t_goods_option).
    /// </summary>
    public class TGoodsOption
    {
        /// <summary>
        /// The option is tied to its category by this string id; unlike goods, it has no sequence
        /// number.
        /// </summary>
        public string goods_option_category_id { get; set; }
        public string goods_option_id { get; set; }
        public string goods_option_name { get; set; }
        public string goods_option_description { get; set; }
        public string goods_option_image { get; set; }
        public string goods_option_image_thumbnail { get; set; }
        public int goods_option_price { get; set; }
        public string goods_option_market_price_flag { get; set; }
        public string goods_option_taxation_flag { get; set; }
        public string goods_option_status { get; set; }
        public string goods_option_out_of_stock { get; set; }
        public string goods_option_hide { get; set; }
        public string goods_option_pids { get; set; }
        public int display_order { get; set; }
        public string goods_option_recommend_flag { get; set; }
        public string goods_option_new_flag { get; set; }
        public string goods_option_best_flag { get; set; }
        public double goods_option_star_rating { get; set; }
        /// <summary>
        /// This flag and goods_option_goods_link_id are stored as a pair of strings. Nothing here
        /// enforces that one is set together with the other.
        /// </summary>
        public string goods_option_goods_link_flag { get; set; }
        public string goods_option_goods_link_id { get; set; }
        public string goods_option_count_flag { get; set; }
        /// <summary>
        /// An integer limit paired with the text flag goods_option_count_flag.
        /// </summary>
        public int goods_option_count_max { get; set; }
        public string use_flag { get; set; }
        public DateTime? create_date { get; set; }
        public DateTime? update_date { get; set; }
    }
}
