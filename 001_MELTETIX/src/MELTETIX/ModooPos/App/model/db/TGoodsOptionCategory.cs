/*
 * Plain row shape for one option category of a goods set, with a sequence number, the owning
 * goods_set_id, text fields, a choice limit, a display order and nullable timestamps; it holds no
 * logic of its own.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Option category of a goods set (t_goods_option_category); goods_option_category_seq is its row id.
    /// </summary>
    public class TGoodsOptionCategory
    {
        public int goods_option_category_seq { get; set; }
        /// <summary>
        /// Ties the category to its goods set; option categories are uploaded together with the set
        /// in Goods.postUploadGoodsSetAllData.
        /// </summary>
        public string goods_set_id { get; set; }
        public string goods_option_category_id { get; set; }
        public string goods_option_category_name { get; set; }
        public string goods_option_category_description { get; set; }
        public string goods_option_category_image { get; set; }
        public string goods_option_category_image_thumbnail { get; set; }
        public string goods_option_category_required { get; set; }
        /// <summary>
        /// Integer limit kept as given; nothing here checks it against
        /// goods_option_category_required or against the number of options.
        /// </summary>
        public int goods_option_category_max_choice { get; set; }
        public int display_order { get; set; }
        public string use_flag { get; set; }
        public DateTime? create_date { get; set; }
        public DateTime? update_date { get; set; }
    }
}
