// Stand-in for the KT phone service ActiveX control (AxKTPCBizLib.AxKTPCBizX, the AxImp wrapper
// of KTPCBiz.ocx) that joins the shop's KT line to report incoming calls. The KT service is not
// reached here: logging in answers "network error", joining a line answers "no service" and no
// call event is ever raised.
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
        const int NETWORK_ERROR = 1600;

        public event _DKTPCBizXEvents_OnCidEventEventHandler OnCidEvent;

        /// <summary>
        /// Logs in to the KT service; the service is not reachable here.
        /// </summary>
        public int Login(string server, string authKey, string id, string password)
        {
            return NETWORK_ERROR;
        }

        public int Logout()
        {
            return 0;
        }

        /// <summary>
        /// Would show the service's settings window; there is no service here.
        /// </summary>
        public int ShowConfig(int mode, int style)
        {
            return NO_SERVICE;
        }

        /// <summary>
        /// Joins the line with the given authentication key; the KT service is not reachable here.
        /// </summary>
        public int LineJoin(string authKey)
        {
            return NO_SERVICE;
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
    }
}
