// Stand-in for the vendor's notification server (the TCP socket the program's ClientSocket /
// YogiyoSocketClient log in to): one UTF-8 JSON message a line {"cmd","id","password","msg"}.
// Not the real service: it takes Login only for the accounts the stand-in was started with, answers
// Nop/Logout, and pushes rider call changes (RecvOrderV2; RecvOrder for the TurtleTool-style agency) and the admin command's messages to the
// logged-in clients of an account, counting their acks.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class NotifyServer
    {
        private class Client
        {
            public TcpClient Tcp;
            public StreamWriter Writer;
            public string Endpoint;
            public string Id;
            public string LoginTime;
            public string LastNop;
            public int Sent;
            public readonly Dictionary<string, int> Acks = new Dictionary<string, int>();
        }

        /// <summary>
        /// 알림 : 받은 쪽이 보내는 수신 확인 명령
        /// </summary>
        private static readonly Dictionary<string, string> _ackOf = new Dictionary<string, string>
        {
            { "RecvOrder", "RecvOrderOk" }, { "RecvOrderV2", "RecvOrderOkV2" }, { "RecvBaeDalOrder", "RecvBaeDalOrderOk" }, { "RecvReconnect", "RecvReconnectOK" },
        };

        private readonly int _port;
        private readonly List<Client> _clients = new List<Client>();
        private readonly BlockingCollection<Tuple<string, string, string>> _outbox = new BlockingCollection<Tuple<string, string, string>>();

        public NotifyServer(int port)
        {
            _port = port;
        }

        public void Start()
        {
            Sockets.Listen(_port, serve);
            // 보내기는 한 스레드에서 : 상태를 바꾸는 쪽(Program.Lock 안)은 넣기만 합니다.
            new Thread(() =>
            {
                foreach (Tuple<string, string, string> item in _outbox.GetConsumingEnumerable())
                {
                    deliver(item.Item1, item.Item2, item.Item3);
                }
            }) { IsBackground = true }.Start();
        }

        private void log(string format, params object[] args)
        {
            Console.WriteLine("{0} notify {1}", DateTime.Now.ToString("HH:mm:ss"), string.Format(format, args));
        }

        private void serve(TcpClient tcp)
        {
            Client client = new Client { Tcp = tcp, Endpoint = tcp.Client.RemoteEndPoint.ToString() };
            client.Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
            log("{0} connected", client.Endpoint);
            Sockets.Serve(_clients, client, tcp, () =>
            {
                using (StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim().Length > 0 && !receive(client, line))
                        {
                            break;
                        }
                    }
                }
            }, ex => log("{0}: {1}", client.Endpoint, ex.Message));
            log("{0} ({1}) closed", client.Endpoint, client.Id);
        }

        /// <summary>
        /// 받은 전문 하나. false 면 연결을 끊습니다.
        /// </summary>
        private bool receive(Client client, string line)
        {
            JObject data;
            try
            {
                data = JObject.Parse(line);
            }
            catch (JsonException)
            {
                log("{0} bad message: {1}", client.Endpoint, line);
                return true;
            }
            string cmd = (string)data["cmd"] ?? string.Empty;
            string id = (string)data["id"] ?? string.Empty;
            if (cmd == "Login")
            {
                // 시작할 때 받은 계정만 : 다른 아이디는 응답 없이 연결을 끊습니다.
                if (!Program.Accounts.ContainsKey(id))
                {
                    log("{0} login refused: {1}", client.Endpoint, id);
                    return false;
                }
                client.Id = id;
                client.LoginTime = Program.Now();
                send(client, "ResLogin", null);
                log("{0} login {1}", client.Endpoint, id);
                return true;
            }
            if (client.Id == null)
            {
                log("{0} {1} before login", client.Endpoint, cmd);
                return false;
            }
            switch (cmd)
            {
                case "Nop":
                    client.LastNop = Program.Now();
                    send(client, "ResNop", null);
                    return true;
                case "Logout":
                    send(client, "ResLogout", null);
                    log("{0} logout {1}", client.Endpoint, client.Id);
                    client.Id = null;
                    return true;
            }
            if (_ackOf.ContainsValue(cmd))
            {
                lock (client.Acks)
                {
                    int count;
                    client.Acks[cmd] = client.Acks.TryGetValue(cmd, out count) ? count + 1 : 1;
                }
                return true;
            }
            log("{0} unknown command {1}", client.Endpoint, cmd);
            return true;
        }

        private void send(Client client, string cmd, string msg)
        {
            JObject data = new JObject { ["cmd"] = cmd, ["id"] = client.Id, ["password"] = null, ["msg"] = msg };
            lock (client.Writer)
            {
                client.Writer.WriteLine(data.ToString(Formatting.None));
            }
        }

        /// <summary>
        /// 계정에 로그인한 클라이언트들에게 알림을 보냅니다. 보낸 클라이언트 수
        /// </summary>
        private int deliver(string account, string cmd, string msg)
        {
            List<Client> list;
            lock (_clients)
            {
                list = _clients.Where(c => c.Id == account).ToList();
            }
            int sent = 0;
            foreach (Client client in list)
            {
                try
                {
                    send(client, cmd, msg);
                    Interlocked.Increment(ref client.Sent);
                    sent++;
                }
                catch (Exception ex)
                {
                    log("{0} send {1}: {2}", client.Endpoint, cmd, ex.Message);
                }
            }
            log("{0} -> {1} ({2} clients)", cmd, account, sent);
            return sent;
        }

        /// <summary>
        /// 배달 호출의 상태가 바뀌면 (Program.Lock 안에서 부릅니다) DataNotificationV2 를 RecvOrderV2 로 (거북이 방식은 DataNotification 을 RecvOrder 로) 보냅니다.
        /// type : deliveryRegister, deliveryAssign(status "true"), deliveryPickup, deliveryComplete, deliveryCancel
        /// </summary>
        public void RiderChanged(RiderCall call, string type)
        {
            string account = Program.Accounts.Keys.FirstOrDefault(a => call.store == a || call.store == "TT" + a || call.store == "GN" + a);
            if (account == null)
            {
                return;
            }
            if (call.agency == "TT")
            {
                // 거북이 방식 : RecvOrder (DataNotification : agency "turtletool", 주문번호는 trackno 에서 매장 코드를 뗀 것, 배정은 status "false")
                JObject v1 = new JObject
                {
                    ["id"] = Store.NextId("N"),
                    ["agency"] = "turtletool",
                    ["type"] = type,
                    ["status"] = type == "deliveryAssign" ? "false" : call.state,
                    ["orderNumber"] = (call.trackno ?? string.Empty).EndsWith(call.store) ? call.trackno.Substring(0, call.trackno.Length - call.store.Length) : call.trackno,
                    ["callNumber"] = call.seq,
                    ["dateTime"] = Program.Now(),
                    ["address"] = call.address,
                    ["latitude"] = call.lat,
                    ["longitude"] = call.lon,
                    ["driver"] = call.crid == null ? null : new JObject { ["id"] = call.crid, ["name"] = call.crname, ["phone"] = call.crhp },
                };
                _outbox.Add(Tuple.Create(account, "RecvOrder", v1.ToString(Formatting.None)));
                return;
            }
            int deposit;
            JObject notification = new JObject
            {
                ["id"] = Store.NextId("N"),
                ["agency"] = call.agency,
                ["type"] = type,
                ["status"] = type == "deliveryAssign" ? "true" : call.state,
                ["orderNumber"] = call.orderNo,
                ["callNumber"] = call.seq,
                ["dateTime"] = Program.Now(),
                ["landLotBasedAddress"] = call.address,
                ["loadNameAddress"] = call.doroaddress,
                ["amount"] = call.money,
                ["latitude"] = call.lat,
                ["longitude"] = call.lon,
                ["charge"] = call.charge,
                ["extraCharge"] = call.extra,
                ["totalCharge"] = call.charge + call.extra,
                ["driver"] = call.crid == null ? null : new JObject { ["id"] = call.crid, ["name"] = call.crname, ["phone"] = call.crhp },
                ["store"] = new JObject
                {
                    ["id"] = call.store, ["name"] = "스탠드인 매장", ["phone"] = "02-1234-5678", ["addressLandLotBased"] = Places.Shop.jibunAddr, ["addressRoad"] = Places.Shop.roadAddr,
                    ["latitude"] = Places.Shop.lat, ["longitude"] = Places.Shop.lon,
                    ["deposit"] = Store.Data.deposits.TryGetValue(call.store, out deposit) ? deposit : Riders.StartDeposit,
                },
            };
            _outbox.Add(Tuple.Create(account, "RecvOrderV2", notification.ToString(Formatting.None)));
        }

        /// <summary>
        /// POST admin/notify {account, cmd (RecvOrder, RecvOrderV2, RecvBaeDalOrder, Msg, RecvReconnect), msg (문자열 또는 JSON)}
        /// </summary>
        public Reply PushFromAdmin(JObject body)
        {
            string account = (string)body["account"] ?? Program.Accounts.Keys.First();
            string cmd = (string)body["cmd"] ?? "Msg";
            if (cmd != "Msg" && !_ackOf.ContainsKey(cmd))
            {
                return new Reply(400, new { message = "보낼 수 없는 명령입니다: " + cmd });
            }
            JToken msg = body["msg"];
            string text = msg == null || msg.Type == JTokenType.Null ? null : msg.Type == JTokenType.String ? (string)msg : msg.ToString(Formatting.None);
            int sent = deliver(account, cmd, text);
            return new Reply(sent > 0 ? 200 : 409, new { account, cmd, sent });
        }

        public object ClientList()
        {
            lock (_clients)
            {
                return _clients.Select(c => new { endpoint = c.Endpoint, id = c.Id, login = c.LoginTime, last_nop = c.LastNop, sent = c.Sent, acks = acksOf(c) }).ToList();
            }
        }

        private static Dictionary<string, int> acksOf(Client client)
        {
            lock (client.Acks)
            {
                return new Dictionary<string, int>(client.Acks);
            }
        }
    }
}
