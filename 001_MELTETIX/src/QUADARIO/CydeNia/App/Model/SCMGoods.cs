/*
 * Holds one ordered goods item at the level of a single unit. SCMOrder keeps one instance per unit
 * and groups them by GOODS_CODE into SCMOrderDetail summary lines.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 주문(예약)상품정보
    /// </summary>
    public class SCMGoods
    {
        // 상품코드
        public string GOODS_CODE { get; set; }

        // 예약그룹
        public string GROUP_ID { get; set; }

        // 상품분류코드 - 대분류
        public string GOODS_GUBUN_CODE_L { get; set; }

        // 상품분류코드 - 소분류
        public string GOODS_GUBUN_CODE_S { get; set; }

        // 상품명칭
        public string GOODS_NAME { get; set; }

        // 할인적용여부 Y/N
        public string GOODS_DISCOUNT { get; set; }

        // 상품금액        
        public long GOODS_AMOUNT { get; set; }

        // 주방프린트 출력순서
        public int ORDER_IDX { get; set; }

        /// <summary>
        /// Builds a new SCMGoods and copies all eight properties one by one. A property added to
        /// the class must also be copied here, or the clone keeps its default value. Returns
        /// object, so callers cast back to SCMGoods.
        /// </summary>
        public object Clone()
        {
            SCMGoods clone = new SCMGoods();
            clone.GOODS_CODE = this.GOODS_CODE;
            clone.GROUP_ID = this.GROUP_ID;
            clone.GOODS_GUBUN_CODE_L = this.GOODS_GUBUN_CODE_L;
            clone.GOODS_GUBUN_CODE_S = this.GOODS_GUBUN_CODE_S;
            clone.GOODS_NAME = this.GOODS_NAME;
            clone.GOODS_DISCOUNT = this.GOODS_DISCOUNT;
            clone.GOODS_AMOUNT = this.GOODS_AMOUNT;
            clone.ORDER_IDX = this.ORDER_IDX;

            return clone;
        }
    }
}
