/*
 * Request wrapping one RequestReceiptOrderData under the order property.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestRequestReceipt : Request
    {
        public RequestReceiptOrderData order { get; set; }
    }
}
