/*
 * Connects the main form to a real-time order socket server and turns the orders it pushes into
 * local orders. initRmsServer stops the timer, tears down any old client, then builds a new
 * OrderSocketClient, subscribes six handlers, connects with the profile's host and port, and
 * re-enables the timer. Place-order requests arrive on the socket's thread and are marshalled onto
 * the UI thread. onRmsNewOrder handles a single order directly and runs a batch inside a waiting
 * dialog via doRmsPlaceOrders, which reports an ORDER_LIST_MODE as an int, or -99 on failure. A
 * disconnect posts a Disconnected manage request, which doRmsServerManage answers by requesting
 * Open, so the client is rebuilt.
 */
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.model.payment;
using MELTETIX.ModooPos.App.sockets;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.sales;
using MELTETIX.ModooPos.App.ui.sales.detail;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Utils;
using Newtonsoft.Json;
using TR.MybellSocket.Core.Common;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// 메인 폼
    /// </summary>
    public partial class FormMain 
        : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {




        /// <summary>
        /// Sends each order through onPlaceOrder and collects the simple order data of the
        /// successful ones. A failed order only raises an error toast and is left out, so the
        /// combined response still has status 200 even when no order succeeded. A null orders list
        /// places nothing, gives an empty-list response and returns NONE.
        /// </summary>
        private int doRmsPlaceOrders(Request request, List<PlaceOrderData> orders, bool ignoreExist, out Response responseResult )
        {
            ORDER_LIST_MODE? orderListMode_result = null;
            responseResult = null;
            try
            {
                orderListMode_result = null;
                RequestPlaceOrder requestResult = new RequestPlaceOrder()
                {
                    cmd = "place_order", from_product_code = request.from_product_code,
                    from_device_id = request.from_device_id, from_floor_id = request.from_floor_id, from_table_id = request.from_table_id,
                    to_product_code = request.to_product_code, to_device_id = request.to_device_id, message_id = request.message_id,
                    message_dt = request.message_dt, status = 100, message = string.Empty
                };

                var placeOrderSimpleDatas = new List<PlaceOrderSimpleData>();
                orders?.ForEach(o =>
                {
                    ORDER_LIST_MODE? orderListMode = null;
                    var _responsePlaceOrder = onPlaceOrder(request, o, null, ignoreExist, out orderListMode) as ResponsePlaceOrder;
                    if( Response.isSuccess( _responsePlaceOrder ))
                    {
                        // Only the first mode reported by a successful order is kept. For example,
                        // orders reporting null, X and then Y give X, and the result is NONE when
                        // no order reports a mode.
                        if( !orderListMode_result.HasValue && orderListMode.HasValue )
                        {
                            orderListMode_result = orderListMode;
                        }
                        placeOrderSimpleDatas.AddRange(_responsePlaceOrder.orders);
                    }
                    else
                    {
                        // 실패
                        ToastsManager.toastsError(string.Format( "주문을 접수 할 수 없습니다.{0}-{1}\r\n{2}", request.from_product_code, o.order_no,_responsePlaceOrder?.message), 10000);
                    }
                });
                responseResult = Response.createResponsePlaceOrder(request, placeOrderSimpleDatas, 200, "주문접수 성공");
                return (int)(orderListMode_result.HasValue ? orderListMode_result.Value : ORDER_LIST_MODE.NONE);
            }
            catch(Exception ex)
            {
                Log.Error(ex);
                responseResult = Response.createResponsePlaceOrder(request, null, 500, ex.Message );
                // -99 is negative, so onRmsNewOrder's result < 0 branch treats it as a failure,
                // while responseResult still carries a 500 response with the exception text.
                return -99;
            }

        }

        /// <summary>
        /// Matches the job signature that UiUtils.doWatingDialogJob runs. It unpacks the
        /// RequestPlaceOrder from obj, sets ignoreExist when the request came from a kiosk, and
        /// passes the place-order response back through objectResult.
        /// </summary>
        private int doRmsPlaceOrders( FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult )
        {
            error = string.Empty;
            objectResult = null;
            try
            {
                var _requestPlaceOrder = obj as RequestPlaceOrder;
                bool ignoreExist = OrderUtils.isFromKiosk(_requestPlaceOrder);
                var result = doRmsPlaceOrders(_requestPlaceOrder, _requestPlaceOrder?.orders, ignoreExist, out var responsePlaceOrder);
                objectResult = responsePlaceOrder;
                return result;
            }
            catch( Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
                return -99;
            }
        }

        /// <summary>
        /// Runs on the UI thread, because it shows toasts and dialogs and changes child panels. A
        /// batch of more than one order goes through the waiting dialog; exactly one order goes
        /// straight to onRmsPlaceOrder.
        /// </summary>
        private Response onRmsNewOrder(RequestPlaceOrder request)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (Response)Invoke(new onRmsNewOrderDelegate(onRmsNewOrder), request);
                }

                // A null request or a null orders list counts as zero orders. That case is
                // answered with status 200 and a "no order info" message rather than with an error
                // status.
                if ((request?.orders?.Count ?? 0) < 1)
                {
                    Log.Error("주문 접수 서버 : 주문 정보를 확인 할 수 없습니다.(-1)");
                    ToastsManager.toastsWarning(string.Format("주문 접수 서버 : 주문 정보를 확인 할 수 없습니다.(-1)"), 10000);
                    return Response.createResponsePlaceOrder(request, null, 200, "주문 정보 없음.");
                }

                ORDER_LIST_MODE? orderMode = null;

                Response response = null;

                if (request.orders?.Count > 1)
                {
                    var result = UiUtils.doWatingDialogJob(this, doRmsPlaceOrders, request, 0, "RMS 주문을 처리 중입니다. \r\n잠시만 기다려 주십시오.", 
                        out var error, out var objectResult);


                    // A negative result is the -99 from either the adapter or the inner method.
                    // Non-negative results are the ORDER_LIST_MODE value that doRmsPlaceOrders
                    // returned, with NONE when no mode was reported.
                    if (result < 0)
                    {
                        // 주문 서버로 전송했지만 처리에 실패 했다.
                        ToastsManager.toastsWarning(error, 10000);
                        Log.Error(error);
                    }
                    else
                    {
                        // 성공
                        try
                        {
                            orderMode = (ORDER_LIST_MODE)result;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                            orderMode = null;
                        }
                        ToastsManager.toastsInformation("RMS 주문 처리를 완료 하였습니다.", 5000);
                    }
                    // response becomes null when the object handed back is not a
                    // ResponsePlaceOrder, and it is then returned as null.
                    response = objectResult as ResponsePlaceOrder;
                }
                else
                {
                    // The single-order path decides kiosk handling here, because the batch adapter
                    // is not used.
                    bool ignoreExist = OrderUtils.isFromKiosk(request);
                    response = onRmsPlaceOrder(request, request.orders?.FirstOrDefault(), ignoreExist, out orderMode);
                }

                // The request runs on a pool thread, and its Invoke waits until the UI thread is
                // free. So the panel update and the bring-to-top happen only after this UI-thread
                // call, including the return of the response, has finished.
                Task.Run(() =>
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        if (this._subMain != null)
                        {
                            // 메모리 타입 하단 메뉴를 숨긴다. (하단 메뉴에서 OrderNowPlayBell(현재 주문 재생 종) 과 충돌. 예를 들어 배달앱 주문이 들어 오면 배달 앱 주문 재생이 아닌 KIOSK 주문 재생으로 변경 되고는 함.)
                            this.ShowHidePanelWithMode(this.GetChildPanelForm(), false, orderMode);
                        }

                        // 주문건 모니터 팝업 사용여부 설정
                        if ( SettingPopUp.isEnabledPopUpOrderApp() == true)
                        {
                            //팝업 상단 고정
                            windowBringToTop();
                        }
                    }));
                });


                return response;
            }
            catch (Exception ex)
            {
                Log.Error("onRmsNewOrder", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponsePlaceOrder(request, null, 500, ex.Message);
            }
        }

        /// <summary>
        /// Cancellation is not acted on locally: any cancel request is answered with status 500 and
        /// an unsupported-command message.
        /// </summary>
        private Response onRmsCancelOrder(RequestCancelOrder request)
        {
            if (this.InvokeRequired)
            {
                return (Response)Invoke(new onRmsCancelOrderDelegate(onRmsCancelOrder), request);
            }

            try
            {
                return Response.createResponseT(request, 500, "지원하지 않는 명령어 입니다.");
            }
            catch (Exception ex)
            {
                Log.Error("onRmsCancelOrder", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponseT(request, 500, ex.Message);
            }
        }

        /// <summary>
        /// Only the error text is logged and toasted.
        /// </summary>
        public void onRmsServerErrorHandler(string error, Exception ex)
        {
            Log.Error(error);
            ToastsManager.toastsError(error, 10000);
        }

        /// <summary>
        /// Subscribed to EventPlaceOrder in initRmsServer. When it is called off the UI thread, it
        /// re-invokes itself there and returns the Response that Invoke hands back.
        /// </summary>
        public Response onRmsServerPlaceOrderHandler(RequestPlaceOrder requestPlaceOrder)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (Response)Invoke(new onRmsServerPlaceOrderHandlerDelegate(onRmsServerPlaceOrderHandler), requestPlaceOrder);
                }

                return onRmsNewOrder(requestPlaceOrder);
            }
            catch (Exception ex)
            {
                Log.Error("onRmsServerPlaceOrderHandler", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponsePlaceOrder(requestPlaceOrder, null, 500, ex.Message);
            }
        }

        public void onRmsServerHeartbeatHandler(Request request)
        {
            // The heartbeat only records the local receive time; the request content is not read.
            GlobalValue.RmsServerHeartbeat = DateTime.Now;
        }

        public void onRmsServerStatusChangeHandler(OrderSocketClient.Status status)
        {
        }

        /// <summary>
        /// Does nothing unless the profile has use_rms_server set. An empty error means a
        /// successful connect, which stamps the heartbeat time. Any error text closes the client,
        /// and nothing in this handler reconnects.
        /// </summary>
        public void onRmsServerConnectedHandler(string error)
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    onRmsServerConnectedHandler(error);
                }));
                return;
            }
            if (GlobalValue.ProfileData?.use_rms_server == true)
            {
                if (string.IsNullOrEmpty(error)) 
                {
                    GlobalValue.RmsServerHeartbeat = DateTime.Now;
                    ToastsManager.toastsNotice("실시간 메시징 소켓서버 서버에 연결 되었습니다.", 5000);
                }
                else
                {
                    closeRmsServer();
                }
            }
        }
        public void onRmsServerDisconnectedHandler(Socket socket)
        {
            // Posts a Disconnected manage request; doRmsServerManage answers that case by
            // requesting Open.
            MainFormEvents.RmsServerManage(RmsServerManageParm1.Disconnected, null, null);
        }



        /// <summary>
        /// Returns 0 after a connect was started and the timer enabled. Returns 1 when this is not
        /// the paid version or the RMS server is disabled, and the timer then stays off. Returns
        /// -99 when an exception is thrown.
        /// </summary>
        private int initRmsServer()
        {
            rmsServerTimer.Enabled = false;
            // Closing first means repeated Open requests never leave two clients or
            // double-subscribed handlers.
            closeRmsServer();

            try
            {
                if (CommonUtil.isPaidVersion())
                { 
                    if (GlobalValue.ProfileData?.use_rms_server == true)
                    {

                        _rmsSocketClient = new OrderSocketClient("EOM");
                        _rmsSocketClient.EventError += onRmsServerErrorHandler;
                        _rmsSocketClient.EventPlaceOrder += onRmsServerPlaceOrderHandler;
                        _rmsSocketClient.EventStatusChange += onRmsServerStatusChangeHandler;
                        _rmsSocketClient.EventHeartbeat += onRmsServerHeartbeatHandler;
                        _rmsSocketClient.EventConnected += onRmsServerConnectedHandler;
                        _rmsSocketClient.EventDisconnected += onRmsServerDisconnectedHandler;



                        // ProfileData is non-null at this point, because use_rms_server == true
                        // was just checked on it.
                        _rmsSocketClient.ConnectDomain(GlobalValue.ProfileData?.rms_server, GlobalValue.ProfileData.rms_server_port, "mainPos");
                        // The timer is enabled only after ConnectDomain returns without throwing;
                        // otherwise the catch leaves it off.
                        rmsServerTimer.Enabled = true;
                        return 0;
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                Log.Error("Rms Server", ex);
                return -99;
            }
        }

        /// <summary>
        /// Unsubscribes all six handlers before Dispose, so these form methods no longer receive
        /// the old client's events. Setting the field to null makes repeated calls do nothing.
        /// </summary>
        private void closeRmsServer()
        {
            try
            {
                if (_rmsSocketClient != null)
                {
                    _rmsSocketClient.EventError -= onRmsServerErrorHandler;
                    _rmsSocketClient.EventPlaceOrder -= onRmsServerPlaceOrderHandler;
                    _rmsSocketClient.EventStatusChange -= onRmsServerStatusChangeHandler;
                    _rmsSocketClient.EventHeartbeat -= onRmsServerHeartbeatHandler;
                    _rmsSocketClient.EventConnected -= onRmsServerConnectedHandler;
                    _rmsSocketClient.EventDisconnected -= onRmsServerDisconnectedHandler;

                    _rmsSocketClient.Dispose();
                    _rmsSocketClient = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Rms Server", ex);
            }
        }

        /// <summary>
        /// Handles RMS manage requests on the UI thread. e.result starts at -1 and is changed only
        /// by Open, which copies initRmsServer's code, and by Close, which sets 0. Restart and
        /// PlaceOrder leave it at -1. The method itself returns 0 unless an exception is thrown.
        /// </summary>
        private int doRmsServerManage(MainFormArgs e, out string error)
        {
            error = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    return (int)Invoke(new doRmsServerManageDelegate(doRmsServerManage), e, error);
                }

                e.result = -1;
                RmsServerManageParm1 parm1 = (RmsServerManageParm1)e.param1;
                switch (parm1)
                {
                    case RmsServerManageParm1.Open:
                        e.result = initRmsServer();
                        break;
                    case RmsServerManageParm1.Close:
                        e.result = 0;
                        closeRmsServer();
                        break;
                    case RmsServerManageParm1.Restart:
                        break;
                    case RmsServerManageParm1.PlaceOrder:
                        break;
                    case RmsServerManageParm1.Disconnected:
                        // Reopening goes through initRmsServer, which disposes the dropped client
                        // before it builds a new one.
                        MainFormEvents.RmsServerManage(RmsServerManageParm1.Open);
                        break;
                    default:
                        break;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // An exception is shown as an information toast, and the method returns -99 with
                // the message in error.
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
                return -99;
            }
        }
    }
}
