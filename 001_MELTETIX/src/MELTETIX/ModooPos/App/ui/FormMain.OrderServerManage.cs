/*
 * Routes order-server commands from a MainFormArgs: param1 picks the action, while param2 and
 * param3 carry an order number, a state or mode string, a receipt count or a goods parameter. Most
 * branches load the order through OrderUtils.getOrder with the shared _dao, convert it, and push
 * it over the shared _orderSocketClient to KDS printers, table devices, an order POS or the main
 * POS, showing a toast when a send returns a negative code. Open and Close start and stop the
 * server, and Disconnected queues a new Open through MainFormEvents. The return value is 0 when
 * the end is reached, a negative code on an early exit, and -99 for any caught exception.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.common;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.sockets;
using QUADARIO.CydeNia.App.Model;
using Log = MELTETIX.ModooPos.App.common.Log;
using System.ServiceProcess;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using System.Web.UI.WebControls;
using ListView = System.Windows.Forms.ListView;
using Ionic.Zip;
using log4net;
using log4net.Config;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using System.Management;
using MELTETIX.ModooPos.App.orderRelay;
using System.Net;
using MELTETIX.ModooPos.App.orderRelay.model;
using MELTETIX.ModooPos.App.orderRelay.general.model;
using Label = System.Windows.Forms.Label;
using Timer = System.Timers.Timer;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Dynamic;
using System.Media;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain
    {
        /// <summary>
        /// Returns 0 once a branch finishes normally, -1 for a refused order-number display or a
        /// place-order timeout, -2 for any other place-order failure, -10 for missing input, and
        /// -99 when any exception is thrown, including a failed cast of param2 or param3. Early
        /// returns inside the try skip the final assignment of 0. A param1 that matches no branch
        /// does nothing and still returns 0.
        /// </summary>
        private int orderServerManage(MainFormArgs e)
        {
            // Stays -1 only if an exception is thrown before a branch assigns it. Every normal
            // path either returns early with its own code or reaches the assignment of 0 at the
            // end.
            int result = -1;
            try
            {
                // e.result is a separate channel from the return value and only the Open and Close
                // branches overwrite it. For every other command, callers reading e.result see -1
                // even on success.
                e.result = -1;

                // This direct cast throws if param1 is not an OrderServerManageParm1, and the
                // catch below then returns -99.
                OrderServerManageParm1 param1 = (OrderServerManageParm1)e.param1;
                if (param1 == OrderServerManageParm1.Open)
                {
                    // Passes initOrderServer's own status straight back to the caller through
                    // e.result.
                    e.result = initOrderServer();
                }
                else if( param1 == OrderServerManageParm1.Close )
                {
                    // The close is reported as successful before closeOrderServer runs. If
                    // closeOrderServer throws, e.result stays 0 while the method returns -99.
                    e.result = 0;
                    closeOrderServer();
                }
                else if (param1 == OrderServerManageParm1.PlacedOrder)
                {
                    // The cast throws for a non-string param2, which ends in -99. A null param2 is
                    // still passed to getOrder.
                    string orderNo = (string)e.param2;
                    var order = OrderUtils.getOrder(_dao, orderNo);
                    // When KDSPrinters is null, the lifted comparison null > 0 is false, so the
                    // KDS block is skipped without throwing.
                    if (GlobalValue.KDSPrinters?.Count > 0 && _orderSocketClient != null && order != null)
                    {
                        // The goods catalogue is read once and reused by the per-printer filter
                        // for every KDS printer in the loop.
                        var goodsList = _dao?.selectGoods();
                        GlobalValue.KDSPrinters?.ForEach(o =>
                        {
                            // A pickup printer receives the whole order. Other printers receive a
                            // copy filtered to the goods mapped to their index, so one order can
                            // fan out into different goods lists per device.
                            var printOrder = (o.isPickup ? order : GoodsUtils.filterPrintOrderGoods(order, goodsList, o.index));
                            var goodsCount = printOrder.OrderGoodsList?.Count ?? 0;

                            // Printers whose filter leaves no goods are skipped. For example, an
                            // order holding only drinks sends nothing to a kitchen printer that
                            // does not handle drinks.
                            if (goodsCount > 0)
                            {
                                // Each KDS send targets one device_id under the "order_number_tab"
                                // role. A negative return only raises a toast and the loop carries
                                // on to the next printer.
                                int placedOrderSendResult = _orderSocketClient.placedOrder(OrderUtils.convertToPlaceOrderData(printOrder, _dao), "order_number_tab", o.device_id);
                                if (placedOrderSendResult < 0)
                                {
                                    ToastsManager.toastsWarning($"주문관리 탭에({o.device_id}) 접수된 주문 호출을 할 수 없습니다.({placedOrderSendResult})", 10000);
                                }
                            }
                        });
                    }

                    // Shop orders are also pushed to the order tab sitting at the customer's
                    // table, when one is registered.
                    if (OrderUtils.isPureShopOrder(order) && order != null && _orderSocketClient != null)
                    {
                        // The table device is matched by comparing its table_id with the order's
                        // CUSTOMER_TEL_NUM field. The first match wins, and no match leaves
                        // deviceId null so the send is skipped.
                        var device = GlobalValue.TableDevices?.Where(t => string.Compare(t.table_id, order.CUSTOMER_TEL_NUM) == 0)
                                                        .FirstOrDefault();
                        var deviceId = device?.device_id;
                        if (!string.IsNullOrEmpty(deviceId))
                        {
                            // Unlike the KDS send, this one also carries the device's floor_id and
                            // table_id.
                            int placedOrderSendResult = _orderSocketClient.placedOrder(OrderUtils.convertToPlaceOrderData(order, _dao), "order_tab", deviceId, device.floor_id, device.table_id);
                            if (placedOrderSendResult < 0)
                            {
                                ToastsManager.toastsWarning($"오더탭에({deviceId}) 접수된 주문 호출을 할 수 없습니다.({placedOrderSendResult})", 10000);
                            }
                        }
                    }

                    // The order POS receives both the converted order and its raw data, with no
                    // per-device target.
                    if (GlobalValue.HasOrderPos && _orderSocketClient != null)
                    {
                        int placedOrderSendResult = _orderSocketClient.placedOrder(OrderUtils.convertToPlaceOrderData(order, _dao), OrderUtils.getPlaceOrderRawData(order, _dao),"order_pos");
                        if (placedOrderSendResult < 0)
                        {
                            ToastsManager.toastsWarning($"오더포스에 접수된 주문 전송 할 수 없습니다.({placedOrderSendResult})", 10000);
                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.PlaceOrder)
                {
                    // PlaceOrder is the path where this POS asks the main POS to accept the order
                    // and waits for a Response, rather than just firing a notification.
                    string orderNo = (string)e.param2;
                    // Unboxing needs a boxed int, so a null param3 becomes 0 and any other boxed
                    // type throws and ends in -99.
                    int receiptCount = (int)(e.param3 ?? 0);
                    // A receipt count below 1 ends the call with -10 before any lookup. For
                    // example, a null param3 gives 0, so the toast is shown and -10 is returned.
                    if (receiptCount < 1)
                    {
                        string dMsg = $"주문정보를 확인 할 수 없습니다.\r\n주문 접수를 할 수 없습니다.";
                        ToastsManager.toastsInformation($"{dMsg}", 5000);
                    
                        result = -10;
                        return result;
                    }

                    var order = OrderUtils.getOrder(_dao, orderNo);
                    // The receipt count decides how many history entries are read for the order.
                    var orderHistories = OrderUtils.getOrderHistories(_dao, order, receiptCount);
                    // Uses the same rule as the table-device lookup above, comparing table_id with
                    // CUSTOMER_TEL_NUM, so a shop order carries its floor and table ids to the
                    // main POS.
                    var table = GlobalValue.Tables?.Where(t => string.Compare(t.table_id, order.CUSTOMER_TEL_NUM) == 0)
                                                    .FirstOrDefault();

                    // Builds the request from the order plus its histories, addresses it to
                    // "main_pos" with an empty device id, and waits for the Response returned by
                    // placeOrder.
                    var placeOrderResponse = _orderSocketClient.placeOrder(OrderUtils.convertOrderPosToPlaceOrderData(order, orderHistories, _dao), OrderUtils.getPlaceOrderRawData(order, _dao), "main_pos", string.Empty, table?.floor_id, table?.table_id);
                    if (!Response.isSuccess(placeOrderResponse))
                    {
                        // A null response is treated as status -1 with a fallback message, so it
                        // always falls into the error branch below.
                        var status = placeOrderResponse?.status ?? -1;
                        var message = placeOrderResponse?.message ?? "알수 없는 오류";

                        // Only status 400 whose message is exactly "timeout" counts as a timeout.
                        // It gets a short information toast and no log entry.
                        if (status == 400 && string.Compare("timeout", message) == 0)
                        {
                            var dMsg = $"주문 접수를 할 수 없습니다.";
                            ToastsManager.toastsInformation($"{dMsg}", 5000);

                            // A timeout returns -1, so callers can tell it apart from the -2
                            // returned for a rejected request.
                            result = -1;
                        }
                        else
                        {
                            var sMsg = $"오더포스 주문접수 호출 오류\r\n{placeOrderResponse?.status} - {placeOrderResponse?.message}";
                            ToastsManager.toastsWarning(sMsg, 10000);
                            Log.Error(sMsg);

                            // Any other failure, including a null response, is logged and returns
                            // -2.
                            result = -2;
                        }

                        return result;
                    }
                }
                else if (param1 == OrderServerManageParm1.UpdatedOrder)
                {
                    string orderNo = (string)e.param2;
                    // The as cast yields null for a non-string param3, so that case behaves the
                    // same as having no mode string.
                    string paramStr = e.param3 as string;

                    var order = OrderUtils.getOrder(_dao, orderNo);
                    bool existParamStr = !string.IsNullOrEmpty(paramStr);
                    // The mode strings must match exactly. For example, "delivery" picks delivery
                    // raw data, while "Delivery" or null fall through to the normal path.
                    bool deliveryParamStr = existParamStr && string.Compare("delivery", paramStr) == 0;
                    bool deleteParamStr = existParamStr && string.Compare("delete", paramStr) == 0;

                    // On the main POS a deletion is forwarded only to the order POS, as a bare
                    // order number with a null order_uuid and null raw data. It then returns 0
                    // without notifying KDS printers or table tabs.
                    if (deleteParamStr && GlobalValue.IsMainPosMode)
                    {
                        if (GlobalValue.HasOrderPos)
                        {
                            var updatePlaceOrderData = new PlaceOrderData()
                            {
                                order_no = orderNo,
                                order_uuid = null
                            };
                            int updatedOrderSendResult = _orderSocketClient.updatedOrder(updatePlaceOrderData, (PlaceOrderRawData)null, "order_pos", string.Empty, paramStr);
                            if (updatedOrderSendResult < 0)
                            {
                                ToastsManager.toastsWarning($"오더포스에 주문정보를 전송 할 수 없습니다.({updatedOrderSendResult})", 10000);
                            }
                        }

                        // Returns 0 even when no order POS is configured or the send failed, since
                        // failures here only produce a toast.
                        result = 0;
                        return result;
                    }
                    
                    // Everything below needs the order to still exist. A missing order or missing
                    // socket client skips all sends and the method returns 0.
                    if (order != null && _orderSocketClient != null)
                    {
                        // An order POS does not fan out to devices itself. It reports the change
                        // back to the main POS through a request that waits for a response,
                        // handling timeouts the same way as PlaceOrder, but it never changes the
                        // return code.
                        if (GlobalValue.IsOrderPosMode)
                        {
                            // The mode string picks which raw-data variant goes with the update,
                            // delivery or normal.
                            var placeOrderRawData = deliveryParamStr ? OrderUtils.getPlaceOrderRawDataDelivery(order, _dao) : OrderUtils.getPlaceOrderRawData(order, _dao);
                            var result2 = _orderSocketClient.updateOrder(OrderUtils.convertToUpdateOrderData(order), placeOrderRawData, "main_pos", string.Empty, string.Empty, string.Empty, paramStr);
                            if (!Response.isSuccess(result2))
                            {
                                var status = result2?.status ?? -1;
                                var message = result2?.message ?? "알수 없는 오류";

                                if (status == 400 && string.Compare("timeout", message) == 0)
                                {
                                    ToastsManager.toastsInformation($"모두의포스 로컬서버 응답을 확인 할 수 없습니다.\r\n모두의포스 로컬서버 상태를 확인하십시오.", 5000);
                                }
                                else
                                {
                                    var sMsg = $"모두의포스 주문상태 변경 호출 오류\r\n{result2?.status} - {result2?.message}";
                                    ToastsManager.toastsWarning(sMsg, 10000);
                                    Log.Error(sMsg);
                                }
                            }
                        }
                        else if(deliveryParamStr)
                        {
                            // A delivery update from the main POS is sent only to the order POS.
                            // KDS printers and table tabs are not told.
                            if (GlobalValue.HasOrderPos)
                            {
                                // paramStr is known to be "delivery" on this branch, so the
                                // delivery raw data is the one that gets built.
                                var placeOrderRawData = deliveryParamStr ? OrderUtils.getPlaceOrderRawDataDelivery(order, _dao) : OrderUtils.getPlaceOrderRawData(order, _dao);
                                int updatedOrderSendResult = _orderSocketClient.updatedOrder(OrderUtils.convertToPlaceOrderData(order, _dao), placeOrderRawData, "order_pos", string.Empty, paramStr);
                                if (updatedOrderSendResult < 0)
                                {
                                    ToastsManager.toastsWarning($"오더포스에 주문정보를 전송 할 수 없습니다.({updatedOrderSendResult})", 10000);
                                }
                            }
                        }
                        else
                        {
                            // The normal update path repeats the placed-order fan-out: filtered
                            // KDS updates first, then the table's order tab, then the order POS.
                            var goodsList = _dao.selectGoods();
                            GlobalValue.KDSPrinters?.ForEach(o =>
                            {
                                // Uses the same per-printer filtering as the placed-order path, so
                                // each printer receives only its own goods in the update.
                                var updateOrder = (o.isPickup ? order : GoodsUtils.filterPrintOrderGoods(order, goodsList, o.index));
                                // A null goods list makes the lifted comparison false, so that
                                // printer is skipped.
                                if (updateOrder.OrderGoodsList?.Count > 0)
                                {
                                    int updatedOrderSendResult = _orderSocketClient.updatedOrder(OrderUtils.convertToPlaceOrderData(updateOrder, _dao), "order_number_tab", o.device_id);
                                    if (updatedOrderSendResult < 0)
                                    {
                                        ToastsManager.toastsWarning($"주문관리 탭에({o.device_id}) 업데이트된 주문 호출을 할 수 없습니다.({updatedOrderSendResult})", 10000);
                                    }
                                }
                            });

                            if (OrderUtils.isPureShopOrder(order) && order != null && _orderSocketClient != null)
                            {
                                var device = GlobalValue.TableDevices?.Where(t => string.Compare(t.table_id, order.CUSTOMER_TEL_NUM) == 0)
                                                                .FirstOrDefault();
                                var deviceId = device?.device_id;
                                if (!string.IsNullOrEmpty(deviceId))
                                {
                                    int updatedOrderSendResult = _orderSocketClient.updatedOrder(OrderUtils.convertToPlaceOrderData(order, _dao), "order_tab", deviceId);
                                    if (updatedOrderSendResult < 0)
                                    {
                                        ToastsManager.toastsWarning($"오더탭에({deviceId}) 업데이트된 주문 호출을 할 수 없습니다.({updatedOrderSendResult})", 10000);
                                    }
                                }
                            }

                            // Only this send forwards the raw data and the mode string to the
                            // order POS. The KDS and tab updates carry only the converted order.
                            if (GlobalValue.HasOrderPos)
                            {
                                int updatedOrderSendResult = _orderSocketClient.updatedOrder(OrderUtils.convertToPlaceOrderData(order, _dao), OrderUtils.getPlaceOrderRawData(order, _dao), "order_pos", string.Empty, paramStr);
                                if (updatedOrderSendResult < 0)
                                {
                                    ToastsManager.toastsWarning($"오더포스에 주문정보를 전송 할 수 없습니다.({updatedOrderSendResult})", 10000);
                                }
                            }
                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.UpdateOrder)
                {
                    // UpdateOrder acts only on an order POS. In any other mode it does nothing and
                    // returns 0.
                    if (GlobalValue.IsOrderPosMode)
                    {
                        string orderNo = (string)e.param2;
                        string paramStr = e.param3 as string;

                        bool existParamStr = !string.IsNullOrEmpty(paramStr);
                        bool deleteParamStr = existParamStr && string.Compare("delete", paramStr) == 0;

                        // A delete is reported to the main POS by order number alone, with no raw
                        // data, and returns 0 before the order is loaded at all.
                        if (deleteParamStr)
                        {
                            var result2 = _orderSocketClient.updateOrder(new UpdateOrderData() { order_no = orderNo }, null, "main_pos", string.Empty, string.Empty, string.Empty, paramStr);
                            if (!Response.isSuccess(result2))
                            {
                                var status = result2?.status ?? -1;
                                var message = result2?.message ?? "알수 없는 오류";

                                if (status == 400 && string.Compare("timeout", message) == 0)
                                {
                                    ToastsManager.toastsInformation($"모두의포스 로컬서버 응답을 확인 할 수 없습니다.\r\n모두의포스 로컬서버 상태를 확인하십시오.", 5000);
                                }
                                else
                                {
                                    var sMsg = $"모두의포스 주문상태 변경 호출 오류\r\n{result2?.status} - {result2?.message}";
                                    ToastsManager.toastsWarning(sMsg, 10000);
                                    Log.Error(sMsg);
                                }
                            }

                            // Returns 0 even when the main POS refused or timed out, since those
                            // outcomes only produce a toast or a log entry.
                            result = 0;
                            return result;
                        }

                        var order = OrderUtils.getOrder(_dao, orderNo);
                        PlaceOrderRawData placeOrderRawData = null;
                        // An exact "delivery" mode picks the delivery raw data. Any other or empty
                        // value uses the normal raw data.
                        if (!string.IsNullOrEmpty(paramStr) && string.Compare("delivery", paramStr) == 0)
                        {
                            placeOrderRawData = OrderUtils.getPlaceOrderRawDataDelivery(order, _dao);
                        }
                        else
                        {
                            placeOrderRawData = OrderUtils.getPlaceOrderRawData(order, _dao);
                        }
                        // Failures are reported but never change the return code, so this branch
                        // falls through to 0.
                        var result1 = _orderSocketClient.updateOrder(OrderUtils.convertToUpdateOrderData(order), placeOrderRawData, "main_pos", string.Empty, string.Empty, string.Empty, paramStr);
                        if (!Response.isSuccess(result1))
                        {
                            var status = result1?.status ?? -1;
                            var message = result1?.message ?? "알수 없는 오류";

                            if (status == 400 && string.Compare("timeout", message) == 0)
                            {
                                ToastsManager.toastsInformation($"모두의포스 로컬서버 응답을 확인 할 수 없습니다.\r\n모두의포스 로컬서버 상태를 확인하십시오.", 5000);
                            }
                            else
                            {
                                var sMsg = $"모두의포스 주문상태 변경 호출 오류\r\n{result1?.status} - {result1?.message}";
                                ToastsManager.toastsWarning(sMsg, 10000);
                                Log.Error(sMsg);
                            }
                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.NumberOrderHistory)
                {
                    // param3 is the display state string, such as "inPreparing", "inServing",
                    // "inCompleted" or "inCanceled", which decides both the stored call and any
                    // text message sent.
                    string state = (string)e.param3;
                    string orderNo = (string)e.param2;

                    var order = OrderUtils.getOrder(_dao, orderNo);
                    if (order != null) {
                        // The shown number prefers the sub-number. For example, ORDER_NO "105"
                        // with an empty ORDER_NO_SUB shows "105", while ORDER_NO_SUB "A12" shows
                        // "A12".
                        string orderNumber = string.IsNullOrEmpty(order.ORDER_NO_SUB) ? order.ORDER_NO : order.ORDER_NO_SUB;
                        string orderWaitingNumber;
                        string orderWaitingStatus;
                        string orderWaitingBtnType;

                        // Turns the state into the three out values: the waiting number, the
                        // status and the button type. These feed both the stored call row and the
                        // socket message.
                        OrderUtils.getOrderNumberStatus(state, order, out orderWaitingNumber, out orderWaitingStatus, out orderWaitingBtnType);

                        // When call history is enabled, the stored rows for the sales date mirror
                        // what the number display shows. The SalesStatus branch later replays them
                        // to displays.
                        if (Settings.UseDidCallHistory)
                        {
                            // A completed or cancelled order has its row deleted, so the display
                            // no longer lists it after a replay.
                            if (string.Compare("inCompleted", state) == 0 || string.Compare("inCanceled", state) == 0)
                            {
                                _dao.deleteTDidCall(GlobalValue.SalesDate, orderNo);
                            }
                            else if
                                (
                                (!OrderUtils.isPureDeliveryOrder(order) // 매장신용카드, 현금, POS, QR 같은 직접 주문은 있음!
                                || Settings.UseCallTextingDelivery)     // 그런데 배달의 경우 알림을 보냈을 떄만 표시함
                                )
                            {
                                // Any other state saves the row with the order time formatted as
                                // yyyy-MM-dd HH:mm:ss, which keeps the replay in step with the
                                // live display.
                                _dao.saveTDidCall(GlobalValue.SalesDate, orderNo, orderNumber, order.ORDER_WAITING_NO, DateTimeUtils.getDisplayTime(order.ORDER_DATE, "yyyy-MM-dd HH:mm:ss"), orderWaitingNumber, orderWaitingStatus, orderWaitingBtnType);
                            }
                        }

                        // The number display is updated live after the history row has been
                        // written, so a failed send still leaves the stored history changed.
                        if (_orderSocketClient != null)
                        {
                            int numberOrderSendResult = _orderSocketClient.numberOrder(order, orderWaitingNumber, orderWaitingStatus, orderWaitingBtnType);
                            if (numberOrderSendResult < 0)
                            {
                                ToastsManager.toastsWarning($"주문번호({order.ORDER_NO}) 출력 표시 요청을 할 수 없습니다.({numberOrderSendResult})", 10000);

                                // A refused display request returns -1 at once, which also skips
                                // the text messages below.
                                result = -1;
                                return result;
                            }
                        }
                    }

                    // The texting step also runs when the order was not found, because the
                    // null-conditional check then sees no phone and sends nothing.
                    if (Settings.UseCallTextingKakao)
                    {
                        if (!string.IsNullOrEmpty(order?.TEXTING_PHONE))
                        {
                            // Only two states send messages: "inPreparing" sends the order-placed
                            // text and "inServing" sends the pickup text. Both are started without
                            // being awaited.
                            if (string.Compare("inPreparing", state) == 0)
                            {
                                TextingUtils.sendTextingOrderPlacedAsync(order, "Y");
                            }
                            else if (string.Compare("inServing", state) == 0)
                            {
                                TextingUtils.sendTextingOrderPickupAsync(order, "Y");
                            }
                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.NumberOrder)
                {
                    string state = (string)e.param3;
                    string orderNo = (string)e.param2;

                    // Works like NumberOrderHistory but never touches the stored call rows, so a
                    // replay after opening sales will not include these updates.
                    var order = OrderUtils.getOrder(_dao, orderNo);
                    // Unlike the history branch, this check also requires the socket client, so
                    // with no client the display step is skipped but texting can still run.
                    if (order != null && _orderSocketClient != null)
                    {
                        string orderNumber = string.IsNullOrEmpty(order.ORDER_NO_SUB) ? order.ORDER_NO : order.ORDER_NO_SUB;
                        string orderWaitingNumber;
                        string orderWaitingStatus;
                        string orderWaitingBtnType;

                        OrderUtils.getOrderNumberStatus(state, order, out orderWaitingNumber, out orderWaitingStatus, out orderWaitingBtnType);

                        int numberOrderSendResult = _orderSocketClient.numberOrder(order, orderWaitingNumber, orderWaitingStatus, orderWaitingBtnType);
                        if (numberOrderSendResult < 0)
                        {
                            ToastsManager.toastsWarning($"주문번호({order.ORDER_NO}) 출력 표시 요청을 할 수 없습니다.({numberOrderSendResult})", 10000);

                            // A refused display request returns -1 and skips the text messages.
                            result = -1;
                            return result;
                        }
                    }

                    if (Settings.UseCallTextingKakao)
                    {
                        if (!string.IsNullOrEmpty(order?.TEXTING_PHONE)) {
                            if (string.Compare("inPreparing", state) == 0)
                            {
                                TextingUtils.sendTextingOrderPlacedAsync(order, "Y");
                            }
                            else if (string.Compare("inServing", state) == 0)
                            {
                                TextingUtils.sendTextingOrderPickupAsync(order, "Y");
                            }
                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.CompletedOrder)
                {
                    string orderNo = (string)e.param2;

                    var order = OrderUtils.getOrder(_dao, orderNo);

                    if (order != null && _orderSocketClient != null)
                    {
                        // The order is converted once and the same data is shared by every device
                        // below.
                        var placeOrder = OrderUtils.convertToPlaceOrderData(order, _dao);
                        GlobalValue.KDSPrinters?.ForEach(o =>
                        {
                            // Completion sends the whole order to every KDS printer without
                            // per-printer filtering, so a printer can receive goods it never
                            // handled.
                            var updateOrder = order;
                            var goodsCount = updateOrder.OrderGoodsList?.Count ?? 0;

                            if (goodsCount > 0)
                            {
                                int updatedOrderSendResult = _orderSocketClient.updatedOrder(placeOrder, "order_number_tab", o.device_id);
                                if (updatedOrderSendResult < 0)
                                {
                                    ToastsManager.toastsWarning($"주문관리 탭에({o.device_id}) 업데이트된 주문 호출을 할 수 없습니다.({updatedOrderSendResult})", 10000);
                                }
                            }

                        });

                        // The order tab is addressed by the order's own DEVICE_ID, with an empty
                        // string when it is null, rather than by the table lookup used elsewhere.
                        if (OrderUtils.isOrderTabOrder(order))
                        {
                            int updatedOrderSendResult = _orderSocketClient.updatedOrder(placeOrder, "order_tab", order.DEVICE_ID ?? string.Empty);
                            if (updatedOrderSendResult < 0)
                            {
                                ToastsManager.toastsWarning($"오더탭에 업데이트된 주문 호출을 할 수 없습니다.({updatedOrderSendResult})", 10000);
                            }
                        }
                    }

                    // Relayed orders must also be marked complete at the relay store that supplied
                    // them.
                    if (OrderUtils.isRMSOrder(order))
                    {
                        // The relay store is matched by comparing order_relay_id with the order's
                        // DEVICE_ID. With no match the user is warned and nothing is sent.
                        var orderRelayStore = GlobalValue.OrderRelayStores?.Where(o => string.Compare(o.order_relay_id, order.DEVICE_ID) == 0).FirstOrDefault();
                        if (orderRelayStore == null)
                        {
                            ToastsManager.toastsWarning($"알 수 없는 주문 연동 주문입니다.({order.DEVICE_ID})", 10000);
                        }
                        else
                        {
                            // The relay call runs on a background task, so the method returns
                            // without waiting for the relay's answer. A failure there can only
                            // show a toast or a log entry.
                            Task.Run(() =>
                            {
                                try
                                {
                                    var orderResult = OrderRelayAPI.order_complete(orderRelayStore.url, GlobalValue.LoginID, orderRelayStore.order_relay_name, orderRelayStore.store_id, order.ORDER_NO, order.ORDER_NO_SUB);
                                    // A negative result code from the relay is shown together with
                                    // its message. Exceptions, such as network errors, are only
                                    // logged.
                                    if (orderResult.result < 0)
                                    {
                                        ToastsManager.toastsWarning($"연동주문의 완료 처리를 할 수 없습니다.({order.ORDER_NO})\r\n{orderResult.result} - {orderResult.message}", 10000);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex);
                                }
                            });
                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.UpdateGoods)
                {
                    // A missing or wrongly typed param2 gives null through the as cast, and the
                    // method returns -10.
                    var param = e.param2 as UpdateGoodsParam;
                    if (param == null)
                    {
                        result = -10;
                        return result;
                    }

                    // Each of the three lookups runs only when its id is present, so a null is
                    // passed for any part that was not changed.
                    var goods = string.IsNullOrEmpty(param.goods_id) ? null : _dao.getGoods(param.goods_id, param.good_category_id);
                    var goodsOption = string.IsNullOrEmpty(param.goods_option_id) ? null : _dao.getGoodsOption(param.goods_option_id);
                    var goodsOptions = string.IsNullOrEmpty(param.goods_option_goods_link_id) ? null : _dao.getGoodsOptionGoodsLink(param.goods_option_goods_link_id);

                    int result1 = 0;
                    if (_orderSocketClient != null)
                    {
                        // The push to all product devices runs on a background task, so its
                        // per-device result codes are handled after this method has returned.
                        Task.Run(() => {
                            var updateGoodsResult = _orderSocketClient.updateGoodsAllProduct(goods, goodsOption, goodsOptions);
                            updateGoodsResult?.ForEach(o =>
                            {
                                // Each negative per-device code produces its own warning toast.
                                if (o < 0)
                                {
                                    result1 = -1;
                                    ToastsManager.toastsWarning($"상품 정보 업데이트 호출 할 수 없습니다.", 10000);
                                }
                            });
                        });
                    }

                    result = result1;
                    return result;
                }
                else if (param1 == OrderServerManageParm1.SalesStatus)
                {
                    // The unboxing cast throws for anything other than a boxed int, which ends in
                    // -99.
                    int salesStatus = (int)e.param2;
                    // Only the sales-opened status triggers work here. Any other status returns 0
                    // without doing anything.
                    if (salesStatus == (int)EnumData.E_POS_SALES_STATUS.SALES_OPENED)
                    {
                        if(_orderSocketClient != null)
                        {
                            if (GlobalValue.KDSPrinters?.Count > 0)
                            {
                                // Orders are read only while sales are open for the current sales
                                // date. Otherwise null leaves every printer's list empty, so
                                // nothing is pushed.
                                var orders = GlobalValue.IsSalesOpened ? _dao?.selectOrderBySalesDateWithOrderGoodsList(GlobalValue.SalesDate) : null;
                                var goodsList = _dao?.selectGoods();

                                GlobalValue.KDSPrinters.ForEach(d =>
                                {
                                    // Uses the same rule as the order sends, with whole orders for
                                    // pickup printers and per-index filtered goods for the others.
                                    // An empty result skips that printer.
                                    var filteredOrders = d.isPickup ? orders?.ToList() : GoodsUtils.filterPrintOrderGoods(orders, goodsList, d.index);
                                    if (filteredOrders?.Count > 0)
                                    {
                                        // Sends an unrequested get_status response built from a
                                        // locally created request, so each KDS device receives the
                                        // full order list for the day as if it had asked.
                                        Request request = SocketCommand.createRequest("get_status", "order_number_tab", d.device_id, "main_pos", GlobalValue.DEVICE_ID);
                                        Response response = Response.createResponseGetStatus(request, OrderUtils.convertToPlaceOrderData(filteredOrders, _dao), (int)HttpStatusCode.OK, "성공");
                                        _orderSocketClient.Send(response);
                                    }
                                });
                            }

                            if (GlobalValue.OrderNumberDisplays?.Count > 0)
                            {
                                // The stored call rows for the sales date are converted once and
                                // sent to every number display, restoring what the display showed
                                // before.
                                var dCalls = _dao.selectTDidCall(GlobalValue.SalesDate);
                                var numberOrderDatas = OrderUtils.convertToOrderNumbersrData(dCalls);

                                GlobalValue.OrderNumberDisplays.ForEach(d =>
                                {
                                    // Each display receives the same order-number list, addressed
                                    // by its own device_id, with the main POS as the sender.
                                    Request request = SocketCommand.createRequest("get_status", "order_number_display", d.device_id, "main_pos", GlobalValue.DEVICE_ID);
                                    Response response = Response.createResponseGetStatusOrderNumbers(request, numberOrderDatas, (int)HttpStatusCode.OK, "성공");
                                    _orderSocketClient.Send(response);
                                });
                            }

                        }
                    }
                }
                else if (param1 == OrderServerManageParm1.Disconnected)
                {
                    // A disconnect only queues a new Open command through MainFormEvents, so the
                    // reconnect runs through the Open branch of this same method.
                    MainFormEvents.OrderServerManage(OrderServerManageParm1.Open);
                }

                // Reached only by branches that did not return early, so 0 here means the commands
                // were issued, not that every send succeeded.
                result = 0;
            }
            catch (Exception)
            {
                // The exception is swallowed without logging. The caller sees only -99, and
                // e.result keeps whatever value it had been given.
                result = -99;
            }

            return result;
        }
    }
}
