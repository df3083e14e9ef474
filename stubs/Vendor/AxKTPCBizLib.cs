// Stand-in for the KT phone service ActiveX control (AxKTPCBizLib.AxKTPCBizX, the AxImp wrapper
// of KTPCBiz.ocx) that joins the shop's KT line to report incoming calls. The KT service is not
// reached here: joining a line answers "no service" and no call event is ever raised.
using Vendor.StandIn;

namespace AxKTPCBizLib
{
    public class AxKTPCBizX : AxControlStandIn
    {
        const int NO_SERVICE = -1;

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
