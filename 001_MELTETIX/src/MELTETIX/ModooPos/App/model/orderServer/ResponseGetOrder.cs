/*
 * Response with one order and its raw form; the createResponseGetOrder overloads set order_raw
 * either to null or to the given raw data.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseGetOrder : Response
    {
        public PlaceOrderData order { get; set; }
        public PlaceOrderRawData order_raw { get; set; }
    }
}
