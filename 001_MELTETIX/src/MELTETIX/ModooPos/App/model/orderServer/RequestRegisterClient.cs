/*
 * Request carrying a single sales_date string.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestRegisterClient : Request
    {
        public string sales_date { get; set; }
    }
}
