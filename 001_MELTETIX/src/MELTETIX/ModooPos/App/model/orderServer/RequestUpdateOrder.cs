/*
 * Request carrying one UpdateOrderData and one PlaceOrderRawData.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestUpdateOrder : Request
    {
        public UpdateOrderData order { get; set; }
        public PlaceOrderRawData order_raw { get; set; }
    }
}
