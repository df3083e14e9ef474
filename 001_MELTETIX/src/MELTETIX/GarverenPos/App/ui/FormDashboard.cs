using DocumentFormat.OpenXml.Wordprocessing;
using MELTETIX.Library.UIControls;
using MELTETIX.Library.UIControls.Controls;
using MELTETIX.GarverenPos.App.bz;
using MELTETIX.GarverenPos.Driver.gift;
using MELTETIX.GarverenPos.Library;
using MELTETIX.GarverenPos.Library.bz;
using MELTETIX.GarverenPos.Library.util;
using MELTETIX.GarverenPos.Library.util.web.json;
using MELTETIX.GarverenPos.Library.vo;
using MELTETIX.GarverenPos.Library.vo.result;
using MELTETIX.GarverenPos.Library.vo.web;
using MELTETIX.GarverenPos.Library.work;
using MELTETIX.GarverenPos.POSC.cash;
using MELTETIX.GarverenPos.ui;
using System.ServiceProcess;
using System.Windows.Forms;

namespace MELTETIX.GarverenPos.App.ui {
    /// <summary>
    /// 메인 대시보드 : FormDashboard
    /// </summary>
    public partial class FormDashboard : FormMainSubBase {
        /// <summary>
        /// One parameterless callback type per dashboard area, so each area (order counts, notice
        /// board, notification board, clock, sales) can be refreshed on its own.
        /// </summary>
        public delegate void updateOrderCountDelegate();
        public delegate void updateNoticeBoardDelegate();
        public delegate void updateNotificationBoardDelegate();
        public delegate void updateDateTimeNowDelegate();
        public delegate void updateSalesInformationDelegate();

        /// <summary>
        /// Distinguishes the two boards, notices and notifications, which are shown separately.
        /// </summary>
        private enum NoticeType {
            Notice,
            Notification
        }
    }
}
