/*
 * Request carrying a single UpdateOrderItemData, held in the property named orders.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestUpdateOrderItem : Request
    {
        public UpdateOrderItemData orders { get; set; }
    }
}
