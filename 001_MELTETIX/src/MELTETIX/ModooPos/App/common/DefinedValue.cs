using System;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 정산/통계에서 쓰는 정해진 값
    /// </summary>
    public static class DefinedValue
    {
        // 주문 경로 이름 (배달앱 외)
        public const string ORDER_FROM_KEY_TEL = "전화주문";
        public const string ORDER_FROM_KEY_ETC_D = "기타배달";
        public const string ORDER_FROM_KEY_MAIN_POS = "메인포스";
        public const string ORDER_FROM_KEY_ORDER_POS = "주문포스";
        public const string ORDER_FROM_KEY_ORDER_TAB = "오더탭";
        public const string ORDER_FROM_KEY_ORDER_KIOSK = "키오스크";

        // 정산 이력이 없을 때 쓰는 가장 이른 정산 일시
        public static readonly DateTime SALES_CLOSE_MIN_DATE = new DateTime(2014, 1, 1);
    }
}
