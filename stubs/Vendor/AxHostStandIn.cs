// Stand-in shared by the ActiveX control stand-ins of this folder (AxKFTC_ASYNCFORPOSLib,
// AxKisPosAgentLib, AxMULTICIDLib, AxKTPCBizLib, AxLGUBASEOPENAPILib). The real controls are COM
// ActiveX controls hosted through AxHost; here each one is a plain, invisible WinForms Control that
// accepts the designer's OcxState and BeginInit/EndInit calls and raises no event by itself.
using System.ComponentModel;
using System.Windows.Forms;

namespace Vendor.StandIn
{
    public class AxControlStandIn : Control, ISupportInitialize
    {
        /// <summary>
        /// The persisted control state the designer hands over; kept as given, never read.
        /// </summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
