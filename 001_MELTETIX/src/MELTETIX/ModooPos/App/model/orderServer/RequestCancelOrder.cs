/*
 * Request carrying two string order identifiers, order_id and order_id_2, with no link between
 * them enforced.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestCancelOrder : Request
    {
        public string order_id { get; set; }

        public string order_id_2 { get; set; }
    }
}
