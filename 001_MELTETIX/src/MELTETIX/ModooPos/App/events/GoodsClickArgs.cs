using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.events
{
    /// <summary>
    /// Carries the goods of one goods click. When fireAdd is set, the handler adds an order line
    /// and hands it back in orderGoods.
    /// </summary>
    public class GoodsClickArgs : System.EventArgs
    {
        public TOrderDisplayGoods goods { get; set; }

        public bool fireAdd { get; set; }

        public V2OrderGoods orderGoods { get; set; }

        /// <summary>
        /// Separate from the handler's own sender argument.
        /// </summary>
        public object sender { get; set; }

    }
}
