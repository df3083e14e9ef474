/*
 * Holds the paging and date constants, the order type and order status filter enums, and two
 * parameterless delegate types used by the all-day sales detail form, whose remaining members are
 * defined in its other partial class files.
 */
using System;
using System.Windows.Forms;

using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls;

using QUADARIO.CydeNia.App.Model;

using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.sales.detail
{
    public partial class FormSalesDetailDayAll : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Static but not readonly, so this page size can be reassigned while the program runs.
        /// </summary>
        private static int PAGE_PER_ITEM = 10;
        private static DateTime MIN_DATE = new DateTime(2014, 1, 1);

        /// <summary>
        /// 주문 유형
        /// </summary>
        public enum ORDER_TYPE
        {
            ALL,            //모두
            SHOP,           //매장
            DELIVERY,       //배달
            TOGO,           //포장
            KIOSK,          //키오스크
        }

        /// <summary>
        /// 주문 진행상태
        /// </summary>
        public enum ORDER_STATUS
        {
            ALL,            //모두
            INPROGRESSING,  //진행중
            COMPLETED,      //완료
            CANCELED,       //취소
        }

        private delegate void invalidateOrderSheetOrderIconDelegate();

        private delegate void onClickHomeDelegate();
    }
}
