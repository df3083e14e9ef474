/*
 * Not a Request itself: a plain order id and order number pair nested in RequestRequestReceipt.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestReceiptOrderData
    {
        public string order_id { get; set; }
        public string order_no { get; set; }
    }
}
