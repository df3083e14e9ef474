/*
 * Request carrying a business status and a sales date, both kept as plain strings.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestChangeBusinessStatus : Request
    {
        public string business_status { get; set; }
        public string sales_date { get; set; }
    }
}
