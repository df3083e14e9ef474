using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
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
    /// Issue 18 (J8) through the TurtleTool-style agency as FormMain links it (initDeliveryAgency, on the paid plan only):
    /// its mapper gives the V1 models, which the program asks for when the agency's mode is "V1", and its status changes
    /// come as V1 notifications (RecvOrder).
    /// </summary>
    public sealed class TurtleToolRiderTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private const string Day = "20261215";
        private readonly StandInServerFixture _server;
        private readonly DaoBaseCRM _dao;
        private readonly ShopScreen _screen = new ShopScreen(Day);

        public TurtleToolRiderTests(StandInServerFixture server)
        {
            _server = server;
            _dao = new DaoBaseCRM();
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" }).response.authorization;
        }

        public void Dispose()
        {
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
                using (var main = new FormMain())
                {
                    return main.initDeliveryAgency();
                }
            };
            Assert.Equal(-10, link());
            using (WebClient web = new WebClient())
            {
                web.UploadString(_server.BaseUrl + "admin/account", "{\"subs_service\":\"PREMIUM\"}");
            }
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

            List<JObject> pushed = new List<JObject>();
            YogiyoSocketClient socket = new YogiyoSocketClient();
            socket.deliveryAgencyNotificationHandler += json => { lock (pushed) pushed.Add(JObject.Parse(json)); };
            socket.statusChangeHandler += status => { };
            socket.errHandler += error => { };
            socket.Connect("127.0.0.1", _server.NotifyPort, StandInServerFixture.Account);
            try
            {
                Thread.Sleep(500);
                Assert.Equal(0, DeliveryUtils.callDeliveryAgencyCallAfterOrder(DeliveryUtils.CALL_AFTER_ORDER_DEFAULT_COOKING_TIME, null, _dao, order));
                DeliveryAgencyCall call = _dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);
                Assert.Equal("turtletool register", call.AGENCY + " " + call.STATUS);

                using (WebClient web = new WebClient())
                {
                    web.UploadString(_server.BaseUrl + "admin/rider/" + call.CALL_NO + "/next", string.Empty);
                }
                Func<JObject[]> received = () => { lock (pushed) return pushed.ToArray(); };
                for (int i = 0; i < 50 && !received().Any(p => (string)p["type"] == "deliveryAssign"); i++)
                {
                    Thread.Sleep(100);
                }
                JObject assigned = received().Single(p => (string)p["type"] == "deliveryAssign");
                Assert.Equal(order.ORDER_NO + " " + call.CALL_NO, (string)assigned["orderNumber"] + " " + (string)assigned["callNumber"]);
                Assert.Equal(0, GlobalValue.DeliveryAgencyManager.call_get(GlobalValue.LoginID, "TTshop1", (string)assigned["orderNumber"], call.CALL_NO, null, out DeliveryAgencyCall now).result);
                Assert.Equal("assign " + (string)assigned["driver"]["name"], now.STATUS + " " + now.DELIVERY_MAN_NAME);
            }
            finally
            {
                socket.Dispose();
            }
        }
    }
}
