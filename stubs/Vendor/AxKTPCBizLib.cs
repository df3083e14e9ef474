// Stand-in for the KT phone service ActiveX control (AxKTPCBizLib.AxKTPCBizX, the AxImp wrapper
// of KTPCBiz.ocx) that joins the shop's KT line to report incoming calls. No KT service is reached:
// logging in accepts only the account this stand-in is configured with (CID_ACCOUNT, see
// AxControlStandIn.cs), and while logged in each call given through the call file is raised as a
// ringing OnCidEvent.
using Vendor.StandIn;

namespace AxKTPCBizLib
{
    public class _DKTPCBizXEvents_OnCidEventEvent
    {
        public string sCaller;
        public string sCallee;
        public string sResult;
        public string sMiSeqno;
        public string sEventData;
    }

    public delegate void _DKTPCBizXEvents_OnCidEventEventHandler(object sender, _DKTPCBizXEvents_OnCidEventEvent e);

    public class AxKTPCBizX : AxControlStandIn
    {
        const int NO_SERVICE = -1;
        const int SUCCESS = 200;
        const int UNREGISTERED_ID = 401;
        const int WRONG_PASSWORD = 405;
        const string CALL_RINGING = "RING";

        bool _logined;
        int _callSequence;

        public event _DKTPCBizXEvents_OnCidEventEventHandler OnCidEvent;

        /// <summary>
        /// Logs in with the shop's KT account; only the configured account is accepted.
        /// </summary>
        public int Login(string server, string authKey, string id, string password)
        {
            string accountId;
            string accountPassword;
            ConfiguredAccount(out accountId, out accountPassword);
            if (id != accountId)
            {
                return UNREGISTERED_ID;
            }
            if (password != accountPassword)
            {
                return WRONG_PASSWORD;
            }
            _logined = true;
            WatchCalls(ring);
            return SUCCESS;
        }

        public int Logout()
        {
            StopWatchingCalls();
            _logined = false;
            return 0;
        }

        /// <summary>
        /// Would show the service's settings window; there is no such window here.
        /// </summary>
        public int ShowConfig(int mode, int style)
        {
            return NO_SERVICE;
        }

        /// <summary>
        /// Joins the line of the logged-in account.
        /// </summary>
        public int LineJoin(string authKey)
        {
            return _logined ? SUCCESS : NO_SERVICE;
        }

        /// <summary>
        /// Would open the service's password-recovery page for the given server; nothing to open here.
        /// </summary>
        public void FindPasswdEx(string server)
        {
        }

        /// <summary>
        /// Would open the service's help page for the given server; nothing to open here.
        /// </summary>
        public void HelpEx(string server)
        {
        }

        void ring(string caller, string callee)
        {
            OnCidEvent?.Invoke(this, new _DKTPCBizXEvents_OnCidEventEvent
            {
                sCaller = caller,
                sCallee = callee,
                sResult = CALL_RINGING,
                sMiSeqno = (++_callSequence).ToString(),
                sEventData = string.Empty
            });
        }
    }
}
