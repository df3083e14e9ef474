// Stand-in for the vendor's and third parties' servers (provisioning, acct API, reward, order server, RMS,
// delivery agencies, address search, order relay, NOR websocket, notification socket, cloud backup, sales data,
// the external POS ...). Not the real services: a small local server on 127.0.0.1 that keeps its own state in
// memory (optionally in a JSON file) so the program's API clients can run against it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    /// <summary>
    /// 요청 하나 (경로 조각, 쿼리, 본문)
    /// </summary>
    public class Call
    {
        public HttpListenerContext Context;
        public string Method;
        public string[] Path;
        public string Body;
        public byte[] Raw;

        public string Query(string name)
        {
            return Context.Request.QueryString[name];
        }

        public JObject Json()
        {
            try
            {
                return string.IsNullOrWhiteSpace(Body) ? new JObject() : JObject.Parse(Body);
            }
            catch (JsonException)
            {
                return new JObject();
            }
        }

        public string Token()
        {
            string value = Context.Request.Headers["authorization"] ?? string.Empty;
            return value.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? value.Substring(7).Trim() : value.Trim();
        }

        public string Rest(int from)
        {
            return string.Join("/", Path.Skip(from));
        }
    }

    /// <summary>
    /// 응답 (상태 코드와 JSON)
    /// </summary>
    public class Reply
    {
        public int Status;
        public JToken Body;
        public string Text;
        public byte[] Bytes;
        public string ContentType;

        public Reply(int status, object body)
        {
            Status = status;
            Body = body == null ? JValue.CreateNull() : (body as JToken ?? JToken.FromObject(body));
        }

        public static Reply Ok(object body) { return new Reply(200, body); }
        public static Reply NotFound(string message) { return new Reply(404, new { retcode = -404, message = message }); }
    }

    public static class Program
    {
        public static string Host = "127.0.0.1";
        public static int HttpPort = 18080;
        public static int OrderPort = 9000;
        public static int RmsPort = 0;
        public static int NorPort = 0;
        public static int NotifyPort = 0;
        public static string PosDir;
        public static int RiderStepSeconds = 30;
        public static string StatePath;
        public static readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();
        public static string BaseUrl { get { return string.Format("http://{0}:{1}/", Host, HttpPort); } }
        public static readonly object Lock = new object();

        public static OrderServer Orders;
        public static OrderServer Rms;
        public static NotifyServer Notify;
        public static NorSocket Nor;

        public static int Main(string[] args)
        {
            try
            {
                parseArgs(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: StandInServer.exe --port 18080 --order-port 9000 [--rms-port 18082] [--nor-port 18083] [--notify-port 9090] --account ID:PASSWORD [--account ...] [--state FILE] [--rider-step SECONDS] [--pos-dir DIR]");
                return 2;
            }
            if (Accounts.Count == 0)
            {
                Console.Error.WriteLine("no account: give --account ID:PASSWORD (or STANDIN_ACCOUNT=ID:PASSWORD)");
                return 2;
            }

            Store.Load(StatePath);
            Riders.Start();
            KiccDaemon.Start();

            Orders = new OrderServer("order", OrderPort, "^EOM^", 30);
            Orders.Start();
            // RMS(원격 지원 서버)는 5초마다 heartbeat (프로그램은 10초 넘게 없으면 다시 연결합니다). 포트를 주지 않으면 빈 포트
            Rms = new OrderServer("rms", RmsPort, "EOM", 5);
            RmsPort = Rms.Start();
            Nor = new NorSocket(NorPort);
            NorPort = Nor.Start();
            if (NotifyPort > 0)
            {
                Notify = new NotifyServer(NotifyPort);
                Notify.Start();
                Console.WriteLine("notification socket: tcp {0}:{1}  (app setting CYDENIA_TCP_DEAMON_PORT = {1})", Host, NotifyPort);
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Console.WriteLine("stand-in server: http {0} order-server tcp {1}:{2} rms tcp {1}:{3} nor ws {1}:{4} accounts {5}", BaseUrl, Host, OrderPort,
                RmsPort, NorPort, string.Join(",", Accounts.Keys));
            Console.WriteLine("provisioning: {0}pos23.release  (app setting ProvisionBaseUrl = {0})", BaseUrl);

            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => handle(context));
            }
            return 0;
        }

        private static void parseArgs(string[] args)
        {
            string env = Environment.GetEnvironmentVariable("STANDIN_ACCOUNT");
            List<string> accounts = new List<string>();
            if (!string.IsNullOrEmpty(env))
            {
                accounts.AddRange(env.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            }
            int value;
            if (int.TryParse(Environment.GetEnvironmentVariable("STANDIN_PORT"), out value)) HttpPort = value;
            if (int.TryParse(Environment.GetEnvironmentVariable("STANDIN_ORDER_PORT"), out value)) OrderPort = value;
            StatePath = Environment.GetEnvironmentVariable("STANDIN_STATE");
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                string arg = i + 1 < args.Length ? args[i + 1] : null;
                switch (name)
                {
                    case "--port": HttpPort = int.Parse(arg); i++; break;
                    case "--order-port": OrderPort = int.Parse(arg); i++; break;
                    case "--rms-port": RmsPort = int.Parse(arg); i++; break;
                    case "--nor-port": NorPort = int.Parse(arg); i++; break;
                    case "--pos-dir": PosDir = arg; i++; break;
                    case "--notify-port": NotifyPort = int.Parse(arg); i++; break;
                    case "--account": accounts.Add(arg); i++; break;
                    case "--state": StatePath = arg; i++; break;
                    case "--rider-step": RiderStepSeconds = int.Parse(arg); i++; break;
                    default: throw new ArgumentException("unknown argument: " + name);
                }
            }
            foreach (string account in accounts)
            {
                int colon = account.IndexOf(':');
                if (colon <= 0)
                {
                    throw new ArgumentException("account must be ID:PASSWORD");
                }
                Accounts[account.Substring(0, colon)] = account.Substring(colon + 1);
            }
        }

        private static void handle(HttpListenerContext context)
        {
            Reply reply;
            Call call = new Call
            {
                Context = context,
                Method = context.Request.HttpMethod,
                Path = context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray(),
            };
            try
            {
                using (MemoryStream body = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(body);
                    call.Raw = body.ToArray();
                    call.Body = Encoding.UTF8.GetString(call.Raw);
                }
                reply = route(call);
            }
            catch (Exception ex)
            {
                reply = new Reply(500, new { retcode = -500, message = ex.Message });
            }
            Console.WriteLine("{0} {1} {2} -> {3}", DateTime.Now.ToString("HH:mm:ss"), call.Method, context.Request.Url.PathAndQuery, reply.Status);
            try
            {
                byte[] bytes = reply.Bytes ?? Encoding.UTF8.GetBytes(reply.Text ?? reply.Body.ToString(Formatting.None));
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType ?? (reply.Bytes != null ? "application/octet-stream" : reply.Text != null ? "text/plain; charset=utf-8" : "application/json; charset=utf-8");
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        private static Reply route(Call call)
        {
            if (call.Path.Length == 0)
            {
                return Reply.NotFound("no path");
            }
            string head = call.Path[0];
            if (head.EndsWith(".release"))
            {
                return Reply.Ok(provision());
            }
            switch (head)
            {
                case "acct": return Acct.Route(call);
                case "reward": return Reward.Route(call);
                case "juso": return Places.Juso(call);
                case "map": return Places.Map(call);
                case "turtle": return Riders.Turtle(call);
                case "agency": return Riders.General(call);
                case "relay": return Relay.Route(call);
                case "nor": return Relay.Nor(call);
                case "osp": return Relay.Osp(call);
                case "stat": return Relay.Stat(call);
                case "admin": return admin(call);
                case "CRM_API": return Backup.Crm(call);
                case "sales_data": return Backup.SalesData(call);
                case "astems": return Astems.Route(call);
                case "order_app_analysis":
                    // 배달 앱 주문 분석 모듈의 버전 정보 ("업데이트 여부,버전") : 이 서버에는 올려 둔 업데이트가 없습니다.
                    if (call.Path.Length == 2 && call.Path[1].EndsWith(".txt"))
                    {
                        return new Reply(200, null) { Text = "false,0.0.0.0" };
                    }
                    return Reply.NotFound("no update file");
            }
            return Reply.NotFound("unknown path: " + string.Join("/", call.Path));
        }

        /// <summary>
        /// 프로비전 JSON : 모든 기본 주소가 이 서버를 가리킵니다.
        /// </summary>
        private static JObject provision()
        {
            string b = BaseUrl;
            return new JObject
            {
                ["acct"] = b + "acct/",
                ["backup"] = b + "backup/",
                ["board"] = b + "acct/board/",
                ["create_date"] = Store.Started.ToString("yyyy-MM-dd HH:mm:ss"),
                ["dar"] = b + "agency/",
                ["download"] = b + "download/",
                ["ereceipt"] = b + "ereceipt/",
                ["juso"] = b + "juso",
                ["map"] = b + "map",
                ["msg"] = b + "acct/texting/",
                ["osp"] = b + "osp/",
                ["patch"] = b + "download/update/?",
                ["product"] = null,
                ["remote"] = b + "remote-support",
                ["socket"] = Host,
                ["stat"] = b + "stat",
                ["support"] = b + "support/",
                ["text"] = b + "acct/texting/",
                ["reward"] = b + "reward/",
                ["nor_url"] = b + "nor/",
                ["nor_socket_url"] = string.Format("ws://{0}:{1}/nor-socket", Host, NorPort),
                ["sales_data"] = BaseUrl.TrimEnd('/'),
            };
        }

        /// <summary>
        /// 관리 명령 (시험이나 사람이 씁니다)
        /// POST admin/order   명령(cmd, 기본 place_order)을 주문 서버 소켓으로 메인포스에 보냅니다. (admin/rms-order 는 RMS 로)
        /// POST admin/account 계정의 상태 {account, order_apps, use_rms_server, connect_nor_server, subs_service}
        /// POST admin/app-order  주문앱 신규 주문 {account, company, items, phone, address, timeout} 또는 취소 {account, cancel}
        /// POST admin/nor-order  주문 중계 웹소켓으로 주문 {account, items, order_type, phone, address}
        /// GET  admin/pos     외부 POS 의 상품과 받은 판매 파일
        /// POST admin/device  계정에 기기 등록 {account, device_id, product_code}
        /// POST admin/coupon  쿠폰 등록 {account, kind, no, type, name, amount}
        /// GET  admin/clients 주문 서버, RMS, 알림 소켓, 주문 중계 웹소켓에 접속한 클라이언트
        /// POST admin/notify  알림 소켓으로 보냄 {account, cmd, msg}
        /// POST admin/rider/{callNo}/next   배달 호출을 다음 상태로
        /// GET  admin/calls   배달 호출 목록
        /// GET  admin/texting 보낸 알림톡
        /// GET  admin/state   서버 상태 전체
        /// </summary>
        private static Reply admin(Call call)
        {
            string what = call.Path.Length > 1 ? call.Path[1] : string.Empty;
            if (what == "order" && call.Method == "POST")
            {
                return Orders.SendFromAdmin(call.Json());
            }
            if (what == "rms-order" && call.Method == "POST")
            {
                return Rms.SendFromAdmin(call.Json());
            }
            if (what == "account" && call.Method == "POST")
            {
                return Acct.SetAccount(call.Json());
            }
            if (what == "app-order" && call.Method == "POST")
            {
                return Relay.AppOrder(call.Json());
            }
            if (what == "nor-order" && call.Method == "POST")
            {
                return Nor.PlaceFromAdmin(call.Json());
            }
            if (what == "pos")
            {
                return Astems.State();
            }
            if (what == "device" && call.Method == "POST")
            {
                return Acct.AddDevice(call.Json());
            }
            if (what == "coupon" && call.Method == "POST")
            {
                return Reward.AddCoupon(call.Json());
            }
            if (what == "clients")
            {
                return Reply.Ok(new { order = Orders.ClientList(), rms = Rms.ClientList(), notify = Notify?.ClientList(), nor = Nor.ClientList() });
            }
            if (what == "notify" && call.Method == "POST" && Notify != null)
            {
                return Notify.PushFromAdmin(call.Json());
            }
            if (what == "rider" && call.Path.Length > 3 && call.Path[3] == "next" && call.Method == "POST")
            {
                return Riders.Advance(call.Path[2]);
            }
            if (what == "calls")
            {
                lock (Lock)
                {
                    return Reply.Ok(JToken.FromObject(Store.Data.calls));
                }
            }
            if (what == "texting")
            {
                lock (Lock)
                {
                    return Reply.Ok(Store.Data.texting);
                }
            }
            if (what == "state")
            {
                lock (Lock)
                {
                    return Reply.Ok(JToken.FromObject(Store.Data));
                }
            }
            return Reply.NotFound("unknown admin command");
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
