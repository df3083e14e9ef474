/*
 * Runs four delivery and table jobs end to end on the program's forms and DaoBaseCRM: a plate
 * recovery by a delivery man loaded at sign-in, a part-paid delivery settled after its amount box
 * is closed, a delivery-app order with a relay number matched to a saved customer, and a merge
 * followed by a move of shop tables. The constructor builds the shop DB once, guarded by a static
 * flag, then for every test points the settings at the fixture's server, signs in and opens the
 * sales day in GlobalValue; Dispose clears the URL and sign-in. Forms are driven through
 * ShopScreen with handlers named by string, screen.Answer decides how each popup is answered, and
 * results are read back through the DAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Delivery man and plate recovery, merge and move, through the program's own code against the stand-in
    /// server, on the shop DB made from the template.
    /// </summary>
    public sealed class DeliveryJobsTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        /// <summary>
        /// Sales date for every order these tests save and for the open sales close set in the
        /// constructor.
        /// </summary>
        private const string Day = "20261215";
        /// <summary>
        /// Static, so it outlives the per-test instances and FreshDb runs only for the first test
        /// that gets here; later tests share that DB and its rows.
        /// </summary>
        private static bool _dbReady;
        private readonly DaoBaseCRM _dao;

        public DeliveryJobsTests(StandInServerFixture server)
        {
            if (!_dbReady)
            {
                ShopScreen.FreshDb();
                _dbReady = true;
            }
            _dao = new DaoBaseCRM();
            // Provision reports success as 0; the server URL has to be set before Auth.login can
            // reach the fixture's server.
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" }).response.authorization;
            // Flag "N" keeps the sales day for Day open, and LoginData gives the device number the
            // order code reads.
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = Day, sales_close_flag = "N" };
            GlobalValue.LoginData = new LoginData { device_no = "01" };
        }

        /// <summary>
        /// Resets what the constructor set, so other test classes don't run against this server or
        /// sign-in.
        /// </summary>
        public void Dispose()
        {
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.LoginAuthorization = null;
            GlobalValue.ProfileData = null;
        }

        [Fact]
        public void WorkingDeliveryMenAreLoadedAtSignIn_AndARecoveredPlateKeepsItsCollector()
        {
            using (var screen = new ShopScreen(Day))
            {
                // The first row's SEQ from Manager.SelectMaxEmployeeNo becomes the number of the
                // new delivery man.
                string no = _dao.SelectData("Manager.SelectMaxEmployeeNo", null)[0]["SEQ"].ToString();
                Assert.True(_dao.InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = no, EMPLOYEE_NAME = "회수기사", EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
                // Cleared so the Contains check below can only pass if onLoginSucceeded loaded the
                // delivery men again.
                GlobalValue.DeliveryMans = null;
                using (FormLogin login = new FormLogin())
                {
                    ShopScreen.Call(login, "onLoginSucceeded", StandInServerFixture.Account, StandInServerFixture.Password, true);
                }
                Assert.Contains(GlobalValue.DeliveryMans, d => d.EMPLOYEE_NO == no);

                // A finished delivery ("D", "F") with recovery status "R" and the new man as
                // courier, so it is waiting for its plate to be collected.
                var order = new Order { ORDER_UUID = "u-plate", ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = Day, ORDER_TYPE = "D", ORDER_STATUS = "F", RECOVERY_STATUS = "R", DELIVERY_MAN = no, ORDER_DATE = DateTime.Now };
                Assert.True(_dao.SaveOrderInfor(ref order));
                // Builds a query with the filter key mapped to itself and address-ascending order,
                // and returns just the order numbers; FILTER1 must list the order and FILTER2 must
                // not.
                Func<string, List<string>> listed = filter => _dao.SelectRecoveryPlateList(new Hashtable { { filter, filter }, { "ORDERCOLUMN", "ADDRESS" }, { "SORTMETHOD", "ASC" } }).Select(o => o.ORDER_NO).ToList();
                Assert.Contains(order.ORDER_NO, listed("FILTER1"));
                Assert.DoesNotContain(order.ORDER_NO, listed("FILTER2"));

                // 그릇 회수: the order is checked and 출발 with the collector (no sheet printed), then on the started tab
                // checked again and 완료, which names no collector.
                using (var form = new FormRecoveryPlate())
                {
                    // Returns whether the popup was handled: the collector picker gets the new
                    // man's button pressed, and any other box gets its "No" pressed, which
                    // declines the printed sheet.
                    screen.Answer = box =>
                    {
                        if (box is FormRecoveryPlateMan man)
                        {
                            Func<Control, IEnumerable<Control>> all = null;
                            // Declared null first because a lambda can't refer to itself in its
                            // own initializer; Prepend puts each child before its descendants, so
                            // all(man) walks every nested control below man.
                            all = c => c.Controls.Cast<Control>().SelectMany(x => all(x).Prepend(x));
                            ShopScreen.Call(man, "imgBtnDelMan_Click", all(man).OfType<ImageButton>().Single(b => b.Text == "회수기사"), EventArgs.Empty);
                            return true;
                        }
                        Button noPrint = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "No");
                        noPrint?.PerformClick();
                        return noPrint != null;
                    };
                    form.Show();
                    // Single throws if the order is missing from the list or shown twice; after
                    // the tab switch the list holds the started orders, so the item is checked
                    // again.
                    Action check = () => ShopScreen.Field<ListView>(form, "listViewRecoveryPlate").Items.Cast<ListViewItem>().Single(i => ((Order)i.Tag).ORDER_NO == order.ORDER_NO).Checked = true;
                    check();
                    ShopScreen.Click(form, "btnStartRecovery_Click");
                    ShopScreen.Click(form, "imageRadioBtnStarted_Click");
                    check();
                    ShopScreen.Click(form, "btnFinishRecovery_Click");
                }
                // FILTER3 lists the order once recovery is done; with employee number 7 the
                // expected text is "D 7 회수기사", so the collector chosen at start is still recorded
                // after 완료.
                Order done = _dao.SelectRecoveryPlateList(new Hashtable { { "FILTER3", "FILTER3" } }).Single(o => o.ORDER_NO == order.ORDER_NO);
                Assert.Equal("D " + no + " 회수기사", done.RECOVERY_STATUS + " " + done.RECOVERY_MAN + " " + done.RECOVERY_MAN_NAME);
            }
        }

        [Fact]
        public void AnUnpaidDeliverySettledAfterItsAmountBoxIsClosedKeepsWhatWasPaid()
        {
            using (var screen = new ShopScreen(Day))
            {
                string no = _dao.SelectData("Manager.SelectMaxEmployeeNo", null)[0]["SEQ"].ToString();
                Assert.True(_dao.InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = no, EMPLOYEE_NAME = "정산기사", EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
                // Status "S" with payment method "N", amount and payment both 20000, before any
                // part payment is recorded.
                var order = new Order { ORDER_UUID = "u-unpaid", ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = Day, ORDER_TYPE = "D", ORDER_STATUS = "S", PAYMENT_METHOD = "N", AMOUNT = 20000, PAYMENT = 20000 };
                Assert.True(_dao.SaveOrderInfor(ref order));
                // As the payment method box records a part payment (15,000 of 20,000 paid, 미수), and 배달 출발 with the courier.
                Assert.True(_dao.UpdateData("Delivery.UpdateStatus", new Hashtable { { "ORDER_NO", order.ORDER_NO }, { "PAID", 15000 }, { "UNPAID", 5000 }, { "PAYMENT_METHOD", "N" } }));
                Assert.True(_dao.DeliveryStart(new Hashtable { { "ORDER_NO", order.ORDER_NO }, { "DELIVERY_MAN", no }, { "ORDER_STATUS", "D" } }));

                // 배달 정산: the order is picked, 미수 pressed and its amount box closed with no amount, then 완료.
                using (var form = new FormDeliveryProc(no, "정산기사"))
                {
                    // Only FormInputPhoneNum is answered, by closing it with nothing entered; any
                    // other popup stays unhandled.
                    screen.Answer = box =>
                    {
                        if (!(box is FormInputPhoneNum)) return false;
                        box.Close();
                        return true;
                    };
                    form.Show();
                    ShopScreen.Field<ListView>(form, "listViewDelSalesClose").Items.Cast<ListViewItem>().Single(i => ((Order)i.Tag).ORDER_NO == order.ORDER_NO).Selected = true;
                    ShopScreen.Click(form, "imgradioBtnUnpaid_Click");
                    ShopScreen.Click(form, "btnDelFin_Click");
                }
                Order done = _dao.SelectOrderByOrderID(order.ORDER_NO);
                // Expected "F N 15000 5000": the order is finished while the 15,000 paid and 5,000
                // unpaid recorded before stay as they were.
                Assert.Equal("F N 15000 5000", done.ORDER_STATUS + " " + done.PAYMENT_METHOD + " " + done.PAID + " " + done.UNPAID);
            }
        }

        /// <summary>
        /// A Ddangyo order comes with a relay number (050) of its own; at the address of a customer with a real phone it is
        /// that customer's order, as FormMain takes the customer for it.
        /// </summary>
        [Fact]
        public void DdangyoOrderWithANewRelayNumberIsMatchedToTheRealPhoneCustomerAtItsAddress()
        {
            var manager = new Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderManager();
            // A non-negative result is taken as a saved customer with a real mobile number at both
            // addresses.
            Assert.True(manager.saveMybellCustomer(new Customer { CUSTOMER_TEL_NUM = "01055556666", CUSTOMER_NAME = "단골" }, "서울시 강남구 역삼동 2-2", "테헤란로 2") >= 0);

            var paper = new Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper { phone = "050-7777-8888", landLotBasedAddress = "서울시 강남구 역삼동 2-2", roadNameAddress = "테헤란로 2" };
            // Same land-lot and road addresses but a 050 number; the null-conditional turns "no
            // customer found" into a failed equality rather than an exception.
            Assert.Equal("01055556666", manager.findMybellCustomer(paper)?.CUSTOMER_TEL_NUM);
        }

        [Fact]
        public void MergedTablesStayMergedWhenOneIsMovedToAnEmptyTable()
        {
            // A separate floor, so the merge and move lists show only tables m1, m2 and m3.
            Assert.True(_dao.TFloor_InsertData(new TFloor { floor_id = "mf", floor_name = "2층", display_order = 2, floor_rows = 2, floor_cols = 2 }));
            foreach (string t in new[] { "m1", "m2", "m3" })
            {
                Assert.True(_dao.TTable_InsertData(new TTable { floor_id = "mf", table_id = t, table_name = t, display_order = 1 }));
                if (t != "m3")
                {
                    // Orders go only on m1 and m2, which leaves m3 as the empty target;
                    // CUSTOMER_TEL_NUM holds the table id, the field checked after the move.
                    var order = new Order { ORDER_UUID = "u-" + t, ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_STATUS = "S", CUSTOMER_TEL_NUM = t };
                    Assert.True(_dao.SaveOrderInfor(ref order));
                }
            }
            // Picks the one list entry whose text ends with the table id; Single fails if no entry
            // or more than one matches.
            Func<ListBox, string, object> item = (list, table) => list.Items.Cast<object>().Single(o => o.ToString().EndsWith(table));

            using (FormShopTableMerge merge = new FormShopTableMerge())
            {
                // onLoad is called directly because the form is never shown, and it fills both
                // lists.
                merge.onLoad(merge, EventArgs.Empty);
                ShopScreen.Field<ListBox>(merge, "listBoxFrom").SelectedItem = item(ShopScreen.Field<ListBox>(merge, "listBoxFrom"), "m1");
                ShopScreen.Field<ListBox>(merge, "listBoxTo").SelectedItem = item(ShopScreen.Field<ListBox>(merge, "listBoxTo"), "m2");
                ShopScreen.Click(merge, "buttonOk_Click");
            }
            using (FormShopTableMove move = new FormShopTableMove())
            {
                move.onLoad(move, EventArgs.Empty);
                ShopScreen.Field<ListBox>(move, "listBoxFrom").SelectedItem = item(ShopScreen.Field<ListBox>(move, "listBoxFrom"), "m1");
                ShopScreen.Field<ListBox>(move, "listBoxTo").SelectedItem = item(ShopScreen.Field<ListBox>(move, "listBoxTo"), "m3");
                ShopScreen.Click(move, "buttonOk_Click");
            }

            List<Order> orders = _dao.SelectMainShopOrderList(new Hashtable { { "SALES_DATE", Day }, { "STATUS1", "S" } }).Where(o => o.ORDER_UUID == "u-m1" || o.ORDER_UUID == "u-m2").ToList();
            Order moved = orders.Single(o => o.ORDER_UUID == "u-m1");
            // After m1 moves to m3, its order carries the new table id, floor name and table name,
            // giving "m3 2층 m3".
            Assert.Equal("m3 2층 m3", moved.CUSTOMER_TEL_NUM + " " + moved.CUSTOMER_ADDRESS_1 + " " + moved.CUSTOMER_ADDRESS_2);
            // Each of the two orders, sorted, must still list m2 and m3 as merged tables, so the
            // merge now follows m1 to m3.
            Assert.All(orders, o => Assert.Equal(new[] { "m2", "m3" }, OrderUtils.parseTableActions(o.TABLE_ACTIONS).merge_tables.OrderBy(t => t)));
        }
    }
}
