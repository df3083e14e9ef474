/*
 * Builds the application's main window: the constructor loads top-bar icons and purges old CID,
 * delivery-app, geocode, board-read and vault-cash records, and the Load handler wires events,
 * loads settings, lays out the frame and starts services that depend on the mode (order socket,
 * Mate Connect, Bmagent, sales close, POS sync). The window shows one of two things: the main
 * panel, which holds a reusable FormMainOrderList, or a single child form embedded in
 * panelChildFrm. SetChildFormToPanel and ShowHidePanelWithMode switch between the two. They share
 * the static mPnlMain and mpActiveChildFrm fields, which refreshLogoButton and moveActiveChildFrm
 * also read. Caller-ID support logs into a KT service and asks it to post events to this window's
 * handle, and DeInitCID undoes that login. Most layout work expects Load to have run first,
 * because mPnlMain stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.DataManage;
using MELTETIX.Library.UIControls.control;
using System.Management;
using static MELTETIX.ModooPos.App.baemin.Bmagent;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.model;
using QUADARIO.CID;
using MELTETIX.ModooPos.App.webSocket;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.events;
using MELTETIX.Library.UIControls.form;
using AxKTPCBizLib;
using AxMULTICIDLib;
using AxLGUBASEOPENAPILib;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using Newtonsoft.Json;
using Ionic.Zip;
using FabulaTech.VSPC;
using System.Windows.Input;
using MELTETIX.ModooPos.App.ui.order;
using QUADARIO.CydeNia.App.Payment;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using System.Threading.Tasks;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using MELTETIX.ModooPos.App.mopo.table;
using System.Web;
using TR.MybellSocket.Core.Common;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {

        /// <summary>
        /// Static accessor for the main panel. It returns null until FormMain_Load assigns
        /// mPnlMain, and all FormMain instances share the same value.
        /// </summary>
        public static Panel PanelMain { get { return mPnlMain; } }

        /// <summary>
        /// LoginCID passes this to KT_SetReceiveCallbackWindow as the message number for caller-ID
        /// events sent to this window.
        /// </summary>
        private const int WM_USER_KTCID = 0x0500; // User Define Message - 0x0500 ~ 0x7FFF까지 사용가능 함.
        /// <summary>
        /// Child form currently embedded in panelChildFrm, or null while the main panel is showing.
        /// SetChildFormToPanel sets it, and ShowHidePanelWithMode clears it when a popup panel is
        /// hidden.
        /// </summary>
        private static Form mpActiveChildFrm = null;
        /// <summary>
        /// Assigned panelMain in FormMain_Load. Until then refreshLogoButton returns early and
        /// moveActiveChildFrm does nothing.
        /// </summary>
        private static Panel mPnlMain = null;
        /// <summary>
        /// Sub-view currently in panelSubMain. InitSubMain replaces it only when it is not already
        /// the order list.
        /// </summary>
        private ISubMain _subMain = null;
        private DaoBaseCRM _dao = null;
        public ShowNotificationHandler DelegateNotiInstance = null;
        public CallBack_MainForm_Function m_delegateCallBackMainFormFuction = null;
        public List<S_ABSENCE_TEL_INFO> m_sAbsenceTelInfo = null;
        public int m_iAbsenceTelOrderNo = 0;
        private List<SerialPrintParserOrderSheet> _listOSPSerialPrintParser = new List<SerialPrintParserOrderSheet>(); // 다건 OSP 실행용(파싱테스트용)
        private OrderSheetOrders _orderSheetLastOrders = new OrderSheetOrders(); // 주문서 이력용
        /// <summary>
        /// Win32 SendMessage import, usable with any window handle and message, such as the
        /// system-command constants below.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        private Image _imagePhoneIconNormal = null;
        private Image _imagePhoneIconOn = null;
        private Boolean m_bPhoneIconOn = false;
        private Timer m_PhoneTimer = null;

        private Image _imageCallStaffIconNormal = null;
        private Image _imageCallStaffIconOn = null;
        private Boolean _callStaffOn = false;
        private Boolean _blinkCallStaff = false;
        private Timer _timerCallStaff = null;
        public CDataManageCB m_DataManageCB = null;
        public CDataManageCR m_DataManageCR = null;
        private Image _imageAppOrderIconNormal = null;
        private Image _imageAppOrderIconOn = null;

        private FormWindowState mLastWindowState = FormWindowState.Minimized;
        private DateTime mLastUpdateDeliveryAgencyStatus = DateTime.Now;

        /// <summary>
        /// Each delivery app (Baemin, Yogiyo, Coupang Eats, SpecialDelivery, Ddangyo) has its own
        /// serial print parser, last parsed order and timer field.
        /// </summary>
        private SerialPrintParser2 mBaeminSerialPrintParser = null;
        private MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order mBaeminLastOrder = null;
        private Timer mBaeminOrerTimer = null;

        private SerialPrintParser2 mYogiyoSerialPrintParser = null;
        private MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.Order mYogiyoLastOrder = null;
        private Timer mYogiyoOrerTimer = null;
        private YogiyoSocketClient yogiyoClient = null;

        private SerialPrintParser2 mCoupangEatsSerialPrintParser = null;
        private MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model.Order mCoupangEatsLastOrder = null;
        private Timer mCoupangEatsOrerTimer = null;

        private SerialPrintParser2 mSpecialDeliverySerialPrintParser = null;
        private MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model.Order mSpecialDeliveryLastOrder = null;
        private Timer mSpecialDeliveryOrerTimer = null;

        private SerialPrintParser2 mDdangyoSerialPrintParser = null;
        private MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order mDdangyoLastOrder = null;
        private Timer mDdangyoOrerTimer = null;

        private SerialPrintParser2 mAppOrderPrintAnalysisSerialPrintParser = null;
        private Timer _orderSheetOrerTimer = null;
        private Timer _timerBmagent = null;

        private CIDManager mCIDManager = null;
        private AxKTPCBizX _axKTPCBizX1 = null;
        private KtCallManager _ktCallManager = null;

        private AxLGUBaseOpenApi _axLGUBaseOpenApi = null;
        private LgUManager _lgUManager = null;

        /// <summary>
        /// Created once by InitSubMain_SmartPro and reused each time the main panel is restored, so
        /// the list form survives switches to child forms.
        /// </summary>
        public FormMainOrderList SubMainOrderList { get; private set; }

        private Boolean _blinkCID = false;

        private RelocationReSizeAdjuster mRelocationReSizeAdjuster = null;

        //메인포스용
        private OrderSocketClient _orderSocketClient = null; //  주문서 socket client
        private Image _imageOrderSocketConnected = null;
        private Image _imageOrderSocketDisconnected = null;
        //테이블정보(구 테이블오더:주문서포스 or 일반포스->테이블오더) 리스트
        private Image _imageMainPosOrderSyncNormal = null;
        private Image _imageMainPosOrderSyncOn = null;
        //미니 Main(Delivery전용)
        private OrderSocketClient _rmsSocketClient = null; //  미니Main -> 주문서포스
        private Image _imageRmsSocketConnected = null;
        private Image _imageRmsSocketDisconnected = null;

        private NorWebSocketClient _norWebSocket = null;     //  새로운 Socket 방식
        private Image _imageNorWebSocketConnected = null;
        private Image _imageNorWebSocketDisconnected = null;

        /// <summary>
        /// When true, the next hide through ShowHidePanelWithMode shows the dashboard instead of
        /// restoring the order list and then resets to false. SetChildFormToPanel also resets it.
        /// </summary>
        private bool _goBackDashboard = false;

        /// <summary>
        /// Static delivery-agency status values shared by all instances. The nullable ones can hold
        /// "no value" apart from zero.
        /// </summary>
        public static int mDeliveryAgencyExtraCharge;
        public static int? mDeliveryAgencyWaitTime;
        public static string mDeliveryWaitStatus;
        public static int? mDeliveryAgencyDeposit;
        public static string mDeliveryAgencyBankAccount;

        private FTVSPCControl _ftvspcControl = null;
        private FormMini m_formMini = null;
        /// <summary>
        /// Standard Win32 system-command message, together with its maximize and restore command
        /// codes below.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;
        private const int _formSizeBorder = 16;
        private bool _onOrderSheetOrerTimer = false;
        private MsgHdlerWindowForm eventHandlerWindow = null;
        private MsgHdlerWindowForm orderHandlerWindow = null;
        private bool _onBmagentTimer = false;

        private IContainer components = null;
        private Panel panelChildFrm;
        private Timer timer1min;
        private FileSystemWatcher fileSystemWatcher1;
        private Panel panelMain;
        private NinePatchImageButtonWithImage buttonLogo;
        private Label m_lblInActiveModeInfo;
        private PictureBox m_pboxPhoneIcon;
        private Panel panelSubMain;
        private BackgroundWorker backgroundWorkerAutoPointExpire;
        private PictureBox m_pboxDeliveryAppIcon;
        private Panel panelActionBar;
        private Label labelDateTimeNow;
        private Label labelVersionType;
        private Panel panelMainStatus;
        private Label labelDeliveryAgencyDeposit;
        private Label label5;
        private Label labelDeliveryExtraCharge;
        private Label label3;
        private Label labelDeliveryManStatus;
        private Label label1;
        private Panel panelAppInformation;
        private Label labelDeliveryAgencyWait;
        private AxMulticid axMulticid1;
        private Panel panelWindowControl;
        private ImageButton buttonClose;
        private ImageButton buttonMinimize;
        private ImageButton buttonMaximize;
        private ImageButton buttonRestore;
        private Label labelDeliveryAgencyBankInformation;
        private Label labelDeliveryAgency;
        private Label labelShopName;
        private Label labelProduct;
        private Timer orderServerTimer;
        private PictureBox pictureBoxOrderServer;
        private NinePatchImageButtonWithImage buttonBack;
        private NinePatchImageButtonWithImage buttonDashboard;
        private Timer rmsServerTimer;
        private PictureBox pictureBoxMainPosOrderSync;
        private PictureBox pictureBoxCallStaff;

        /// <summary>
        /// True while an order socket client exists. FormMain_Load uses it to decide whether to
        /// reopen the order socket.
        /// </summary>
        public Boolean HasOrderSocket
        {
            get { return _orderSocketClient != null; }
        }
        /// <summary>
        /// True while the socket client toward the order-sheet POS exists.
        /// </summary>
        public Boolean HasRmsSocket
        {
            get { return _rmsSocketClient != null; }
        }

        /// <summary>
        /// True while the web socket client exists.
        /// </summary>
        public Boolean HasNorWebSocket
        {
            get { return _norWebSocket != null; }
        }

        /// <summary>
        /// The order matters. Delegates come first, then the table process, then
        /// InitializeComponent, which must run before mRelocationReSizeAdjuster and
        /// InitCustomizingComponent because both use designer controls. Cleanup of old records and
        /// the FabulaTech port setup run last, on every launch.
        /// </summary>
        public FormMain()
        {
            DelegateNotiInstance = new ShowNotificationHandler(ShowNotification);
            m_delegateCallBackMainFormFuction = new CallBack_MainForm_Function(CallBackMainFormFuction);
            // The Mopo23 table process starts only for non-local logins.
            if (!GlobalValue.IsLocalLogin)
            {
                ShopTableMgr.StartMopo23TableProcess(this);
            }
            // The stored path ends with the directory separator, so file names can be appended to
            // it directly.
            Program.mAppPath = Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
            InitializeComponent();
            mRelocationReSizeAdjuster = new RelocationReSizeAdjuster(this);
            _dao = new DaoBaseCRM();
            InitCustomizingComponent();
            // User-drawn, double-buffered painting, which reduces flicker when the form is
            // redrawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            m_sAbsenceTelInfo = new List<S_ABSENCE_TEL_INFO>();
            CKSNet.DeleteOldLog();
            DeleteOldCIDHistory();
            DeleteOldDeliveryAppHistory();
            DeleteOldOrderGeocode();
            clearOldTPopuBoardRead();
            clearOldTVaultCash();
            // The CB data manager exists only in main-POS mode. In other modes m_DataManageCB
            // stays null, so callers must check it.
            if (GlobalValue.IsMainPosMode)
            {
                m_DataManageCB = new CDataManageCB(_dao);
            }
            initializeFabulaTechPort();
        }

        /// <summary>
        /// Finalizer: it runs on the garbage collector's thread at an unpredictable time, then
        /// releases the CID login, the CID device and the KT call manager.
        /// </summary>
        ~FormMain()
        {
            DelegateNotiInstance = null;
            DeInitCID();
            closeCIDDevice();
            closeKTCallManager();
            _dao = null;
        }

        /// <summary>
        /// Child form types that fill the whole client area. Matching is on exact type, so
        /// subclasses of these types do not count.
        /// </summary>
        private static readonly List<Type> _maxmizeChilds = new List<Type>()
        {
            typeof(SubMain), typeof(SubMain1), typeof(SubMain2), typeof(SubMain3), typeof(SubMain4), typeof(SubMain5), typeof(SubMain6), typeof(SubMain7)
        };
        /// <summary>
        /// True when type equals a listed type exactly; FirstOrDefault yields null when nothing
        /// matches.
        /// </summary>
        private bool isMaximizeChild(Type type)
        {
            return _maxmizeChilds?.Where(o => o == type)?.FirstOrDefault() != null;
        }

        /// <summary>
        /// Same set of types as _maxmizeChilds, kept as a separate list for isOrderTab.
        /// </summary>
        private static readonly List<Type> _orderTabs = new List<Type>()
        {
            typeof(SubMain), typeof(SubMain1), typeof(SubMain2), typeof(SubMain3), typeof(SubMain4), typeof(SubMain5), typeof(SubMain6), typeof(SubMain7)
        };
        /// <summary>
        /// True only for an exact match with a listed type.
        /// </summary>
        private bool isOrderTab(Type type)
        {
            return _orderTabs?.Where(o => o == type)?.FirstOrDefault() != null;
        }
        /// <summary>
        /// Shows the back button for any child form. The dashboard button shows only while the
        /// dashboard is the active child, and it is always left disabled. With no child form,
        /// mpActiveChildFrm is null, so the back button is shown.
        /// </summary>
        private void refreshLogoButton()
        {
            //mPnlMain 이 유효하지 않으면 리턴
            if (mPnlMain == null)
            {

                return;
            }

            bool active = mpActiveChildFrm is FormDashboard;
            buttonBack.Visible = !active;
            buttonDashboard.Visible = active;
            buttonDashboard.Enabled = false;
        }
        public const int LIMIT_WARNING_SALES_CLOSE_DAY = 30;
        /// <summary>
        /// Loads the top-bar icons from image files and sets each icon's visibility from the mode
        /// and settings. All steps share one try block. A missing file logs the error and skips
        /// every later step, leaving those icons without images and at their designer visibility.
        /// </summary>
        private void InitCustomizingComponent()
        {
            try
            {
                _imagePhoneIconNormal = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_phone_normal.png"));
                _imagePhoneIconOn = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_phone_on.png"));
                m_pboxPhoneIcon.Image = _imagePhoneIconNormal;

                _imageAppOrderIconNormal = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_app_order_normal.png"));
                _imageAppOrderIconOn = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_app_order_on.png"));
                m_pboxDeliveryAppIcon.Image = _imageAppOrderIconNormal;

                _imageOrderSocketConnected = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_link_on.png"));
                _imageOrderSocketDisconnected = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_link_off.png"));
                pictureBoxOrderServer.Image = _imageOrderSocketDisconnected;
                // The order-server link icon starts in the disconnected state and shows only when
                // the order server is in use.
                pictureBoxOrderServer.Visible = GlobalValue.UseOrderServer;
                // Sync icon images load only in order-POS mode, so their fields stay null in other
                // modes.
                if (GlobalValue.IsOrderPosMode)
                {
                    _imageMainPosOrderSyncNormal = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_sync_nomal.png"));
                    _imageMainPosOrderSyncOn = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_sync_on.png"));
                    pictureBoxMainPosOrderSync.Image = _imageMainPosOrderSyncNormal;
                    pictureBoxMainPosOrderSync.Visible = true;
                }

                _imageCallStaffIconNormal = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_call_staff_normal.png"));
                _imageCallStaffIconOn = Image.FromFile(PathUtils.getImageFile("Top_bar\\top_call_staff_on.png"));
                pictureBoxCallStaff.Image = _imageCallStaffIconNormal;
                // Hidden when the CallStaff settings are null or their use flag is false.
                pictureBoxCallStaff.Visible = Settings.CallStaff?.use ?? false;

                // Delivery-only mode overrides the choices above: the call-staff and order-server
                // icons are hidden, and the phone icon follows the phone-order flag.
                if (GlobalValue.IsDeliveryOnlyMode)
                {
                    pictureBoxCallStaff.Visible = false;
                    pictureBoxOrderServer.Visible = false;
                    m_pboxPhoneIcon.Visible = GlobalValue.IsDeliveryOnlyMode_UsePhoneOrder;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Restores the order list into panelSubMain unless it is already the current sub-view, so
        /// repeated calls do nothing.
        /// </summary>
        private void InitSubMain()
        {
            if (!(_subMain is FormMainOrderList))
            {
                InitSubMain_SmartPro();
            }
        }

        /// <summary>
        /// Creates the order list once as a borderless, non-top-level form, so it can sit inside a
        /// panel. It then re-adds the list to panelSubMain, makes it the sub-view and sizes it to
        /// the panel's current size.
        /// </summary>
        private void InitSubMain_SmartPro()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (SubMainOrderList == null)
            {
                SubMainOrderList = new FormMainOrderList(this, _dao);
                SubMainOrderList.FormBorderStyle = FormBorderStyle.None;
                SubMainOrderList.TopLevel = false;
            }

            // Clearing first leaves the order list as the only control in panelSubMain.
            panelSubMain.Controls.Clear();
            panelSubMain.Controls.Add(SubMainOrderList);
            _subMain = SubMainOrderList;
            SubMainOrderList.Location = new Point(0, 0);
            SubMainOrderList.Size = new Size(panelSubMain.Width, panelSubMain.Size.Height);
            SubMainOrderList.Show();
            Cursor.Current = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shows or hides popup panel P and puts the main panel in the opposite state. Hiding
        /// restores the order list, passes mybellMode (possibly null) to ISM_UpdateMode, and
        /// re-runs the layout. A null P does nothing, and exceptions are logged, not thrown.
        /// </summary>
        public new void ShowHidePanelWithMode(Panel P, bool bShow, ORDER_LIST_MODE? mybellMode)
        {
            try
            {
                if (P != null)
                {
                    if (!bShow)
                    {
                        // A pending dashboard return takes priority: the dashboard is shown, the
                        // flag is cleared, and P's visibility is left untouched.
                        if (_goBackDashboard == true)
                        {
                            showDashboard();
                            _goBackDashboard = false;
                            return;
                        }
                        setVisibleActionBar(true);
                    }

                    P.Visible = bShow;
                    mPnlMain.Visible = !bShow;

                    // 팝업창 화면을 원복할 경우
                    if (!bShow)
                    {
                        // Clearing the active child before InitSubMain means refreshLogoButton
                        // below sees no dashboard and shows the back button.
                        mpActiveChildFrm = null;
                        InitSubMain();
                        _subMain.ISM_UpdateMode(mybellMode);
                        _subMain.ISM_Show_All(false);

                        // Re-runs the relocation and resize pass now that the main panel is
                        // visible again.
                        mRelocationReSizeAdjuster.resize(true);
                    }

                    refreshLogoButton();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Same as ShowHidePanelWithMode, with no mode passed.
        /// </summary>
        public new void ShowHidePanel(Panel P, bool bShow)
        {
            this.ShowHidePanelWithMode(P, bShow, null);
        }

        public Panel GetChildPanelForm()
        {
            return this.panelChildFrm;
        }

        /// <summary>
        /// Embeds frm in panelChildFrm, makes it the active child and hides the main panel. frm
        /// must become non-top-level first, because WinForms refuses to add a top-level form as a
        /// child control. The new form goes into slot 0 of the array handed to AddRange.
        /// </summary>
        public void SetChildFormToPanel(Form frm)
        {
            _goBackDashboard = false;
            mPnlMain.Visible = false;
            frm.TopLevel = false;


            int nControlCnt = this.panelChildFrm.Controls.Count;
            Control[] crl = new Control[nControlCnt + 1];

            for (int i = 1; i < nControlCnt; i++)
            {
                crl[i] = this.panelChildFrm.Controls[i - 1];
            }
            crl[0] = frm;
            this.panelChildFrm.Controls.Clear();
            this.panelChildFrm.Controls.AddRange(crl);

            // The panel stays hidden while the form is positioned, so it first appears at its
            // final place; the form is shown once the panel is (a list laid out in a hidden panel
            // under Mono keeps its item area over its header row).
            this.panelChildFrm.Visible = false;

            // Must be set before FrameReposition and moveActiveChildFrm, because both read
            // mpActiveChildFrm to size and centre the form.
            mpActiveChildFrm = frm;
            this.FrameReposition();

            this.moveActiveChildFrm();

            this.panelChildFrm.Visible = true;
            frm.Show();

            refreshLogoButton();
        }

        /// <summary>
        /// ChildForm 을 화면 정중앙으로 옮김
        /// 만약 ChildForm 이 MaximizeChild 이면 여백없이 화면을 모두 채운다.
        /// </summary>
        private void moveActiveChildFrm()
        {
            // Acts only while a child form is showing, that is, while the main panel exists and is
            // hidden. Exceptions are swallowed, so a layout failure never reaches the caller.
            try
            {
                if (mPnlMain != null && !mPnlMain.Visible)
                {
                    if (mpActiveChildFrm != null)
                    {
                        if (isMaximizeChild(mpActiveChildFrm.GetType()))
                        {
                            // For maximize children, the panel is stretched to the client area,
                            // inset by one pixel on each side.
                            if (panelChildFrm.Bounds != this.ClientRectangle)
                            {
                                panelChildFrm.Bounds = new Rectangle(this.ClientRectangle.X + 1, this.ClientRectangle.Y + 1, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2);
                            }
                        }
                        // Example: a 1000x700 panel and an 800x600 form give (100, 50). Integer
                        // division truncates, so 801 wide gives 99. A form larger than the panel
                        // gets negative offsets and is clipped on both sides.
                        int nPosX = (panelChildFrm.Width - mpActiveChildFrm.Width) / 2;
                        int nPosY = (panelChildFrm.Height - mpActiveChildFrm.Height) / 2;
                        mpActiveChildFrm.Location = new Point(nPosX, nPosY);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With location restore enabled, the saved location is applied only if it lies strictly
        /// inside some screen. A point on a left or top edge, or one on a monitor that is no longer
        /// attached, keeps the current location. With restore disabled, the form is centred on the
        /// primary screen.
        /// </summary>
        private void restoreLastLocation()
        {
            if (Settings.Data.operation_management.use_restore_last_app_location)
            {
                foreach (var screen in Screen.AllScreens)
                {
                    int x = Settings.Data.operation_management.last_app_location.X;
                    if (x > screen.Bounds.Left)
                    {
                        int y = Settings.Data.operation_management.last_app_location.Y;
                        if (y > screen.Bounds.Top)
                        {
                            if (x < screen.Bounds.Right)
                            {
                                if (y < screen.Bounds.Bottom)
                                {
                                    this.Location = Settings.Data.operation_management.last_app_location;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                var preloadedScreen = Screen.PrimaryScreen;
                if (preloadedScreen != null)
                {
                    // Example: a 1920x1080 primary screen at (0,0) and a 1280x800 form give (320,
                    // 140). A form wider than the screen yields a negative X, which the checks
                    // below reject, so the location is left as it is.
                    Point logoPosition = new Point(preloadedScreen.Bounds.Left + (preloadedScreen.Bounds.Width - this.Width) / 2, preloadedScreen.Bounds.Top + (preloadedScreen.Bounds.Height - this.Height) / 2);

                    if (logoPosition.X > preloadedScreen.Bounds.Left)
                    {
                        if (logoPosition.Y > preloadedScreen.Bounds.Top)
                        {
                            if (logoPosition.X < preloadedScreen.Bounds.Right)
                            {
                                if (logoPosition.Y < preloadedScreen.Bounds.Bottom)
                                {
                                    this.Location = logoPosition;
                                }
                            }
                        }
                    }
                }
            }
        }

        void BmAgentOnServiceStatusChanged(ServiceStatus service)
        {
        }


        public void BmAgentOnResponse()
        {
            Log.Debug("");
        }

        /// <summary>
        /// Runs in this order: colours, event subscription and settings, then images, layout, the
        /// order list, tooltips, the timer and finally service startup. mPnlMain is assigned before
        /// FrameReposition and InitSubMain, so the layout helpers that check it do their work.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            if (GlobalValue.IsOrderPosMode)
            {
                this.panelActionBar.BackColor = DefinedColor.BackgroundColor05;
            }
            else if (GlobalValue.IsDeliveryOnlyMode)
            {
                this.panelActionBar.BackColor = DefinedColor.OrderListBackgroundDefault1;
            }

            // Routes MainFormEvents notifications to onMainFormEvent for this window.
            MainFormEvents.OnMainFormEvents += onMainFormEvent;
            LoadSettings();

            //그룹MAIN 이미지 표시
            try
            {
                // Uses the group logo only when a path is set and the file exists; otherwise it
                // uses the bundled default logo.
                var groupMainImageFile =
                    !string.IsNullOrEmpty(Settings.Data.GroupLogoImageFile) && File.Exists(Settings.Data.GroupLogoImageFile)
                        ? Settings.Data.GroupLogoImageFile
                        : PathUtils.getImageFile("Home_icn\\logo_mopo_white.png");

                // Copying into a new Bitmap and disposing src releases the image file, which a
                // Bitmap loaded from a file otherwise keeps locked. Each image has its own try
                // block, so one failure does not block the others.
                using (Bitmap src = new Bitmap(groupMainImageFile))
                {
                    Image image = new Bitmap(src);
                    this.updateLogoImage(this.buttonLogo, image);
                }
            }
            catch (Exception ex)
            {
                Log.Error("logo image", ex);
            }

            try
            {
                using (Bitmap src = new Bitmap(PathUtils.getImageFile("Home_icn\\back_36.png")))
                {
                    Image image = new Bitmap(src);
                    this.updateLogoImage(this.buttonBack, image);
                }
            }
            catch (Exception ex)
            {
                Log.Error("back image", ex);
            }

            try
            {
                using (Bitmap src = new Bitmap(PathUtils.getImageFile("Home_icn\\home_36.png")))
                {
                    Image image = new Bitmap(src);
                    this.updateLogoImage(this.buttonDashboard, image);
                }
            }
            catch (Exception ex)
            {
                Log.Error("back image", ex);
            }


            //  표준상단 이미지
            this.buttonMinimize.setImage(Image.FromFile(PathUtils.getImageFile("Fuction\\Top_hide25_N.png")), Image.FromFile(PathUtils.getImageFile("Fuction\\Top_hide25_H.png")));
            this.buttonMaximize.setImage(Image.FromFile(PathUtils.getImageFile("Fuction\\Top_max25_N.png")), Image.FromFile(PathUtils.getImageFile("Fuction\\Top_max25_H.png")));
            this.buttonRestore.setImage(Image.FromFile(PathUtils.getImageFile("Fuction\\Top_down25_N.png")), Image.FromFile(PathUtils.getImageFile("Fuction\\Top_down25_H.png")));
            this.buttonClose.setImage(Image.FromFile(PathUtils.getImageFile("Fuction\\Top_close25_N.png")), Image.FromFile(PathUtils.getImageFile("Fuction\\Top_close25_H.png")));
            // The child panel starts over the main panel's area and stays hidden until a child
            // form is set.
            panelChildFrm.Bounds = panelMain.Bounds;
            panelChildFrm.Visible = false;

            mPnlMain = panelMain;
            FrameReposition();

            InitSubMain();
            //Initialize Tooltip
            initToolTip();

            // Runs one tick at once, so its work happens at startup instead of a minute later,
            // then ticks every 60 000 ms.
            timer1min.Stop();
            timer1min_Tick(sender, e);
            timer1min.Interval = 1000 * 60;
            timer1min.Start();

            mRelocationReSizeAdjuster.initialize();

            labelDeliveryAgencyWait.Text = string.Empty;
            labelDeliveryExtraCharge.Text = string.Empty;
            labelDeliveryAgencyDeposit.Text = string.Empty;
            labelDeliveryAgencyBankInformation.Text = string.Empty;

            // POS interworking starts only when configured. A negative initialize result is kept
            // in gPosInterworkingError and the manager is dropped, so gPosManager is null after a
            // failure.
            if (!String.IsNullOrEmpty(Program.gPosInterworking))
            {
                Program.gPosManager = new QUADARIO.CydeNia.App.POS.PosManager(this);
                int nRet = Program.gPosManager.initialize();
                if (nRet < 0)
                {
                    Program.gPosInterworkingError = nRet;
                    Program.gPosManager = null;
                }
            }

            // Vista 이상에서는 시작시 최대 볼륨.
            if (Environment.OSVersion.Version.Major > 5)
            {
                SoundUtils.setSoundVolumeMax();
            }

            // Uses the form's current Width and Height when centring.
            restoreLastLocation();

            if (GlobalValue.IsOrderPosMode)
            {
                //주문서소켓이 닫혀 있으면 다시 연결
                if (GlobalValue.FormMain?.HasOrderSocket == false)
                {
                    MainFormEvents.OrderServerManage(OrderServerManageParm1.Open, null, null);
                }
            }

            // Main-POS mode starts optional services. Mate Connect and Bmagent are each created if
            // installed, or their setup runs if not.
            if (GlobalValue.IsMainPosMode)
            {
                //Mate connect
                if (MELTETIX.ModooPos.App.common.GlobalValue.UseMateConnect)
                {
                    if (MELTETIX.ModooPos.App.common.GlobalValue.InstalledMateConnect)
                    {
                        this.mateConnectCreate();
                    }
                    else
                    {
                        this.setupMateConnect();
                    }
                }

                if (MELTETIX.ModooPos.App.common.GlobalValue.UseBmagent)
                {
                    if (MELTETIX.ModooPos.App.common.GlobalValue.InstalledBmagent)
                    {
                        this.bmagentCreate();
                    }
                    else
                    {
                        this.setupBmagent();
                    }
                }

                // The check runs synchronously, but the close itself runs on a thread-pool task,
                // so Load does not wait for it.
                GlobalValue.NeedSalesClose = SalesUtils.isNeedSalesClose(_dao);

                //시작시 마감처리여부 확인
                if (GlobalValue.NeedSalesClose)
                {
                    Task.Run(() =>
                    {
                        MainFormEvents.DoSalesClose(true);
                    });
                }

                //포스간 데이터 동기화 확인
                if (Settings.UsePosSyncServer)
                {
                    MainFormEvents.PosSync(PosSyncParam1.Start);
                }
            }
        }

        /// <summary>
        /// Returns the start of the business day: today's midnight from noon on, yesterday's
        /// midnight before noon. Example: 09:30 gives the previous day at 00:00, and 13:00 gives
        /// today at 00:00.
        /// </summary>
        public static DateTime GetStartDate()
        {
            DateTime start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

            if (DateTime.Now.Hour < 12)
            {
                start = start.AddDays(-1);
            }
            return start;
        }

        void InitCIDEngine()
        {
            switch ((CID_TYPE)Properties.Settings.Default.CID_TYPE)
            {
                case CID_TYPE.CID_TYPE_INTERNET_KT:
                    break;
                case CID_TYPE.INTRENET_LGUPLUS:
                    break;
            }
        }

        /// <summary>
        /// Logs out of KT CID when KT is the configured type; the LG U+ type releases nothing here.
        /// The connected flag is cleared in every case.
        /// </summary>
        void DeInitCID()
        {
            switch ((CID_TYPE)Properties.Settings.Default.CID_TYPE)
            {
                case CID_TYPE.CID_TYPE_INTERNET_KT:
                    //CID Logout
                    QUADARIO.CydeNia.App.Utils.KTCIDWrapper.KT_Logout();
                    break;
                case CID_TYPE.INTRENET_LGUPLUS:
                    break;
            }
            Program.gIsCIDConnected = false;
        }

        /// <returns>
        /// -2 : 가입정보 없음
        /// -1 : 미가입
        /// 0 : success
        /// 1 : fail - 로그인실패
        /// 99 : 계정정보 없음
        /// </returns>
        public int LoginCID()
        {
            if (GlobalValue.ProfileData == null)
            {
                return -2;
            }

            if (string.IsNullOrEmpty(GlobalValue.ProfileData.subs_service))
            {
                return -1;
            }

            if (GlobalValue.ProfileData.subs_service == "FREE")
            {
                return -1;
            }

            bool ret = false;
            string id = GlobalValue.ProfileData.cid_kt_smart_id;
            string pw = GlobalValue.ProfileData.cid_kt_smart_pw;
            bool local = false;
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(pw))
            {
                if (GetLocalConfigKTAccout(ref id, ref pw))
                {
                    local = true;
                }
                else
                {
                    return 99;
                }
            }

            // Any existing session is logged out first, so calling LoginCID again reconnects with
            // the current account.
            if (Program.gIsCIDConnected)
            {
                QUADARIO.CydeNia.App.Utils.KTCIDWrapper.KT_Logout();
            }

            // Any non-zero result counts as a failure: the user is told, and 1 is returned.
            int nRet = QUADARIO.CydeNia.App.Utils.KTCIDWrapper.KT_LogIn(id, pw);

            if (nRet != 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "KT CID 정보용 서버 접속에 실패 하였습니다.\nKT 가입정보를 확인해 주세요.");
                ret = false;
            }
            else
            {
                ret = true;

                // After a successful login, KT events are posted to this window's handle as
                // WM_USER_KTCID messages.
                QUADARIO.CydeNia.App.Utils.KTCIDWrapper.KT_SetReceiveCallbackWindow(this.Handle, WM_USER_KTCID);
            }

            // gIsCIDConnected reflects the outcome of the latest attempt.
            Program.gIsCIDConnected = ret;

            if (!ret) return 1;
            return 0;
        }
    }
}
