/*
 * One goods category within a goods set, which it references by both sequence number and id. It
 * carries a display order, image and thumbnail, a main-POS flag, and flag-plus-value pairs that
 * limit the category by a time range and by day. Creation and update dates are nullable, so a row
 * can exist without them.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TGoodsCategory
    {
        public int goods_category_seq { get; set; }
        public int goods_set_seq { get; set; }
        public string goods_set_id { set; get; }
        public string goods_category_id { set; get; }
        public string goods_category_name { set; get; }
        public string goods_category_description { set; get; }
        public string goods_category_image { set; get; }
        public string goods_category_image_thumbnail { set; get; }
        public string goods_category_main_pos_flag { set; get; }
        public string goods_group_status { set; get; }
        public int display_order { set; get; }
        public string goods_category_time_limit_flag { set; get; }
        public string goods_category_time_limit_begin { set; get; }
        public string goods_category_time_limit_end { set; get; }
        public string goods_category_day_limit_flag { set; get; }
        public string goods_category_day_limit { set; get; }
        public DateTime? create_date { get; set; }
        public DateTime? update_date { get; set; }
        public string use_flag { get; set; }

        /// <summary>
        /// Shows the category name when the object is rendered as text, and gives null if no name
        /// is set.
        /// </summary>
        public override string ToString()
        {
            return this.goods_category_name;
        }
    }
}
