/*
 * Response adding a clients list of ClientData, which createResponseT<T> leaves null for the
 * caller to fill.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseGetClientList : Response
    {
        public List<ClientData> clients { get; set; }
    }
}
