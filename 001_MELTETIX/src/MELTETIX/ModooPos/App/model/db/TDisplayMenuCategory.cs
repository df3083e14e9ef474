/*
 * Gives each shop's menu categories a display position and use flag; the Extend subclass adds the
 * category name and two sequence numbers taken from related data.
 */
namespace MELTETIX.ModooPos.App.model.db
{
    public class TDisplayMenuCategory
    {
        public string shop_id { get; set; }

        public int display_order { get; set; }

        public string goods_category_id { get; set; }
        
        public string use_flag { get; set; }
    }

    public class TDisplayMenuCategoryExtend : TDisplayMenuCategory
    {
        // 확장데이터
        public string goods_category_name { get; set; }
        public int display_category_seq { get; set; }
        public int goods_category_seq { get; set; }
    }
}
