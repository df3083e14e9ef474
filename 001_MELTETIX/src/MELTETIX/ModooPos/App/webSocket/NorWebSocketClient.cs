/*
 * Keeps one WebSocket connection to a JSON message server and carries requests and replies in both
 * directions. After connect opens the socket, receive loops over whole text messages.
 * Acknowledgement messages go into a shared, locked list. Other messages go to OnReceivedHandler,
 * and the Response it returns is sent back. Outgoing calls use callApi, which sends a Request,
 * polls the shared list on a separate thread until a matching ack arrives or the timeout passes,
 * and then removes that ack. Errors are mostly caught and reported through OnErrorHandler, the
 * log, or null and status-code returns rather than thrown.
 */
using log4net;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.webSocket.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MELTETIX.ModooPos.App.webSocket
{
    public class NorWebSocketClient : IDisposable
    {
        public delegate void OnConnectEventHandler();

        public delegate void OnErrorEventHandler(string error, Exception ex);

        /// <summary>
        /// The Response a subscriber returns is sent back as the reply; with several subscribers,
        /// invoking the event yields only the last one's return value.
        /// </summary>
        public delegate Response OnReceivedEventHandler(Request request, string json, NorWebSocketClient client);
        
        /// <summary>
        /// An empty end-of-message marker means serialized JSON is sent with nothing appended.
        /// </summary>
        public const string DefaultEOM = "";
        /// <summary>
        /// Appended after every serialized Request or Response in the send overloads.
        /// </summary>
        private readonly string _eom;
        private ClientWebSocket _clientWebSocket;
        private Uri _uri;

        public event OnConnectEventHandler OnConnectHandler;

        public event OnReceivedEventHandler OnReceivedHandler;

        public event OnErrorEventHandler OnErrorHandler;

        /// <summary>
        /// Acks waiting to be claimed. The receive loop adds to this list, while callApi's polling
        /// thread and pullResponse read and remove from it, so every access locks on the list
        /// itself.
        /// </summary>
        private List<Response> _response = new List<Response>();

        public NorWebSocketClient(Uri uri, string eom = "")
        {
            this._eom = eom;
            this._uri = uri;
            _clientWebSocket = new ClientWebSocket();
        }

        public void Dispose()
        {
            // After Dispose the socket field is null, so any later call on this instance throws
            // NullReferenceException.
            close();
            _clientWebSocket.Dispose();
            _clientWebSocket = null;
        }

        /// <summary>
        /// 소켓이 연결 되어있는지 확인합니다.
        /// </summary>
        /// <returns></returns>
        public bool isConnected() => _clientWebSocket.State == WebSocketState.Open;

        public async Task connect()
        {
            try
            {
                // Connecting an already open socket is a no-op, so callers can call connect
                // repeatedly.
                if (_clientWebSocket.State == WebSocketState.Open)
                {
                    Log.Debug($"NorWebSocketClient : Already connected.");
                    return;
                }
                // A ClientWebSocket cannot be reconnected once it has closed or aborted, so any
                // state other than None or Connecting gets a fresh instance before ConnectAsync.
                if (_clientWebSocket.State != WebSocketState.None && _clientWebSocket.State != WebSocketState.Connecting)
                {
                    _clientWebSocket.Dispose();
                    _clientWebSocket = new ClientWebSocket();
                }
                await _clientWebSocket.ConnectAsync(_uri, default);
                if (_clientWebSocket.State == WebSocketState.Open)
                {
                    // Subscribers are notified only after the handshake really left the socket
                    // Open; a failed connect raises OnErrorHandler instead and never throws to the
                    // caller.
                    OnConnectHandler?.Invoke();
                    Log.Debug($"NorWebSocketClient : {this._uri} : 웹소켓 연결됨.");
                    return;
                }
                else
                {
                    OnErrorHandler?.Invoke($"주문중계 소켓 서버에 연결 할 수 없습니다.", null);
                    Log.Debug($"NorWebSocketClient : {this._uri} : 웹소켓 연결 실패.");
                }
                Log.Debug(_clientWebSocket.State == WebSocketState.Open ? "NorWebSocketClient : 웹소켓 연결됨." : "NorWebSocketClient : 웹소켓 연결 실패.");
            }
            catch (Exception ex)
            {
                OnErrorHandler?.Invoke(ex.Message, ex);
            }
        }

        public async Task close()
        {
            try
            {
                // Only an open socket gets a close handshake; in any other state close does
                // nothing.
                if (_clientWebSocket.State == WebSocketState.Open)
                {
                    await this._clientWebSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "Closing", default);
                    Log.Debug($"NorWebSocketClient : close connected.");

                }
            }
            catch (Exception ex)
            {
                common.ToastsManager.toastsError(ex.Message);
            }
        }

        private async Task onReceived(string json)
        {
            Log.Debug($"NorWebSocketClient : onReceived : start");
            try
            {
                Log.Debug($"NorWebSocketClient : onReceived json : {json}");
                // Each message is first read as WebSocketData just to test isAck, then read again
                // as either a Response (ack) or a Request, depending on that result.
                if (!string.IsNullOrEmpty(json))
                {
                    var reqeust = JsonConvert.DeserializeObject<WebSocketData>(json);
                    if (reqeust == null)
                    {
                        return;
                    }
                    // Acks are not answered. They are stored so that callApi's polling can find
                    // them by ack command and message_id; a duplicate ack is not stored
                    // (pushResponse returns 1).
                    if (reqeust.isAck())
                    {
                        if (string.Compare(reqeust.cmd, WebSocketData.createAckCmd("register_client")) == 0)
                        {
                            var rc = JsonConvert.DeserializeObject<Response>(json);
                            if (rc != null)
                            {
                                pushResponse(rc);
                            }
                        }
                        else
                        {
                            var response = JsonConvert.DeserializeObject<Response>(json);
                            if (response != null)
                            {
                                pushResponse(response);
                            }
                        }  
                    } 
                    else
                    {
                        var request = JsonConvert.DeserializeObject<Request>(json);
                        if (request != null)
                        {
                            // If no handler is attached, the peer still gets a 500 reply rather
                            // than silence. A handler returning null sends nothing, because
                            // send(Response) ignores null.
                            if (OnReceivedHandler != null)
                            {
                                Response response = OnReceivedHandler.Invoke(request, json, this);
                                // Awaited, so the receive loop reads no further message until this
                                // reply is sent.
                                await this.send(response);
                            } else
                            {
                                await send(Response.createResponseT(request, 500, "요청을 처리할 수 없습니다."));
                            }
                        }
                        else
                        {
                            await send(Response.createResponseT(request, 400, "요청 데이터를 인식할 수 없습니다."));
                        }
                    }
                    
                }
            } 
            catch (Exception ex)
            {
                Log.Error(ex);
            } 
            finally
            {
                Log.Debug($"NorWebSocketClient : onReceived : end");
            }
        }


        private async Task<string> receive(WebSocket webSocket)
        {
            // 4 KB per frame read; longer messages are read over several ReceiveAsync calls and
            // joined until EndOfMessage.
            byte[] buffer = new byte[1024 * 4];
            StringBuilder message = new StringBuilder();
            Decoder decoder = Encoding.UTF8.GetDecoder();
            WebSocketReceiveResult result;
            do
            {
                ArraySegment<byte> segment = new ArraySegment<byte>(buffer);
                result = await webSocket.ReceiveAsync(segment, default);
                // One decoder is kept across frames, so a multi-byte UTF-8 character split across
                // two frames is decoded correctly.
                char[] chars = new char[decoder.GetCharCount(buffer, 0, result.Count)];
                int charCount = decoder.GetChars(buffer, 0, result.Count, chars, 0);
                message.Append(chars, 0, charCount);
            }
            while (!result.EndOfMessage);
            return message.ToString();
        } 

        public async Task receive()
        {
            // Must be called after connect succeeds; on a closed socket it returns at once without
            // reading.
            if (_clientWebSocket.State != WebSocketState.Open)
            {
                Log.Debug("NorWebSocketClient is not connected.");
                return;
            }
            Log.Debug("NorWebSocketClient start receive");
            try
            {
                // Messages are handled strictly one at a time in arrival order. The loop ends when
                // the socket leaves Open or an exception is thrown; only cancellation is kept out
                // of OnErrorHandler.
                while (_clientWebSocket.State == WebSocketState.Open)
                {
                    string v = await receive(_clientWebSocket);
                    Log.Debug($"NorWebSocketClient received : \r\n{v}");
                    await onReceived(v);
                }
            }
            catch (WebSocketException ex)
            {
                Console.WriteLine("WebSocket disconnected or error occurred: " + ex.Message);
                OnErrorHandler?.Invoke(ex.Message, ex);
            }
            catch (OperationCanceledException)
            {
                Console.WriteLine("WebSocket connection was cancelled.");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                OnErrorHandler?.Invoke(ex.Message, ex);
            }
            Log.Debug("NorWebSocketClient end receive");
        }


        public async Task send(string message)
        {
            try
            {
                // A send on a socket that is not open is dropped with only a console line, and no
                // error event.
                if (_clientWebSocket.State != WebSocketState.Open)
                {
                    Console.WriteLine("WebSocket is not connected.");
                    return;
                }
                byte[] messageBytes = Encoding.UTF8.GetBytes(message);
                // The whole payload goes out as one UTF-8 text frame with endOfMessage set.
                await this._clientWebSocket.SendAsync(new ArraySegment<byte>(messageBytes), WebSocketMessageType.Text, endOfMessage: true, default);
                Log.Debug($"NorWebSocketClient send:\r\n{message}");
            }
            catch (WebSocketException ex)
            {
                Console.WriteLine("WebSocket disconnected or error occurred: " + ex.Message);
                OnErrorHandler?.Invoke(ex.Message, ex);
            }
            catch (OperationCanceledException)
            {
                Console.WriteLine("WebSocket connection was cancelled.");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                OnErrorHandler?.Invoke(ex.Message, ex);
            }
        }

        public async Task send(Request request)
        {
            // Like send(string), this silently drops the request when not connected, so callers
            // cannot tell the send never happened.
            if (_clientWebSocket.State != WebSocketState.Open) {  return; }
            try
            {
                var message = JsonConvert.SerializeObject(request) + this._eom;
                await this.send(message);
            }
            catch (Exception ex) 
            {
                Log.Error(ex); 
            }
        }

        public async Task send(Response response)
        {
            try
            {
                if (response != null)
                {
                    var message = JsonConvert.SerializeObject(response) + this._eom;
                    await this.send(message);
                }
            } catch (Exception ex)
            {
                Log.Error(ex);
                OnErrorHandler?.Invoke(ex.Message, ex);
            }
        }

        /// <summary>
        /// A stored ack matches only when both message_id and cmd compare equal. Searching does not
        /// remove it, and any exception yields null.
        /// </summary>
        public Response findResponse(string cmd, string message_id)
        {
            try
            {
                lock (_response)
                {
                    if (_response.Count < 1)
                    {
                        return null;
                    }
                    var rs = _response.Where(o => string.Compare(message_id, o.message_id) == 0 && string.Compare(cmd, o.cmd) == 0).FirstOrDefault();
                    return rs;
                }
            }
            catch (Exception)
            {

            }
            return null;
        }

        public Response findResponse(Response response)
        {
            try
            {
                return findResponse(response.cmd, response.message_id);
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// The request's cmd is turned into its ack form with createAckCmd, because stored acks
        /// carry the ack command, not the original one.
        /// </summary>
        public Response findResponse(Request request)
        {
            try
            {
                string cmd = WebSocketData.createAckCmd(request.cmd);
                return findResponse(cmd, request.message_id);
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns 0 when added, 1 when an ack with the same cmd and message_id is already stored,
        /// and -99 if anything throws. The nested lock in findResponse re-enters on the same
        /// thread, so it does not block.
        /// </summary>
        public int pushResponse(Response response)
        {
            try
            {
                lock (_response)
                {
                    var rs = findResponse(response);
                    if (rs != null )
                    {
                        return 1;
                    }
                    Log.Debug($"NorWebSocketClient : pushResponse : {response.cmd}");
                    _response.Add(response);
                    return 0;
                }
            }
            catch (Exception) {
                return -99;
            }
        }

        public Response pullResponse(string cmd, string message_id)
        {
            try
            {
                // Find and Remove run under one lock, so two callers cannot both claim the same
                // ack.
                lock (_response)
                {
                    var rs = findResponse(cmd, message_id);
                    if (rs != null)
                    {
                        if ( _response.Remove(rs))
                        {
                            return rs;
                        }
                        return null;
                    }
                }
            }
            catch (Exception)
            {

            }
            return null;
        }

        public Response pullResponse(Response response)
        {
            try
            {
                return pullResponse(response.cmd, response.message_id);
            }
            catch (Exception)
            {

            }
            return null;
        }


        public Response pullResponse(Request request)
        {
            try
            {
                string cmd = WebSocketData.createAckCmd(request.cmd);
                return pullResponse(cmd, request.message_id);
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Response 객체를 받지 않습니다.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<int> callApiWithoutResponse(Request request)
        {
            // Returns 0 once send was called, -1 for a null request, and -99 on an exception.
            // Since send swallows its own errors, 0 does not prove the request reached the server.
            try
            {
                if (request != null)
                {
                    await send(request);
                    return 0;
                }
            } catch (Exception)
            {
                return -99;
            }
            return -1;
        }

        public async Task<T> callApi<T>(Request request, int timeout = 10 * 1000) where T : Response, new()
        {
            try
            {
                if (request != null)
                {
                    // The ack command is worked out here but the polling below finds the match
                    // through findResponse(request), which builds it again.
                    string cmd = request.createAckCmd();
                    await send(request);
                    // The polling thread checks the shared list every 20 ms, for up to timeout/20
                    // rounds; with the default 10000 ms that is 500 rounds, and it stops early
                    // once a matching ack is stored.
                    Thread thread = new Thread(() =>
                    {
                        int sleep = 20;
                        int cnt = timeout / sleep;
                        for (int i = 0; i < cnt; i++)
                        {
                            Thread.Sleep(sleep);
                            var response = findResponse(request);
                            if (response != null)
                            {
                                break;
                            }
                        }
                    });
                    thread.Start();
                    // If the poller outlasts the timeout, a 400 "timeout" response is built
                    // locally. If the poller finishes in time without a match, pullResponse finds
                    // nothing and the call returns null.
                    if (!thread.Join(timeout))
                    {
                        thread.Abort();
                        return Response.createResponseT<T>(request, 400, "timeout");
                    }
                    // The ack is removed so it is never matched again. The result is null unless
                    // the stored object is a T.
                    return pullResponse(request) as T;
                }
            }
            catch (Exception ex)
            {
                return Response.createResponseT<T>(request, 400, ex.Message);
            }
            return null;
        }



        public async Task<Response> registerClient(string message = null)
        {
            // Registration waits for its ack through callApi with the default 10-second timeout.
            Request request = NorWebSocketRequest.createRegisterClientRequest(message);
            Response response = await this.callApi<Response>(request);
            return response;
        }
    }
}
