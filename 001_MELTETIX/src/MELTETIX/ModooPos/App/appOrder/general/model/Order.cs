using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.ModooPos.App.appOrder.general.model
{
    /// <summary>
    /// 주문앱 신규 주문 알림의 주문. name 은 주문앱 이름(deliveryApp)이다.
    /// </summary>
    public class Order : DeliveryAppOrder
    {
        public string name
        {
            get { return deliveryApp; }
            set { deliveryApp = value; }
        }
    }
}
