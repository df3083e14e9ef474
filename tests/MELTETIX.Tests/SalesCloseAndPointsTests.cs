using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.SalesData;
using MELTETIX.ModooPos.App.ui.popup.payment;
using MELTETIX.ModooPos.App.ui.sales.detail;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;
using AppSettings = MELTETIX.ModooPos.App.Properties.Settings;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Day close, sales history, cash drawer, points and the sales-data upload through the program's own code, on the
    /// shop DB made from the template (HOME is a temporary directory, as test.sh sets it).
    /// </summary>
    public sealed class SalesCloseAndPointsTests : IDisposable
    {
        private static bool _migrated;
        private readonly DaoBaseCRM _dao;
        private readonly System.Windows.Forms.Timer _dialogWatch = new System.Windows.Forms.Timer { Interval = 100 };
        // A message box or receipt dialog is closed; the wait dialog of a job closes itself.
        private Action<Form> _onDialog = f => { if (!(f is QUADARIO.CydeNia.App.FormWaitJob)) f.Close(); };

        public SalesCloseAndPointsTests()
        {
            if (!_migrated)
            {
                ShopScreen.FreshDb();
                _migrated = true;
            }
            _dialogWatch.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => _onDialog(f));
            _dialogWatch.Start();
            GlobalValue.LoginData = new LoginData { device_no = "01" };
            Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE = ESALES_CLOSE_PRINT_MODE.NOT_PRINT;
            _dao = new DaoBaseCRM();
        }

        public void Dispose()
        {
            _dialogWatch.Dispose();
        }

        private Order CashOrder(string day, int amount, string goodsName)
        {
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = day, sales_close_flag = "N" };
            var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = day, ORDER_TYPE = "S", ORDER_STATUS = "F", PAYMENT_METHOD = "S", AMOUNT = amount, PAYMENT = amount, PAID = amount };
            Assert.True(_dao.SaveOrderInfor(ref order));
            Assert.True(_dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = Guid.NewGuid().ToString("N"), GOODS_ID = "g1", DISPLAY_ORDER = 1, NAME = goodsName, QUANTITY = 1, PRICE = amount, AMOUNT = amount, TOTAL_AMOUNT = amount }) >= 0);
            return order;
        }

        [Fact]
        public void CloseReportPrintsTheOpenDayAndTheCloseKeepsTheOpeningCash()
        {
            const string day = "20261201";
            Assert.True(_dao.insertSalesClose(day, 50000) >= 0);
            Assert.Equal(0, VaultCashUtils.addRegistration(_dao, day, "", 50000, "영업 시작"));
            foreach (int amount in new[] { 15000, 8000 })
            {
                Assert.Equal(0, VaultCashUtils.addCashSalesRegistration(_dao, CashOrder(day, amount, "김밥"), ""));
            }

            // 정산서 인쇄 before the close prints the day's figures so far.
            var report = (SalesCloseItem)typeof(SalesClosePrint).GetField("_salesClose", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new SalesClosePrint(null, day));
            Assert.Equal(new[] { 23000, 2 }, new[] { report.Data.sales_amount, report.Data.sales_cash_count });

            GlobalValue.SalesClose = _dao.getSalesCloseBySalesCloseDate(day);
            Assert.Equal(0, SalesUtils.doSalesClose(null, _dao, day, true, "S", out string error));
            TSalesClose close = _dao.getSalesCloseBySalesCloseDate(day);
            Assert.Equal(new[] { 50000, 73000 }, new[] { close.sales_vault_cash_open, close.sales_vault_cash_close });
        }

        [Fact]
        public void SalesHistoryListsEachOrdersGoods()
        {
            const string day = "20261202";
            CashOrder(day, 9000, "비빔밥");
            using (var form = new FormSalesDetailDayAll())
            {
                form.GetType().GetField("_initialized", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                ((DateTimePicker)form.GetType().GetField("dateTimePickerOrderDate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Value = new DateTime(2026, 12, 2);
                form.GetType().GetMethod("fillOrderList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var list = (ListView)form.GetType().GetField("listViewOrder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Contains("비빔밥", list.Items.Cast<ListViewItem>().Single().SubItems[4].Text);
            }
        }

        [Fact]
        public void DrawerButtonOpensWheneverTheDrawerIsInUse()
        {
            Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD = true;
            Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT = false;
            try
            {
                Assert.True(CExchangeBoxMgr.Check_ExchangeBoxProptery(EExchangeBoxOpen_PaymentType.FORCE));
                Assert.False(CExchangeBoxMgr.Check_ExchangeBoxProptery(EExchangeBoxOpen_PaymentType.PAYMENT_CASH));
            }
            finally
            {
                Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD = false;
            }
        }

        [Fact]
        public void ShopPaymentWithAPointsPhoneEarnsPointsThatTheNextOrderUses()
        {
            const string phone = "01077778888";
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = "20261203", sales_close_flag = "N" };
            AppSettings.Default.RD_USE_REWARD_SYSTEM = true;
            AppSettings.Default.RD_REWARD_TARGET_S = true;
            AppSettings.Default.RD_REWARD_RATIO = 10;
            _onDialog = f =>
            {
                if (f is FormPaymentSelect select)
                {
                    ((TextBox)typeof(FormPaymentSelect).GetField("textBoxPointPhone", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(select)).Text = phone;
                    ((Button)typeof(FormPaymentSelect).GetField("buttonCash", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(select)).PerformClick();
                }
                else if (!(f is QUADARIO.CydeNia.App.FormWaitJob))
                {
                    f.Close();
                }
            };
            try
            {
                var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = "20261203", ORDER_TYPE = "S", ORDER_STATUS = "S", AMOUNT = 15000, PAYMENT = 15000 };
                Assert.True(_dao.SaveOrderInfor(ref order));
                Assert.True(CPaymentMgr.DoPaymentLocalComplete(_dao, order, null, false));
                Assert.Equal(1500, MypointMgr.SUM_RewardPoint(_dao, phone));

                // The next order of the customer uses 1,000 of them (FormOrder's save); points are usable up to the
                // payment less its alcohol, and goods that are not alcohol count none.
                Assert.Equal(0, OrderUtils.getAlcoholAmount(new List<V2OrderGoods> { new V2OrderGoods { AMOUNT = 15000, goods = new TGoods { goods_alcohol_flag = "N" } } }));
                var next = new Order { ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), CUSTOMER_TEL_NUM = phone, MPAIDPOINT = 1000 };
                Assert.True(new MypointMgr(_dao).UseMyPoint(next));
                Assert.Equal(500, MypointMgr.SUM_RewardPoint(_dao, phone));
            }
            finally
            {
                AppSettings.Default.Reload();
            }
        }

        [Fact]
        public void CloseSendsTheSalesDataToTheProvisionedAddress()
        {
            var bodies = new List<string>();
            var listener = new HttpListener();
            int port = new Random().Next(40000, 50000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            lock (bodies) bodies.Add(context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
                        }
                        byte[] reply = Encoding.UTF8.GetBytes("{\"retcode\":1}");
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            try
            {
                typeof(ProvisionManager).GetProperty("Provision").SetValue(null, ProvisionData.deserializeJson("{\"acct\":\"http://127.0.0.1:" + port + "/acct/\",\"sales_data\":\"http://127.0.0.1:" + port + "\"}"));
                GlobalValue.ProfileData = new ProfileData { id = "shop1", group = new ProfileGroupData { group_id = "g1" } };
                GlobalValue.LoginAuthorization = "token";
                Order order = CashOrder("20261204", 7000, "라면");

                Assert.Equal(0, new CSalesDataMgr().doSendSalesDataSync(null, out string error));
                lock (bodies)
                {
                    Assert.Contains(bodies, b => b.StartsWith("/sales_data/upload_order_data ") && b.Contains(order.ORDER_NO));
                }
            }
            finally
            {
                listener.Close();
                GlobalValue.ProfileData = null;
                typeof(ProvisionManager).GetProperty("Provision").SetValue(null, ProvisionData.getDefault());
            }
        }
    }
}
