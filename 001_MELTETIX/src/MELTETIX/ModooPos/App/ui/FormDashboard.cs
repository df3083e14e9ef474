/*
 * Runs the POS home dashboard form. On load it reads the open sales day and the order counts, then
 * fills the store-status, order-count, sales-by-payment and notice-board panels, and starts
 * Windows Forms timers that keep them current. Update methods that can be reached off the UI
 * thread check InvokeRequired and re-run themselves through Invoke, so the notice-board fetch
 * started with Task.Run still writes controls on the UI thread. Shared state lives in GlobalValue:
 * the sales date, mode flags, main POS status and dashboard order counts. Fields here keep the
 * last-seen main POS status so the order-POS timer redraws only when it changes.
 */
using log4net.Filter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui.control;
using MELTETIX.Library.UIControls.control;
using Image = System.Drawing.Image;
using MELTETIX.ModooPos.App.model.openapi;
using QUADARIO.CydeNia.App.Model;
using System.Threading.Tasks;
using MELTETIX.ModooPos.App.openapi.nor;
using IBatisNet.DataMapper;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormDashboard : FormMainSubBase
    {
        /// <summary>
        /// Single data-access object shared by every database read here: the last sales close,
        /// closing summaries per payment type and dashboard order counts.
        /// </summary>
        readonly DaoBaseCRM _dao = new DaoBaseCRM();
        
        /// <summary>
        /// Created and started in the Load handler only when GlobalValue.IsOrderPosMode is true, so
        /// it stays null in other modes.
        /// </summary>
        private System.Windows.Forms.Timer _timerOrderPos;
        /// <summary>
        /// Refreshes the current-time label every 30,000 ms. The label shows minutes only, so a
        /// half-minute refresh keeps it at most about 30 seconds stale.
        /// </summary>
        private System.Windows.Forms.Timer _timerInterval30000;
        /// <summary>
        /// Re-queries the payment-type sales totals every 60,000 ms.
        /// </summary>
        private System.Windows.Forms.Timer _timerInterval60000;
        /// <summary>
        /// Created and started on a 1,000 ms interval only when GlobalValue.UseNorServer is true.
        /// </summary>
        private System.Windows.Forms.Timer m_NorTimer = null;

        /// <summary>
        /// Filled once in the Load handler from SalesUtils.getLastClosedDateTime.
        /// </summary>
        private DateTime _datetimeLastClosed;
        /// <summary>
        /// Selects which list is visible, the notice list or the notification list. It starts as
        /// Notice, so the notice list shows first.
        /// </summary>
        private NoticeType _noticeType = NoticeType.Notice;
        /// <summary>
        /// Written by the background task started in the Load handler and read by
        /// updateNoticeBoard. A null value leaves every notice card blank.
        /// </summary>
        private BoardData _noticeBoardData = null;
        /// <summary>
        /// Ten notice cards in display order. The index of a card in this list is the index of the
        /// board item it shows.
        /// </summary>
        private List<NoticeCard> _noticeCardNotice = null;
        private List<NoticeCard> _noticeCardNotification = null;

        /// <summary>
        /// Last main POS running state seen by the order-POS timer. The tick compares GlobalValue
        /// against this copy to detect a change.
        /// </summary>
        private bool _isMainPosRun = false;
        /// <summary>
        /// Last business status seen by the order-POS timer. It starts at None, but the Load
        /// handler overwrites it in order-POS mode before the first tick.
        /// </summary>
        private GlobalValue.StoreStatusValue _businessStatus = GlobalValue.StoreStatusValue.None;

        /// <summary>
        /// Re-entrancy flag for timerOrderPos_Tick. While it is true, later ticks skip the status
        /// check.
        /// </summary>
        private bool _runOrderPosTime = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelSales;
        private System.Windows.Forms.Panel panelOpenCloseStatus;
        private System.Windows.Forms.Panel panelNotice;
        private System.Windows.Forms.Label labelShopOpenCloseStatus;
        private System.Windows.Forms.PictureBox pictureBoxStoreOpenCloseStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBoxSales;
        private RoundPanel panelSalesContentsMain;
        private System.Windows.Forms.Panel panelSalesContentsSub;
        private System.Windows.Forms.Label labelOrderShopSalesTitleNumber;
        private System.Windows.Forms.Label labelOrderShopCount;
        private System.Windows.Forms.Label labelOrderShopSalesTitle;
        private System.Windows.Forms.PictureBox pictureBoxOrderShop;
        private System.Windows.Forms.Label labelDateTimeNow;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label labelSalesPrepaid;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBoxSalesPrepaid;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelSalesCash;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBoxSalesCash;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelSalesCard;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.PictureBox pictureBoxSalesCard;
        private System.Windows.Forms.Label labelOrderTogoSalesTitleNumber;
        private System.Windows.Forms.Label labelOrderTogoCount;
        private System.Windows.Forms.Label labelOrderTogoSalesTitle;
        private System.Windows.Forms.PictureBox pictureBoxOrderTogo;
        private System.Windows.Forms.Label label1OrderDeliverySalesTitleNumber;
        private System.Windows.Forms.Label labelOrderDeliveryCount;
        private System.Windows.Forms.Label label1OrderDeliverySalesTitle;
        private System.Windows.Forms.PictureBox pictureBoxOrderDelivery;
        private System.Windows.Forms.Panel panelNoticeList;
        private RoundPanel panelNoticeItem1;
        private RoundPanel panelNoticeItem2;
        private RoundPanel panelNoticeItem5;
        private RoundPanel panelNoticeItem4;
        private RoundPanel panelNoticeItem3;
        private ImageTextButton buttonNotice;
        private ImageTextButton buttonNotification;
        private System.Windows.Forms.Panel panelNotificationList;
        private RoundPanel panelNotificationItem5;
        private RoundPanel panelNotificationItem4;
        private RoundPanel panelNotificationItem3;
        private RoundPanel panelNotificationItem2;
        private RoundPanel panelNotificationItem1;
        private NoticeCard noticeCardNotification1;
        private NoticeCard noticeCardNotification2;
        private NoticeCard noticeCardNotification5;
        private NoticeCard noticeCardNotification4;
        private NoticeCard noticeCardNotification3;
        private NoticeCard noticeCardNotice5;
        private NoticeCard noticeCardNotice4;
        private NoticeCard noticeCardNotice3;
        private NoticeCard noticeCardNotice2;
        private NoticeCard noticeCardNotice1;
        private ImageTextButton2Line buttonStoreClose;
        private RoundPanel panelNoticeItem10;
        private NoticeCard noticeCardNotice10;
        private RoundPanel panelNoticeItem9;
        private NoticeCard noticeCardNotice9;
        private RoundPanel panelNoticeItem8;
        private NoticeCard noticeCardNotice8;
        private RoundPanel panelNoticeItem7;
        private NoticeCard noticeCardNotice7;
        private RoundPanel panelNoticeItem6;
        private NoticeCard noticeCardNotice6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelOrderKioskSalesTitleNumber;
        private System.Windows.Forms.Label labelOrderKioskCount;
        private System.Windows.Forms.Label labelOrderKioskSalesTitle;
        private System.Windows.Forms.PictureBox pictureBoxOrderKiosk;
        private ColorButton buttonDetailsOfSalesClose;
        private ColorButton buttonSupport;
        private ColorButton buttonRemoteSupport;
        private ColorButton buttonConnectOwnerWeb;
        private ColorButton buttonPageHomeNotice;
        private ColorButton buttonPageEndNotice;
        private ColorButton buttonPageNextNotice;
        private ColorButton buttonPagePrevNotice;
        private System.Windows.Forms.Label labelNoticePage;
        private ColorButton buttonCustomer;
        private ColorButton buttonAttendanceManagement;
        private ColorButton buttonVaultCash;
        private ColorButton buttonSettings;
        private System.Windows.Forms.Panel panelMainPosStatus;
        private System.Windows.Forms.Label labelMainPosSalesStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelMainPosRunStatus;
        private System.Windows.Forms.Label label3;
        private ColorButton buttonWaitingNumber;
        private ColorButton buttonWaitingNumberManage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelSalesSimple;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBoxSalesSimple;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelSalesFintech;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBoxSalesFintech;
        private ColorButton m_NorPauseBtn;

        /// <summary>
        /// Both card lists are built right after InitializeComponent, because the designer creates
        /// the card controls that the lists hold.
        /// </summary>
        public FormDashboard(System.Windows.Forms.Form parent = null, object param = null) : base(parent, param)
        {
            InitializeComponent();

            _noticeCardNotice = new List<NoticeCard>()
            {
                noticeCardNotice1, noticeCardNotice2, noticeCardNotice3, noticeCardNotice4, noticeCardNotice5,
                noticeCardNotice6, noticeCardNotice7, noticeCardNotice8, noticeCardNotice9, noticeCardNotice10
            };

            _noticeCardNotification = new List<NoticeCard>()
            {
                noticeCardNotification1, noticeCardNotification2, noticeCardNotification3, noticeCardNotification4,
                noticeCardNotification5
            };
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Fetches one page of the notice board, sending the page number and the page size. On an
        /// API failure it shows a 10-second error toast and returns null. On an exception it logs
        /// and returns null. Callers therefore get either the response data or null, and null
        /// blanks the board.
        /// </summary>
        private BoardData getNoticeBoard(int page, int perPage)
        {
            try
            {
                var result = Board.list(GlobalValue.LoginAuthorization,
                    GlobalValue.ProfileData.board.mopo_notice_board_id, perPage, page);
                if (!ApiUtils.isSuccess(result))
                {
                    ToastsManager.toastsError(ApiUtils.getResultMessage(result), 10000);
                    return null;
                }

                // A successful result with no response still yields null here rather than
                // throwing.
                return result.response?.data;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return null;
        }

        private delegate void updateNoticeBoardDelegate();
        /// <summary>
        /// Redraws the ten notice cards and the pager from _noticeBoardData. When called from the
        /// background fetch it first marshals itself onto the UI thread.
        /// </summary>
        private void updateNoticeBoard()
        {
            try
            {
                if (InvokeRequired == true)
                {
                    Invoke(new updateNoticeBoardDelegate(updateNoticeBoard));
                    return;
                }

                // Everything is reset first. When a page has fewer items than cards, or no data at
                // all, the leftover cards end up empty and disabled with no stale text. For
                // example, 3 items fill cards 1–3 and leave cards 4–10 blank.
                labelNoticePage.Text = string.Empty;
                buttonPageHomeNotice.Enabled = buttonPagePrevNotice.Enabled = buttonPageNextNotice.Enabled =
                    buttonPageEndNotice.Enabled = false;

                _noticeCardNotice.ForEach(o =>
                {
                    o.Title = string.Empty;
                    o.WriteDate = string.Empty;
                    // -1 is written as the blank read status. Filled cards overwrite it with the
                    // item's read_cnt.
                    o.ReadStatus = -1;
                    o.Tag = null;
                    o.Enabled = false;
                });

                // The total page count is the number of entries in iter_pages, not a field of the
                // response. Five entries make the pager read "n/5".
                var totalPage = _noticeBoardData?.iter_pages?.Count ?? 0;
                var totalCount = _noticeBoardData?.items?.Count ?? 0;
                // With no items the pager label stays empty and all four page buttons stay
                // disabled.
                if (totalCount > 0)
                {
                    foreach (var component in _noticeCardNotice.Select((value, index) => new { value, index }))
                    {
                        // Pairs card index i with item i. The bounds check leaves extra cards
                        // untouched (still blank) when there are fewer items than cards.
                        var data = (totalCount > component.index) ? _noticeBoardData.items.ElementAt(component.index) : null;
                        if (data != null)
                        {
                            component.value.Title = data.title;
                            // Keeps only the first 10 characters of a longer create_date, so a
                            // full timestamp shows just its date part. Null or short values pass
                            // through unchanged.
                            component.value.WriteDate = (data.create_date?.Length ?? 0) > 10
                                ? data.create_date.Substring(0, 10)
                                : data.create_date;
                            component.value.ReadStatus = data.read_cnt;
                            // The cards are filled from the mopo notice board, and each card's
                            // BoardID is set to the mopo notice board id.
                            component.value.BoardID = GlobalValue.ProfileData.board.mopo_notice_board_id;
                            component.value.PostID = data.board_post_id;
                            component.value.Tag = data;
                            component.value.Enabled = true;
                        }
                    }

                    // Shows the page number the server reported over the page total, for example
                    // page 2 of 5 as "2/5".
                    labelNoticePage.Text = string.Format("{0}/{1}", _noticeBoardData.page, totalPage);

                    // Home and Prev are tied to has_prev, and Next and End to has_next. On the
                    // first page only the forward buttons can be enabled.
                    buttonPageHomeNotice.Enabled = buttonPagePrevNotice.Enabled = _noticeBoardData.has_prev;
                    buttonPageNextNotice.Enabled = buttonPageEndNotice.Enabled = _noticeBoardData.has_next;
                }

                // Each card is invalidated so the new text and read-state images are repainted.
                _noticeCardNotice.ForEach(o => { o.Invalidate(); });
            }
            catch (Exception exception)
            {
            }
        }

        private delegate void updateNotificationBoardDelegate();
        private void updateNotificationBoard()
        {
            try
            {
                if (InvokeRequired == true)
                {
                    Invoke(new updateNotificationBoardDelegate(updateNotificationBoard));
                    return;
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Sets the store open/close panel and the end-of-business button. Unlike the other update
        /// methods it has no InvokeRequired check, so it is reached from the Load handler on the UI
        /// thread.
        /// </summary>
        private void updateStoreStatus()
        {
            try
            {
                // Null when the DAO returns no last sales-close row, which later disables the
                // close button.
                var open_close_yn = _dao?.getLastSalesClose()?.sales_close_flag;

                panelOpenCloseStatus.Enabled = false;

                pictureBoxStoreOpenCloseStatus.Image = null;
                panelOpenCloseStatus.Enabled = true;

                // End of business is allowed only on the main POS, and only when the last
                // sales-close flag is present and StringUtils.isUse does not treat it as in use.
                buttonStoreClose.Enabled =
                    GlobalValue.IsMainPosMode == true && string.IsNullOrEmpty(open_close_yn) == false &&
                    StringUtils.isUse(open_close_yn) == false;

                buttonStoreClose.setImage(Image.FromFile(PathUtils.getImageFile(@"Home_icn\Home_stop_nomal.png")), // 기본
                    Image.FromFile(PathUtils.getImageFile(@"Home_icn\Home_stop_nomal.png")), // 마우스 오버
                    Image.FromFile(PathUtils.getImageFile(@"Home_icn\Home_stop_nomal.png")), // 클릭
                    Image.FromFile(PathUtils.getImageFile(@"Home_icn\Home_stop_disable.png"))); // Disable

                pictureBoxStoreOpenCloseStatus.Image =
                    Image.FromFile(PathUtils.getImageFile(@"Home_icn\Home_play_big.png"));

                // The status label text depends on order-POS mode, so order-POS terminals and main
                // terminals show different captions.
                labelShopOpenCloseStatus.Text = GlobalValue.IsOrderPosMode ? "오더포스 주문접수" : "주문 접수";

                buttonStoreClose.Text = "영업 종료";
                buttonStoreClose.Text2 = "매출 정산 후 종료합니다.";

                // The sales-close details button and the vault-cash button are usable only in main
                // POS mode.
                buttonDetailsOfSalesClose.Enabled =
                    GlobalValue.IsMainPosMode == true;
                buttonVaultCash.Enabled = GlobalValue.IsMainPosMode == true;
            }
            catch (Exception exception)
            {
            }
        }

        private delegate void updateDateTimeNowDelegate();
        /// <summary>
        /// Writes the current time to the minute, followed by a fixed suffix. It marshals to the UI
        /// thread when needed.
        /// </summary>
        private void updateDateTimeNow()
        {
            try
            {
                if (InvokeRequired == true)
                {
                    Invoke(new updateDateTimeNowDelegate(updateDateTimeNow));
                    return;
                }

                labelDateTimeNow.Text = $"{DateTime.Now.ToString("yyyy.MM.dd HH:mm")} 현재";
            }
            catch (Exception exception)
            {
            }
        }

        private delegate void updateOrderCountDelegate();
        /// <summary>
        /// Shows the delivery, table, takeout and kiosk order totals from
        /// GlobalValue.DashboardOrder. Any missing level of that object shows "0" through the
        /// null-conditional chain. Counts use thousands separators, so 1234 shows as "1,234".
        /// </summary>
        private void updateOrderCount()
        {
            try
            {
                if (InvokeRequired == true)
                {
                    Invoke(new updateOrderCountDelegate(updateOrderCount));
                    return;
                }

                labelOrderDeliveryCount.Text = GlobalValue.DashboardOrder?.Delivery?.All.ToString("#,##0") ?? "0";
                labelOrderShopCount.Text = GlobalValue.DashboardOrder?.Table?.All.ToString("#,##0") ?? "0";
                labelOrderTogoCount.Text = GlobalValue.DashboardOrder?.Togo?.All.ToString("#,##0") ?? "0";
                labelOrderKioskCount.Text = GlobalValue.DashboardOrder?.Kiosk?.All.ToString("#,##0") ?? "0";
            }
            catch (Exception exception)
            {
            }
        }
        
        private delegate void updateSalesInformationDelegate();
        /// <summary>
        /// Fills the five payment-type sales labels for GlobalValue.SalesDate. With no sales date
        /// every label is reset to "0" and no query runs.
        /// </summary>
        private void updateSalesInformation()
        {
            try
            {
                if (InvokeRequired == true)
                {
                    Invoke(new updateSalesInformationDelegate(updateSalesInformation));
                    return;
                }

                if (string.IsNullOrEmpty(GlobalValue.SalesDate) == true)
                {
                    labelSalesCard.Text = "0";
                    labelSalesCash.Text = "0";
                    labelSalesPrepaid.Text = "0";
                    labelSalesSimple.Text = "0";
                    labelSalesFintech.Text = "0";
                    return;
                }

                // One closing summary is read per payment code. The codes "C", "S", "P", "I" and
                // "F" feed the card, cash, prepaid, simple and fintech labels in that order.
                OrderSummery summeryCard = _dao.SelectClosingSummery(GlobalValue.SalesDate, "C", "", "");
                OrderSummery summeryCash = _dao.SelectClosingSummery(GlobalValue.SalesDate, "S", "", "");
                OrderSummery summeryPrepaid = _dao.SelectClosingSummery(GlobalValue.SalesDate, "P", "", "");
                OrderSummery summerySimple = _dao.SelectClosingSummery(GlobalValue.SalesDate, "I", "", "");
                OrderSummery summeryFintech = _dao.SelectClosingSummery(GlobalValue.SalesDate, "F", "", "");

				// Mixed-payment orders are stored under their own code. Their per-method parts are
				// added onto the matching summaries so each label includes its share. For example,
				// cash PAID of 10,000 plus a mixed MPAIDCASH of 5,000 shows as "15,000".
				OrderSummery summeryMix = _dao.SelectClosingSummery(GlobalValue.SalesDate, "M", "", "");
				if(summeryMix != null)
				{
					// Cash is added to PAID, which is the field the cash label shows. The other
					// methods are added to PAYMENT.
					summeryCash.PAID += summeryMix.MPAIDCASH;
					summeryCard.PAYMENT += summeryMix.MPAIDCARD;
					summerySimple.PAYMENT += summeryMix.MPAIDSIMPLE;
					summeryFintech.PAYMENT += summeryMix.MPAIDFINTECH;
				}

				// Amounts use the "#,##0" format, so 1234567 renders as "1,234,567" and 0 renders
				// as "0".
				labelSalesCard.Text = string.Format("{0:#,##0}", summeryCard.PAYMENT);
                // 현금은 받은 금액(PAID)만: 아직 결제하지 않은 현금 주문(RMS 주문 등)은 넣지 않는다.
                labelSalesCash.Text = string.Format("{0:#,##0}", summeryCash.PAID);
                labelSalesPrepaid.Text = string.Format("{0:#,##0}", summeryPrepaid.PAYMENT);
                labelSalesSimple.Text = string.Format("{0:#,##0}", summerySimple.PAYMENT);
                labelSalesFintech.Text = string.Format("{0:#,##0}", summeryFintech.PAYMENT);
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Syncs the two tab buttons and the two list panels with _noticeType. For Notice or
        /// Notification, exactly one button is selected and one panel is visible.
        /// </summary>
        private void updateNoticeType()
        {
            try
            {
                buttonNotice.Selected = _noticeType == NoticeType.Notice;
                buttonNotification.Selected = _noticeType == NoticeType.Notification;

                panelNoticeList.Visible = _noticeType == NoticeType.Notice;
                panelNotificationList.Visible = _noticeType == NoticeType.Notification;
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Does nothing when the requested type is already current, which avoids redundant redraws.
        /// </summary>
        private void setNoticeType(NoticeType noticeType)
        {
            try
            {
                if (_noticeType == noticeType)
                    return;

                _noticeType = noticeType;
                updateNoticeType();
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// The waiting-number buttons are usable only while GlobalValue.IsSalesOpened is true.
        /// </summary>
        private void updateWaitingNumber()
        {
            buttonWaitingNumber.Enabled = buttonWaitingNumberManage.Enabled = GlobalValue.IsSalesOpened;
        }

        #region timer

        /// <summary>
        /// Polls the main POS state every 3,000 ms in order-POS mode and redraws only when the
        /// running state or business status changes.
        /// </summary>
        private void timerOrderPos_Tick(object sender, EventArgs e)
        {
            // Skips all work while the dashboard is hidden, including the pause-button text
            // update.
            if (Visible == false)
                return;

            try
            {
                // Runs before the re-entrancy check, so the pause-button text is refreshed on
                // every visible tick.
                setNorPauseBtnText();

                // Guards against overlap. If a previous pass has not cleared the flag, this tick
                // does nothing.
                if (_runOrderPosTime)
                    return;

                _runOrderPosTime = true;
                
                if (GlobalValue.IsOrderPosMode == true)
                {
                    // Compares the globals with the last-seen copies. The fields are updated
                    // before redrawing, so each change is handled once.
                    if (GlobalValue.IsMainPosRun != _isMainPosRun || GlobalValue.BusinessStatus != _businessStatus)
                    {
                        _isMainPosRun = GlobalValue.IsMainPosRun;
                        _businessStatus = GlobalValue.BusinessStatus;
                        
                        updateMainPosStatus();

                        // The toast fires only on a change that lands on running with status Open.
                        // A tick that sees no change never repeats it.
                        if (_isMainPosRun == true && _businessStatus == GlobalValue.StoreStatusValue.Open)
                        {
                            ToastsManager.toastsInformation("주문 접수 가능 상태입니다.", 5000);
                        }
                    }
                }

                _runOrderPosTime = false;
            }
            catch (Exception exception)
            {
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Clock refresh on the 30-second timer.
        /// </summary>
        private void timerInterval30000_Tick(object sender, EventArgs e)
        {
            updateDateTimeNow();
        }

        /// <summary>
        /// Sales total refresh on the 60-second timer.
        /// </summary>
        private void timerInterval60000_Tick(object sender, EventArgs e)
        {
            updateSalesInformation();
        }

        #endregion timer

        /// <summary>
        /// Draws the running state in the default or red colour, and the business status with its
        /// display colour and text. It also re-applies the waiting-number button rule, since the
        /// sales-open state can change along with the status.
        /// </summary>
        private void updateMainPosStatus()
        {
            labelMainPosRunStatus.ForeColor = _isMainPosRun ? DefinedColor.TextColorDefault00 : DefinedColor.TextColorRed00;
            labelMainPosRunStatus.Text = _isMainPosRun ? "실행 중" : "종료";

            labelMainPosSalesStatus.ForeColor = UiUtils.getBusinessStatusDisplayColor(_businessStatus);
            labelMainPosSalesStatus.Text = StringUtils.getBusinessStatusDisplayStrig(_businessStatus);

            buttonWaitingNumber.Enabled = buttonWaitingNumberManage.Enabled = GlobalValue.IsSalesOpened;
        }

        /// <summary>
        /// Startup order matters: the open sales day and order counts are loaded first, then card
        /// images, then every panel is drawn once, and only then do the timers start. This keeps
        /// the first render complete before periodic updates begin.
        /// </summary>
        private void FormHomeMain_Load(object sender, EventArgs e)
        {
            // The order counts are loaded before updateOrderCount runs below, so the first render
            // shows current numbers instead of zeros.
            // 시작하면서 대시보드로 온 경우 마감되지 않은 영업일을 읽어 둔다 (그 영업일의 주문과 매출을 표시)
            loadOpenSalesClose();
            // Counts are stored in GlobalValue so updateOrderCount can read them without its own
            // query.
            GlobalValue.DashboardOrder = _dao.getDashboardOrderCount(GlobalValue.SalesDate);
            // Each card gets two images, first for read and then for unread.
            _noticeCardNotice.ForEach(o => o.setImage(
                Image.FromFile(PathUtils.getImageFile(@"Fuction\Chk_read_read.png")),
                Image.FromFile(PathUtils.getImageFile(@"Fuction\Chk_read_none.png"))));

            _noticeCardNotification.ForEach(o => o.setImage(
                Image.FromFile(PathUtils.getImageFile(@"Fuction\Chk_read_read.png")),
                Image.FromFile(PathUtils.getImageFile(@"Fuction\Chk_read_none.png"))));

            _datetimeLastClosed = SalesUtils.getLastClosedDateTime(_dao);

            // One graph icon is shared by the sales header and all five payment-type boxes.
            var imgGraf = Image.FromFile(PathUtils.getImageFile(@"Home_icn\Home_grf_icn.png"));
            pictureBoxSales.Image = imgGraf;

            pictureBoxOrderShop.Image = Image.FromFile(PathUtils.getImageFile(@"Info_icn\maejang_icn.png"));
            pictureBoxOrderDelivery.Image = Image.FromFile(PathUtils.getImageFile(@"Info_icn\Baedal_icn.png"));
            pictureBoxOrderTogo.Image = Image.FromFile(PathUtils.getImageFile(@"Info_icn\Pojang_icn.png"));
            pictureBoxOrderKiosk.Image = Image.FromFile(PathUtils.getImageFile(@"Info_icn\kiosk_icn.png"));

            pictureBoxSalesCard.Image = imgGraf;
            pictureBoxSalesCash.Image = imgGraf;
            pictureBoxSalesPrepaid.Image = imgGraf;
            pictureBoxSalesSimple.Image = imgGraf;
            pictureBoxSalesFintech.Image = imgGraf;

            // These calls run in sequence on the UI thread to draw the initial state of every
            // panel.
            updateStoreStatus();
            updateDateTimeNow();
            updateOrderCount();
            updateSalesInformation();
            updateNoticeBoard();
            updateNotificationBoard();
            updateNoticeType();
            updateWaitingNumber();

            // The 3-second order-POS timer exists only in order-POS mode, where the main POS
            // status panel is shown.
            if (GlobalValue.IsOrderPosMode == true)
            {
                _timerOrderPos = new System.Windows.Forms.Timer();
                _timerOrderPos.Interval = 3000;
                _timerOrderPos.Tick += new System.EventHandler(timerOrderPos_Tick);
                _timerOrderPos.Start();
            }

			// The 1-second timer is created only when GlobalValue.UseNorServer is true.
			if (GlobalValue.UseNorServer == true)
			{
				m_NorTimer = new System.Windows.Forms.Timer();
				m_NorTimer.Interval = 1000;
				m_NorTimer.Tick += new EventHandler(timerNor_Tick);
				m_NorTimer.Start();
			}

			_timerInterval30000 = new System.Windows.Forms.Timer();
            _timerInterval30000.Interval = 30000;
            _timerInterval30000.Tick += new System.EventHandler(timerInterval30000_Tick);
            _timerInterval30000.Start();

            _timerInterval60000 = new System.Windows.Forms.Timer();
            _timerInterval60000.Interval = 60000;
            _timerInterval60000.Tick += new System.EventHandler(timerInterval60000_Tick);
            _timerInterval60000.Start();

            // The notice board is fetched off the UI thread so the form can finish loading
            // meanwhile. The page size equals the number of notice cards (10), and
            // updateNoticeBoard marshals the redraw back to the UI thread.
            System.Threading.Tasks.Task.Run(() =>
            {
                _noticeBoardData = getNoticeBoard(1, _noticeCardNotice?.Count ?? 0);
                updateNoticeBoard();
            });

            // Takes the initial main POS snapshot so the first timer tick compares against current
            // values instead of the defaults.
            if (GlobalValue.IsOrderPosMode == true)
            {
                panelMainPosStatus.Visible = GlobalValue.IsOrderPosMode;
                _isMainPosRun = GlobalValue.IsMainPosRun;
                _businessStatus = GlobalValue.BusinessStatus;

                updateMainPosStatus();
            }

            // Delivery-only mode hides the store-only buttons and the shop and kiosk counters,
            // then moves the remaining counters left. Takeout copies the delivery location before
            // delivery moves into the shop slot. Reversing these two steps would place takeout on
            // top of delivery.
            if (GlobalValue.IsDeliveryOnlyMode == true)
            {
                buttonVaultCash.Visible = false;
                buttonWaitingNumber.Visible = false;
                buttonWaitingNumberManage.Visible = false;

                pictureBoxOrderTogo.Location = pictureBoxOrderDelivery.Location;
                labelOrderTogoSalesTitle.Location = label1OrderDeliverySalesTitle.Location;
                labelOrderTogoCount.Location = labelOrderDeliveryCount.Location;
                labelOrderTogoSalesTitleNumber.Location = label1OrderDeliverySalesTitleNumber.Location;

                pictureBoxOrderDelivery.Location = pictureBoxOrderShop.Location;
                label1OrderDeliverySalesTitle.Location = labelOrderShopSalesTitle.Location;
                labelOrderDeliveryCount.Location = labelOrderShopCount.Location;
                label1OrderDeliverySalesTitleNumber.Location = labelOrderShopSalesTitleNumber.Location;

                pictureBoxOrderShop.Visible = false;
                labelOrderShopSalesTitle.Visible = false;
                labelOrderShopCount.Visible = false;
                labelOrderShopSalesTitleNumber.Visible = false;

                pictureBoxOrderKiosk.Visible = false;
                labelOrderKioskSalesTitle.Visible = false;
                labelOrderKioskCount.Visible = false;
                labelOrderKioskSalesTitleNumber.Visible = false;
            }

			// The pause button is shown only when GlobalValue.UseNorServer is true. It is enabled
			// only while sales are open, and its text is set once here before the timers keep it
			// updated.
			if (GlobalValue.UseNorServer == true)
			{
				// The sales-close details button is resized to 120 pixels whenever the pause
				// button is shown.
				buttonDetailsOfSalesClose.Width = 120;
				if (GlobalValue.IsSalesOpened == true)
				{
					m_NorPauseBtn.Enabled = true;
				}
				else
				{
					m_NorPauseBtn.Enabled = false;
				}
				setNorPauseBtnText();
				this.m_NorPauseBtn.Visible = true;
			}
			else
			{
				this.m_NorPauseBtn.Visible = false;
			}
		}
    }
}
