/*
 * Response adding a list of PlaceOrderSimpleData, the same element type ResponsePlaceOrder uses;
 * no dedicated factory fills it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseGetUnplacedOrder : Response
    {
        public List<PlaceOrderSimpleData> orders { get; set; }
    }
}
