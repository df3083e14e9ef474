namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 주문 테이블 코드 값. 이름이 곧 DB에 저장되는 값이다 (ToString() 으로 비교/저장).
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// ORDER_TYPE : S 매장
        /// </summary>
        public enum EORDER_TYPE
        {
            S,
        }

        /// <summary>
        /// ORDER_STATUS : S 접수, D 배달중
        /// </summary>
        public enum EORDER_STATUS
        {
            S,
            D,
        }

        /// <summary>
        /// ORDER_TYPE_SUB : T 포장
        /// </summary>
        public enum EORDER_TYPE_SUB
        {
            T,
        }

        /// <summary>
        /// ORDER_PACKAGE_FLAG : P 포장 결제
        /// </summary>
        public enum EORDER_PACKAGE_FLAG
        {
            P,
        }

        /// <summary>
        /// 주문 버튼으로 고른 결제 방법 : T 포장
        /// </summary>
        public enum EORDER_PAY_METHOD2
        {
            T,
        }

        /// <summary>
        /// COOKING_STATUS
        /// </summary>
        public enum ECOOKING_STATUS
        {
            inProcess,
        }

        /// <summary>
        /// SERVING_STATUS
        /// </summary>
        public enum ESERVING_STATUS
        {
            inBefore,
        }
    }
}
