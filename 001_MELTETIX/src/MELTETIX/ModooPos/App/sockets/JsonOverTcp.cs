/*
 * Wraps a TCP socket that exchanges JSON text: objects of the request type T or the response type
 * R are serialized with Newtonsoft.Json, encoded as UTF-8 and sent asynchronously, while incoming
 * bytes are decoded and handed to ReceiveEvent subscribers as raw JSON text. A client is connected
 * through ConnectIPAddress or ConnectDomain, whose connect callback starts the receive loop; an
 * instance built around an existing socket must call Receive to start it. Each async completion
 * reports through an event whose string argument is empty on success and holds an exception
 * message otherwise. Equality is socket identity, and stored responses are reached through
 * overridable find, push and pull methods.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.sockets
{
    public class JsonOverTcp<T, R>
    {
        #region socket field, property
        /// <summary>
        /// Set by Connect or by the constructor; sending, receiving, closing and the connection
        /// check all use it, so they need it to be assigned first.
        /// </summary>
        private Socket socket;
        #endregion

        #region event field, property
        public delegate void ConnectEventHandler(string e);
        public event ConnectEventHandler ConnectEvent;

        public delegate void SendEventHandler(string e);
        public event SendEventHandler SendEvent;

        public delegate void ReceiveEventHandler(string json, JsonOverTcp<T, R> client, string e);
        public event ReceiveEventHandler ReceiveEvent;

        public delegate void RequestEventHandler(T request, JsonOverTcp<T, R> client);
        public event RequestEventHandler RequestEvent;

        public delegate void AcpEventHandler(string e);
        public delegate void ErrEventHandler(string e);
        #endregion

        #region read byte data field
        /// <summary>
        /// Receive buffer of 64 * 1024 = 65536 bytes, which caps how much a single read can
        /// deliver.
        /// </summary>
        private byte[] _byteData = new byte[MAX_DATA_SIZE];
        private static readonly int MAX_DATA_SIZE = (64 * 1024);
        #endregion

        #region group_response field
        /// <summary>
        /// Filled by pushResponse; the base find and pull methods return default(R) without reading
        /// it.
        /// </summary>
        List<R> _response = new List<R>();
        #endregion

        #region constructor

        public JsonOverTcp() { }

        public JsonOverTcp(Socket socket)
        {
            this.socket = socket;
        }

        #endregion


        #region override method

        public override string ToString()
        {
            string id = string.Empty;
            id = id + this.socket.RemoteEndPoint.ToString();
            return this.socket.ToString();
        }

        /// <summary>
        /// Two wrappers are equal only when they hold the very same Socket object, compared by
        /// reference; a null argument gives false.
        /// </summary>
        public override bool Equals(object c)
        {
            Socket c2;

            if (c == null)
                return false;
            else if (this == (JsonOverTcp<T, R>)null)
                return false;

            JsonOverTcp<T, R> socketEx = c as JsonOverTcp<T, R>;

            c2 = (Socket)socketEx.socket;

            return ((object)this.socket == (object)c2);
        }

        /// <summary>
        /// Wrappers that are equal share one socket and so produce the same string, which gives
        /// equal objects equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        public bool IsConnected
        {
            get
            {
                try
                {
                    if (this.socket == null) return false;

                    // A 1000-microsecond poll reports readable both when data is waiting and when
                    // the peer has closed or reset the connection; readable with zero bytes
                    // available is read as closed. Example: the peer shut down, Poll returns true,
                    // Available is 0, so the result is false.
                    bool blockingState = socket.Poll(1000, SelectMode.SelectRead);

                    bool noData = socket.Available == 0;

                    if (blockingState && noData)
                        return false;
                    else
                        return true;
                }
                catch (SocketException)
                {
                    // A socket error while polling counts as disconnected.
                    return false;
                }
            }
        }

        // operator
        public static bool operator !=(JsonOverTcp<T, R> c1, JsonOverTcp<T, R> c2)
        {
            // A null left operand is handled here because calling Equals on it would throw; it
            // differs only from a non-null right operand.
            if ((object)c1 == null)
                return (object)c2 != null;

            return !c1.Equals(c2);
        }

        public static bool operator ==(JsonOverTcp<T, R> c1, JsonOverTcp<T, R> c2)
        {
            // Two nulls compare equal; a null left operand equals nothing else.
            if ((object)c1 == null)
                return (object)c2 == null;

            return c1.Equals(c2);
        }


        #endregion


        #region connect method

        /// <summary>
        /// IP 주소 문자열로 서버에 연결 시도
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public bool ConnectIPAddress(string ip, int port)
        {
            // IP 주소 문자열에서 IP 주소 개체 추출
            try
            {
                IPAddress ipAddress = IPAddress.Parse(ip);
                // True only means the attempt began; the real outcome arrives through
                // ConnectEvent. A malformed address string makes Parse throw, which returns false.
                return Connect(ipAddress, port);
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// 도메인 이름으로 서버에 연결 시도
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="port"></param>
        public bool ConnectDomain(string domain, int port)
        {
            // 호스트명 또는 IP 주소로 IP 주소 목록 추출
            try
            {
                // Only the first resolved address is tried; an empty result or a resolution
                // failure returns false.
                IPAddress ipAddress = Dns.GetHostAddresses(domain).FirstOrDefault();
                if (ipAddress != null)
                    return Connect(ipAddress, port);
            }
            catch (Exception) { }

            return false;
        }

        private bool Connect(IPAddress ipAddress, int port)
        {
            try
            {
                // The socket is always IPv4 (InterNetwork), and each call replaces the previous
                // socket object.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // IPAddress 개체와 port로 IPEndPoint 개체 생성
                IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, port);

                // 비동기 방식으로 서버 연결 시도
                socket.BeginConnect(ipEndPoint, new AsyncCallback(OnConnect), null);

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Runs when BeginConnect completes; the finally block raises ConnectEvent in every case,
        /// with an empty string meaning connected and reading.
        /// </summary>
        private void OnConnect(IAsyncResult ar)
        {
            string errMsg = string.Empty;
            try
            {
                // 서버 연결 시도 종료
                this.socket.EndConnect(ar);

                if (this.socket.Connected)
                {
                    // 원격 호스트로부터 데이터 비동기 수신 시작
                    socket.BeginReceive(_byteData, 0, _byteData.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
                }
                else
                    errMsg = "Unable to connect to remote machine";
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
            finally
            {
                if (this.ConnectEvent != null)
                    ConnectEvent(errMsg);
            }
        }

        #endregion


        #region send method

        /// <summary>
        /// 서버에가 보낼 오브젝트를 JSON형식으로 변환하여 전송
        /// </summary>
        /// <param name="request"></param>
        public void Send(T request)
        {
            // The JSON is sent with no delimiter or length prefix, so the receiver gets only the
            // raw bytes.
            string json = JsonConvert.SerializeObject(request);
            byte[] data = Encoding.UTF8.GetBytes(json);
            this.Send(data);
        }

        /// <summary>
        /// 클라이언트에게 보낼 오브젝트를 JSON형식으로 변환하여 전송
        /// </summary>
        /// <param name="response"></param>
        public void Send(R response)
        {
            string json = JsonConvert.SerializeObject(response);
            byte[] data = Encoding.UTF8.GetBytes(json);
            this.Send(data);
        }

        /// <summary>
        /// 데이터 배열 방식으로 소켓을 통해 원격 호스트로 전송
        /// </summary>
        /// <param name="data"></param>
        public void Send(byte[] data)
        {
            // Failures to start the send are swallowed here and raise no SendEvent; only sends
            // that actually start reach OnSend.
            string errMsg = string.Empty;

            try
            {
                // 원격 호스트로 데이터 비동기 전송 시작
                socket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(OnSend), null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A closed socket raises ObjectDisposedException, which leaves errMsg empty, so SendEvent
        /// reports that case the same way as success.
        /// </summary>
        private void OnSend(IAsyncResult ar)
        {
            string errMsg = string.Empty;

            try
            {
                // 보낸 데이터 바이트 수
                int bytesSent = this.socket.EndSend(ar);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
            finally
            {
                if (this.SendEvent != null)
                    SendEvent(errMsg);
            }
        }


        #endregion

        #region receive method

        /// <summary>
        /// Starts the read loop for a socket passed to the constructor; connections made by Connect
        /// already start it in OnConnect.
        /// </summary>
        public void Receive()
        {
            this.socket.BeginReceive(_byteData, 0, _byteData.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
        }

        private void OnReceive(IAsyncResult ar)
        {
            string json = string.Empty;
            string errMsg = string.Empty;
            try
            {
                // 받은 데이터 바이트 수
                int bytesRead = this.socket.EndReceive(ar);
                // Zero bytes means the peer closed the connection; returning here stops the loop,
                // yet the finally block still raises ReceiveEvent with empty json and an empty
                // error.
                if (bytesRead < 1) return;

                // 데이터 글
                json = Encoding.UTF8.GetString(_byteData, 0, bytesRead);

                // 읽어들인 데이터 바이트 배열 초기화
                _byteData = new byte[MAX_DATA_SIZE];

                // 원격 호스트로부터 데이터 수신 시작
                socket.BeginReceive(_byteData, 0, _byteData.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
            finally
            {
                // Fires after every completion, including the error and zero-byte cases, so
                // handlers need to check both json and e.
                if (this.ReceiveEvent != null)
                    ReceiveEvent(json, this, errMsg);
            }
        }

        #endregion

        public void Close()
        {
            this.socket.Close();
        }

        /// <summary>
        /// The base version finds nothing and returns default(R); the lookup itself belongs to
        /// overriding classes.
        /// </summary>
        public virtual R findResponse(string cmd, string message_id)
        {
            return default(R);
        }

        public virtual R findResponse(R response)
        {
            return default(R);
        }

        public virtual R findResponse(T request)
        {
            return default(R);
        }

        /// <summary>
        /// Returns 1 when findResponse already finds a match, 0 after adding the response, and -99
        /// if anything throws. With the base findResponse and a reference type R, default(R) is
        /// null, so every response is added and 0 is returned.
        /// </summary>
        public virtual int pushResponse(R response)
        {
            try
            {
                if (findResponse(response) != null)
                    return 1;
                this._response.Add(response);
                return 0;
            }
            catch(Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// The base pull methods return default(R) and never remove anything from the stored list.
        /// </summary>
        public virtual R pullResponse(string cmd, string message_id)
        {
            return default(R);
        }
        public virtual R pullResponse(R response)
        {
            return default(R);
        }
        public virtual R pullResponse(T request)
        {
            return default(R);
        }
    }
}
