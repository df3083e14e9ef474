/*
 * Request wrapping a single CompleteOrderData under the order property.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestCompleteOrder : Request
    {
        public CompleteOrderData order { get; set; }
    }
}
