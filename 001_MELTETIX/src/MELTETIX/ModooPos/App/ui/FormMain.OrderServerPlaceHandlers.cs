/*
 * Handles three kinds of request from the order server on the main form: a new order, a
 * placed-order notice and an order update. Each handler first re-invokes itself on the UI thread
 * when it is called from another thread. It then checks the request and passes the work to
 * OrderUtils, OrderPosUtils or the shared _dao. Finally it shows toasts, refreshes the order list
 * through MainFormEvents and returns a Response whose status code is 200 (handled or nothing to
 * do), 400 (rejected or failed step) or 500 (exception or unknown state). Settings and GlobalValue
 * flags decide which optional steps run, such as toasts, deleting call history, printing and
 * bringing the window forward.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using log4net.Repository;
using log4net;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.setting;
using MELTETIX.Library.UIControls.form;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        /// <summary>
        /// Receives a new-order request. Early exits and exceptions build their reply with
        /// createResponsePlaceOrder. Otherwise the reply is whatever the multi-order sync job or
        /// onPlaceOrder produced, so it can be null when the job gives no ResponsePlaceOrder back.
        /// </summary>
        public Response onOrderServerPlaceOrderHandler(RequestPlaceOrder requestPlaceOrder)
        {
            try
            {
                // The order server can call this from a worker thread. Invoke runs the same method
                // on the UI thread and waits, so the caller gets that call's Response and the rest
                // of the body only ever runs on the UI thread.
                if (InvokeRequired)
                {
                    return (Response)Invoke(new onOrderServerPlaceOrderHandlerDelegate(onOrderServerPlaceOrderHandler), requestPlaceOrder);
                }

                // A null request, a null orders list and an empty list all count as zero orders.
                // The reply is 200 rather than an error, so the sender treats the request as
                // handled.
                if ((requestPlaceOrder?.orders?.Count ?? 0) < 1)
                {
                    Log.Error($"주문 접수 서버 : 주문 정보를 확인 할 수 없습니다.(-1)");
                    return Response.createResponsePlaceOrder(requestPlaceOrder, null, 200, "주문 정보 없음.");
                }

                // An exact, case-sensitive match on "rms_server" sends the whole request to
                // onRmsNewOrder. That path also skips the screen switch and window raise further
                // down.
                if (String.Compare(requestPlaceOrder.from_product_code, "rms_server") == 0)      // rms-server 요청 시
                {
                    return onRmsNewOrder(requestPlaceOrder);
                }

                Response responsePlaceOrder;

                // Stays null unless one of the paths below sets it. Null is then passed as is to
                // ShowHidePanelWithMode.
                ORDER_LIST_MODE? orderListMode = null;

                // Two or more orders in one request go through doSyncPlaceOrders inside a waiting
                // dialog. Exactly one order goes straight to onPlaceOrder.
                if (requestPlaceOrder.orders.Count > 1) // 배민의 경우 다수의 주문이 들어 올 수 있다.
                {
                    // The int result carries two things. A negative value means failure, with the
                    // text in errMsg. A value of zero or more is read as the ORDER_LIST_MODE to
                    // show. The reply object comes back through outJobData in both cases.
                    int ret = UiUtils.doWatingDialogJob(this, doSyncPlaceOrders, requestPlaceOrder, 0, $"동기화 필요한 주문을 처리 중입니다. \r\n잠시만 기다려 주십시오.", out string errMsg /*AsyncDoJob로직 중 메세지(Error)*/, out object outJobData /*AsyncDoJob로직 중 리턴값*/);
                    if (ret < 0)
                    {
                        ToastsManager.toastsWarning(errMsg, 10000);
                        Log.Error(errMsg);
                    }
                    else
                    {
                        try
                        {
                            // The non-negative job result is used directly as the list mode. For
                            // example, a result of 0 selects the enum member whose value is 0.
                            orderListMode = (ORDER_LIST_MODE?)ret;
                        }
                        catch (Exception e)
                        {
                            Log.Error(e);
                            orderListMode = null;
                        }

                        ToastsManager.toastsInformation("주문 동기화를 완료 하였습니다.", 5000);
                    }
                    
                    // Runs whether the job failed or not. If outJobData is null or of another
                    // type, the "as" cast gives null and null is returned to the server.
                    responsePlaceOrder = outJobData as ResponsePlaceOrder;
                }
                else
                {
                    // Only the first order and the first raw order are used. A null order_raws
                    // list passes a null raw order on to onPlaceOrder.
                    bool isKiosk = OrderUtils.isFromKiosk(requestPlaceOrder);
                    responsePlaceOrder = onPlaceOrder(requestPlaceOrder, requestPlaceOrder.orders.FirstOrDefault(), requestPlaceOrder.order_raws?.FirstOrDefault(), isKiosk, out orderListMode);
                }

                // Left false if the form check below throws, so no screen switch happens in that
                // case.
                bool gotoOrderList = false;

                try
                {
                    FormOrderTabShop formOrderTabShop = mpActiveChildFrm as FormOrderTabShop;

                    FormOrderTabDelivery formOrderTabDelivery = mpActiveChildFrm as FormOrderTabDelivery;

                    // True only when the active child form is neither the shop order tab nor the
                    // delivery order tab, which includes the case where no child form is active.
                    // The user is then moved to the order list.
                    gotoOrderList = formOrderTabShop == null && formOrderTabDelivery == null;
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }

                // The UI thread is busy inside this handler, so the queued Invoke can only run
                // after the handler returns. The response is therefore sent before the screen
                // changes or the window is raised.
                Task.Run(() =>
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        // Switches to the order panel with the mode chosen above, but only when
                        // the user was elsewhere and _subMain exists.
                        if (gotoOrderList && _subMain != null)
                        {
                            // 주문 탭으로 화면 전환
                            ShowHidePanelWithMode(GetChildPanelForm(), false, orderListMode);
                        }

                        // The window is brought to the front only when the pop-up setting for the
                        // order app is on.
                        if (SettingPopUp.isEnabledPopUpOrderApp())
                        {
                            windowBringToTop();
                        }
                    }));
                });

                return responsePlaceOrder;
            }
            catch (Exception e)
            {
                // Any exception is logged, shown as a 10-second error toast and returned as a 500
                // reply with the exception message.
                Log.Error("OrderServer", e);
                ToastsManager.toastsError(e.Message, 10000);
                return Response.createResponsePlaceOrder(requestPlaceOrder, null, 500, e.Message);
            }
        }

        /// <summary>
        /// Receives a notice that an order was already placed. It only has an effect in order-POS
        /// mode, where an order received early can be sent back by the server after acceptance and
        /// must replace the local copy.
        /// </summary>
        public Response onOrderServerPlacedOrderHandler(RequestPlacedOrder requestPlacedOrder)
        {
            try
            {
                // Same UI-thread marshalling as the new-order handler. The caller blocks until the
                // UI thread has built the Response.
                if (InvokeRequired)
                {
                    return (Response)Invoke(new onOrderServerPlacedOrderHandlerDelegate(onOrderServerPlacedOrderHandler), requestPlacedOrder);
                }

                // Outside order-POS mode nothing is done, and the reply at the end of the method
                // is 200 "처리대상 없음".
                if (GlobalValue.IsOrderPosMode)
                {
                    //Order Pos에서는 주문이 접수되지 않고 미리 받을 수 있어 접수된 후 서버에서 다시 보내는 경우도 있다.
                    if (string.IsNullOrEmpty(requestPlacedOrder.to_product_code) ||
                        String.Compare("order_pos", requestPlacedOrder.to_product_code) == 0)
                    {
                        // Both order_no and order_uuid must be present. A missing value is
                        // answered with 200 and a no-order message rather than an error. A request
                        // addressed to another product skips this block and still gets the 200
                        // success reply below.
                        if (string.IsNullOrEmpty(requestPlacedOrder.order?.order_no) ||
                            string.IsNullOrEmpty(requestPlacedOrder.order?.order_uuid))
                        {
                            return Response.createResponseT(requestPlacedOrder, 200, "주문 정보 없음.");
                        }

                        // 포스로 전송한다.
                        int ret = OrderPosUtils.doReplacePlaceOrderRaw(this, _dao, requestPlacedOrder.order_raw, requestPlacedOrder.from_floor_id, requestPlacedOrder.from_table_id, requestPlacedOrder.order.order_uuid, requestPlacedOrder.order.order_no, out string errMsg2);
                        // A negative result from doReplacePlaceOrderRaw is shown as a toast and
                        // returned as 400 with its message. On success, the order list is
                        // refreshed with all-null arguments.
                        if (ret < 0)
                        {
                            ToastsManager.toastsError(errMsg2, 10000);
                            return Response.createResponseT(requestPlacedOrder, 400, errMsg2);
                        }
                        else
                        {
                            // 기본 정보를 업데이트 한다.
                            MainFormEvents.UpdateOrderList(null, null, null);
                        }
                    }

                    return Response.createResponseT(requestPlacedOrder, 200, "성공");
                }

                return Response.createResponseT(requestPlacedOrder, 200, "처리대상 없음");
            }
            catch (Exception e)
            {
                // Any exception gives a logged error, a 10-second toast and a 500 reply with the
                // exception message.
                Log.Error(e);
                ToastsManager.toastsError(e.Message, 10000);
                return Response.createResponseT(requestPlacedOrder, 500, e.Message);
            }
        }

        /// <summary>
        /// Receives an order update. Requests from "order_pos" replace or delete local orders from
        /// raw order data or commands. Any other source may only move an existing order to the
        /// "inComplete" payment, serving or cooking state. The finally block reports the update
        /// back on every exit, including errors.
        /// </summary>
        public Response onOrderServerUpdateOrderHandler(RequestUpdateOrder requestUpdateOrder)
        {
            // The Invoke check sits before the try block. A marshalled call therefore returns here
            // at once, and only the inner UI-thread call runs the finally block, so the update is
            // sent back only once.
            if (InvokeRequired)
            {
                return (Response)Invoke(new onOrderServerUpdateOrderHandlerDelegate(onOrderServerUpdateOrderHandler), requestUpdateOrder);
            }

            // Set to "delivery" or "delete" when an order-POS command succeeds. It stays null in
            // every other case and is passed on by the finally block.
            string msgOption = null;

            try
            {
                // An exact match on "order_pos" selects the order-POS branch. Every other sender,
                // including a null product code, goes to the status-update branch.
                if (string.Compare(requestUpdateOrder.from_product_code, "order_pos") == 0)
                {
                    //오더포스의 경우
                    if (!string.IsNullOrEmpty(requestUpdateOrder.message))
                    {
                        if (string.Compare("delivery", requestUpdateOrder.message) == 0)
                        {
                            //요청 메시지가 배달인 경우
                            int retDelivery = OrderUtils.replaceOrderDeliveryFromOrderPos(_dao, requestUpdateOrder.order_raw, out string errMsg);
                            if (retDelivery < 0)
                            {
                                return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                            }

                            msgOption = "delivery";
                        }
                        else if (string.Compare("delete", requestUpdateOrder.message) == 0)
                        {
                            //요청 메시지가 삭제인 경우
                            int ret =OrderPosUtils.doDeleteOrder(this, _dao, requestUpdateOrder.from_floor_id, requestUpdateOrder.from_table_id, null, requestUpdateOrder.order.order_no, out string errMsg);
                            if (ret < 0)
                            {
                                ToastsManager.toastsError(errMsg, 10000);
                                return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                            }

                            msgOption = "delete";
                        }
                    }
                    else
                    {
                        // Without a command, the raw order data is the full new state of the
                        // order, so it is required.
                        if (requestUpdateOrder.order_raw == null)
                        {
                            return Response.createResponseT(requestUpdateOrder, 400, "오더포스의 원본 주문정보를 확인할 수 없습니다.");
                        }

                        // The order is looked up by the UUID inside the raw data, not by order_no.
                        // Whether it is found decides between inserting a new order and handling a
                        // status change.
                        Order orderInfo = _dao.getOrder(new Hashtable() { { "ORDER_UUID", requestUpdateOrder.order_raw.order.ORDER_UUID } });

                        // The order is not known locally. It is stored through
                        // doReplacePlaceOrderRaw and then reported back as a placed order with
                        // sendPlacedOrder.
                        if (orderInfo == null)
                        {
                            PlaceOrderRawData requestPlaceOrderRaw = requestUpdateOrder.order_raw;

                            int ret = OrderPosUtils.doReplacePlaceOrderRaw(this, _dao, requestUpdateOrder.order_raw, requestUpdateOrder.from_floor_id, requestUpdateOrder.from_table_id, requestUpdateOrder.order_raw.order.ORDER_UUID, requestUpdateOrder.order.order_no, out string errMsg);
                            if (ret < 0)
                            {
                                ToastsManager.toastsError(errMsg, 10000);
                                return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                            }

                            // 주문 정보 전송
                            OrderUtils.sendPlacedOrder(requestUpdateOrder.order.order_no, true);
                        }
                        else
                        {
                            PlaceOrderRawData requestPlaceOrderRaw = requestUpdateOrder.order_raw;

                            // For a known order, the status in the raw data picks one of three
                            // paths: completed, canceled, or any other status.
                            if (OrderUtils.isCompletedOrder(requestPlaceOrderRaw.order.ORDER_STATUS))
                            {
                                int ret = OrderPosUtils.doReplacePlaceOrderRaw(this, _dao, requestUpdateOrder.order_raw, requestUpdateOrder.from_floor_id, requestUpdateOrder.from_table_id, requestUpdateOrder.order_raw.order.ORDER_UUID, requestUpdateOrder.order.order_no, out string errMsg);
                                if (ret < 0)
                                {
                                    ToastsManager.toastsError(errMsg, 10000);
                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }

                                // SIP에서 오는 전화가있는 경우
                                if (Settings.UseDidCallHistory)
                                {
                                    // 처리한 BELL 이력을 삭제한다.
                                    _dao.deleteTDidCall(GlobalValue.SalesDate, requestPlaceOrderRaw.order.ORDER_NO);
                                }

                                if (Settings.UseShowToastOrderComplete)
                                {
                                    ToastsManager.toastsInformation($"{requestPlaceOrderRaw.order.ORDER_NO} 주문이 완료 되었습니다.", 5000);
                                }

                                // The completion report and the history update are queued onto the
                                // UI thread through GlobalValue.FormMain. They run after this
                                // handler returns, and they are skipped if FormMain is null.
                                Task.Run(() => 
                                {
                                    GlobalValue.FormMain?.Invoke(new MethodInvoker(() =>
                                    {
                                        OrderUtils.sendOrderCompleted(_dao, requestPlaceOrderRaw.order);
                                        MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrderHistory, requestPlaceOrderRaw.order.ORDER_NO, "inCompleted");
                                    }));
                                });
                            }
                            else if (OrderUtils.isCanceledOrder(requestPlaceOrderRaw.order.ORDER_STATUS))
                            {
                                // The canceled raw order is stored first, so the history read for
                                // the cancel print below sees the stored state.
                                int ret = OrderPosUtils.doReplacePlaceOrderRaw(this, _dao, requestUpdateOrder.order_raw, requestUpdateOrder.from_floor_id, requestUpdateOrder.from_table_id, requestUpdateOrder.order_raw.order.ORDER_UUID, requestUpdateOrder.order.order_no, out string errMsg);
                                if (ret < 0)
                                {
                                    ToastsManager.toastsError(errMsg, 10000);
                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }

                                if (Settings.UseShowToastOrderComplete)
                                {
                                    ToastsManager.toastsInformation($"{requestPlaceOrderRaw.order.ORDER_NO} 주문이 취소 되었습니다.", 5000);
                                }

                                // SIP에서 오는 전화가있는 경우
                                if (Settings.UseDidCallHistory)
                                {
                                    // 처리한 BELL 이력을 삭제한다.
                                    _dao.deleteTDidCall(GlobalValue.SalesDate, requestPlaceOrderRaw.order.ORDER_NO);
                                }

                                // 및 영수증 취소 출력
                                if (Settings.UsePrintOrderPosCancelOrder)
                                {
                                    // The entry whose key equals the dictionary's Count is passed
                                    // to printing. For example, three entries with keys 1 to 3
                                    // select key 3. This depends on the keys running up to Count;
                                    // a missing key throws and ends as a 500 reply.
                                    Dictionary<int, CODHList> optionGroups = OrderManager.GetOderDetailHistory_Calc(_dao, requestPlaceOrderRaw.order.ORDER_NO);

                                    if (optionGroups != null && optionGroups.Count > 0)
                                    {
                                        // The payment-method check uses the local order found
                                        // earlier, not the incoming raw data. The cancel print
                                        // runs only when that check passes.
                                        if (PrinterMgr.Print_Check_PayMethod(orderInfo))
                                        {
                                            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL, orderInfo.ORDER_UUID, orderInfo.ORDER_NO, optionGroups[optionGroups.Count], -1, true);
                                        }
                                    }
                                }

                                // Same deferred pattern as the completed path, sending the updated
                                // order and an "inCanceled" history entry.
                                Task.Run(() =>
                                {
                                    GlobalValue.FormMain?.Invoke(new MethodInvoker(() =>
                                    {
                                        OrderUtils.sendUpdatedOrder(requestPlaceOrderRaw.order.ORDER_NO, null);
                                        MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrderHistory, requestPlaceOrderRaw.order.ORDER_NO, "inCanceled");
                                    }));
                                });
                            }
                            else
                            {
                                // 나머지는 모두 주문 잘못 된 요청이다. 올바른 요청에 대한 상태 값을 리턴하자
                                int ret = OrderUtils.replaceOrderFromOrderPos(_dao, requestUpdateOrder.order_raw, out string errMsg);
                                if (ret < 0)
                                {
                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }
                            }
                        }
                    }

                    // Every successful order-POS path ends here. The list refresh is started on
                    // the thread pool without Invoke, and 200 is returned at once.
                    Task.Run(() => {
                        // UI Update
                        MainFormEvents.UpdateOrderList(null, null, null);
                    });
                    return Response.createResponseT(requestUpdateOrder, 200, "성공");
                }
                else
                {
                    // Other senders must supply an order object. Only one of order_status,
                    // serving_status and cooking_status is handled, in that priority. If none is
                    // set, the reply is 500.
                    if (requestUpdateOrder?.order == null)
                    {
                        return Response.createResponseT(requestUpdateOrder, 400,$"주문정보를 확인 할 수 없습니다.");
                    }


                    UpdateOrderData orderData = requestUpdateOrder?.order;

                    // An empty order number is treated like an unknown order, giving a warning
                    // toast and a 400 reply.
                    Order order = string.IsNullOrEmpty(orderData?.order_no) ? null : OrderUtils.getOrder(_dao, orderData.order_no);

                    if (order == null)
                    {
                        string errMsg = $"업데이트할 주문정보를 확인 할 수 없습니다.";
                        ToastsManager.toastsWarning(errMsg, 10000);

                        return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                    }

                    if (!string.IsNullOrEmpty(orderData.order_status))
                    {
                        // Only a value that isStatusInComplete accepts is supported. There are
                        // three outcomes. The first two order-source checks only mark serving as
                        // complete and ask the user to finish the order in the external app. Any
                        // other order is finished only if its payment is already complete. An
                        // unpaid order is rejected.
                        if (OrderUtils.isStatusInComplete(orderData.order_status))
                        {
                            // Both source-specific branches return early, so the optional
                            // completion toast below is not shown for them.
                            if (OrderUtils.isMateConnectOrder(order))
                            {
                                //주문 서빙 완료로 까지만 업데이트 한다.
                                int ret = _dao.updateOrderStatusAll(order.ORDER_NO, null, "inComplete", "inComplete", null);
                                if (ret < 0)
                                {
                                    string errMsg = $"{order.ORDER_NO} 주문의 서빙 완료 처리를 할 수 없습니다.\r\n주문 서빙 완료 상태로 업데이트 할 수 없습니다.({ret})";
                                    ToastsManager.toastsWarning(errMsg, 10000);

                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }
                                else
                                {
                                    ToastsManager.toastsInformation($"{order.ORDER_NO} 주문의 서빙이 완료 되었습니다.\r\nMATE CONNECT에서 주문 완료 처리 하십시오.", 5000);

                                    // UI Update
                                    MainFormEvents.UpdateOrderList(null, null, null);

                                    return Response.createResponseT(requestUpdateOrder, 200, "성공");
                                }
                            }
                            else if (OrderUtils.isBmagentOrder(order))
                            {
                                //주문 서빙 완료로 까지만 업데이트 한다.
                                int ret = _dao.updateOrderStatusAll(order.ORDER_NO, null, "inComplete", "inComplete", null);
                                if (ret < 0)
                                {
                                    string errMsg = $"{order.ORDER_NO} 주문의 서빙 완료 처리를 할 수 없습니다.\r\n주문 서빙 완료 상태로 업데이트 할 수 없습니다.({ret})";
                                    ToastsManager.toastsWarning(errMsg, 10000);

                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }
                                else
                                {
                                    ToastsManager.toastsInformation($"{order.ORDER_NO} 주문의 서빙이 완료 되었습니다.\r\n배민주문접수PC Lite에서 주문 완료 처리 하십시오.", 5000);

                                    // UI Update
                                    MainFormEvents.UpdateOrderList(null, null, null);

                                    return Response.createResponseT(requestUpdateOrder, 200, "성공");
                                }
                            }
                            else if (OrderUtils.isStatusInComplete(order.PAYMENT_STATUS))
                            {
                                // updateOrderFinished reports failure as false, not as a negative
                                // code like the other _dao calls.
                                if (! _dao.updateOrderFinished(order))
                                {
                                    string errMsg = $"{order.ORDER_NO} 주문을 완료 처리를 할 수 없습니다.\r\n주문 완료 상태로 업데이트 할 수 없습니다.";
                                    ToastsManager.toastsWarning(errMsg, 10000);

                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }

                                // SIP에서 오는 전화가있는 경우
                                if (Settings.UseDidCallHistory)
                                {
                                    // 처리한 BELL 이력을 삭제한다.
                                    _dao.deleteTDidCall(GlobalValue.SalesDate, order.ORDER_NO);
                                }
                            }
                            else
                            {
                                // 미결제 완료 상황
                                string errMsg = $"{order.ORDER_NO} 주문은 결제가 완료 되지 않았습니다.\r\n결제 완료되지 않은 주문은 완료 처리 할 수 없습니다.";
                                // An order whose payment is not complete cannot be finished. It
                                // gets a warning toast and a 400 reply.
                                ToastsManager.toastsWarning(errMsg, 10000);

                                return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                            }

                            if (Settings.UseShowToastOrderComplete)
                            {
                                ToastsManager.toastsInformation($"{order.ORDER_NO} 주문이 완료 되었습니다.", 5000);
                            }

                            // UI Update
                            MainFormEvents.UpdateOrderList(null, null, null);

                            return Response.createResponseT(requestUpdateOrder, 200, "성공");
                        }
                        else
                        {
                            //INCOMPLETE 이외 값은 지원하지 않는다.
                            string errMsg = $"{order.ORDER_NO} 주문 상태 변경 할 수 없습니다.\r\n알 수 없는 주문 상태 요청({orderData.order_status})";
                            ToastsManager.toastsWarning(errMsg, 10000);

                            return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                        }
                    }
                    else if (!string.IsNullOrEmpty(orderData.serving_status))
                    {
                        // Serving can only be set to complete, which writes "inComplete" to two
                        // status fields as in the branch above.
                        if (OrderUtils.isStatusInComplete(orderData.serving_status))
                        {
                            //주문 서빙 완료로 까지만 업데이트 한다.
                            int ret = _dao.updateOrderStatusAll(order.ORDER_NO, null, "inComplete", "inComplete", null);
                            if (ret < 0)
                            {
                                string errMsg = $"{order.ORDER_NO} 주문의 서빙 완료 처리를 할 수 없습니다.\r\n주문 서빙 완료 상태로 업데이트 할 수 없습니다.({ret})";
                                ToastsManager.toastsWarning(errMsg, 10000);

                                return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                            }
                        }
                        else
                        {
                            //INCOMPLETE 이외 값은 지원하지 않는다.
                            string errMsg = $"{order.ORDER_NO} 주문 서빙 상태 변경 할 수 없습니다.\r\n알 수 없는 서빙 상태 요청({orderData.serving_status})";
                            ToastsManager.toastsWarning(errMsg, 10000);

                            return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                        }

                        ToastsManager.toastsInformation($"{order.ORDER_NO} 주문의 서빙이 완료 되었습니다.", 5000);

                        // UI Update
                        MainFormEvents.UpdateOrderList(null, null, null);

                        return Response.createResponseT(requestUpdateOrder, 200, "성공");
                    }
                    else if (!string.IsNullOrEmpty(orderData.cooking_status))
                    {
                        // Cooking completion is two separate writes. First every item's cook
                        // status is set to "inComplete", then the order status is updated with
                        // "inComplete" and "inProcess". If the second write fails, the item
                        // changes from the first write are already stored.
                        if (OrderUtils.isStatusInComplete(orderData.cooking_status))
                        {
                            {
                                //주문의 조리 상태를 INCOMPLETE로 변경
                                int ret = _dao.updateOrderItemCookStatus(order.ORDER_NO, "inComplete", true, true);
                                if (ret < 0)
                                {
                                    string errMsg = $"{order.ORDER_NO} 주문의 조리 완료 처리를 할 수 없습니다.\r\n주문상품의 조리 완료 상태로 업데이트 할 수 없습니다.({ret})";
                                    ToastsManager.toastsWarning(errMsg, 10000);

                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }
                            }

                            {
                                //주문의 조리 상태를 INCOMPLETE로 변경
                                int ret = _dao.updateOrderStatusAll(order.ORDER_NO, null, "inComplete", "inProcess", null);
                                // Runs only after the item update succeeded. A failure here still
                                // returns 400, even though the items were already changed.
                                if (ret < 0)
                                {
                                    string errMsg = $"{order.ORDER_NO} 주문의 조리 완료 처리를 할 수 없습니다.\r\n주문 조리 완료 상태로 업데이트 할 수 없습니다.({ret})";
                                    ToastsManager.toastsWarning(errMsg, 10000);

                                    return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                                }
                            }
                        }
                        else
                        {
                            //INCOMPLETE 이외 값은 지원하지 않는다.
                            string errMsg = $"{order.ORDER_NO} 주문 조리 상태 변경 할 수 없습니다.\r\n알 수 없는 조리 상태 요청({orderData.cooking_status})";
                            ToastsManager.toastsWarning(errMsg, 10000);

                            return Response.createResponseT(requestUpdateOrder, 400, errMsg);
                        }

                        ToastsManager.toastsInformation($"{order.ORDER_NO} 주문의 조리가 완료 되었습니다.", 5000);

                        // UI Update
                        MainFormEvents.UpdateOrderList(null, null, null);

                        return Response.createResponseT(requestUpdateOrder, 200, "성공");
                    }
                    else
                    {
                        //처리상태를 없다면 오류로서 에러 메시지를 보낸다.
                        return Response.createResponseT(requestUpdateOrder, 500, "알 수 없는 주문 상태입니다.");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception gives a logged error, a 10-second toast and a 500 reply with the
                // exception message. The finally block still runs afterwards.
                Log.Error("OrderServer", e);
                ToastsManager.toastsError(e.Message, 10000);
                return Response.createResponseT(requestUpdateOrder, 500, e.Message);
            }
            finally
            {
                //Order Pos에 주문 정보 수정 사항 전송한다.
                if(!string.IsNullOrEmpty(requestUpdateOrder?.order?.order_no))
                {
                    // Runs after every return or exception in this call whenever an order number
                    // is present. Failed updates are therefore also reported, and msgOption tells
                    // the receiver whether the update was a delivery, a delete or neither.
                    OrderUtils.sendUpdatedOrder(requestUpdateOrder.order.order_no, msgOption);
                }
            }
        }
    }
}
