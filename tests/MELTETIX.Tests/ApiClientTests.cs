/*
 * Each test starts a loopback HTTP listener and points provisioning at it through an in-memory
 * appSettings value. The provisioning reply hands back listener URLs for the acct, reward and juso
 * services, so every later client call lands on the same listener. Each test then sets a canned
 * reply, calls one client, and compares what the listener recorded in Last (method, path, headers,
 * query or JSON body). It also checks how that client turns status codes and error fields into its
 * result. Dispose clears the setting and the login and shop globals so one test's state does not
 * reach the next.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using DeliveryAgency;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.openapi.reward.data;
using MELTETIX.ModooPos.App.orderRelay;
using MELTETIX.ModooPos.App.prvision;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The runner runs with -noappdomain, so ConfigurationManager holds the runner's own config, not the program's app.config.
    /// Mono builds AppSettings afresh from the loaded Configuration on each read: the tests put the value there (in memory only).
    /// </summary>
    internal static class AppSetting
    {
        public static void Set(string name, string value)
        {
            ConfigurationManager.GetSection("appSettings");   // loads the configuration
            // Reflection reaches the private static configSystem and its private cfg field; if a
            // runtime lacks either field, GetField returns null and this line throws a
            // NullReferenceException.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            // Removing first makes Set replace any earlier value instead of adding a second entry
            // under the same name, and passing null leaves the name unset, which is how the
            // Dispose methods restore the default.
            config.AppSettings.Settings.Remove(name);
            if (value != null)
            {
                config.AppSettings.Settings.Add(name, value);
            }
        }

        /// <summary>ProvisionManager fetches from baseUrl; returns its result code.</summary>
        public static int Provision(string baseUrl)
        {
            Set("ProvisionBaseUrl", baseUrl);
            // The tests read this code as 0 after a successful fetch and -1 after the listener
            // answers 500.
            return ProvisionManager.provisioning();
        }
    }

    /// <summary>
    /// A local HTTP listener on a free loopback port: keeps every request it gets and answers with Reply.
    /// </summary>
    internal sealed class Listener : IDisposable
    {
        /// <summary>
        /// One recorded request; headers and query are copied into new collections so they can
        /// still be read after the context is answered.
        /// </summary>
        public sealed class Seen
        {
            public string Method, Path, Body;
            public NameValueCollection Headers, Query;
            /// <summary>
            /// Parsed anew on every access, and JObject.Parse throws when the body is not a JSON
            /// object.
            /// </summary>
            public JObject Json { get { return JObject.Parse(Body); } }
        }

        private readonly HttpListener _http = new HttpListener();
        private readonly List<Seen> _seen = new List<Seen>();
        public readonly string BaseUrl;
        /// <summary>
        /// serve reads this delegate for each request, so assigning a new Reply changes the answer
        /// from the next request on.
        /// </summary>
        public Func<Seen, Tuple<int, string>> Reply = s => Tuple.Create(200, "{}");

        public Listener()
        {
            // Port 0 lets the OS pick a free loopback port; the probe is stopped straight away so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The trailing slash is what HttpListener prefixes require, and tests append relative
            // paths such as "acct/" straight onto BaseUrl.
            BaseUrl = string.Format("http://{0}:{1}/", IPAddress.Loopback, port);
            _http.Prefixes.Add(BaseUrl);
            _http.Start();
            // A background thread does not keep the test process alive if serve is still blocked
            // in GetContext.
            new Thread(serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Locked because serve adds entries from its own thread; null until the first request
        /// arrives.
        /// </summary>
        public Seen Last { get { lock (_seen) { return _seen.LastOrDefault(); } } }

        /// <summary>
        /// Handles one request at a time, so Reply always runs on this thread, never concurrently
        /// with itself.
        /// </summary>
        private void serve()
        {
            while (_http.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext throws once Dispose closes the listener, and returning ends the
                    // thread.
                    context = _http.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Seen seen = new Seen
                {
                    Method = context.Request.HttpMethod,
                    Path = context.Request.Url.AbsolutePath,
                    Headers = new NameValueCollection(context.Request.Headers),
                    Query = new NameValueCollection(context.Request.QueryString),
                    Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd(),
                };
                // The request is recorded before Reply runs and before the response is written, so
                // once a client has its reply, Last already shows that request.
                lock (_seen)
                {
                    _seen.Add(seen);
                }
                Tuple<int, string> reply = Reply(seen);
                byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2);
                context.Response.StatusCode = reply.Item1;
                context.Response.ContentType = "application/json; charset=utf-8";
                // The length is set before the body is written, and closing the output stream
                // completes the response.
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
        }

        public void Dispose()
        {
            _http.Close();
        }
    }

    /// <summary>
    /// What a caller asks of each API client reaches a local listener as the method, path, headers and body it asked for.
    /// </summary>
    public sealed class ApiClientTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test gets a fresh listener and port.
        /// </summary>
        private readonly Listener _server = new Listener();

        public ApiClientTests()
        {
            string b = _server.BaseUrl;
            // The acct and reward URLs end in a slash while juso does not; the clients build paths
            // such as /acct/goods/set/A and /juso/addrLinkApi.do from these values.
            _server.Reply = s => Tuple.Create(200, new JObject { ["acct"] = b + "acct/", ["reward"] = b + "reward/", ["juso"] = b + "juso" }.ToString());
            // Every test starts from a successful provisioning, so a failure here stops the test
            // before its own calls.
            Assert.Equal(0, AppSetting.Provision(b));
        }

        public void Dispose()
        {
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.LoginAuthorization = null;
            GlobalValue.RewardShop = null;
            _server.Dispose();
        }

        private void reply(int status, string json)
        {
            _server.Reply = s => Tuple.Create(status, json);
        }

        [Fact]
        public void ProvisionManager_ReadsTheSetBaseUrl_AndFallsBackToDefaultsWhenItFails()
        {
            // The constructor's provisioning fetch is still the last request, showing it GETs
            // /pos23.release under the set base URL.
            Assert.Equal("GET /pos23.release", _server.Last.Method + " " + _server.Last.Path);
            Assert.Equal(_server.BaseUrl + "acct/", ProvisionManager.Provision.acct);

            // When the fetch answers 500, provisioning returns -1 and switches to the built-in
            // defaults rather than keeping the URLs from the earlier success.
            reply(500, "down");
            Assert.Equal(-1, ProvisionManager.provisioning());
            Assert.Equal(ProvisionData.getDefault().acct, ProvisionManager.Provision.acct);
        }

        [Fact]
        public void AcctGetAndRewardPost_CarryTheLoginAuthorization()
        {
            GlobalValue.LoginAuthorization = "token-1";
            reply(200, "{\"retcode\":1,\"data\":[{\"goods_set_id\":\"S1\"},{\"goods_set_id\":\"S2\",\"goods_set_name\":\"점심\"}]}");
            // S1 comes first and has no name, so getting S2's name back shows the entry is chosen
            // by goods_set_id.
            Assert.Equal("점심", GoodsUtils.getGoodsSetItemData("S2").goods_set_name);
            // The header carries the token exactly as stored, with no scheme before it.
            Assert.Equal("GET /acct/goods/set/A token-1", _server.Last.Method + " " + _server.Last.Path + " " + _server.Last.Headers["authorization"]);

            GlobalValue.RewardShop = new ShopData { shop_use_point = "Y", shop_point_validity_period = 30, shop_earn_point_rate = 1.5f };
            reply(200, "{\"retcode\":1,\"data\":{\"approval_no\":\"AP1\",\"remain_point\":150}}");
            Assert.Equal("AP1", RewardUtils.earnPoint("01012345678", 150, 10000, "memo", "O-1", "ID-1", false).approval_no);
            Listener.Seen seen = _server.Last;
            Assert.Equal("POST /reward/point/plus token-1", seen.Method + " " + seen.Path + " " + seen.Headers["authorization"]);
            // Traced: end_date is today plus shop_point_validity_period (30 days) as yyyy-MM-dd,
            // while point 150, tot_amt 10000 and the order ids pass through unchanged under the
            // action PlusOnPurchase.
            Assert.Equal("01012345678|PlusOnPurchase|150|10000|O-1|ID-1|" + DateTime.Now.AddDays(30).ToString("yyyy-MM-dd"),
                string.Join("|", new[] { "phone", "action", "point", "tot_amt", "order_no", "order_id", "end_date" }.Select(k => (string)seen.Json[k])));

            // An HTTP 200 whose retcode is not 1 (here -3) makes earnPoint return null instead of
            // throwing.
            reply(200, "{\"retcode\":-3,\"message\":\"no member\"}");
            Assert.Null(RewardUtils.earnPoint("01012345678", 150, 10000, "memo", "O-1", "ID-1", false));
        }

        [Fact]
        public void OrderRelay_PostsToTheStoreUrl_AndTurnsAnHttpErrorIntoANegativeResult()
        {
            reply(200, "{\"result\":0,\"message\":\"ok\"}");
            // The base has no trailing slash here but does in the cancel call below, and both
            // reach /relay/order/..., so the client joins the path either way.
            Assert.Equal(0, OrderRelayAPI.order_confirm(_server.BaseUrl + "relay", "shop1", "baemin", "S100", "APP-1", 20).result);
            Listener.Seen seen = _server.Last;
            Assert.Equal("POST /relay/order/confirm", seen.Method + " " + seen.Path);
            Assert.Equal("shop1|baemin|S100|APP-1|20", string.Join("|", new[] { "pos_id", "app_order_company", "app_order_store", "app_order_id", "estimated_time" }.Select(k => (string)seen.Json[k])));

            // A 503 becomes result -503, and the message comes from the body's message field.
            reply(503, "{\"message\":\"busy\"}");
            var failed = OrderRelayAPI.order_cancel(_server.BaseUrl + "relay/", "shop1", "baemin", "S100", "P-1", "APP-1", "01");
            Assert.Equal("-503 busy /relay/order/cancel", failed.result + " " + failed.message + " " + _server.Last.Path);
        }

        [Fact]
        public void TurtleTool_PostsARequestTypedCallToTheAgencyUrl()
        {
            // The company record alone chooses the agency: INSTANCE gives the mapper's full type
            // name, and API_URL gives the endpoint, here /tt on the listener.
            DeliveryAgencyManager manager = new DeliveryAgencyManager(new DeliveryCompany { ID = "TT", INSTANCE = "DeliveryAgency.TurtleTool.TurtleToolMapper", API_URL = _server.BaseUrl + "tt" });
            reply(200, "{\"responsetype\":\"new\",\"error\":\"0000\",\"result\":\"true\",\"charge\":3000,\"extra\":500,\"total\":3500,\"callinfo\":{\"seq\":\"C7\",\"reg\":\"2026-12-15 10:00:00\"}}");
            DeliveryAgencyCall call;
            DeliveryAgency.Model.ApiResult result = manager.call_new("U1", "A1", "20261215000001", "역삼동 737", "테헤란로 152", "", "2층", "문 앞", 10, "cash", 12000, null, null, "01011112222", null, null, null, null, null, null, null, null, out call);
            Assert.Equal(0, result.result);
            // CALL_NO takes callinfo.seq and TOTAL_CHARGE the reply's total 3500 (charge 3000 plus
            // extra 500), and an accepted new call is stored with STATUS register.
            Assert.Equal("C7 3500 register", call.CALL_NO + " " + call.TOTAL_CHARGE + " " + call.STATUS);
            Listener.Seen seen = _server.Last;
            Assert.Equal("POST /tt", seen.Method + " " + seen.Path);
            // Traced: trackno is the order number with the store id appended (20261215000001 +
            // U1), cooktime and money are the 10 and 12000 arguments, and doroaddress is the road
            // address argument.
            Assert.Equal("new|U1|20261215000001U1|10|12000|테헤란로 152", string.Join("|", new[] { "requesttype", "store", "trackno", "cooktime", "money", "doroaddress" }.Select(k => (string)seen.Json[k])));

            // An HTTP 200 whose result is false with resultcode 0006 comes back as -10.
            reply(200, "{\"responsetype\":\"new\",\"error\":\"0000\",\"result\":\"false\",\"resultcode\":\"0006\"}");
            Assert.Equal(-10, manager.call_new("U1", "A1", "20261215000002", "x", "x", "", "", "", 10, "cash", 1, null, null, "0", null, null, null, null, null, null, null, null, out call).result);
        }

        [Fact]
        public void GeneralAgency_GetsWithTheQuery_AndTurnsAnAgencyErrorIntoANegativeResult()
        {
            // MODE V2 with API_URL_MYBELL sends the call through the general mapper's V2 path,
            // which fills a DeliveryAgencyCallV2.
            DeliveryAgencyManager manager = new DeliveryAgencyManager(new DeliveryCompany { ID = "GN", INSTANCE = "DeliveryAgency.General.GeneralCompanyMapper", MODE = "V2", API_URL_MYBELL = _server.BaseUrl + "gn" });
            reply(200, "{\"error\":0,\"message\":\"OK\",\"call\":{\"CALL_NO\":\"G1\",\"STATUS\":\"assign\"}}");
            DeliveryAgencyCallV2 call;
            Assert.Equal(0, manager.call_get("U1", "A1", "O1", "G1", null, out call).result);
            Assert.Equal("G1 assign", call.CALL_NO + " " + call.STATUS);
            Listener.Seen seen = _server.Last;
            // The null end argument leaves the end query value absent or empty; either way the
            // joined string ends in a space.
            Assert.Equal("GET /gn/call/get U1 A1 O1 G1 ", string.Join(" ", seen.Method, seen.Path, seen.Query["storeID"], seen.Query["agencyId"], seen.Query["orderNo"], seen.Query["callNo"], seen.Query["end"]));

            reply(200, "{\"error\":105,\"message\":\"콜정보 없음\"}");
            // Agency error 105 becomes -105, and the out call is left null.
            Assert.Equal(-105, manager.call_get("U1", "A1", "O1", "G9", null, out call).result);
            Assert.Null(call);
        }

        [Fact]
        public void Juso_SearchesTheKeyword_AndSplitsTheFirstAddress()
        {
            reply(200, "{\"results\":{\"common\":{\"errorCode\":\"0\"},\"juso\":[{\"roadAddr\":\"서울특별시 강남구 테헤란로 152\",\"jibunAddr\":\"서울특별시 강남구 역삼동 737\",\"zipNo\":\"06236\",\"rn\":\"테헤란로\",\"emdNm\":\"역삼동\"}]}}");
            JusoApi juso = new JusoApi();
            // The keyword sent is the region plus only the first word of the detail ("737"); the
            // rest of the detail ("2층") is not searched.
            Assert.True(juso.Load("서울특별시 강남구 역삼동", "737 2층", "D"));
            Assert.Equal("GET /juso/addrLinkApi.do 서울특별시 강남구 역삼동 737", _server.Last.Method + " " + _server.Last.Path + " " + _server.Last.Query["keyword"]);
            // Traced: the road address is split after its first two words, with the remainder plus
            // the leftover detail "2층" going to mRoadAddr2, while the jibun fields keep the inputs
            // as given and the zip comes from zipNo.
            Assert.Equal("서울특별시 강남구|테헤란로 152 2층|서울특별시 강남구 역삼동|737 2층|06236", string.Join("|", juso.mRoadAddr1, juso.mRoadAddr2, juso.mJibunAddr1, juso.mJibunAddr2, juso.mNewZipcode));

            reply(200, "{\"results\":{\"common\":{\"errorCode\":\"E0001\",\"errorMessage\":\"key\"},\"juso\":null}}");
            // A non-zero errorCode makes Load return false and empties the fields, so values from
            // the earlier success do not linger.
            Assert.False(juso.Load("서울특별시 강남구 역삼동", "737", "D"));
            Assert.Equal(string.Empty, juso.mRoadAddr1);
        }
    }
}
