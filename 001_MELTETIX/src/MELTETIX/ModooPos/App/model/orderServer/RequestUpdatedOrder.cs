/*
 * Same shape as RequestPlacedOrder: one PlaceOrderData and one PlaceOrderRawData.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestUpdatedOrder : Request
    {
        public PlaceOrderData order { get; set; }
        public PlaceOrderRawData order_raw { get; set; }
    }
}
