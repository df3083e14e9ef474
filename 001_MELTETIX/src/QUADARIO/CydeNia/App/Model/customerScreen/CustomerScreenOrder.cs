using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.Model.customerScreen
{
    /// <summary>
    /// 고객 화면에 표시하는 주문 (결제 금액, 할인 금액, 결제 수단, 상품 목록)
    /// </summary>
    public class CustomerScreenOrder
    {
        public List<CustomerScreenOrderGoods> orderGoods { get; set; }
        public int amount { get; set; }
        public int discount { get; set; }
        public string payment { get; set; }
    }

    /// <summary>
    /// 고객 화면 주문 상품. amount/discount 는 단위 금액, totalAmount/totalDiscount 는 수량을 곱한 금액이다.
    /// </summary>
    public class CustomerScreenOrderGoods
    {
        public string name { get; set; }
        public int price { get; set; }
        public int quantity { get; set; }
        public int amount { get; set; }
        public int totalAmount { get; set; }
        public int discount { get; set; }
        public int totalDiscount { get; set; }
        public List<CustomerScreenOrderGoodsOption> options { get; set; }
    }

    /// <summary>
    /// 고객 화면 주문 상품의 옵션
    /// </summary>
    public class CustomerScreenOrderGoodsOption
    {
        public string name { get; set; }
        public int quantity { get; set; }
        public int price { get; set; }
        public int amount { get; set; }
        public int discount { get; set; }
    }
}
