/*
 * Request carrying an order number string together with a full NumberOrderData record.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestNumberOrder : Request
    {
        public string order_no { get; set; }
        public NumberOrderData order {  get; set; }
    }
}
