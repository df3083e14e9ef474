using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Rider calls through the TurtleTool-style agency as FormMain links it (initDeliveryAgency, on the paid plan only):
    /// its mapper gives the V1 models, which the program asks for when the agency's mode is "V1", and its status changes
    /// come as V1 notifications (RecvOrder) to FormMain's notification handler. FormMain runs on a UI thread of its
    /// own, as Program.Main runs it.
    /// </summary>
    [Trait("process", "own")]
    public sealed class TurtleToolRiderTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private const string Day = "20261215";
        private readonly StandInServerFixture _server;
        private readonly DaoBaseCRM _dao;
        private readonly ShopScreen _screen = new ShopScreen(Day);
        private readonly Thread _ui;
        private readonly ManualResetEventSlim _end = new ManualResetEventSlim();
        private FormMain _main;

        public TurtleToolRiderTests(StandInServerFixture server)
        {
            _server = server;
            _dao = new DaoBaseCRM();
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" }).response.authorization;
            using (ManualResetEventSlim ready = new ManualResetEventSlim())
            {
                _ui = new Thread(() =>
                {
                    _main = new FormMain();
                    _ = _main.Handle;
                    ready.Set();
                    // Its messages are pumped until the test ends (under Mono, Application.ExitThread did not end
                    // Application.Run on this thread, and the runner did not end after the tests).
                    while (!_end.Wait(10))
                    {
                        Application.DoEvents();
                    }
                    _main.Dispose();
                }) { IsBackground = true };
                _ui.SetApartmentState(ApartmentState.STA);
                _ui.Start();
                ready.Wait();
            }
        }

        /// <summary>
        /// Runs a call on FormMain's thread while this thread pumps: the toasts FormMain shows go to the test's window.
        /// </summary>
        private T onMain<T>(Func<T> call)
        {
            IAsyncResult done = _main.BeginInvoke(call);
            Assert.True(ShopScreen.WaitFor(() => done.IsCompleted));
            return (T)_main.EndInvoke(done);
        }

        public void Dispose()
        {
            _end.Set();
            _ui.Join(10000);
            _screen.Dispose();
            Settings.DefaultDeliveryAgencyUse = false;
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.LoginAuthorization = null;
            GlobalValue.ProfileData = null;
            GlobalValue.DeliveryAgencyManager = null;
        }

        [Fact]
        public void TurtleToolRiderIsLinkedOnThePaidPlan_QuotedAndCalledInItsV1Models_AndItsAssignmentIsPushedForThePosOrder()
        {
            // The agency link saved on the settings screen, as FormMain finds it at the start.
            Settings.DefaultDeliveryAgencyUse = true;
            Settings.DefaultDeliveryAgencyCompany = "STANDIN_TT";
            Settings.DefaultDeliveryAgencyID = "TTshop1";
            Settings.DeliveryAgencySavedLoginID = StandInServerFixture.Account;
            Func<int> link = () =>
            {
                GlobalValue.ProfileData = Auth.getProfile(GlobalValue.LoginAuthorization).response.data;
                FormLogin.setUserCompanies(GlobalValue.ProfileData);
                return onMain(_main.initDeliveryAgency);
            };
            Assert.Equal(-10, link());
            _server.Admin("account", new { subs_service = "PREMIUM" });
            Settings.DefaultDeliveryAgencyUse = true;
            Settings.DeliveryAgencySavedLoginID = StandInServerFixture.Account;
            Assert.Equal(0, link());

            var order = new Order
            {
                ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = Day, ORDER_TYPE = "D", ORDER_STATUS = "S",
                PAYMENT_METHOD = "S", AMOUNT = 9000, PAYMENT = 9000, ORDER_TEL_NUM = "01012345678", CUSTOMER_ADDRESS_1 = "서울특별시 강남구 역삼동", CUSTOMER_ADDRESS_2 = "679-5",
            };
            Assert.True(_dao.SaveOrderInfor(ref order));
            Assert.Equal(0, DeliveryUtils.getDeliveryCharge(order, "TTshop1", "서울특별시 강남구 역삼동 679-5", null, null, out DeliveryAgencyRateCheckV2 rate).result);
            Assert.True(rate.charge >= 3000 && rate.statusDelivery == StatusDelivery.Deliverable);

            // The notification client as FormMain_Shown builds it, its rider pushes to FormMain's own handler.
            using (YogiyoSocketClient socket = new YogiyoSocketClient())
            {
                socket.errHandler += _main.OnYogiyoError;
                socket.statusChangeHandler += _main.OnYogiyoStatusChange;
                socket.deliveryAgencyNotificationHandler += _main.OnDeliveryAgencyNotification;
                socket.Connect("127.0.0.1", _server.NotifyPort, StandInServerFixture.Account);
                Assert.True(ShopScreen.WaitFor(() => _server.Admin("clients")["notify"].Any(c => (string)c["id"] == StandInServerFixture.Account)));
                Assert.Equal(0, DeliveryUtils.callDeliveryAgencyCallAfterOrder(DeliveryUtils.CALL_AFTER_ORDER_DEFAULT_COOKING_TIME, null, _dao, order));
                DeliveryAgencyCall call = _dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);
                Assert.Equal("turtletool register", call.AGENCY + " " + call.STATUS);

                // The rider takes the call: FormMain stores the call as the agency now has it and tells the shop.
                JObject rider = _server.Admin("rider/" + call.CALL_NO + "/next", new { });
                Assert.True(ShopScreen.WaitFor(() => _dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO).STATUS == "assign"));
                Assert.Equal((string)rider["crname"], _dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO).DELIVERY_MAN_NAME);
                Assert.Contains("주문번호 : " + order.ORDER_NO + "\r\n배달대행 기사 배정 되었습니다.", ShopScreen.Toasts());
            }
        }
    }
}
