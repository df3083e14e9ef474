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

        APPROVAL_INCOME = 7,           // 현금영수증 소득공제 승인

        // 호출하는 곳에서 쓰는 다른 이름 (값은 위의 항목과 같다)
        APPROVAL_NORMAL = NONE,        // APPROVAL_CHANGE_TYPE 0 = 승인
        CREDIT_CARD = APPROVAL_CREDIT_CARD,
        APPROVAL_CARD = APPROVAL_CREDIT_CARD,
        APPROVAL_CREDIT = APPROVAL_CREDIT_CARD,
        EPAYMENT_APPROVAL = APPROVAL_CREDIT_CARD,
        APPROVAL_CASH = APPROVAL_RECEIPT_CASH,
        IC_CARD = APPROVAL_IC_CARD,
        REWARD = LOCAL_CASH,           // 포인트 결제는 4(현금)로 기록
        SIMPLE_PAYMENT = SIMPLE,
        APPROVAL_SIMPLE_PAY = SIMPLE,
        EPAYMENT_CANCEL = APPROVAL_CANCEL,
    }

    /// <summary>
    /// 결제 상세(PaymentDetail.APPROVAL_TYPE)의 결제 수단
    /// </summary>
    public enum EPAYMENT_TYPE
    {
        CARD = PAYMENT_TYPE.APPROVAL_CREDIT_CARD,
        CASH = PAYMENT_TYPE.APPROVAL_RECEIPT_CASH,
        MANUAL_CARD = PAYMENT_TYPE.APPROVAL_IC_CARD,
        MANUAL_CASH = PAYMENT_TYPE.LOCAL_CASH,
        FINTECH = PAYMENT_TYPE.FINTECH,
        SIMPLE = PAYMENT_TYPE.SIMPLE,
    }

    /// <summary>
    /// 주문의 결제 완료 상태(Order.PAYMENT_FINISH_FLAG). 0 은 미완료.
    /// </summary>
    public enum EPAYMENT_FINISH_FLAG
    {
        DONE_PAID_DATA = 1,
    }

    /// <summary>
    /// 현금영수증 거래 구분 (PaymentDetail.APPROVAL_CASH_DEAL_SEPARATION 에 값으로 저장)
    /// </summary>
    public enum ECASH_DEAL_SEPARATION
    {
        E_INCOME_DEDUCTION_OR_EXPENSE = PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE,
    }

    /// <summary>
    /// 현금영수증 발급 구분 (PaymentDetail.APPROVAL_CASH_DEAL_SEPARATION 에 값으로 저장)
    /// </summary>
    public enum EHOLD_DEAL_SEPARATION
    {
        PAYMENT = PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION,   // 소득공제
    }
}
