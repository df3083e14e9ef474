// Stand-in for the order-relay (NOR) server's websocket that the program's NorWebSocketClient talks to:
// RFC 6455 text frames over TCP, one JSON message a frame. Not the real service: register_client takes
// only a sign-in token the stand-in gave out, the admin command's orders (POST admin/nor-order) go to the
// account's registered clients as place_order, an order stays pending until its ack_place_order says 200,
// and the NOR order-sync call sends the pending ones again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class NorSocket
    {
        private class Client
        {
            public TcpClient Tcp;
            public NetworkStream Stream;
            public string Endpoint;
            public string User;
            public string ProductCode = string.Empty;
            public string DeviceId = string.Empty;
        }

        private const string WebSocketGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private int _port;
        private readonly List<Client> _clients = new List<Client>();
        private readonly Dictionary<string, TaskCompletionSource<JObject>> _waits = new Dictionary<string, TaskCompletionSource<JObject>>();

        public NorSocket(int port)
        {
            _port = port;
        }

        /// <summary>
        /// 듣기 시작합니다. 포트가 0 이면 빈 포트. 듣는 포트
        /// </summary>
        public int Start()
        {
            _port = Sockets.Listen(_port, serve);
            return _port;
        }

        private static void log(string format, params object[] args)
        {
            Console.WriteLine("{0} [nor] {1}", DateTime.Now.ToString("HH:mm:ss"), string.Format(format, args));
        }

        private void serve(TcpClient tcp)
        {
            Client client = new Client { Tcp = tcp, Stream = tcp.GetStream(), Endpoint = tcp.Client.RemoteEndPoint.ToString() };
            Sockets.Serve(_clients, client, tcp, () =>
            {
                if (handshake(client.Stream))
                {
                    log("connected {0}", client.Endpoint);
                    string text;
                    while ((text = readMessage(client)) != null)
                    {
                        receive(client, text);
                    }
                }
            }, ex => log("{0}: {1}", client.Endpoint, ex.Message));
            log("closed {0} ({1})", client.Endpoint, client.User);
        }

        /// <summary>
        /// HTTP Upgrade 요청에 101 로 답합니다. Sec-WebSocket-Key 가 없으면 400.
        /// </summary>
        private static bool handshake(NetworkStream stream)
        {
            List<byte> header = new List<byte>();
            while (header.Count < 8192 && !(header.Count >= 4 && header[header.Count - 4] == '\r' && header[header.Count - 3] == '\n' && header[header.Count - 2] == '\r' && header[header.Count - 1] == '\n'))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    return false;
                }
                header.Add((byte)b);
            }
            // Only the Sec-WebSocket-Key header is checked here. The request line and the Upgrade,
            // Connection and Sec-WebSocket-Version headers are never looked at. RFC 6455 has a
            // server verify these and refuse the handshake, for example with 426 and its supported
            // version, when Sec-WebSocket-Version is not 13.
            string key = Encoding.ASCII.GetString(header.ToArray()).Split('\n')
                .Where(o => o.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase)).Select(o => o.Substring(18).Trim()).FirstOrDefault();
            string answer = key == null ? "HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\n\r\n"
                : "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: "
                    + Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + WebSocketGuid))) + "\r\n\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(answer);
            stream.Write(bytes, 0, bytes.Length);
            return key != null;
        }

        private static byte[] readExactly(Stream stream, long count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, (int)(count - read));
                if (n <= 0)
                {
                    throw new IOException("connection closed");
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// 글자 메시지 하나 (조각 프레임은 이어 붙임). 닫기 프레임이면 null. ping 에는 pong 으로 답합니다.
        /// </summary>
        private static string readMessage(Client client)
        {
            List<byte> message = new List<byte>();
            while (true)
            {
                byte[] head = readExactly(client.Stream, 2);
                // The RSV bits in head[0] are never checked, so frames with them set are read as
                // usual. RFC 6455 has an endpoint fail the connection when an RSV bit is set
                // without an extension that defines it.
                int opcode = head[0] & 0x0F;
                long length = head[1] & 0x7F;
                if (length == 126)
                {
                    byte[] ext = readExactly(client.Stream, 2);
                    length = (ext[0] << 8) | ext[1];
                }
                else if (length == 127)
                {
                    length = readExactly(client.Stream, 8).Aggregate(0L, (sum, b) => (sum << 8) | b);
                }
                // A frame without the mask bit is accepted and its payload is read as is. RFC 6455
                // has a server close the connection when it receives an unmasked frame from a
                // client.
                byte[] mask = (head[1] & 0x80) != 0 ? readExactly(client.Stream, 4) : null;
                byte[] payload = readExactly(client.Stream, length);
                for (int i = 0; mask != null && i < payload.Length; i++)
                {
                    payload[i] ^= mask[i % 4];
                }
                if (opcode == 8)
                {
                    writeFrame(client, 8, payload);
                    return null;
                }
                if (opcode == 9)
                {
                    writeFrame(client, 10, payload);
                    continue;
                }
                // A binary frame (opcode 2) or a frame with a reserved opcode is dropped without
                // notice, and reading goes on to the next frame. RFC 6455 has an endpoint fail the
                // connection when it gets an opcode it does not know.
                if (opcode == 0 || opcode == 1)
                {
                    message.AddRange(payload);
                    if ((head[0] & 0x80) != 0)
                    {
                        return Encoding.UTF8.GetString(message.ToArray());
                    }
                }
            }
        }

        private static void writeFrame(Client client, int opcode, byte[] payload)
        {
            List<byte> frame = new List<byte> { (byte)(0x80 | opcode) };
            if (payload.Length < 126)
            {
                frame.Add((byte)payload.Length);
            }
            else if (payload.Length <= ushort.MaxValue)
            {
                frame.AddRange(new byte[] { 126, (byte)(payload.Length >> 8), (byte)payload.Length });
            }
            else
            {
                frame.Add(127);
                frame.AddRange(Enumerable.Range(0, 8).Select(i => (byte)((long)payload.Length >> (56 - 8 * i))));
            }
            frame.AddRange(payload);
            lock (client)
            {
                client.Stream.Write(frame.ToArray(), 0, frame.Count);
            }
        }

        private void send(Client client, JObject message)
        {
            writeFrame(client, 1, Encoding.UTF8.GetBytes(message.ToString(Formatting.None)));
            log("-> {0} {1}", client.User, (string)message["cmd"]);
        }

        private void receive(Client client, string json)
        {
            JObject message;
            try
            {
                message = JObject.Parse(json);
            }
            catch (JsonException ex)
            {
                log("bad json from {0}: {1}", client.Endpoint, ex.Message);
                return;
            }
            string cmd = (string)message["cmd"] ?? string.Empty;
            log("<- {0} {1} {2}", client.User, cmd, (string)message["status"]);
            if (cmd.StartsWith("ack_"))
            {
                TaskCompletionSource<JObject> wait;
                lock (_waits)
                {
                    _waits.TryGetValue((string)message["message_id"] ?? string.Empty, out wait);
                }
                wait?.TrySetResult(message);
                return;
            }
            int status = 400;
            string text = "지원하지 않는 명령입니다.";
            if (cmd == "register_client")
            {
                lock (Program.Lock)
                {
                    client.User = Store.UserOf((string)message["message"]);
                }
                client.ProductCode = (string)message["from_product_code"] ?? string.Empty;
                client.DeviceId = (string)message["from_device_id"] ?? string.Empty;
                status = client.User == null ? 401 : 200;
                text = client.User == null ? "인증 정보가 올바르지 않습니다." : string.Empty;
            }
            send(client, new JObject
            {
                ["cmd"] = "ack_" + cmd, ["from_product_code"] = NorServer, ["from_device_id"] = string.Empty,
                ["from_floor_id"] = message["from_floor_id"], ["from_table_id"] = message["from_table_id"],
                ["to_product_code"] = message["from_product_code"], ["to_device_id"] = message["from_device_id"],
                ["message_id"] = message["message_id"], ["message_dt"] = message["message_dt"], ["status"] = status, ["message"] = text,
            });
        }

        private const string NorServer = "nor_server";

        public object ClientList()
        {
            lock (_clients)
            {
                return _clients.Select(c => new { endpoint = c.Endpoint, user = c.User, product_code = c.ProductCode, device_id = c.DeviceId }).ToList();
            }
        }

        /// <summary>
        /// POST admin/nor-order : {account, items: [{goods_id, quantity, options: [{goods_option_id, quantity}]}], order_type (TAKEOUT, DELIVERY, TABLE),
        /// phone, address, request, timeout}. items 가 없으면 계정에 올린 첫 상품 하나. 주문은 받았다는 응답(200)이 올 때까지 남습니다.
        /// </summary>
        public Reply PlaceFromAdmin(JObject body)
        {
            string user = (string)body["account"] ?? Program.Accounts.Keys.First();
            JObject pending;
            lock (Program.Lock)
            {
                if (!Program.Accounts.ContainsKey(user))
                {
                    return Store.Fail(404, -1, "unknown account");
                }
                string error;
                JObject order = buildOrder(user, Store.ShopOf(user), body, out error);
                if (order == null)
                {
                    return Store.Fail(400, -1, error);
                }
                pending = new JObject { ["user"] = user, ["state"] = "pending", ["order"] = order, ["update_date"] = Program.Now() };
                Store.Data.nor_orders.Add(pending);
                Store.Save();
            }
            JArray results = deliver(user, pending, (int?)body["timeout"] ?? 15);
            return new Reply(results.Count == 0 ? 409 : 200, new JObject { ["state"] = pending["state"], ["order"] = pending["order"], ["results"] = results });
        }

        /// <summary>
        /// 계정의 남은(받았다는 응답이 없는) 주문을 다시 보냅니다.
        /// </summary>
        public void Resend(string user)
        {
            List<JObject> list;
            lock (Program.Lock)
            {
                list = Store.Data.nor_orders.Where(o => (string)o["user"] == user && (string)o["state"] == "pending").ToList();
            }
            foreach (JObject pending in list)
            {
                deliver(user, pending, 15);
            }
        }

        private JArray deliver(string user, JObject pending, int timeout)
        {
            List<Client> list;
            lock (_clients)
            {
                list = _clients.Where(c => c.User == user).ToList();
            }
            JArray results = new JArray();
            foreach (Client client in list)
            {
                string messageId = Guid.NewGuid().ToString("N");
                TaskCompletionSource<JObject> wait = new TaskCompletionSource<JObject>();
                lock (_waits)
                {
                    _waits[messageId] = wait;
                }
                bool sent = true;
                try
                {
                    send(client, new JObject
                    {
                        ["cmd"] = "place_order", ["from_product_code"] = NorServer, ["from_device_id"] = string.Empty, ["from_floor_id"] = string.Empty, ["from_table_id"] = string.Empty,
                    ["to_product_code"] = client.ProductCode, ["to_device_id"] = client.DeviceId, ["message_id"] = messageId, ["message_dt"] = Program.Now(),
                        ["message"] = string.Empty, ["order"] = pending["order"],
                    });
                }
                catch (Exception ex)
                {
                    log("place_order to {0}: {1}", client.Endpoint, ex.Message);
                    sent = false;
                }
                JObject answer = sent && wait.Task.Wait(TimeSpan.FromSeconds(timeout)) ? wait.Task.Result : null;
                lock (_waits)
                {
                    _waits.Remove(messageId);
                }
                results.Add(new JObject { ["device_id"] = client.DeviceId, ["ack"] = answer });
                if ((int?)answer?["status"] == 200)
                {
                    lock (Program.Lock)
                    {
                        pending["state"] = "placed";
                        pending["update_date"] = Program.Now();
                        Store.Save();
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// 계정에 올린 상품으로 주문 중계 주문(OrderData)을 만듭니다.
        /// </summary>
        private static JObject buildOrder(string user, Shop shop, JObject body, out string error)
        {
            error = null;
            JArray items = body["items"] as JArray;
            if (items == null && shop.goods.Count > 0)
            {
                items = new JArray(new JObject { ["goods_id"] = shop.goods[0]["goods_id"], ["quantity"] = 1 });
            }
            if (items == null)
            {
                error = "items 를 주거나 상품을 먼저 올리십시오. (goods/upload/set-all-data)";
                return null;
            }
            List<Store.OrderLine> lines = Store.OrderLines(shop, items, out error);
            if (lines == null)
            {
                return null;
            }
            JArray goodsList = new JArray();
            int total = 0;
            foreach (Store.OrderLine line in lines)
            {
                JArray options = new JArray();
                foreach (Store.OrderLineOption o in line.Options)
                {
                    options.Add(new JObject { ["goods_option_id"] = o.Option["goods_option_id"], ["name"] = o.Option["goods_option_name"], ["price"] = o.Price, ["quantity"] = o.Quantity, ["amount"] = o.Price * o.Quantity });
                    total += o.Price * o.Quantity;
                }
                total += line.Price * line.Quantity;
                goodsList.Add(new JObject
                {
                    ["order_item_id"] = Guid.NewGuid().ToString("N"), ["goods_id"] = line.Goods["goods_id"], ["goods_category_id"] = line.Goods["goods_category_id"], ["name"] = line.Goods["goods_name"],
                    ["quantity"] = line.Quantity, ["price"] = line.Price, ["amount"] = line.Price * line.Quantity, ["memo"] = string.Empty, ["goods_option_list"] = options,
                });
            }
            string orderType = (string)body["order_type"] ?? "TAKEOUT";
            string phone = (string)body["phone"] ?? "010-0000-0000";
            return new JObject
            {
                ["order_id"] = Store.NextId("N"), ["order_no"] = string.Empty, ["order_waiting_no"] = string.Empty, ["order_datetime"] = Program.Now(),
                ["order_from"] = "nor", ["order_type"] = orderType, ["order_amount"] = total, ["payment_status"] = "inBefore", ["customer_phone"] = phone,
                ["texting"] = string.Empty, ["pager_no"] = string.Empty,
                ["memo"] = new JObject { ["memo_shop"] = (string)body["request"] ?? string.Empty, ["memo_delivery"] = string.Empty },
                ["shop"] = new JObject { ["partner_id"] = "STANDIN", ["partner_user_id"] = user },
                ["delivery"] = orderType != "DELIVERY" ? null : new JObject
                {
                    ["phone_no"] = phone, ["jibun_address"] = (string)body["address"] ?? Places.Shop.jibunAddr, ["road_address"] = (string)body["address"] ?? Places.Shop.roadAddr,
                    ["detail_address"] = string.Empty, ["post_pay_method"] = "CASH", ["tip_by_amount"] = 0, ["tip_by_distance"] = 0,
                },
                ["goods_list"] = goodsList, ["payment_list"] = new JArray(),
            };
        }
    }
}
