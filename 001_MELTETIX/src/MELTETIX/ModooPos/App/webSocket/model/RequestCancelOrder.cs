namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 주문 취소 요청 (cancel_order)
    /// </summary>
    public class RequestCancelOrder : Request
    {
    }
}
