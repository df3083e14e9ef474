// Stand-in for the LG U+ phone service ActiveX control (AxLGUBASEOPENAPILib.AxLGUBaseOpenApi, the
// AxImp wrapper of LGUBaseOpenApi.ocx). It is hosted on the main form to log in to the shop's
// LG U+ line; here no service is reached: logging in accepts only the account this stand-in is
// configured with (CID_ACCOUNT, see AxControlStandIn.cs) and answers through OnLogin, and while logged
// in each call given through the call file is raised as OnRing.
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
        const int REQUESTED = 0;
        const int LOGIN_SUCCESS = 0;
        const int WRONG_ACCOUNT = -2;

        public event _DLGUBaseOpenApiEvents_OnRingEventHandler OnRing;
        public event _DLGUBaseOpenApiEvents_OnLoginEventHandler OnLogin;
        public event System.EventHandler OnNetworkError;

        /// <summary>
        /// Starts logging in to the LG U+ service; the result comes through OnLogin. Any account but
        /// the configured one is refused at once.
        /// </summary>
        public int Login(string id, string password, string telNumber)
        {
            string accountId;
            string accountPassword;
            ConfiguredAccount(out accountId, out accountPassword);
            if (id != accountId || password != accountPassword)
            {
                return WRONG_ACCOUNT;
            }
            RaiseLater(() => OnLogin?.Invoke(this, new _DLGUBaseOpenApiEvents_OnLoginEvent { status = LOGIN_SUCCESS }));
            WatchCalls((caller, callee) => OnRing?.Invoke(this, new _DLGUBaseOpenApiEvents_OnRingEvent { caller = caller, callee = callee }));
            return REQUESTED;
        }

        public void Logout()
        {
            StopWatchingCalls();
        }
    }
}
