/*
 * Connects the POS to an order relay server over a WebSocket, takes place-order commands pushed
 * through it, cancels relayed orders through an API and offers a one-time MATE CONNECT install.
 * initNorWebSocketServer schedules the async connect, which wires the client's error, connect and
 * receive events to this form, starts the receive loop, registers with the login authorization and
 * then syncs queued orders and opens the store through the shared Program.g_NorMgr. Handlers
 * called off the UI thread re-invoke themselves on it before touching _norWebSocket, _dao or
 * panels. Any client error calls init again, which rebuilds the client only when it no longer
 * reports connected.
 */
using MELTETIX.Library.UIControls.form;
using System;
using System.Windows.Forms;
using System.Threading.Tasks;

using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi.nor;
using MELTETIX.ModooPos.App.webSocket;
using MELTETIX.ModooPos.App.webSocket.model;
using Newtonsoft.Json;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;
using Request = MELTETIX.ModooPos.App.webSocket.model.Request;
using Response = MELTETIX.ModooPos.App.webSocket.model.Response;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, MELTETIX.ModooPos.App.KTOpenApi.KtCallManagerEvent, MELTETIX.ModooPos.App.lgu.LgUCallManagerEvent, IMessageFilter
    {
        #region NorServer

        #region WebSocket

        /// <summary>
        /// Brings the window to the top and places the pushed order through onNorPlaceOrder. Here
        /// the third argument is false and the last is true, while
        /// OnNorWebSocketReceivedEventHandler passes true last only for DELIVERY orders.
        /// </summary>
        public Response onNorWebSocketPlaceOrderHandler(RequestPlaceOrder requestPlaceOrder)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run this method,
                    // then the boxed Response is cast back.
                    return (Response)Invoke(new onNorWebSocketPlaceOrderHandlerDelegate(onNorWebSocketPlaceOrderHandler), requestPlaceOrder);
                }

                windowBringToTop();

                if (requestPlaceOrder?.order == null)
                {
                    Log.Error("주문 중계 웹소켓 서버 : 주문 정보를 확인 할 수 없습니다.(-1)");
                    // A request without an order is answered with status 200 and a message, not
                    // with an error status.
                    return Response.createResponsePlaceOrder(requestPlaceOrder, null, 200, "주문 정보 없음.");
                }

                var resultSave = false;
                // orderListMode is discarded here, whereas the receive handler uses it to switch
                // the visible panel.
                var response = onNorPlaceOrder(requestPlaceOrder, requestPlaceOrder.order, resultSave, out ORDER_LIST_MODE? orderListMode, true);
                return response;
            }
            catch (Exception ex)
            {
                Log.Error("OrderServer", ex);
                // The exception is both shown to the user and returned to the caller as a 500
                // response.
                MessageBox.ShowOk(this, ex.Message, MessageBoxIcon.Asterisk);

                return Response.createResponsePlaceOrder(requestPlaceOrder, null, 500, ex.Message);
            }
        }

        /// <summary>
        /// Returns 0 on success, -1 when there is no order, -10 when the relay rejected the cancel,
        /// -20 when the API call itself failed and -99 on an exception. The local relaid-order row
        /// is deleted only after both checks pass, so a failed cancel leaves it in place.
        /// </summary>
        public int onNorCancelOrderApi(RequestPlaceOrder request, string reason)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new onNorCancelOrderApiDelegate(onNorCancelOrderApi), request, reason);
                }

                if (request?.order == null)
                {
                    ToastsManager.toastsWarning("취소할 연동 주문 정보를 확인 할 수 업습니다.", 10000);
                    return -1;
                }

                // 연동 취소 주문을 보냄.
                var result = Internal.postAgentCommunicationCancelOrder(request, reason);
                // Two levels are checked: the outer result is the API call itself, and
                // result.response is the relay's own answer inside it.
                if (ApiUtils.isSuccess(result))
                {
                    if (!ApiUtils.isSuccess(result.response))
                    {
                        ToastsManager.toastsError("연동 주문을 접수 취소 할 수 없습니다. - " + ApiUtils.getResultMessage(result.response), 10000);
                        return -10;
                    }
                }
                else
                {
                    ToastsManager.toastsError("연동 주문을 접수 취소 API 응답을 확인 할 수 없습니다.", 10000);
                    return -20;
                }

                //주문 연동 정보 삭제 함
                _dao.deleteTRelaidOrder(GlobalValue.SalesDate, request.order.order_id, request.from_product_code);

                //연동 주문을 취소된 메시지를 보여 준다.
                ToastsManager.toastsInformation("연동 주문을 접수 취소 되었습니다.\r\n주문ID : " + request.order.order_id + "\r\n주문제품 : " + request.from_product_code, 5000);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error("onNorPlaceOrder", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Used both as the client's error event and by the receive handler's catch, so every
        /// reported error ends in a reconnect attempt.
        /// </summary>
        public void onNorWebSocketServerErrorHandler(string error, Exception ex)
        {
            Log.Error(error);
            ToastsManager.toastsError(error, 10000);
            // The reconnect is only scheduled on a worker task; this handler returns without
            // waiting for it.
            initNorWebSocketServer();
        }

        public void onNorWebSocketServerConnectedHandler()
        {
        }
        public void onNorWebSocketDisconnectedHandler()
        {
            // Instead of reconnecting directly, it raises NorWebSocketServerManage with
            // Disconnected, which doNorWebSocketServerManage turns into an Open request.
            MainFormEvents.NorWebSocketServerManage(NorWebSocketServerManageParm1.Disconnected, null, null);
        }

        /// <summary>
        /// Dispatches on request.cmd and deserializes the raw json again into RequestPlaceOrder to
        /// reach the order. string.Compare here is case-sensitive, so "PLACE_ORDER" or any command
        /// other than place_order ends in the 400 response.
        /// </summary>
        public Response OnNorWebSocketReceivedEventHandler(Request request, string json, NorWebSocketClient client)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (Response)Invoke(new OnNorWebSocketReceivedEventHandlerDelegate(OnNorWebSocketReceivedEventHandler), new object[] { request, json, client });
                }

                if (string.Compare(request.cmd, "place_order") == 0)
                {
                    RequestPlaceOrder p = JsonConvert.DeserializeObject<RequestPlaceOrder>(json);
                    // An order id already received is answered with status 200 without being
                    // placed a second time.
                    if (CNorMgr.IsReceivedOrder(p.order.order_id))
                    {
                        return Response.createResponsePlaceOrder(request, p.order, 200, "이미 접수 받은 주문");
                    }
                    // Only an order_type of exactly "DELIVERY" passes true as the last argument;
                    // "Delivery" or any other type passes false.
                    bool resultSave = (string.Compare(p.order.order_type, "DELIVERY") == 0);
                    var response = onNorPlaceOrder(p, p.order, false, out ORDER_LIST_MODE? orderListMode, resultSave);
                    if (_subMain != null)
                    {
                        // The panel switch is skipped while _subMain is null, but the response is
                        // still returned.
                        ShowHidePanelWithMode(GetChildPanelForm(), false, orderListMode);
                    }
                    return response;
                }
                else if (string.Compare(request.cmd, "cancel_order") == 0)
                {
                    RequestCancelOrder p = JsonConvert.DeserializeObject<RequestCancelOrder>(json);
                }

                return Response.createResponseT(request, 400, "요청 데이터를 인식할 수 없습니다.");
            }
            catch (Exception ex)
            {
                Log.Error("OrderSocketClient", ex);

                // A malformed message, such as one without an order, also goes through the error
                // path; init then rebuilds only if the client no longer reports connected.
                onNorWebSocketServerErrorHandler(ex.Message, ex);

                return Response.createResponseT(request, 500, ex.Message);
            }
        }

        /// <summary>
        /// Fire-and-forget: 0 means only that the attempt was scheduled. The async codes (1 already
        /// connected, 2 disabled, -1 registration refused, -99 exception, 0 success) are dropped.
        /// </summary>
        private int initNorWebSocketServer()
        {
            Task.Run(() => initNorWebSocketServerAsync());
            return 0;
        }

        private async Task<int> initNorWebSocketServerAsync()
        {
            if (_norWebSocket?.isConnected() == true)
            {
                return 1;
            }

            // The old client is disposed before UseNorServer is checked, so turning the setting
            // off and reopening leaves no client behind.
            closeNorWebSocketServer();

            if (GlobalValue.UseNorServer == false)
            {
                return 2;
            }

            try
            {
                _norWebSocket = new NorWebSocketClient(new Uri(ProvisionManager.Provision.nor_socket_url), "");
                // Handlers are attached before connect so errors raised during the first
                // connection already reach the form.
                _norWebSocket.OnErrorHandler += onNorWebSocketServerErrorHandler;
                _norWebSocket.OnConnectHandler += onNorWebSocketServerConnectedHandler;
                _norWebSocket.OnReceivedHandler += OnNorWebSocketReceivedEventHandler;

                // 웹소켓에 접속해 본다.
                await _norWebSocket.connect();

                // 웹소켓 수신 핸들러를 시작함.
                Task.Run(_norWebSocket.receive);

                // 웹소켓 명령어를 수신 할 수 있게 클라이언트를 등록해 줍니다.
                var response = await _norWebSocket.registerClient(GlobalValue.LoginAuthorization);
                // When registration is refused the client is torn down, so the next init starts
                // from a fresh instance; response?.message keeps a null response from throwing in
                // the toast.
                if (Response.isSuccess(response) == false)
                {
                    ToastsManager.toastsError("주문 중계 서버 웹소켓을 등록 할 수 없습니다.\r\n" + response?.message, 10000);
                    closeNorWebSocketServer();
                    return -1;
                }

                // The heartbeat timestamp is seeded only after a successful registration.
                GlobalValue.NorWebSocketServerHeartbeat = DateTime.Now;
                ToastsManager.toastsNotice("주문 중계 서버 웹소켓에 연결 되었습니다.", 5000);

                // 주문 중계서버에 연결되면 주문중계에 쌓인 메시지를 수신함.
                if (Program.g_NorMgr == null)
                {
                    // The manager is created once and reused across reconnects; it shares this
                    // form's _dao.
                    Program.g_NorMgr = new CNorMgr(_dao);
                }
                // Queued orders are synced before OpenStore, which gets the local time in
                // yyyy-MM-dd HH:mm:ss, 24-hour form.
                Program.g_NorMgr.CallOrderSyncAPI();
                Program.g_NorMgr.OpenStore(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception e)
            {
                Log.Error("주문 중계 서버", e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Handlers are detached before Dispose so a late error event cannot reach
        /// onNorWebSocketServerErrorHandler and start another reconnect. Setting the field to null
        /// lets the next init see no client.
        /// </summary>
        private void closeNorWebSocketServer()
        {
            try
            {
                if (_norWebSocket != null)
                {
                    _norWebSocket.OnErrorHandler -= onNorWebSocketServerErrorHandler;
                    _norWebSocket.OnConnectHandler -= onNorWebSocketServerConnectedHandler;
                    _norWebSocket.OnReceivedHandler -= OnNorWebSocketReceivedEventHandler;
                    _norWebSocket.Dispose();
                    _norWebSocket = null;
                }
            }
            catch (Exception e)
            {
                Log.Error("주문 중계 서버", e);
            }
            return;
        }

        /// <summary>
        /// Open returns the result of initNorWebSocketServer, Close disposes the client, PlaceOrder
        /// does nothing and Disconnected raises an Open request.
        /// </summary>
        private int doNorWebSocketServerManage(MainFormArgs e, out string error)
        {
            error = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new doNorWebSocketServerManageDelegate(doNorWebSocketServerManage), e, error);
                }

                // e.result is preset to -1 and only Close sets it to 0, so Open, PlaceOrder and
                // Disconnected leave -1 there while the method itself returns 0.
                e.result = -1;
                NorWebSocketServerManageParm1 act = (NorWebSocketServerManageParm1)e.param1;
                if (act == NorWebSocketServerManageParm1.Open)
                {
                    return initNorWebSocketServer();
                }

                if (act == NorWebSocketServerManageParm1.Close)
                {
                    e.result = 0;
                    closeNorWebSocketServer();
                }
                else if (act == NorWebSocketServerManageParm1.PlaceOrder)
                {
                }
                else if (act == NorWebSocketServerManageParm1.Disconnected)
                {
                    MainFormEvents.NorWebSocketServerManage(NorWebSocketServerManageParm1.Open, null, null);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Looks up the stored relaid order by sales date, order id and product code and opens
        /// FormNorOrderConfirm for it as a non-modal window owned by this form.
        /// </summary>
        private int doReceiveRelaidOrder(string sales_date, string order_id, string product_code)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new doReceiveRelaidOrderDelegate(doReceiveRelaidOrder), sales_date, order_id, product_code);
                }

                // 수신된 연동 주문 정보를 확인 한다.
                var place_order = _dao.getTRelaidOrder(sales_date, order_id, product_code);
                // A missing row passes null to the parser; anything that yields no object ends in
                // the p == null branch below and returns -1.
                var p = JsonUtils.getJsonObject<RequestPlaceOrder>(place_order?.place_order);
                if (p == null)
                {
                    ToastsManager.toastsError("연동된 주문의 정보를 확인 할 수 없어 주문을 접수 할 수 없습니다.\r\n주문번호 : " + order_id + ", 제품 코드 : " + product_code, 10000);
                    return -1;
                }

                var form = new ui.popup.order.FormNorOrderConfirm(p, p.order);
                form.Show(this);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return -99;
            }
            return 0;
        }

        #endregion WebSocket

        /// <summary>
        /// Dispatches relaid-order actions: param2 carries the sales date, ids and reason, and
        /// param3 carries the place-order request. A return of 0 means only that the work was
        /// dispatched, since every branch runs on a worker task.
        /// </summary>
        private int doRelaidOrder(MainFormArgs e, out string error)
        {
            error = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new doRelaidOrderDelegate(doRelaidOrder), e, error);
                }

                e.result = -1;
                RelaidOrderParm1 act = (RelaidOrderParm1)e.param1;
                var parm2 = e.param2 as RelaidOrderParm2;
                var requestPlaceOrder = e.param3 as RequestPlaceOrder;

                // param2 is checked for every action, including Cancel, which reads its reason.
                if (parm2 == null)
                {
                    error = "연동 주문 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                if (act == RelaidOrderParm1.Receive)
                {
                    // Receive runs on a worker task, and doReceiveRelaidOrder marshals itself back to
                    // the UI thread to open the confirm popup.
                    Task.Run(() => doReceiveRelaidOrder(parm2.sales_date, parm2.order_id, parm2.product_code));
                }
                else if (act == RelaidOrderParm1.Confirm)
                {
                    if (requestPlaceOrder == null)
                    {
                        ToastsManager.toastsError("접수 확인된 연둥 주문의 정보를 확인 할 수 없습니다.", 10000);
                        return -1;
                    }

                    // The worker task lets this method return before the order is placed, while
                    // Invoke still runs the placement and the panel switch on the UI thread.
                    Task.Run(() =>
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            onNorPlaceOrder(requestPlaceOrder, requestPlaceOrder.order, false, out ORDER_LIST_MODE? orderListMode);
                            if (_subMain != null)
                            {
                                ShowHidePanelWithMode(GetChildPanelForm(), false, orderListMode);
                            }
                        }));
                    });
                }
                else if (act == RelaidOrderParm1.Cancel)
                {
                    if (requestPlaceOrder == null)
                    {
                        ToastsManager.toastsError("접수 확인된 연둥 주문의 정보를 확인 할 수 없습니다.", 10000);
                        return -1;
                    }

                    Task.Run(() =>
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // The cancel result code is discarded; its outcome reaches the user
                            // only through the toasts inside onNorCancelOrderApi.
                            onNorCancelOrderApi(requestPlaceOrder, parm2.reason);
                        }));
                    });
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                ToastsManager.toastsInformation(error, 5000);
                return -99;
            }
            return 0;
        }

        #endregion NorServer


        #region 메이트 컨넥트 설치하기
        /// <summary>
        /// Asks at most once per run: the flag is cleared before the question, so a "No" is not
        /// asked again. The install runs behind a waiting dialog, and the app restarts only if the
        /// install check then succeeds.
        /// </summary>
        private void setupMateConnect()
        {
            if (!GlobalValue.NeedCheckInstalledMateConnect)
            {
                return;
            }

            GlobalValue.NeedCheckInstalledMateConnect = false;
            if (MessageBox.AskYesNo(this, "MATE CONNECT가 설치 되어 있지 않습니다.\r\n설치 하시겠습니까?") != DialogResult.Yes)
            {
                return;
            }

            Task.Run(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    string error;
                    object returnParam2;

                    int result = UiUtils.doWatingDialogJob(this, WindowToolUtils.doSetupMateConnect, null, -1, "MATE CONNECT를 설치 합니다.\r\n잠시만 기다려 주십시오.", out error, out returnParam2);
                    // A negative result from the waiting-dialog job shows its error text and skips
                    // the install check.
                    if (result < 0)
                    {
                        ToastsManager.toastsError(error, 10000);
                        return;
                    }

                    if (WindowToolUtils.isInstalledMateConnect())
                    {
                        MessageBox.Inform(this, "MATE CONNECT 설치 되었습니다.\r\n재시작 합니다.");
                        // The restart happens only after the user dismisses the information box.
                        Program.restartApplication();
                    }
                }));
            });
        }
        #endregion 메이트 컨넥트 설치하기
    }
}
