/*
 * Answers requests arriving from the order server on behalf of the main form: status and order
 * queries, staff calls, order-number updates, heartbeats, business-status changes, sold-out
 * updates and receipt requests, plus the reaction to connecting and disconnecting. Handlers that
 * create forms or touch controls check InvokeRequired and re-call themselves through Invoke so the
 * body runs on the UI thread. Handlers that start slower work hand it to Task.Run and reply 200 at
 * once, so that reply means the request was accepted, not that the work finished. Every reply is
 * built by a Response factory with a status code: 200 for success, 400 or 422 for bad or unusable
 * input, and 500 for a caught exception. The handlers share _dao for storage and GlobalValue for
 * the sales date, the sales-open flag and the heartbeat time.
 */
using log4net;
using MELTETIX.Library.UIControls;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.callStaff;
using MELTETIX.ModooPos.App.ui.order;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using TRControls;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using static MELTETIX.ModooPos.App.common.Settings;

namespace MELTETIX.ModooPos.App.ui {
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region Order Server
        //
        // 외부에서 조회
        // = 외부에서 주문 정보 조회
        public Response onOrderServerGetStatusHandler(Request request)
        {
            // Branches are tried in order. string.Compare returns 0 for a null only against
            // another null, so a request with a null from_product_code matches none of the
            // product-code branches and is routed by message alone.
            try
            {
                if (0 == string.Compare("order_tab", request.from_product_code))
                {//주문로봇
                    if (string.IsNullOrEmpty(request.from_device_id))
                        return Response.createResponseGetStatus(request, null, 400, "device id 정보가 없습니다.");
                    if (string.IsNullOrEmpty(request.from_table_id))
                        return Response.createResponseGetStatus(request, null, 400, "table 정보가 없습니다.");
                    // Finds the order still on sale at the requesting table for the current sales
                    // date. Its details are loaded only when one exists.
                    var order = _dao.getOnSaleShopOrder(request.from_table_id, GlobalValue.SalesDate);
                    if (null != order)
                        OrderManager.GetOrderDetails(_dao, ref order);

                    // The one-element list holds order even when it is null, meaning no open order
                    // at this table, so the converter always receives exactly one entry.
                    return Response.createResponseGetStatus(request, GoodsUtils.convertToUpdateGoodsData(_dao.selectGoodsOutOfStock()?.ToList()), GoodsUtils.convertToUpdateGoodsOptionData(_dao.selectGoodsOptionOutOfStock()?.ToList()), OrderUtils.convertToPlaceOrderData(new List<Order>() { order }, _dao), 200, "성공");
                }
                else if (0 == string.Compare("order_pos", request.from_product_code) && !string.IsNullOrEmpty(request.from_device_id))
                {//pos/kiosk 실시간 정보 요청
                    // The message "goods" returns only sold-out goods and options. Any other
                    // message also attaches the raw placed-order data for the whole sales date.
                    if (0 == string.Compare(request.message, "goods"))
                        return Response.createResponseGetStatus(request, GoodsUtils.convertToUpdateGoodsData(_dao.selectGoodsOutOfStock()?.ToList()), GoodsUtils.convertToUpdateGoodsOptionData(_dao.selectGoodsOptionOutOfStock()?.ToList()), null, null, 200, "성공");
                    else
                        return Response.createResponseGetStatus(request, GoodsUtils.convertToUpdateGoodsData(_dao.selectGoodsOutOfStock()?.ToList()), GoodsUtils.convertToUpdateGoodsOptionData(_dao.selectGoodsOptionOutOfStock()?.ToList()), null, OrderUtils.getPlaceOrderRawDatas(_dao, GlobalValue.SalesDate), 200, "성공");
                }
                else if (0 == string.Compare("goods", request.message))
                {//상품 품절 정보 요청
                    // A "goods" request from any other product code gets sold-out goods and
                    // options only, through the shorter overload without order slots.
                    return Response.createResponseGetStatus(request, GoodsUtils.convertToUpdateGoodsData(_dao.selectGoodsOutOfStock()?.ToList()), GoodsUtils.convertToUpdateGoodsOptionData(_dao.selectGoodsOptionOutOfStock()?.ToList()), 200, "성공");
                }
                else if (0 == string.Compare("orders", request.message))
                {
                    // A tablet or number display whose device id is empty skips its inner block
                    // and gets the full order list built below.
                    if (0 == string.Compare("order_number_tab", request.from_product_code))
                    {//태블릿
                        if (!string.IsNullOrEmpty(request.from_device_id))
                        {
                            // The KDS entry is found by exact device_id match. With duplicate ids
                            // the first one wins. A null printer list gives null, which is treated
                            // as unregistered.
                            var kdsPrinter = GlobalValue.KDSPrinters?.Where(o => 0 == string.Compare(o.device_id, request.from_device_id)).FirstOrDefault();
                            if (null == kdsPrinter)
                            {
                                var message = $"등록되지 않은 KDS에서 요청되었습니다.({request.from_device_id})\r\n설정에서 KDS설정을 확인 하십시오.";
                                ToastsManager.toastsError(message, 10000);
                                return Response.createResponseGetStatus(request, null, 400, message);
                            }
                            var orders = (GlobalValue.IsSalesOpened ? _dao?.selectOrderBySalesDateWithOrderGoodsList(GlobalValue.SalesDate) : null);
                            var goods = _dao?.selectGoods();
                            // A pickup KDS receives every order unfiltered. Any other KDS receives
                            // only the order goods matching its printer index, checked against the
                            // full goods list.
                            var filteredOrders = (kdsPrinter.isPickup ? orders?.ToList() : GoodsUtils.filterPrintOrderGoods(orders, goods, kdsPrinter.index));
                            return Response.createResponseGetStatus(request, (filteredOrders?.Count ?? 0) > 0 ? OrderUtils.convertToPlaceOrderData(filteredOrders, _dao) : new List<PlaceOrderData>(), 200, "성공");
                        }
                    }
                    else if (0 == string.Compare("order_number_display", request.from_product_code))
                    {//번호표시기
                        if (!string.IsNullOrEmpty(request.from_device_id))
                        {
                            // With call history enabled, the display is fed from the stored DID
                            // call rows that onOrderServerNumberOrderHandler saves through
                            // saveTDidCall, not from the main order list.
                            if (Settings.UseDidCallHistory)
                            {
                                return Response.createResponseGetStatusOrderNumbers(request, OrderUtils.convertToOrderNumbersrData(_dao.selectTDidCall(GlobalValue.SalesDate)), 200, "성공");
                            }
                            else
                            {
                                int phase = 1;  //접수완료
                                // Selects the sales date's main orders in phase 1. A closed sales
                                // day or no matches produces an empty list, never a null.
                                var orders = (GlobalValue.IsSalesOpened ? _dao.selectMainOrderListAll(GlobalValue.SalesDate, phase) : null);
                                if ((orders?.Count ?? 0) > 0)
                                    return Response.createResponseGetStatusOrderNumbers(request, OrderUtils.convertToOrderNumbersrData(orders), 200, "성공");
                                else
                                    return Response.createResponseGetStatusOrderNumbers(request, new List<NumberOrderData>(), 200, "성공");
                            }                            
                        }
                    }
                    //모든 정보를 조회 - 기존버전
                    var orders1 = (GlobalValue.IsSalesOpened ? _dao?.selectOrderBySalesDateWithOrderGoodsList(GlobalValue.SalesDate) : null);
                    return Response.createResponseGetStatus(request, OrderUtils.convertToPlaceOrderData(orders1, _dao), 200, "성공");
                }
                else
                {
                    // Any request matching no branch gets 422 and no data.
                    return Response.createResponseGetOrder(request, null, 422, "알 수 없는 요청입니다.");
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                // Any exception from a lookup or conversion becomes a 500 reply carrying the
                // exception message.
                return Response.createResponseGetOrder(request, null, 500, e.Message);
            }
        }

        // 
        // = 외부에서 주문 정보 전달
        private int doPlaceOrders(Request request, List<PlaceOrderData> orders, bool ignoreExist, out Response responseResult)
        {
            // Keeps the list mode of the first successful order that reports one. The method
            // returns it as an int, NONE when no success reported a mode, and -99 on exception.
            ORDER_LIST_MODE? orderListMode = null;
            responseResult = null;
            try
            {
                RequestPlaceOrder requestPlaceOrder = new RequestPlaceOrder()
                {
                    cmd = "place_order",
                    from_product_code = request.from_product_code,
                    from_device_id = request.from_device_id,
                    from_floor_id = request.from_floor_id,
                    from_table_id = request.from_table_id,
                    to_product_code = request.to_product_code,
                    to_device_id = request.to_device_id,
                    message_id = request.message_id,
                    message_dt = request.message_dt,
                    status = 100,
                    message = string.Empty,
                };

                var placeOrderSimpleDatas = new List<PlaceOrderSimpleData>();
                // Orders are placed one at a time through onPlaceOrder with no third argument. A
                // failure shows a 10-second toast and the loop moves on, so one bad order does not
                // block the rest.
                orders?.ForEach(o =>
                {// 주문 건별 처리..
                    ORDER_LIST_MODE? orderListMode1;
                    var responseOrderPlaced = onPlaceOrder(request, o, null, ignoreExist, out orderListMode1) as ResponsePlaceOrder;
                    if (Response.isSuccess(responseOrderPlaced))
                    {
                        // Example: with three orders where the first succeeds with no mode, the
                        // second fails and the third succeeds with mode M, the method returns M.
                        // The reply then lists the first and third orders' simple data.
                        if (null == orderListMode && orderListMode1.HasValue)
                            orderListMode = orderListMode1;
                        placeOrderSimpleDatas.AddRange(responseOrderPlaced.orders);
                    }
                    else
                    {
                        ToastsManager.toastsError($"주문을 접수 할 수 없습니다.{request.from_product_code}-{o.order_no}\r\n{responseOrderPlaced?.message}", 10000);
                    }
                });
                // The reply is 200 even when every order failed; the caller sees the failures only
                // as missing entries in the list.
                responseResult = Response.createResponsePlaceOrder(request, placeOrderSimpleDatas, 200, "주문접수 성공");
                return (int)(orderListMode ?? ORDER_LIST_MODE.NONE);
            }
            catch (Exception e)
            {
                Log.Error(e);
                // On an exception the reply carries no order list, and the -99 return tells the
                // caller apart from any list mode.
                responseResult = Response.createResponsePlaceOrder(request, null, 500, e.Message);
                return -99;
            }
        }

        // 
        // = 외부에서 직원호출
        public Response onOrderServerCallStaffHandler(RequestCallStaff requestCallStaff)
        {
            // The body creates and shows a form owned by this window, so calls from the socket
            // thread are marshalled onto the UI thread first.
            if (InvokeRequired)
                return (Response)Invoke(new onOrderServerCallStaffHandlerDelegate(onOrderServerCallStaffHandler), new object[] { requestCallStaff });
            else
            {
                try
                {
                    // With staff calling switched off or unset, the request is still acknowledged
                    // with 200 and nothing is shown or stored.
                    if (Settings.CallStaff?.use ?? false)
                    {
                        TStaffCall staffCall = StaffCallUtils.convertToTStaffCall(requestCallStaff);
                        if (null == staffCall)
                            return Response.createResponseT(requestCallStaff, 400, "변환할 수 없는 직원 호출 정보입니다.");

                        // The blink and the popup happen before the row is saved. A failed insert
                        // therefore returns 400 after the popup is already on screen.
                        setBlinkCallStaff(true);

                        // Each print and sound option counts as false when the CallStaff settings
                        // are missing.
                        var formCallStaff = new ui.callStaff.FormCallStaff(staffCall, Settings.CallStaff?.print_on_call ?? false, Settings.CallStaff?.sound_on_call ?? false, Settings.CallStaff?.sound_on_call_loop ?? false);
                        formCallStaff.Show(this);
                        if (_dao.insertTStaffCall(staffCall) < 0)
                            return Response.createResponseT(requestCallStaff, 400, "직원호출 정보를 저장할 수 없습니다.");
                    }
                    return Response.createResponseT(requestCallStaff, 200, "성공");
                }
                catch (Exception e)
                {
                    Log.Error("OrderServer", e);
                    ToastsManager.toastsError(e.Message, 10000);
                    return Response.createResponseT(requestCallStaff, 500, e.Message);
                }
            }

        }

        // 
        // = 외부에서 호출번호
        public Response onOrderServerNumberOrderHandler(RequestNumberOrder requestNumberOrder)
        {
            if (InvokeRequired)
                return (Response)Invoke(new onOrderServerNumberOrderHandlerDelegate(onOrderServerNumberOrderHandler), new object[] { requestNumberOrder });
            else
            {
                try
                {
                    // A null request, a null order or an empty order number is rejected with 422
                    // before any field is read.
                    if (string.IsNullOrEmpty(requestNumberOrder?.order?.order_no))
                        return Response.createResponseT(requestNumberOrder, 422, "잘못된 데이터 정보입니다.");

                    // Only messages addressed to "main_pos" are stored. Others get 200 so the
                    // sender does not treat them as errors.
                    if (0 != string.Compare("main_pos", requestNumberOrder.to_device_id))
                        return Response.createResponseT(requestNumberOrder, 200, "ignored product");

                    // Queue transitions in the cooking status or the serving status are
                    // acknowledged but not saved. Only other statuses reach the DID call table.
                    if (0 == string.Compare("enQueue", requestNumberOrder.order.cooking_status) || 0 == string.Compare("deQueue", requestNumberOrder.order.cooking_status))
                        return Response.createResponseT(requestNumberOrder, 200, "ignored status");

                    if (0 == string.Compare("enQueue", requestNumberOrder.order.serving_status) || 0 == string.Compare("deQueue", requestNumberOrder.order.serving_status))
                        return Response.createResponseT(requestNumberOrder, 200, "ignored status");


                    // Stores the order's number, id, waiting number, time and three statuses under
                    // the current sales date. This data feeds the number-display branch of
                    // onOrderServerGetStatusHandler when call history is on.
                    int result = _dao.saveTDidCall(GlobalValue.SalesDate, requestNumberOrder.order.order_no,requestNumberOrder.order.order_id, requestNumberOrder.order.order_waiting_no, requestNumberOrder.order.order_datetime, requestNumberOrder.order.order_status, requestNumberOrder.order.cooking_status, requestNumberOrder.order.serving_status);
                    // A negative save result is reported as 400 with the result code in the
                    // message.
                    return result < 0 ? Response.createResponseT(requestNumberOrder, 400, $"저장할 수 없습니다.({result})") : Response.createResponseT(requestNumberOrder, 200, "성공");
                }
                catch (Exception e)
                {
                    Log.Error("OrderServer", e);
                    ToastsManager.toastsError(e.Message, 10000);
                    return Response.createResponseT(requestNumberOrder, 500, e.Message);
                }
            }
        }

        // 
        // = 외부에서 주문 서버 하트비트
        public void onOrderServerHeartbeatHandler(Request request)
        {
            // Records the time of the last heartbeat. The connect handler also sets it, so the
            // heartbeat clock restarts on every connection.
            GlobalValue.OrderServerHeartbeat = DateTime.Now;
        }

        // 
        // = 외부에서 주문 서버 연결/종료 이벤트
        public void onOrderServerStatusChangeHandler(OrderSocketClient.Status status)
        {
        }


        // 
        // = 외부에서 본매장(MAIN-POS) 정보 조회
        public Response onOrderServerGetMainPosHandler(Response response)
        {
            try
            {
                // Updates the main POS status from the server's reply. Errors are only logged, and
                // null is always returned, so nothing is sent back.
                updateMainPosStatus(response, true);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return null;
        }

        // 
        // = 외부에서 영업 상태 변경
        public Response onOrderServerChangeBusiness(RequestChangeBusinessStatus requestChangeBusinessStatus)
        {
            try
            {
                // The status change runs on a thread-pool task, and 200 is returned before it
                // runs. The surrounding catch covers only scheduling the task, not the change
                // itself.
                Task.Run(() =>
                    {
                        changeBusinessStatus(requestChangeBusinessStatus);
                    });

                return Response.createResponseT(requestChangeBusinessStatus, 200, "성공");
            }
            catch (Exception e)
            {
                Log.Error(e);
                return Response.createResponseT(requestChangeBusinessStatus, 500, e.Message);
            }
        }


        // 
        // = 외부에서 상품 품절 정보 변경
        public Response onOrderServerUpdateGoodsHandler(RequestUpdateGoods requestUpdateGoods)
        {
            if (InvokeRequired)
                return (Response)Invoke(new onOrderServerUpdateGoodsHandlerDelegate(onOrderServerUpdateGoodsHandler), new object[] { requestUpdateGoods });
            else
            {
                try
                {                    
                    // Runs on the UI thread after the Invoke above, then hands the update to a
                    // background task so the reply is not delayed. doUpdateGoods marshals itself
                    // back onto the UI thread.
                    Task.Run(() =>
                    {
                        try
                        {
                            doUpdateGoods(requestUpdateGoods.goods, requestUpdateGoods.option);
                        }
                        catch (Exception e)
                        {
                            Log.Error(e);
                        }
                    });

                    return Response.createResponseT(requestUpdateGoods, 200, "성공");
                }
                catch (Exception e)
                {
                    Log.Error("OrderServer", e);
                    ToastsManager.toastsError(e.Message, 10000);
                    return Response.createResponseT(requestUpdateGoods, 500, e.Message);
                }
            }
        }

        /// <summary>
        /// Applies sold-out flags to stored goods and options and refreshes the displayed menus. If
        /// called off the UI thread, it re-runs itself there through Invoke. Exceptions are logged
        /// and not rethrown.
        /// </summary>
        public void doUpdateGoods(List<UpdateGoodsData> goods, List<UpdateGoodsOptionData> options)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new doUpdateGoodsDelegate(doUpdateGoods), new object[] { goods, options });
                else
                {
                    goods?.ForEach(g =>
                    {
                        _dao.setGoodsOutOfStock(g.goods_id, g.goods_out_of_stock);
                    });
                    options?.ForEach(o =>
                    {
                        // Options are updated by option_id alone, with the other two key arguments
                        // left null.
                        _dao.setGoodsOptionOutOfStock(null, o.option_id, null, o.option_out_of_stock);
                    });
                    // Menus are refreshed only when at least one goods or option entry arrived, so
                    // an empty or null update causes no redraw.
                    if ((goods?.Count ?? 0) > 0 || (options?.Count ?? 0) > 0)
                        GoodsUtils.refreshDisplayMenus(_dao);
                }
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
        }

        // 
        // = 외부에서 주문 영수증 인쇄 요청
        public Response onRequestReceipt(RequestRequestReceipt requestRequestReceipt)
        {
            try
            {
                // A request without order data is rejected with 400. Otherwise the print is
                // started in the background, and 200 is returned without waiting for it.
                if (null == requestRequestReceipt?.order)
                    return Response.createResponseT(requestRequestReceipt, 400, "주문정보를 확인 할 수 없습니다.");

                Task.Run(() =>
                {
                    try
                    {
                        // Passes only the order id and number, so the receipt is built from stored
                        // data rather than from the request body.
                        MainFormEvents.RequestReceipt(null, requestRequestReceipt.order.order_id, requestRequestReceipt.order.order_no);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                });

                return Response.createResponseT(requestRequestReceipt, 200, "성공");
            }
            catch (Exception e)
            {
                Log.Error(e);
                return Response.createResponseT(requestRequestReceipt, 500, e.Message);
            }
        }
        #endregion

        /// <summary>
        /// An empty or null error means the connection succeeded. Any other text is treated as a
        /// failed connection.
        /// </summary>
        public void onOrderServerConnectedHandler(string error)
        {
            if (InvokeRequired)
            {
                // Re-enters on the UI thread and returns, because the body changes the status
                // picture and shows toasts.
                Invoke(new MethodInvoker(() =>
                    {
                        onOrderServerConnectedHandler(error);
                    })
                );
                return;
            }

            if (GlobalValue.UseOrderServer)
            {
                if (GlobalValue.IsOrderPosMode)
                {
                    // In order-POS mode the main POS information is requested in the background
                    // whether or not the connection succeeded.
                    Task.Run(() =>
                    {
                        MainFormEvents.GetMainPos();
                    });

                    if (string.IsNullOrEmpty(error))
                    {
                        pictureBoxOrderServer.Image = _imageOrderSocketConnected;
                        GlobalValue.OrderServerHeartbeat = DateTime.Now;
                        ToastsManager.toastsNotice("주문연동 서버에 연결 되었습니다.", 5000);
                    }
                    else
                    {
                        pictureBoxOrderServer.Image = _imageOrderSocketDisconnected;
                        // A failed connection shows the disconnected image and closes the order
                        // server connection.
                        closeOrderServer();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        // The business status is sent only while it is marked pending. The flag is
                        // cleared only on success, so a failed send is retried on the next
                        // connection.
                        if (GlobalValue.IsNeedSendSalesOpenStatus)
                        {
                            var responseChangeBus = _orderSocketClient?.changeBusinessStatus(SalesUtils.getBusinessStatus(), GlobalValue.SalesDate ?? string.Empty, "ClientType.MainPos");
                            if (!Response.isSuccess(responseChangeBus))
                            {
                                int status = responseChangeBus?.status ?? -1;
                                var message = responseChangeBus?.message ?? "알수 없는 오류";
                                // A 400 reply whose message is exactly "timeout" is shown only as
                                // an information toast. Any other failure, including a null reply
                                // (status -1), is shown as a warning and logged.
                                if (400 == status && 0 == string.Compare("timeout", message))
                                {
                                    ToastsManager.toastsInformation("모두의포스 로컬서버 응답을 확인 할 수 없습니다.\r\n모두의포스 로컬서버 상태를 확인하십시오.", 5000);
                                }
                                else
                                {
                                    var strError = $"모두의포스 로컬서버 영업상태 변경 호출 오류\r\n{responseChangeBus?.status} - {responseChangeBus?.message}";
                                    ToastsManager.toastsWarning(strError, 10000);
                                    Log.Error(strError);
                                }
                            }
                            else
                            {
                                GlobalValue.IsNeedSendSalesOpenStatus = false;
                            }
                        }
                        pictureBoxOrderServer.Image = _imageOrderSocketConnected;
                        GlobalValue.OrderServerHeartbeat = DateTime.Now;
                        ToastsManager.toastsNotice("주문연동 서버에 연결 되었습니다.", 5000);
                        // In main-POS mode the sales status is reported with value 1 in the
                        // background. When the order server is enabled in operation settings, a
                        // kiosk order sync follows.
                        if (GlobalValue.IsMainPosMode)
                        {
                            Task.Run(() =>
                            {
                                MainFormEvents.OrderServerManage(OrderServerManageParm1.SalesStatus, 1);
                                if (Settings.Data.operation_management.use_order_server)
                                {
                                    MainFormEvents.OrderSync("order_kiosk");
                                }
                            });
                        }
                    }
                    else
                    {
                        pictureBoxOrderServer.Image = _imageOrderSocketDisconnected;
                        closeOrderServer();
                    }
                }
            }
        }

        public void onOrderServerDisconnectedHandler(System.Net.Sockets.Socket socket)
        {
            // Does not touch the UI directly. It only passes the Disconnected event to
            // MainFormEvents.
            MainFormEvents.OrderServerManage(OrderServerManageParm1.Disconnected);
        }


    }
}
