/*
 * Sits in the main form and handles table lock coordination, main-POS status notifications, a
 * data-retention job and two serial delivery-app order receivers. Table ordering resolves a real
 * or virtual table, then checks or takes a lock before it opens the order screen. In order-POS
 * mode, locks are requested from the main POS over `_orderSocketClient` and recorded in
 * `LockTableManage`. Parsed delivery order papers pass through a pairing step. It holds one
 * pending store/customer pair in `mCoupangEatsLastOrder`, guarded by a 3-second
 * `mCoupangEatsOrerTimer`, before `receiveCoupangEatsOrder` saves, prints, sends and announces the
 * order. Most handlers first re-run themselves on the UI thread through `Invoke`.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using CoupangEatsModel = MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.Model;
using QUADARIO.CydeNia.App.PackageOrder;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// 로컬 DB 백업 파일 확장자
        /// </summary>
        public const string DBBACKUP_EXT = ".backup";

        #region 테이블 주문
        /// <summary>
        /// 테이블(매장) 주문 또는 포장 주문 화면으로 이동
        /// </summary>
        /// <param name="floor_id">층</param>
        /// <param name="table_id">테이블 (포장 주문은 포장 주문의 테이블값, 새 포장 주문이면 비어 있음)</param>
        /// <param name="isTogo">포장 주문</param>
        /// <param name="isPrepayment">선불 주문</param>
        public void Goto_TableOrderForm(string floor_id, string table_id, bool isTogo, bool isPrepayment)
        {
            // The table is resolved before any lock check. It is either a virtual table for a new
            // togo order or the stored shop table.
            TTable table;
            if (string.IsNullOrEmpty(table_id))
            {
                // A blank table id is accepted only for a togo order. A dine-in order must name an
                // existing table.
                if (!isTogo)
                {
                    ToastsManager.toastsWarning("매장 테이블 정보를 확인 할 수 없습니다.", 10000);
                    return;
                }
                // A new togo order has no stored table, so `CPackageOrderMgr` supplies a default
                // virtual table instead of a DB lookup.
                table = CPackageOrderMgr.CreateDefaultVirtualShopTable();
            }
            else
            {
                // The lookup uses `table_id` alone. `floor_id` only appears in the warning text.
                table = TableUtils.getShopTable(_dao, table_id);
                if (table == null)
                {
                    ToastsManager.toastsWarning(string.Format("매장 테이블 정보를 확인 할 수 없습니다.({0}-{1})", floor_id, table_id), 10000);
                    return;
                }
            }

            // 포장 주문이 아닌 경우 다른 기기에서 사용중인 테이블인지 확인
            if (!isTogo)
            {
                // In order-POS mode the lock is taken through `lockTalbe`, which asks the main
                // POS. In the other mode the code only refuses a table that already has a local
                // lock entry and adds no entry itself.
                if (GlobalValue.IsOrderPosMode)
                {
                    string failMsg;
                    if (lockTalbe(table, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out failMsg) < 0)
                    {
                        ToastsManager.toastsInformation(failMsg, 5 * StringUtils.SECONDS);
                        return;
                    }
                }
                else
                {
                    // A local entry from any product or device blocks the table. Its origin is
                    // shown so the user can see who holds it.
                    LockTable lockTable = LockTableManage.getLockTable(table.floor_id, table.table_id);
                    if (lockTable != null)
                    {
                        ToastsManager.toastsInformation(string.Format("이미 잠겨진 테이블입니다.\r\n{0}-{1}", lockTable.from_product_code, lockTable.from_device_id), 5 * StringUtils.SECONDS);
                        return;
                    }
                }
            }

            // The current child screen is cleared only after every lookup and lock check has
            // passed, so a refusal leaves the screen as it was.
            this.panelChildFrm.Controls.Clear();
            this.setVisibleActionBar(false);

            // `isTogo` is not passed on. The order form only learns about togo through the table
            // it receives, whether virtual or a package table.
            var f = new FormOrderTabShop(table, isPrepayment);
            f.SetParentPanel(this.panelChildFrm);
            SetChildFormToPanel(f);
        }

        /// <summary>
        /// 주문포스: 메인포스에 테이블 잠금을 요청하고, 성공하면 이 기기의 잠금으로 기록
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패 (errorString 에 사유)</returns>
        public int lockTalbe(TTable table, string product_code, string device_id, out string errorString)
        {
            // The output is cleared first, so a successful call always returns an empty reason.
            errorString = string.Empty;
            try
            {
                if (table == null)
                {
                    errorString = "테이블 정보를 확인 할 수 없습니다.";
                    return -1;
                }
                // A missing client returns -2 before any network call. This keeps it apart from
                // -3, where the main POS answered but refused.
                if (_orderSocketClient == null)
                {
                    errorString = "메인포스에 연결되어 있지 않아 테이블을 잠글 수 없습니다.";
                    return -2;
                }

                // The main POS is asked before anything is recorded locally. A refused or throwing
                // request therefore leaves `LockTableManage` unchanged.
                Response response = _orderSocketClient.lockTable("main_pos", string.Empty, table.floor_id, table.table_id);
                if (!Response.isSuccess(response))
                {
                    // `?.` keeps the message from throwing when there is no response object;
                    // status and message then print as blanks.
                    errorString = string.Format("테이블을 잠글 수 없습니다.\r\n{0} - {1}", response?.status, response?.message);
                    return -3;
                }

                // The entry is keyed by floor and table and tagged with the caller's device id.
                // `unlockTalbe` later compares that id before removing the entry.
                LockTableManage.addLockTable(table.floor_id, table.table_id, product_code, device_id, DateTime.Now);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                errorString = ex.Message;
            }
            // Reached only through the catch block, with the exception message left in
            // `errorString`.
            return -99;
        }

        /// <summary>
        /// 주문포스: 이 기기의 테이블 잠금을 지우고 메인포스에 잠금 해제를 알림
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패 (errorString 에 사유)</returns>
        public int unlockTalbe(TTable table, string product_code, string device_id, out string errorString)
        {
            errorString = string.Empty;
            try
            {
                if (table == null)
                {
                    errorString = "테이블 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                // The local entry is removed before the main POS is contacted, so it is gone even
                // when the client is missing or the unlock is refused. It is removed only when it
                // has no device id or its device id matches exactly (ordinal, case-sensitive). An
                // entry held by another device is kept.
                LockTable lockTable = LockTableManage.getLockTable(table.floor_id, table.table_id);
                if (lockTable != null && (string.IsNullOrEmpty(lockTable.from_device_id) || string.Compare(lockTable.from_device_id, device_id) == 0))
                {
                    LockTableManage.removeLockTable(table.floor_id, table.table_id);
                }

                if (_orderSocketClient == null)
                {
                    // This is the only place `product_code` is used in this method.
                    errorString = string.Format("메인포스에 연결되어 있지 않아 테이블 잠김을 해제 할 수 없습니다.\r\n({0})", product_code);
                    return -2;
                }

                // Unlocking uses the synchronous call and waits for the main POS reply before
                // choosing between 0 and -3.
                Response response = _orderSocketClient.unlockTableSync("main_pos", string.Empty, table.floor_id, table.table_id);
                if (!Response.isSuccess(response))
                {
                    errorString = string.Format("테이블 잠김을 해제 할 수 없습니다.\r\n{0} - {1}", response?.status, response?.message);
                    return -3;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                errorString = ex.Message;
            }
            return -99;
        }

        /// <summary>
        /// 메인포스: 오더탭이 잡고 있던 테이블의 잠김을 해제하고 수정하는 경우, 그 오더탭에 테이블 잠금을 알림
        /// </summary>
        public void sendLockTalbeToOrderTab(TTable table, string device_id)
        {
            // Any missing input or a missing client makes this return silently, with no toast or
            // log.
            if (table == null || string.IsNullOrEmpty(device_id) || _orderSocketClient == null)
            {
                return;
            }

            // The lambda captures this local, so the background task keeps using this client
            // instance even if the field is reassigned meanwhile.
            OrderSocketClient client = _orderSocketClient;
            // 오더탭의 응답을 기다리는 동안 화면이 멈추지 않도록 별도 작업으로 보냄
            Task.Run(() =>
            {
                try
                {
                    // The request is addressed with the order-tab target and the given device id.
                    // `lockTalbe` uses the main-pos target with an empty id.
                    Response response = client.lockTable("order_tab", device_id, table.floor_id, table.table_id);
                    if (!Response.isSuccess(response))
                    {
                        // A refusal is shown as a toast. An exception is only logged, and the
                        // caller never learns either outcome.
                        ToastsManager.toastsWarning(string.Format("오더탭에({0}) 테이블 잠금을 전송 할 수 없습니다.\r\n{1} - {2}", device_id, response?.status, response?.message), 10000);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            });
        }
        #endregion

        #region 주문서버 (주문포스)
        /// <summary>
        /// 주문포스: 메인포스의 영업상태 변경 알림 반영
        /// </summary>
        private int changeBusinessStatus(RequestChangeBusinessStatus requestChangeBusinessStatus)
        {
            // When called off the UI thread, the method re-runs synchronously through `Invoke`,
            // and its int result is handed back to the original caller.
            if (InvokeRequired)
            {
                return (int)Invoke(new changeBusinessStatusDelegate(changeBusinessStatus), new object[] { requestChangeBusinessStatus });
            }

            try
            {
                // A null request changes nothing and returns -1.
                if (requestChangeBusinessStatus == null)
                {
                    return -1;
                }

                string status = requestChangeBusinessStatus.business_status;
                // Statuses are compared case-insensitively, so "OPEN" and "open" behave the same.
                if (string.Compare("open", status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Open;
                    // Open and close each replace `SalesClose` with a new record for the reported
                    // sales date, flagged "N" or "Y". Break only changes `BusinessStatus` and
                    // keeps the existing sales record.
                    GlobalValue.SalesClose = new TSalesClose() { sales_close_date = requestChangeBusinessStatus.sales_date, sales_close_flag = "N" };
                }
                else if (string.Compare("close", status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Close;
                    GlobalValue.SalesClose = new TSalesClose() { sales_close_date = requestChangeBusinessStatus.sales_date, sales_close_flag = "Y" };
                }
                else if (string.Compare("break", status, true) == 0)
                {
                    GlobalValue.BusinessStatus = GlobalValue.StoreStatusValue.Pause;
                }
                else
                {
                    // An unrecognised status is logged and returns -2 without a toast or any state
                    // change.
                    Log.Error("change_business_status : " + status);
                    return -2;
                }

                ToastsManager.toastsInformation("메인포스 영업상태 : " + StringUtils.getBusinessStatusDisplayStrig(GlobalValue.BusinessStatus), 5000);
                // The delivery order view is refreshed after the status changes. This is skipped
                // when `_subMain` is null.
                _subMain?.ISM_Show_OrderDelivery();
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }

        /// <summary>
        /// 주문포스: 메인포스 실행 상태(get_main_pos 응답) 반영
        /// </summary>
        /// <param name="businessStatus">영업상태도 다시 조회</param>
        private int updateMainPosStatus(Response response, bool businessStatus = true)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new updateMainPosStatusDelegate(updateMainPosStatus), new object[] { response, businessStatus });
            }

            try
            {
                // Any response that is not a success marks the main POS as not running.
                GlobalValue.IsMainPosRun = Response.isSuccess(response);

                // The sync icon is swapped only when both images are loaded. Otherwise it keeps
                // its current image.
                if (_imageMainPosOrderSyncOn != null && _imageMainPosOrderSyncNormal != null)
                {
                    pictureBoxMainPosOrderSync.Image = GlobalValue.IsMainPosRun ? _imageMainPosOrderSyncOn : _imageMainPosOrderSyncNormal;
                }

                // Business status is re-queried only when the caller asks for it and the main POS
                // is up. A failure is logged only when it carries error text.
                if (businessStatus && GlobalValue.IsMainPosRun)
                {
                    string error;
                    if (doGetBusinessStatus(new MainFormArgs(MainFormEventType.GetBusinessStatus), out error) < 0 && !string.IsNullOrEmpty(error))
                    {
                        Log.Error(error);
                    }
                }
                // Returns 0 even if the follow-up business-status query failed. Only an exception
                // yields -99.
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        #endregion

        /// <summary>
        /// 관리 작업 (데이터 정리)
        /// </summary>
        int doManagement(MainFormArgs e, out string error)
        {
            // `error` must be assigned on every path because it is an out parameter, including the
            // path that goes through `Invoke`.
            error = string.Empty;
            if (InvokeRequired)
            {
                return (int)Invoke(new doManagementDelegate(doManagement), new object[] { e, error });
            }

            try
            {
                // `e.result` starts at -1, so an unhandled action reports failure through the
                // event args as well as through the return value.
                e.result = -1;
                // Only `DoDataRetention` is handled. A `param1` of any other value or type falls
                // through to the "unknown" error and -1.
                if (e.param1 is ManagementParam1 && (ManagementParam1)e.param1 == ManagementParam1.DoDataRetention)
                {
                    // The retention cutoff date is handed to `doDataCleaning`, which runs behind a
                    // waiting dialog. Its result becomes both the return value and `e.result`.
                    DateTime dataRetentionDate = DateTimeUtils.getDataRetentionDate();
                    object objectResult;
                    int result = UiUtils.doWatingDialogJob(this, doDataCleaning, dataRetentionDate, -1, "데이터 정리 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out error, out objectResult);
                    e.result = result;
                    return result;
                }
                error = "알 수 없는 관리 작업입니다.";
                return -1;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        #region 배달특급 주문 연동
        /// <summary>
        /// Returns 0 when a receiver was closed, 1 when none was open, and -99 on an exception.
        /// </summary>
        public int closeSpecialDeliveryOrderReceiver()
        {
            try
            {
                // The receiver is closed, disposed and then nulled, so the next init or close sees
                // no receiver.
                if (mSpecialDeliverySerialPrintParser != null)
                {
                    mSpecialDeliverySerialPrintParser.close();
                    mSpecialDeliverySerialPrintParser.Dispose();
                    mSpecialDeliverySerialPrintParser = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }

        /// <summary>
        /// Returns -10 when the version is not paid, 1 when 배달특급 is off, 10 when neither port is
        /// set, -1 when one port is missing, -2 when opening fails, 0 on success, and -99 on an
        /// exception.
        /// </summary>
        public int initSpecialDeliveryOrderReceiver()
        {
            try
            {
                // Any existing receiver is closed first, so each call replaces the previous one.
                // Every early return leaves no receiver open.
                closeSpecialDeliveryOrderReceiver();

                if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
                {
                    return -10;
                }
                if (!Properties.Settings.Default.DELIVERY_APP_USE_SPECIAL_DELIVERY)
                {
                    return 1;
                }

                string portOut = Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_OUT;
                string portIn = Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_IN;
                // Two empty ports count as "not configured" and return positive 10. Exactly one
                // empty port is a configuration error and returns -1.
                if (string.IsNullOrEmpty(portOut) && string.IsNullOrEmpty(portIn))
                {
                    return 10;
                }
                if (string.IsNullOrEmpty(portOut) || string.IsNullOrEmpty(portIn))
                {
                    return -1;
                }

                // IN 포트만 9600 으로 엽니다.
                mSpecialDeliverySerialPrintParser = createOrderAppSerialPrintParser(portIn, 9600,
                    new SerialPrintParser2.ReceivedPageEventHandler(ReceivedPageSpecialDeliveryEventHandler));
                // The parser is stored in the field before `open()` runs. After a failed open it
                // stays there, and a later close or re-init disposes it.
                if (mSpecialDeliverySerialPrintParser.open() < 0)
                {
                    return -2;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        #endregion

        #region 쿠팡이츠 주문 연동
        /// <summary>
        /// 쿠팡이츠 주문서 시리얼 수신. 원본 주문서 출력 후 주문서를 분석해서 매장용/고객용 주문서를 짝지어 접수합니다.
        /// </summary>
        public void ReceivedPageCoupangEatsEventHandler(byte[] receivedPage)
        {
            // Re-runs on the UI thread and returns immediately. The real work happens inside the
            // invoked call.
            if (InvokeRequired)
            {
                Invoke(new ReceivedPageCoupangEatsEventHandlerDelegate(ReceivedPageCoupangEatsEventHandler), new object[] { receivedPage });
                return;
            }

            // Settings are read once here and used by the printing step below.
            Properties.Settings settings = Properties.Settings.Default;
            try
            {
                // The raw page is forwarded to the serial printer before it is parsed, so the
                // original prints even when parsing fails. This step has its own try block, so a
                // printer error is shown and parsing still runs.
                if (settings.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT)
                {
                    // An empty port or a baud rate below 1 counts as missing printer information.
                    if (string.IsNullOrEmpty(settings.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_PORT) || settings.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE < 1)
                    {
                        ToastsManager.toastsError("쿠팡이츠 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.", 10000);
                    }
                    else
                    {
                        Printer.SerialPrintDeliveryAppOrder.print(settings.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_PORT, settings.DELIVERY_APP_COUPANGEATS_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, Printer.SerialPrintDeliveryAppOrder.defaultParity, Printer.SerialPrintDeliveryAppOrder.defaultDataBits, Printer.SerialPrintDeliveryAppOrder.defaultStopBits, receivedPage, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString(), 10000);
            }

            // Set by the parsing stage below. When true, the raw page bytes are sent for analysis
            // after both stages have run.
            bool requestDiagnose = false;
            try
            {
                bool testPrint;
                // A null result means the page is not an order. `testPrint` tells a test print
                // apart from an unreadable page.
                CoupangEatsModel.OrderPaper orderPaper = CoupangEatsOrderParser.parser(receivedPage, out testPrint);
                if (orderPaper == null)
                {
                    if (testPrint)
                    {
                        ToastsManager.toastsInformation("쿠팡이츠 테스트 인쇄 확인 하였습니다.\r\n쿠팡이츠 연동이 정상적으로 연결 되었습니다.", 5000);
                        Program.testPrint("모두의포스", new List<string>() { "쿠팡이츠 테스트 인쇄 확인 하였습니다.", "쿠팡이츠 연동이 정상적으로 연결 되었습니다." });
                    }
                    // A page that is neither an order nor a test print counts as unreadable and is
                    // sent for analysis.
                    requestDiagnose = !testPrint;
                }
                else if (GlobalValue.IsOrderPosMode && !GlobalValue.IsOrderAvailable)
                {
                    // In order-POS mode, when orders cannot be accepted, the paper is dropped
                    // after this warning. Nothing is queued, so the paper has to be reprinted.
                    ToastsManager.toastsWarning("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n메인포스 주문 접수 가능하게 되면 쿠팡이츠 주문서를 재출력 하십시오.", 10000);
                }
                else
                {
                    // This may only park the paper while it waits for its matching store or
                    // customer paper. The order is saved later by the pairing logic.
                    receiveCoupangEatsOrderPaper(orderPaper);
                    // 필수 정보가 빠진 주문서는 분석 요청
                    requestDiagnose = orderPaper.listMenu == null || orderPaper.listMenu.Count < 1 || orderPaper.amount < 1
                                      || string.IsNullOrEmpty(orderPaper.orderNumber);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // An exception during parsing or receiving also sends the raw page for analysis.
                requestDiagnose = true;
            }

            if (requestDiagnose)
            {
                // Sends the raw bytes together with the login, app and analysis-module versions
                // and the MAC address.
                RequestDiagnoseAPI.requestDiagnoseAsyncCoupangEatsSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress());
            }
        }

        /// <summary>
        /// 매장용/고객용 주문서를 한 주문으로 짝지음. 짝이 3초 안에 오지 않으면 받은 쪽만으로 접수합니다.
        /// </summary>
        private void receiveCoupangEatsOrderPaper(CoupangEatsModel.OrderPaper orderPaper)
        {
            // Like the other handlers, the pairing state is touched only on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new receiveCoupangEatsOrderPaperDelegate(receiveCoupangEatsOrderPaper), new object[] { orderPaper });
                return;
            }
            if (orderPaper == null)
            {
                return;
            }

            // The paper type chooses the slot. Any other type flushes the pending order and
            // discards this paper.
            bool isStore = orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.StorePaper;
            bool isCustomer = orderPaper.orderPaperType == DeliveryAppOrderPaper.OrderPaperType.CustomerPaper;
            if (!isStore && !isCustomer)
            {
                flushCoupangEatsOrder();
                return;
            }

            // 대기중인 주문에 같은 종류의 주문서가 이미 있으면 그 주문을 꺼내 두고, 이 주문서를 대기시킨 뒤 접수
            CoupangEatsModel.Order previous = null;
            // Example: store paper A is waiting and store paper B arrives. A moves to `previous`,
            // a new order holds B and the timer restarts, then A is submitted on its own below.
            if (mCoupangEatsLastOrder != null && (isStore ? mCoupangEatsLastOrder.store : mCoupangEatsLastOrder.customer) != null)
            {
                previous = mCoupangEatsLastOrder;
                mCoupangEatsLastOrder = null;
            }
            // When nothing was taken out above, a pending order holding the opposite paper is
            // reused here, so this paper completes the pair.
            if (mCoupangEatsLastOrder == null)
            {
                mCoupangEatsLastOrder = new CoupangEatsModel.Order();
            }
            if (isStore)
            {
                mCoupangEatsLastOrder.store = orderPaper;
            }
            else
            {
                mCoupangEatsLastOrder.customer = orderPaper;
            }

            // A complete pair is submitted at once. `flushCoupangEatsOrder` also stops the waiting
            // timer.
            if (mCoupangEatsLastOrder.store != null && mCoupangEatsLastOrder.customer != null)
            {
                flushCoupangEatsOrder();
            }
            else
            {
                // Each unpaired paper replaces any earlier timer, so the 3-second window restarts.
                // The Windows Forms timer ticks on the UI thread, so the flush runs on the same
                // thread that changes the pairing state.
                stopCoupangEatsOrderTimer();
                mCoupangEatsOrerTimer = new Timer() { Interval = 3000 };
                mCoupangEatsOrerTimer.Tick += (sender, e) => flushCoupangEatsOrder();
                mCoupangEatsOrerTimer.Start();
            }
            // The displaced earlier order is submitted last, after the new paper has been parked.
            if (previous != null)
            {
                receiveCoupangEatsOrder(previous);
            }
        }

        /// <summary>
        /// Stops, disposes and clears the pairing timer. Does nothing when no timer exists.
        /// </summary>
        private void stopCoupangEatsOrderTimer()
        {
            if (mCoupangEatsOrerTimer != null)
            {
                mCoupangEatsOrerTimer.Stop();
                mCoupangEatsOrerTimer.Dispose();
                mCoupangEatsOrerTimer = null;
            }
        }

        /// <summary>
        /// Stops the timer so it cannot fire again, then clears the pending order before submitting
        /// it. A paper that arrives during the save therefore starts a new pending order instead of
        /// joining this one.
        /// </summary>
        private void flushCoupangEatsOrder()
        {
            stopCoupangEatsOrderTimer();
            CoupangEatsModel.Order order = mCoupangEatsLastOrder;
            mCoupangEatsLastOrder = null;
            if (order != null)
            {
                receiveCoupangEatsOrder(order);
            }
        }

        /// <summary>
        /// 쿠팡이츠 주문을 배달 주문으로 저장하고 주문서 인쇄, 주문 전송, 알림음, 배달대행 호출까지 처리
        /// </summary>
        private void receiveCoupangEatsOrder(CoupangEatsModel.Order orderCoupangEats)
        {
            if (InvokeRequired)
            {
                Invoke(new receiveCoupangEatsOrderDelegate(receiveCoupangEatsOrder), new object[] { orderCoupangEats });
                return;
            }

            try
            {
                // The store paper is preferred as the source of the order fields. The customer
                // paper is used only when it arrived alone.
                DeliveryAppOrderPaper paper = orderCoupangEats?.store ?? orderCoupangEats?.customer;
                if (paper == null)
                {
                    return;
                }

                CoupangEatsOrderManager manager = new CoupangEatsOrderManager();
                // A history match means this paper was seen before. If that order is still being
                // processed, the duplicate is rejected with a toast. Otherwise the user is asked,
                // with No as the default button.
                var history = manager.findDeliveryAppHistoryByOrderPaper(paper);
                if (history != null)
                {
                    if ((_dao.SelectOrderListInProcessingAppOrder(paper.orderNumber, null, null)?.Count ?? 0) > 0)
                    {
                        ToastsManager.toastsInformation("이미 등록된 주문입니다.\r\n주문번호 : " + history.ORDER_NO_MYBELL, 5000);
                        return;
                    }
                    if (DialogResult.Yes != MELTETIX.ModooPos.App.common.MessageBox.Show(this, "이미 등록된 \"쿠팡이츠\" 주문입니다.\r\n주문번호 : " + history.ORDER_NO_MYBELL + "\r\n\r\n새로운 주문으로 다시 등록 하시겠습니까?",
                                                                        Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        return;
                    }
                }

                // When an address cannot be split, part 1 becomes empty and the whole address goes
                // into part 2. For example, a null land-lot split gives `address1` = "" and
                // `address2` = `paper.landLotBasedAddress`.
                var landLot = AddressUtils.splitAddressLandLotBased(paper.landLotBasedAddress, false);
                var roadName = AddressUtils.splitAddressRoadName(paper.roadNameAddress, false);
                string address1 = landLot == null ? string.Empty : landLot.main + " " + landLot.middle;
                string address2 = landLot == null ? paper.landLotBasedAddress : landLot.sub;
                string roadAddress1 = roadName == null ? string.Empty : roadName.main + " " + roadName.middle;
                string roadAddress2 = roadName == null ? paper.roadNameAddress : roadName.sub;
                string addressGubun = DeliveryAppOrderPaper.getADDRESS_GUBUN(paper);
                // The display address is the road-name middle part when the address type is "R"
                // and the road split succeeded. Otherwise it is the land-lot middle part, or
                // empty.
                string displayAddress = (string.Compare(addressGubun, "R", true) == 0 && roadName != null) ? roadName.middle : (landLot == null ? string.Empty : landLot.middle);
                // Hyphens are stripped, so "02-123-4567" becomes "021234567". A null phone becomes
                // an empty string.
                string phone = (paper.phone ?? string.Empty).Replace("-", string.Empty).Trim();

                // An existing customer is reused. Otherwise a new one is built from the paper.
                // Either way it is saved with the raw addresses.
                var customer = manager.findMybellCustomer(paper) ?? new QUADARIO.CydeNia.App.Model.Customer
                {
                    CUSTOMER_TEL_NUM = phone,
                    CUSTOMER_NAME = string.Empty,
                    ZIPCODE = string.Empty,
                    CUSTOMER_ADDRESS_1 = address1,
                    CUSTOMER_ADDRESS_2 = address2,
                    DISPLAY_ADDR = displayAddress,
                    BLD_ADDR_FLAG = string.Empty,
                    NEW_ZIPCODE = string.Empty,
                    ROAD_NAME_ADDRESS_1 = roadAddress1,
                    ROAD_NAME_ADDRESS_2 = roadAddress2,
                    ADDRESS_GUBUN = addressGubun,
                    CURRPOINT = 0,
                };
                manager.saveMybellCustomer(customer, paper.landLotBasedAddress, paper.roadNameAddress);

                // One order number with the "D" prefix is shared by the order, its goods and the
                // delivery-app history.
                string orderNo = OrderUtils.generateOrderNo(_dao, "D");
                string orderTypeSub = DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(paper.orderTypeSub);
                string paymentMethod = DeliveryAppOrderPaper.getPAYMENT_METHOD(paper);
                bool isPrepayment = OrderUtils.isPaymentMethodPrepayment(paymentMethod);
                // The recovery status becomes "R" only when both bowl-retrieval settings are on.
                bool recoveryAlways = Settings.Data.operation_management.use_retrieve_bowl && Settings.Data.operation_management.use_retrieve_bowl_always;

                // `ORDER_UUID` is a 21-character Nanoid drawn from the alphabet shown. `PAYMENT`
                // equals `AMOUNT` because no discount is applied.
                var order = new QUADARIO.CydeNia.App.Model.Order
                {
                    ORDER_UUID = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21),
                    ORDER_NO = orderNo,
                    ORDER_NO_SUB = paper.orderNumber,
                    ORDER_NO_SUB2 = paper.orderTogoNumber,
                    CUSTOMER_TEL_NUM = customer.CUSTOMER_TEL_NUM,
                    ZIPCODE = string.Empty,
                    CUSTOMER_ADDRESS_1 = address1,
                    CUSTOMER_ADDRESS_2 = address2,
                    NEW_ZIPCODE = string.Empty,
                    ROAD_NAME_ADDRESS_1 = roadAddress1,
                    ROAD_NAME_ADDRESS_2 = roadAddress2,
                    ADDRESS_GUBUN = addressGubun,
                    DISPLAY_ADDR = displayAddress,
                    PAYMENT_METHOD = paymentMethod,
                    ORDER_TYPE = "D",
                    ORDER_TYPE_SUB = orderTypeSub,
                    ORDER_PACKAGE_FLAG = string.Empty,
                    ORDERED_STORE_NAME = paper.orderStore,
                    AMOUNT = paper.amount,
                    PAYMENT = paper.amount,
                    DISCOUNT_TYPE = string.Empty,
                    ORDER_DATE = DateTime.Now,
                    ORDER_MEMO = paper.request,
                    ORDER_STATUS = "S",
                    PREPAIDCMPCODE = string.Compare(paymentMethod, "P", true) == 0 ? "PP010" : string.Empty,
                    RECOVERY_STATUS = recoveryAlways ? "R" : "N",
                    CUSTOMER_NAME = string.Empty,
                    OrderGoodsList = manager.getMybellV2OrderGoods(orderNo, paper, orderTypeSub),
                    ORDER_FROM = CoupangEatsOrderManager.NAME,
                    ORDER_TEL_NUM = phone,
                    LAND_LOT_BASED_ADDRESS = paper.landLotBasedAddress,
                    ROAD_NAME_ADDRESS = paper.roadNameAddress,
                    PRODUCT_CODE = GlobalValue.ProductCode,
                    DEVICE_ID = GlobalValue.DEVICE_ID,
                    COOKING_STATUS = "inProcess",
                    SERVING_STATUS = "inBefore",
                    PAYMENT_STATUS = isPrepayment ? "inComplete" : "inBefore",
                    ORDER_PAY_TYPE = isPrepayment ? "prepay" : "afterpay",
                };
                // An empty goods list only raises a warning. The order is still saved without
                // goods.
                if ((order.OrderGoodsList?.Count ?? 0) < 1)
                {
                    ToastsManager.toastsError("쿠팡이츠 주문 상품을 확인 할 수 없습니다.", 10000);
                }

                // The order is passed by ref to `SaveOrderInfor`. On failure the method stops
                // before goods, history, printing and sending.
                if (!_dao.SaveOrderInfor(ref order, false))
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error(this, "쿠팡이츠 주문을 저장 할 수 없습니다.\r\n쿠팡이츠 주문을 확인 하십시오.");
                    return;
                }
                if (order.OrderGoodsList != null)
                {
                    foreach (var goods in order.OrderGoodsList)
                    {
                        // Each item is stamped with the saved order's number before it is stored.
                        // A failed item is only reported, and the loop and the order carry on.
                        goods.ORDER_NO = order.ORDER_NO;
                        int result = _dao.V2SaveOrderGoods(goods);
                        if (result < 0)
                        {
                            ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, result), 10000);
                        }
                    }
                    // Goods history is written in a second pass, only after every item has been
                    // attempted in the first pass.
                    foreach (var goods in order.OrderGoodsList)
                    {
                        int result = _dao.V2InsertOrderGoodsHistory(goods, 1);
                        if (result < 0)
                        {
                            ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, result), 10000);
                        }
                    }
                }

                // The delivery view is refreshed before history and printing. The window is
                // brought forward only when the order-app popup setting is on.
                _subMain?.ISM_Show_OrderDelivery();
                if (QUADARIO.CydeNia.App.Utils.SettingPopUp.isEnabledPopUpOrderApp())
                {
                    windowBringToTop();
                }

                // Delivery-app history is written after the order is saved and shown. A failure
                // skips printing, sending, sound and the agency call, but the saved order stays.
                if (manager.insertDeliveryAppHistory(orderNo, customer.CUSTOMER_TEL_NUM, orderCoupangEats) < 0)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n쿠팡이츠 주문을 확인 하십시오.");
                    return;
                }

                // Printing needs both the print setting and approval of the order's payment method
                // by `PrinterMgr`.
                if (Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_ORDER_PAPER_PRINT && Printer.PrinterMgr.Print_Check_PayMethod(order))
                {
                    Printer.CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(Printer.EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO);
                }
                // An order POS passes the order number, UUID and 1 to `sendPlaceOrder`. A main POS
                // uses `sendPlacedOrder` with the order number only.
                if (GlobalValue.IsOrderPosMode)
                {
                    OrderUtils.sendPlaceOrder(order.ORDER_NO, order.ORDER_UUID, 1);
                }
                else
                {
                    OrderUtils.sendPlacedOrder(order.ORDER_NO);
                }
                sound.SoundManager.playSoundOrder(order, Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_NOTIFICATION_SOUND);
                // The delivery agency call comes last and receives both the saved order and the
                // raw paper pair.
                DeliveryUtils.callDeliveryAgencyCallAfterOrder(this, _subMain, _dao, order, orderCoupangEats);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Steps already completed, such as saved rows or
                // printed papers, are not rolled back.
                Log.Error(ex);
            }
        }
        #endregion
    }
}
