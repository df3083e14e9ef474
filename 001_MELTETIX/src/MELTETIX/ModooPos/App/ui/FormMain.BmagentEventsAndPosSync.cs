/*
 * Handles callbacks from GlobalValue.Bmagent (delivery status changes, view changes, procedure
 * responses, token requests) and runs a 10-second timer that opens the oldest relayed order left
 * unnoticed for three minutes. It also serves the MainFormEvents handlers for the relay server,
 * order actions and Pos Sync, and fetches the order server's client list. Pos Sync start compares
 * the local trigger revision with the server revision and passes the result to doPosSyncPrepare
 * inside a wait dialog. That job then uploads the database, or downloads it, replaces it and
 * restarts the application, or simply opens the sync. afterAalesClose uses doPosSyncUpload the
 * same way at close of sales. The code shares _dao, GlobalValue.PosSync and the _onBmagentTimer
 * guard.
 */
using MELTETIX.ModooPos.App.baemin.model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.posSync;
using MELTETIX.ModooPos.App.posSync.model;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.setting;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using Response = MELTETIX.ModooPos.App.model.orderServer.Response;
using ResponseGetOrder = MELTETIX.ModooPos.App.baemin.model.ResponseGetOrder;
using MELTETIX.Library.UIControls.form;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region Bmagent Form Handler

        /// <summary>
        /// Re-invokes itself on the UI thread, then finds the POS order whose sub order number
        /// matches the event's orderNo and maps the status string to a toast message. Only
        /// RIDER_ASSIGNED, PICKUP_COMPLETED, DELIVERY_COMPLETED and DELIVERY_CANCELED are also
        /// written to the order's address row. Any exception becomes an error toast plus a log
        /// entry.
        /// </summary>
        void OnDeliveryStatusChangedHandler(DeliveryStatusChanged deliveryStatusChanged)
        {
            try
            {
                // Invoke is synchronous, so the calling thread waits until the UI-thread call
                // ends, and the return keeps the body from running a second time on the original
                // thread.
                if (InvokeRequired == true)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.OnDeliveryStatusChangedHandler(deliveryStatusChanged);
                    }));
                    return;
                }
                if (deliveryStatusChanged == null)
                {
                    return;
                }

                // The event carries the external number, so the lookup goes through ORDER_NO_SUB.
                // When no order matches, the event is only logged: no toast, no sound and no DB
                // update.
                Order order = App.common.OrderUtils.getOrderByOrderNO_SUB(this._dao, deliveryStatusChanged.orderNo);
                if (order == null)
                {
                    string error = $"배민주문접수PC Lite 주문번호에 해당하는 주문을 확인 할 수 없습니다.\r\n주문번호 : {deliveryStatusChanged.orderNo}";
                    Log.Error(error);
                    return;
                }

                // string.Compare here is case-sensitive, so a status spelled in another case falls
                // through to the unknown-status branch below. NONE is logged at info level, not as
                // an error.
                if (string.Compare("NONE", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    string error = $"배민주문접수PC Lite 배달상태 없음";
                    Log.Info(error);
                    return;
                }

                // toastError holds the message shown at the end, and deliveryStatus is set only
                // for the statuses that must be stored. An unknown status leaves both null, so it
                // is only logged.
                string toastError = null;
                string deliveryStatus = null;
                if (string.Compare("AGENCY_ASSIGNED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 배달대행사가 설정되었습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("RIDER_ASSIGNED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    deliveryStatus = deliveryStatusChanged.deliveryStatus;
                    toastError = $"배민주문접수PC Lite 라이더가 배정되었습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("COOK_REQUESTED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 라이더가 조리 요청하였습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                    // The sound plays only when Settings.UseBmagentSound allows it. It plays
                    // before the toast, which appears after the if/else chain.
                    SoundManager.playSoundBmagentOrderCookStart(Settings.UseBmagentSound);
                }
                else if (string.Compare("PICKUP_PREPARATION_TIME_CHANGED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 조리 시간이 추가 되었습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("COOK_COMPLETED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 매장에서 조리 완료되었습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("START_TO_PICKUP_LOCATION", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 라이더가 가게에 곧 도착합니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("ARRIVED_SHOP", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 라이더가 가게에 도착하였습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("PICKUP_COMPLETED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    deliveryStatus = deliveryStatusChanged.deliveryStatus;
                    toastError = $"배민주문접수PC Lite 라이더가 상품을 매장에서 픽업하였습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("DELIVERY_COMPLETED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    deliveryStatus = deliveryStatusChanged.deliveryStatus;
                    toastError = $"배민주문접수PC Lite 배달이 완료되었습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";

                    // The completion sound is gated by its own delivery-agency setting, separate
                    // from the cook-request sound above.
                    SoundManager.playSoundDeliveryComplete(Settings.DefaultDeliveryAgencyUseNotificationSound);

                    // With auto-complete on, the order is completed and the delivery agency status
                    // refreshed. Then exactly one peer is notified: IsOrderPosMode is checked
                    // first, so when it and HasOrderPos are both true only sendUpdateOrder runs.
                    if (Settings.DefaultDeliveryAgencyUseAutoOrderComplete == true)
                    {
                        this.orderComplete(order.ORDER_NO, true);
                        this.updateDeliveryAgencyStatus(true);
                        if (GlobalValue.IsOrderPosMode)
                        {
                            OrderUtils.sendUpdateOrder(order.ORDER_NO);
                        }
                        else if (GlobalValue.HasOrderPos == true)
                        {
                            OrderUtils.sendUpdatedOrder(order.ORDER_NO);
                        }
                        // _subMain may be null when the sub screen is not open. In that case only
                        // the main state is updated.
                        if (this._subMain != null)
                        {
                            this._subMain.ISM_Show_OrderDelivery();
                        }
                    }
                }
                else if (string.Compare("DELIVERY_CANCELED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    deliveryStatus = deliveryStatusChanged.deliveryStatus;
                    toastError = $"배민주문접수PC Lite 배달이 취소되었습니다.\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("SHORT_TERM_UNALLOCATED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 라이더 배정이 지연되었습니다.(단기)\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else if (string.Compare("LONG_TERM_UNALLOCATED", deliveryStatusChanged.deliveryStatus) == 0)
                {
                    toastError = $"배민주문접수PC Lite 라이더 배정이 지연되었습니다.(장기)\r\n주문번호 : {order.ORDER_NO} - {deliveryStatusChanged.orderNo}";
                }
                else
                {
                    string error = $"알 수 없는 배민주문접수PC Lite 배달상태 입니다.\r\n{deliveryStatusChanged.deliveryStatus}";
                    Log.Error(error);
                }

                // The DB write comes before the toast. If it throws, the catch shows the exception
                // message instead and the information toast is never shown.
                if (string.IsNullOrEmpty(deliveryStatus) == false)
                {
                    this._dao.updateTOrderAddressDeliveryStatus(order.ORDER_NO, deliveryStatus);
                }
                if (string.IsNullOrEmpty(toastError) == false)
                {
                    ToastsManager.toastsInformation(toastError);
                }
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.Message);
                Log.Error(e);
            }
        }

        /// <summary>
        /// Only the exact lowercase "close" command stops the current sound. Every other command is
        /// ignored. A null changedView throws inside the try and is only logged.
        /// </summary>
        void OnChangedViewHandler(ChangedViewData changedView)
        {
            try
            {
                if (string.Compare("close", changedView.command) == 0)
                {
                    SoundManager.stopSound();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Dispatches on procName and deserializes the same json with Newtonsoft.Json into the type
        /// that procedure returns. GetOrder raises PlaceOrder only when an order object is present.
        /// GetOrders raises SyncOrders whenever the response itself parsed, even if its orders list
        /// is null. Unlisted procedure names are ignored.
        /// </summary>
        void OnResponseHandler(ResponseOnResponseProcBase responseProcBase, string json)
        {
            try
            {
                if (string.Compare("GetOrder", responseProcBase.procName) == 0)
                {
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseGetOrder>(json);
                    if (response?.order != null)
                    {
                        MainFormEvents.Bmagent(BmagentParm1.PlaceOrder, response.order);
                    }
                }
                else if (string.Compare("GetOrders", responseProcBase.procName) == 0)
                {
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseGetOrders>(json);
                    if (response != null)
                    {
                        MainFormEvents.Bmagent(BmagentParm1.SyncOrders, response.orders);
                    }
                }
                else if (string.Compare("InitializeService", responseProcBase.procName) == 0)
                {
                    // The code is compared with HttpStatusCode.OK, which is 200. Any other value,
                    // including another 2xx code, takes the failure branch, which puts the code in
                    // the log and in the toast.
                    if (responseProcBase.code == (int)HttpStatusCode.OK)
                    {
                        Log.Debug("bmagent OnResponseProc InitializeService success.");
                        if (Settings.UseShowToastBmagent)
                        {
                            ToastsManager.toastsInformation($"배민주문접수PC Lite 연동되었습니다.", duration: 5000);
                        }
                    }
                    else
                    {
                        Log.Error($"bmagent OnResponseProc {responseProcBase.procName} : code {responseProcBase.code}");
                        if (Settings.UseShowToastBmagent)
                        {
                            ToastsManager.toastsInformation($"배민주문접수PC Lite 연동 할 수 없습니다.({responseProcBase.code})", duration: 5000);
                        }
                    }
                }
                else if (string.Compare("GetWindowsAgentStatus", responseProcBase.procName) == 0)
                {
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseOnResponseProcAgentStatus>(json);
                    if (response != null)
                    {
                    }
                }
                else if (string.Compare("ControlView", responseProcBase.procName) == 0)
                {
                    // ControlView reports only failures. A 200 result produces no toast.
                    if (responseProcBase.code != (int)HttpStatusCode.OK)
                    {
                        ToastsManager.toastsWarning($"배민주문접수PC Lite\r\n{responseProcBase.message}({responseProcBase.code})", 5000);
                    }
                }
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.Message);
                Log.Error(e);
            }
        }

        /// <summary>
        /// The token is read from GlobalValue.BmagentInterwork each time it is requested, so a
        /// changed value is picked up on the next request.
        /// </summary>
        void OnRequestTokenHandler(out string token)
        {
            token = GlobalValue.BmagentInterwork.bmagent_token;
            Log.Debug($"OnRequestToken : {token}");
        }

        void OnLogHandler(string log)
        {
        }

        /// <summary>
        /// Runs on each timer tick and shows at most one order per tick. Among today's relayed
        /// orders from the "bmagent" source with notice_count below 1, it takes the one with the
        /// earliest create_datetime. If that order is at least 180 seconds old, it marks it
        /// noticed, plays the new-order sound and asks Bmagent to open its detail view. Example:
        /// created at 10:00:00, a tick at 10:02:59 is 179 s and does nothing, while a tick at
        /// 10:03:05 is 185 s and fires.
        /// </summary>
        public void BmagentTimerTick(object Sender, EventArgs e)
        {
            // A System.Windows.Forms.Timer ticks on the UI thread, so a call from another thread
            // is simply dropped.
            if (InvokeRequired == true)
            {
                return;
            }
            // _onBmagentTimer blocks a second run while one is in progress. The finally below
            // clears it on every exit path: the early return, an exception or normal completion.
            if (this._onBmagentTimer == true)
            {
                return;
            }
            this._onBmagentTimer = true;
            try
            {
                if (GlobalValue.Bmagent == null)
                {
                    return;
                }
                // SalesDate limits the query to the current business day. notice_count < 1 keeps
                // only orders never announced. A null result from the DAO counts as an empty list.
                var list = this._dao.selectTRelaidOrder(GlobalValue.SalesDate, null, "bmagent")?.Where(o => o.notice_count < 1).ToList();
                if ((list?.Count ?? 0) > 0)
                {
                    var order0 = list.OrderBy(p => p.create_datetime)?.ToList()?.FirstOrDefault();
                    if (order0 != null)
                    {
                        if ((DateTime.Now - order0.create_datetime).TotalSeconds >= 180)
                        {
                            // ++order0.notice_count raises the in-memory value, for example from 0
                            // to 1, and stores it before the task starts. The next tick therefore
                            // skips this order and moves on to the next oldest one, so three stale
                            // orders are announced on three successive ticks.
                            _dao.updateTRelaidOrderNoticeCount(order0.order_id, order0.product_code, ++order0.notice_count);
                            // The sound and the view request run on a thread-pool task so the UI
                            // thread is not held up. The task captures order0 for its order_id.
                            Task.Run(() =>
                            {
                                SoundManager.playSoundBmagentOrderNew(Settings.UseBmagentSound);
                                GlobalValue.Bmagent.controlView("open", "orderDetail", order0.order_id);
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this._onBmagentTimer = false;
            }
        }

        /// <summary>
        /// The timer is created and wired only once, with a 10 s interval. Calling start again on
        /// an existing timer just restarts it without adding a second Tick handler.
        /// </summary>
        void startBmagentTimer()
        {
            if (_timerBmagent == null)
            {
                _timerBmagent = new System.Windows.Forms.Timer();
                _timerBmagent.Interval = 10 * 1000;
                _timerBmagent.Tick += BmagentTimerTick;
            }
            _timerBmagent.Start();
        }

        /// <summary>
        /// Clearing the field after Stop means the next startBmagentTimer builds a new timer.
        /// </summary>
        void stopBmagentTimer()
        {
            if (_timerBmagent != null)
            {
                _timerBmagent.Stop();
                _timerBmagent = null;
            }
        }

        #endregion

        #region MainForm

        /// <summary>
        /// Marshals to the UI thread, sets e.result to -1, and for Start replaces it with
        /// initRmsServer's result. The return value is 0 whenever no exception occurs, so the
        /// caller must read e.result for the outcome. An exception returns -99 and shows its
        /// message as a toast.
        /// </summary>
        int doOrderRelayServerManage(MainFormArgs e, out string error)
        {
            error = String.Empty;

            try
            {
                if (InvokeRequired == true)
                {
                    // Invoke returns the delegate's result boxed as object, hence the cast to int.
                    return (int)this.Invoke(new doOrderRelayServerManageDelegate(this.doOrderRelayServerManage), e, error);
                }
                e.result = -1;
                OrderRelayServerManageParm1 parm1 = (OrderRelayServerManageParm1)e.param1;
                if (parm1 == OrderRelayServerManageParm1.Start)
                {
                    e.result = this.initRmsServer();
                }
                return 0;
            }
            catch (Exception e2)
            {
                error = (e2.Message);
                ToastsManager.toastsInformation(error);
                return -99;
            }
        }

        /// <summary>
        /// Loads the order whose ID is given in param1 and performs the action in param2. An
        /// unknown ID returns -1 with a message in error, and success returns 0. e.result stays -1
        /// on every path.
        /// </summary>
        int doOrderAction(MainFormArgs e, out string error)
        {
            error = string.Empty;

            try
            {
                if (InvokeRequired == true)
                {
                    return (int)this.Invoke(new doOrderActionDelegate(this.doOrderAction), e, error);
                }
                e.result = -1;
                string orderID = e.param1 as string;
                OrderActionParam2 parm2 = (OrderActionParam2)e.param2;
                Order order = this._dao.SelectOrderByOrderID(orderID);
                if (order == null)
                {
                    error = $"동작 처리할 주문을 확인 할 수 없습니다.({orderID})";
                    return -1;
                }
                if (parm2 == OrderActionParam2.ShowOrderDetail)
                {
                    OrderUtils.showOrderDetial(order, this);
                }
                else if (parm2 == OrderActionParam2.ShowOrderDetailDoCancelOrder)
                {
                    // When the cancel action is requested, mate-connect orders open their own
                    // modal form. All other orders get the same detail view as ShowOrderDetail.
                    if (OrderUtils.isMateConnectOrder(order) == true)
                    {
                        // using disposes the form once the modal dialog returns.
                        using (var formShowOrderMateConnect = new FormShowOrderMateConnect(order, null, true))
                        {
                            formShowOrderMateConnect.ShowDialog(this);
                        }
                    }
                    else
                    {
                        OrderUtils.showOrderDetial(order, this);
                    }
                }
                return 0;
            }
            catch (Exception e2)
            {
                error = (e2.Message);
                ToastsManager.toastsInformation(error);
                return -99;
            }
        }

        private void labelDateTimeNow_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs after sales close. It clears the DID call records, reports the business status as
        /// "close" to the local order socket server, and uploads the database to Pos Sync when that
        /// is enabled. Finally it reports store close to Program.g_NorMgr. A failed upload returns
        /// early, so CloseStore is skipped in that case.
        /// </summary>
        public void afterAalesClose()
        {
            try
            {
                _dao?.deleteTDidCall();
                if (_orderSocketClient != null)
                {
                    Response response = _orderSocketClient.changeBusinessStatus("close", string.Empty, "ClientType.MainPos");
                    // A null response shows nothing. Only a non-null failure is reported, and
                    // status 400 with the message "timeout" is treated as the server not answering
                    // and shown as an information toast without a log entry.
                    if (response != null && Response.isSuccess(response) == false)
                    {
                        int status = response?.status ?? -1;
                        string message = response?.message == null ? "알수 없는 오류" : response.message;
                        if (status == (int)HttpStatusCode.BadRequest && string.Compare("timeout", message) == 0)
                        {
                            ToastsManager.toastsInformation("모두의포스 로컬서버 응답을 확인 할 수 없습니다.\r\n모두의포스 로컬서버를 실행 하십시오.");
                        }
                        else
                        {
                            string error = $"모두의포스 로컬서버 영업상태 변경 호출 오류\r\n{response?.status} - {response?.message}";
                            ToastsManager.toastsWarning(error);
                            Log.Error(error);
                        }
                    }
                }
                if (Settings.UsePosSyncServer)
                {
                    if (GlobalValue.PosSync != null)
                    {
                        // The revision is read before PosSync is closed and deleteTTrigger runs,
                        // so the upload is tagged with the value present before those calls.
                        string revision = this._dao.getLastTriggerRevision();
                        GlobalValue.PosSync.close(out _);
                        this._dao.deleteTTrigger();
                        // doWatingDialogJob runs doPosSyncUpload with the revision as its object
                        // argument and returns that job's code. Any negative value, such as -10
                        // for an upload error or -99 for an exception, is shown with the job's
                        // error text.
                        int n = UiUtils.doWatingDialogJob(this, doPosSyncUpload, revision, 0, "Pos Sync 서버에 업로드 준비 중입니다.\r\n잠시만 기다려 주십시오.", out string errorJob, out _);
                        if (n < 0)
                        {
                            ToastsManager.toastsError($"Pos Sync 서버에 업로드 할 수 없습니다.({n})\r\n{errorJob}", 10000);
                            return;
                        }
                        else
                        {
                            ToastsManager.toastsInformation($"Pos Sync 서버에 업로드 되었습니다.");
                        }
                    }
                }
                if (Program.g_NorMgr != null)
                {
                    // The store close time is the local clock, formatted in 24-hour form.
                    Program.g_NorMgr.CloseStore(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Handles the four Pos Sync commands. Activate creates the SQLite triggers from
        /// trigger_create.sql and then raises Start. Deactivate raises End before running
        /// trigger_delete.sql, so the sync is closed before its triggers are removed. Start
        /// replaces any running manager and schedules the revision check. End closes the manager
        /// and returns close's result. A negative executeFile result is returned directly, and an
        /// exception returns -99.
        /// </summary>
        int doPosSync(MainFormArgs e, out string error)
        {
            error = string.Empty;

            try
            {
                if (InvokeRequired == true)
                {
                    return (int)this.Invoke(new doPosSyncDelegate(this.doPosSync), e, error);
                }
                PosSyncParam1 parm1 = (PosSyncParam1)e.param1;

                if (parm1 == PosSyncParam1.Activate)
                {
                    if (Settings.UsePosSyncServer == true)
                    {
                        // The SQLiteMgr is closed explicitly before the result is checked, and the
                        // using block disposes it even on the early return.
                        using (var sm = new SQLiteMgr())
                        {
                            // A negative n means trigger_create.sql failed. The error toast is
                            // shown and the code is returned, so no success toast or Start event
                            // follows.
                            int n = sm.executeFile(PathUtils.getSqlFile("trigger_create.sql"));
                            sm.CloseDB();
                            if (n < 0)
                            {
                                ToastsManager.toastsError($"DB에서 Pos 데이터 동기화 기능를 생성 할 수 없습니다.", 10000);
                                return n;
                            }
                        }
                        ToastsManager.toastsInformation($"DB에서 Pos 데이터 동기화 기능을 생성 되었습니다.");
                        MainFormEvents.PosSync(PosSyncParam1.Start);
                    }
                }
                else if (parm1 == PosSyncParam1.Deactivate)
                {
                    MainFormEvents.PosSync(PosSyncParam1.End);
                    using (var sm = new SQLiteMgr())
                    {
                        int n = sm.executeFile(PathUtils.getSqlFile("trigger_delete.sql"));
                        sm.CloseDB();
                        if (n < 0)
                        {
                            ToastsManager.toastsError($"DB에서 Pos 데이터 동기화 기능을 제거할 수 없습니다.", 10000);
                            return n;
                        }
                    }
                    ToastsManager.toastsInformation($"DB에서 Pos 데이터 동기화 기능을 제거 되었습니다.");
                }
                else if (parm1 == PosSyncParam1.Start)
                {
                    if (Settings.UsePosSyncServer == true)
                    {
                        if (GlobalValue.PosSync != null)
                        {
                            GlobalValue.PosSync.close(out _);
                            GlobalValue.PosSync = null;
                        }
                        // The old manager is closed and cleared before a new one is assigned, so
                        // only one PosSyncManager is live at a time.
                        GlobalValue.PosSync = new PosSyncManager();
                        // Task.Run followed by Invoke queues the real work back onto the UI thread
                        // after doPosSync has already returned 0. The wait dialog and the toasts
                        // therefore arrive later, which is why the setting and the manager are
                        // checked again inside.
                        Task.Run(() =>
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                if (Settings.UsePosSyncServer == true)
                                {
                                    var sync = GlobalValue.PosSync;
                                    if (sync != null)
                                    {
                                        // rev0 is the local trigger revision and rev1 the
                                        // server's. dataSync becomes 1 to upload the local DB, -1
                                        // to download the server's, or 0 to transfer nothing.
                                        string rev0 = this._dao.getLastTriggerRevision();
                                        string rev1 = GlobalValue.PosSync.rev();

                                        int dataSync = 0;
                                        // With no local revision, one is made from today's date
                                        // and 0. The result is an upload if the server is empty
                                        // too, and a download otherwise. A local revision with an
                                        // empty server revision also gives an upload.
                                        if (string.IsNullOrEmpty(rev0) == true)
                                        {
                                            rev0 = StringUtils.makeRevision(DateTime.Now.ToString("yyyyMMdd"), 0);
                                            dataSync = string.IsNullOrEmpty(rev1) == true ? 1 : -1;
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(rev1) == true)
                                            {
                                                dataSync = 1;
                                            }
                                            else
                                            {
                                                // Both revisions exist, so they are compared as
                                                // strings. Equal values give 0, which means no
                                                // transfer. A local value that sorts after the
                                                // server's gives 1, an upload. One that sorts before
                                                // gives -1, a download.
                                                int n = string.Compare(rev0, rev1);
                                                if (n != 0)
                                                {
                                                    dataSync = n > 0 ? 1 : -1;
                                                }
                                            }
                                        }
                                        PosSyncStartParam param = new PosSyncStartParam
                                        {
                                            dataSync = dataSync,
                                            revisionLocal = rev0,
                                            revisionServer = rev1
                                        };
                                        // doPosSyncPrepare can return 20 after a download that
                                        // triggers a restart. Because only negative codes count as
                                        // failures here, that case still shows the success toast.
                                        int n1 = UiUtils.doWatingDialogJob(this, doPosSyncPrepare, param, 0, "Pos Sync 준비 중 입니다.\r\n잠시만 기다려 주십시오.", out string errorJob, out _);
                                        if (n1 < 0)
                                        {
                                            ToastsManager.toastsError($"Pos Sync를 시작 할 수 없습니다.({n1})\r\n{errorJob}", 10000);
                                        }
                                        else
                                        {
                                            ToastsManager.toastsInformation($"Pos Sync가 시작 되었습니다.");
                                        }
                                    }
                                }
                            }));
                        });
                    }
                }
                else if (parm1 == PosSyncParam1.End)
                {
                    // When a manager exists, close's code and error text are returned as they are
                    // and the manager is cleared. The stopped toast appears only when no manager
                    // was running.
                    var sync = GlobalValue.PosSync;
                    if (sync != null)
                    {
                        int n = GlobalValue.PosSync.close(out error);
                        GlobalValue.PosSync = null;
                        return n;
                    }
                    ToastsManager.toastsInformation($"Pos Sync가 중지 되었습니다.");
                }
                return 0;
            }
            catch (Exception e2)
            {
                error = (e2.Message);
                ToastsManager.toastsInformation(error);
                return -99;
            }
        }
        /// <summary>
        /// Runs as a wait-dialog job on the current GlobalValue.PosSync. It checks server health
        /// first and returns -1 if that fails. With a PosSyncStartParam it closes the sync, then
        /// uploads when dataSync &gt; 0 (-10 on failure) or downloads when dataSync &lt; 0 (-20 or
        /// -21 on failure, 20 on success). Every path that is not a download ends by opening the
        /// sync, and an open failure also returns -10.
        /// </summary>
        private int doPosSyncPrepare(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;

            try
            {
                formWaitJob.updateMessage("Pos Sync 서버 상태를 확인 중 입니다.");
                HealthResponse response = GlobalValue.PosSync.health(out string error1);
                if (response == null)
                {
                    error = $"Pos Sync 서버 상태를 확인 할 수 없습니다.\r\n{error1 ?? string.Empty}";
                    return -1;
                }
                // If obj is not a PosSyncStartParam, no transfer and no close happen, and the
                // method goes straight to open.
                if (obj is PosSyncStartParam param)
                {
                    GlobalValue.PosSync.close(out error1);
                    if (param.dataSync > 0)
                    {
                        formWaitJob.updateMessage("Pos Sync 서버에 업로드 중 입니다.");
                        int n = GlobalValue.PosSync.upload(param.revisionLocal, PathUtils.getDbFile(), out error1);
                        if (n < 0)
                        {
                            error = $"Pos Sync 서버에 업로드를 할 수 없습니다.\r\n{error1 ?? string.Empty}";
                            formWaitJob.updateMessage(error);
                            return -10;
                        }
                        formWaitJob.updateMessage("Pos Sync 서버에 업로드 완료하였습니다.");
                    }
                    else if (param.dataSync < 0)
                    {
                        formWaitJob.updateMessage("Pos Sync 서버에 다운로드 중 입니다.");
                        string path = PathUtils.getDbFile();
                        // path1 is a timestamped backup name in the contents folder, and path2 a
                        // temp file named after the server revision. The download lands in path2,
                        // so a failed download leaves the live database untouched.
                        string path1 = System.IO.Path.Combine(PathUtils.getContentsPath(), string.Format("backup_{0}.db", DateTime.Now.ToString("yyyyMMddHHmmss")));
                        string path2 = System.IO.Path.Combine(PathUtils.getTempPath(), string.Format("{0}_{1}.db", param.revisionServer, StringUtils.GetNanoID(_formSizeBorder)));
                        int n = GlobalValue.PosSync.download(param.revisionServer, path2, out error1);
                        if (n < 0)
                        {
                            error = $"Pos Sync 서버에 다운로드를 할 수 없습니다.\r\n{error1 ?? string.Empty}";
                            formWaitJob.updateMessage(error);
                            return -20;
                        }
                        try
                        {
                            Thread.Sleep(2 * 1000);
                            // The live DB is moved aside before the download is moved in, because
                            // File.Move throws when the target file already exists. A failure in
                            // either move returns -21.
                            File.Move(path, path1);
                            File.Move(path2, path);
                        }
                        catch (Exception e)
                        {
                            Log.Error(e);
                            error = $"Pos Sync 서버에 다운로드를 할 수 없습니다.\r\n{e.Message}";
                            formWaitJob.updateMessage(error);
                            return -21;
                        }
                        formWaitJob.updateMessage("Pos Sync 서버에 다운로드 완료하였습니다.");
                        // The restart is requested on a background task so this job can return 20
                        // and the wait dialog can close. Sync is never opened on this path.
                        Task.Run(() =>
                        {
                            MainFormEvents.RestartApplication("Pos Sync 서버에 다운로드 완료하였습니다.\r\n재시작 합니다.");
                        });
                        return 20;
                    }
                }
                formWaitJob.updateMessage("Pos Sync 서버 동기화를 시작합니다.");
                {
                    int n = GlobalValue.PosSync.open(out error1);
                    if (n < 0)
                    {
                        error = $"Pos Sync 서버 동기화를 시작 할 수 없습니다.\r\n{error1 ?? string.Empty}";
                        formWaitJob.updateMessage(error);
                        return -10;
                    }
                }
                return 0;
            }
            catch (Exception e2)
            {
                error = (e2.Message);
                Log.Error(e2);
                return -99;
            }
        }
        /// <summary>
        /// Wait-dialog job used at close of sales. obj must be the revision string, and anything
        /// else gives null through the as cast. It closes the sync and then uploads the DB file
        /// under that revision. It returns 0 on success, -10 when the upload reports a negative
        /// code, and -99 on an exception.
        /// </summary>
        private int doPosSyncUpload(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;

            try
            {
                string revision = obj as string;
                GlobalValue.PosSync.close(out _);
                formWaitJob.updateMessage("Pos Sync 서버에 업로드 중 입니다.");
                int n = GlobalValue.PosSync.upload(revision, PathUtils.getDbFile(), out string error1);
                if (n < 0)
                {
                    error = $"Pos Sync 서버에 업로드를 할 수 없습니다.\r\n{error1 ?? string.Empty}";
                    formWaitJob.updateMessage(error);
                    return -10;
                }
                formWaitJob.updateMessage("Pos Sync 서버에 업로드 완료하였습니다.");
                return 0;
            }
            catch (Exception e)
            {
                error = (e.Message);
                Log.Error(e);
                return -99;
            }
        }

        #endregion

        #region Order Server
        /// <summary>
        /// Returns the order server's client list only when UseOrderServer is on, the socket client
        /// exists and the call succeeds. Every other case, including an exception, returns null. A
        /// 400 response with the message "timeout" gives a mild toast and no log entry. Other
        /// failures show a warning toast and are logged.
        /// </summary>
        public List<ClientData> getOrderServerClientList()
        {
            try
            {
                if (GlobalValue.UseOrderServer == true)
                {
                    if (_orderSocketClient == null)
                    {
                        return null;
                    }
                    var response = _orderSocketClient.getClientList("order_server");
                    if (Response.isSuccess(response) == false)
                    {
                        int status = response?.status ?? -1;
                        string message = response?.message == null ? "알수 없는 오류" : response.message;
                        if (status == (int)HttpStatusCode.BadRequest && string.Compare("timeout", message) == 0)
                        {
                            ToastsManager.toastsInformation("주문서버 응답을 확인 할 수 없습니다.");
                            return null;
                        }
                        string error = $"주문서버 호출 오류\r\n{response?.status} - {response?.message}";
                        ToastsManager.toastsWarning(error);
                        Log.Error(error);
                        return null;
                    }
                    return response.clients;
                }
            }
            catch (Exception e)
            {
                string error = $"주문서버 호출 오류\r\n{e.Message}";
                ToastsManager.toastsWarning(error);
                Log.Error(e);
            }
            return null;
        }
        #endregion
    }
}
