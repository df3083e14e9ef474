/*
 * Slip result type returned by CoupangEatsOrderParser.parser, built on DeliveryAppOrderPaper and
 * labelled with NAME.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model
{
    public class OrderPaper : MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper
    {
        public OrderPaper() : base(CoupangEatsOrderParser.NAME)
        {
        }
    }

}
