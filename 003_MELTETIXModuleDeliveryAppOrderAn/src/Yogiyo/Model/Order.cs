/*
 * An order for the 요기요 app, whose name is always passed to DeliveryAppOrder.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model
{
    public class Order : DeliveryAppOrder
    {
        public Order() : base("요기요")
        {
        }
    }
}
