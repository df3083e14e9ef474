/*
 * A WebClient whose requests take a caller-chosen timeout in milliseconds, applied each time
 * WebClient creates a request.
 */
using System;
using System.Net;

namespace MELTETIX.ModooPos.App.prvision
{
    /// <summary>
    /// 요청 제한 시간(ms)을 지정할 수 있는 WebClient
    /// </summary>
    public class WebClientExtended : WebClient
    {
        public int Timeout { get; set; }

        public WebClientExtended(int timeout)
        {
            this.Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            // A timeout of zero or less keeps the framework defaults. For HTTP requests
            // ReadWriteTimeout is set as well, because Timeout alone does not bound reads and
            // writes on the request and response streams.
            if (request != null && this.Timeout > 0)
            {
                request.Timeout = this.Timeout;
                HttpWebRequest httpRequest = request as HttpWebRequest;
                if (httpRequest != null)
                {
                    httpRequest.ReadWriteTimeout = this.Timeout;
                }
            }
            return request;
        }
    }
}
