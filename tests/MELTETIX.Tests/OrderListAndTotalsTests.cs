/*
 * Saves orders through DaoBaseCRM for a fixed sales day and opens the real order forms on them.
 * Private handlers are called by name, and the tests then read back labels, text boxes and list
 * views. The save helper writes an order with one goods line the way the payment paths write it.
 * orderAgain puts a given set of lines into a FormOrder's private _order and then runs its
 * re-order or option check on them. Popups are answered through the screen's Answer callback,
 * which claims only the popup type a test expects and leaves every other popup alone by returning
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.popup.payment;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The order detail's option lines, a takeout row of the order list, UNPAID of a paid order, the totals
    /// of a re-order and a line of the order screen ordered again (메뉴 주문), through the forms' own handlers
    /// (the dashboard's cash and counts around the close are DashboardTests').
    /// </summary>
    public sealed class OrderListAndTotalsTests : IDisposable
    {
        /// <summary>
        /// The sales day given both to the screen and to every order saved here, so that the forms
        /// and the saved orders are on the same day.
        /// </summary>
        private const string Day = "20261110";
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own screen, and Dispose
        /// releases it.
        /// </summary>
        private readonly ShopScreen _screen = new ShopScreen(Day);
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public void Dispose()
        {
            _screen.Dispose();
        }

        /// <summary>A cash order of the day (a shop order unless a phone number is given), paid or not, with one goods.</summary>
        private Order save(string sub, string tel, int amount, bool paid, V2OrderGoodsOption option = null)
        {
            // ORDER_TYPE becomes D only when the phone starts with 010, so t1 or a string like
            // 0d6c… gives a shop order. A paid order gets status F and PAID equal to the amount;
            // an unpaid one gets status S and PAID 0.
            var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = Day, ORDER_TYPE = tel.StartsWith("010") ? "D" : "S", ORDER_TYPE_SUB = sub,
                ORDER_STATUS = paid ? "F" : "S", PAYMENT_METHOD = "S", CUSTOMER_TEL_NUM = tel, AMOUNT = amount, PAYMENT = amount, PAID = paid ? amount : 0, ORDER_DATE = DateTime.Now };
            // A paid order's payment is written as the payment paths write it.
            Assert.True(_dao.SaveOrderInfor(ref order) && (!paid || _dao.UpdatePaymentInfoToOrder(order)));
            // The goods line has price, amount, total and discounted total all equal to the order
            // amount, so the line adds up to the order's header.
            var goods = new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = "i1", GOODS_ID = "g1", NAME = "Burger", QUANTITY = 1, PRICE = amount, AMOUNT = amount, TOTAL_AMOUNT = amount,
                DISCOUNTED_TOTAL_AMOUNT = amount, DISPLAY_ORDER = 1 };
            if (option != null)
            {
                // The caller builds the option before the order number exists, so the option is
                // tied to the order here.
                option.ORDER_NO = order.ORDER_NO;
                goods.options = new[] { option }.ToList();
            }
            // V2SaveOrderGoods reports success as 0.
            Assert.Equal(0, _dao.V2SaveOrderGoods(goods));
            return order;
        }

        [Fact]
        public void OrderDetailShowsTheOptionLinesOfAGoods()
        {
            // A 9,000 goods with a 1,000 Cheese option; the detail should print the option
            // indented under its goods with a plus.
            Order order = save("T", "0d6c2485e8074a54", 9000, true, new V2OrderGoodsOption { ORDER_ITEM_ID = "i1", GOODS_ID = "g1", GOODS_OPTION_ID = "o1", NAME = "Cheese", QUANTITY = 1, PRICE = 1000, AMOUNT = 1000, DISPLAY_ORDER = 1 });
            using (var detail = new FormOrderShopDetail(order))
            {
                detail.Show();
                // Line endings are turned into CRLF before matching, so the expected two-line text
                // also holds where NewLine is LF.
                Assert.Contains("Burger x 1  9,000\r\n  + Cheese x 1  1,000", ShopScreen.Field<TextBox>(detail, "textBoxOrder").Text.Replace(Environment.NewLine, "\r\n"));
            }
        }

        [Fact]
        public void ATakeoutRowShowsTakeoutNotTheIdItHolds()
        {
            // Sub type T marks takeout. The phone string does not start with 010, so this is a
            // shop order, and the row must show the takeout label rather than that string.
            save("T", "0d6c2485e8074a54", 9000, false);
            GlobalValue.IsLogin = GlobalValue.IsShown = true;
            using (var list = new FormMainOrderList(null, _dao))
            {
                list.Show();
                // Switching to the takeout mode fills the embedded FormMainTogo, whose list is
                // read through its private field; SubItems[3] is the column under test.
                ShopScreen.Click(list, "ChangeModeTogo_ClickDashboard");
                ListView rows = ShopScreen.Field<ListView>(ShopScreen.Field<FormMainTogo>(list, "_formMainTogo"), "listViewOrder");
                Assert.Equal("포장", rows.Items.Cast<ListViewItem>().Single().SubItems[3].Text);
            }
        }

        [Fact]
        public void AnOrderPaidInCashOnItsDetailHasNothingUnpaid()
        {
            Order order = save("", "t1", 6000, false);
            bool asked = false;
            // The first FormPayment queues a cash click with BeginInvoke, so the click runs after
            // the current handler returns. The asked flag keeps a later FormPayment from queuing a
            // second click.
            _screen.Answer = box =>
            {
                if (!(box is FormPayment)) return false;
                // 현금, after the watcher's turn, so that it answers the question 현금 asks.
                if (!asked) box.BeginInvoke((Action)(() => ShopScreen.Click(box, "buttonCash_Click")));
                return asked = true;
            };
            using (var detail = new FormOrderShopDetail(order))
            {
                detail.Show();
                ShopScreen.Click(detail, "buttonPayment_Click");
            }
            // The order is reloaded from the database, so the check sees what the payment path
            // stored: 6,000 paid and 0 unpaid.
            Order paid = OrderUtils.getOrder(_dao, order.ORDER_NO);
            Assert.Equal(new[] { 6000, 0 }, new[] { paid.PAID, paid.UNPAID });
        }

        [Fact]
        public void AnOrderPaidWithTwoCardApprovalsHasBothInItsCardTotal()
        {
            Order order = save("", "t1", 10000, false);
            string paymentId = null;
            // Two card approvals of 6,000 and 4,000 are recorded for a 10,000 order. paymentId
            // keeps only the second approval's id, and that is the id passed on to completion.
            foreach (string amount in new[] { "6000", "4000" })
            {
                var card = new PaymentDetail { ORDER_NO = order.ORDER_NO, ORDER_UUID = order.ORDER_UUID, DEAL_DATE = Day + "120000", APPROVAL_TYPE = (int)EPAYMENT_TYPE.CARD, APPROVAL_AMOUNT = amount, DEVICE_NO = "01" };
                Assert.True(_dao.InsertPaymentDetailOutPaymentId(card, out paymentId));
            }
            // as the payment window completes a payment that is not split
            Assert.True(CPaymentMgr.DoPaymentComplete(_dao, order, paymentId, null, null, false));
            // MPAIDCARD must be 6,000 + 4,000 = 10,000, not only the approval whose id was passed.
            Assert.Equal(10000, OrderUtils.getOrder(_dao, order.ORDER_NO).MPAIDCARD);
        }

        [Fact]
        public void AReorderFromTheCustomersHistoryShowsItsTotalsAtOnce()
        {
            // a paid order of his history: the re-order is a new order, with nothing received yet
            save("", "01012345678", 8000, true);
            // Selecting in the history popup takes the earlier order onto the open screen.
            _screen.Answer = box =>
            {
                if (!(box is FormOrderHistory)) return false;
                ShopScreen.Click(box, "buttonSelect_Click");
                return true;
            };
            using (var tab = new FormOrderTabDelivery())
            {
                tab.SetCID("01012345678");
                tab.Show();
                FormOrder order = (FormOrder)tab.ActiveOrderForm;
                // The form loads after it is shown, so the test polls the private _isShown flag
                // before clicking.
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<bool>(order, "_isShown")));
                ShopScreen.Click(order, "buttonOrderHistory_Click");
                // The totals must read 8,000, due 0 and payment 8,000 straight after the
                // selection, with no other step to refresh them.
                Assert.Equal(new[] { "8,000", "0", "8,000" }, new[] { "labelSummaryTotalAmount", "labelSummaryAmountDue", "labelSummaryPayment" }.Select(l => ShopScreen.Field<Label>(order, l).Text));
            }
        }

        [Fact]
        public void AnOrderWithADiscountedMenuShowsAndTakesTheDiscountedAmountToReceive()
        {
            // a delivery app's order whose menu of 10,000 sells at 9,000
            var app = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = Day, ORDER_TYPE = "D", ORDER_STATUS = "S",
                PAYMENT_METHOD = "S", CUSTOMER_TEL_NUM = "01012345678", AMOUNT = 10000, PAYMENT = 9000, ORDER_DATE = DateTime.Now };
            Assert.True(_dao.SaveOrderInfor(ref app));
            // Only the goods line carries the discount: price 10,000, discounted 9,000.
            Assert.Equal(0, _dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = app.ORDER_NO, ORDER_ITEM_ID = "i1", GOODS_ID = "g1", NAME = "Burger", QUANTITY = 1, PRICE = 10000, AMOUNT = 10000,
                TOTAL_AMOUNT = 10000, DISCOUNTED_AMOUNT = 9000, DISCOUNTED_TOTAL_AMOUNT = 9000, DISPLAY_ORDER = 1 }));
            using (var form = new FormOrder(null, FormOrder.ReceiptOfOrderType.DELIVERY, null, null))
            {
                form.SetModifyOrder(OrderUtils.getOrder(_dao, app.ORDER_NO));
                // Discount label 1,000 = 10,000 − 9,000; both payment labels 9,000; total 10,000.
                Assert.Equal(new[] { "1,000", "9,000", "10,000", "9,000" }, new[] { "labelOrderListDiscount", "labelOrderListPayment", "labelSummaryTotalAmount", "labelSummaryPayment" }.Select(l => ShopScreen.Field<Label>(form, l).Text));
                // 결제 asks the terminal for what the screen shows
                ShopScreen.Call(form, "RecalacPayment");
                // After RecalacPayment, the order's PAYMENT must be the discounted 9,000, not the
                // 10,000 total.
                Assert.Equal(9000, ShopScreen.Field<Order>(form, "_order").PAYMENT);
            }
        }

        /// <summary>
        /// Builds an unsaved line for goods g1 of category c1 at 9,000, quantity 1, with the given
        /// options. calculate() runs on it before any form sees it.
        /// </summary>
        private static V2OrderGoods line(string sub, params V2OrderGoodsOption[] options)
        {
            var goods = new V2OrderGoods { ORDER_ITEM_ID = Guid.NewGuid().ToString("N"), GOODS_ID = "g1", NAME = "Burger", ORDER_TYPE_SUB = sub, QUANTITY = 1, PRICE = 9000,
                goods = new TGoods { goods_id = "g1", goods_category_id = "c1" }, options = options.ToList() };
            goods.calculate();
            return goods;
        }

        private static V2OrderGoodsOption cheese(string required = "N")
        {
            // GOODS_OPTION_REQUIRED is N unless the caller passes Y.
            return new V2OrderGoodsOption { GOODS_ID = "g1", GOODS_OPTION_ID = "o1", GOODS_OPTION_REQUIRED = required, NAME = "Cheese", QUANTITY = 1, PRICE = 1000 };
        }

        /// <summary>
        /// The order screen holding the lines (its menu is the shop's, on which Burger is not), with one of them ordered
        /// again through 메뉴 주문 as its 확인 takes it; the order's lines after it.
        /// </summary>
        private List<V2OrderGoods> orderAgain(V2OrderGoods[] lines, int index, string check = "showOrderMenu")
        {
            // A menu item is seeded so the form has a menu, while Burger stays off it.
            ShopScreen.SeedMenu("생수", 1000, "");
            // The OrderMenu popup's OK is clicked as soon as it opens, so the line is taken as it
            // stands.
            _screen.Answer = box =>
            {
                if (!(box is OrderMenu)) return false;
                ShopScreen.Click(box, "buttonOk_Click");
                return true;
            };
            using (var form = new FormOrder(null, FormOrder.ReceiptOfOrderType.DELIVERY, GlobalValue.OrderDisplayMenus.OrderDisplayCategoryList, null))
            {
                var order = new Order { OrderGoodsList = lines.ToList() };
                // _order is private, so reflection replaces it with an order holding exactly these
                // lines. The list returned afterwards belongs to that same order object.
                typeof(FormOrder).GetField("_order", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, order);
                // showOrderMenu takes the clicked row, whose Tag wraps the chosen line. Any other
                // routine name is called with no arguments.
                if (check == "showOrderMenu") ShopScreen.Call(form, check, new ListViewItem { Tag = new FormOrder.OrderGoodsListItem { OrderGoods = lines[index] } });
                else ShopScreen.Call(form, check);
                return order.OrderGoodsList;
            }
        }

        [Fact]
        public void TheOptionCheckPassesALineWhoseGoodsIsNoLongerOnTheMenu()
        {
            // There is no assertion; the test passes as long as the check returns without
            // throwing.
            orderAgain(new[] { line("", cheese()) }, 0, "changeNotValidOrderGoodsLv");
        }

        [Fact]
        public void ATakeoutLineOrderedAgainWithItsOptionJoinsTheLineWithThatOption()
        {
            V2OrderGoods plain = line("T"), withCheese = line("T", cheese());
            orderAgain(new[] { plain, withCheese }, 1);
            // The plain line stays at 1 and the cheese line goes to 2, so the line ordered again
            // joins only the line with matching options.
            Assert.Equal(new[] { 1, 2 }, new[] { plain.QUANTITY, withCheese.QUANTITY });
        }

        [Fact]
        public void ADutchPayLineOrderedAgainIsAddedAsALineOfItsOwn()
        {
            V2OrderGoods dutch = line("", cheese("Y"));
            // A dutch pay line with a required option.
            dutch.ORDER_TYPE = TGoods.EOrderType.dutch_pay.ToString();
            List<V2OrderGoods> lines = orderAgain(new[] { dutch }, 0);
            // Two lines, each with cheese at quantity 1, rather than one line of 2.
            Assert.Equal(new[] { 1, 1 }, lines.Select(g => g.options.Single().QUANTITY));
        }
    }
}
