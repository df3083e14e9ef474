using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App.POS;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The order channels as FormMain joins them, against the stand-in server. The account is put on a paid plan,
    /// with an order-app company, RMS and NOR, by the test's own admin call; the day is open and the dashboard's 주문 접수
    /// opens the order server, RMS and NOR; what they send reaches FormMain's own handlers and lands in the shop DB.
    /// </summary>
    [Trait("process", "own")]
    public sealed class OrderChannelTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private static FormMain _main;
        private readonly StandInServerFixture _server;
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public OrderChannelTests(StandInServerFixture server)
        {
            _server = server;
            if (_main == null)
            {
                start();
            }
            // 주문 접수 on the dashboard, on the form's own thread.
            _main.Invoke((Action)(() =>
            {
                FormDashboard dashboard = new FormDashboard(_main);
                ShopScreen.Click(dashboard, "panelOpenCloseStatus_Click");
            }));
        }

        /// <summary>
        /// The channels close before the stand-in server of the fixture stops, as the program closes them.
        /// </summary>
        public void Dispose()
        {
            MainFormEvents.OrderServerManage(OrderServerManageParm1.Close);
            MainFormEvents.RmsServerManage(RmsServerManageParm1.Close);
            MainFormEvents.NorWebSocketServerManage(NorWebSocketServerManageParm1.Close);
        }

        /// <summary>The first column of the first row; @p0, @p1 ... take the values.</summary>
        private static object scalar(string sql, params object[] values)
        {
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + PathUtils.getDbFile()))
            using (SQLiteCommand command = new SQLiteCommand(sql, db))
            {
                db.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>The dialog that the main window shows modally now, or null; looked up on its thread.</summary>
        private System.Windows.Forms.Form openDialog()
        {
            return (System.Windows.Forms.Form)_main.Invoke((Func<System.Windows.Forms.Form>)(() =>
                System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Modal)));
        }

        /// <summary>
        /// A signed-in main POS with an open day, one table and a goods set uploaded to the account, then 주문 접수.
        /// </summary>
        private void start()
        {
            ShopScreen.FreshDb();
            Assert.Equal(0, AppSetting.Provision(_server.BaseUrl));
            _server.Admin("account", new { subs_service = "PREMIUM", order_apps = new[] { "BAEMIN" }, use_rms_server = true, connect_nor_server = true });
            Settings.Data.DeviceId = "oc-test";
            var login = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "main_pos", device_id = "oc-test" }).response;
            GlobalValue.LoginAuthorization = login.authorization;
            GlobalValue.LoginData = login.data;
            GlobalValue.ProfileData = Auth.getProfile(GlobalValue.LoginAuthorization).response.data;
            FormLogin.setUserCompanies(GlobalValue.ProfileData);
            Settings.Data.operation_management.use_order_server = true;
            Settings.Data.operation_management.order_server_port = _server.OrderPort;
            Settings.Data.operation_management.order_processing.use_nor_server = true;
            Settings.Data.ShowPopup.show_order_receive = false;

            _dao.insertSalesClose(DateTime.Now.ToString("yyyyMMdd"), 0);
            _dao.TFloor_InsertData(new TFloor { floor_id = "oc_f", floor_name = "2층", display_order = 9, floor_rows = 4, floor_cols = 4 });
            _dao.TTable_InsertData(new TTable { floor_id = "oc_f", table_id = "oc_t", table_name = "창가", display_order = 1 });
            _dao.TTable_InsertData(new TTable { floor_id = "oc_f", table_id = "oc_t2", table_name = "안쪽", display_order = 2 });
            scalar("INSERT OR REPLACE INTO t_goods_set (goods_set_id, goods_set_name, goods_set_type) VALUES ('oc_set', '기본', 'U');"
                + "INSERT OR REPLACE INTO t_goods_category (goods_set_id, goods_category_id, goods_category_name, display_order) VALUES ('oc_set', 'oc_cat', '식사', 1);"
                + "INSERT OR REPLACE INTO t_goods (goods_category_id, goods_id, goods_name, goods_price, display_order) VALUES ('oc_cat', 'oc_g', '김치찌개', 8000, 1);");
            Assert.True(GoodsUtils.uploadGoodsSetUser(_dao, _dao.getGoodsSet("oc_set"), out string error) >= 0, error);

            // FormMain on a thread of its own that pumps its messages, as Program.Main runs it.
            using (ManualResetEventSlim ready = new ManualResetEventSlim())
            {
                Thread ui = new Thread(() =>
                {
                    _main = new FormMain();
                    IntPtr handle = _main.Handle;
                    GlobalValue.FormMain = _main;
                    // FormMain_Load subscribes the form to the program's events.
                    MainFormEvents.OnMainFormEvents += (EventHandler<MainFormArgs>)Delegate.CreateDelegate(typeof(EventHandler<MainFormArgs>), _main, "onMainFormEvent");
                    ready.Set();
                    System.Windows.Forms.Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.Wait();
            }
        }

        [Fact]
        public void DashboardOpensTheChannels_AndAnOrderServerOrderIsPlacedAndUpdatedThroughFormMain()
        {
            Assert.True(ShopScreen.WaitFor(() => _server.Admin("clients")["nor"].Count() == 1), _server.Admin("clients").ToString());
            JObject clients = _server.Admin("clients");
            Assert.Equal("main_pos main_pos", (string)clients["order"][0]["product_code"] + " " + (string)clients["rms"][0]["product_code"]);

            JObject placed = _server.Admin("order", new { table_id = "oc_t", items = new[] { new { goods_id = "oc_g", quantity = 2 } } });
            Assert.True((int)placed["results"][0]["ack"]["status"] == 200, placed.ToString());
            string orderNo = (string)placed["results"][0]["ack"]["orders"][0]["order_no"];
            Assert.Equal(16000L, Convert.ToInt64(scalar("select AMOUNT from `Order` where ORDER_NO = @p0", orderNo)));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(scalar("select CREATE_DATE from V2_Order_Goods where ORDER_NO = @p0", orderNo)).Date);

            JObject updated = _server.Admin("order", new { cmd = "update_order", order = new { order_no = orderNo, serving_status = "inComplete" } });
            Assert.Equal(200, (int)updated["results"][0]["ack"]["status"]);
            Assert.Equal("inComplete", scalar("select SERVING_STATUS from `Order` where ORDER_NO = @p0", orderNo));
            JObject refused = _server.Admin("order", new { cmd = "update_order", order = new { order_no = orderNo, order_status = "inFoo" } });
            Assert.Equal(400, (int)refused["results"][0]["ack"]["status"]);
        }

        /// <summary>
        /// A table order that comes while no sales day is open cannot be stored: the order server hears 300, not 200.
        /// </summary>
        [Fact]
        public void OrderServerOrderThatCannotBeStoredIsRefused()
        {
            Assert.True(ShopScreen.WaitFor(() => _server.Admin("clients")["order"].Count() == 1), _server.Admin("clients").ToString());
            TSalesClose day = GlobalValue.SalesClose;
            GlobalValue.SalesClose = null;
            try
            {
                JObject placed = _server.Admin("order", new { table_id = "oc_t2", items = new[] { new { goods_id = "oc_g", quantity = 1 } } });
                Assert.Equal(300, (int)placed["results"][0]["ack"]["status"]);
                Assert.Equal(0L, Convert.ToInt64(scalar("select count(*) from `Order` where ORDER_NO_SUB = @p0", (string)placed["orders"][0]["order_id"])));
            }
            finally
            {
                GlobalValue.SalesClose = day;
            }
        }

        [Fact]
        public void RmsAndNorOrdersArriveThroughFormMain()
        {
            Assert.True(ShopScreen.WaitFor(() => _server.Admin("clients")["nor"].Count() == 1), _server.Admin("clients").ToString());
            JObject rms = _server.Admin("rms-order", new { table_id = "oc_t2", items = new[] { new { goods_id = "oc_g", quantity = 1 } } });
            Assert.Equal(200, (int)rms["results"][0]["ack"]["status"]);
            Assert.Equal(8000L, Convert.ToInt64(scalar("select AMOUNT from `Order` where ORDER_NO_SUB = @p0", (string)rms["orders"][0]["order_id"])));

            JObject nor = _server.Admin("nor-order", new { items = new[] { new { goods_id = "oc_g", quantity = 3 } }, order_type = "TAKEOUT", phone = "010-2222-3333" });
            Assert.Equal("placed", (string)nor["state"]);
            Assert.Equal(24000L, Convert.ToInt64(scalar("select AMOUNT from `Order` where ORDER_NO_SUB = @p0", (string)nor["order"]["order_id"])));

            // A request long enough to reach the program in several websocket reads keeps its Korean text whole.
            string request = string.Concat(Enumerable.Repeat("문앞에두고벨눌러주세요", 400));
            JObject longNor = _server.Admin("nor-order", new { items = new[] { new { goods_id = "oc_g", quantity = 1 } }, order_type = "TAKEOUT", request });
            Assert.Equal("placed", (string)longNor["state"]);
            Assert.Equal(request, scalar("select ORDER_MEMO_STORE from `Order` where ORDER_NO_SUB = @p0", (string)longNor["order"]["order_id"]));
        }

        /// <summary>
        /// With the order dialog on, a Baemin slip that comes while the dialog of the order before is open neither gets
        /// that order processed again nor is dropped when the dialog closes: each order is stored once.
        /// </summary>
        [Fact]
        public void BaeminSlipArrivingWhileAnOrderDialogIsOpenIsStoredOnce()
        {
            Func<string, string, byte[]> slip = (copy, no) => new byte[] { 0x1B, 0x40 }.Concat(Encoding.GetEncoding(949).GetBytes("사전결제 여부: O [" + copy + "]\n포장 접수 번호 " + no
                + "\n주문번호 : B1AB00CDEF" + no + "\n연락처: 010-1111-2222\n메뉴 수량 금액\n후라이드치킨              1   18,000\n합계 : 18,000\n")).Concat(new byte[] { 0x1D, 0x56, 0x01 }).ToArray();
            // Whether an order dialog is open; closes it when asked.
            Func<bool, bool> dialog = close => (bool)_main.Invoke((Func<bool>)(() =>
            {
                var open = System.Windows.Forms.Application.OpenForms.OfType<MELTETIX.ModooPos.App.ui.popup.FormOrderAppInfomation>().FirstOrDefault();
                if (close) open?.Close();
                return open != null;
            }));
            bool shown = Settings.Data.ShowPopup.show_order_receive;
            Settings.Data.ShowPopup.show_order_receive = true;
            try
            {
                // Order 91's store slip completes it; its dialog stays open while order 92's customer slip comes.
                _main.ReceivedPageBaeminEventHandler(slip("고객용", "91"));
                Thread first = new Thread(() => _main.ReceivedPageBaeminEventHandler(slip("매장용", "91")));
                first.Start();
                Assert.True(ShopScreen.WaitFor(() => dialog(false)));
                _main.ReceivedPageBaeminEventHandler(slip("고객용", "92"));
                Assert.True(dialog(true));
                first.Join();
                // Order 92 has no store slip: it is processed, and its dialog closed, when the wait for one ends.
                ShopScreen.WaitFor(() => dialog(true));
            }
            finally
            {
                Settings.Data.ShowPopup.show_order_receive = shown;
            }
            Assert.Equal("1 1", scalar("select (select count(*) from `Order` where ORDER_NO_SUB = 'B1AB00CDEF91') || ' ' || (select count(*) from `Order` where ORDER_NO_SUB = 'B1AB00CDEF92')"));
        }

        [Fact]
        public void OrderSheetIsProcessedAndStored()
        {
            QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.invalidate();
            Settings.findOrderAppLinked("BAEMIN").Use = true;
            string sheet = "[배달의민족] 주문전표\n주문번호 : OS0001\n연락처 : 010-7777-8888\n주소 : 서울특별시 강남구 테헤란로 152\n결제 : 선결제\n김치찌개 2 16,000\n+ 공기밥 1 1,000\n합계 : 17,000\n";
            byte[] page = Encoding.GetEncoding(949).GetBytes(sheet).Concat(new byte[] { 0x1D, 0x56, 0x00 }).ToArray();
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", page);
            Assert.Equal(17000L, Convert.ToInt64(scalar("select AMOUNT from `Order` where ORDER_NO_SUB = 'OS0001'")));
            Assert.Equal("공기밥", scalar("select NAME from V2_Order_Goods_Option where ORDER_NO = (select ORDER_NO from `Order` where ORDER_NO_SUB = 'OS0001')"));
            // 결제 : 선결제 is stored as a paid, prepaid order.
            Assert.Equal("P prepay inComplete", scalar("select PAYMENT_METHOD || ' ' || ORDER_PAY_TYPE || ' ' || PAYMENT_STATUS from `Order` where ORDER_NO_SUB = 'OS0001'"));
        }

        /// <summary>
        /// A 배민주문접수PC Lite order whose memo holds the shared-entrance password keeps it in the rider's memo.
        /// </summary>
        [Fact]
        public void BmagentOrderKeepsTheEntrancePasswordInTheRiderMemo()
        {
            var order = Newtonsoft.Json.JsonConvert.DeserializeObject<MELTETIX.ModooPos.App.baemin.model.OrderData>(
                "{\"orderNo\":\"BM0001\",\"orderStatus\":\"RECEIPT\",\"serviceType\":\"BAEMIN\",\"deliveryType\":\"DELIVERY\","
                + "\"ItemInfo\":{\"Items\":[{\"name\":\"김치찌개\",\"quantity\":1,\"price\":8000,\"options\":[]}],\"paymentType\":\"PREPAID\",\"amountTotal\":8000},"
                + "\"customerInfo\":{\"addressRoad\":\"서울특별시 강남구 테헤란로 152\",\"addressDetail\":\"101호\",\"phoneNo\":\"050-1234-5678\"},"
                + "\"memo\":{\"delivery\":\"문 앞\",\"entrancePassword\":\"1234#\"},\"shopInfo\":{\"shopNo\":\"111\",\"shopName\":\"가게\"}}");
            Assert.Equal(0, MainFormEvents.Bmagent(BmagentParm1.PlaceOrder, order));
            Assert.Equal("배달요청 : 문 앞\r\n공동현관 비밀번호 : 1234#", scalar("select ORDER_MEMO_RIDER from `Order` where ORDER_NO_SUB = 'BM0001'"));
        }

        /// <summary>
        /// A company that prints two receipts per order: its two pages are joined into one order.
        /// </summary>
        [Fact]
        public void OrderSheetOfTwoPagesIsJoinedAndStored()
        {
            QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.invalidate();
            Settings.findOrderAppLinked("BAEMIN").Use = true;
            QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.getServiceCompany("BAEMIN").Company.order_receipt_count = 2;
            byte[] cut = new byte[] { 0x1D, 0x56, 0x00 };
            string sheet1 = "[배달의민족] 주문전표\n주문번호 : OS0002\n연락처 : 010-7777-9999\n주소 : 서울특별시 강남구 테헤란로 152\n결제 : 선결제\n";
            string sheet2 = "김치찌개 1 8,000\n합계 : 8,000\n";
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", Encoding.GetEncoding(949).GetBytes(sheet1).Concat(cut).ToArray());
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", Encoding.GetEncoding(949).GetBytes(sheet2).Concat(cut).ToArray());
            Assert.Equal(8000L, Convert.ToInt64(scalar("select AMOUNT from `Order` where ORDER_NO_SUB = 'OS0002'")));
        }

        /// <summary>
        /// A cancelled order printed again with one page of two expires and asks whether to register it again; the next
        /// order's two pages that come while it asks are stored as that order, not joined to the expired one.
        /// </summary>
        [Fact]
        public void OrderSheetArrivingWhileAnExpiredOneAsksIsStoredOnItsOwn()
        {
            QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.invalidate();
            Settings.findOrderAppLinked("BAEMIN").Use = true;
            Func<string, byte[]> page = text => Encoding.GetEncoding(949).GetBytes(text).Concat(new byte[] { 0x1D, 0x56, 0x00 }).ToArray();
            string head = "[배달의민족] 주문전표\n주문번호 : {0}\n연락처 : 010-7777-6666\n주소 : 서울특별시 강남구 테헤란로 152\n결제 : 선결제\n";
            string cancelled = string.Format(head, "OS0003") + "김치찌개 2 16,000\n합계 : 16,000\n";
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", page(cancelled));
            scalar("update `Order` set ORDER_STATUS = 'C' where ORDER_NO_SUB = 'OS0003'");
            QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.getServiceCompany("BAEMIN").Company.order_receipt_count = 2;
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", page(cancelled));
            Assert.True(ShopScreen.WaitFor(() => openDialog() != null));
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", page(string.Format(head, "OS0004")));
            _main.ReceivedPageOrderSheetProcessEventHandler("BAEMIN", "배달의민족", page("김치찌개 1 8,000\n합계 : 8,000\n"));
            _main.Invoke((Action)(() => openDialog().Close()));
            Assert.Equal(8000L, Convert.ToInt64(scalar("select AMOUNT from `Order` where ORDER_NO_SUB = 'OS0004'")));
        }

        /// <summary>
        /// 쿠팡이츠 store slips only: a cancelled order's slip printed again asks whether to register it again when the next
        /// slip comes; a third slip that comes while it asks is stored too, not overwritten by the second.
        /// </summary>
        [Fact]
        public void CoupangEatsSlipArrivingWhileAnEarlierOneAsksIsStored()
        {
            Func<string, byte[]> slip = no => Encoding.UTF8.GetBytes("\u001b@coupang eats [매장용]\n주문번호\n" + no
                + "\n------------------------\n메뉴 수량 금액\n김치찌개 1 8,000\n------------------------\n주문금액 8,000\n").Concat(new byte[] { 0x1D, 0x56, 0x01 }).ToArray();
            Func<string, bool> stored = no => Convert.ToInt64(scalar("select count(*) from `Order` where ORDER_NO_SUB = @p0", no)) > 0;
            _main.ReceivedPageCoupangEatsEventHandler(slip("CE0001"));
            Assert.True(ShopScreen.WaitFor(() => stored("CE0001")));
            scalar("update `Order` set ORDER_STATUS = 'C' where ORDER_NO_SUB = 'CE0001'");
            _main.ReceivedPageCoupangEatsEventHandler(slip("CE0001"));
            Thread second = new Thread(() => _main.ReceivedPageCoupangEatsEventHandler(slip("CE0002")));
            second.Start();
            Assert.True(ShopScreen.WaitFor(() => openDialog() != null));
            _main.ReceivedPageCoupangEatsEventHandler(slip("CE0003"));
            _main.Invoke((Action)(() => openDialog().Close()));
            second.Join();
            Assert.True(ShopScreen.WaitFor(() => stored("CE0003")));
        }

        /// <summary>
        /// With the external POS linked as FormMain_Load links it, an app order from the notification socket with goods new to
        /// the shop is confirmed and stored with its goods lines, the goods are registered at the POS, and 배달 완료 writes the
        /// sales file with those lines.
        /// </summary>
        [Fact]
        public void AppOrderWithTheExternalPosKeepsItsNewGoods_AndItsDeliveryEndWritesTheSalesFile()
        {
            string cwd = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "astems-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "c:", "Garrilio", "Sales"));
            File.WriteAllText(Path.Combine(dir, "c:", "Garrilio", "interworking.json"),
                "{\"pos\":{\"token\":\"YOUR_INTERWORKING_TOKEN\"},\"shop\":{\"id\":\"MS01\"},\"setting\":{\"isUseShopOrder\":true},\"url\":\"" + _server.BaseUrl + "astems\"}");
            // The notification client as FormMain_Shown builds it.
            using (YogiyoSocketClient socket = new YogiyoSocketClient())
            {
                try
                {
                    Environment.CurrentDirectory = dir;
                    // Mono makes c:\Garrilio\Sales a folder of that name but writes its files under c:/Garrilio/Sales (README).
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ln", "-s c:/Garrilio/Sales c:\\\\Garrilio\\\\Sales") { UseShellExecute = false }).WaitForExit();
                    Program.gPosInterworking = "astems";
                    Program.gPosManager = new PosManager(_main);
                    Assert.Equal(0, Program.gPosManager.initialize());

                    typeof(FormMain).GetField("yogiyoClient", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_main, socket);
                    socket.errHandler += _main.OnYogiyoError;
                    socket.msgHandler += _main.OnYogiyoOrder;
                    socket.sndHandler += _main.OnYogiyoSocketSend;
                    socket.statusChangeHandler += _main.OnYogiyoStatusChange;
                    socket.deliveryAgencyNotificationHandler += _main.OnDeliveryAgencyNotification;
                    socket.deliveryAgencyNotificationHandlerV2 += _main.OnDeliveryAgencyNotificationV2;
                    socket.orderAppNotificationHandler += _main.OnOrderAppNotification;
                    socket.Connect("127.0.0.1", _server.NotifyPort, GlobalValue.LoginID);
                    Assert.True(ShopScreen.WaitFor(() => _server.Admin("clients")["notify"].Any(c => (string)c["id"] == GlobalValue.LoginID)));

                    JObject pushed = _server.Admin("app-order", new { timeout = 0, items = new[] { new { name = "비빔밥", quantity = 2, price = 9000 }, new { name = "냉면", quantity = 1, price = 8000 } }, phone = "010-5555-6666" });
                    string appOrderNo = (string)pushed["notification"]["data"]["customer"]["orderNumber"];
                    Assert.True(ShopScreen.WaitFor(() => (long)scalar("select count(*) from `Order` where ORDER_NO_SUB = @p0", appOrderNo) == 1));
                    Assert.Equal("confirm", (string)_server.Admin("state")["relay"].First(o => ((string)o["key"]).EndsWith(appOrderNo))["state"]);
                    string orderNo = (string)scalar("select ORDER_NO from `Order` where ORDER_NO_SUB = @p0", appOrderNo);
                    // The order's row is stored before its goods lines.
                    Func<object> lines = () => scalar("select group_concat(NAME || ' ' || QUANTITY || ' ' || AMOUNT, ', ') from (select * from V2_Order_Goods where ORDER_NO = @p0 order by DISPLAY_ORDER)", orderNo);
                    ShopScreen.WaitFor(() => "비빔밥 2 18000, 냉면 1 8000".Equals(lines()));
                    Assert.Equal("비빔밥 2 18000, 냉면 1 8000", lines());
                    Assert.Empty(new[] { "비빔밥", "냉면" }.Except(_server.Admin("pos")["goods"].Select(o => (string)o["goodsNm"])));

                    // 배달 완료 through FormMain.orderComplete, as the delivery list's menu calls it (without its question first).
                    Assert.Equal(0, (int)_main.Invoke((Func<int>)(() => _main.orderComplete(orderNo, true))));
                    JObject sale = JObject.Parse(File.ReadAllText(Directory.GetFiles(Path.Combine("c:", "Garrilio", "Sales"), "*" + orderNo.Substring(orderNo.Length - 4) + ".json", SearchOption.AllDirectories).Single()));
                    Assert.Equal("26000: 2 18000, 1 8000", (string)sale["TradeTotAmt"] + ": " + string.Join(", ", sale["Details"].Select(d => (string)d["Qty"] + " " + (string)d["SaleTot"])));
                }
                finally
                {
                    Program.gPosManager = null;
                    Program.gPosInterworking = null;
                    Environment.CurrentDirectory = cwd;
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// A Ddangyo slip that comes from the port while the question about a lone slip of an order seen before is open
        /// (its pairing window ran out) waits for its own window: each order is stored once, none again and none lost.
        /// </summary>
        [Fact]
        public void DdangyoSlipThatComesWhileAnOrderAsksIsStoredOnce()
        {
            Func<string, byte[]> slip = no => Encoding.UTF8.GetBytes("\x1B@[땡겨요] 배달 (매장용)\n가게명 땡겨요치킨\n주문번호 " + no
                + "\n주문일자 2024.01.01 12:00\n[고객 연락처]\n050-1234-5678\n메뉴명 수량 금액\n----\n후라이드치킨 1 18,000\n----\n합계(결제완료) 18,000\n\x1DV\x01");
            // DG4201 was registered before and is gone: its slip asks whether to register it again.
            var seen = new MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order { store = MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderParser.parser(slip("DG4201"), out _) };
            Assert.True(new MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderManager().insertDeliveryAppHistory("D4201", "05012345678", seen) >= 0);
            byte[] next = slip("DG4202");
            System.Windows.Forms.Timer watch = null;
            _main.Invoke((Action)(() =>
            {
                // While the question is open DG4202's slip comes from a thread of its own, as from the port; then the open
                // questions are answered Yes.
                watch = new System.Windows.Forms.Timer { Interval = 500 };
                watch.Tick += (s, e) =>
                {
                    var boxes = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList();
                    byte[] page = next;
                    if (boxes.Count > 0 && page != null)
                    {
                        next = null;
                        new Thread(() => _main.ReceivedPageDdangyoEventHandler(page)).Start();
                    }
                    else
                        boxes.ForEach(b => b.Controls.OfType<System.Windows.Forms.Button>().First(y => y.Text == "Yes").PerformClick());
                };
                watch.Start();
            }));
            _main.ReceivedPageDdangyoEventHandler(slip("DG4201"));
            Func<object> stored = () => scalar("select group_concat(n, ', ') from (select ORDER_NO_SUB || ' ' || count(*) n from `Order` where ORDER_NO_SUB like 'DG420_' group by ORDER_NO_SUB order by ORDER_NO_SUB)");
            ShopScreen.WaitFor(() => "DG4201 1, DG4202 1".Equals(stored()));
            _main.Invoke((Action)watch.Dispose);
            Assert.Equal("DG4201 1, DG4202 1", stored());
        }
    }
}
