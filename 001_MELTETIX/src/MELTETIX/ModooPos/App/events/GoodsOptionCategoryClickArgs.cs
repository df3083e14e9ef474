using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.events
{
    /// <summary>
    /// Carries the option category of one option category click. The handler hands back the
    /// selected order line in orderGoods.
    /// </summary>
    public class GoodsOptionCategoryClickArgs : System.EventArgs
    {
        public TGoodsOptionCategoryExtend goodsOptionCategory { get; set; }

        public V2OrderGoods orderGoods { get; set; }

        /// <summary>
        /// Separate from the handler's own sender argument.
        /// </summary>
        public object sender { get; set; }

    }
}
