// Stand-in for the LG U+ phone service ActiveX control (AxLGUBASEOPENAPILib.AxLGUBaseOpenApi, the
// AxImp wrapper of LGUBaseOpenApi.ocx). It is hosted on the main form to log in to the shop's
// LG U+ line; here it is a plain invisible control that reaches no service: logging in fails and no
// event is raised.
using Vendor.StandIn;

namespace AxLGUBASEOPENAPILib
{
    public class _DLGUBaseOpenApiEvents_OnRingEvent
    {
        public string caller;
        public string callee;
    }

    public class _DLGUBaseOpenApiEvents_OnLoginEvent
    {
        public int status;
    }

    public delegate void _DLGUBaseOpenApiEvents_OnRingEventHandler(object sender, _DLGUBaseOpenApiEvents_OnRingEvent e);
    public delegate void _DLGUBaseOpenApiEvents_OnLoginEventHandler(object sender, _DLGUBaseOpenApiEvents_OnLoginEvent e);

    public class AxLGUBaseOpenApi : AxControlStandIn
    {
        const int NO_SERVICE = -1;

        public event _DLGUBaseOpenApiEvents_OnRingEventHandler OnRing;
        public event _DLGUBaseOpenApiEvents_OnLoginEventHandler OnLogin;
        public event System.EventHandler OnNetworkError;

        /// <summary>
        /// Starts logging in to the LG U+ service (the result comes through OnLogin); the service
        /// is not reachable here, so the request is refused.
        /// </summary>
        public int Login(string id, string password, string telNumber)
        {
            return NO_SERVICE;
        }

        public void Logout()
        {
        }
    }
}
