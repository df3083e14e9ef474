namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 주문 접수 요청 (place_order)
    /// </summary>
    public class RequestPlaceOrder : Request
    {
        public OrderData order { get; set; }
    }
}
