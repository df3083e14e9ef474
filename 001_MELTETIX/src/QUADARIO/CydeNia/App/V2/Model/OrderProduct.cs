namespace QUADARIO.CydeNia.App.V2.Model
{
    /// <summary>
    /// 주문 상품/옵션의 조리(COOKING_STATUS), 출고(SERVING_STATUS), 재요청 상태 값
    /// </summary>
    public class OrderProduct
    {
        public static class COOKING_STATUS
        {
            public const string INBEFORE = "inBefore";          // 조리전
            public const string INPROCESS = "inProcess";        // 조리중
            public const string INCOMPLETE = "inComplete";      // 조리완료
            public const string INCANCEL = "inCancel";          // 취소
        }

        public static class SERVING_STATUS
        {
            public const string INBEFORE = "inBefore";          // 출고전
            public const string INPROCESS = "inProcess";        // 출고중
            public const string INCOMPLETE = "inComplete";      // 출고완료
            public const string INCANCEL = "inCancel";          // 취소
        }

        public static class RE_REQUEST_STATUS
        {
            public const string INCANCEL = "inCancel";          // 취소
        }
    }

    /// <summary>
    /// 주문 상품 상태 (이름이 COOKING_STATUS/SERVING_STATUS 값이다)
    /// </summary>
    public enum ORDER_GOODS_STATUS
    {
        inBefore,
        inProcess,
    }

    /// <summary>
    /// 포장 주문 상품의 ORDER_TYPE_SUB ("T")
    /// </summary>
    public enum TogoOrderType
    {
        T,
    }
}
