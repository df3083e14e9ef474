/*
 * Request carrying an order number and an order uuid, both as optional strings.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestGetOrder : Request
    {
        public string order_no { get; set; }
        public string order_uuid { get; set; }
    }
}
