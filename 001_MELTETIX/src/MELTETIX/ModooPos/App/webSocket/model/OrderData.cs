using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 주문 중계 서버의 주문 JSON 객체. order_type 은 TABLE, TAKEOUT, DELIVERY 중 하나이다.
    /// </summary>
    public class OrderData
    {
        /// <summary>
        /// 주문 ID
        /// </summary>
        public string order_id { get; set; }

        /// <summary>
        /// 주문번호 (비어 있으면 새로 발번)
        /// </summary>
        public string order_no { get; set; }

        /// <summary>
        /// 대기번호
        /// </summary>
        public string order_waiting_no { get; set; }

        /// <summary>
        /// 주문일시 (yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public string order_datetime { get; set; }

        public string order_from { get; set; }
        public string order_type { get; set; }
        public int order_amount { get; set; }
        public string payment_status { get; set; }
        public string customer_phone { get; set; }

        /// <summary>
        /// 문자 받을 전화번호
        /// </summary>
        public string texting { get; set; }

        /// <summary>
        /// 진동벨 번호
        /// </summary>
        public string pager_no { get; set; }

        public OrderMemoData memo { get; set; }
        public OrderShopData shop { get; set; }
        public OrderDeliveryData delivery { get; set; }
        public List<OrderGoodsData> goods_list { get; set; }
        public List<PaymentData> payment_list { get; set; }
    }

    /// <summary>
    /// 요청사항 (가게, 배달)
    /// </summary>
    public class OrderMemoData
    {
        public string memo_shop { get; set; }
        public string memo_delivery { get; set; }
    }

    /// <summary>
    /// 주문을 보낸 제휴사 가게 정보
    /// </summary>
    public class OrderShopData
    {
        public string partner_id { get; set; }
        public string partner_user_id { get; set; }
    }

    /// <summary>
    /// 배달 정보. post_pay_method 는 후불 결제수단(CREDIT, CASH)이다.
    /// </summary>
    public class OrderDeliveryData
    {
        public string phone_no { get; set; }
        public string jibun_address { get; set; }
        public string road_address { get; set; }
        public string detail_address { get; set; }
        public string post_pay_method { get; set; }

        /// <summary>
        /// 기본 배달팁
        /// </summary>
        public int tip_by_amount { get; set; }

        /// <summary>
        /// 거리별 추가 배달팁
        /// </summary>
        public int tip_by_distance { get; set; }
    }

    /// <summary>
    /// 주문 상품
    /// </summary>
    public class OrderGoodsData
    {
        public string order_item_id { get; set; }
        public string goods_id { get; set; }
        public string goods_category_id { get; set; }
        public string name { get; set; }
        public int quantity { get; set; }
        public int price { get; set; }
        public int amount { get; set; }
        public string memo { get; set; }
        public List<OrderGoodsOptionData> goods_option_list { get; set; }
    }

    /// <summary>
    /// 주문 상품 옵션
    /// </summary>
    public class OrderGoodsOptionData
    {
        public string goods_option_id { get; set; }
        public string name { get; set; }
        public int price { get; set; }
        public int quantity { get; set; }
        public int amount { get; set; }
    }
}
