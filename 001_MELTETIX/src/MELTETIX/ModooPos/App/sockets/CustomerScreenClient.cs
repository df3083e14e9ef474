using System;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model.customerScreen;
using Newtonsoft.Json.Linq;

namespace MELTETIX.ModooPos.App.sockets
{
    /// <summary>
    /// The constructors only forward to the JsonOverTcp base; the static senders below use no
    /// instance of this class.
    /// </summary>
    public class CustomerScreenClient : JsonOverTcp<Request, Response>
    {
        /// <summary>
        /// The endpoint is fixed at compile time, so the listening side must use this same loopback
        /// port.
        /// </summary>
        const string _ip = "127.0.0.1";
        const int _port = 62346;

        public CustomerScreenClient() : base()
        {

        }

        public CustomerScreenClient(Socket socket) : base(socket)
        {

        }

        /// <summary>
        /// Sends "showBillInvalidate" with the order as data, the only command here that carries a
        /// payload. Each call runs on its own task over its own connection, so two calls made close
        /// together can arrive in either order.
        /// </summary>
        public static void showBillInvalidate(CustomerScreenOrder customerScreenOrder)
        {

            Task.Run(() =>
            {
                try
                {
                    using (TcpClient client = new TcpClient(_ip, _port))
                    {
                        using (NetworkStream stream = client.GetStream())
                        {
                            Request request = new Request()
                            {
                                command = "showBillInvalidate",
                                data = customerScreenOrder
                            };
                            // The message has no length prefix or terminator; the receiver can
                            // tell where it ends only from the connection being closed.
                            string serializedString = JsonConvert.SerializeObject(request);
                            Byte[] data = Encoding.UTF8.GetBytes(serializedString);
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        }
                        client.Close();
                    }
                }
                catch (Exception)
                {
                }

                return;
            });
        }

        /// <summary>
        /// Sends "showBill" with data set to null; it shares the same fire-and-forget behaviour as
        /// the other senders.
        /// </summary>
        public static void showBill()
        {

            Task.Run(() =>
            {
                try
                {
                    using (TcpClient client = new TcpClient(_ip, _port))
                    {
                        using (NetworkStream stream = client.GetStream())
                        {
                            Request request = new Request()
                            {
                                command = "showBill",
                                data = null
                            };
                            string serializedString = JsonConvert.SerializeObject(request);
                            Byte[] data = Encoding.UTF8.GetBytes(serializedString);
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        }
                        client.Close();
                    }
                }
                catch (Exception)
                {
                }

                return;
            });
        }

        /// <summary>
        /// Sends "hideBill" with no data, failures again ignored.
        /// </summary>
        public static void hideBill()
        {
            Task.Run(() =>
            {
                try
                {
                    using (TcpClient client = new TcpClient(_ip, _port))
                    {
                        using (NetworkStream stream = client.GetStream())
                        {
                            Request request = new Request()
                            {
                                command = "hideBill",
                                data = null
                            };
                            string serializedString = JsonConvert.SerializeObject(request);
                            Byte[] data = Encoding.UTF8.GetBytes(serializedString);
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        }
                        client.Close();
                    }
                }
                catch (Exception)
                {
                }

                return;
            });
        }

        /// <summary>
        /// Sends "resetBill"; as with the other commands, nothing confirms that it arrived.
        /// </summary>
        public static void resetBill()
        {
            Task.Run(() =>
            {
                try
                {
                    using (TcpClient client = new TcpClient(_ip, _port))
                    {
                        using (NetworkStream stream = client.GetStream())
                        {
                            Request request = new Request()
                            {
                                command = "resetBill",
                                data = null
                            };
                            string serializedString = JsonConvert.SerializeObject(request);
                            Byte[] data = Encoding.UTF8.GetBytes(serializedString);
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        }
                        client.Close();
                    }
                }
                catch (Exception)
                {
                }

                return;
            });
        }
    }
}
