/*
 * A row of the goods table. It holds one goods item's price, display and sale flags, time and day
 * limits, classification codes and barcode, plus create and update times that may be null.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Goods of a goods category (t_goods); goods_seq is the row id that goods_option_categories and the display menu refer to.
    /// </summary>
    public class TGoods
    {
        /// <summary>
        /// 주문 상품 종류 (V2OrderGoods.ORDER_TYPE)
        /// </summary>
        public enum EOrderType
        {
            dutch_pay
        }

        /// <summary>
        /// An integer row id, separate from the string goods_id. goods_category_seq and
        /// goods_category_id likewise link to the category in two ways.
        /// </summary>
        public int goods_seq { get; set; }
        public int goods_category_seq { get; set; }
        public string goods_category_id { get; set; }
        public string goods_id { get; set; }
        public string goods_name { get; set; }
        public string goods_description { get; set; }
        public string goods_image { get; set; }
        public string goods_image_thumbnail { get; set; }
        /// <summary>
        /// Held as an int, so prices have no fractional part.
        /// </summary>
        public int goods_price { get; set; }
        /// <summary>
        /// Flags such as this one are strings, not booleans, so any test on them compares text.
        /// </summary>
        public string goods_market_price_flag { get; set; }
        public string goods_taxation_flag { get; set; }
        public string goods_status { get; set; }
        public string goods_out_of_stock { get; set; }
        public string goods_hide { get; set; }
        public string goods_pids { get; set; }
        public string goods_option_categories { get; set; }
        public int display_order { get; set; }
        /// <summary>
        /// The time and day limits are kept as text, each with its own flag.
        /// </summary>
        public string goods_time_limit_flag { get; set; }
        public string goods_time_limit_begin { get; set; }
        public string goods_time_limit_end { get; set; }
        public string goods_day_limit_flag { get; set; }
        public string goods_day_limit { get; set; }
        public string goods_recommend_flag { get; set; }
        public string goods_new_flag { get; set; }
        public string goods_best_flag { get; set; }
        public double goods_star_rating { get; set; }
        public string goods_first_class_code { get; set; }
        public string goods_second_class_code { get; set; }
        public string goods_third_class_code { get; set; }
        public string goods_check_adult_flag { get; set; }
        public string goods_alcohol_flag { get; set; }
        public string goods_barcode { get; set; }
        public string use_flag { get; set; }
        public DateTime? create_date { get; set; }
        /// <summary>
        /// Null when the row carries no date.
        /// </summary>
        public DateTime? update_date { get; set; }
    }
}
