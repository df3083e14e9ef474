using System.Collections.Generic;

namespace DeliveryAgency.Model
{
    /// <summary>
    /// 배달대행 호출에 보내는 주문 메뉴. amount 는 수량과 옵션을 포함한 합계 금액이다.
    /// </summary>
    public class DataMenu
    {
        public string name { get; set; }
        public int count { get; set; }
        public int price { get; set; }
        public int amount { get; set; }
        public string type { get; set; }
        public string memo { get; set; }
        public List<DataSubMenu> subMenu { get; set; }
    }
}
