using DeliveryAgency.Model;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 매인폼에서 하나씩 노출되는 폼들의 인터페이스
    /// 전부 퍼블릭 SubMain.cs에서 MainForm.cs로 이벤트로 보냄
    /// </summary>
    public interface ISubMain
    {
        /// <summary>
        /// MyVote 노출여부 업데이트
        /// </summary>
        void ISM_UpdateMode(ORDER_LIST_MODE? myBellMode);

        /// <summary>
        /// 맨 앞, 오른쪽에 전체 노출
        /// </summary>
        /// <param name="updateMain"></param>
        void ISM_Show_All(bool updateMain = false);

        /// <summary>
        /// 고객정보 노출
        /// </summary>
        void ISM_Show_Customer();

        /// <summary>
        /// 시계 노출
        /// </summary>
        void ISM_Show_Time();

        /// <summary>
        /// MyVote 노출
        /// </summary>
        void ISM_Show_OrderDelivery();

        /// <summary>
        /// My정보 노출(구 YOUR 노출)
        /// </summary>
        void ISM_Show_MyVersion();

        /// <summary>
        /// OrderListItemForm으로 DeliveryAgencyNotification 정보 전달
        /// </summary>
        /// <param name="dataNotification"></param>
        void ISM_OnDeliveryAgencyNotification(DataNotification dataNotification);

        /// <summary>
        /// V2 OrderListItemForm으로 DeliveryAgencyNotificationV2 정보 전달
        /// </summary>
        /// <param name="dataNotification"></param>
        void ISM_OnDeliveryAgencyNotificationV2(DataNotificationV2 dataNotification);
    }

}
