/*
 * Plain pair of string identifiers; ResponseGetClientList returns a list of these.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ClientData
    {
		public string product_code { get; set; }
		public string device_id { get; set; }
	}
}
