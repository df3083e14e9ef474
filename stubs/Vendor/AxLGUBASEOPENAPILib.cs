// Stand-in for the LG U+ phone service ActiveX control (AxLGUBASEOPENAPILib.AxLGUBaseOpenApi, the
// AxImp wrapper of LGUBaseOpenApi.ocx). The program only hosts it on the main form; here it is a
// plain invisible control that reaches no service and raises no event.
using Vendor.StandIn;

namespace AxLGUBASEOPENAPILib
{
    public class AxLGUBaseOpenApi : AxControlStandIn
    {
    }
}
