using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model
{
    /// <summary>
    /// 배달특급 주문 (고객용/매장용 주문서 묶음)
    /// </summary>
    public class Order : DeliveryAppOrder
    {
        public Order() : base("배달특급")
        {
        }
    }
}
