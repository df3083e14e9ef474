/*
 * Response adding a list of PlaceOrderSimpleData, which createResponsePlaceOrder never leaves
 * null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponsePlaceOrder : Response
    {
        public List<PlaceOrderSimpleData> orders { get; set; }
    }
}
