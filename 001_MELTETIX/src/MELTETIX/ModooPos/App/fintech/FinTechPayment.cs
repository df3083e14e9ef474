using System;

namespace MELTETIX.ModooPos.App.fintech
{
    /// <summary>
    /// 계산serivce 호출하는 fintech처리라인.
    /// </summary>
    public class FinTechPayment
    {
        /// <summary>
        /// 핀테크 타입.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 판매금액(결제금액)
        /// </summary>
        public int SalesTotalAmount { get; set; }
        /// <summary>
        /// 차감될 금액.
        /// </summary>
        public int PaymentAmount { get; set; }
        /// <summary>
        /// 할인 퍼센트.
        /// </summary>
        public float DiscountPercent { get; set; }
        /// <summary>
        /// 발행정보(바코드, QR코드, 주문번호 등)
        /// </summary>
        public object data { get; set; }

    }
}
