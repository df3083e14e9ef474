// Stand-in for the vendor's order server (and the RMS server): TCP, UTF-8 JSON messages each ended by
// a marker ("^EOM^", RMS "EOM"). Not the real service: it registers clients, answers the requests
// addressed to the server, relays the others to the client they name, and pushes the admin command's
// requests (POST admin/order: place_order, update_order and the other commands the POS takes) to the
// connected main POS.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class OrderServer
    {
        private class Client
        {
            public TcpClient Tcp;
            public NetworkStream Stream;
            public string ProductCode = string.Empty;
            public string DeviceId = string.Empty;
            public string Kind = string.Empty;
            public bool Registered;
            public string Endpoint;
        }

        private class Placed
        {
            public string message_id, order_id, order_no, order_waiting_no, to_device_id, status = string.Empty;
            public JObject order;
        }

        // 응답을 기다리지 않고 보내는 명령어 (받을 클라이언트가 없어도 응답하지 않습니다)
        private static readonly string[] _noAck = { "placed_order", "updated_order", "completed_order", "update_goods", "number_order", "unlock_table" };
        private readonly string _name;
        private int _port;
        private readonly string _eom;
        private readonly int _heartbeatSeconds;
        private readonly List<Client> _clients = new List<Client>();
        private readonly Dictionary<string, TaskCompletionSource<JObject>> _waits = new Dictionary<string, TaskCompletionSource<JObject>>();
        private readonly List<Placed> _placed = new List<Placed>();
        private readonly List<JObject> _history = new List<JObject>();
        private string _businessStatus = "close";
        private string _salesDate = string.Empty;
        private int _waitingNo = 0;
        private Timer _heartbeat;

        // 관리 명령의 주문을 만드는 항목 (place_order 가 아닌 명령에는 싣지 않습니다)
        private static readonly string[] _adminKeys = { "cmd", "account", "timeout", "items", "floor_id", "table_id", "dining_location", "phone", "request", "from_product_code", "from_device_id" };

        public OrderServer(string name, int port, string eom, int heartbeatSeconds)
        {
            _name = name;
            _port = port;
            _eom = eom;
            _heartbeatSeconds = heartbeatSeconds;
        }

        /// <summary>
        /// 듣기 시작합니다. 포트가 0 이면 빈 포트. 듣는 포트
        /// </summary>
        public int Start()
        {
            _port = Sockets.Listen(_port, tcp =>
            {
                Client client = new Client { Tcp = tcp, Stream = tcp.GetStream(), Endpoint = tcp.Client.RemoteEndPoint.ToString() };
                log("connected {0}", client.Endpoint);
                Sockets.Serve(_clients, client, tcp, () => read(client), ex => log("read {0}: {1}", client.Endpoint, ex.Message));
                log("disconnected {0} {1}/{2}", client.Endpoint, client.ProductCode, client.DeviceId);
            });
            _heartbeat = new Timer(_ => heartbeat(), null, _heartbeatSeconds * 1000, _heartbeatSeconds * 1000);
            return _port;
        }

        private void log(string format, params object[] args)
        {
            Console.WriteLine("{0} [{1}] {2}", DateTime.Now.ToString("HH:mm:ss"), _name, string.Format(format, args));
        }

        private void read(Client client)
        {
            byte[] buffer = new byte[8192];
            List<byte> pending = new List<byte>();
            byte[] eom = Encoding.UTF8.GetBytes(_eom);
            int n;
            while ((n = client.Stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                pending.AddRange(buffer.Take(n));
                int index;
                while ((index = indexOf(pending, eom)) >= 0)
                {
                    string json = Encoding.UTF8.GetString(pending.GetRange(0, index).ToArray()).Trim();
                    pending.RemoveRange(0, index + eom.Length);
                    if (json.Length > 0)
                    {
                        receive(client, json);
                    }
                }
            }
        }

        private static int indexOf(List<byte> data, byte[] marker)
        {
            for (int i = 0; i + marker.Length <= data.Count; i++)
            {
                int j = 0;
                while (j < marker.Length && data[i + j] == marker[j]) j++;
                if (j == marker.Length) return i;
            }
            return -1;
        }

        private void send(Client client, JObject message)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message.ToString(Formatting.None) + _eom);
            lock (client)
            {
                client.Stream.Write(bytes, 0, bytes.Length);
            }
            log("-> {0}/{1} {2}", client.ProductCode, client.DeviceId, (string)message["cmd"]);
        }

        private JObject ack(JObject request, int status, string message)
        {
            return new JObject
            {
                ["cmd"] = "ack_" + (string)request["cmd"],
                ["from_product_code"] = "order_server",
                ["from_device_id"] = string.Empty,
                ["from_floor_id"] = request["from_floor_id"],
                ["from_table_id"] = request["from_table_id"],
                ["to_product_code"] = request["from_product_code"],
                ["to_device_id"] = request["from_device_id"],
                ["message_id"] = request["message_id"],
                ["message_dt"] = request["message_dt"],
                ["message"] = message,
                ["status"] = status,
            };
        }

        private static bool isMainPos(Client c)
        {
            return c.Registered && (c.Kind.Contains("MainPos") || c.ProductCode == "main_pos" || c.ProductCode == "mainPos");
        }

        private List<Client> targets(Client from, string productCode, string deviceId)
        {
            lock (_clients)
            {
                return _clients.Where(c => c != from && c.Registered
                    && (string.IsNullOrEmpty(productCode) || c.ProductCode == productCode || (productCode == "main_pos" && isMainPos(c)))
                    && (string.IsNullOrEmpty(deviceId) || c.DeviceId == deviceId)).ToList();
            }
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
            log("<- {0}/{1} {2}", client.ProductCode, client.DeviceId, cmd);
            if (cmd.StartsWith("ack_"))
            {
                TaskCompletionSource<JObject> wait = null;
                lock (_waits)
                {
                    string id = (string)message["message_id"] ?? string.Empty;
                    if (_waits.TryGetValue(id, out wait))
                    {
                        _waits.Remove(id);
                    }
                }
                if (wait != null)
                {
                    wait.TrySetResult(message);
                    return;
                }
                // 다른 클라이언트의 요청에 대한 응답은 그 요청을 보낸 클라이언트에게 보냅니다.
                foreach (Client target in targets(client, (string)message["to_product_code"], (string)message["to_device_id"]))
                {
                    send(target, message);
                }
                return;
            }
            string to = (string)message["to_product_code"] ?? string.Empty;
            switch (cmd)
            {
                case "register_client":
                    client.ProductCode = (string)message["from_product_code"] ?? string.Empty;
                    client.DeviceId = (string)message["from_device_id"] ?? string.Empty;
                    client.Kind = (string)message["message"] ?? string.Empty;
                    client.Registered = true;
                    if (!string.IsNullOrEmpty((string)message["sales_date"]))
                    {
                        _salesDate = (string)message["sales_date"];
                    }
                    send(client, ack(message, 200, string.Empty));
                    return;
                case "heartbeat":
                    send(client, ack(message, 200, string.Empty));
                    return;
                case "get_client_list":
                    {
                        JObject reply = ack(message, 200, string.Empty);
                        lock (_clients)
                        {
                            reply["clients"] = new JArray(_clients.Where(c => c.Registered).Select(c => new JObject { ["product_code"] = c.ProductCode, ["device_id"] = c.DeviceId }));
                        }
                        send(client, reply);
                        return;
                    }
                case "get_business_status":
                    {
                        JObject reply = ack(message, 200, string.Empty);
                        reply["business_status"] = _businessStatus;
                        reply["sales_date"] = _salesDate;
                        send(client, reply);
                        return;
                    }
                case "change_business_status":
                    _businessStatus = (string)message["business_status"] ?? _businessStatus;
                    _salesDate = (string)message["sales_date"] ?? _salesDate;
                    foreach (Client target in targets(client, to == "order_server" ? null : to, (string)message["to_device_id"]).Where(c => !isMainPos(c)))
                    {
                        send(target, message);
                    }
                    send(client, ack(message, 200, string.Empty));
                    return;
                case "get_unplaced_order":
                    {
                        JObject reply = ack(message, 200, string.Empty);
                        lock (_placed)
                        {
                            reply["orders"] = new JArray(_placed.Where(p => p.status != "200").Select(p => new JObject
                            {
                                ["order_id"] = p.order_id, ["order_id_2"] = string.Empty, ["order_no"] = p.order_no, ["order_status"] = string.Empty, ["order_waiting_no"] = p.order_waiting_no,
                            }));
                        }
                        send(client, reply);
                        return;
                    }
                case "get_main_pos":
                    {
                        Client main = targets(client, "main_pos", null).FirstOrDefault();
                        JObject reply = ack(message, main == null ? 404 : 200, main == null ? "메인포스가 접속해 있지 않습니다." : string.Empty);
                        reply["from_product_code"] = main?.ProductCode ?? "order_server";
                        reply["from_device_id"] = main?.DeviceId ?? string.Empty;
                        send(client, reply);
                        return;
                    }
            }
            lock (_history)
            {
                _history.Add(message);
            }
            if (to == "order_server")
            {
                send(client, ack(message, 200, string.Empty));
                return;
            }
            // 그 밖의 요청은 받는 쪽(to_product_code / to_device_id)에게 넘깁니다. 응답은 받는 쪽이 보냅니다.
            List<Client> list = targets(client, to, (string)message["to_device_id"]);
            foreach (Client target in list)
            {
                send(target, message);
            }
            if (list.Count == 0 && !_noAck.Contains(cmd))
            {
                send(client, ack(message, 404, "받을 클라이언트가 접속해 있지 않습니다."));
            }
        }

        private void heartbeat()
        {
            List<Client> list;
            lock (_clients)
            {
                list = _clients.Where(c => c.Registered).ToList();
            }
            foreach (Client client in list)
            {
                try
                {
                    send(client, new JObject
                    {
                        ["cmd"] = "heartbeat", ["from_product_code"] = "order_server", ["from_device_id"] = string.Empty,
                        ["to_product_code"] = client.ProductCode, ["to_device_id"] = client.DeviceId,
                        ["message_id"] = Guid.NewGuid().ToString("N"), ["message_dt"] = Program.Now(), ["message"] = string.Empty,
                    });
                }
                catch (Exception ex)
                {
                    log("heartbeat {0}: {1}", client.Endpoint, ex.Message);
                }
            }
        }

        public object ClientList()
        {
            lock (_clients)
            {
                return _clients.Select(c => new { product_code = c.ProductCode, device_id = c.DeviceId, kind = c.Kind, registered = c.Registered, endpoint = c.Endpoint }).ToList();
            }
        }

        /// <summary>
        /// 관리 명령의 주문을 주문서 형식으로 만듭니다.
        /// body : {account, items: [{goods_id, quantity, options: [{goods_option_id, quantity}]}], floor_id, table_id, dining_location, phone, request}
        /// items 가 없으면 계정의 첫 상품 하나. body.orders 가 있으면 그대로 보냅니다.
        /// </summary>
        private JObject buildOrder(JObject body, out string error)
        {
            error = null;
            string user = (string)body["account"] ?? Program.Accounts.Keys.First();
            Shop shop;
            lock (Program.Lock)
            {
                if (!Program.Accounts.ContainsKey(user))
                {
                    error = "unknown account " + user;
                    return null;
                }
                shop = Store.ShopOf(user);
            }
            JArray items = body["items"] as JArray;
            if (items == null || items.Count == 0)
            {
                JObject first = shop.goods.FirstOrDefault();
                if (first == null)
                {
                    error = "이 계정에 올린 상품이 없습니다. (goods/upload/set-all-data 뒤에, 또는 orders 를 주십시오)";
                    return null;
                }
                items = new JArray(new JObject { ["goods_id"] = first["goods_id"], ["quantity"] = 1 });
            }
            List<Store.OrderLine> lines = Store.OrderLines(shop, items, out error);
            if (lines == null)
            {
                return null;
            }
            string now = Program.Now();
            JArray detail = new JArray();
            int total = 0;
            foreach (Store.OrderLine line in lines)
            {
                JArray options = new JArray();
                foreach (Store.OrderLineOption o in line.Options)
                {
                    options.Add(new JObject
                    {
                        ["goods_option_id"] = o.Option["goods_option_id"], ["name"] = o.Option["goods_option_name"], ["quantity"] = o.Quantity, ["quantity2"] = 0,
                        ["price"] = o.Price, ["amount"] = o.Price * o.Quantity, ["amount2"] = 0,
                        ["option_cooking_status"] = "inBefore", ["option_serving_status"] = "inBefore", ["option_update_time"] = now,
                    });
                    total += o.Price * o.Quantity;
                }
                total += line.Price * line.Quantity;
                detail.Add(new JObject
                {
                    ["order_item_id"] = Guid.NewGuid().ToString("N"), ["goods_id"] = line.Goods["goods_id"], ["goods_category_id"] = line.Goods["goods_category_id"],
                    ["name"] = line.Goods["goods_name"], ["quantity"] = line.Quantity, ["price"] = line.Price, ["amount"] = line.Price * line.Quantity,
                    ["order_item_cooking_status"] = "inBefore", ["order_item_serving_status"] = "inBefore", ["goods_cooking_status"] = "inBefore", ["goods_serving_status"] = "inBefore",
                    ["request"] = (string)line.Item["request"] ?? string.Empty, ["goods_update_time"] = now, ["options"] = options,
                });
            }
            string waiting = (Interlocked.Increment(ref _waitingNo) % 1000).ToString();
            string dining = (string)body["dining_location"] ?? "EatIn";
            return new JObject
            {
                ["name"] = "스탠드인 매장", ["order_from"] = (string)body["from_product_code"] ?? "order_tab", ["prepaid_code"] = string.Empty,
                ["order_type"] = 1, ["order_type_detail"] = 0, ["sheet_type"] = 2, ["sheet_pair"] = false, ["order_store"] = string.Empty,
                ["order_id"] = Store.NextId("T"), ["order_id_2"] = string.Empty, ["order_datetime"] = now, ["order_pay"] = 3, ["order_pay_type"] = string.Empty,
                ["customer_phone"] = (string)body["phone"] ?? string.Empty, ["address_road"] = string.Empty, ["address_jibun"] = string.Empty, ["pickup_datetime"] = string.Empty,
                ["customer_request_store"] = (string)body["request"] ?? string.Empty, ["customer_request_delivery"] = string.Empty,
                ["order_detail"] = detail, ["order_amount"] = total, ["order_status"] = "inBefore", ["cooking_status"] = "inBefore", ["serving_status"] = "inBefore",
                ["payment_status"] = "N", ["parse_rate"] = 100, ["test_print"] = false,
                ["order_uuid"] = Guid.NewGuid().ToString(), ["order_no"] = string.Empty, ["order_waiting_no"] = waiting, ["dining_location"] = dining,
                ["texting"] = string.Empty, ["pager_no"] = string.Empty, ["request_receipt"] = false, ["payment"] = new JArray(), ["order_history"] = new JArray(),
            };
        }

        /// <summary>
        /// POST admin/order : 명령(cmd, 기본 place_order)을 메인포스(들)에 보내고 응답(ack_ + cmd)을 기다려 돌려줍니다.
        /// place_order 의 주문은 orders 로, 없으면 items 로 만듭니다. 그 밖의 명령(update_order, cancel_order, lock_table ...)에는
        /// body 의 나머지 항목(order, order_no, message ...)을 그대로 싣습니다.
        /// </summary>
        public Reply SendFromAdmin(JObject body)
        {
            string cmd = (string)body["cmd"] ?? "place_order";
            JArray orders = body["orders"] as JArray;
            if (cmd == "place_order" && orders == null)
            {
                string error;
                JObject order = buildOrder(body, out error);
                if (order == null)
                {
                    return new Reply(400, new { message = error });
                }
                orders = new JArray(order);
            }
            List<Client> mains;
            lock (_clients)
            {
                mains = _clients.Where(isMainPos).ToList();
            }
            if (mains.Count == 0)
            {
                return new Reply(409, new { message = "메인포스가 주문 서버에 접속해 있지 않습니다.", orders });
            }
            int timeout = (int?)body["timeout"] ?? 15;
            List<JObject> results = new List<JObject>();
            foreach (Client main in mains)
            {
                string messageId = Guid.NewGuid().ToString("N");
                JObject request = new JObject
                {
                    ["cmd"] = cmd,
                    ["from_product_code"] = (string)body["from_product_code"] ?? "order_tab",
                    ["from_device_id"] = (string)body["from_device_id"] ?? "standin-tab-01",
                    ["from_device_no"] = "01",
                    ["from_floor_id"] = (string)body["floor_id"] ?? string.Empty,
                    ["from_table_id"] = (string)body["table_id"] ?? string.Empty,
                    ["to_product_code"] = main.ProductCode,
                    ["to_device_id"] = main.DeviceId,
                    ["message_id"] = messageId,
                    ["message_dt"] = Program.Now(),
                    ["message"] = string.Empty,
                    ["status"] = 0,
                };
                foreach (JProperty item in body.Properties().Where(o => !_adminKeys.Contains(o.Name)))
                {
                    request[item.Name] = item.Value;
                }
                TaskCompletionSource<JObject> wait = new TaskCompletionSource<JObject>();
                lock (_waits)
                {
                    _waits[messageId] = wait;
                }
                lock (_placed)
                {
                    foreach (JObject order in cmd == "place_order" ? orders.OfType<JObject>() : Enumerable.Empty<JObject>())
                    {
                        _placed.Add(new Placed { message_id = messageId, order = order, order_id = (string)order["order_id"], order_no = (string)order["order_no"], order_waiting_no = (string)order["order_waiting_no"], to_device_id = main.DeviceId });
                    }
                }
                if (cmd == "place_order")
                {
                    request["orders"] = orders;
                }
                send(main, request);
                JObject answer = wait.Task.Wait(TimeSpan.FromSeconds(timeout)) ? wait.Task.Result : null;
                lock (_waits)
                {
                    _waits.Remove(messageId);
                }
                lock (_placed)
                {
                    foreach (Placed placed in _placed.Where(p => p.message_id == messageId))
                    {
                        placed.status = answer == null ? "timeout" : ((int?)answer["status"] ?? 0).ToString();
                        JObject simple = (answer?["orders"] as JArray)?.OfType<JObject>().FirstOrDefault(o => (string)o["order_id"] == placed.order_id);
                        placed.order_no = (string)simple?["order_no"] ?? placed.order_no;
                    }
                }
                results.Add(new JObject { ["to_product_code"] = main.ProductCode, ["to_device_id"] = main.DeviceId, ["message_id"] = messageId, ["ack"] = answer });
            }
            bool ok = results.All(r => r["ack"].Type != JTokenType.Null && (int?)r["ack"]["status"] == 200);
            return new Reply(results.Any(r => r["ack"].Type == JTokenType.Null) ? 504 : 200, new JObject { ["cmd"] = cmd, ["placed"] = ok, ["orders"] = orders, ["results"] = new JArray(results) });
        }
    }
}
