/*
 * Response adding business status and sales date strings; createResponseT<T> can build it but
 * leaves both null.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseGetBusinessStatus : Response
    {
        public string business_status {  get; set; }
        public string sales_date { get; set; }
    }
}
