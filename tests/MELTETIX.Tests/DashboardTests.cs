using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui;
using QUADARIO.CydeNia.App.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The dashboard's figures as its Load handler fills them from the shop DB (HOME is a temporary directory, test.sh),
    /// and again after the close (its cash is the paid cash, its counts follow the close).
    /// </summary>
    public sealed class DashboardTests
    {
        // A sales day of its own, so orders of the other tests in the same DB don't count.
        private const string Day = "20261101";

        [Fact]
        public void DashboardShowsTheDaysPaidCashAndOrderCounts_AndNothingAfterTheClose()
        {
            using (new ShopScreen(Day))
            {
                var dao = new DaoBaseCRM();
                Assert.True(dao.insertSalesClose(Day, 0) >= 0);
                var table = new Order { ORDER_UUID = "u-dash-1", ORDER_NO = OrderUtils.generateOrderNo(dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_STATUS = "F", PAYMENT_METHOD = "S", AMOUNT = 15000, PAYMENT = 15000, PAID = 15000 };
                Assert.True(dao.SaveOrderInfor(ref table) && dao.UpdatePaymentInfoToOrder(table));
                var togo = new Order { ORDER_UUID = "u-dash-2", ORDER_NO = OrderUtils.generateOrderNo(dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_TYPE_SUB = "T", ORDER_STATUS = "F", PAYMENT_METHOD = "S", AMOUNT = 8000, PAYMENT = 8000, PAID = 8000 };
                Assert.True(dao.SaveOrderInfor(ref togo) && dao.UpdatePaymentInfoToOrder(togo));
                // a table order not paid yet: counted, but not in the cash
                var unpaid = new Order { ORDER_UUID = "u-dash-3", ORDER_NO = OrderUtils.generateOrderNo(dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_STATUS = "S", PAYMENT_METHOD = "S", AMOUNT = 6000, PAYMENT = 6000 };
                Assert.True(dao.SaveOrderInfor(ref unpaid));

                using (var dashboard = new FormDashboard())
                {
                    dashboard.Show();
                    Assert.Equal(new[] { "23,000", "0", "2", "1", "0" },
                        new[] { text(dashboard, "labelSalesCash"), text(dashboard, "labelSalesCard"), text(dashboard, "labelOrderShopCount"), text(dashboard, "labelOrderTogoCount"), text(dashboard, "labelOrderDeliveryCount") });
                    Assert.Equal("영업 종료", text(dashboard, "buttonStoreClose"));

                    // The close as its 정산 runs it (FormSalesCloseDetail), then the dashboard's 영업 종료 handler.
                    Assert.Equal(0, SalesUtils.doSalesClose(null, dao, Day, true, "S", out string error));
                    ShopScreen.Click(dashboard, "buttonStoreClose_Click");
                    Assert.Equal(new[] { "0", "0", "0" }, new[] { text(dashboard, "labelSalesCash"), text(dashboard, "labelOrderShopCount"), text(dashboard, "labelOrderTogoCount") });
                }
            }
        }

        private static string text(Form form, string name)
        {
            return ((Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
        }
    }
}
