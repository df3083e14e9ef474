/*
 * Request carrying a list of PlaceOrderData, a list of PlaceOrderRawData and an integer status;
 * nothing here keeps the two lists the same length.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestPlaceOrder : Request
    {
        public List<PlaceOrderData> orders { get; set; }
        public List<PlaceOrderRawData> order_raws { get; set; }
        public int status { get; set; }
    }
}
