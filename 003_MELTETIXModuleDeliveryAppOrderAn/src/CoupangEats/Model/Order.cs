/*
 * Order model for this delivery app, built on the shared DeliveryAppOrder base and labelled with
 * NAME.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model
{
    public class Order : MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrder
    {
        public Order() : base(CoupangEats.CoupangEatsOrderParser.NAME)
        {
        }
    }
}
