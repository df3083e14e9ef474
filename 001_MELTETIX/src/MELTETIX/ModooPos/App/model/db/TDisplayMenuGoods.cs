/*
 * Places one goods item in a shop's display menu, carrying its category's display order, its own
 * order and a use flag.
 */
namespace MELTETIX.ModooPos.App.model.db
{
    public class TDisplayMenuGoods
    {
        public string shop_id { get; set; }

        public int category_display_order { get; set; }

        public int display_order { get; set; }

        public string goods_category_id { get; set; }

        public string goods_id { get; set; }
        
        public string use_flag { get; set; }
    }
}
