namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 신용카드 승인 부가 인자. 결제기마다 뜻이 다르다 (예: 멀티밴 사용 여부).
    /// </summary>
    public class CardApprovalParam
    {
        public object Param1 { get; set; }
    }
}
