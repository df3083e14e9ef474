/*
 * Saves six orders of one day straight through the DAO, opens the main order list on them, and
 * checks each channel tab's counts and the tels listed in the delivery and takeout rows. The type,
 * sub type and status of each order decide which tab counts it and whether it is still in
 * progress.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.ui.main;
using QUADARIO.CydeNia.App.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The order list of the main window by channel: the tab counts for table, takeout and delivery orders, and the
    /// rows of the delivery and takeout tabs.
    /// </summary>
    public sealed class OrderListTests : IDisposable
    {
        private const string Day = "20261103";
        private readonly ShopScreen _screen = new ShopScreen(Day);

        public void Dispose()
        {
            _screen.Dispose();
        }

        [Fact]
        public void TheTabsCountTheDaysOrdersOfEachChannelAndListTheirOwn()
        {
            var dao = new DaoBaseCRM();
            // The tuples are type, sub type, status and tel: two S orders (one of them F), one D
            // order with sub T, and three D orders with no sub type, one of which has status C.
            foreach (var (type, sub, status, tel) in new[] { ("S", "", "S", "t1"), ("S", "", "F", "t2"), ("D", "T", "S", "01011110001"), ("D", "", "S", "01022220001"), ("D", "", "S", "01022220002"), ("D", "", "C", "01022220003") })
            {
                var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(dao, type), SALES_DATE = Day, ORDER_TYPE = type, ORDER_TYPE_SUB = sub, ORDER_STATUS = status, PAYMENT_METHOD = "S", CUSTOMER_TEL_NUM = tel, AMOUNT = 10000, PAYMENT = 10000, ORDER_DATE = DateTime.Now };
                Assert.True(dao.SaveOrderInfor(ref order));
            }
            // A cancelled order counts in no tab; the figure in brackets is the orders still in progress.
            GlobalValue.IsLogin = GlobalValue.IsShown = true;

            using (var list = new FormMainOrderList(null, dao))
            {
                list.Show();
                ShopScreen.Click(list, "ChangeModeDelivery_ClickDashboard");
                // Traced: All is 6 less the C order, which is 5; the F order is done, so 4 are
                // open. Table counts the two S orders with 1 open. Togo counts the D order with
                // sub T. Delivery counts the two remaining D orders.
                Assert.Equal(new[] { "5(4)", "2(1)", "1(1)", "2(2)" }, new[] { "All", "Table", "Togo", "Delivery" }.Select(tab => ShopScreen.Field<ColorButton2Line>(list, "buttonOrderMode" + tab).Text2));
                // An 11-digit tel is shown split 3-4-4 with dashes; the rows are sorted because
                // their order is not asserted.
                Assert.Equal(new[] { "010-2222-0001", "010-2222-0002" }, column(ShopScreen.Field<ListView>(list, "listViewOrderDelivery"), 2).OrderBy(t => t));

                ShopScreen.Click(list, "ChangeModeTogo_ClickDashboard");
                Assert.Equal(new[] { "010-1111-0001" }, column(ShopScreen.Field<ListView>(ShopScreen.Field<FormMainTogo>(list, "_formMainTogo"), "listViewOrder"), 3));
            }
        }

        /// <summary>
        /// Returns one subitem column's text for every row, in list order; an index past a row's
        /// subitems throws.
        /// </summary>
        private static string[] column(ListView view, int index)
        {
            return view.Items.Cast<ListViewItem>().Select(i => i.SubItems[index].Text).ToArray();
        }
    }
}
