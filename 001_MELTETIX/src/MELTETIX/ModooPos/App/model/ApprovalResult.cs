using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.model
{
    /// <summary>
    /// 결제 화면의 승인 처리 결과(m_eApprovalResult) 값. UNKNOWN 은 승인 처리를 하지 않은 상태이다.
    /// </summary>
    public static class ApprovalResult
    {
        public const PAYMENT_TYPE UNKNOWN = PAYMENT_TYPE.NONE;
    }
}
