// Stand-in for the WinHTTP COM object (WinHttp.WinHttpRequest of the WinHttp interop assembly,
// "WinHttp.WinHttpRequest.5.1"). It does the same work with System.Net.HttpWebRequest: Open sets
// the method and URL, Send posts the body, WaitForResponse waits for the reply and ResponseBody
// holds its bytes.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace WinHttp
{
    public class WinHttpRequest
    {
        string _method;
        string _url;
        int _connectTimeout = 60000;
        int _receiveTimeout = 30000;
        Task<byte[]> _pending;

        public object ResponseBody { get; private set; }

        public void Open(string method, string url, object async = null)
        {
            _method = method;
            _url = url;
            _pending = null;
            ResponseBody = null;
        }

        /// <summary>
        /// Timeouts in milliseconds: name resolution, connect, send, receive.
        /// </summary>
        public void SetTimeouts(int resolveTimeout, int connectTimeout, int sendTimeout, int receiveTimeout)
        {
            _connectTimeout = resolveTimeout + connectTimeout + sendTimeout;
            _receiveTimeout = receiveTimeout;
        }

        public void Send(object body = null)
        {
            if (_url == null)
            {
                throw new InvalidOperationException("Open must be called before Send.");
            }
            byte[] data = body is byte[] bytes ? bytes : Encoding.Default.GetBytes(body as string ?? string.Empty);
            string method = _method;
            string url = _url;
            int connectTimeout = _connectTimeout;
            int receiveTimeout = _receiveTimeout;
            _pending = Task.Run(() => Exchange(method, url, data, connectTimeout, receiveTimeout));
        }

        /// <summary>
        /// Waits up to timeout milliseconds for the reply; true once it has arrived. A failed
        /// request throws, as the COM object does.
        /// </summary>
        public bool WaitForResponse(object timeout = null)
        {
            if (_pending == null)
            {
                return false;
            }
            int ms = timeout == null ? -1 : Convert.ToInt32(timeout);
            if (!_pending.Wait(ms))
            {
                return false;
            }
            ResponseBody = _pending.Result;
            return true;
        }

        static byte[] Exchange(string method, string url, byte[] data, int connectTimeout, int receiveTimeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = connectTimeout;
            request.ReadWriteTimeout = receiveTimeout;
            if (!string.Equals(method, "GET", StringComparison.OrdinalIgnoreCase))
            {
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    return ReadAll(response);
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                using (WebResponse response = e.Response)
                {
                    return ReadAll(response);
                }
            }
        }

        static byte[] ReadAll(WebResponse response)
        {
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
