using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeliveryAgency;
using DeliveryAgency.Model;
using DeliveryAgency.Util;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup;
using Newtonsoft.Json.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Issue 18 (map, rider, delivery man and plate recovery, merge and move) and the geocoder of issue 21, through the
    /// program's own code against the stand-in server, on the shop DB made from the template.
    /// </summary>
    public sealed class DeliveryJobsTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private const string Day = "20261215";
        private const string UnseenAddress = "서울특별시 강남구 역삼동 1-1";
        private static bool _dbReady;
        private readonly StandInServerFixture _server;
        private readonly DaoBaseCRM _dao;

        public DeliveryJobsTests(StandInServerFixture server)
        {
            _server = server;
            if (!_dbReady)
            {
                ShopScreen.FreshDb();
                _dbReady = true;
            }
            _dao = new DaoBaseCRM();
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" }).response.authorization;
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = Day, sales_close_flag = "N" };
            GlobalValue.LoginData = new LoginData { device_no = "01" };
        }

        public void Dispose()
        {
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.LoginAuthorization = null;
            GlobalValue.ProfileData = null;
        }

        private static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void UnseenAddressIsGeocodedToTheSamePlaceEachTime_AndWordsWithoutAProvinceAreNotFound()
        {
            Assert.Equal(0, CommonUtil.getNaverGeocode(UnseenAddress, out GeocodeAddress first));
            Assert.Equal(UnseenAddress, first.landLotBasedAddress);
            Assert.InRange(first.latitude.Value, 37.45, 37.55);
            Assert.InRange(first.longitude.Value, 126.98, 127.10);
            Assert.Equal(0, CommonUtil.getNaverGeocode(UnseenAddress, out GeocodeAddress again));
            Assert.Equal(first.latitude + "," + first.longitude, again.latitude + "," + again.longitude);

            Assert.Equal(0, CommonUtil.getNaverGeocode("경기도 수원시 팔달구 효원로 1", out GeocodeAddress suwon));
            Assert.Equal("경기도 수원시 팔달구 효원로 1", suwon.roadNameAddress);
            Assert.InRange(suwon.latitude.Value, 37.1, 37.7);

            Assert.Equal(-2, CommonUtil.getNaverGeocode("역삼동 1-1", out GeocodeAddress none));
            Assert.Null(none);
        }

        [Fact]
        public void OrderMapShowsThePictureTheMapAddressDrawsForTheOrder()
        {
            Assert.Equal(0, CommonUtil.getNaverGeocode(UnseenAddress, out GeocodeAddress geocode));
            using (FormMap form = new FormMap("20261215010001", geocode))
            {
                form.onShown(form, EventArgs.Empty);
                PictureBox map = field<PictureBox>(form, "pictureBoxMap");
                Assert.Equal("710x580", map.Image.Width + "x" + map.Image.Height);
                Assert.Equal(UnseenAddress, field<ListView>(form, "listViewOrder").Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void LinkedRiderIsQuotedCalledAndModified_AndItsAssignmentIsPushedAndCannotBeCancelled()
        {
            ProfileData profile = Auth.getProfile(GlobalValue.LoginAuthorization).response.data;
            GlobalValue.ProfileData = profile;
            FormLogin.setUserCompanies(profile);
            Assert.False(CommonUtil.isDeliveryAgencyCanUse());
            profile.subs_service = "PREMIUM";
            Assert.True(CommonUtil.isDeliveryAgencyCanUse());

            DeliveryAgencyManager manager = new DeliveryAgencyManager(DeliveryAgencyCommon.findUserDeliveryCompany("STANDIN_GN"));
            string agencyId = manager.account_mapping("shop1", "shop1", profile.user_store_reg_num).valueString;
            Assert.Equal("GNshop1", agencyId);
            Assert.Equal(0, manager.call_checkCharge("shop1", agencyId, UnseenAddress, null, null, null, null, null, null, null, "01012345678", 8000, out DeliveryAgencyRateCheckV2 rate).result);
            Assert.True(rate.charge >= 3000);

            List<JObject> pushed = new List<JObject>();
            YogiyoSocketClient socket = new YogiyoSocketClient();
            socket.deliveryAgencyNotificationHandlerV2 += json => { lock (pushed) pushed.Add(JObject.Parse(json)); };
            socket.statusChangeHandler += status => { };
            socket.errHandler += error => { };
            socket.Connect("127.0.0.1", _server.NotifyPort, StandInServerFixture.Account);
            try
            {
                Thread.Sleep(500);
                Assert.Equal(0, manager.call_new("shop1", agencyId, "20261215010009", UnseenAddress, null, null, null, "", 20, "cash", 8000, null, null, "01012345678", null, null, null, null, null, null, null, null, out DeliveryAgencyCallV2 call).result);
                Assert.Equal(0, manager.call_modify("shop1", agencyId, call.ORDER_NO, call.CALL_NO, UnseenAddress, null, null, null, "", 30, "cash", 8000, null, null, "01012345678", null, null, null, null, null, out DeliveryAgencyCallV2 modified).result);
                Assert.Equal(30, modified.COOKING_TIME);

                using (WebClient web = new WebClient())
                {
                    web.UploadString(_server.BaseUrl + "admin/rider/" + call.CALL_NO + "/next", string.Empty);
                }
                for (int i = 0; i < 50 && !pushed.Any(p => (string)p["type"] == "deliveryAssign"); i++)
                {
                    Thread.Sleep(100);
                }
                JObject assigned = pushed.Single(p => (string)p["type"] == "deliveryAssign");
                Assert.Equal(call.CALL_NO + " true", (string)assigned["callNumber"] + " " + (string)assigned["status"]);
                Assert.Equal(0, manager.call_get("shop1", agencyId, call.ORDER_NO, call.CALL_NO, null, out DeliveryAgencyCallV2 now).result);
                Assert.Equal("assign " + (string)assigned["driver"]["name"], now.STATUS + " " + now.DELIVERY_MAN_NAME);
                Assert.True(manager.call_cancel("shop1", agencyId, call.ORDER_NO, call.CALL_NO, null, null, null).result < 0);
            }
            finally
            {
                socket.Dispose();
            }
        }

        [Fact]
        public void WorkingDeliveryMenAreLoadedAtSignIn_AndARecoveredPlateKeepsItsCollector()
        {
            string no = _dao.SelectData("Manager.SelectMaxEmployeeNo", null)[0]["SEQ"].ToString();
            Assert.True(_dao.InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = no, EMPLOYEE_NAME = "회수기사", EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
            GlobalValue.DeliveryMans = null;
            using (FormLogin login = new FormLogin())
            {
                login.GetType().GetMethod("onLoginSucceeded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { StandInServerFixture.Account, StandInServerFixture.Password, true });
            }
            Assert.Contains(GlobalValue.DeliveryMans, d => d.EMPLOYEE_NO == no);

            var order = new Order { ORDER_UUID = "u-plate", ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = Day, ORDER_TYPE = "D", ORDER_STATUS = "F", RECOVERY_STATUS = "R", DELIVERY_MAN = no };
            Assert.True(_dao.SaveOrderInfor(ref order));
            Func<string, List<string>> listed = filter => _dao.SelectRecoveryPlateList(new Hashtable { { filter, filter }, { "ORDERCOLUMN", "ADDRESS" }, { "SORTMETHOD", "ASC" } }).Select(o => o.ORDER_NO).ToList();
            Assert.Contains(order.ORDER_NO, listed("FILTER1"));
            Assert.DoesNotContain(order.ORDER_NO, listed("FILTER2"));

            // FormRecoveryPlate: start with a collector, then finish without naming one.
            Assert.True(_dao.UpdateData("RecoveryPlate.UpdateRecoveryStatus", new Hashtable { { "ORDER_NO", order.ORDER_NO }, { "RECOVERY_STATUS", "P" }, { "RECOVERY_MAN", no } }));
            Assert.True(_dao.UpdateData("RecoveryPlate.UpdateRecoveryStatus", new Hashtable { { "ORDER_NO", order.ORDER_NO }, { "RECOVERY_STATUS", "D" } }));
            Order done = _dao.SelectRecoveryPlateList(new Hashtable { { "FILTER3", "FILTER3" } }).Single(o => o.ORDER_NO == order.ORDER_NO);
            Assert.Equal("D " + no + " 회수기사", done.RECOVERY_STATUS + " " + done.RECOVERY_MAN + " " + done.RECOVERY_MAN_NAME);
        }

        [Fact]
        public void MergedTablesStayMergedWhenOneIsMovedToAnEmptyTable()
        {
            Assert.True(_dao.TFloor_InsertData(new TFloor { floor_id = "mf", floor_name = "2층", display_order = 2, floor_rows = 2, floor_cols = 2 }));
            foreach (string t in new[] { "m1", "m2", "m3" })
            {
                Assert.True(_dao.TTable_InsertData(new TTable { floor_id = "mf", table_id = t, table_name = t, display_order = 1 }));
                if (t != "m3")
                {
                    var order = new Order { ORDER_UUID = "u-" + t, ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_STATUS = "S", CUSTOMER_TEL_NUM = t };
                    Assert.True(_dao.SaveOrderInfor(ref order));
                }
            }
            Func<ListBox, string, object> item = (list, table) => list.Items.Cast<object>().Single(o => o.ToString().EndsWith(table));

            using (FormShopTableMerge merge = new FormShopTableMerge())
            {
                merge.onLoad(merge, EventArgs.Empty);
                field<ListBox>(merge, "listBoxFrom").SelectedItem = item(field<ListBox>(merge, "listBoxFrom"), "m1");
                field<ListBox>(merge, "listBoxTo").SelectedItem = item(field<ListBox>(merge, "listBoxTo"), "m2");
                click(merge, "buttonOk_Click");
            }
            using (FormShopTableMove move = new FormShopTableMove())
            {
                move.onLoad(move, EventArgs.Empty);
                field<ListBox>(move, "listBoxFrom").SelectedItem = item(field<ListBox>(move, "listBoxFrom"), "m1");
                field<ListBox>(move, "listBoxTo").SelectedItem = item(field<ListBox>(move, "listBoxTo"), "m3");
                click(move, "buttonOk_Click");
            }

            List<Order> orders = _dao.SelectMainShopOrderList(new Hashtable { { "SALES_DATE", Day }, { "STATUS1", "S" } }).Where(o => o.ORDER_UUID == "u-m1" || o.ORDER_UUID == "u-m2").ToList();
            Assert.Equal("m3", orders.Single(o => o.ORDER_UUID == "u-m1").CUSTOMER_TEL_NUM);
            Assert.All(orders, o => Assert.Equal(new[] { "m2", "m3" }, OrderUtils.parseTableActions(o.TABLE_ACTIONS).merge_tables.OrderBy(t => t)));
        }
    }
}
