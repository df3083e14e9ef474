/*
 * Ties the shared order-paper and order base classes to the Ddangyo name, which every constructor
 * here passes to its base class.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model
{
    public class OrderPaper : DeliveryAppOrderPaper
    {
        public OrderPaper() : base(Ddangyo.NAME) { }
        public OrderPaper(string sub) : base(Ddangyo.NAME, sub) { }

    }

    public class Order : DeliveryAppOrder
    {
        public Order() : base(Ddangyo.NAME) { }
    }
}
