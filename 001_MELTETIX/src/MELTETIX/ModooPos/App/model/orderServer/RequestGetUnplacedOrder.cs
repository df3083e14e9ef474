/*
 * Request subtype with no members of its own beyond SocketData.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestGetUnplacedOrder : Request
    {
    }
}
