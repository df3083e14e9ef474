namespace MELTETIX.ModooPos.App.orderRelay.general.model
{
    /// <summary>
    /// 주문 연동 매장 : 연동 주문의 DEVICE_ID 가 order_relay_id 이고, url 은 연동 서버 주소입니다.
    /// </summary>
    public class OrderRelayStoreData
    {
        public string order_relay_id { get; set; }
        public string order_relay_name { get; set; }
        public string store_id { get; set; }
        public string url { get; set; }
    }
}
