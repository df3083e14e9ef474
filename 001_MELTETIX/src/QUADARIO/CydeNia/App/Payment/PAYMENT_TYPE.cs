namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 결제 방식 데이터
    /// </summary>
    public enum PAYMENT_TYPE
    {
        /// <summary>
        /// Zero means no payment method has been chosen yet.
        /// </summary>
        NONE = 0,

        APPROVAL_CREDIT_CARD = 1,      // 신용카드
        APPROVAL_RECEIPT_CASH = 2,     // 현금영수증
        APPROVAL_IC_CARD = 3,          // IC카드 결제
        LOCAL_CASH = 4,                // 현금        
        FINTECH = 5,                   // 핀테크
        SIMPLE = 6,


        /// <summary>
        /// A cancel made from the admin menu or the popup is stored as 2000 + 999 = 2999.
        /// </summary>
        APPROVAL_CANCEL = 999,         // 결제 취소(관리자메뉴 또는 팝업에서 결제취소버튼을 누르는 경우 2000에 999를 더한 값을 사용)
        /// <summary>
        /// A payment that uses more than one method is recorded as 2000.
        /// </summary>
        APPROVAL_MULTIPLE = 2000,      // 결제 수단 다중사용
        /// <summary>
        /// This value keeps a payment out of processing when device linkage fails.
        /// </summary>
        APPROVAL_NO_DEVICE = 3000,     // 결제 진행시 코드 연동 이슈가 발생할 경우 이 결제를 포함해서 결제진행하지 않도록 하기 위한 값
    }
}
