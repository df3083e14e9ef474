/*
 * Response adding a list of PlaceOrderData; no dedicated factory in Response fills it, and
 * createResponseT<T> leaves it null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseGetClientOrder : Response
    {
        public List<PlaceOrderData> orders { get; set; }
    }
}
