using System.Collections.Generic;

namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Model
{
    /// <summary>
    /// 주문서의 메뉴 한 줄. amount 는 줄 금액, price 는 amount / quantity 의 단가.
    /// </summary>
    public class DeliveryAppMenu
    {
        public string name { get; set; }
        public int quantity { get; set; }
        public int amount { get; set; }
        public int price { get; set; }
        public List<DeliveryAppSubMenu> subMenu { get; set; }
    }
}
