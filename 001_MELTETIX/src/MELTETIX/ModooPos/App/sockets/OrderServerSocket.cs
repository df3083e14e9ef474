/*
 * Keeps one TCP connection to the order server, splits the incoming UTF-8 text into JSON messages
 * at the end marker, and routes each message by its cmd. Connect starts an asynchronous connect,
 * and OnConnect then starts the receive loop. Each OnReceive decodes one chunk, dispatches every
 * complete message to onMessage, and only then posts the next receive. Replies are parked in a
 * timestamped list under _responseLock, while requests are chained on _requestTask so they run one
 * at a time off the socket thread. Close sets _closed first, and every callback checks that flag
 * so that a local close is not reported as an error or a disconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.orderServer;

namespace MELTETIX.ModooPos.App.sockets
{
    /// <summary>
    /// 주문 서버(로컬서버 / RMS) TCP 소켓. 전문은 UTF-8 JSON 뒤에 종료 문자열(eom)을 붙인 것입니다.
    /// "ack_" 로 시작하는 응답은 보관했다가 callApi 가 찾아 가고(findResponse / pullResponse),
    /// 그 밖의 요청은 받은 순서대로 OnReceivedHandler 에 넘겨 돌려받은 응답을 서버에 보냅니다.
    /// </summary>
    public class OrderServerSocket
    {
        public delegate void ConnectEventHandler(string error);
        public delegate void SendEventHandler(string error);
        /// <summary>
        /// The returned Response is sent back to the server; null sends nothing. With several
        /// subscribers, only the last one's return value is used.
        /// </summary>
        public delegate Response ReceivedEventHandler(Request request, string json, OrderServerSocket client);

        public event ConnectEventHandler OnConnectHandler;
        public event SendEventHandler OnSendHandler;
        public event ReceivedEventHandler OnReceivedHandler;
        public event ErrorHandler OnErrorandler;
        public event DisconnectedHandler OnDisconnectedHandler;

        /// <summary>
        /// 응답이지만 요청처럼 OnReceivedHandler 로 넘기는 명령어 (callApiWithoutResponse 로 보낸 요청의 결과)
        /// </summary>
        private static readonly string[] ACK_AS_REQUEST = { "ack_get_main_pos" };

        /// <summary>
        /// 응답 명령어별 응답 형식. 없는 명령어는 Response 로 읽습니다.
        /// </summary>
        private static readonly Dictionary<string, Type> RESPONSE_TYPES = new Dictionary<string, Type>()
        {
            { "ack_get_unplaced_order", typeof(ResponseGetUnplacedOrder) },
            { "ack_get_client_order", typeof(ResponseGetClientOrder) },
            { "ack_get_client_list", typeof(ResponseGetClientList) },
            { "ack_get_business_status", typeof(ResponseGetBusinessStatus) },
            { "ack_get_order", typeof(ResponseGetOrder) },
            { "ack_get_status", typeof(ResponseGetStatus) },
            { "ack_lock_table", typeof(ResponseLockTable) },
            { "ack_place_order", typeof(ResponsePlaceOrder) },
        };

        /// <summary>
        /// 찾아가지 않은 응답을 보관하는 시간
        /// </summary>
        private static readonly TimeSpan RESPONSE_KEEP_TIME = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Size of one read, not a limit on message size: partial messages build up in _received
        /// across reads.
        /// </summary>
        private static readonly int MAX_DATA_SIZE = (64 * 1024);

        private readonly string _eom;
        private Socket _socket;
        /// <summary>
        /// Shared by every receive. This works because a new BeginReceive is only posted after
        /// OnReceive has finished with the previous chunk.
        /// </summary>
        private readonly byte[] _byteData = new byte[MAX_DATA_SIZE];
        /// <summary>
        /// One stateful Decoder keeps the leftover bytes of a UTF-8 character split across two
        /// reads, such as a three-byte Korean character arriving as two bytes and then one. Without
        /// it, that character would not decode correctly.
        /// </summary>
        private readonly Decoder _decoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Holds the text after the last end marker until the rest of that message arrives.
        /// </summary>
        private readonly StringBuilder _received = new StringBuilder();
        /// <summary>
        /// Set by Close before the socket is torn down, and cleared only by Connect.
        /// </summary>
        private bool _closed = false;

        private readonly object _responseLock = new object();
        /// <summary>
        /// Each entry pairs the time it was stored with the reply. Entries older than
        /// RESPONSE_KEEP_TIME are dropped on the next pushResponse.
        /// </summary>
        private readonly List<KeyValuePair<DateTime, Response>> _response = new List<KeyValuePair<DateTime, Response>>();

        /// <summary>
        /// Starts as a completed task, so the first ContinueWith runs at once. Each incoming
        /// request is appended to this chain.
        /// </summary>
        private Task _requestTask = Task.FromResult(0);
        private readonly object _requestLock = new object();

        public bool IsConnecting { get; private set; }

        public bool IsConnected
        {
            // False before the first connect, after Close, and once the socket no longer reports
            // itself connected. IsConnecting covers the time before the connect completes.
            get { return _socket != null && _socket.Connected && !_closed; }
        }

        public OrderServerSocket(string eom = "^EOM^")
        {
            // An empty marker is replaced because IndexOf with an empty string always returns 0,
            // which would make the framing loop in OnReceive spin forever.
            _eom = string.IsNullOrEmpty(eom) ? "^EOM^" : eom;
        }

        #region connect

        public bool ConnectIPAddress(string ip, int port)
        {
            try
            {
                return Connect(IPAddress.Parse(ip), port);
            }
            catch (Exception e)
            {
                onError(e.Message, e);
            }
            return false;
        }

        public bool ConnectDomain(string domain, int port)
        {
            try
            {
                // Only IPv4 addresses are used; a name that resolves only to IPv6 reports an error
                // and returns false.
                IPAddress address = Dns.GetHostAddresses(domain).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                if (address != null)
                {
                    return Connect(address, port);
                }
                onError(string.Format("주문 서버 주소를 찾을 수 없습니다.({0})", domain), null);
            }
            catch (Exception e)
            {
                onError(e.Message, e);
            }
            return false;
        }

        /// <summary>
        /// Returns true once the connect has started, not once it succeeds; the outcome arrives
        /// later through OnConnectHandler. _closed is cleared so that the new socket's callbacks
        /// are not ignored.
        /// </summary>
        private bool Connect(IPAddress address, int port)
        {
            _closed = false;
            IsConnecting = true;
            _socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            _socket.BeginConnect(new IPEndPoint(address, port), new AsyncCallback(OnConnect), _socket);
            return true;
        }

        private void OnConnect(IAsyncResult ar)
        {
            string error = string.Empty;
            Socket socket = (Socket)ar.AsyncState;
            try
            {
                socket.EndConnect(ar);
                // Receiving starts only after a successful EndConnect. On failure, error holds the
                // exception message and no receive is posted.
                socket.BeginReceive(_byteData, 0, _byteData.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            finally
            {
                IsConnecting = false;
            }

            // If Close ran while the connect was pending, neither success nor failure is reported.
            if (_closed)
            {
                return;
            }

            // 연결 후 처리(등록 요청)는 응답을 기다리므로 소켓 콜백 스레드를 막지 않도록 따로 실행
            Task.Run(() =>
            {
                try
                {
                    // error is empty on success and holds the exception message on failure.
                    OnConnectHandler?.Invoke(error);
                }
                catch (Exception e)
                {
                    onError(e.Message, e);
                }
            });
        }

        #endregion

        #region send

        public void Send(byte[] data)
        {
            if (_socket == null || _closed)
            {
                // When there is no socket this throws instead of reporting through OnSendHandler;
                // onRequest catches it.
                throw new InvalidOperationException("주문 서버에 연결되어 있지 않습니다.");
            }
            _socket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(OnSend), _socket);
        }

        private void Send(Response response)
        {
            string json = JsonConvert.SerializeObject(response) + _eom;
            Send(Encoding.UTF8.GetBytes(json));
        }

        private void OnSend(IAsyncResult ar)
        {
            string error = string.Empty;
            try
            {
                ((Socket)ar.AsyncState).EndSend(ar);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            // Raised after every send, including one that ended because the socket was disposed;
            // in that case error is empty.
            OnSendHandler?.Invoke(error);
        }

        #endregion

        #region receive

        private void OnReceive(IAsyncResult ar)
        {
            Socket socket = (Socket)ar.AsyncState;
            int bytesRead;
            try
            {
                bytesRead = socket.EndReceive(ar);
            }
            catch (ObjectDisposedException)
            {
                // The socket was closed locally, so the loop ends without any event.
                return;
            }
            catch (Exception e)
            {
                if (!_closed)
                {
                    onError(e.Message, e);
                    OnDisconnectedHandler?.Invoke(socket);
                }
                return;
            }

            // Zero bytes means the peer closed the connection. The loop stops here, and no new
            // receive is posted.
            if (bytesRead < 1)
            {
                if (!_closed)
                {
                    OnDisconnectedHandler?.Invoke(socket);
                }
                return;
            }

            char[] chars = new char[_decoder.GetCharCount(_byteData, 0, bytesRead)];
            _decoder.GetChars(_byteData, 0, bytesRead, chars, 0);
            _received.Append(chars);

            string text = _received.ToString();
            int index;
            // Example with the default marker: buffered text A^EOM^B^EOM^C yields messages A and
            // B, and C stays in _received until its marker arrives. Whitespace-only pieces between
            // markers are skipped.
            while ((index = text.IndexOf(_eom, StringComparison.Ordinal)) >= 0)
            {
                string json = text.Substring(0, index);
                text = text.Substring(index + _eom.Length);
                if (json.Trim().Length > 0)
                {
                    onMessage(json);
                }
            }
            _received.Clear();
            _received.Append(text);

            try
            {
                if (!_closed)
                {
                    // The next receive is posted only after this chunk is fully handled, so
                    // _byteData, _decoder and _received are only ever used by one callback at a
                    // time.
                    socket.BeginReceive(_byteData, 0, _byteData.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
                }
            }
            catch (Exception e)
            {
                if (!_closed)
                {
                    onError(e.Message, e);
                    OnDisconnectedHandler?.Invoke(socket);
                }
            }
        }

        private void onMessage(string json)
        {
            Request request;
            try
            {
                // Parsed first as a plain Request only to read cmd; replies are parsed again below
                // into their specific type.
                request = JsonConvert.DeserializeObject<Request>(json);
            }
            catch (Exception e)
            {
                Log.Error("OrderServerSocket : " + json, e);
                onError(e.Message, e);
                return;
            }
            // Messages without a cmd are dropped without raising an error.
            if (request == null || string.IsNullOrEmpty(request.cmd))
            {
                return;
            }

            // A reply whose cmd is not in RESPONSE_TYPES is still stored, as a plain Response.
            if (request.cmd.StartsWith("ack_") && !ACK_AS_REQUEST.Contains(request.cmd))
            {
                try
                {
                    Type type;
                    if (!RESPONSE_TYPES.TryGetValue(request.cmd, out type))
                    {
                        type = typeof(Response);
                    }
                    Response response = JsonConvert.DeserializeObject(json, type) as Response;
                    if (response != null)
                    {
                        // The result of pushResponse is ignored, so a second reply with the same
                        // cmd and message_id within the keep time is silently dropped.
                        pushResponse(response);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("OrderServerSocket : " + json, e);
                    onError(e.Message, e);
                }
                return;
            }

            // 요청은 받은 순서대로 하나씩 처리함 (처리 중에도 응답은 계속 받을 수 있도록 수신 스레드와 분리)
            lock (_requestLock)
            {
                // The lock stops two threads from replacing _requestTask at once. ContinueWith
                // runs the next request whether or not the previous one failed.
                _requestTask = _requestTask.ContinueWith(t => onRequest(request, json));
            }
        }

        private void onRequest(Request request, string json)
        {
            try
            {
                if (OnReceivedHandler == null)
                {
                    return;
                }
                // Runs on a pool thread, so a handler may block while it waits for a reply;
                // replies keep arriving through the receive loop meanwhile.
                Response response = OnReceivedHandler(request, json, this);
                // A response produced after Close is discarded.
                if (response != null && !_closed)
                {
                    Send(response);
                }
            }
            catch (Exception e)
            {
                Log.Error("OrderServerSocket", e);
                onError(e.Message, e);
            }
        }

        #endregion

        #region response store

        public Response findResponse(string cmd, string message_id)
        {
            lock (_responseLock)
            {
                // Leaves the match in the list. string.Compare treats two nulls as equal, so a
                // null message_id matches a stored null message_id.
                return _response.Where(o => string.Compare(o.Value.cmd, cmd) == 0 && string.Compare(o.Value.message_id, message_id) == 0)
                                .Select(o => o.Value)
                                .FirstOrDefault();
            }
        }

        public Response findResponse(Request request)
        {
            if (request == null)
            {
                return null;
            }
            // Looks up the reply using the ack command built from the request and the request's
            // message_id. A null request gives null.
            return findResponse(request.createAckCmd(), request.message_id);
        }

        /// <summary>
        /// 0 : 보관함, 1 : 같은 응답이 이미 있음
        /// </summary>
        public int pushResponse(Response response)
        {
            lock (_responseLock)
            {
                DateTime now = DateTime.Now;
                // Expired replies are pruned only here, so findResponse and pullResponse can still
                // return entries older than RESPONSE_KEEP_TIME until the next push. The nested
                // findResponse takes _responseLock again, which is allowed because this thread
                // already holds it.
                _response.RemoveAll(o => now - o.Key > RESPONSE_KEEP_TIME);

                if (findResponse(response.cmd, response.message_id) != null)
                {
                    return 1;
                }
                _response.Add(new KeyValuePair<DateTime, Response>(now, response));
                return 0;
            }
        }

        public Response pullResponse(string cmd, string message_id)
        {
            lock (_responseLock)
            {
                // Removes only the first match, so each stored reply is handed to a single caller.
                int index = _response.FindIndex(o => string.Compare(o.Value.cmd, cmd) == 0 && string.Compare(o.Value.message_id, message_id) == 0);
                if (index < 0)
                {
                    return null;
                }
                Response response = _response[index].Value;
                _response.RemoveAt(index);
                return response;
            }
        }

        public Response pullResponse(Request request)
        {
            if (request == null)
            {
                return null;
            }
            // Same matching as findResponse(Request), but the reply is taken out of the list.
            return pullResponse(request.createAckCmd(), request.message_id);
        }

        #endregion

        private void onError(string error, Exception e)
        {
            try
            {
                // Exceptions from the error subscriber are swallowed so that they cannot break the
                // receive loop or the request chain.
                OnErrorandler?.Invoke(error, e);
            }
            catch (Exception)
            {
            }
        }

        public void Close()
        {
            // _closed is set before shutting down, so the callbacks that fail because of the close
            // do not raise OnErrorandler or OnDisconnectedHandler.
            _closed = true;
            IsConnecting = false;
            try
            {
                if (_socket != null)
                {
                    if (_socket.Connected)
                    {
                        // Shutdown is called only on a connected socket because it throws
                        // otherwise. Any other failure while closing is ignored.
                        _socket.Shutdown(SocketShutdown.Both);
                    }
                    _socket.Close();
                }
            }
            catch (Exception)
            {
            }
            // With _socket null, IsConnected is false and Send throws until Connect is called
            // again.
            _socket = null;
        }
    }
}
