using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.settings.goods;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The order detail's cancel, its prints, the discount dialog, the waiting number of a re-order and
    /// the printer jobs, through the forms' handlers and the managers they call, on a fresh copy of the template DB.
    /// Printers write to the BXLAPI stand-in's folder (PRINTER_OUTPUT_DIR). HOME must be a temporary directory (test.sh).
    /// </summary>
    public sealed class OrderCancelPrintDiscountTests : IDisposable
    {
        private const string Day = "20261215";
        private readonly DaoBaseCRM _dao;
        private readonly string _printDir = Path.Combine(Path.GetTempPath(), "h18-print-" + Guid.NewGuid().ToString("N"));
        private readonly ShopScreen _screen = new ShopScreen(Day);

        public OrderCancelPrintDiscountTests()
        {
            Environment.SetEnvironmentVariable("PRINTER_OUTPUT_DIR", _printDir);
            Settings.Data.Print.PRINTER_DATA_LIST[0].PRINTER_SELECT_NAME = "BIXOLON SRP-350";
            _dao = new DaoBaseCRM();
        }

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.Goods = null;
            Settings.Data.Print.PRINTER_DATA_LIST[0].PRINTER_SELECT_NAME = CPrinterStatic.PRINTER_NONE;
            Environment.SetEnvironmentVariable("PRINTER_OUTPUT_DIR", null);
        }

        /// <summary>A shop order of the day with one of each goods (된장찌개 at 7,000 won when none are given).</summary>
        private Order saveShopOrder(string status, string paymentMethod, params TGoods[] goods)
        {
            goods = goods.Length > 0 ? goods : new[] { new TGoods { goods_id = "g1", goods_name = "된장찌개", goods_price = 7000 } };
            int amount = goods.Sum(g => g.goods_price);
            var order = new Order
            {
                ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = Day,
                ORDER_TYPE = "S", ORDER_STATUS = status, PAYMENT_METHOD = paymentMethod, CUSTOMER_TEL_NUM = "T1", AMOUNT = amount, PAYMENT = amount,
            };
            Assert.True(_dao.SaveOrderInfor(ref order));
            for (int line = 1; line <= goods.Length; line++)
            {
                TGoods g = goods[line - 1];
                Assert.Equal(0, _dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = "i" + line, GOODS_ID = g.goods_id, NAME = g.goods_name, QUANTITY = 1, PRICE = g.goods_price, AMOUNT = g.goods_price, TOTAL_AMOUNT = g.goods_price, DISPLAY_ORDER = line }));
            }
            return order;
        }

        /// <summary>Waits for the print threads and returns the text of each job file, oldest first.</summary>
        private string[] printed(int jobs)
        {
            for (int i = 0; i < 100 && (!Directory.Exists(_printDir) || Directory.GetFiles(_printDir).Length < jobs); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(300);
            lock (Program.g_PrinterThreadlock)
            {
                return Directory.Exists(_printDir) ? Directory.GetFiles(_printDir).OrderBy(f => f).Select(File.ReadAllText).ToArray() : new string[0];
            }
        }

        [Fact]
        public void DetailCancelOfACashPaidShopOrderCancelsThePaymentAndTheOrder()
        {
            Order order = saveShopOrder("F", "S");
            var cash = new PaymentDetail { ORDER_NO = order.ORDER_NO, ORDER_UUID = order.ORDER_UUID, DEAL_DATE = Day + "120000", APPROVAL_TYPE = 4, APPROVAL_AMOUNT = "7000", DEVICE_NO = "01" };
            Assert.True(_dao.InsertPaymentDetailOutPaymentId(cash, out string paymentId));

            using (var detail = new FormOrderShopDetail(OrderUtils.getOrder(_dao, order.ORDER_NO)))
            {
                ShopScreen.Click(detail, "buttonCancelOrder_Click");
            }

            Assert.Contains("결제 내역을 취소하시겠습니까?", _screen.Dialogs);
            Assert.Empty(_dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO));
            Assert.True(OrderUtils.isCanceledOrder(OrderUtils.getOrder(_dao, order.ORDER_NO)));
        }

        /// <summary>
        /// The kitchen sheet holds the goods whose printer 상품 등록 set to printer 1, not those set to 출력 안함;
        /// the bill holds them all.
        /// </summary>
        [Fact]
        public void DetailPrintsTheKitchenOrderWithTheGoodsOfItsPrinterAndTheBillWithAllGoods()
        {
            using (var goodsSet = new FormSettingGoodsSet(_dao))
            {
                goodsSet.Show();
                GoodsSetTests.RegisterGoods(goodsSet);
            }
            // the goods as FormMain loads them (DoLogIn; 홈 on the settings screen, through doRefreshGoods)
            GoodsUtils.refreshGlobalGoods(_dao);
            Order order = saveShopOrder("S", "S", GlobalValue.Goods.ToArray());

            using (var detail = new FormOrderShopDetail(OrderUtils.getOrder(_dao, order.ORDER_NO)))
            {
                ShopScreen.Click(detail, "buttonPrintOrder_Click");
                Assert.Single(printed(1));
                ShopScreen.Click(detail, "buttonPrintBill_Click");
            }

            string[] jobs = printed(2);
            Assert.Equal(2, jobs.Length);
            Assert.StartsWith("[주방 주문서-매장]", jobs[0]);
            Assert.Contains("라면", jobs[0]);
            Assert.DoesNotContain("콜라", jobs[0]);
            Assert.StartsWith("[고객 주문서]", jobs[1]);
            Assert.Contains("라면", jobs[1]);
            Assert.Contains("콜라", jobs[1]);
        }

        /// <summary>
        /// The same goods list is filtered for each kitchen printer in turn: a side dish linked to goods of printer 2
        /// leaves printer 1's slip and still reaches printer 2's.
        /// </summary>
        [Fact]
        public void EachKitchenPrinterFiltersTheGoodsListWithItsOwnLinkedOptions()
        {
            var goods = new List<TGoods> { new TGoods { goods_id = "k1", goods_name = "비빔밥", goods_pids = "1" }, new TGoods { goods_id = "k2", goods_name = "된장국", goods_pids = "2" } };
            GlobalValue.Goods = goods;
            var orderGoods = new List<V2OrderGoods>
            {
                new V2OrderGoods { GOODS_ID = "k1", NAME = "비빔밥", QUANTITY = 1, options = new List<V2OrderGoodsOption> { new V2OrderGoodsOption { GOODS_OPTION_ID = "o1", NAME = "계란" }, new V2OrderGoodsOption { GOODS_OPTION_ID = "o2", NAME = "된장국", LINK_GOODS_ID = "k2" } } },
            };

            Func<int, string> slip = printNo => string.Join(" ", GoodsUtils.filterPrintOrderGoods(orderGoods, goods, printNo).Select(g => g.NAME + ":" + string.Join(",", g.options.Select(o => o.NAME))));
            Assert.Equal("비빔밥:계란", slip(1));
            Assert.Equal("비빔밥:된장국", slip(2));
        }

        [Fact]
        public void DiscountOfThreeThousandWonIsTakenAndPointsOnAlcoholAreRefused()
        {
            // All 15,000 won are alcohol here (the order screen passes OrderUtils.getAlcoholAmount: the goods and options
            // flagged as alcohol), and points are not taken on alcohol.
            using (var discount = new FormInputDiscount(15000, 15000, 0, "W", 1000, 0))
            {
                discount.onLoad(discount, EventArgs.Empty);
                ShopScreen.Field<TextBox>(discount, "textBoxDiscount").Text = "3000";
                ShopScreen.Click(discount, "buttonOk_Click");
                Assert.Equal(new object[] { DialogResult.OK, "W", 3000, 0 }, new object[] { discount.DialogResult, discount.mDISCOUNT_TYPE, discount.mDiscout, discount.mUsePoint });
            }
            using (var discount = new FormInputDiscount(15000, 15000, 0, "W", 1000, 0))
            {
                discount.onLoad(discount, EventArgs.Empty);
                ShopScreen.Field<TextBox>(discount, "textBoxPoint").Text = "1000";
                ShopScreen.Click(discount, "buttonOk_Click");
                Assert.NotEqual(DialogResult.OK, discount.DialogResult);
            }
        }

        [Fact]
        public void ReOrderFromTheHistoryIsANewOrderWithANewWaitingNumberAndKeepsItsDiscount()
        {
            var first = new Order
            {
                ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = Day, ORDER_TYPE = "D",
                ORDER_STATUS = "F", PAYMENT_STATUS = "inComplete", PAYMENT_METHOD = "S", CUSTOMER_TEL_NUM = "01012345678", AMOUNT = 7000, PAYMENT = 6000, ORDER_DATE = DateTime.Now,
                DISCOUNT_TYPE = "W", DISCOUNT = 1000, DISCOUNT_AMOUNT = 1000,
            };
            Assert.True(_dao.SaveOrderInfor(ref first));
            Assert.Equal(0, _dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = first.ORDER_NO, ORDER_ITEM_ID = "i1", GOODS_ID = "g1", NAME = "된장찌개", QUANTITY = 1, PRICE = 7000, AMOUNT = 7000, TOTAL_AMOUNT = 7000, DISCOUNTED_TOTAL_AMOUNT = 7000, DISPLAY_ORDER = 1 }));

            Order again;
            using (var form = new FormOrder(null, FormOrder.ReceiptOfOrderType.DELIVERY, null, null))
            {
                typeof(FormOrder).GetField("_cidPhoneNumber", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, first.CUSTOMER_TEL_NUM);
                foreach (string box in new[] { "tbAddress1", "tbAddress2", "tbDispAddress1" })
                {
                    ShopScreen.Field<TextBox>(form, box).Text = "테헤란로 152";
                }
                form.SetModifyOrder(OrderUtils.getOrder(_dao, first.ORDER_NO));
                Assert.True((bool)ShopScreen.Call(form, "SaveOrderInfoDelivery"));
                again = _dao.SelectOrderByOrderID(ShopScreen.Field<Order>(form, "_order").ORDER_NO);
            }

            Assert.NotEqual(first.ORDER_NO, again.ORDER_NO);
            Assert.Equal(first.ORDER_WAITING_NO, _dao.SelectOrderByOrderID(first.ORDER_NO).ORDER_WAITING_NO);
            Assert.NotEqual(first.ORDER_WAITING_NO, again.ORDER_WAITING_NO);
            // The first order was completed and paid; the re-order starts as a new, unpaid order.
            Assert.Equal(new object[] { "S", "inBefore" }, new object[] { again.ORDER_STATUS, again.PAYMENT_STATUS });
            // The order's 1,000 won discount is taken off the payment that is saved.
            Assert.Equal(6000, again.PAYMENT);
            Assert.Equal("된장찌개", _dao.V2SelectOrderGoods(again.ORDER_NO).Single().NAME);
        }

        [Fact]
        public void ASecondReleaseOfAPrinterLeavesTheNextJobAndTheCloseSlipEndsItsJobOnce()
        {
            // A released manager is released again by its finalizer while the next job prints.
            var first = new PrinterMgr(EPRINTER_INDEX.INDEX_0);
            Assert.True(first.ConnectPrinter("BIXOLON SRP-350"));
            first.DeInitPrinter();
            var next = new PrinterMgr(EPRINTER_INDEX.INDEX_0);
            Assert.True(next.ConnectPrinter("BIXOLON SRP-350"));
            first.DeInitPrinter();
            next.TestPrint("다음 작업", new List<string> { "인쇄 됩니다" });
            next.DeInitPrinter();
            Assert.Contains("인쇄 됩니다", printed(1).Single());

            // The close slip through the print thread ends each of its jobs once: on BIXOLON the courier slips and the
            // summary are two jobs, and no job is left open for a second end.
            var slip = new CPrintParamDic();
            slip.Add("SalesCloseItem", new SalesCloseItem { SalesDate = Day, Data = new TSalesClose { sales_close_date = Day }, DetailData = new List<TSalesCloseDetail>() });
            slip.Add("SalesCloseDeliverMan", new List<SalesCloseDeliverMan>());
            CPrinterStaticFunction.PrintAtFirstDevcie(EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__SALES_CLOSE_ITEM, slip);
            string[] jobs = printed(3);
            Assert.Equal(3, jobs.Length);
            Assert.Contains(jobs, job => job.Contains(Day.Substring(0, 4)));
        }

        [Fact]
        public void TheCloseReportsTotalsCountTheEasyPaymentLinesListedAboveThem()
        {
            // 정산 보고서 of a day with 10,000 won in cash and 5,000 won by easy payment, both in the shop.
            var report = new SalesCloseEx
            {
                LAST_SALES_CLOSE_DATE = Day, PREV_CREATE_DATE = "2026-12-15 09:00:00", LAST_CREATE_DATE = "2026-12-15 22:00:00",
                TOTAL_COUNT = 2, TOTAL_SALES = 15000, PAYMENT_CASH = 10000, PAYMENT_FINTECH = 5000, SHOP_COUNT = 2, SHOP_CASH = 10000, SHOP_FINTECH = 5000,
            };
            var printer = new PrinterMgr(EPRINTER_INDEX.INDEX_0);
            Assert.True(printer.ConnectPrinter("BIXOLON SRP-350"));
            Assert.True(printer.PrintSalesClose2(report, new List<SalesCloseDeliverMan>()));
            printer.DeInitPrinter();

            string summary = printed(2).Single(job => job.Contains("결제 합계"));
            Assert.Contains(string.Format("결제 합계 : {0,15}원", "15,000"), summary);
            Assert.Contains(string.Format("매     장 : {0,15}원, {1,8}건", "15,000", "2"), summary);
        }
    }
}
