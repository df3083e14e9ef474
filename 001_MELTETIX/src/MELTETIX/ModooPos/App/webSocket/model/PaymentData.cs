namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 주문 중계 서버 웹소켓의 결제 JSON 객체. 항목은 오더서버의 결제 객체와 같다.
    /// </summary>
    public class PaymentData : MELTETIX.ModooPos.App.model.orderServer.PaymentData
    {
    }
}
