/*
 * Keeps one TCP connection to a notification server and exchanges UTF-8 JSON messages built from
 * Data, each ended by a newline. Connect resolves the address and starts an asynchronous connect.
 * OnConnect reports the result and starts the receive loop. In that loop, OnReceive decodes bytes
 * into _received, NextMessage cuts complete lines off it, and each line is parsed and raised
 * through rcvEventHandler before the next receive is posted. Send serializes one Data per call and
 * reports completion through sndEventHandler. Close sets _closed first, so callbacks that are
 * still running afterwards return quietly instead of reporting the shutdown as an error.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using TR.MybellSocket.Core.Common.Model;

namespace TR.MybellSocket.Core.Common
{
    /// <summary>
    /// err 가 비어 있으면 연결 성공입니다.
    /// </summary>
    public delegate void ConEventHandler(string err);
    /// <summary>
    /// Called once per Send when the write completes. err is empty on success and also when the
    /// socket had already been disposed.
    /// </summary>
    public delegate void SndEventHandler(string err);
    /// <summary>
    /// 전문 하나를 받을 때마다 호출됩니다. 해석할 수 없는 전문은 data 가 null, 소켓 오류는 err 에 담깁니다.
    /// </summary>
    public delegate void RcvEventHandler(Data data, ClientSocket socket, string err);

    /// <summary>
    /// 알림 수신 서버에 연결하는 TCP 클라이언트. 전문은 UTF-8 JSON 한 줄("\n" 종료)입니다.
    /// 연결, 송신, 수신 결과는 소켓 콜백 스레드에서 이벤트로 전달됩니다.
    /// </summary>
    public class ClientSocket
    {
        /// <summary>
        /// Message delimiter: appended after every JSON object on send and searched for when
        /// splitting received text.
        /// </summary>
        public const string EOM = "\n";
        private const int BUFFER_SIZE = 64 * 1024;

        public event ConEventHandler conEventHandler;
        public event SndEventHandler sndEventHandler;
        public event RcvEventHandler rcvEventHandler;

        private Socket _socket;
        /// <summary>
        /// Receive buffer shared by every BeginReceive. It is refilled only after its bytes were
        /// decoded, because the next receive is posted at the end of OnReceive.
        /// </summary>
        private readonly byte[] _buffer = new byte[BUFFER_SIZE];
        private readonly StringBuilder _received = new StringBuilder();
        /// <summary>
        /// A stateful decoder keeps a UTF-8 character split across reads until its last bytes
        /// arrive. For example, a 3-byte Korean character received as 2 + 1 bytes yields no char on
        /// the first read and one char on the next.
        /// </summary>
        private readonly Decoder _decoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Guards _received and _decoder between the decoding step in OnReceive and NextMessage.
        /// </summary>
        private readonly object _lock = new object();
        private bool _closed = false;

        public bool IsConnected
        {
            // Becomes false as soon as Close sets _closed, even before the socket itself reports a
            // disconnect.
            get { return _socket != null && _socket.Connected && !_closed; }
        }

        /// <summary>
        /// IP 또는 호스트명으로 비동기 연결을 시작합니다. 결과는 conEventHandler 로 전달됩니다.
        /// </summary>
        public void Connect(string ip, int port)
        {
            IPAddress address;
            // Input that is not an address literal is resolved through DNS synchronously. The
            // first IPv4 address is preferred, otherwise the first address of any family is used,
            // and an empty result throws HostNotFound.
            if (!IPAddress.TryParse(ip, out address))
            {
                IPAddress[] addresses = Dns.GetHostAddresses(ip);
                address = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork) ?? (addresses.Length > 0 ? addresses[0] : null);
                if (address == null)
                {
                    throw new SocketException((int)SocketError.HostNotFound);
                }
            }

            // _closed is cleared before the new socket is created so that OnConnect raises its
            // event for this attempt.
            _closed = false;
            _socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            // The socket is passed as state, so callbacks work on the socket they were started
            // with even after Close sets _socket to null.
            _socket.BeginConnect(new IPEndPoint(address, port), new AsyncCallback(OnConnect), _socket);
        }

        private void OnConnect(IAsyncResult ar)
        {
            string err = string.Empty;
            Socket socket = (Socket)ar.AsyncState;
            try
            {
                socket.EndConnect(ar);
                // Receiving starts before conEventHandler runs, so messages can arrive while the
                // connect handler is still executing.
                socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
            }
            catch (Exception e)
            {
                // A fallback text is used because an empty err would be read as a successful
                // connection.
                err = string.IsNullOrEmpty(e.Message) ? "Unable to connect to remote machine" : e.Message;
            }

            // The result is not reported if Close ran while the connect was pending.
            if (!_closed && conEventHandler != null)
            {
                conEventHandler(err);
            }
        }

        /// <summary>
        /// 명령어 하나를 보냅니다. 연결되지 않았으면 예외가 납니다.
        /// </summary>
        public void Send(Command cmd, string id, string password, string msg)
        {
            // Throws only when Connect was never called or Close ran; it does not wait for the
            // asynchronous connect to finish.
            if (_socket == null || _closed)
            {
                throw new InvalidOperationException("알림 수신 서버에 연결되어 있지 않습니다.");
            }

            string json = JsonConvert.SerializeObject(new Data(cmd, id, password, msg)) + EOM;
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            _socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(OnSend), _socket);
        }

        private void OnSend(IAsyncResult ar)
        {
            string err = string.Empty;
            try
            {
                ((Socket)ar.AsyncState).EndSend(ar);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                err = e.Message;
            }

            if (sndEventHandler != null)
            {
                sndEventHandler(err);
            }
        }

        private void OnReceive(IAsyncResult ar)
        {
            Socket socket = (Socket)ar.AsyncState;
            int read;
            try
            {
                read = socket.EndReceive(ar);
            }
            catch (ObjectDisposedException)
            {
                // A disposed socket means Close ran, so the loop ends without an event.
                return;
            }
            catch (Exception e)
            {
                if (!_closed && rcvEventHandler != null)
                {
                    rcvEventHandler(null, this, e.Message);
                }
                return;
            }

            // Zero bytes means the peer closed the connection; no further receive is posted, so
            // the loop ends here.
            if (read < 1)
            {
                // 서버가 연결을 끊었음
                if (!_closed && rcvEventHandler != null)
                {
                    rcvEventHandler(null, this, "알림 수신 서버와의 연결이 끊어졌습니다.");
                }
                return;
            }

            lock (_lock)
            {
                // Produces only the characters completed by this read; bytes of a split character
                // stay inside the decoder.
                char[] chars = new char[_decoder.GetCharCount(_buffer, 0, read)];
                _decoder.GetChars(_buffer, 0, read, chars, 0);
                _received.Append(chars);
            }

            string message;
            // One read may hold several messages or only part of one. For example, "{A}\n{B"
            // raises A and keeps "{B" in _received until the rest arrives.
            while ((message = NextMessage()) != null)
            {
                // Blank lines, such as those between two consecutive delimiters, raise no event.
                if (message.Trim().Length == 0)
                {
                    continue;
                }

                Data data = null;
                try
                {
                    // Invalid JSON raises the event with both data and err null, which
                    // distinguishes it from socket errors, where err is set.
                    data = JsonConvert.DeserializeObject<Data>(message);
                }
                catch (Exception)
                {
                    data = null;
                }

                if (rcvEventHandler != null)
                {
                    rcvEventHandler(data, this, null);
                }
            }

            try
            {
                // The loop continues only while not closed. Handlers above run on this callback
                // thread before the next read is requested.
                if (!_closed)
                {
                    socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, new AsyncCallback(OnReceive), socket);
                }
            }
            catch (Exception e)
            {
                if (!_closed && rcvEventHandler != null)
                {
                    rcvEventHandler(null, this, e.Message);
                }
            }
        }

        /// <summary>
        /// 받은 문자열에서 종료 문자까지 잘라 냅니다. 아직 끝나지 않았으면 null.
        /// </summary>
        private string NextMessage()
        {
            lock (_lock)
            {
                string text = _received.ToString();
                int index = text.IndexOf(EOM, StringComparison.Ordinal);
                if (index < 0)
                {
                    return null;
                }
                // Removes the message together with its delimiter; the returned text excludes the
                // delimiter.
                _received.Remove(0, index + EOM.Length);
                return text.Substring(0, index);
            }
        }

        public void Close()
        {
            _closed = true;
            try
            {
                if (_socket != null)
                {
                    if (_socket.Connected)
                    {
                        _socket.Shutdown(SocketShutdown.Both);
                    }
                    _socket.Close();
                }
            }
            catch (Exception)
            {
            }
            _socket = null;
        }
    }
}
