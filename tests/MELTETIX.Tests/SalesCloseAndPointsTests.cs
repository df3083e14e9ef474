/*
 * Exercises the program's day close, sales history screens, reward points and sales-data upload,
 * each test on a fresh shop DB that the ShopScreen constructor copies and migrates. xUnit builds a
 * new instance for each test, so each test gets its own DB, an open sales day and a dialog
 * watcher. CashOrder stores a paid order with one goods line; most tests build on it. The points
 * tests change AppSettings in memory, Dispose reloads them, and the upload test points the
 * provision data at a local HttpListener and restores the default afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.SalesData;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.sales;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.sales.detail;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;
using AppSettings = MELTETIX.ModooPos.App.Properties.Settings;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Day close, sales history, points earned and spent on the order screen, and the sales-data upload through the
    /// program's own code, on the shop DB made from the template (HOME is a temporary directory, as test.sh sets it).
    /// </summary>
    public sealed class SalesCloseAndPointsTests : IDisposable
    {
        /// <summary>
        /// Made after the ShopScreen field's initializer has replaced the DB, so it works on this
        /// test's fresh copy.
        /// </summary>
        private readonly DaoBaseCRM _dao;
        /// <summary>
        /// The open sales day set here is overwritten by tests that use another day, through
        /// CashOrder or directly.
        /// </summary>
        private readonly ShopScreen _screen = new ShopScreen("20261201");

        public SalesCloseAndPointsTests()
        {
            // A message box or receipt dialog is closed; the wait dialog of a job closes itself.
            _screen.Answer = f =>
            {
                // The job wait dialog is left open because it closes itself when its job ends.
                if (!(f is QUADARIO.CydeNia.App.FormWaitJob)) f.Close();
                // Returning true marks every modal window as handled, so ShopScreen's default
                // Yes/OK click is never applied while this answer is in place.
                return true;
            };
            // With this mode the close in
            // CloseReportPrintsTheOpenDayAndTheCloseKeepsTheOpeningCash runs with no print step.
            Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE = ESALES_CLOSE_PRINT_MODE.NOT_PRINT;
            _dao = new DaoBaseCRM();
        }

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.OrderDisplayMenus = null;
            // Reload discards the reward settings the points tests set in memory, so they do not
            // carry into the next test.
            AppSettings.Default.Reload();
        }

        private Order CashOrder(string day, int amount, string goodsName)
        {
            // The order is saved for an open day whose date is the given one; both the sales day
            // here and SALES_DATE use it.
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = day, sales_close_flag = "N" };
            var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = day, ORDER_TYPE = "S", ORDER_STATUS = "F", PAYMENT_METHOD = "S", AMOUNT = amount, PAYMENT = amount, PAID = amount };
            Assert.True(_dao.SaveOrderInfor(ref order));
            // A result of zero or more counts as saved; the single goods line carries the whole
            // amount at quantity 1.
            Assert.True(_dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = Guid.NewGuid().ToString("N"), GOODS_ID = "g1", DISPLAY_ORDER = 1, NAME = goodsName, QUANTITY = 1, PRICE = amount, AMOUNT = amount, TOTAL_AMOUNT = amount }) >= 0);
            return order;
        }

        [Fact]
        public void CloseReportPrintsTheOpenDayAndTheCloseKeepsTheOpeningCash()
        {
            const string day = "20261201";
            // The day's close row is made with 50,000 won of opening cash, the figure the close
            // later reports as sales_vault_cash_open.
            Assert.True(_dao.insertSalesClose(day, 50000) >= 0);
            Assert.Equal(0, VaultCashUtils.addRegistration(_dao, day, "", 50000, "영업 시작"));
            foreach (int amount in new[] { 15000, 8000 })
            {
                // Each of the two cash sales is added to the vault cash; a non-zero result fails
                // the test.
                Assert.Equal(0, VaultCashUtils.addCashSalesRegistration(_dao, CashOrder(day, amount, "김밥"), ""));
            }

            // 정산서 인쇄 before the close prints the day's figures so far.
            var report = ShopScreen.Field<SalesCloseItem>(new SalesClosePrint(null, day), "_salesClose");
            // 15,000 + 8,000 gives 23,000 won over 2 cash sales.
            Assert.Equal(new[] { 23000, 2 }, new[] { report.Data.sales_amount, report.Data.sales_cash_count });

            // The global is refreshed from the DB row before the close, so doSalesClose sees the
            // row this test made.
            GlobalValue.SalesClose = _dao.getSalesCloseBySalesCloseDate(day);
            Assert.Equal(0, SalesUtils.doSalesClose(null, _dao, day, true, "S", out string error));
            TSalesClose close = _dao.getSalesCloseBySalesCloseDate(day);
            // The closing cash is the opening 50,000 plus the 23,000 of cash sales, which is
            // 73,000.
            Assert.Equal(new[] { 50000, 73000 }, new[] { close.sales_vault_cash_open, close.sales_vault_cash_close });

            // The closed day's detail (매출 정산 내역 → the day) shows the time it was closed, as its report does.
            close.sales_end_date = new DateTime(2026, 12, 1, 12, 24, 58);
            // A fixed end time is written back so the expected label text does not depend on the
            // clock.
            Assert.True(_dao.updateSalesClose(close));
            using (var detail = new FormSalesCloseDetail(day, false, false))
            {
                // The form is never shown, so its load handler is called directly to fill the
                // labels.
                detail.onLoad(detail, EventArgs.Empty);
                // The seconds of 12:24:58 are dropped, and the period ends in "12:24".
                Assert.EndsWith("~ 2026-12-01 12:24", ShopScreen.Field<Label>(detail, "labelSalesPeriod").Text);
            }
        }

        [Fact]
        public void SalesHistoryListsEachOrdersGoods()
        {
            const string day = "20261202";
            CashOrder(day, 9000, "비빔밥");
            using (var form = new FormSalesDetailDayAll())
            {
                // The form is never loaded here, so its private _initialized flag is set by
                // reflection before the list is filled.
                form.GetType().GetField("_initialized", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                ShopScreen.Field<DateTimePicker>(form, "dateTimePickerOrderDate").Value = new DateTime(2026, 12, 2);
                ShopScreen.Call(form, "fillOrderList");
                var list = ShopScreen.Field<ListView>(form, "listViewOrder");
                // The day holds exactly one order, so Single fails on any other count; column 4 is
                // where its goods name is expected.
                Assert.Contains("비빔밥", list.Items.Cast<ListViewItem>().Single().SubItems[4].Text);
            }

            // 매출내역 → 매출 현황, then 월별 정산 내역, in the main window: each list's header row shows its column names
            // (the first column's name is read on the screen: dark text on the header, not the list's white). The main
            // window is shown as it is once signed in: its Shown (the sign-in and the managers it starts) is left out.
            using (var main = new FormMain())
            {
                GlobalValue.FormMain = main;
                // A delegate made from the same target and method equals the one the form
                // subscribed, so this removes that handler before Show.
                main.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "FormMain_Shown");
                main.Show();
                try
                {
                    // The header check is retried through WaitFor for up to ten seconds while the
                    // window paints.
                    Func<ListView, bool> headerShown = list => ShopScreen.WaitFor(() =>
                    {
                        // The captured area sits 4 pixels inside the first column's header and is
                        // one font height minus 4 tall.
                        Rectangle r = list.RectangleToScreen(new Rectangle(4, 4, list.Columns[0].Width - 8, list.Font.Height - 4));
                        using (var shot = new Bitmap(r.Width, r.Height))
                        {
                            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                            // More than 20 pixels with brightness under 0.4 count as drawn header
                            // text; an area of 100 by 9 pixels needs 21 of its 900.
                            return Enumerable.Range(0, r.Width * r.Height).Count(i => shot.GetPixel(i % r.Width, i / r.Width).GetBrightness() < 0.4f) > 20;
                        }
                    });
                    ShopScreen.Click(ShopScreen.Field<Form>(main, "_subMain"), "btnDeliveryManStat_Click");
                    // The sales screen opened by the click is taken from the main window's child
                    // panel; Single fails if it is absent or there are several.
                    var sales = main.GetChildPanelForm().Controls.OfType<FormSalesDetail>().Single();
                    Assert.True(headerShown(ShopScreen.Field<ListView>(sales, "listViewSummary")) && headerShown(ShopScreen.Field<ListView>(sales, "listViewDetail")));
                    ShopScreen.Click(sales, "buttonSalesCloseMonth_Click");
                    var month = main.GetChildPanelForm().Controls.OfType<FormSalesCloseMonth>().Single();
                    Assert.True(headerShown(ShopScreen.Field<ListView>(month, "listViewSalesClose")));
                }
                finally
                {
                    // The main window's Load took the program's events; they end with it.
                    MainFormEvents.OnMainFormEvents -= main.onMainFormEvent;
                    // The global is cleared so that later tests do not reach this disposed window.
                    GlobalValue.FormMain = null;
                }
            }
        }

        [Fact]
        public void SalesHistoryCountsEachPartOfASplitPaymentOnce_AndNoneOfACanceledOne()
        {
            // 매출내역 of a day with one split payment (3,000 cash, 4,000 easy payment, 2,000 coupon) and one canceled
            // split payment of 5,000 in cash.
            const string day = "20261203";
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = day, sales_close_flag = "N" };
            // The first order is a finished split payment of 9,000 won in all; the second is a
            // canceled one paid only in cash.
            foreach (var (status, cash, simple, coupon) in new[] { ("F", 3000, 4000, 2000), ("C", 5000, 0, 0) })
            {
                int amount = cash + simple + coupon;
                var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = day, ORDER_TYPE = "S", ORDER_STATUS = status, PAYMENT_METHOD = "M", AMOUNT = amount, PAYMENT = amount, PAID = amount, MPAIDCASH = cash, MPAIDSIMPLE = simple, MPAIDFINTECH = coupon };
                // With short-circuit evaluation the payment parts are written only if the order
                // saved; the assert fails if either step fails.
                Assert.True(_dao.SaveOrderInfor(ref order) && _dao.UpdatePaymentInfoToOrder(order));
            }
            using (var form = new FormSalesDetailDayAll())
            {
                form.GetType().GetField("_initialized", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                ShopScreen.Field<DateTimePicker>(form, "dateTimePickerOrderDate").Value = new DateTime(2026, 12, 3);
                ShopScreen.Call(form, "fillOrderList");
                // Cash shows 3,000 and not 8,000 because the 5,000 of the canceled order is not
                // counted.
                Assert.Equal(new[] { "3,000원", "4,000원", "2,000원" }, new[] { "labelPaymentCashAmount", "labelPaymentSimpleAmount", "labelPaymentFintechAmount" }.Select(name => ShopScreen.Field<Label>(form, name).Text));
            }
        }

        [Fact]
        public void ACallersDeliveryOrderEarnsPoints_AndHisNextOrderSpendsThemOnTheDiscountDialog()
        {
            const string phone = "01077778888";
            // Rewards are on for delivery orders at a ratio of 10, with no minimum amount set by
            // this test.
            AppSettings.Default.RD_USE_REWARD_SYSTEM = true;
            AppSettings.Default.RD_REWARD_TARGET_D = true;
            AppSettings.Default.RD_REWARD_RATIO = 10;
            TOrderDisplayGoods goods = ShopScreen.SeedMenu("떡볶이", 15000, "");
            // A call from the customer, as the main window opens the delivery tab for it; the order is taken in cash.
            Action<Action<FormOrder>> order = before =>
            {
                // Each call takes one whole order on a new delivery tab for the same caller
                // number; the tab is disposed after the order button.
                using (var tab = new FormOrderTabDelivery())
                {
                    tab.SetCID(phone);
                    tab.Show();
                    FormOrder form = (FormOrder)tab.ActiveOrderForm;
                    // Inputs are filled only once the order form has been shown.
                    Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<bool>(form, "_isShown")));
                    ShopScreen.Field<TextBox>(form, "tbDispAddress1").Text = "역삼동";
                    ShopScreen.Field<TextBox>(form, "tbAddress1").Text = "서울특별시 강남구 역삼동";
                    ShopScreen.Field<TextBox>(form, "tbAddress2").Text = "123-4";
                    // The goods-click handler is called as the menu panel calls it, with fireAdd
                    // set, to add one 15,000 won item.
                    ShopScreen.Call(form, "orderMenuPanel_OnGoodsClick", form, new GoodsClickArgs { goods = goods, fireAdd = true });
                    // The caller's step runs after the item is added and before cash payment and
                    // the order button.
                    before(form);
                    ShopScreen.Click(form, "buttonPaymentCash_Click");
                    ShopScreen.Click(form, "buttonOrder_Click");
                }
            };
            order(form => { });
            // 10 percent of 15,000 won earns 1,500 points.
            Assert.Equal(1500, MypointMgr.SUM_RewardPoint(_dao, phone));

            // The next order: 할인 opens the discount dialog with his points, where 1,000 of them are used.
            _screen.Answer = box =>
            {
                // Returning false leaves every other modal window to ShopScreen's default Yes/OK
                // handling.
                if (!(box is FormInputDiscount)) return false;
                ShopScreen.Field<TextBox>(box, "textBoxPoint").Text = "1000";
                ShopScreen.Click(box, "buttonOk_Click");
                return true;
            };
            order(form =>
            {
                // The discount is opened only after the form has loaded the caller's customer, the
                // record the dialog takes his points from.
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<Customer>(form, "_customer") != null));
                ShopScreen.Click(form, "buttonDiscount_Click");
            });
            // 1,500 earned minus the 1,000 used leaves 500.
            Assert.Equal(500, MypointMgr.SUM_RewardPoint(_dao, phone));
        }

        [Fact]
        public void AnOrderModifiedBelowTheRewardMinimumLosesThePointsItEarned()
        {
            const string phone = "01066667777";
            AppSettings.Default.RD_USE_REWARD_SYSTEM = true;
            AppSettings.Default.RD_REWARD_RATIO = 10;
            AppSettings.Default.RD_REWARD_MIN_MONEY = 10000;
            var order = new Order { ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), CUSTOMER_TEL_NUM = phone, PAYMENT_METHOD = "S", PAYMENT = 15000 };
            // The first charge, with false, earns 10 percent of 15,000, which is 1,500 points.
            Assert.True(new MypointMgr(_dao).ChargeMyPoint(order, false));
            Assert.Equal(1500, MypointMgr.SUM_RewardPoint(_dao, phone));

            // The order is modified to 8,000 won, below the minimum.
            order.PAYMENT = 8000;
            // Charging again with true for 8,000 won, under the 10,000 minimum, returns false.
            Assert.False(new MypointMgr(_dao).ChargeMyPoint(order, true));
            // The 1,500 points earned before are gone and no new ones are added, leaving 0.
            Assert.Equal(0, MypointMgr.SUM_RewardPoint(_dao, phone));
        }

        [Fact]
        public void CloseSendsTheSalesDataToTheProvisionedAddress()
        {
            var bodies = new List<string>();
            var listener = new HttpListener();
            // The port is drawn between 40000 and 49999, as Random.Next excludes its upper bound.
            int port = new Random().Next(40000, 50000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                // Each request is served in turn on this background thread until the listener
                // stops.
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            // Each request's path and body are recorded under the lock, because
                            // the test thread reads the list while this thread adds to it.
                            lock (bodies) bodies.Add(context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
                        }
                        // Every request, whatever its path, gets the same JSON reply with retcode
                        // 1.
                        byte[] reply = Encoding.UTF8.GetBytes("{\"retcode\":1}");
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        // Any failure, including the one a blocked GetContext raises when the
                        // listener is closed, ends the thread.
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            try
            {
                // The provision data is replaced by reflection so that both the acct and
                // sales_data addresses point at the local listener.
                typeof(ProvisionManager).GetProperty("Provision").SetValue(null, ProvisionData.deserializeJson("{\"acct\":\"http://127.0.0.1:" + port + "/acct/\",\"sales_data\":\"http://127.0.0.1:" + port + "\"}"));
                GlobalValue.ProfileData = new ProfileData { id = "shop1", group = new ProfileGroupData { group_id = "g1" } };
                GlobalValue.LoginAuthorization = "token";
                Order order = CashOrder("20261204", 7000, "라면");

                // The send runs synchronously, so the requests are already recorded when it
                // returns 0.
                Assert.Equal(0, new CSalesDataMgr().doSendSalesDataSync(null, out string error));
                lock (bodies)
                {
                    // The upload must have reached the order-data path with this order's number in
                    // its body.
                    Assert.Contains(bodies, b => b.StartsWith("/sales_data/upload_order_data ") && b.Contains(order.ORDER_NO));
                }
            }
            finally
            {
                listener.Close();
                GlobalValue.ProfileData = null;
                // The provision data is reset to its default so later tests do not send to this
                // closed port.
                typeof(ProvisionManager).GetProperty("Provision").SetValue(null, ProvisionData.getDefault());
            }
        }
    }
}
