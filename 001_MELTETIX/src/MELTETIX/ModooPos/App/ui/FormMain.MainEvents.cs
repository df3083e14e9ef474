/*
 * Routes requests that child forms raise through onMainFormEvent to main-form handlers, choosing
 * each one by the event type and writing its integer outcome back into the args' resultValue.
 * Handlers that touch controls run on the UI thread, either through Invoke here or by re-invoking
 * themselves. Handlers for long work are started with Task.Run and report 0 at once. Goods-set
 * sync at load runs through syncGoodsSet, which reads the GlobalValue flags NeedGoodsSync and
 * NeedGoodsRefresh and then clears them. The form also installs a message filter that moves
 * hit-test and mouse-move messages from child controls into the form's own coordinates and takes
 * mouse capture near its edges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;

using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.Printer;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent

    {
        #region public event functions

        // 메인 폼 이벤트 처리(자식폼에서 이벤트 처리를 하기 위해서는 부모폼으로 콜백)
        public void onMainFormEvent(object sender, MainFormArgs e)
        {
            // The whole dispatch is wrapped in a catch-all that swallows exceptions, so a handler
            // that throws (for example, a bad cast of param1) leaves e.resultValue unchanged, and
            // the caller is never told.
            try
            {
                // GotoOrderList, GoHome and SalesAnalysis match a branch that does nothing, so
                // resultValue keeps whatever value the caller set.
                if (e.eventType == MainFormEventType.GotoOrderList || e.eventType == MainFormEventType.GoHome)
                {
                }
                else if (e.eventType == MainFormEventType.GotoSupport)
                {
                    // Control.Invoke is synchronous, so on both paths resultValue is assigned
                    // before onMainFormEvent returns, and a caller on a worker thread can read it
                    // straight away.
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = goGotoSupport(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = goGotoSupport(e);
                    }
                }
                else if (e.eventType == MainFormEventType.GotoDetailsOfSalesClose)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = goGotoDetailsOfSalesClose(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = goGotoDetailsOfSalesClose(e);
                    }
                }
                else if (e.eventType == MainFormEventType.CIDDevice || e.eventType == MainFormEventType.KTCallManager)
                {
                    // CIDDevice and KTCallManager events are accepted and dropped here without
                    // setting a result.
                    return;
                }
                else if (e.eventType == MainFormEventType.UpdateDeviceStatus)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = updateDeviceStatus(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = updateDeviceStatus(e);
                    }
                }
                else if (e.eventType == MainFormEventType.UpdateOrderList)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = updateOrderList(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = updateOrderList(e);
                    }
                }
                else if (e.eventType == MainFormEventType.FabulaTechPort)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = fabulaTechPortManage(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = fabulaTechPortManage(e);
                    }
                }
                else if (e.eventType == MainFormEventType.OrderAppReceiverManage)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = orderAppReceivertManage(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = orderAppReceivertManage(e);
                    }
                }
                else if (e.eventType == MainFormEventType.SalesAnalysis)
                {
                }
                else if (e.eventType == MainFormEventType.InvalidateOrderSheet)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = invalidateOrderSheet(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = invalidateOrderSheet(e);
                    }
                }
                else if (e.eventType == MainFormEventType.OrderServerManage)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = orderServerManage(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = orderServerManage(e);
                    }
                }
                else if (e.eventType == MainFormEventType.RelocationReSizeAdjuster)
                {
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            e.resultValue = RelocationReSizeAdjuster(e);
                        }));
                    }
                    else
                    {
                        e.resultValue = RelocationReSizeAdjuster(e);
                    }
                }
                // 부가기능
                else if (e.eventType == MainFormEventType.DoSalesClose)
                {
                    // A null param1 falls back to false; a param1 that is not a bool throws
                    // InvalidCastException, which the outer catch swallows, so doSalesClose is
                    // skipped. From here down, branches run on the caller's thread unless the
                    // handler marshals itself.
                    bool valueBool = (bool)(e?.param1 ?? false);
                    // The outcome of doSalesClose is not stored, so resultValue stays as the
                    // caller set it.
                    doSalesClose(valueBool);
                }
                else if (e.eventType == MainFormEventType.DoSalesOpen)
                {
                    e.resultValue = doSalesOpen();
                }
                else if (e.eventType == MainFormEventType.GoodsSetSync)
                {
                    bool enforce = (bool)(e?.param1 ?? false);
                    e.resultValue = syncGoodsSet(enforce);
                }
                else if (e.eventType == MainFormEventType.OrderSync)
                {
                    // A param1 that is not a string becomes null through the as-cast and is passed
                    // on as a null product code.
                    var product_code = e?.param1 as string;
                    e.resultValue = syncKioskOrders(product_code);
                }
                else if (e.eventType == MainFormEventType.RefreshGoods)
                {
                    // The error text from these do* helpers is thrown away here; only the integer
                    // return reaches the caller through resultValue.
                    e.resultValue = doRefreshGoods(e, out var error);
                }
                else if (e.eventType == MainFormEventType.PopupNotice)
                {
                    e.resultValue = doPopupNotice(e, out var error);
                }
                else if (e.eventType == MainFormEventType.RmsServerManage)
                {
                    e.resultValue = doRmsServerManage(e, out var error);
                }
                else if (e.eventType == MainFormEventType.NorWebSocketServerManage)
                {
                    e.resultValue = doNorWebSocketServerManage(e, out var error);
                }
                else if (e.eventType == MainFormEventType.RelaidOrder)
                {
                    e.resultValue = doRelaidOrder(e, out var error);
                }
                else if (e.eventType == MainFormEventType.MateConnect)
                {
                    e.resultValue = doMateConnect(e, out var error);
                }
                else if (e.eventType == MainFormEventType.OrderRelayServerManage)
                {
                    e.resultValue = doOrderRelayServerManage(e, out var error);
                }
                else if (e.eventType == MainFormEventType.OrderAction)
                {
                    e.resultValue = doOrderAction(e, out var error);
                }
                else if (e.eventType == MainFormEventType.OrderStatusSyncUpdate)
                {
                    e.resultValue = doOrderStatusSyncUpdate(e, out var error);
                }
                else if (e.eventType == MainFormEventType.OpenExchangeBox)
                {
                    // The exchange box is opened with the FORCE payment type, and 0 is reported
                    // whatever the open call does.
                    CExchangeBoxMgr.Open_ExchangeBox(EExchangeBoxOpen_PaymentType.FORCE);
                    e.resultValue = 0;
                }
                else if (e.eventType == MainFormEventType.PosSync)
                {
                    e.resultValue = doPosSync(e, out var error);
                }
                else if (e.eventType == MainFormEventType.RestartApplication)
                {
                    // Invoke is used even when already on the UI thread, where it runs the
                    // delegate directly, so the optional message box is closed before
                    // restartApplication is called.
                    Invoke((MethodInvoker)(() =>
                    {
                        String message = e.param1 as string;
                        if (!String.IsNullOrEmpty(message))
                        {
                            MELTETIX.ModooPos.App.common.MessageBox.ShowOk(message, MessageBoxIcon.Information);
                        }
                        Program.restartApplication();
                    }));
                    // resultValue is only set after the delegate returns.
                    e.resultValue = 0;
                }
                else if (e.eventType == MainFormEventType.Management)
                {
                    e.resultValue = doManagement(e, out var error);
                }
                else if (e.eventType == MainFormEventType.RefreshScreen)
                {
                    // RefreshScreen is acknowledged with 0 and no work is done.
                    e.resultValue = 0;
                }
                else if (e.eventType == MainFormEventType.GetBusinessStatus)
                {
                    e.resultValue = doGetBusinessStatus(e, out var error);
                }
                else if (e.eventType == MainFormEventType.GetMainPos)
                {
                    e.resultValue = doGetMainPos(e, out var error);
                }
                else if (e.eventType == MainFormEventType.GetMainPosOrders)
                {
                    // The 0 only means the work was queued. Exceptions inside the background task
                    // are not caught by this method's try block, and no result is passed back.
                    e.resultValue = 0;
                    Task.Run(() =>
                    {
                        doGetMainPosOrders();
                    });
                }
                else if (e.eventType == MainFormEventType.RequestReceipt)
                {
                    e.resultValue = 0;
                    Task.Run(() =>
                    {
                        // The lambda captures e, so param1 to param3 are read on the pool thread
                        // after this method has returned; values the caller changes afterwards
                        // would be seen.
                        doRequestReceipt(e.param1 as string, e.param2 as string, e.param3 as string);
                    });
                }
                // 비엠에이전트 연동
                else if (e.eventType == MainFormEventType.Bmagent)
                {
                     e.resultValue = doBmagent(e, out var error);
                }
            }

            catch (Exception)
            {
                // do nothing
            }
        }
        #endregion

        #region 화면 이벤트

        /// <summary>
        /// A new FormDashboard is built on every call. In delivery-only mode, the first call forces
        /// the shop open and then sets IsProcessNorLoginFlag, so later dashboard shows do not open
        /// it again.
        /// </summary>
        private void showDashboard()
        {
            var _dashboard = new FormDashboard(this);
            SetChildFormToPanel(_dashboard);
            if (MELTETIX.ModooPos.App.common.GlobalValue.IsDeliveryOnlyMode && !MELTETIX.ModooPos.App.common.GlobalValue.IsProcessNorLoginFlag)
            {
                _dashboard.force_open_shop();
                MELTETIX.ModooPos.App.common.GlobalValue.IsProcessNorLoginFlag = true;
            }
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
            // 서버에 로그인한 계정의 상품세트를 받는다 (메인 화면이 뜨기 전)
            GlobalValue.NeedGoodsSync = GlobalValue.IsLogin && !GlobalValue.IsLocalLogin;
            syncGoodsSet(false);
        }

        public override void onMove(object sender, EventArgs e)
        {
            base.onMove(sender, e);
        }

        public override void onResize(object sender, EventArgs e)
        {
            base.onResize(sender, e);
        }

        public override void initialize()
        {
            base.initialize();
        }
        #endregion

        #region IMessageFilter Members

        /// <summary>
        /// Acts as an application message filter; it always returns false, so every message is
        /// still sent to its target after any rewrite.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // For a hit-test aimed at a child control, the point is mapped from the child's client
            // space into the form's and the message is retargeted to the form's handle with the
            // point packed again.
            if (m.Msg == 0x0084) // WM_NCHITTEST
            {
                // Point(int) takes X from the low 16 bits and Y from the high 16 bits; the
                // unchecked cast cuts the 64-bit LParam down to int without throwing.
                Point p = new Point(unchecked((int)m.LParam.ToInt64()));

                if (Handle != m.HWnd)
                {
                    Win32.ClientToScreen(m.HWnd, ref p);
                    Win32.ScreenToClient(Handle, ref p);
                    m.HWnd = Handle;
                    m.LParam = (IntPtr)((p.X << 16) | p.Y);
                }

                Point a = new Point(unchecked((int)m.LParam.ToInt64()));
            }

            // Width in pixels of the band along each client edge where the form keeps mouse
            // capture.
            const int _formSizeBorder = 16;
            // Mouse moves over a child are mapped into form coordinates. Inside the 16-pixel band
            // at any edge, the form takes capture so later mouse messages come to it. Example:
            // with a ClientSize of 1024x768, p=(1010,300) meets 1010 >= 1008 and captures, while
            // p=(500,300) falls through to ReleaseCapture.
            if (m.Msg == 0x0200) // WM_MOUSEMOVE
            {
                Point p = new Point(unchecked((int)m.LParam.ToInt64()));

                if (Handle != m.HWnd)
                {
                    Win32.ClientToScreen(m.HWnd, ref p);
                    Win32.ScreenToClient(Handle, ref p);
                }

                // The left and top bands check p >= 0, but the right and bottom checks have no
                // upper bound, so points past those edges also keep capture.
                if (p.X >= 0 && p.X < _formSizeBorder)
                {
                    if (Win32.GetCapture() != Handle)
                    {
                        Win32.SetCapture(Handle);
                    }
                }
                else if (p.X >= ClientSize.Width - _formSizeBorder)
                {
                    if (Win32.GetCapture() != Handle)
                    {
                        Win32.SetCapture(Handle);
                    }
                }
                else if (p.Y >= 0 && p.Y < _formSizeBorder)
                {
                    if (Win32.GetCapture() != Handle)
                    {
                        Win32.SetCapture(Handle);
                    }
                }
                else if (p.Y >= ClientSize.Height - _formSizeBorder)
                {
                    if (Win32.GetCapture() != Handle)
                    {
                        Win32.SetCapture(Handle);
                    }
                }
                else
                {
                    // Called on every interior move, even when the form does not hold capture at
                    // that moment.
                    Win32.ReleaseCapture();
                }
            }
            return false;
        }

        private void panelActionBar_MouseMove(object sender, MouseEventArgs e)
        {
            // The action bar has no mouse-move logic of its own; it forwards to
            // onCaptionMouseMove.
            onCaptionMouseMove(sender, e);
        }

        /// <summary>
        /// Uses the FormWaitJob worker signature. valueInt is ignored, and obj must be a DateTime,
        /// otherwise null is passed on. Any exception is logged and comes back as -99 with its
        /// message in error.
        /// </summary>
        private int doDataCleaning(FormWaitJob formWaitJob, Object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            try
            {
                return ManagementUtils.doDataCleaning(formWaitJob, _dao, obj as DateTime?, out error, out objectResult);
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// Passed as the worker callback to GoodsUtils.syncGoodsSetUser. A positive valueInt turns
        /// into the enforce flag, so 0 or a negative value means no enforcement.
        /// </summary>
        private int doUserGoodsSetSyncAndReset(FormWaitJob formWaitJob, Object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            try
            {
                bool enforce = (valueInt > 0);
                return GoodsUtils.doUserGoodsSetSyncAndReset(_dao, obj as TGoodsSet, enforce, out error);
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        private int doGroupGoodsSetSyncAndReset(FormWaitJob formWaitJob, Object obj, int valueInt, out string error, out object objectResult)
        {
            objectResult = null;
            try
            {
                bool enforce = (valueInt > 0);

                // The group list is loaded before the sync; a null result from selectGoodsSetGroup
                // is passed on as a null list.
                var groups = _dao.selectGoodsSetGroup();
                var tGoodsSetGroups = groups?.ToList();

                return GoodsUtils.doGroupGoodsSetSyncAndReset(_dao, tGoodsSetGroups, obj as TGoodsSet, enforce, out error);
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// A negative result shows its message as a 10-second error toast; a non-negative result
        /// shows a 5-second information toast only if there is a message. The code is returned so
        /// that syncGoodsSet can treat any value above 0 as changed goods.
        /// </summary>
        private int syncUserGoodsSetSync(bool enforce)
        {
            string message;
            int ret = GoodsUtils.syncGoodsSetUser(this, enforce, doUserGoodsSetSyncAndReset, _dao, out message);
            if (ret < 0)
            {
                ToastsManager.toastsError(message, 10000);
            }
            else if (!string.IsNullOrEmpty(message))
            {
                ToastsManager.toastsInformation(message, 5000);
            }
            return ret;
        }
        private int syncGroupGoodsSetSync(bool enforce)
        {
            string message;
            int ret = GoodsUtils.syncGoodsSetGroup(this, enforce, doGroupGoodsSetSyncAndReset, _dao, out message);
            if (ret < 0)
            {
                ToastsManager.toastsError(message, 10000);
            }
            else if (!string.IsNullOrEmpty(message))
            {
                ToastsManager.toastsInformation(message, 5000);
            }
            return ret;
        }

        /// <summary>
        /// Re-invokes itself on the UI thread and unboxes the result. Returns 0 whether or not a
        /// sync ran, and -99 only when an exception is swallowed.
        /// </summary>
        private int syncGoodsSet(bool enforce)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new syncGoodsSetDelegate(syncGoodsSet), new Object[] { enforce });
                }
                // Only a pending NeedGoodsSync request does any work; the flag is cleared further
                // down even when the sync failed or the goods type was unknown, so nothing is
                // retried until the flag is set again.
                if (GlobalValue.NeedGoodsSync)
                {
                    bool needRefreshGoods = false;
                    if (ProductUtils.IsUserGoodsDesignated) // 그룹상품 사용
                    {
                        int ret = syncGroupGoodsSetSync(enforce);
                        needRefreshGoods = (ret > 0);
                    }
                    else if (ProductUtils.IsUserGoodsMixed)  // 혼합상품 사용
                    {
                        // Mixed mode syncs the group set first and then the user set; a refresh is
                        // needed if either returns above 0. For example, group 0 and user 3 gives
                        // true.
                        int ret1 = syncGroupGoodsSetSync(enforce);
                        int ret = syncUserGoodsSetSync(enforce);
                        needRefreshGoods = (ret1 > 0 || ret > 0);
                    }
                    else if (ProductUtils.IsUserGoodsFree)   // 개별상품 사용
                    {
                        int ret = syncUserGoodsSetSync(enforce);
                        needRefreshGoods = (ret > 0);
                    }
                    else
                    { 
                        // Shown when the profile's goods type matches none of the three modes;
                        // needRefreshGoods stays false.
                        ToastsManager.toastsError($"잘못된 사용자 상품 분류입니다.({GlobalValue.ProfileData?.user_goods_type ?? string.Empty})", 10000);
                    }
                    GlobalValue.NeedGoodsSync = false;

                    if (needRefreshGoods)
                    {
                        // The flag is set before calling MainFormEvents.RefreshGoods because
                        // doRefreshGoods returns 1 and does nothing while NeedGoodsRefresh is
                        // false.
                        GlobalValue.NeedGoodsRefresh = true;
                        MainFormEvents.RefreshGoods(null, null, null);

                        // Auto-arranging the order menu is optional and needs a Yes from the user;
                        // a No leaves the current layout.
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "상품 정보가 업데이트 되었습니다.\r\n주문 메뉴 자동 배치를 진행 하시겠습니까?") == DialogResult.Yes)
                        {
                            string message;
                            int retAD = GoodsUtils.autoArrangeDisplayMenu(_dao, 20, 20, out message);
                            if (retAD < 0)
                            {
                                // If the arranger gives no message, the warning falls back to text
                                // that includes its negative return code.
                                ToastsManager.toastsWarning(string.IsNullOrEmpty(message) ? $"주문 메뉴 자동배치 중 오류가 발생했습니다.({retAD})" : message, 10000);
                            }
                            else
                            {
                                ToastsManager.toastsInformation("주문 메뉴 자동배치 완료되었습니다.", 5000);
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                // do nothing
            }
            return -99;
        }

        private void panelMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Worker wrapper for placing orders. The request comes from obj by as-cast, so a wrong
        /// type gives a null request and null orders. The response is put into objectResult
        /// whatever ret is.
        /// </summary>
        private int doSyncPlaceOrders(FormWaitJob formWaitJob, Object obj, int valueInt, out string error, out object objectResult)
        {
            error = String.Empty;
            objectResult = null;
            try
            {
                var request = obj as RequestPlaceOrder;
                Response response;
                bool isFromKiosk = OrderUtils.isFromKiosk(request);
                int ret = doPlaceOrders(request, request?.orders, isFromKiosk, out response);
                objectResult = response;
                return ret;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        public int goGotoSupport(MainFormArgs e)
        {
            // param1 must be a boxed GotoParam; anything else throws on unboxing, and
            // onMainFormEvent swallows it. _goBackDashboard records whether navigation started on
            // the dashboard.
            GotoParam param = (GotoParam)e.param1;
            SetChildFormToPanel(new MELTETIX.ModooPos.App.ui.support.FormSupport(GetChildPanelForm()));
            _goBackDashboard = (param == GotoParam.Dashboard);
            e.result = 0;
            return e.result;
        }

        /// <summary>
        /// Same pattern as goGotoSupport, but it shows the monthly sales-close screen.
        /// </summary>
        public int goGotoDetailsOfSalesClose(MainFormArgs e)
        {
            var param = (GotoParam)e.param1;
            SetChildFormToPanel(new MELTETIX.ModooPos.App.ui.sales.FormSalesCloseMonth(GetChildPanelForm()));
            _goBackDashboard = (param == GotoParam.Dashboard);
            e.result = 0;
            return e.result;
        }

        /// <summary>
        /// Return codes: 11 in order-POS mode, 1 when the order server is not in use, 10 while the
        /// socket client is connecting, 0 once the kiosk request is queued, and -99 on exception.
        /// The 0 says nothing about whether the kiosk answered.
        /// </summary>
        private int syncKioskOrders(string product_code)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new syncKioskOrdersDelegate(syncKioskOrders), new object[] { product_code });
                }
                if (MELTETIX.ModooPos.App.common.GlobalValue.IsOrderPosMode)
                {
                    return 11;  // no action it's Order Pos mode.
                }
                else if (MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_order_server)
                {
                    if (!(_orderSocketClient?.IsConnecting ?? false))
                    {
                        Task.Run(() =>
                        {
                            // Only receivers whose product_code is exactly "order_kiosk" count;
                            // when there are none, no request is sent and nothing is shown.
                            var receivers = getOrderServerClientList()?.Where(o => string.Compare("order_kiosk", o.product_code) == 0)?.ToList();
                            if ((receivers?.Count ?? 0) > 0)
                            {
                                var response = _orderSocketClient.getClientOrder("order_kiosk", string.Empty);
                                if (!Response.isSuccess(response))
                                {
                                    int statusCode = response?.status ?? -1;
                                    string message = response?.message ?? "알수 없는 오류";
                                    // A 400 status with the message "timeout" is taken to mean the
                                    // kiosk is not running and gets an information toast; every
                                    // other failure is logged and shown as a warning.
                                    if ((statusCode == 400) && (string.Compare("timeout", message) == 0))
                                    {
                                        ToastsManager.toastsInformation("키오스크 응답을 확인 할 수 없습니다.\r\n키오스크를 실행 하십시오.", 5000);
                                    }
                                    else
                                    {
                                        string message1 = $"키오스크 주문정보 호출 오류\r\n{response?.status} - {response?.message}";
                                        ToastsManager.toastsWarning(message1, 10000);
                                        Log.Error(message1);
                                    }
                                }
                            }
                        });
                        return 0;
                    }
                    return 10;
                }
                return 1;
            }
            catch (Exception)
            {
                // do nothing
            }
            return -99;
        }

        /// <summary>
        /// Re-invokes itself on the UI thread. On that path only the return value comes back, and
        /// error stays empty for the caller.
        /// </summary>
        private int doRefreshGoods(MainFormArgs e, out string error)
        {
            error = String.Empty;
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new doRefreshGoodsDelegate(doRefreshGoods), new object[] { e, error });
                }

                // Returns 1 without work when no refresh is pending.
                if (!GlobalValue.NeedGoodsRefresh)
                {
                    return 1;
                }
                GoodsUtils.refreshGlobalGoods(_dao);
                // NeedGoodsRefresh is cleared only when applying succeeds, so after a failure the
                // refresh stays pending for the next request.
                int result = GoodsUtils.doApplyOrderScreen(_dao, out error);
                if (result < 0)
                {
                    ToastsManager.toastsError(error, 10000);
                }
                else
                {
                    GlobalValue.NeedGoodsRefresh = false;
                    ToastsManager.toastsInformation("주문 메뉴가 적용 되었습니다.", 5000);
                }
                return result;
            }
            catch (Exception e1)
            {
                // The exception text is shown as an information toast, and -99 is returned.
                error = e1.Message;
                ToastsManager.toastsInformation(error, 5000);
            }

            return -99;
        }

        private int doPopupNotice(MainFormArgs e, out string error)
        {
            error = String.Empty;
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new doPopupNoticeDelegate(doPopupNotice), new object[] { e, error });
                }
                // A new list replaces GlobalValue.PopupNotices only when it has at least one item;
                // a null, empty or wrongly typed param1 keeps the earlier list, and that list is
                // still shown.
                var items = e.param1 as List<MELTETIX.ModooPos.App.model.openapi.acct.data.PopupItemData>;

                if ((items?.Count ?? 0) > 0)
                {
                    GlobalValue.PopupNotices = items;
                }
                PopupNoticeManager.showPopupNotice(_dao);
                return 0;
            }
            catch (Exception e1)
            {
                error = e1.Message;
                ToastsManager.toastsInformation(error, 5000);
            }
            return -99;
        }

        //주문서버 연동
        public void OnRmsNotification(MELTETIX.ModooPos.App.model.orderServer.Request request)
        {
            // Marshals to the UI thread and returns after the synchronous Invoke. The window is
            // brought to the top before cmd is checked, even for commands that match neither
            // branch. A null request throws at request.cmd, and the catch-all swallows it.
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new OnRmsAppNotificationDelegate(OnRmsNotification), new object[] { request });
                    return;
                }
                windowBringToTop();
                // The cmd match is exact and case-sensitive. If the request is not the matching
                // subclass, the as-cast passes null to the handler.
                if (string.Compare(request.cmd, "place_order") == 0)
                {
                    onRmsNewOrder(request as model.orderServer.RequestPlaceOrder);
                }
                else if (string.Compare(request.cmd, "cancel_order") == 0)
                {
                    onRmsCancelOrder(request as model.orderServer.RequestCancelOrder);
                }
            }
            catch (Exception)
            {
                // do nothing
            }
        }
        #endregion
    }
}
