/*
 * Request subtype with no members; only its type and SocketData fields set it apart.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestGetClientList : Request
    {
    }
}
