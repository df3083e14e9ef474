using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// 알림이 올 때 모두의포스 창을 맨 앞으로 올릴지 정하는 팝업 설정. 설정 화면의 '최상위로 올리기'
    /// (FormPopUpSetting) 에서 고른 값(설정 파일의 ShowPopup 항목)을 읽는다.
    /// </summary>
    public static class SettingPopUp
    {
        /// <summary>
        /// 전화(CID) 수신 시. 전화 주문도 주문 접수 알림 설정을 따른다.
        /// </summary>
        public static bool isEnabledPopUpPhone()
        {
            return Settings.Data?.ShowPopup?.show_order_receive ?? false;
        }

        /// <summary>
        /// 배달앱 / 주문앱 주문 수신 시
        /// </summary>
        public static bool isEnabledPopUpOrderApp()
        {
            return Settings.Data?.ShowPopup?.show_order_receive ?? false;
        }

        /// <summary>
        /// 배달대행(MATE CONNECT 포함) 알림 수신 시
        /// </summary>
        public static bool isEnabledPopUpDeliveryAgency()
        {
            return Settings.Data?.ShowPopup?.show_mate_connect_order ?? false;
        }
    }
}
