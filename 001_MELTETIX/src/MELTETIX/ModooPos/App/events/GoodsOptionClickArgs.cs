/*
 * Event data for a click on a goods option, carrying the option, its category, the order goods and
 * the sending object.
 */
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.events
{
    public class GoodsOptionClickArgs : System.EventArgs
    {
        public TGoodsOptionCategoryExtend goodsOptionCategory { get; set; }

        public TGoodsOptionExtend goodsOption { get; set; }

        public V2OrderGoods orderGoods { get; set; }

        public object sender { get; set; }

    }
}
