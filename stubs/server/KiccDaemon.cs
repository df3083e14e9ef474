// Stand-in for the KICC card payment daemon (EasyCard 3.0) that the program's CKICC_Deamon client
// (001 QUADARIO/CydeNia/App/Payment/KICC_Deamon.cs) calls over HTTP on 127.0.0.1. Not the real
// daemon and no card reader or VAN behind it: it answers each request the way the client reads it,
// approving card (D1) and cash-receipt (B1) requests with approval numbers it makes, cancelling
// (D4, B2) what it is sent, and answering the connection test (GT) with its terminal id.
// The port is the program's setting Payment.KICC_DEAMON_PORT (8090 unless changed); set
// KICC_DAEMON_PORT here when the program's setting differs. The test card and terminal id can be
// set with KICC_CARD_NO and KICC_TID. Approvals and cancels are checked by the card terminals' common ledger
// (stubs/Vendor/CardApprovals.cs, compiled in here too).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Vendor.StandIn;

namespace StandIn
{
    public static class KiccDaemon
    {
        private const string RESULT_OK = "0000";
        private const string VAN_NAME = "KICC";

        public static int Port = 8090;
        public static string CardNo = "9410011234567890";
        public static string Tid = "KICC0001";

        /// <summary>
        /// Starts the daemon on its own listener thread. A port already taken is reported and the
        /// rest of the stand-in server keeps running.
        /// </summary>
        public static void Start()
        {
            int value;
            if (int.TryParse(Environment.GetEnvironmentVariable("KICC_DAEMON_PORT"), out value)) Port = value;
            CardNo = Environment.GetEnvironmentVariable("KICC_CARD_NO") ?? CardNo;
            Tid = Environment.GetEnvironmentVariable("KICC_TID") ?? Tid;

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Port));
            try
            {
                listener.Start();
            }
            catch (HttpListenerException ex)
            {
                Console.Error.WriteLine("KICC daemon: port {0}: {1}", Port, ex.Message);
                return;
            }
            Console.WriteLine("KICC daemon: http 127.0.0.1:{0}  (app setting Payment.KICC_DEAMON_PORT = {0})", Port);

            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => handle(context));
                }
            });
            thread.IsBackground = true;
            thread.Name = "KICC daemon";
            thread.Start();
        }

        private static void handle(HttpListenerContext context)
        {
            try
            {
                string body;
                using (var reader = new System.IO.StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                // The request comes as "callback=NAME&REQ=F1^F2^...", in the query string (payments)
                // or in the body (connection test), not URL-encoded; REQ is the last parameter.
                string query = context.Request.RawUrl;
                int mark = query.IndexOf('?');
                string parameters = mark >= 0 ? query.Substring(mark + 1) : body;
                if (parameters.IndexOf("REQ=", StringComparison.Ordinal) < 0)
                {
                    parameters = body;
                }
                string callback = parameter(parameters, "callback") ?? "callback";
                string req = parameter(parameters, "REQ") ?? string.Empty;

                Dictionary<string, string> result = process(req.Split('^'));
                string text = string.Format("{0}({1});", callback, JsonConvert.SerializeObject(result));
                Console.WriteLine("KICC daemon: {0} -> {1}", req.Split('^')[0], text);

                byte[] bytes = Encoding.UTF8.GetBytes(text);
                context.Response.StatusCode = 200;
                context.Response.ContentType = "text/javascript; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("KICC daemon: " + ex.Message);
                try
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private static string parameter(string parameters, string name)
        {
            string key = name + "=";
            int start = ("&" + parameters).IndexOf("&" + key, StringComparison.Ordinal);
            if (start < 0)
            {
                return null;
            }
            start += key.Length;
            int end = name == "REQ" ? -1 : parameters.IndexOf('&', start);
            return Uri.UnescapeDataString(end < 0 ? parameters.Substring(start) : parameters.Substring(start, end - start));
        }

        private static string field(string[] fields, int index)
        {
            return index < fields.Length ? fields[index].Trim() : string.Empty;
        }

        /// <summary>
        /// One request: field 0 is the transaction code, then the positional fields KICC_Deamon.cs
        /// writes (amount at 2, installment months at 3, original date and approval number at 4
        /// and 5 on a cancel).
        /// </summary>
        private static Dictionary<string, string> process(string[] fields)
        {
            string code = field(fields, 0);
            if (code == "GT")
            {
                return new Dictionary<string, string> { ["SUC"] = "00", ["CNT"] = "1", ["TID"] = Tid };
            }
            if (code != "D1" && code != "D4" && code != "B1" && code != "B2")
            {
                return new Dictionary<string, string> { ["SUC"] = "99", ["MSG"] = "지원하지 않는 거래입니다.(" + code + ")" };
            }

            bool card = code[0] == 'D';
            bool cancel = code == "D4" || code == "B2";
            int amount;
            string month = field(fields, 3);
            DateTime now = DateTime.Now;
            Dictionary<string, string> result = new Dictionary<string, string>
            {
                ["SUC"] = "00",
                ["RQ01"] = code,
                ["RQ02"] = field(fields, 1),
                ["RQ04"] = card ? mask(CardNo) : string.Empty,
                ["RQ06"] = card ? (month == string.Empty ? "00" : month) : "00",
                ["RQ07"] = field(fields, 2),
                ["RQ11"] = cancel ? field(fields, 4) : string.Empty,
                ["RQ17"] = VAN_NAME,
                ["RS01"] = code,
                ["RS07"] = now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture),
                ["RS05"] = card ? CardApprovals.ISSUER_CODE : string.Empty,
                ["RS11"] = card ? CardApprovals.ISSUER_CODE : string.Empty,
                ["RS12"] = card ? CardApprovals.ISSUER_NAME : string.Empty,
                ["RS14"] = card ? CardApprovals.ISSUER_NAME : string.Empty,
            };

            int months;
            if (!int.TryParse(field(fields, 2), out amount) || amount <= 0)
            {
                return refuse(result, "8001", "거래 금액 오류");
            }
            if (card && month != string.Empty && (!int.TryParse(month, out months) || months < 0 || months > 36))
            {
                return refuse(result, "8002", "할부 개월 오류");
            }
            // The client sends no tax: the VAT included in the amount is amount / 11.
            result["RQ13"] = (amount / 11).ToString(CultureInfo.InvariantCulture);

            // An approval made here is checked on its cancel; one made elsewhere (another device or an earlier
            // run) is cancelled as sent.
            string approvalNo = field(fields, 5);
            string refused = cancel ? CardApprovals.Cancel(card, field(fields, 2), approvalNo) : CardApprovals.Approve(card, field(fields, 2), out approvalNo);
            if (refused != null)
            {
                return refuse(result, refused, CardApprovals.Message(refused));
            }
            result["RS09"] = approvalNo;
            result["RS04"] = RESULT_OK;
            result["RS16"] = cancel ? "정상 취소" : "정상 승인";
            return result;
        }

        private static Dictionary<string, string> refuse(Dictionary<string, string> result, string code, string message)
        {
            result["RS04"] = code;
            result["RS09"] = string.Empty;
            result["RS16"] = message;
            return result;
        }

        private static string mask(string cardNo)
        {
            return cardNo.Length <= 6 ? cardNo : cardNo.Substring(0, 6) + new string('*', cardNo.Length - 6);
        }
    }
}
