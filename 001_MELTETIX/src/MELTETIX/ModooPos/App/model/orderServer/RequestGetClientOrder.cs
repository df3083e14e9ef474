/*
 * Request carrying one string, sales_begin_dt, with the date left unparsed.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestGetClientOrder : Request
    {
        public string sales_begin_dt { get; set; }
    }
}
