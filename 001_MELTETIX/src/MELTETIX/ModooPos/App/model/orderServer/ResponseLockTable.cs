/*
 * Response adding one PlaceOrderData, which createResponseLockTable sets as given.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseLockTable : Response
    {
        public PlaceOrderData order { get; set; }
    }
}
