using System;
using System.Windows.Forms;
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 메인폼 안에 표시되는 주문목록 화면들의 공통 기반
    /// </summary>
    public class FormMainBase : Form
    {
        /// <summary>
        /// 배달 주문목록 필터 (DaoBaseCRM.selectMainOrderList 의 status 값)
        /// </summary>
        public enum DeliveryOrderListFilter
        {
            ALL = 0,
            IN_PROGRESS = 1,
            DONE = 2
        }

        /// <summary>
        /// 매장 주문목록 필터 (DaoBaseCRM.selectMainOrderList 의 status 값)
        /// </summary>
        public enum ShopOrderListFilter
        {
            ALL = 0,
            TOGO = 1,
            DONE = 2
        }

        public delegate void DeliveryAgencyNotificationHandler(DataNotification dataNotification);
        public delegate void DeliveryAgencyNotificationHandlerV2(DataNotificationV2 dataNotification);

        /// <summary>
        /// 배달대행사 알림 (열려있는 배달대행 호출 화면 등이 구독)
        /// </summary>
        public event DeliveryAgencyNotificationHandler EventDeliveryAgencyNotification;
        public event DeliveryAgencyNotificationHandlerV2 EventDeliveryAgencyNotificationV2;

        protected FormMain _formMain = null;
        protected DaoBaseCRM _dao = null;

        public FormMainBase()
        {
        }

        public FormMainBase(FormMain mainForm, DaoBaseCRM dao)
        {
            _formMain = mainForm;
            _dao = dao ?? new DaoBaseCRM();
        }

        protected void fireEventDeliveryAgencyNotification(DataNotification dataNotification)
        {
            EventDeliveryAgencyNotification?.Invoke(dataNotification);
        }

        protected void fireEventDeliveryAgencyNotificationV2(DataNotificationV2 dataNotification)
        {
            EventDeliveryAgencyNotificationV2?.Invoke(dataNotification);
        }

        /// <summary>
        /// 테이블(매장) 주문화면 또는 포장 주문화면으로 이동
        /// </summary>
        /// <param name="floor_id">층 (포장 주문이면 비어 있음)</param>
        /// <param name="table_id">테이블 (포장 주문이면 포장 주문의 테이블값, 새 포장 주문이면 비어 있음)</param>
        /// <param name="isTogo">포장 주문</param>
        /// <param name="isPrepayment">선불 주문</param>
        protected void Goto_TableOrderForm(string floor_id, string table_id, bool isTogo, bool isPrepayment)
        {
            if (_formMain == null)
            {
                ToastsManager.toastsWarning("요청을 처리 할 수 없습니다.(-98)");
                return;
            }
            _formMain.Goto_TableOrderForm(floor_id, table_id, isTogo, isPrepayment);
        }
    }
}
