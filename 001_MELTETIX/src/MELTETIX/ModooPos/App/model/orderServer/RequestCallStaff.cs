/*
 * Request whose only payload is one CallStaffData under call_staff.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestCallStaff : Request
    {
        public CallStaffData call_staff { get; set; }
    }
}
