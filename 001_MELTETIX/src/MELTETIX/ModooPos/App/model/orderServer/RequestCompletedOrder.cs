/*
 * Request wrapping a single CompletedOrderData under the order property.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestCompletedOrder : Request
    {
        public CompletedOrderData order { get; set; }

    }
}
