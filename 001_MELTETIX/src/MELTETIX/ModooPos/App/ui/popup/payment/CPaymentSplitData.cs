using System.Collections.Generic;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 분할 결제 한 건의 정보. 분할 결제 화면(FormPaymentSplit)이 채워서 결제 화면과 CPaymentMgr 로 넘긴다.
    /// </summary>
    public class CPaymentSplitData
    {
        public MELTETIX.ModooPos.App.db.DaoBaseCRM m_Dao;

        //! 디비 주문
        public Order m_DBOrder;

        //전자지불 승인결과 (승인된 결제 방식, 없으면 NONE)
        public QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE m_eApprovalResult;

        //! 외부테이블
        public string m_strTableName = "";

        //주문 총 금액
        public int m_iTotalAmount;

        //받을 금액
        public int m_iReceiveAmount;

        //이번 분할 결제 금액
        public int m_iPaidAmount;

        //할인
        public int m_iDiscount;
        public string m_strDiscountType = "";
        public int m_iDiscountAmount;

        //분할 결제 방식
        public EPaymentSplitType m_eSplitType = EPaymentSplitType.NONE;

        //결제 수단
        public FormPayment.ESUB_FORM m_ePaymentType = FormPayment.ESUB_FORM.NONE;

        //저장된 분할 번호
        public int m_iPaymentSplitNo = -1;

        //기존 분할 결제 내역
        public List<PaymentSplit> m_SplitList;

        //메뉴별 분할시 선택된 메뉴
        public List<PaymentSplitMenuData> m_MenuDataList;

        //포인트 사용
        public MELTETIX.ModooPos.App.model.db.TReward Reward { get; set; }
    }

    /// <summary>
    /// 메뉴별 분할 결제에서 선택된 주문 상품 한 줄
    /// </summary>
    public class PaymentSplitMenuData
    {
        public string m_OrderItemId;
        public string m_GoodsCode;
        public string m_GoodsName;
        public int m_Amount;
    }
}
