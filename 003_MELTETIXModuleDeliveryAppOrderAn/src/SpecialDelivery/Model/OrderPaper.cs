/*
 * Order paper for the 배달특급 delivery app: both constructors pass that fixed app name to
 * DeliveryAppOrderPaper, and the second also passes sub.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model
{
    /// <summary>
    /// 배달특급 주문서
    /// </summary>
    public class OrderPaper : DeliveryAppOrderPaper
    {
        public OrderPaper() : base("배달특급")
        {
        }

        public OrderPaper(string sub) : base("배달특급", sub)
        {
        }
    }
}
