/*
 * Keeps one socket connection to an order server, sends JSON requests and responses over it, and
 * turns incoming server requests into events whose handlers produce the reply. Connect creates the
 * socket, and a successful connect immediately registers the client to set IsLogin. Outgoing calls
 * use either callApi, which sends and then polls the socket for the matching response until a
 * timeout, or callApiWithoutResponse, which only sends and returns a status code.
 * _orderServerSocket, IsLogin and _lastCheckAliveTime are shared by the connect callback, the
 * receive dispatcher and isConnected. Sends made before Connect, or after Close, do nothing.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.model.db;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices.ComTypes;

namespace MELTETIX.ModooPos.App.sockets
{
    public class OrderSocketClient : IDisposable
    {
        public event ErrorHandler EventError;
        public event LockTableHandler EventLockTable;
        public event UnlockTableHandler EventUnlockTable;
        /// <summary>
        /// The request-type events below return a Response, and onRequest hands that value back to
        /// the socket's receive callback as the reply to the server's message.
        /// </summary>
        public event PlaceOrderHandler EventPlaceOrder;
        public event PlacedOrderHandler EventPlacedOrder;
        public event UpdateOrderHandler EventUpdateOrder;
        public event UpdatedOrderHandler EventUpdatedOrder;
        public event UpdateItemOrderHandler EventUpdateOrderItem;
        public event CancelOrderHandler EventCancelOrder;
        public event CompleteOrderHandler EventCompleteOrder;
        public event GetOrderHandler EventGetOrder;
        public event GetStatusHandler EventGetStatus;
        public event CallStaffHandler EventCallStaff;
        public event NumberOrderHandler EventNumberOrder;
        public event EventGetMainPosHandler EventGetMainPos;
        public event UpdateGoodsHandler EventUpdateGoods;
        public event ChangeBusinessHandler EventChangeBusiness;
        public event EventRequestReceiptHandler EventRequestReceipt;

        /// <summary>
        /// These connection-level events are raised from the socket callbacks OnConnect and
        /// onDisconnected, not from command dispatch.
        /// </summary>
        public event HeartbeatHandler EventHeartbeat;
        public event StatusChangeHandler EventStatusChange;
        public event ConnectedHandler EventConnected;
        public event DisconnectedHandler EventDisconnected;

        /// <summary>
        /// Reports false when no socket has been created yet or after Close has cleared it.
        /// </summary>
        public bool IsConnecting { get { return _orderServerSocket?.IsConnecting ?? false; } }
        /// <summary>
        /// Set only from the register-client result in OnConnect and reset to false by Close;
        /// isConnected requires it.
        /// </summary>
        public bool IsLogin { get; private set; }

        /// <summary>
        /// Connect uses domain when it is non-empty and falls back to ip otherwise; id must be
        /// non-empty or Connect reports an error and stops.
        /// </summary>
        public class ConnectionData
        {
            public string domain;
            public string ip;
            public int port;
            public string id;
        }

        public enum Status
        {
            Unknown = -1,
            Logout = 0,
            Login = 1,
            NotAct = 2
        }

        /// <summary>
        /// Period of the timer started in the constructor, 30 000 ms.
        /// </summary>
        private readonly double _timerInterval = 30 * 1000;               // 30초
        /// <summary>
        /// isConnected treats the link as alive only while the last server message is younger than
        /// this, 60 000 ms.
        /// </summary>
        private readonly double _notActInterval = 60 * 1000;              // 1분

        /// <summary>
        /// End-of-message marker appended to every outgoing JSON string and also given to the
        /// socket when it is created.
        /// </summary>
        private readonly string _eom;
        /// <summary>
        /// Null until Connect succeeds in creating it and again after Close; Send, callApi and
        /// isConnected all check it first.
        /// </summary>
        private OrderServerSocket _orderServerSocket;

        /// <summary>
        /// Stored by Connect before the socket is created; Close does not clear it, so isConnected
        /// only also needs the socket and login state.
        /// </summary>
        private ConnectionData _connectionData;
        private System.Timers.Timer timer;

        /// <summary>
        /// Refreshed after a successful connect and at the start of each onRequest call, so any
        /// server message, including heartbeat, keeps the client counted as connected.
        /// </summary>
        private DateTime _lastCheckAliveTime = DateTime.Now;

        /// <summary>
        /// The timer starts here, at construction, independent of whether Connect is ever called.
        /// </summary>
        public OrderSocketClient(string eom = "^EOM^")
        {
            _eom = eom;
            IsLogin = false;
            timer = new System.Timers.Timer();
            timer.Interval = _timerInterval;
            timer.Elapsed += onTimer;
            timer.Start();
        }

        /// <summary>
        /// Stops the timer before Close so no further Elapsed callbacks arrive on this instance.
        /// </summary>
        public void Dispose()
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
            Close();
        }

        public void ConnectDomain(string domain, int port, String id)
        {
            // Passing ip as null forces Connect to use the domain path.
            Connect(new ConnectionData() { domain = domain, ip = null, port = port, id = id });
        }

        public void ConnectIp(string ip, int port, string id)
        {
            // domain is null, so the non-empty domain check in Connect fails and ConnectIPAddress
            // is used.
            Connect(new ConnectionData() { domain = null, ip = ip, port = port, id = id });
        }

        /// <summary>
        /// Stores the connection data and creates and starts a socket only when none exists;
        /// calling it again while a socket is open just replaces the stored data without
        /// reconnecting.
        /// </summary>
        public void Connect(ConnectionData connectionData)
        {
            try
            {

                // Both validation checks report through EventError and return without touching the
                // existing socket or stored data.
                if (connectionData == null && EventError != null)
                {
                    EventError(string.Format("connection info null"), null);
                    return;
                }

                if (string.IsNullOrEmpty(connectionData.id) && EventError != null)
                {
                    EventError(string.Format("invalid userid: {0} ", connectionData.id), null);
                    return;
                }

                // Saved before the socket is created so isConnected and reconnects see the new
                // values even if connecting later fails.
                _connectionData = connectionData;

                // Handlers are attached once per socket instance; Close detaches them and nulls
                // the field so the next Connect builds a fresh socket.
                if (_orderServerSocket == null)
                {
                    _orderServerSocket = new OrderServerSocket(_eom);
                    _orderServerSocket.OnConnectHandler += OnConnect;
                    _orderServerSocket.OnSendHandler += OnSend;
                    _orderServerSocket.OnReceivedHandler += onRequest;
                    _orderServerSocket.OnErrorandler += onError;
                    _orderServerSocket.OnDisconnectedHandler += onDisconnected;
                    if (!string.IsNullOrEmpty(connectionData.domain))
                    {
                        _orderServerSocket.ConnectDomain(connectionData.domain, connectionData.port);
                    }
                    else
                    {
                        _orderServerSocket.ConnectIPAddress(connectionData.ip, connectionData.port);
                    }
                }
            }
            catch (Exception e)
            {

                // Any exception while validating or starting the connection shows a 10-second
                // error toast and is then forwarded to EventError.
                MELTETIX.ModooPos.App.common.ToastsManager.toastsError("주문 서버에 연결 할 수 없습니다.", 10000);

                if (EventError != null)
                    EventError(e.Message, e);
            }
        }

        private delegate void ReconnectDelegate(ConnectionData connectionData);

        /// <summary>
        /// Serializes the request to JSON, appends the end-of-message marker and sends it as UTF-8;
        /// with no socket it returns silently, and send exceptions go to EventError instead of the
        /// caller.
        /// </summary>
        public void Send(Request request)
        {
            if (_orderServerSocket == null)
            {
                return;
            }
            try
            {
                string json = JsonConvert.SerializeObject(request) + _eom;
                var data = Encoding.UTF8.GetBytes(json);
                _orderServerSocket.Send(data);
            }
            catch (Exception e)
            {
                if (EventError != null)
                    EventError(e.Message, e);
            }
        }

        /// <summary>
        /// Same framing as the request overload, used to answer a server request with a Response.
        /// </summary>
        public void Send(Response response)
        {
            if (_orderServerSocket == null)
            {
                return;
            }
            try
            {
                string json = JsonConvert.SerializeObject(response) + _eom;
                var data = Encoding.UTF8.GetBytes(json);
                _orderServerSocket.Send(data);
            }
            catch (Exception e)
            {
                if (EventError != null)
                    EventError(e.Message, e);
            }
        }

        /// <summary>
        /// Detaches the connect, send and receive callbacks before closing so a closing socket
        /// cannot raise them on this instance, then drops the socket.
        /// </summary>
        private void Close()
        {
            if (_orderServerSocket != null)
            {
                _orderServerSocket.OnConnectHandler -= OnConnect;
                _orderServerSocket.OnSendHandler -= OnSend;
                _orderServerSocket.OnReceivedHandler -= onRequest;

                _orderServerSocket.Close();
                _orderServerSocket = null;
            }
            // Login state is cleared even when no socket existed, so isConnected returns false
            // until the next successful registration.
            IsLogin = false;
        }

        /// <summary>
        /// Closing first nulls _orderServerSocket, which makes Connect create a new socket instead
        /// of only storing the data.
        /// </summary>
        private void Reconnect(ConnectionData connectionData)
        {
            Close();

            if (connectionData != null)
            {
                Connect(connectionData);
            }
        }

        private void onTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// An empty error means the socket connected, so the client registers itself right away
        /// using callApi. That call blocks this callback for up to 10 s while it waits for the
        /// reply.
        /// </summary>
        public void OnConnect(string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                // 메인포스 자동 접속
                Response response = registerClient(GlobalValue.SalesDate ?? string.Empty);
                // IsLogin follows the register response; a timeout or error response leaves it
                // false, so isConnected stays false even though the socket is open.
                IsLogin = Response.isSuccess(response);
                _lastCheckAliveTime = DateTime.Now;
            }

            // EventConnected is raised in both cases, with the error text on failure and an empty
            // or null string on success.
            if (EventConnected != null)
                EventConnected(error);
        }
        /// <summary>
        /// Only failures are acted on; a successful send produces no event.
        /// </summary>
        public void OnSend(string err)
        {
            if (!string.IsNullOrEmpty(err))
            {
                if (EventError != null)
                    EventError(err,null);
                return;
            }
        }

        /// <summary>
        /// Dispatches one incoming server message by its cmd field. The raw json is deserialized
        /// again into the command's own request type before the matching event is raised, and that
        /// event's Response becomes the reply. A null return means no reply, as for heartbeat and
        /// for the commands the main POS ignores. A command with no branch, or a branch whose event
        /// has no subscriber, falls through to a 400 response.
        /// </summary>
        public Response onRequest(Request request, string json, OrderServerSocket client)
        {
            try
            {
                // Refreshed before dispatch so every received message, even one that later fails,
                // counts as a sign of life for isConnected.
                _lastCheckAliveTime = DateTime.Now;
                if (string.Compare(request.cmd, "heartbeat") == 0)
                {
                    if (EventHeartbeat != null)
                        EventHeartbeat(request);
                    // Heartbeats are never answered; they only refresh the alive time and notify
                    // subscribers.
                    return null;
                }
                else if (string.Compare(request.cmd, "place_order") == 0)
                {
                    RequestPlaceOrder place_order = JsonConvert.DeserializeObject<RequestPlaceOrder>(json);
                    if (EventPlaceOrder != null)
                    {
                        return EventPlaceOrder(place_order);
                    }
                }
                else if (string.Compare(request.cmd, "placed_order") == 0)
                {
                    RequestPlacedOrder placed_order = JsonConvert.DeserializeObject<RequestPlacedOrder>(json);
                    if (EventPlacedOrder != null)
                    {
                        return EventPlacedOrder(placed_order);
                    }
                }
                else if (string.Compare(request.cmd, "update_order") == 0)
                {
                    RequestUpdateOrder update_order = JsonConvert.DeserializeObject<RequestUpdateOrder>(json);
                    if (EventUpdateOrder != null)
                    {
                        return EventUpdateOrder(update_order);
                    }
                }
                else if (string.Compare(request.cmd, "updated_order") == 0)
                {
                    RequestUpdatedOrder updated_order = JsonConvert.DeserializeObject<RequestUpdatedOrder>(json);
                    if (EventUpdatedOrder != null)
                    {
                        return EventUpdatedOrder(updated_order);
                    }
                }
                else if (string.Compare(request.cmd, "update_order_item") == 0)
                {
                    RequestUpdateOrderItem update_item_order = JsonConvert.DeserializeObject<RequestUpdateOrderItem>(json);
                    if (EventUpdateOrderItem != null)
                    {
                        return EventUpdateOrderItem(update_item_order);
                    }
                }
                else if (string.Compare(request.cmd, "cancel_order") == 0)
                {
                    RequestCancelOrder cancel_order = JsonConvert.DeserializeObject<RequestCancelOrder>(json);
                    if (EventCancelOrder != null)
                    {
                        return EventCancelOrder(cancel_order);
                    }
                }
                else if (string.Compare(request.cmd, "complete_order") == 0)
                {
                    RequestCompleteOrder complete_order = JsonConvert.DeserializeObject<RequestCompleteOrder>(json);
                    if (EventCompleteOrder != null)
                    {
                        return EventCompleteOrder(complete_order);
                    }
                }
                else if (string.Compare(request.cmd, "get_order") == 0)
                {
                    RequestGetOrder get_order = JsonConvert.DeserializeObject<RequestGetOrder>(json);
                    // From here through number_order the branches test the deserialized object for
                    // null instead of testing whether the event has a subscriber.
                    if (get_order != null)
                    {
                        return EventGetOrder(get_order);
                    }
                }
                else if (string.Compare(request.cmd, "lock_table") == 0)
                {
                    RequestLockTable lock_table = JsonConvert.DeserializeObject<RequestLockTable>(json);
                    if (lock_table != null)
                    {
                        return EventLockTable(lock_table);
                    }
                }
                else if (string.Compare(request.cmd, "unlock_table") == 0)
                {
                    RequestUnlockTable unlock_table = JsonConvert.DeserializeObject<RequestUnlockTable>(json);
                    if (unlock_table != null)
                    {
                        return EventUnlockTable(unlock_table);
                    }
                }
                else if (string.Compare(request.cmd, "get_status") == 0)
                {
                    Request status = JsonConvert.DeserializeObject<Request>(json);
                    if (status != null)
                    {
                        return EventGetStatus(status);
                    }
                }
                else if (string.Compare(request.cmd, "call_staff") == 0)
                {
                    RequestCallStaff callstaff = JsonConvert.DeserializeObject<RequestCallStaff>(json);
                    if (callstaff != null)
                    {
                        return EventCallStaff(callstaff);
                    }
                }
                else if (string.Compare(request.cmd, "number_order") == 0)
                {
                    var noPlacedOrder = JsonConvert.DeserializeObject<RequestNumberOrder>(json);
                    if (noPlacedOrder != null)
                    {
                        return EventNumberOrder(noPlacedOrder);
                    }
                }
                else if (string.Compare(request.cmd, "ack_get_main_pos") == 0)
                {
                    // 메인 포스가 받으면 무시, 받을 일이 없음.
                    if (GlobalValue.IsMainPosMode)
                    {
                        // 무시
                        return null;
                    }

                    // ACK for REQUEST_GET_MAIN_POS
                    Response ackGetMainPos = JsonConvert.DeserializeObject<Response>(json);
                    // A non-main POS passes the acknowledgement of its own get-main-pos request to
                    // EventGetMainPos.
                    if (ackGetMainPos != null)
                    {
                        return EventGetMainPos(ackGetMainPos);
                    }
                }
                else if (string.Compare(request.cmd, "update_goods") == 0)
                {
                    // 메인 포스가 받으면 무시, 받을 일이 없음.
                    if (GlobalValue.IsMainPosMode)
                    {
                        // 무시
                        return null;
                    }
                    // 품절 정보 업데이트
                    RequestUpdateGoods updateGoods = JsonConvert.DeserializeObject<RequestUpdateGoods>(json);
                    if (EventUpdateGoods != null)
                    {
                        return EventUpdateGoods(updateGoods);
                    }
                }
                else if (string.Compare(request.cmd, "change_business_status") == 0)
                {
                    // 메인 포스가 받으면 무시, 받을 일이 없음.
                    if (GlobalValue.IsMainPosMode)
                    {
                        // 무시
                        return null;
                    }

                    // 영업상태 설정
                    RequestChangeBusinessStatus business = JsonConvert.DeserializeObject<RequestChangeBusinessStatus>(json);
                    if (EventChangeBusiness != null)
                    {
                        return EventChangeBusiness(business);
                    }
                }
                else if (string.Compare(request.cmd, "request_receipt") == 0)
                {
                    var receipt = JsonConvert.DeserializeObject<RequestRequestReceipt>(json);
                    if (EventRequestReceipt != null)
                    {
                        return EventRequestReceipt(receipt);
                    }
                }

                // Reached for an unknown cmd or a missing subscriber; the 400 reply is built from
                // the original request.
                return Response.createResponseT(request, 400, "요청 데이터를 인식할 수 없습니다.");
            }
            catch (Exception e)
            {
                Log.Error("OrderSocketClient", e);

                if (EventError != null)
                {
                    EventError(e.Message, e);
                }

                // Any exception during deserialization or inside a handler is logged, reported
                // through EventError and answered with a 500 response carrying the exception
                // message.
                return MELTETIX.ModooPos.App.model.orderServer.Response.createResponseT(request, 500, e.Message);
            }
        }

        /// <summary>
        /// Forwards socket errors to EventError and swallows any exception thrown by a subscriber
        /// so the socket's error path is not interrupted.
        /// </summary>
        public void onError(string error, Exception e)
        {
            try
            {
                if (EventError != null)
                    EventError(error, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Forwards the socket's disconnect notification and swallows any exception thrown by a
        /// subscriber.
        /// </summary>
        public void onDisconnected(Socket socket)
        {
            try
            {
                if (EventDisconnected != null)
                    EventDisconnected(socket);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Connected means a socket and connection data exist, login succeeded, and the last alive
        /// check is under 60 s old. _lastCheckAliveTime is refreshed on login and on every message
        /// received from the server.
        /// </summary>
        public bool isConnected()
        {
           
            try
            {
                if (_orderServerSocket != null)
                {
                    if (_connectionData != null)
                    {
                        // For example, with IsLogin true, a message 45 s ago gives 45 000 < 60 000
                        // and the result is true; after 61 s without any message it becomes false,
                        // even though the socket is still open.
                        return IsLogin && (DateTime.Now - _lastCheckAliveTime).TotalMilliseconds < _notActInterval;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Fire-and-forget send. It returns 0 after Send, -1 for a null request and -99 if an
        /// exception escapes.
        /// </summary>
        public int callApiWithoutResponse(Request request)
        {
            try
            {
                if (request != null)
                {
                    Send(request);

                    // 0 does not mean the message was delivered: Send returns early without a
                    // socket and reports its own exceptions through EventError.
                    return 0;

                }
            }
            catch (Exception)
            {
                return -99;
            }
            return -1;
        }

        /// <summary>
        /// Sends the request, then blocks the caller up to timeout ms while a worker thread polls
        /// the socket every 20 ms for a response matching this request. After the wait the response
        /// is taken from the socket and cast to T. A null request yields null, and an exception
        /// yields a 400 response with the exception message.
        /// </summary>
        public T callApi<T>(Request request, int timeout = 10000) where T : Response
        {
            try
            {
                if (request != null)
                {
                    string cmdAck = request.createAckCmd();
                    Send(request);
                    Thread thread = new Thread(() =>
                    {
                        int interval = 20;
                        // Number of polls, for example 10 000 ms / 20 ms = 500 polls.
                        int count = timeout / interval;
                        for (int i = 0; i < count; i++)
                        {
                            Thread.Sleep(interval);
                            // findResponse only checks for a matching response; the response is
                            // removed later by pullResponse on the calling thread.
                            Response res = _orderServerSocket?.findResponse(request);
                            if (res != null)
                            {
                                break;
                            }
                        }
                    });

                    thread.Start();
                    // Join uses the same timeout as the polling budget; if the worker has not
                    // finished by then it is aborted and a 400 "timeout" response is returned.
                    if (!thread.Join(timeout))
                    {
                        thread.Abort();
                        return Response.createResponseT<T>(request, 400, "timeout");
                    }

                    // The "as" cast yields null when the stored response is not of type T, and the
                    // null-conditional yields null if Close ran meanwhile.
                    return _orderServerSocket?.pullResponse(request) as T;
                }
            }
            catch (Exception e)
            {
                return Response.createResponseT<T>(request, 400, e.Message);
            }

            return default(T);
        }

        /// <summary>
        /// Registration used by OnConnect; its defaults identify the client as a main POS, and the
        /// sales date is passed by the caller.
        /// </summary>
        public Response registerClient(string sales_date, string from = "mainPos", string message = "ClientType.MainPos")
        {
            return callApi<Response>(SocketCommand.createRegisterClientRequest(sales_date, from, message), 10000);
        }

        /// <summary>
        /// Waits up to 10 s for the server's reply; changeBusinessStatusNoResponse sends the same
        /// request without waiting.
        /// </summary>
        public Response changeBusinessStatus(string business_status, string sales_date, string message = "ClientType.MainPos")

        {
            return callApi<Response>(SocketCommand.changeBusinessStatusRequest(business_status, sales_date, message), 10000);
        }

        public int changeBusinessStatusNoResponse(string business_status, string sales_date, string message = "ClientType.MainPos")

        {
            return callApiWithoutResponse(SocketCommand.changeBusinessStatusRequest(business_status, sales_date, message));
        }

        /// <summary>
        /// Returns 1 without sending for delivery-only orders when delivery texting is off, which
        /// keeps it distinct from the 0, -1 and -99 codes of callApiWithoutResponse.
        /// </summary>
        public int numberOrder(
            QUADARIO.CydeNia.App.Model.Order order,
            string order_status,
            string cooking_status,
            string serving_status)
        {
            if (OrderUtils.isPureDeliveryOrder(order) && Settings.UseCallTextingDelivery == false)
            {
                // 배달 문자가 없는 경우 호출 알림에서 배달 상품을 제외함.
                return 1;
            }

            return callApiWithoutResponse(SocketCommand.numberOrderRequest(order, order_status, cooking_status, serving_status));
        }

        /// <summary>
        /// Waits up to 10 s for the target's response; the overload below also carries the raw
        /// order data.
        /// </summary>
        public Response placeOrder(
            PlaceOrderData order, 
            string to_product_code, 
            string to_device_id, 
            string from_floor_id, 
            string from_table_id
        )
        {
            return callApi<Response>(SocketCommand.requestPlaceOrderRequest(order, to_product_code, to_device_id, from_floor_id, from_table_id), 10000);
        }

        public Response placeOrder(
            PlaceOrderData order,
            PlaceOrderRawData order_raw,
            string to_product_code, 
            string to_device_id, 
            string from_floor_id, 
            string from_table_id
        )
        {
            return callApi<Response>(SocketCommand.requestPlaceOrderRequest(order, order_raw, to_product_code, to_device_id, from_floor_id, from_table_id), 10000);
        }

        /// <summary>
        /// Fire-and-forget counterpart of placeOrder, returning the callApiWithoutResponse status
        /// code.
        /// </summary>
        public int placedOrder(
            PlaceOrderData order,
            string to_product_code, 
            string to_device_id, 
            string from_floor_id = null, 
            string from_table_id = null
        )
        {
            return  callApiWithoutResponse(SocketCommand.requestPlacedOrderRequest(order, to_product_code, to_device_id, from_floor_id, from_table_id));
        }


        public int placedOrder(
            PlaceOrderData order,
            PlaceOrderRawData order_raw,
            string to_product_code,
            string to_device_id = "",
            string from_floor_id = null,
            string from_table_id = null
        )
        {
            return callApiWithoutResponse(SocketCommand.requestPlacedOrderRequest(order, order_raw, to_product_code, to_device_id, from_floor_id, from_table_id));
        }


        /// <summary>
        /// Asks the target product, and optionally one device, for its unplaced orders and waits up
        /// to 10 s.
        /// </summary>
        public ResponseGetUnplacedOrder getUnplacedOrder(string to_product_code, string to_device_id = null)
        {
            return callApi<ResponseGetUnplacedOrder>(SocketCommand.requestGetUnplacedOrderRequest(to_product_code, to_device_id), 10000);
        }

        /// <summary>
        /// Waits up to 10 s for the response, while both updatedOrder overloads below only send.
        /// </summary>
        public Response updateOrder(
            UpdateOrderData order, 
            PlaceOrderRawData order_raw, 
            string to_product_code, 
            string to_device_id, 
            string from_floor_id, 
            string from_table_id,
            string message
        )
        {
            return callApi<Response>(SocketCommand.requestUpdateOrderRequest(order, order_raw, to_product_code, to_device_id, from_floor_id, from_table_id, message), 10000);
        }

        public int updatedOrder(
            PlaceOrderData order, 
            string to_product_code, 
            string to_device_id
        )
        {
            return callApiWithoutResponse(SocketCommand.requestUpdatedOrderRequest(order, to_product_code, to_device_id));
        }

        public int updatedOrder(
            PlaceOrderData order,
            PlaceOrderRawData order_raw,
            string to_product_code,
            string to_device_id,
            string message
        )
        {
            return callApiWithoutResponse(SocketCommand.requestUpdatedOrderRequest(order, order_raw, to_product_code, to_device_id, message));
        }

        /// <summary>
        /// Sends without waiting; the target product code defaults to "order_tab".
        /// </summary>
        public int completedOrder(
            string order_id, 
            string order_id_2, 
            string order_no, 
            string order_waiting_no,
            string from_floor_id, 
            string from_table_id,
            string to_device_id,
            string to_product_code = "order_tab"
        )
        {
            return callApiWithoutResponse(SocketCommand.completedOrderRequest(order_id, order_id_2, order_no, order_waiting_no, from_floor_id, from_table_id, to_device_id, to_product_code));
        }

        public int updateGoods(
            List<UpdateGoodsData> goods,
            List<UpdateGoodsOptionData> option,
            string to_product_code
            )
        {
            return callApiWithoutResponse(SocketCommand.updateGoodsRequest(goods, option, to_product_code));
        }


        /// <summary>
        /// Sends the same stock update to each product type in turn and returns one status code per
        /// send in send order. For example, with HasOrderPos false the list is [tab, kiosk], and
        /// with it true it is [tab, kiosk, pos].
        /// </summary>
        public List<int> updateGoodsAllProduct(
            List<UpdateGoodsData> goods,
            List<UpdateGoodsOptionData> option
            )
        {
            var result = new List<int>();
            result.Add(updateGoods(goods, option, "order_tab"));
            result.Add(updateGoods(goods, option, "order_kiosk"));
            if (GlobalValue.HasOrderPos)
            {
                result.Add(updateGoods(goods, option, "order_pos"));
            }
            return result;
        }

        /// <summary>
        /// Converts database goods and option rows into update messages and sends them to all
        /// product types through the overload above.
        /// </summary>
        public List<int> updateGoodsAllProduct(TGoods tGoods, TGoodsOption tGoodsOption, List<TGoodsOption> tGoodsOptions)
        {
            var goods_option_cnt = 0;
            if (tGoodsOptions != null)
            {
                goods_option_cnt = tGoodsOptions.Count;
            }

            // The goods list stays null when no goods row is given, while the option list is
            // always created and may be empty.
            List < UpdateGoodsData > goodsDataList = null;
            if (null != tGoods) {
                goodsDataList = new List<UpdateGoodsData>();
                goodsDataList.Add(new UpdateGoodsData { goods_id  = tGoods.goods_id, goods_out_of_stock = tGoods.goods_out_of_stock });
            }

            List<UpdateGoodsOptionData> optionDataList = new List<UpdateGoodsOptionData>();

            if (null != tGoodsOption) {
                optionDataList.Add(new UpdateGoodsOptionData { option_id = tGoodsOption.goods_option_id, option_out_of_stock = tGoodsOption.goods_option_out_of_stock });
            }

            // Options from the list are appended after the single option. For example, tGoods plus
            // one tGoodsOption plus two list entries gives one goods entry and three option
            // entries.
            if (null != tGoodsOptions && tGoodsOptions.Count > 0) {
                tGoodsOptions.ForEach(o => { optionDataList.Add(new UpdateGoodsOptionData { option_id = o.goods_option_id, option_out_of_stock = o.goods_option_out_of_stock }); });
            }
            

            return updateGoodsAllProduct(goodsDataList, optionDataList);
        }




        /// <summary>
        /// Waits up to 10 s for the target's current client orders.
        /// </summary>
        public ResponseGetClientOrder getClientOrder(string to_product_code, string to_device_id = "")
        {
            return callApi<ResponseGetClientOrder>(SocketCommand.getClientOrderRequest(to_product_code, to_device_id), 10000);
        }

        /// <summary>
        /// Defaults to asking the order server itself for its client list, waiting up to 10 s.
        /// </summary>
        public ResponseGetClientList getClientList(string to_product_code = "order_server",
                                                   string to_device_id = "")
        {
            return callApi<ResponseGetClientList>(SocketCommand.getClientListRequest(to_product_code, to_device_id), 10000);
        }

        /// <summary>
        /// Passes an empty argument to the request builder and waits up to 10 s for the reply.
        /// </summary>
        public ResponseGetBusinessStatus getBusinessStatus()
        {
            return callApi<ResponseGetBusinessStatus>(SocketCommand.getBusinessStatusRequest(""), 10000);
        }

        /// <summary>
        /// Only sends; the answer comes back later as an ack_get_main_pos message handled in
        /// onRequest and raised through EventGetMainPos.
        /// </summary>
        public int getMainPos(string to_product_code = "order_server",
                                                   string to_device_id = "")
        {
            return this.callApiWithoutResponse(SocketCommand.getMainPos(to_product_code, to_device_id));
        }

        /// <summary>
        /// Builds a lock_table request from this device as "main_pos" and waits up to 10 s for the
        /// target's reply.
        /// </summary>
        public Response lockTable(string to_product_code, string to_device_id, string floor_id, string table_id)
        {
            var request = SocketCommand.createRequest(
                    "lock_table",
                    to_product_code,
                    to_device_id,
                    "main_pos",
                    GlobalValue.DEVICE_ID,
                    floor_id,
                    table_id,
                    100,
                    ""
                );
            return this.callApi<Response>(request, 10000);
        }

        /// <summary>
        /// Same request as unlockTable, but it waits up to 10 s for the reply.
        /// </summary>
        public Response unlockTableSync(string to_product_code, string to_device_id, string floor_id, string table_id)
        {
            var request = SocketCommand.createRequest(
                    "unlock_table",
                    to_product_code,
                    to_device_id,
                    "main_pos",
                    GlobalValue.DEVICE_ID,
                    floor_id,
                    table_id,
                    100,
                    ""
                );
            return this.callApi<Response>(request, 10000);
        }

        /// <summary>
        /// Sends the unlock request without waiting and returns the callApiWithoutResponse status
        /// code.
        /// </summary>
        public int unlockTable(string to_product_code, string to_device_id, string floor_id, string table_id)
        {
            var request = SocketCommand.createRequest(
                    "unlock_table",
                    to_product_code,
                    to_device_id,
                    "main_pos",
                    GlobalValue.DEVICE_ID,
                    floor_id,
                    table_id,
                    100,
                    ""
                );
            return this.callApiWithoutResponse(request);
        }

        /// <summary>
        /// Looks up an order by table and order identifiers on the target product and waits up to
        /// 10 s.
        /// </summary>
        public ResponseGetOrder getOrder(
            string from_floor_id,
             string from_table_id,
             string order_uuid,
             string order_no,
            string to_product_code, string to_device_id = "")
        {
            return this.callApi<ResponseGetOrder>(SocketCommand.getOrderRequest(
                from_floor_id,
                from_table_id,
                order_uuid,
                order_no,
                to_product_code,
                to_device_id), 10000);
        }

        /// <summary>
        /// Defaults to asking a main POS for its status; the message argument is passed first to
        /// the request builder.
        /// </summary>
        public ResponseGetStatus getStatus(
            string to_product_code = "main_pos",
            string to_device_id = "",
            string message = "")
        {
            return this.callApi<ResponseGetStatus>(SocketCommand.getStatus(message,to_product_code, to_device_id), 10000);
        }
    }
}
