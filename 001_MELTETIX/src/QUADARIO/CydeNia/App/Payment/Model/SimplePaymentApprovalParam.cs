namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 간편결제 승인 부가 인자. 결제기마다 뜻이 다르다 (예: 결제 코드, 호출 방식).
    /// </summary>
    public class SimplePaymentApprovalParam
    {
        public object Param1 { get; set; }
    }
}
