/*
 * Base for all the request messages below; adds no members beyond SocketData.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class Request : SocketData
    {
    }
}
