/*
 * Runs data-layer jobs through DaoBaseCRM on the shop DB, which is copied from the template and
 * migrated once per test process. xUnit makes a new instance for each test, so the static
 * migration result lets only the first instance replace the DB file, and every test then shares
 * that one file. For that reason tests use their own sales days and ids. Each instance also starts
 * a UI timer that closes any modal dialog and notes its text, and Dispose fails the test if there
 * were any. Each instance resets the global login, sales close and print mode before it builds the
 * DAO.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The data layer jobs through DaoBaseCRM on the shop DB that Program.Main makes from the template and migrates.
    /// PathUtils.getDbFile() lies under HOME, so HOME must be a temporary directory (test.sh sets one).
    /// </summary>
    public sealed class DataLayerTests : IDisposable
    {
        /// <summary>
        /// Sales day for most orders here, apart from the days other test classes use, so per-day
        /// counts and lookups don't pick up their rows.
        /// </summary>
        private const string Day = "20261214";
        /// <summary>
        /// Null until the first instance has copied and migrated the DB; it then holds the
        /// migration's result code, so later instances skip the copy.
        /// </summary>
        private static int? _firstMigration;
        private static string _firstMessage;
        private readonly DaoBaseCRM _dao;
        /// <summary>
        /// A Windows Forms timer ticks from the message loop, and a modal box runs its own loop, so
        /// the tick still fires while the dialog would otherwise block the test.
        /// </summary>
        private readonly Timer _dialogWatch = new Timer { Interval = 100 };
        /// <summary>
        /// Title and text of each dialog the timer closed; Dispose fails the test unless this is
        /// empty.
        /// </summary>
        private readonly List<string> _dialogs = new List<string>();

        public DataLayerTests()
        {
            // A SQL error shows a modal message box: note its text and close it instead of hanging.
            _dialogWatch.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Forms without a msgbox_text field yield null here, so only their title is
                    // noted.
                    _dialogs.Add(f.Text + " " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                    f.Close();
                }
            };
            _dialogWatch.Start();
            if (_firstMigration == null)
            {
                string dbFile = PathUtils.getDbFile();
                // The copy below overwrites dbFile, so it refuses to run unless the file lies
                // under the temporary path.
                Assert.True(dbFile.StartsWith(Path.GetTempPath()), "HOME must be a temporary directory: the tests replace " + dbFile);
                Directory.CreateDirectory(PathUtils.getContentsPath());
                // As ShopScreen.FreshDb: not under a print thread that an earlier test began.
                lock (Program.g_PrinterThreadlock)
                {
                    // Overwrites any DB left by an earlier run, so migration always starts from
                    // the template.
                    File.Copy(PathUtils.getTemplateDbFile(), dbFile, true);
                }
                // A nonzero code doesn't fail here;
                // TemplateDbMigratesAndASecondStartFindsNothingToDo reports it with the message.
                _firstMigration = new DBMigration().doMigration(out _firstMessage);
            }
            // Set on every instance, because tests change these globals (the day-close test
            // replaces SalesClose).
            GlobalValue.LoginData = new LoginData { device_no = "01" };
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = Day, sales_close_flag = "N" };
            // The close that the day-close test runs then prints nothing.
            Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE = ESALES_CLOSE_PRINT_MODE.NOT_PRINT;
            _dao = new DaoBaseCRM();
        }

        public void Dispose()
        {
            _dialogWatch.Dispose();
            // Checked after the timer is disposed, so no dialog can be added while the list is
            // read.
            Assert.True(_dialogs.Count == 0, string.Join(Environment.NewLine, _dialogs));
        }

        [Fact]
        public void TemplateDbMigratesAndASecondStartFindsNothingToDo()
        {
            // Whichever test ran first did the migration; its code is checked here.
            Assert.True(_firstMigration == 0, _firstMessage);
            // On the already migrated DB a second run must return 0 too.
            Assert.Equal(0, new DBMigration().doMigration(out string message));
        }

        [Fact]
        public void AnOlderDbWithoutTheGoodsTableAndWithPaymentNoMigratesAndKeepsItsPayments()
        {
            // An older shop DB: no t_goods yet, and Payment still keyed by PAYMENT_NO, before the card terminal columns.
            string file = Path.Combine(Path.GetTempPath(), "older-" + Guid.NewGuid().ToString("N") + ".db");
            // A separate copy, so the shared shop DB is left as it is.
            File.Copy(PathUtils.getTemplateDbFile(), file);
            try
            {
                using (SQLiteConnection db = new SQLiteConnection("Data Source=" + file))
                {
                    db.Open();
                    // Rebuilds Payment in the older shape, keyed by PAYMENT_NO, with one row P1 of
                    // 7000.
                    new SQLiteCommand("DROP TABLE `t_goods`; DROP TABLE `Payment`; CREATE TABLE `Payment` (`PAYMENT_NO` VARCHAR(32) NOT NULL, `ORDER_NO` CHAR(14), "
                        + "`PAYMENT_CHANGE_NO` INTEGER, `DEAL_DATE` VARCHAR(16), `APPROVAL_TYPE` INTEGER, `APPROVAL_CHANGE_TYPE` INTEGER, `APPROVAL_NO` VARCHAR(12), "
                        + "`APPROVAL_AMOUNT` VARCHAR(12), `APPROVAL_COMPANY_NAME` VARCHAR(16), `APPROVAL_MONTH` INTEGER, `APPROVAL_CARD_NO` VARCHAR(23), "
                        + "`APPROVAL_CASH_DEAL_SEPARATION` CHAR(1), `APPROVAL_TAX` VARCHAR(12), `CREATE_DATE` Datetime, `UPDATE_DATE` Datetime, "
                        + "`APPROVAL_NONE_TAX_AMOUNT` INTEGER, `APPROVAL_RAW_DATA` BLOB, `APPROVAL_CANCEL_RAW_DATA` BLOB, `FINTECH_TYPE` VARCHAR(16), `FINTECH_TYPE_SUB` VARCHAR(16)); "
                        + "INSERT INTO `Payment` (`PAYMENT_NO`, `ORDER_NO`, `APPROVAL_TYPE`, `APPROVAL_AMOUNT`) VALUES ('P1', '" + Day + "S0001', 1, '7000');", db).ExecuteNonQuery();
                }

                // This constructor migrates the given file instead of the shop DB.
                Assert.Equal(0, new DBMigration(file).doMigration(out string message));

                using (SQLiteConnection db = new SQLiteConnection("Data Source=" + file))
                {
                    db.Open();
                    Assert.Equal(1L, new SQLiteCommand("select count(*) from sqlite_master where type = 'table' and name = 't_goods'", db).ExecuteScalar());
                    // Traced: P1 carries over into PAYMENT_ID, 7000 stays, and the new HANDWRITING
                    // column reads N, giving "P1 7000 N".
                    Assert.Equal("P1 7000 N", new SQLiteCommand("select PAYMENT_ID || ' ' || APPROVAL_AMOUNT || ' ' || HANDWRITING from Payment", db).ExecuteScalar());
                }
            }
            finally
            {
                // Pooled connections can keep the file open; clearing them lets the delete go
                // through.
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        [Fact]
        public void ShopOrderIsSavedWithGoodsHistoryAndPaymentAndReadBack()
        {
            // As the check after the payment shows, the number's first ten characters stay fixed
            // and its last four count up, e.g. ...0003 then ...0004.
            var order = new Order
            {
                ORDER_UUID = Guid.NewGuid().ToString("N"),
                ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"),
                SALES_DATE = Day,
                ORDER_TYPE = "S",
                ORDER_STATUS = "S",
                CUSTOMER_TEL_NUM = "T1",
                AMOUNT = 9000,
                PAYMENT = 9000,
            };
            Assert.True(_dao.SaveOrderInfor(ref order));
            // SaveOrderInfor fills the waiting number on the order it gets by ref.
            Assert.False(string.IsNullOrEmpty(order.ORDER_WAITING_NO));
            var goods = new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = "i1", GOODS_ID = "g1", NAME = "김밥", QUANTITY = 2, PRICE = 4500, AMOUNT = 9000, TOTAL_AMOUNT = 9000, DISPLAY_ORDER = 1 };
            Assert.Equal(0, _dao.V2SaveOrderGoods(goods));
            Assert.True(_dao.V2InsertOrderGoodsHistory(goods, 1) >= 0);
            var payment = new PaymentDetail { ORDER_NO = order.ORDER_NO, ORDER_UUID = order.ORDER_UUID, DEAL_DATE = "20261214120000", APPROVAL_TYPE = 1, APPROVAL_AMOUNT = "9000", DEVICE_NO = "01" };
            // The new payment's id comes back through paymentId and is matched on read-back below.
            Assert.True(_dao.InsertPaymentDetailOutPaymentId(payment, out string paymentId));

            // The next order of the day and device takes the next number.
            Assert.Equal(order.ORDER_NO.Substring(0, 10) + (int.Parse(order.ORDER_NO.Substring(10)) + 1).ToString("D4"), OrderUtils.generateOrderNo(_dao, "S"));
            order.ORDER_MEMO = "덜 맵게";
            // Saved again with the second argument true; the read-back shows the new memo and the
            // earlier phone field.
            Assert.True(_dao.SaveOrderInfor(ref order, true));

            Order read = _dao.SelectOrderByOrderID(order.ORDER_NO);
            // AMOUNT is cast to double so the array compares 9000.0 with 9000.0.
            Assert.Equal(new object[] { 9000.0, "덜 맵게", "T1" }, new object[] { (double)read.AMOUNT, read.ORDER_MEMO, read.CUSTOMER_TEL_NUM });
            var readGoods = _dao.V2SelectOrderGoods(order.ORDER_NO).Single();
            Assert.Equal(new object[] { "김밥", 2 }, new object[] { readGoods.NAME, (int)readGoods.QUANTITY });
            // The payment list without cancels holds exactly this one payment.
            Assert.Equal(paymentId, _dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO).Single().PAYMENT_ID);
        }

        [Fact]
        public void DayCloseFinishesTheUnpaidOrderAndStoresTheTotals()
        {
            const string day = "20261213";
            // Opens the sales close row for the day; the close below finishes it.
            Assert.True(_dao.insertSalesClose(day, 50000) >= 0);
            // An active delivery man, so the close's delivery-man summary has a row to list.
            Assert.True(_dao.InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = "90", EMPLOYEE_NAME = "마감기사", EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
            // doSalesClose runs against the global close row, so it is pointed at this day.
            GlobalValue.SalesClose = _dao.getSalesCloseBySalesCloseDate(day);
            var order = new Order { ORDER_UUID = "u-close", ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = day, ORDER_TYPE = "S", ORDER_STATUS = "S", AMOUNT = 12000, PAYMENT = 12000 };
            Assert.True(_dao.SaveOrderInfor(ref order));
            // The unpaid order, status S, counts as not finished until the close.
            Assert.Equal(1, _dao.getNotFinishedOrderCount(day));

            Assert.Equal(0, SalesUtils.doSalesClose(null, _dao, day, true, "S", out string error));

            Assert.Equal(0, _dao.getNotFinishedOrderCount(day));
            TSalesClose close = _dao.getSalesCloseBySalesCloseDate(day);
            // Traced: one 12000 order gives flag Y, total 12000, count 1.
            Assert.Equal(new object[] { "Y", 12000, 1 }, new object[] { close.sales_close_flag, close.sales_total_amount, close.sales_total_count });
            Assert.Equal(12000, _dao.getSalesCloseDetailBySalesCloseDate(day).Sum(d => d.sales_amount));
            Assert.Contains(_dao.SelectSalesCloseDeliverManSummeryByDate(day), d => d.EMPLOYEE_NAME == "마감기사");
        }

        [Fact]
        public void DeliveryMenAreNumberedInTurnAndAQuitOneLeavesTheActiveList()
        {
            var numbers = new List<string>();
            foreach (string name in new[] { "기사1", "기사2" })
            {
                // SEQ is the next free number; since each insert comes before the next query, the
                // two differ by one, e.g. 7 then 8.
                string no = _dao.SelectData("Manager.SelectMaxEmployeeNo", null)[0]["SEQ"].ToString();
                Assert.True(_dao.InsertDeliveryMan(new DeliveryMan { EMPLOYEE_NO = no, EMPLOYEE_NAME = name, EMPLOYEE_WORK = "Y", EMPLOYEE_TYPE = "E" }));
                numbers.Add(no);
            }
            Assert.Equal(int.Parse(numbers[0]) + 1, int.Parse(numbers[1]));
            // Quitting takes the employee number in a Hashtable, not a DeliveryMan.
            Assert.True(_dao.QuitDeliveryMan(new System.Collections.Hashtable { { "EMPLOYEE_NO", numbers[0] } }));
            var active = _dao.getDeliveryManList().Select(d => d.EMPLOYEE_NAME).ToList();
            Assert.DoesNotContain("기사1", active);
            Assert.Contains("기사2", active);
        }

        [Fact]
        public void CustomerIsRegisteredUpdatedAndFoundByPartOfThePhoneNumber()
        {
            var customer = new Customer { CUSTOMER_TEL_NUM = "01055551234", CUSTOMER_NAME = "홍길동", CUSTOMER_ADDRESS_1 = "서울시" };
            Assert.Equal(0, _dao.insertCustomer(customer));
            customer.CUSTOMER_ADDRESS_2 = "101호";
            Assert.Equal(0, _dao.updateCustomer(customer));

            // The update's added address line is read back by the full number.
            Assert.Equal("101호", _dao.GetCustomerByCustomerTelNum("01055551234").CUSTOMER_ADDRESS_2);
            // The caller search window looks a number up by the digits typed so far.
            Assert.Equal("홍길동", _dao.SelectCustomerByPhoneNo("%5555%").Single().CUSTOMER_NAME);
        }

        [Fact]
        public void FloorAndTablesAreListedAndATableFindsItsOpenOrderAgain()
        {
            // One floor with two tables; listing follows display_order, so 창가 comes before 안쪽.
            Assert.True(_dao.TFloor_InsertData(new TFloor { floor_id = "f1", floor_name = "1층", display_order = 1, floor_rows = 4, floor_cols = 4 }));
            Assert.True(_dao.TTable_InsertData(new TTable { floor_id = "f1", table_id = "t1", table_name = "창가", display_order = 1 }));
            Assert.True(_dao.TTable_InsertData(new TTable { floor_id = "f1", table_id = "t2", table_name = "안쪽", display_order = 2 }));
            Assert.Equal(new[] { "창가", "안쪽" }, _dao.TTable_SelectDataListByFloorId("f1").Select(t => t.table_name));
            Assert.Equal("1층", _dao.TFloor_SelectFloorNameByTableID("t2"));

            // The order carries the table id t2 in CUSTOMER_TEL_NUM, and SelectLastOrderData finds
            // it by that id for the day.
            var order = new Order { ORDER_UUID = "u-t2", ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_STATUS = "S", CUSTOMER_TEL_NUM = "t2" };
            Assert.True(_dao.SaveOrderInfor(ref order));
            Assert.Equal(order.ORDER_NO, _dao.SelectLastOrderData("t2", "S", Day, false, "S").ORDER_NO);
        }

        [Fact]
        public void SyncedGoodsAreListedAndTheCloseClearsASoldOutMark()
        {
            // A goods set, a category under it and one goods item at 4000, which selectGoods reads
            // back by category.
            Assert.True(_dao.insertGoodsSet("s1", "기본", "main", "category", "") >= 0);
            Assert.True(_dao.insertGoodsCategory("s1", "c1", "분식", "", "", 1, "Y") >= 0);
            Assert.True(_dao.insertGoods("c1", "g-soup", "라면", "", "", 4000, "", 1, "N", "Y", "OnSale", "", "", "", "N", "N", "") >= 0);
            Assert.Equal(4000, _dao.selectGoods("c1").Single().goods_price);

            Assert.True(_dao.setGoodsOutOfStock("g-soup", "Y"));
            Assert.Equal("g-soup", _dao.selectGoodsOutOfStock().Single().goods_id);
            // UpdateAllGoodsForSale clears every sold-out mark, so the sold-out list is empty
            // afterwards.
            Assert.True(_dao.UpdateAllGoodsForSale());
            Assert.Empty(_dao.selectGoodsOutOfStock());
        }

        [Fact]
        public void TheFullGoodsResetBeforeAPosSyncTakesTheGoodsOptionsWithTheGoods()
        {
            // One category, one goods item under it and one option on that item, each counted as
            // 1.
            Assert.Equal(0, _dao.V2InsertGoodsCategory("v2c1", "", "분식"));
            Assert.Equal(0, _dao.V2InsertGoods("v2g1", "v2c1", "", "떡볶이", 5000));
            Assert.Equal(0, _dao.V2InsertGoodsOption("v2o1", "v2c1", "", "치즈 추가", 1000, "v2g1"));
            Assert.Equal(new[] { 1, 1, 1 }, new[] { _dao.V2SelectGoodsCategoryCount(), _dao.V2SelectGoodsCount(), _dao.V2SelectGoodsOptionCount() });

            // Resetting only categories also leaves the goods and options counts at 0.
            Assert.Equal(0, _dao.V2ResetGoodsCategory());
            Assert.Equal(new[] { 0, 0, 0 }, new[] { _dao.V2SelectGoodsCategoryCount(), _dao.V2SelectGoodsCount(), _dao.V2SelectGoodsOptionCount() });
        }
    }
}
