using QUADARIO.CydeNia.App.OrderApp.General;

namespace QUADARIO.CydeNia.App.SpecialDelivery
{
    /// <summary>
    /// 배달특급 주문 관리 : 앱 이름이 "배달특급"인 앱주문 관리자.
    /// 고객/주소 저장, 메뉴를 상품(V2)으로 등록, 주문 이력 기록은 GeneralOrderManager 가 한다.
    /// </summary>
    class SpecialDeliveryOrderManager : GeneralOrderManager
    {
        public static readonly string NAME = "배달특급";

        /// <summary>
        /// 상품 분류 코드(L)는 앱주문 기본값 "900" 을 쓴다.
        /// </summary>
        public SpecialDeliveryOrderManager() : base(NAME, "900")
        {
        }
    }
}
