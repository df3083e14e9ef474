/*
 * Both notification formats pass their order number to one refresh routine, which drops notices
 * for other orders, moves onto the UI thread, reloads the delivery call and redraws.
 */
using System;
using System.Windows.Forms;
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 화면이 열려 있는 동안 받은 배달대행사 알림 처리
    /// </summary>
    public partial class FormDeliveryAgencyCall : MELTETIX.Library.UIControls.form.FormBase
    {
        public void onDeliveryAgencyNotification(DataNotification dataNotification)
        {
            refreshByNotification(dataNotification?.orderNumber);
        }

        public void onDeliveryAgencyNotificationV2(DataNotificationV2 dataNotification)
        {
            refreshByNotification(dataNotification?.orderNumber);
        }

        /// <summary>
        /// 이 화면의 주문에 대한 알림이면 배달대행 상태를 다시 읽어 화면을 갱신합니다.
        /// </summary>
        private void refreshByNotification(string orderNumber)
        {
            try
            {
                // A null notification, another order's number, a disposed form or no current order
                // all end here.
                if (IsDisposed || Order == null || string.Compare(orderNumber, Order.ORDER_NO) != 0)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    // Re-queues the same call on the form's thread, where these checks run again
                    // before any control is touched.
                    BeginInvoke(new Action<string>(refreshByNotification), orderNumber);
                    return;
                }

                // A negative result leaves the mode and contents unchanged.
                if (refreshOrderDeliveryCall(Order.ORDER_NO) < 0)
                {
                    return;
                }
                Mode = getEditModeFromStatus();
                RequestRefresh = true;
                updateContents();
            }
            catch (Exception ex)
            {
                // Errors are logged and never thrown back to the caller that raised the
                // notification.
                Log.Error(ex);
            }
        }
    }
}
