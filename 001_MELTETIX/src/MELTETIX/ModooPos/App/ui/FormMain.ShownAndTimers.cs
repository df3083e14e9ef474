/*
 * Runs the main window's startup and its recurring timed work. When the form is first shown, it
 * logs in and starts the caller-ID source chosen in settings. It then opens virtual serial ports
 * and the delivery-app order receivers, connects the callback socket and syncs server data, and
 * finally either opens the dashboard or starts the order, remote-support and WebSocket servers.
 * Incoming caller numbers go through onCID, which logs them, keeps a de-duplicated missed-call
 * list and may switch to the order screen. A one-minute timer drives backups, idle point expiry,
 * screen refreshes, the managers that DoLogIn creates and a throttled notice check, while two
 * heartbeat timers reopen dropped server connections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using AxLGUBASEOPENAPILib;
using MELTETIX.Library.UIControls.form;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.mateConnect;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.multiVan;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.order;
using QUADARIO.CydeNia.App.AutoSalesClose;
using QUADARIO.CydeNia.App.DataManage;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.Utils;
using Win32_API;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;
using Settings = MELTETIX.ModooPos.App.Properties.Settings;
using ApiUtils = MELTETIX.ModooPos.App.common.ApiUtils;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region Local Functions

        private bool GetLocalConfigKTAccout(ref string sID, ref string sPW)
        {
            // Returns false before touching sID or sPW when either stored value is empty, so
            // callers keep whatever they passed in. Otherwise it returns true, even when
            // decryption yields an empty string.
            if (string.IsNullOrEmpty(Settings.Default.CID_USERID) || string.IsNullOrEmpty(Settings.Default.CID_USERPW))
                return false;

            sID = StringUtils.Decrypt(Settings.Default.CID_USERID);
            sPW = StringUtils.Decrypt(Settings.Default.CID_USERPW);
            if (!string.IsNullOrEmpty(sID))
            {
                // Trim runs before the NUL removal, so a space sitting before a trailing NUL
                // survives: "ab \0" ends as "ab ".
                sID = sID.Trim();
                sID = sID.Replace("\0", ""); //ASC 0
            }
            if (!string.IsNullOrEmpty(sPW))
            {
                sPW = sPW.Trim();
                sPW = sPW.Replace("\0", ""); //ASC 0
            }
            return true;
        }

        #endregion

        #region CID Functions

        /// <summary>
        /// Handles one incoming caller number: it optionally raises the window, records the call
        /// history, adds the number to the missed-call list when it is new and may open the order
        /// screen. Returns 0 when every step finishes and -99 as soon as any step throws; steps
        /// after the throwing one are skipped.
        /// </summary>
        private int onCID(string phone)
        {
            try
            {
                // CID 수신시 다른 프로그램이 최상위 창으로 실행되었을 경우 모두의포스를 최상위로 올린다.
                if (SettingPopUp.isEnabledPopUpPhone())
                    windowBringToTop();

                // 고객CID 정보 이력 추가
                string sCID = StringUtils.RemoveDash(phone);
                // The raw number is passed here because Add_CID_History strips dashes itself, so
                // the stored history value matches sCID.
                Add_CID_History(phone);

                // 부재중 전화 정보
                if (m_sAbsenceTelInfo != null)
                {
                    // The missed-call list is de-duplicated by the dash-free number, so
                    // "010-1234-5678" and "01012345678" count as one entry. When the list is null,
                    // nothing is recorded and the phone icon is not updated.
                    bool bIsCID = false; // 이미 저장한 전화번호인지
                    foreach (S_ABSENCE_TEL_INFO s in m_sAbsenceTelInfo)
                    {
                        if (s.strTelNo == sCID)
                        {
                            bIsCID = true; // 이미 저장한 전화번호임
                            break;
                        }
                    }
                    if (!bIsCID)
                    {
                        // 리스트에 추가
                        S_ABSENCE_TEL_INFO NewInfo = new S_ABSENCE_TEL_INFO();
                        NewInfo.strTelNo = sCID;
                        NewInfo.sCallTime = DateTime.Now;
                        // The counter is incremented before use, so each new entry gets a number
                        // one higher than the previous one. A repeat call from a known number
                        // neither adds an entry nor consumes a number.
                        NewInfo.iOrderNo = ++m_iAbsenceTelOrderNo;
                        m_sAbsenceTelInfo.Add(NewInfo);
                    }

                    // 알려주기
                    _blinkCID = true;
                    // The blink flag is set for every call, including repeated numbers, before the
                    // icon is refreshed.
                    UpdateVisiblePhoneIcon();
                }

                // 콜 받자마자 팝업창 안뜨게 수정
                if (Settings.Default.USE_MOVE_TO_ORDER_WHEL_CALL)
                    Goto_OrderFormByCID(phone);
            }
            catch (Exception e)
            {
                // The exception is turned into a return code instead of propagating, so a failing
                // history insert also skips the missed-call and order-screen steps.
                return -99;
            }

            return 0;
        }

        private void OnKTCIDMessage(int nMsgTytpe, string sReceiveNumber, string sSendNumber)
        {
            // Other message types are ignored, and the sending number, not the receiving one, is
            // treated as the caller.
            if (nMsgTytpe == 7) // CID 수신
                onCID(sSendNumber);
        }

        // 고객 CID 이력 추가
        private void Add_CID_History(string sCID)
        {
            Hashtable hash = new Hashtable();
            // Dashes are removed before the insert, e.g. "02-123-4567" becomes "021234567",
            // matching the form used by the missed-call list.
            hash.Add("CUSTOMER_TEL_NUM", StringUtils.RemoveDash(sCID));
            _dao.InsertData("CydeNia.InsertCIDHistory", hash);
        }

        /// <summary>
        /// Chooses by the active child form. With none, it opens the order form. With
        /// FormOrderTabShop, it does nothing. With any other child that is not FormOrderTabDelivery
        /// or FormOrderTab2, it closes that child and opens the order form. Otherwise it hands the
        /// number to the open order screen.
        /// </summary>
        private void Goto_OrderFormByCID(string sCID)
        {
            if (mpActiveChildFrm == null)
            {
                Goto_OrderForm(sCID);
                return;
            }

            if (mpActiveChildFrm != null && mpActiveChildFrm.Name != "FormOrderTabDelivery" && mpActiveChildFrm.Name != "FormOrderTab2")
            {
                bool bNewFind = true;

                if (mpActiveChildFrm.Name == "FormOrderTabShop")
                    bNewFind = false;

                if (bNewFind)
                {
                    // 모든 주문창 강제로 닫기
                    IntPtr h = mpActiveChildFrm.Handle;
                    // SendMessage is synchronous, so the child handles message 1280 before Close
                    // runs and while its handle is still valid.
                    SendMessage(h, 1280, (IntPtr)0, (IntPtr)0);
                    mpActiveChildFrm.Close();
                    ShowHidePanel(panelChildFrm, false);

                    Goto_OrderForm(sCID);
                }
                return;
            }
            else if (isOrderTab(mpActiveChildFrm.GetType()))
            {
                // 주문 화면 활성화 시 CID 전송
                FormOrderTabDelivery act = mpActiveChildFrm as FormOrderTabDelivery;
                // The number is passed only when the active form casts to FormOrderTabDelivery;
                // when the cast fails, nothing happens.
                if (null != act)
                {
                    act.SetWaitingCID(sCID);
                }
            }
        }
        #endregion

        /// <summary>
        /// Startup sequence for the visible window. InitCIDEngine and the on-screen keyboard start
        /// before login. A failed DoLogIn closes the form and returns before the ActiveX controls,
        /// CID devices, order receivers or servers are created.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            InitCIDEngine();

            if (Settings.Default.RUN_SCREENKEYBOARD)
                Process.Start("OSK.exe");

            if (!DoLogIn())
            {
                // 로그인 실패시 종료 처리
                this.Close();
                return;
            }
            refreshLogoButton();
            _subMain.ISM_Show_All(true);


            // Both ActiveX controls are created and added to Controls on every start, whatever CID
            // type is configured. The _axLGUBaseOpenApi control is zero-sized so it takes no
            // visible space.
            _axKTPCBizX1 = new AxKTPCBizLib.AxKTPCBizX();
            this.Controls.Add(_axKTPCBizX1);

            _axLGUBaseOpenApi = new AxLGUBaseOpenApi()
            {
                Size = new System.Drawing.Size(0, 0),
                Location = new System.Drawing.Point(10, 10),
                Visible = true
            };
            this.Controls.Add(_axLGUBaseOpenApi);

            // CID types 0 to 3 each select one caller-ID source, and any other value starts none.
            // Failures here only show a message, and startup continues.
            int nCIDType = CommonUtil.getCIDType();
            if (nCIDType == 0) // KFTC
            {
                LoginCID();
            }
            else if (nCIDType == 1) // KISDESK
            {
                int error = initCIDDevice();
                if (error < 0)
                {
                    MessageBox.Error(this, "CID 장치를 연결 할 수 없습니다.(" + error + ")");
                    closeCIDDevice();
                }
            }
            else if (nCIDType == 2) // KT
            {
                // Windows versions with a major number below 6 are rejected. The setting is
                // cleared and saved, so the cleared value persists into later runs.
                if (Environment.OSVersion.Version.Major < 6)
                {
                    Settings.Default.CID_KT_CALL_MANAGER = string.Empty;
                    Settings.Default.Save();
                    MessageBox.Inform(this, "KT 통화매니저는 Windows XP를 지원하지 않습니다.");
                }
                else
                {
                    // On failure, closeKTCallManager runs before the message, and the text comes
                    // from KtCallManagerError for the returned code.
                    int resultCode = initKTCallManager();
                    if (KtCallManagerError.isSuccess(resultCode) == false)
                    {
                        closeKTCallManager();
                        MessageBox.Error(this, string.Format("KT 통화매니저에 로그인 할수 없습니다.({0})\r\n{1}", resultCode, KtCallManagerError.getResultMessage(resultCode)));
                    }
                }
            }
            else if (nCIDType == 3) // LGU
            {
                if (Environment.OSVersion.Version.Major < 6)
                {
                    Settings.Default.CID_LGU_OPENAPI = string.Empty;
                    Settings.Default.Save();
                    MessageBox.Inform(this, "LGU+ OpenAPi는 Windows XP를 지원하지 않습니다.");
                }
                else
                {
                    int resultCode = initLGUOpenApi();
                    // Any negative return counts as failure here, whereas the branch above asks
                    // KtCallManagerError.isSuccess.
                    if (resultCode < 0)
                    {
                        closeLGUOpenApi();
                        MessageBox.Error(this, string.Format("LGU+ OPEN API에 로그인 할수 없습니다.({0})", resultCode));
                    }
                }
            }

            if (GlobalValue.IsMainPosMode)
            { // 메인포스단일 모드만 지원
                // Virtual serial ports open only when all three conditions hold in main-POS mode.
                // Each enabled delivery app with a non-empty output port then gets its own port at
                // 9600 baud, so this block makes up to six createFabulaTechPort calls.
                if (CommonUtil.isPaidVersion() &&
                    CommonUtil.getUseVirtualSerialPort() == 1 &&
                    CommonUtil.getUseVirtualSerialPortSub() == 0)
                {
                    // 배달의민족
                    if (Settings.Default.DELIVERY_APP_USE_BAEMIN)
                    {
                        string comport = Settings.Default.DELIVERY_APP_BAEMIN_OUT;
                        if (!string.IsNullOrEmpty(comport))
                        {
                            createFabulaTechPort(comport, 9600, true);
                        }
                    }

                    // 요기요
                    if (Settings.Default.DELIVERY_APP_USE_YOGIYO)
                    {
                        string comport = Settings.Default.DELIVERY_APP_YOGIYO_OUT;
                        if (!string.IsNullOrEmpty(comport))
                        {
                            createFabulaTechPort(comport, 9600, true);
                        }
                    }

                    // 쿠팡이츠
                    if (Settings.Default.DELIVERY_APP_USE_COUPANGEATS)
                    {
                        string comport = Settings.Default.DELIVERY_APP_COUPANGEATS_OUT;
                        if (!string.IsNullOrEmpty(comport))
                        {
                            createFabulaTechPort(comport, 9600, true);
                        }
                    }

                    // 배달특급
                    if (Settings.Default.DELIVERY_APP_USE_SPECIAL_DELIVERY)
                    {
                        string comport = Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT;
                        if (!string.IsNullOrEmpty(comport))
                        {
                            createFabulaTechPort(comport, 9600, true);
                        }
                    }

                    // 땡겨요
                    if (Settings.Default.DELIVERY_APP_USE_DDANGYO)
                    {
                        string comport = Settings.Default.DELIVERY_APP_DDANGYO_OUT;
                        if (!string.IsNullOrEmpty(comport))
                        {
                            createFabulaTechPort(comport, 9600, true);
                        }
                    }

                    // 배달앱주문분석
                    if (Settings.Default.ORDER_APP_ANALYSIS_USE)
                    {
                        string comport = Settings.Default.ORDER_APP_ANALYSIS_OUT;
                        if (!string.IsNullOrEmpty(comport))
                        {
                            createFabulaTechPort(comport, 9600, true);
                        }
                    }
                }
            }

            //주문연동
            int ret = initBaeminOrderReceiver();
            // Each order receiver returns a negative code on failure. The message is shown only in
            // the paid version, so in other versions failures pass silently and startup moves on
            // to the next receiver.
            if (ret < 0 && CommonUtil.isPaidVersion())
                MessageBox.Error(this, "배달의 민족 주문 연동을 시작 할 수 없습니다.\r\n\"환경설정\"메뉴에서 \"주문호출 -> 배달의 민족\" 설정을 확인 하십시오.");

            int ret1 = initYogiyoOrderReceiver();
            if (ret1 < 0 && CommonUtil.isPaidVersion())
                MessageBox.Error(this, "요기요 주문 연동을 시작 할 수 없습니다.\r\n\"환경설정\"메뉴에서 \"주문호출 -> 요기요\" 설정을 확인 하십시오.");
            if (GlobalValue.ProfileData != null)
            {
                // The provisioned socket host is resolved through DNS, and only the first address
                // is used. A resolution error or an empty result leaves address null and skips the
                // socket connection entirely.
                String profile_socket = ProvisionManager.Provision.socket;
                System.Net.IPAddress address = null;
                try
                {
                    address = Dns.GetHostAddresses(profile_socket).FirstOrDefault();
                }
                catch (Exception)
                {
                    address = null;
                }
                if (address != null)
                {
                    String socketHost = address.ToString().Trim();
                    int socketPort = Settings.Default.CYDENIA_TCP_DEAMON_PORT;
                    string loginID = GlobalValue.LoginID;

                    if (CommonUtil.isPaidVersion())
                    {
                        // 배달앱 요기요 SMS 사용
                        bool isYogiyoSms = Settings.Default.DELIVERY_APP_USE_YOGIYO && Settings.Default.DELIVERY_APP_YOGIYO_SMS;
                        // 기본 배달대행사 사용
                        bool isDefaultDeliveryAgencyUse = App.common.Settings.DefaultDeliveryAgencyUse;

                        // 주문앱 업체 사용
                        bool isUserAppOrderCompnayUse = (GlobalValue.UserAppOrderCompanyUsers?.Count ?? 0) > 0;

                        // 주문앱 업체 사용중인 경우 & 사용중인 플랫폼이 1개 이상인 경우에만 미주 서버에 연결한다
                        if (GlobalValue.UseOrderCallbackServer && (isDefaultDeliveryAgencyUse || isUserAppOrderCompnayUse))
                        {
                            yogiyoClient = new YogiyoSocketClient();
                            yogiyoClient.errHandler += OnYogiyoError;
                            yogiyoClient.msgHandler += OnYogiyoOrder;
                            yogiyoClient.sndHandler += OnYogiyoSocketSend;
                            yogiyoClient.statusChangeHandler += OnYogiyoStatusChange;
                            yogiyoClient.deliveryAgencyNotificationHandler += OnDeliveryAgencyNotification;
                            yogiyoClient.deliveryAgencyNotificationHandlerV2 += OnDeliveryAgencyNotificationV2;
                            yogiyoClient.orderAppNotificationHandler += OnOrderAppNotification;
                        }

                        // Connect runs whenever yogiyoClient is non-null here, which includes an
                        // instance assigned before this method, not only the one created just
                        // above.
                        if (yogiyoClient != null)
                        {
                            yogiyoClient.Connect(socketHost, socketPort, loginID);
                        }
                    }
                }
            }

            int ret2 = initCoupangEatsOrderReceiver();
            if (ret2 < 0 && CommonUtil.isPaidVersion())
                MessageBox.Error(this, "쿠팡이츠 주문 연동을 시작 할 수 없습니다.\r\n\"환경설정\"메뉴에서 \"주문호출 -> 쿠팡이츠\" 설정을 확인 하십시오.");

            int ret3 = initSpecialDeliveryOrderReceiver();
            if (ret3 < 0 && CommonUtil.isPaidVersion())
                MessageBox.Error(this, "배달특급 주문 연동을 시작 할 수 없습니다.\r\n\"환경설정\"메뉴에서 \"주문호출 -> 배달특급\" 설정을 확인 하십시오.");

            int ret4 = initDdangyoOrderReceiver();
            if (ret4 < 0 && CommonUtil.isPaidVersion())
                MessageBox.Error(this, "땡겨요 주문 연동을 시작 할 수 없습니다.\r\n\"환경설정\"메뉴에서 \"주문호출 -> 땡겨요\" 설정을 확인 하십시오.");

            if (CommonUtil.isPaidVersion())
            {
                // Both platform refreshes run only in the paid version, before the order sheet and
                // print analysis receivers start.
                OrderPlatform.invalidate();
                OrderPlatform.invalidateResource();
            }

            int ret5 = initOrderSheetProcessReceiver();
            // These two failures go to toasts shown for 10000 ms instead of MessageBox.Error.
            if (ret5 < 0 && CommonUtil.isPaidVersion())
                ToastsManager.toastsError("주문서 처리 서비스를 시작 할 수 없습니다.", 10000);

            int ret6 = initAppOrderPrintAnalysisReceiver();
            if (ret6 < 0 && CommonUtil.isPaidVersion())
                ToastsManager.toastsError("주문앱 인쇄 분석을 시작 할 수 없습니다.", 10000);

            if (GlobalValue.ProfileData != null)
            {
                // [자동백업] / [포인트 자동소멸] 최종 처리 시각
                GlobalValue.AutoBackupDateTime = GetAppDBSettingUpdateDT(_dao, "AUTOBACKUPDT");
                // Both timestamps are read from the app DB settings by key. The point-expire one
                // is rewritten by backgroundWorkerAutoPointExpire_DoWork after each successful
                // expiry.
                GlobalValue.AutoPointExpireDateTime = GetAppDBSettingUpdateDT(_dao, "AUTO_POINT_EXPIRE_DT");

                // [선결제 업체 정보] 관리
                if (!string.IsNullOrEmpty(GlobalValue.ProfileData.prepaid_update_date) &&
                    (string.Compare(GlobalValue.ProfileData.prepaid_update_date, App.common.Settings.Data.LastSyncPrepaidCompanyDateTime) > 0))
                {
                    // error만 null 아닌 값이 넘어온다
                    string error;

                    // The sync runs only when the server's prepaid_update_date sorts after the
                    // locally stored value as a string. A null local value sorts below any string,
                    // so it always triggers a sync. The error text may still be null, hence the ??
                    // fallback in the toast.
                    int ret_prepaid = ApiUtils.doSyncPrepaidCompanyFromServer(GlobalValue.LoginAuthorization, _dao, out error);
                    if (ret_prepaid < 0)
                    {
                        ToastsManager.toastsError("선결제 업체 정보 갱신에 실패하였습니다.\n" + (error ?? string.Empty), 10000);
                    }
                    else
                    {
                        ToastsManager.toastsInformation("선결제 업체 정보를 갱신하였습니다.", 5000);
                    }
                }

                _subMain.ISM_Show_Customer();
            }

            _subMain.ISM_Show_MyVersion();

            // DoAutoPointExpire runs once at every start and again from timer1min_Tick whenever
            // the machine has been idle longer than the configured interval.
            DoAutoPointExpire();

            // POS 연동
            if (!string.IsNullOrEmpty(Program.gPosInterworking))
            {
                // Only a non-empty gPosInterworking enters this block. A negative
                // gPosInterworkingError is appended to the toast text, yet the goods refresh and
                // minimize options below are still honoured.
                if (Program.gPosInterworkingError < 0)
                {
                    ToastsManager.toastsError(string.Format("POS 연동 모드로 실행 할 수 없습니다.{0}", Program.gPosInterworkingError), 10000);
                }
                else
                    ToastsManager.toastsInformation(string.Format("POS 연동 모드로 실행 되었습니다."), 5000);

                // 연동 설정의 isStartUpdateGoods : 시작할 때 POS 의 상품정보로 상품을 갱신
                if (Program.gPosManager?.POSInterworking?.setting?.isStartUpdateGoods == true)
                    Program.gPosManager.invalidateFillGoodsWaitDialog(null);

                if (Program.gPosManager?.POSInterworking?.setting?.isStartMinimize == true)
                    windowMinimize();
            }

            // 배달대행사 예치금 계좌
            string bankAccount = DeliveryUtils.getDefaultDeliveryAgencyBankAccount();
            // The title and label are rewritten only when mDeliveryAgencyBankAccount differs from
            // the freshly read account string.
            if (string.Compare(FormMain.mDeliveryAgencyBankAccount, bankAccount) != 0)
            {
                string text = string.Format(
                        "모두의포스, 고객센터 : {0}, 배달대행 예치금계좌 : {1}",
                        GlobalValue.ProfileData?.customer_center_tel ?? string.Empty,
                        bankAccount
                        );

                // Shown is raised on the UI thread, so the else branch is the normal path. The
                // Invoke branch returns, and the rest of this method does not run on that path.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.Text = text;
                        FormMain.mDeliveryAgencyBankAccount = text;
                        this.labelDeliveryAgencyBankInformation.Text = bankAccount;
                    }));
                    return;
                }
                else
                {
                    this.Text = text;
                    this.Text = string.Empty;

                    FormMain.mDeliveryAgencyBankAccount = text;
                    this.labelDeliveryAgencyBankInformation.Text = bankAccount;
                }
            }

            GlobalValue.IsShown = true;

            if (GlobalValue.IsMainPosMode && App.common.Settings.Data.operation_management.use_order_server)
            {
                // 메인포스일 경우만 주방프린터, ODR 서버에 표시를 위해
                // 포스 기기등록 처리
                DeviceUtils.refreshDevicesSync();

                // KDS 기기 설정값 갱신
                DeviceUtils.refreshKDSPrinter();
            }

            GoodsUtils.refreshGoodsClass();

            // 다중밴 사용
            if (App.common.Settings.UseMultiVan)
            {
                string error = null;
                // A failed refresh produces an information toast from the error text, or a default
                // text when it is empty, plus the code. For example, a null error with -1 gives
                // "다중밴 비율 설정 호출 오류(-1)".
                int ret_muti_van = MutiVanManager.refresh(true, out error);
                if (ret_muti_van < 0)
                {
                    ToastsManager.toastsInformation(String.Format("{0}({1})", string.IsNullOrEmpty(error) ? "다중밴 비율 설정 호출 오류" : error, ret_muti_van), 5000);
                }
            }

            // 배달대행사 - 연결
            initDeliveryAgency();

            // Opening the dashboard returns early, so the order, remote-support and WebSocket
            // servers are not started here on that path. The dashboard's 주문 접수 starts them
            // once the day is open.
            if (GlobalValue.IsOrderPosMode || isNeedGotoDashbooard() || App.common.Settings.Data.operation_management.startup_login_show_dashboard)
            {
                showDashboard();
                return;
            }
            else
            {
                // 처음 시작하면 영업일 시작 정보가 없을 수 있어서 처리할 수 있도록 수정.
                if (GlobalValue.IsMainPosMode)
                {
                    // SalesClose is loaded from the last stored close only while it is still null,
                    // so a value set earlier is kept.
                    if (GlobalValue.SalesClose == null)
                    {
                        GlobalValue.SalesClose = _dao.getLastSalesClose();
                    }
                }

                // 메이트 커넥트 - 영업시작 명령 전송. 처리 결과는 무시.
                if (GlobalValue.UseMateConnect && GlobalValue.InstalledMateConnect)
                {
                    MainFormEvents.MateConnect(MateConnectParm1.SaleOpen);
                }

                if (GlobalValue.UseBmagent && GlobalValue.InstalledBmagent)
                {
                    //  비엠에이전트 - 연동 시작. 이벤트 큐에 처리 결과는 무시한다.
                    //  Release 모드에서 사용자 화면이 다 표시되기도 전에 이벤트 큐에 걸어서 처리하면 기다리는 동안 이미 연결을 시도한다.
                    Task.Run(() =>
                    {
                        // The task only hops back through Invoke, which cannot run until the UI
                        // thread processes messages. The Bmagent event therefore normally runs
                        // after this handler has returned, not in the middle of it.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MainFormEvents.Bmagent(BmagentParm1.SaleOpen);
                        }));
                    });
                }
            }

            // 주문 서버 - 재연결
            initOrderServer();

            // 원격 지원 서버 - 재연결
            initRmsServer();

            // TCP WebSocket 서버 - 재연결
            initNorWebSocketServer();
        }

        /// <summary>
        /// Work repeated every minute: cloud backup, idle-time point expiry, clock and order list
        /// refresh, delivery-agency status, the three managers created by DoLogIn, and a notice
        /// check throttled by the profile's delay. The notice check runs on a pool thread, so the
        /// UI tick does not wait for the server.
        /// </summary>
        private void timer1min_Tick(object sender, EventArgs e)
        {
            Console.WriteLine("timer1min_Tick: 시작");

            if (GlobalValue.IsMainPosMode)
            {
                if (GlobalValue.ProfileData != null)
                {
                    m_DataManageCB.RunAutoCloudBackup();
                }
            }

            // The threshold is minutes times 60000 and is compared directly with
            // Win32.GetIdleTime. For example, an interval of 5 gives 300000, so expiry runs only
            // after more than that much idle time.
            long lIdleTime = Convert.ToInt64(Settings.Default.IDLE_CHECK_INTERVAL_MIN) * 60000;
            if ((long)Win32.GetIdleTime() > lIdleTime)
            {
                if (GlobalValue.ProfileData != null)
                    DoAutoPointExpire();
            }

            if (null != _subMain)
            {
                _subMain.ISM_Show_Time();
                _subMain.ISM_Show_OrderDelivery();
                labelDateTimeNow.Text = DateTime.Now.ToString("yyyy.MM.dd hh:mm tt");
            }

            //배달대행서비스
            if (GlobalValue.ProfileData != null)
            {
                // The status is refreshed with false on each tick, while DoLogIn calls it with
                // true once after login.
                if (CommonUtil.isDeliveryAgencyEnable())
                {
                    updateDeliveryAgencyStatus(false);
                }
            }

            // 매출자료 업로드 처리
            if (Program.g_SalesDataMgr != null)
            {
                // Each manager is processed only when it exists. DoLogIn creates g_SalesDataMgr
                // only in main-POS mode, so in other modes the upload step is skipped.
                Program.g_SalesDataMgr.Process();
            }

            if (Program.g_AutoSalesCloseMgr != null)
            {
                Program.g_AutoSalesCloseMgr.Process();
            }

            if (Program.g_OwnerStatsMgr != null)
            {
                Program.g_OwnerStatsMgr.Process();
            }

            // 주문관리 화면 수기 주문 연동
            FormMainOrderList tmpOrderList = _subMain as FormMainOrderList;
            if (tmpOrderList != null && tmpOrderList.Visible == true)
            {
                tmpOrderList.invalidateOrderList();

            }
            // 2018.11.15 공지 Popup 기능 추가
            {
                // nLeftTime is the number of seconds since the last completed check. With
                // client_req_delay_mopo_notice at 600, a check last finished 700 seconds ago
                // starts a new one, while one finished 300 seconds ago does not.
                double nLeftTime = (DateTime.Now - GlobalValue.PopupNoticeDateTime).TotalSeconds;
                if (GlobalValue.ProfileData != null && nLeftTime >= GlobalValue.ProfileData.client_req_delay_mopo_notice)
                {
                    // PopupNoticeReading keeps a second check from starting while one is still
                    // running. Returning here also skips the MateConnect, POS sync and g_NorMgr
                    // steps below for this tick.
                    if (GlobalValue.PopupNoticeReading)
                        return;
                    GlobalValue.PopupNoticeReading = true;

                    // The finally block resets the flag and stamps the time even after a failure
                    // or an early return, so the next attempt waits the full delay.
                    Task.Run(() =>
                    {
                        try
                        {
                            List<PopupItemData> popupItems = null;

                            RestApiResult<MELTETIX.ModooPos.App.model.openapi.acct.response.BoardPopupResponse> tResultPopup = Board.getLastPopup(GlobalValue.LoginAuthorization);

                            // 공지사항 조회
                            if (!ApiUtils.isSuccess(tResultPopup))
                            {
                                ToastsManager.toastsError(ApiUtils.getResultMessage(tResultPopup), 10000);
                                return;
                            }

                            bool bPopup = false;
                            popupItems = tResultPopup.response?.data;
                            if (popupItems?.Count > 0)
                            {
                                // A popup is raised when the count differs from the stored
                                // notices, and a null stored list always counts as different. It
                                // is also raised when any received item has no stored match on
                                // both board_post_id and board_id. A null or empty response raises
                                // none.
                                if (popupItems.Count != GlobalValue.PopupNotices?.Count)
                                {
                                    bPopup = true;
                                }
                                else
                                {
                                    foreach (var popupItem in popupItems)
                                    {
                                        var exist = GlobalValue.PopupNotices?.Where(o => o.board_post_id == popupItem.board_post_id && o.board_id == popupItem.board_id)?.FirstOrDefault();

                                        if (exist == null)
                                        {
                                            bPopup = true;
                                            break;
                                        }
                                    }
                                }

                                if (bPopup)
                                {
                                    MainFormEvents.PopupNotice(popupItems);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ToastsManager.toastsError(ex.Message, 10000);
                        }
                        finally
                        {
                            GlobalValue.PopupNoticeDateTime = DateTime.Now;
                            GlobalValue.PopupNoticeReading = false;
                        }
                    }); //Task.Run(() =>

                }

                //메이트 커넥트
                if (GlobalValue.UseMateConnect && GlobalValue.InstalledMateConnect)
                {
                    MateConnect.runCheck();
                }

                // POS 동기화를 사용중이면, 동기화
                if (App.common.Settings.UsePosSyncServer && (GlobalValue.PosSync != null && GlobalValue.PosSync.IsOpen))
                {
                    GlobalValue.PosSync.execute();
                }

                // 푸시서버 / TCP 웹소켓 매니저
                if (Program.g_NorMgr != null)
                {
                    Program.g_NorMgr.Process();
                }
            }
        }

        /// <summary>
        /// The heartbeat age is measured in whole seconds, and a missing heartbeat counts as
        /// exactly the timeout. With a 30-second timeout, a heartbeat 35 seconds old marks the link
        /// down, while one 12 seconds old leaves the image untouched.
        /// </summary>
        private void orderServerTimer_Tick(object sender, EventArgs e)
        {
            // 주문 서버 사용중인 경우
            if (GlobalValue.UseOrderServer)
            {
                // 연결 장애 확인 - timeout이 지났다면, 장애 표시
                int dif = GlobalValue.OrderServerHeartbeat.HasValue
                    ? (int)(DateTime.Now - GlobalValue.OrderServerHeartbeat.Value).TotalSeconds
                    : GlobalValue.OrderServerHeartbeatTimeout;
                if (dif >= GlobalValue.OrderServerHeartbeatTimeout)
                {
                    pictureBoxOrderServer.Image = _imageOrderSocketDisconnected;

                    // A reconnect is requested only when no attempt is in progress. With no client
                    // at all, ?? false treats it as not connecting, so Open is requested.
                    if (!(_orderSocketClient?.IsConnecting ?? false))
                    {
                        // 연결중이 아니라면 연결을 시도하여, 연결 성공으로 상태를 복원한다
                        MainFormEvents.OrderServerManage(parm1: OrderServerManageParm1.Open);
                    }
                }
            }
        }

        /// <summary>
        /// Same check as the order server, but with a fixed 10-second limit and no status image.
        /// When profile data is missing or use_rms_server is false, nothing runs.
        /// </summary>
        private void rmsServerTimer_Tick(object sender, EventArgs e)
        {
            // 원격 지원 서버 사용중인 경우
            if (GlobalValue.ProfileData?.use_rms_server ?? false)
            {
                // 연결 장애 확인 - timeout(10초)이 지났다면, 장애 표시
                int dif = GlobalValue.RmsServerHeartbeat.HasValue
                    ? (int)(DateTime.Now - GlobalValue.RmsServerHeartbeat.Value).TotalSeconds
                    : 10;
                if (dif >= 10)
                {
                    if (!(_rmsSocketClient?.IsConnecting ?? false))
                    {
                        // 연결중이 아니라면 연결을 시도하여, 연결 성공으로 상태를 복원한다
                        MainFormEvents.RmsServerManage(parm1: RmsServerManageParm1.Open);
                    }
                }
            }
        }

        private void NorWebSocketServerTimer_Tick(object sender, EventArgs e)
        {
        }

        private void backgroundWorkerAutoBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the worker thread. Only a successful expiry records its key in the app DB
        /// settings, and the global timestamp is re-read only when profile data is present.
        /// </summary>
        private void backgroundWorkerAutoPointExpire_DoWork(object sender, DoWorkEventArgs e)
        {
            if (CommonUtil.AutoPointExpire())
            {
                SetAppDBSetting(_dao, "AUTO_POINT_EXPIRE_DT",
                    "AUTO_POINT_EXPIRE_DT");

                if (GlobalValue.ProfileData != null)
                    GlobalValue.AutoPointExpireDateTime = GetAppDBSettingUpdateDT(_dao,
                        "AUTO_POINT_EXPIRE_DT");
            }
        }

        private void backgroundWorkerAutoPointExpire_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Builds the logged-in session: it processes login data and then creates the sales-data,
        /// auto-close and owner-stats managers. After that it loads the global goods and menu data
        /// and syncs delivery-agency status. When GlobalValue.IsLogin is false, none of this runs.
        /// </summary>
        private bool DoLogIn()
        {
            if (GlobalValue.IsLogin)
            {
                // timer1min is stopped during login data processing. If that processing fails, the
                // method returns before Start, so the timer stays stopped.
                timer1min.Stop();

                CDataManageLogin cDataManage = new CDataManageLogin(_dao);
                if (cDataManage.DoDataManageProcess() < 0)
                    return false;

                timer1min.Start();

                // 매출 보고 관리자 생성
                if (GlobalValue.IsMainPosMode)
                {
                    Program.g_SalesDataMgr = new MELTETIX.ModooPos.App.SalesData.CSalesDataMgr();
                }

                // 자동 마감 관리자 생성
                Program.g_AutoSalesCloseMgr = new CAutoSalesCloseMgr(_dao);

                // 점주 통계 관리자 생성 (유료 버전만 동작)
                Program.g_OwnerStatsMgr = new QUADARIO.CydeNia.App.OwnerStats.COwnerStatsMgr();
                // Only the owner-stats manager is started here. All three managers are also driven
                // each minute by Process in timer1min_Tick.
                Program.g_OwnerStatsMgr.Start();

                // 전역 상품정보 빌드
                GoodsUtils.refreshGlobalGoods(_dao);

                // 전역 제한된 메뉴 정보 빌드
                GoodsUtils.refreshDisplayMenus(_dao);

                // 배달대행 사용시 동기화
                if (GlobalValue.IsLogin && CommonUtil.isDeliveryAgencyEnable())
                {
                    updateDeliveryAgencyStatus(true);
                }
            }

            // The login flag is returned unchanged, and a false value makes FormMain_Shown close
            // the form.
            return GlobalValue.IsLogin;
        }

        private void LoadSettings()
        {
            // Only the MAC address is loaded here, into GlobalValue.MacAddress.
            GlobalValue.MacAddress = CommonUtil.GetMACAddress();
        }
    }
}
