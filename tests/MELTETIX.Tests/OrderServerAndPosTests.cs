/*
 * Runs the order screen and the external POS link against StandInServerFixture. The fixture's
 * BaseUrl serves both provisioning and the interworking config. The fee test logs in and builds a
 * delivery agency manager before opening the delivery tab. The POS tests write interworking.json
 * under a fresh temporary working directory, pick the astems link and initialize a PosManager,
 * then read what it sent to the fixture or wrote to disk. salesFiles sends each order with
 * sendSalesInformation and returns the sales JSON files, keyed by their path under the Sales
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DeliveryAgency;
using DeliveryAgency.Util;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.order;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.POS;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The order screen's 배달료 조회 for an address picked by its road name, an order paper's goods that the
    /// external POS registers, and the sales files written for it.
    /// </summary>
    public sealed class OrderServerAndPosTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private readonly StandInServerFixture _server;
        private readonly ShopScreen _screen = new ShopScreen("20261215");

        public OrderServerAndPosTests(StandInServerFixture server)
        {
            _server = server;
            // Provisioning against the fixture's URL must return 0 before every test; Dispose
            // resets that setting.
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
        }

        public void Dispose()
        {
            _screen.Dispose();
            // These are process-wide statics, so leaving them set would carry over into the next
            // test.
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.DeliveryAgencyManager = null;
            Program.gPosManager = null;
        }

        [Fact]
        public void DeliveryFeeInquiryQuotesTheAgencysFeeForARoadNameAddress()
        {
            // Logs in with the fixture's account to get an authorization. The profile is then
            // handed to setUserCompanies before the agency is looked up by its code.
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "main_pos", device_id = "fee-test" }).response.authorization;
            GlobalValue.ProfileData = Auth.getProfile(GlobalValue.LoginAuthorization).response.data;
            FormLogin.setUserCompanies(GlobalValue.ProfileData);
            GlobalValue.DeliveryAgencyManager = new DeliveryAgencyManager(DeliveryAgencyCommon.findUserDeliveryCompany("STANDIN_TT"));

            using (var tab = new FormOrderTabDelivery())
            {
                tab.SetCID("01055556666");
                tab.Show();
                FormOrder order = (FormOrder)tab.ActiveOrderForm;
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<bool>(order, "_isShown")));
                // 서초대로 411, picked by its road name in the address window, as FormOrder takes the pick.
                ShopScreen.Call(order, "setAddressType", "R");
                ShopScreen.Field<TextBox>(order, "tbDispAddress1").Text = "서초동";
                ShopScreen.Field<TextBox>(order, "tbAddress1").Text = "서울특별시 서초구";
                ShopScreen.Field<TextBox>(order, "tbAddress2").Text = "서초대로 411 101";
                ShopScreen.Click(order, "buttonDeliveryFeeInquiry_Click");
            }
            // Exactly one dialog must have appeared, quoting a fee with a nonzero leading digit
            // and thousands separators allowed.
            Assert.Matches(new Regex("^조회된 배달료는 [1-9][0-9,]*원 입니다.$"), _screen.Dialogs.Single());
        }

        [Fact]
        public void AnOrderPapersGoodsRegisteredAtTheExternalPosAreTheOrdersGoods()
        {
            var company = new OrderCompany { order_co_id = "BAEMIN", order_co_name = "배달의민족" };
            // A goods of the company's category from an earlier order, made without the external POS.
            Assert.Equal("김치찌개", new OrderSheetOrderManager(company).getMybellV2OrderGoods("20261215010001", paper("김치찌개", 8000), "").Single().NAME);

            string cwd = Environment.CurrentDirectory;
            // Each run gets its own folder, removed in finally even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "astems-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "c:", "Garrilio"));
            File.WriteAllText(Path.Combine(dir, "c:", "Garrilio", "interworking.json"),
                "{\"pos\":{\"token\":\"YOUR_INTERWORKING_TOKEN\"},\"shop\":{\"id\":\"MS01\"},\"setting\":{\"isUseShopOrder\":true},\"url\":\"" + _server.BaseUrl + "astems\"}");
            try
            {
                // The config was written under c:/Garrilio inside this folder, and the POS manager
                // is expected to find it after this switch.
                Environment.CurrentDirectory = dir;
                Program.gPosInterworking = "astems";
                Program.gPosManager = new PosManager(new Form());
                // initialize reports success as 0.
                Assert.Equal(0, Program.gPosManager.initialize());

                var goods = new OrderSheetOrderManager(company).getMybellV2OrderGoods("20261215010002", paper("갈비탕", 12000), "");
                // Name and price must come back as those of the paper's menu: 갈비탕 at 12000.
                Assert.Equal("갈비탕 12000", goods.Single().NAME + " " + goods.Single().PRICE);
                using (var web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // The fixture's admin/pos endpoint lists the goods it received, and the new
                    // goods must be among them by goodsNm.
                    Assert.Contains("갈비탕", JObject.Parse(web.DownloadString(_server.BaseUrl + "admin/pos"))["goods"].Select(o => (string)o["goodsNm"]));
                }
            }
            finally
            {
                // The link choice and working directory are restored before the folder is deleted,
                // so the delete does not remove the current directory.
                Program.gPosInterworking = null;
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ATakeoutSaleAndAStoreSaleReachTheExternalPosWithTheirOrderTypes()
        {
            // The till's order types: 1 delivery, 2 takeout, 3 store.
            var sales = salesFiles(
                new Order { ORDER_NO = "20261215010011", ORDER_TYPE = "D", ORDER_TYPE_SUB = "T", ORDER_DATE = new DateTime(2026, 12, 15, 12, 0, 0), AMOUNT = 9000, PAYMENT = 9000, PAID = 9000, PAYMENT_METHOD = "S" },
                new Order { ORDER_NO = "20261215010012", ORDER_TYPE = "S", ORDER_DATE = new DateTime(2026, 12, 15, 12, 5, 0), AMOUNT = 9000, PAYMENT = 9000, PAID = 9000, PAYMENT_METHOD = "S" });
            // Bill numbers are the last four digits of each order number. PackFg is 2 for the
            // takeout sub type on a delivery order and 3 for the store order. The results are
            // sorted so file order does not matter.
            Assert.Equal(new[] { "0011 2", "0012 3" }, sales.Values.Select(o => (string)o["BillNo"] + " " + (string)o["Details"][0]["PackFg"]).OrderBy(o => o));
        }

        [Fact]
        public void ASaleSentAgainForAnEarlierDayIsNamedForThatDayInItsFolder()
        {
            var sales = salesFiles(new Order { ORDER_NO = "20261201010021", ORDER_TYPE = "S", ORDER_DATE = new DateTime(2026, 12, 1, 21, 0, 0), AMOUNT = 9000, PAYMENT = 9000, PAID = 9000, PAYMENT_METHOD = "S" });
            // The file lands in a folder named for the order's day, 20261201, not the screen's
            // day. Its name begins with S, that date and the shop id MS01 from the config.
            // Backslashes become slashes so the comparison holds on either separator.
            Assert.Equal("20261201/S20261201MS01990021.json", sales.Keys.Single().Replace('\\', '/'));
        }

        private Dictionary<string, JObject> salesFiles(params Order[] orders)
        {
            string cwd = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "astems-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "c:", "Garrilio", "Sales"));
            File.WriteAllText(Path.Combine(dir, "c:", "Garrilio", "interworking.json"),
                "{\"pos\":{\"token\":\"YOUR_INTERWORKING_TOKEN\"},\"shop\":{\"id\":\"MS01\"},\"setting\":{\"isUseShopOrder\":true},\"url\":\"" + _server.BaseUrl + "astems\"}");
            try
            {
                Environment.CurrentDirectory = dir;
                // Mono makes c:\Garrilio\Sales a folder of that name but writes its files under c:/Garrilio/Sales (README).
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ln", "-s c:/Garrilio/Sales c:\\\\Garrilio\\\\Sales") { UseShellExecute = false }).WaitForExit();
                Program.gPosInterworking = "astems";
                Program.gPosManager = new PosManager(new Form());
                Assert.Equal(0, Program.gPosManager.initialize());
                foreach (Order order in orders)
                {
                    // Each order gets one line priced at its own amount, with relation code
                    // 000001.
                    order.OrderGoodsList = new List<V2OrderGoods> { new V2OrderGoods { ORDER_NO = order.ORDER_NO, NAME = "비빔밥", RELATION_CODE = "000001", QUANTITY = 1, PRICE = order.AMOUNT, AMOUNT = order.AMOUNT } };
                    // The second argument is 1 for every order, and 0 means the send succeeded.
                    Assert.Equal(0, Program.gPosManager.sendSalesInformation(order, 1));
                }
                // Each file by its folder and name, as the external POS reads them.
                string sales = Path.Combine("c:", "Garrilio", "Sales");
                // Files are searched recursively so those in day folders count. Each key is the
                // path after the Sales folder and its separator.
                return Directory.GetFiles(sales, "S*.json", SearchOption.AllDirectories)
                    .ToDictionary(f => f.Substring(sales.Length + 1), f => JObject.Parse(File.ReadAllText(f)));
            }
            finally
            {
                Program.gPosInterworking = null;
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        private static DeliveryAppOrderPaper paper(string name, int price)
        {
            // A delivery app paper with one menu of quantity 1, whose amount equals its price.
            return new DeliveryAppOrderPaper { listMenu = new List<DeliveryAppMenu> { new DeliveryAppMenu { name = name, price = price, quantity = 1, amount = price } } };
        }
    }
}
