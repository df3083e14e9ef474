/*
 * Manages the main form's link to an order server and the requests sent over it, along with a few
 * UI helpers and the handling of delivery-agency notifications. initOrderServer first tears down
 * any existing client through closeOrderServer, then builds a new OrderSocketClient, attaches the
 * form's handlers and connects using the configured host and port. The request methods
 * (getClientOrder, getOrder, getStatusRaw, getStatusGoods) all go through the shared
 * _orderSocketClient field. Each follows the same pattern: a mode check, the request, then on
 * failure either an information toast for a timeout or a warning toast plus a log entry, returning
 * null. OnDeliveryAgencyNotification moves to the UI thread, parses a JSON notification, builds a
 * toast and sound, and refreshes the stored call, then informs the order POS side and the sub-main
 * screen.
 */
using DeliveryAgency.Model;
using DeliveryAgency.TurtleTool;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.Library.UIControls.form;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        /// <summary>
        /// Order Server 초기화
        /// </summary>
        private int initOrderServer()
        {
            // The timer is switched off first and only switched back on after a new client is
            // built and ConnectIp returns without throwing, so on the "not enabled" (1) and
            // exception (-99) paths it stays disabled.
            orderServerTimer.Enabled = false;

            // Unsubscribing and disposing any previous client before building a new one means
            // repeated calls do not leave an old client alive or stack a second set of handlers on
            // the form.
            closeOrderServer();

            try
            {
                // Both conditions are required. Otherwise the method returns 1, and the client
                // normally stays null because closeOrderServer has just cleared it.
                if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion() && GlobalValue.UseOrderServer)
                {
                    // The client is constructed with the "^EOM^" string, and every later call in
                    // this file reaches the server through this field.
                    _orderSocketClient = new OrderSocketClient("^EOM^");
                    // All handlers are attached before ConnectIp is called, so events the client
                    // raises from the moment of connecting, such as EventConnected, already reach
                    // the form.
                    _orderSocketClient.EventError += new ErrorHandler(onOrderServerErrorHandler);
                    _orderSocketClient.EventLockTable += new LockTableHandler(onOrderServerLockTableHandler);
                    _orderSocketClient.EventUnlockTable += new UnlockTableHandler(onOrderServerUnlockTableHandler);
                    _orderSocketClient.EventPlaceOrder += new PlaceOrderHandler(onOrderServerPlaceOrderHandler);
                    _orderSocketClient.EventPlacedOrder += new PlacedOrderHandler(onOrderServerPlacedOrderHandler);
                    _orderSocketClient.EventUpdateOrder += new UpdateOrderHandler(onOrderServerUpdateOrderHandler);
                    _orderSocketClient.EventUpdatedOrder += new UpdatedOrderHandler(onOrderServerUpdatedOrderHandler);
                    _orderSocketClient.EventUpdateOrderItem += new UpdateItemOrderHandler(onOrderServerUpdateOrderItemHandler);
                    _orderSocketClient.EventCancelOrder += new CancelOrderHandler(onOrderServerCancelOrderHandler);
                    _orderSocketClient.EventCompleteOrder += new CompleteOrderHandler(onOrderServerCompleteOrderHandler);
                    _orderSocketClient.EventGetOrder += new GetOrderHandler(onOrderServerGetOrderHandler);
                    _orderSocketClient.EventGetStatus += new GetStatusHandler(onOrderServerGetStatusHandler);
                    _orderSocketClient.EventCallStaff += new CallStaffHandler(onOrderServerCallStaffHandler);
                    _orderSocketClient.EventNumberOrder += new NumberOrderHandler(onOrderServerNumberOrderHandler);
                    _orderSocketClient.EventHeartbeat += new HeartbeatHandler(onOrderServerHeartbeatHandler);
                    _orderSocketClient.EventStatusChange += new StatusChangeHandler(onOrderServerStatusChangeHandler);
                    _orderSocketClient.EventGetMainPos += new EventGetMainPosHandler(onOrderServerGetMainPosHandler);
                    _orderSocketClient.EventUpdateGoods += new UpdateGoodsHandler(onOrderServerUpdateGoodsHandler);
                    _orderSocketClient.EventChangeBusiness += new ChangeBusinessHandler(onOrderServerChangeBusiness);
                    _orderSocketClient.EventRequestReceipt += new EventRequestReceiptHandler(onRequestReceipt);
                    _orderSocketClient.EventConnected += new ConnectedHandler(onOrderServerConnectedHandler);
                    _orderSocketClient.EventDisconnected += new DisconnectedHandler(onOrderServerDisconnectedHandler);

                    // Host and port come from Settings.Data.operation_management; the third
                    // argument is passed as the literal "mainPos".
                    _orderSocketClient.ConnectIp(Settings.Data.operation_management.order_server, Settings.Data.operation_management.order_server_port, "mainPos");

                    orderServerTimer.Enabled = true;

                    // A return of 0 only means the client was created and the connect call
                    // returned; the outcome of the connection arrives later through the
                    // connected/disconnected handlers.
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Order Server", ex);
                // Any exception while building or connecting yields -99 with the timer still
                // disabled; the partly built client is left in the field for the next
                // closeOrderServer call.
                return -99;
            }
        }

        /// <summary>
        /// Order Server 닫기
        /// </summary>
        private void closeOrderServer()
        {
            try
            {
                if (_orderSocketClient != null)
                {
                    // Each removal builds a new delegate, which still detaches the handler
                    // attached earlier because delegate removal matches by target object and
                    // method, not by instance.
                    _orderSocketClient.EventError -= new ErrorHandler(onOrderServerErrorHandler);
                    _orderSocketClient.EventLockTable -= new LockTableHandler(onOrderServerLockTableHandler);
                    _orderSocketClient.EventUnlockTable -= new UnlockTableHandler(onOrderServerUnlockTableHandler);
                    _orderSocketClient.EventPlaceOrder -= new PlaceOrderHandler(onOrderServerPlaceOrderHandler);
                    _orderSocketClient.EventPlacedOrder -= new PlacedOrderHandler(onOrderServerPlacedOrderHandler);
                    _orderSocketClient.EventUpdateOrder -= new UpdateOrderHandler(onOrderServerUpdateOrderHandler);
                    _orderSocketClient.EventUpdatedOrder -= new UpdatedOrderHandler(onOrderServerUpdatedOrderHandler);
                    _orderSocketClient.EventCancelOrder -= new CancelOrderHandler(onOrderServerCancelOrderHandler);
                    _orderSocketClient.EventCompleteOrder -= new CompleteOrderHandler(onOrderServerCompleteOrderHandler);
                    _orderSocketClient.EventGetOrder -= new GetOrderHandler(onOrderServerGetOrderHandler);
                    _orderSocketClient.EventGetStatus -= new GetStatusHandler(onOrderServerGetStatusHandler);
                    _orderSocketClient.EventCallStaff -= new CallStaffHandler(onOrderServerCallStaffHandler);
                    _orderSocketClient.EventNumberOrder -= new NumberOrderHandler(onOrderServerNumberOrderHandler);
                    _orderSocketClient.EventStatusChange -= new StatusChangeHandler(onOrderServerStatusChangeHandler);
                    _orderSocketClient.EventGetMainPos -= new EventGetMainPosHandler(onOrderServerGetMainPosHandler);
                    _orderSocketClient.EventUpdateGoods -= new UpdateGoodsHandler(onOrderServerUpdateGoodsHandler);
                    _orderSocketClient.EventChangeBusiness -= new ChangeBusinessHandler(onOrderServerChangeBusiness);
                    _orderSocketClient.EventRequestReceipt -= new EventRequestReceiptHandler(onRequestReceipt);
                    _orderSocketClient.EventHeartbeat -= new HeartbeatHandler(onOrderServerHeartbeatHandler);
                    _orderSocketClient.EventConnected -= new ConnectedHandler(onOrderServerConnectedHandler);
                    _orderSocketClient.EventDisconnected -= new DisconnectedHandler(onOrderServerDisconnectedHandler);

                    // The field is nulled after Dispose so that the null checks in the request
                    // methods treat the server as absent from then on.
                    _orderSocketClient.Dispose();
                    _orderSocketClient = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so initOrderServer goes on to build a new
                // client even if teardown failed.
                Log.Error("Order Server", ex);
            }
        }

        /// <summary>
        /// 클라이언트 주문정보 호출
        /// </summary>
        /// <param name="to_device_id"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public List<PlaceOrderData> getClientOrder(string to_product_code, string to_device_id, out string error)
        {
            // The error stays empty on every path that returns orders, so callers can test it to
            // tell failure from an empty result.
            error = string.Empty;

            try
            {
                // In order-POS mode no request is made and null is returned.
                if (GlobalValue.IsOrderPosMode)
                    return null;

                // When the setting is off or no client exists, execution falls through to the
                // final return, giving an empty list rather than null. Null is reserved for
                // failures and order-POS mode.
                if (Settings.Data.operation_management.use_order_server && _orderSocketClient != null)
                {
                    ResponseGetClientOrder responseGetClientOrder = _orderSocketClient.getClientOrder(to_product_code, to_device_id);
                    if (false == Response.isSuccess(responseGetClientOrder))
                    {
                        // A null response is treated as status -1 with a fallback message, so the
                        // checks and the formatted error below never dereference null.
                        int status = responseGetClientOrder?.status ?? -1;
                        string message = responseGetClientOrder?.message ?? "알수 없는 오류";
                        // Only status 400 with a message of exactly "timeout" (case-sensitive
                        // compare) takes this quieter path: a 5-second information toast and no
                        // log entry.
                        if (status == 400 && string.Compare("timeout", message) == 0)
                        {
                            error = "미주문 정보요청 응답을 확인 할 수 없습니다.\r\n클라이언트를 확인 하십시오.";

                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(error, 5000);

                            return null;
                        }

                        // Any other failure is shown as a 10-second warning and logged. For
                        // example, status 500 with message "busy" produces the prefix text, a line
                        // break, and "500 - busy".
                        error = string.Format("클라이언트 주문정보 호출 오류\r\n{0} - {1}", responseGetClientOrder?.status, responseGetClientOrder?.message);

                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(error, 10000);

                        Log.Error(error);

                        return null;
                    }

                    // A successful response without an orders list still yields an empty list,
                    // keeping null meaning "failed".
                    return responseGetClientOrder.orders ?? new List<PlaceOrderData>();
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();

                Log.Error(ex);

                return null;
            }

            return new List<PlaceOrderData>();
        }

        /// <summary>
        /// 메인포스 주문정보 호출
        /// </summary>
        /// <param name="floor_id"></param>
        /// <param name="table_id"></param>
        /// <param name="order_uuid"></param>
        /// <param name="order_no"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public ResponseGetOrder getOrder(string floor_id, string table_id, string order_uuid, string order_no, out string error)
        {
            // Same contract as getClientOrder: an empty error on success, and null for every
            // non-success outcome.
            error = string.Empty;
            try
            {
                // Only non-main-POS instances send this request; the main POS itself always gets
                // null.
                if (GlobalValue.IsMainPosMode)
                    return null;

                if (_orderSocketClient != null)
                {
                    // Besides the lookup keys, the request is addressed with "main_pos" and an
                    // empty final argument.
                    ResponseGetOrder responseGetOrder = _orderSocketClient.getOrder(floor_id, table_id, order_uuid, order_no, "main_pos", string.Empty);
                    if (false == Response.isSuccess(responseGetOrder))
                    {
                        int status = responseGetOrder?.status ?? -1;
                        string message = responseGetOrder?.message ?? "알수 없는 오류";
                        // A timeout gets the same split as above: a 5-second information toast
                        // with no logging, while other failures get a 10-second warning and a log
                        // entry.
                        if (status == 400 && string.Compare("timeout", message) == 0)
                        {
                            error = "정보정보 요청의 응답을 확인 할 수 없습니다.\r\n메인포스를 확인 하십시오.";

                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(error, 5000);

                            return null;
                        }

                        error = string.Format("메인포스 주문정보 호출 오류\r\n{0} - {1}", responseGetOrder?.status, responseGetOrder?.message);

                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(error, 10000);

                        Log.Error(error);
                        return null;
                    }

                    // The whole response is returned so callers such as getOrderRaw can pick out
                    // the part they need.
                    return responseGetOrder;
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Log.Error(ex);
            }

            // Reached when no client exists, which leaves error empty, or after an exception,
            // which leaves the exception text in error.
            return null;
        }

        /// <summary>
        /// Asks the main POS for its status with an empty third argument; getOrderRaws goes through
        /// this method. Non-main-POS only, with null on any failure.
        /// </summary>
        public ResponseGetStatus getStatusRaw(out string error)
        {
            error = string.Empty;
            try
            {
                if (GlobalValue.IsMainPosMode)
                    return null;

                if (_orderSocketClient != null)
                {
                    // The null-conditional here is redundant with the check above, but harmless.
                    ResponseGetStatus responseGetStatus = _orderSocketClient?.getStatus("main_pos", "", "");
                    if (false == Response.isSuccess(responseGetStatus))
                    {
                        int status = responseGetStatus?.status ?? -1;
                        string message = responseGetStatus?.message ?? "알수 없는 오류";
                        // Timeouts give a 5-second information toast without logging; other
                        // failures give a 10-second warning and a log line.
                        if (status == 400 && string.Compare("timeout", message) == 0)
                        {
                            error = "메인포스의 주문리스트 정보를 가져올 수 없습니다.";

                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(error, 5000);

                            return null;
                        }

                        error = string.Format("메인포스 주문리스트 가져오기 호출 오류\r\n{0} - {1}", responseGetStatus?.status, responseGetStatus?.message);

                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(error, 10000);

                        Log.Error(error);
                        return null;
                    }

                    return responseGetStatus;
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Identical to getStatusRaw except that "goods" is passed as the third argument to
        /// getStatus, and the toast texts refer to goods status.
        /// </summary>
        public ResponseGetStatus getStatusGoods(out string error)
        {
            error = string.Empty;
            try
            {
                if (GlobalValue.IsMainPosMode)
                    return null;

                if (_orderSocketClient != null)
                {
                    ResponseGetStatus responseGetStatus = _orderSocketClient?.getStatus("main_pos", string.Empty, "goods");
                    if (false == Response.isSuccess(responseGetStatus))
                    {
                        int status = responseGetStatus?.status ?? -1;
                        string message = responseGetStatus?.message ?? "알수 없는 오류";
                        // Timeouts are shown briefly and not logged; other failures are warned
                        // about for 10 seconds and logged.
                        if (status == 400 && string.Compare("timeout", message) == 0)
                        {
                            error = "메인포스의 상품 상태 정보를 가져올 수 없습니다.";

                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(error, 5000);

                            return null;
                        }

                        error = string.Format("메인포스 상품 상태 정보 가져오기 호출 오류\r\n{0} - {1}", responseGetStatus?.status, responseGetStatus?.message);

                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(error, 10000);

                        Log.Error(error);
                        return null;
                    }

                    return responseGetStatus;
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// A thin wrapper around getOrder.
        /// </summary>
        public PlaceOrderRawData getOrderRaw(string floor_id, string table_id, string order_uuid, string order_no, out string error)
        {
            error = string.Empty;
            try
            {
                // Unwraps order_raw, giving null whenever getOrder returns null. getOrder's error
                // text passes straight through the out parameter.
                return getOrder(floor_id, table_id, order_uuid, order_no, out error)?.order_raw;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// An alias for getStatusRaw; the catch only matters if that call throws past its own
        /// handler.
        /// </summary>
        public ResponseGetStatus getOrderRaws(out string error)
        {
            error = string.Empty;
            try
            {
                return getStatusRaw(out error);
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Log.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns 0 both when the adjuster is reinitialised and when none exists; -99 means
        /// initialize threw, and that exception is not logged.
        /// </summary>
        private int RelocationReSizeAdjuster(MainFormArgs e)
        {
            try
            {
                if (mRelocationReSizeAdjuster != null)
                {
                    mRelocationReSizeAdjuster.initialize();
                }

                return 0;
            }
            catch(Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// ListView 재조정 데이터 갱신
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="resize"></param>
        public void updateRelocationReSizeAdjusterListViewData(ListView listView, bool resize)
        {
            // Does nothing when no adjuster exists. The list view's data is always refreshed
            // first, and a layout pass with resize(false) follows only when resize is true.
            mRelocationReSizeAdjuster?.updateListViewData(listView);

            if(resize)
            {
                mRelocationReSizeAdjuster?.resize(false);
            }
        }

        /// <summary>
        /// A thread-safe visibility setter. Calls from other threads are re-sent to the UI thread,
        /// and any exception is swallowed so callers never see one.
        /// </summary>
        public void setVisibleControl(Control control, bool visible)
        {
            try
            {
                // The method re-enters itself through Invoke on the UI thread. The return keeps
                // the calling thread from touching the control as well.
                if(InvokeRequired)
                {
                    Invoke(new setVisibleControlDelegate(setVisibleControl), new object[] { control, visible });
                    return;
                }

                control.Visible = visible;
            }
            catch(Exception ex)
            { 
            }
        }

        /// <summary>
        /// Convenience wrapper that routes the action bar panel through the thread-safe setter.
        /// </summary>
        public void setVisibleActionBar(bool visible)
        {
            setVisibleControl(panelActionBar, visible);
        }

        public void updateMyBellVersionInformation(string version, string name, string product, string deliveryAgency)
        {
            // Same marshalling pattern as setVisibleControl, but without a try/catch, so
            // exceptions from Invoke or the label updates reach the caller.
            if(InvokeRequired)
            {
                Invoke(new updateMyBellVersionInformationDelegate(updateMyBellVersionInformation), new object[] { version, name, product, deliveryAgency });
                return;
            }

            labelVersionType.Text = version;
            labelShopName.Text = name;
            // labelProduct shows the deliveryAgency argument, while labelDeliveryAgency itself is
            // blanked on the next line.
            labelProduct.Text = deliveryAgency;

            labelDeliveryAgency.Text = string.Empty;

            // The labels are repositioned after their texts change, so each one starts at the
            // current right edge of the label before it.
            labelDeliveryAgency.Left = labelVersionType.Right;
            labelDeliveryAgencyBankInformation.Left = labelProduct.Right;
        }

        ////////////////////////////////////////////////////////////////////////
        #region KT Open Api

        public void OnDeliveryAgencyNotification(string jsonNotification)
        {
            try
            {
                // Notifications may arrive off the UI thread. They are re-sent through Invoke
                // because everything below touches forms, toasts and the sub-main screen.
                if(InvokeRequired)
                {
                    Invoke(new OnDeliveryAgencyNotificationDelegate(OnDeliveryAgencyNotification), new object[] { jsonNotification });
                    return;
                }

                // The window is brought forward before the JSON is parsed, so this happens even
                // for notifications that later produce no message.
                if(QUADARIO.CydeNia.App.Utils.SettingPopUp.isEnabledPopUpDeliveryAgency())
                {
                    windowBringToTop();
                }

                bool gridRefresh = false;
                bool subMainRefresh = false;
                // Malformed JSON throws and ends in the empty catch. A JSON null deserialises to
                // null, and then nothing further happens.
                DataNotification dataNotification = JsonConvert.DeserializeObject<DataNotification>(jsonNotification);
                if (dataNotification != null)
                {
                    // A null message means no toast is shown; branches that never set the message,
                    // such as a "notice" without contents, stay silent.
                    var toastsType = FormToasts.ToastsType.Notice;
                    string message = null;

                    // Type names are matched case-insensitively, and each branch decides the
                    // message, toast type, sound and whether the grid needs refreshing.
                    if (string.Compare(dataNotification.type, "deliveryAssign", true) == 0)
                    {
                        // 주문 상태 여부 변경에 대해 처리 함. 
                        // 콜번호가 없는 상태에서 배달대행 콜번호 할당하여 콜번호 할당하는 경우 배달대행 상태가 None인 상태에서는 OnNextDelivery 발생하지 않아
                        // UI에 알림없이 주문정보에는 status false 가 반환됨.
                        string statusCompare = !string.IsNullOrEmpty(dataNotification.agency) && string.Compare(dataNotification.agency, TurtleToolMapper.NAME) == 0 ? "false" : "true";

                        // statusCompare inverts what counts as "assigned": for the agency equal to
                        // TurtleToolMapper.NAME a status of "false" means assigned, and for every
                        // other agency or an empty agency "true" does.
                        message = "주문번호 : " + dataNotification.orderNumber + "\r\n";
                        // This comparison is case-sensitive. For example, with another agency a
                        // status of "True" does not match "true" and is reported as a cancelled
                        // assignment with a warning toast.
                        if (string.Compare(dataNotification.status, statusCompare, false) == 0)
                        {
                            message += "배달대행 기사 배정 되었습니다.";

                            SoundManager.playSoundDeliveryAssign(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                        else
                        {
                            message += "배달대행 기사 배정이 취소 되었습니다.";

                            toastsType = FormToasts.ToastsType.Warning;

                            SoundManager.playSoundDeliveryChangeAssign(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }

                        gridRefresh = true;
                    }
                    else if (string.Compare(dataNotification.type, "deliveryComplete", true) == 0)
                    {
                        // Besides the toast, this type can trigger the automatic order completion
                        // further down.
                        message = "주문번호 : " + dataNotification.orderNumber + "\r\n배달완료 되었습니다.";

                        SoundManager.playSoundDeliveryComplete(Settings.DefaultDeliveryAgencyUseNotificationSound);

                        gridRefresh = true;
                    }
                    else if (string.Compare(dataNotification.type, "deliveryPickup", true) == 0)
                    {
                        // Appending to a null string in C# just yields the appended text, so +=
                        // behaves like = here.
                        message += "주문번호 : " + dataNotification.orderNumber + "\r\n픽업 되었습니다.";

                        gridRefresh = true;
                    }
                    else if (string.Compare(dataNotification.type, "deliveryRegister", true) == 0)
                    {
                        message += "주문번호 : " + dataNotification.orderNumber + "\r\n배달대행 호출 접수 되었습니다.";

                        SoundManager.playSoundDeliveryRegister(Settings.DefaultDeliveryAgencyUseNotificationSound);

                        gridRefresh = true;
                    }
                    else if (string.Compare(dataNotification.type, "deliveryCardApproval", true) == 0)
                    {
                        // The payment notice is raised before the message is built, and the sound
                        // depends on payment.status: "approve" and "cancel" each have one, while
                        // any other status plays none.
                        noticeDeliveryAgencyPayment(dataNotification.payment);

                        message += "주문번호 : " + dataNotification.orderNumber + "\r\n결제 되었습니다."; 

                        if (string.Compare(dataNotification.payment.status, "approve", true) == 0)
                        {
                            SoundManager.playSoundCompletePayment(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                        else if (string.Compare(dataNotification.payment.status, "cancel", true) == 0)
                        {
                            SoundManager.playSoundCancelPayment(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }

                        gridRefresh = true;
                    }
                    else if (string.Compare(dataNotification.type, "extraCharge", true) == 0)
                    {
                        // The "###,0" format adds group separators, for example 3500 becomes
                        // "3,500", followed by the won suffix.
                        message += "배달대행사 할증료가 변경되었습니다.\r\n" + dataNotification.valueInt.ToString("###,0") + "원";

                        noticeDeliveryAgencyExtraCharge(dataNotification.valueInt);

                        // A positive surcharge is shown as Information, while zero or negative
                        // stays Notice.
                        toastsType = dataNotification.valueInt > 0 ? FormToasts.ToastsType.Information : FormToasts.ToastsType.Notice;

                        SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                    }
                    else if (string.Compare(dataNotification.type, "deliveryManStatus", true) == 0)
                    {
                        string status = string.Empty;
                        // A valueInt of 0 means the text status in valueString is shown as is;
                        // otherwise the number is shown as minutes, for example 15 becomes "15분".
                        if (dataNotification.valueInt == 0)
                        {
                            status = dataNotification.valueString;
                        }
                        else
                        {
                            status = dataNotification.valueInt.ToString() + "분";
                        }

                        message += "배달원 상태가 변경 되었습니다.\r\n" + status;

                        noticeDeliveryAgencyWait(dataNotification.valueInt, status);

                        toastsType = FormToasts.ToastsType.Information;

                        SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                    }
                    else if (string.Compare(dataNotification.type, "notice", true) == 0)
                    {
                        // Without a notice object no message is set, so neither a toast nor a
                        // sound follows.
                        if (dataNotification.notice != null)
                        {
                            message += "배달대행 공지사항 : " + dataNotification.notice.contents;

                            SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                        }
                    }
                    else if (string.Compare(dataNotification.type, "deposit", true) == 0)
                    {
                        message += "배달대행사 예치금 " + dataNotification.valueInt.ToString("###,0") + "원";

                        noticeDeliveryAgencyDeposit(dataNotification.valueInt);

                        toastsType = FormToasts.ToastsType.Information;

                        SoundManager.playSoundNotice(Settings.DefaultDeliveryAgencyUseNotificationSound);
                    }

                    // Only the assign, complete, pickup, register and card-approval types reach
                    // this refresh; surcharge, courier status, notice and deposit updates skip it.
                    if (gridRefresh == true)
                    {
                        DeliveryAgencyCall deliveryAgencyCall = null;
                        // Fetches the current call record from the delivery agency using the login
                        // ID, the default agency ID and the order and call numbers from the
                        // notification.
                        ApiResult res = GlobalValue.DeliveryAgencyManager.call_get<DeliveryAgencyCall>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID,
                            dataNotification.orderNumber, dataNotification.callNumber, null, out deliveryAgencyCall);

                        if (deliveryAgencyCall != null)
                        {
                            // The local copy is saved only when the agency returned a record.
                            _dao.SaveDeliveryAgencyCall(deliveryAgencyCall);
                        }

                        subMainRefresh = true;

                        // The order number is taken from the fetched record when there is one, and
                        // otherwise from the notification.
                        string orderNo = deliveryAgencyCall?.ORDER_NO ?? dataNotification.orderNumber;

                        // An order-POS instance sends an update request, while a main POS that has
                        // order POSes sends an "updated" notice. Both are tagged "delivery".
                        if (GlobalValue.IsOrderPosMode)
                        {
                            OrderUtils.sendUpdateOrder(orderNo, "delivery");
                        }
                        else if (GlobalValue.HasOrderPos)
                        {
                            OrderUtils.sendUpdatedOrder(orderNo, "delivery");
                        }
                    }

                    if (string.IsNullOrEmpty(message) == false)
                    {
                        // The toast is shown for 5 seconds, after the sound has already played in
                        // the branch above.
                        ToastsManager.toastsShow(toastsType, message, 5000);
                    }

                    // Automatic completion runs only for "deliveryComplete" with the setting on,
                    // after the grid refresh and toast, so the stored call already reflects the
                    // completion.
                    if (Settings.DefaultDeliveryAgencyUseAutoOrderComplete && string.Compare(dataNotification.type, "deliveryComplete", true) == 0)
                    {
                        orderComplete(dataNotification.orderNumber, true);
                        updateDeliveryAgencyStatus(true);

                        subMainRefresh = true;

                        if (GlobalValue.IsOrderPosMode)
                        {
                            // Unlike the refresh above, these messages pass null instead of
                            // "delivery" as the second argument.
                            OrderUtils.sendUpdateOrder(dataNotification.orderNumber, null);
                        }
                        else if (GlobalValue.HasOrderPos)
                        {
                            OrderUtils.sendUpdatedOrder(dataNotification.orderNumber, null);
                        }
                    }

                    // The sub-main screen is updated once at the end, whichever paths requested
                    // it, and only when it exists.
                    if (subMainRefresh && _subMain != null)
                    {
                        _subMain.ISM_Show_OrderDelivery();
                        _subMain.ISM_OnDeliveryAgencyNotification(dataNotification);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion



    }
}
