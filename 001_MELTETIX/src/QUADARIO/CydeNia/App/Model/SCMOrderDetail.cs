/*
 * Holds one summary line of a reservation order for a single goods code. SCMOrder.MakeOrderDetail
 * fills QTY, AMOUNT, DISCOUNTRATE and APPLYDISCOUNT, then calls Calc, and SCMOrder.Recalc adds up
 * DISCOUNTEDPRICE across all lines.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 예약주문별 합계정보
    /// </summary>
    public class SCMOrderDetail
    {
        // 주문번호
        public string ORDER_NO { get; set; }
        // 순번
        public int NO { get; set; }
        // 예약그룹ID
        public string GROUP_ID { get; set; }
        // 상품코드
        public string GOODS_CODE { get; set; }
        // 개수
        public int QTY { get; set; }
        // 단가
        public long AMOUNT { get; set; }
        // 할인적용여부
        public bool APPLYDISCOUNT { get; set; }
        // 할인율
        public int DISCOUNTRATE { get; set; }
        // 상품명
        public string GOODS_NAME { get; set; }
        // 소계 : 할인 전 금액
        public long PRICE { get; set; }
        // 소계 : 할인 후 금액
        public long DISCOUNTEDPRICE { get; set; }

        public SCMOrderDetail()
        {
            this.QTY = 0;
            this.AMOUNT = 0;
        }

        /// <summary>
        /// PRICE and DISCOUNTEDPRICE are stored values, so Calc must run again after any of its
        /// inputs change.
        /// </summary>
        public void Calc()
        {
            this.PRICE = this.AMOUNT * this.QTY;
            // The discount applies only when APPLYDISCOUNT is set and DISCOUNTRATE is positive;
            // the long cast truncates. For example, AMOUNT 999, QTY 1 and rate 15 give 999 * 85 *
            // 0.01 = 849.15, stored as 849.
            this.DISCOUNTEDPRICE = (this.APPLYDISCOUNT && this.DISCOUNTRATE > 0) ?
                (long)((float)this.PRICE * (float)(100 - this.DISCOUNTRATE) * 0.01) : this.PRICE;
        }
    }
}
