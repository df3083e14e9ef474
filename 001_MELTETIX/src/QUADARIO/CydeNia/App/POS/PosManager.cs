/*
 * Bridges the local database with an external point-of-sale system: it loads the POS connection,
 * pulls goods from the POS into local storage, registers single goods on both sides, and pushes
 * sales and daily close figures to the POS. Call initialize first, because most other methods go
 * through POSInterworking and POS, which stay null until then. Every method that touches the
 * database or the POS first checks mForm.InvokeRequired and re-runs itself on the form's UI thread
 * through a matching private delegate. Results are int codes where 0 or more means success, each
 * failure point has its own negative value, and -99 means an exception was caught.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App.POS
{
    /// <summary>
    /// Holds one DAO and one POS binding per form; the public methods are the entry points, and the
    /// private V1/V2 helpers do the database work for them.
    /// </summary>
    public class PosManager
    {

        /// <summary>
        /// Owner form: it is both the Invoke target for marshalling calls to the UI thread and the
        /// owner of the modal wait dialog.
        /// </summary>
        private Form mForm;
        /// <summary>
        /// Created once in the constructor and shared by every database call in this class,
        /// including the POS calls that take it as an argument.
        /// </summary>
        private DaoBaseCRM mDao;
        private const int SALSES_CLOSE_BASE_TIME = 12;

        /// <summary>
        /// The three file paths below all sit inside this log directory.
        /// </summary>
        public const string LOG_DIR = @"c:\Garrilio\Log";
        public const string PATH_GOODS_LIST = @"c:\Garrilio\Log\goodsList.xml";
        public const string PATH_GOODS_PRINTER = @"c:\Garrilio\Log\goodsPrinter.xml";
        public const string PATH_GOODS_PRINTER_JSON = @"c:\Garrilio\Log\goodsPrinter.json";


        /// <summary>
        /// Loaded connection settings; its shop id is what getShopId returns and what the POS calls
        /// receive.
        /// </summary>
        public PosInterworking POSInterworking { get; protected set; }
        /// <summary>
        /// Active POS adapter, chosen by initialize from the configured interworking type.
        /// </summary>
        public IPosInterface POS { get; protected set; }



        /// <summary>
        /// Leaves both POS properties null so that callers must run initialize before any
        /// POS-dependent call succeeds.
        /// </summary>
        public PosManager(Form form)
        {
            mForm = form;
            mDao = new DaoBaseCRM();
            POSInterworking = null;
            POS = null;
        }


        /// <summary>
        /// Picks the POS adapter from the global interworking setting: -1 when nothing is
        /// configured, -10 when loading the connection fails, -20 for an unrecognised type, 0 on
        /// success and -99 on an exception.
        /// </summary>
        public int initialize()
        {
            try
            {
                // A null setting means no POS link is configured, so the properties stay null.
                if (MELTETIX.ModooPos.App.Program.gPosInterworking == null)
                {
                    return -1;
                }
                else if (String.Compare(MELTETIX.ModooPos.App.Program.gPosInterworking, "astems", true) == 0)
                {
                    // The comparison above ignores case, so "ASTEMS" or "Astems" also reach this
                    // branch.
                    POSInterworking = Astems.Interworking.load();
                    if (POSInterworking == null)
                        return -10;
                    // The adapter is bound to the loaded shop id, so the connection must be loaded
                    // before it is created.
                    POS = new Astems.AstemsManager(POSInterworking.shop.id);
                    return (POS == null) ? -10 : 0;
                }
                else
                {
                    // Any value other than "astems" is treated as unsupported and leaves POS null.
                    return -20;
                }
                
                
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Returns null instead of throwing when initialize has not run or failed, because reading
        /// shop through a null POSInterworking throws and that exception is swallowed here.
        /// </summary>
        public string getShopId()
        {
            try
            {
                return POSInterworking.shop.id;
            }
            catch (Exception)
            {
            }
            return null;
        }


        /// <summary>
        /// Chooses the date a sale is reported under. For ORDER_TYPE "S" (any case) it uses
        /// ORDER_DATE when that is set past DateTime.MinValue and otherwise parses the SORDER_DATE
        /// string; other types use ORDER_DATE as it is.
        /// </summary>
        public DateTime getSalesDate(Order order)
        {
            try
            {
                // A null order or ORDER_TYPE throws here or in the compare, and the catch below
                // turns that into the current time.
                if (String.Compare(order.ORDER_TYPE, "S", true) == 0)
                {
                    if (order.ORDER_DATE > DateTime.MinValue) {
                        return order.ORDER_DATE;
                    }
                    return System.DateTime.Parse(order.SORDER_DATE);
                }
                else
                {
                    return order.ORDER_DATE;
                }
            }
            catch (Exception)
            {
            }
            // Fallback for any failure, including an SORDER_DATE that DateTime.Parse cannot read.
            return System.DateTime.Now;
        }


        /// <summary>
        /// Cuts a list into consecutive chunks of splitRange items, keeping the order. For example,
        /// 150 items with a range of 70 give chunks of 70, 70 and 10. It returns null for a null
        /// source or a range of 0, because the exception is caught.
        /// </summary>
        public List<List<T>> split<T>(List<T> source, int splitRange)
        {
            try
            {
                // Integer division of each element's index groups neighbours together: indexes 0
                // to 69 map to key 0, 70 to 139 map to key 1, and so on.
                return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / splitRange)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
            }
            catch (Exception)
            {
            }
            return null;
        }



        /// <summary>
        /// Asks the DAO for the highest existing goods code in the given large and optional middle
        /// category; returns null when the lookup throws.
        /// </summary>
        public string lastMyBellGoodsCode(string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M = null)
        {
            try
            {
                string GOODS_CODE = mDao.GetGoodsLastCode(GOODS_GUBUN_CODE_L, GOODS_GUBUN_CODE_M);
                return GOODS_CODE;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Builds the next goods code by adding one to the last code and formatting it as three
        /// zero-padded three-digit groups; returns null if the last code is not numeric.
        /// </summary>
        public string nextMyBellGoodsCode(string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M = null)
        {
            try
            {
                string LastGoodsCode = lastMyBellGoodsCode(GOODS_GUBUN_CODE_L, GOODS_GUBUN_CODE_M);
                if (string.IsNullOrEmpty(LastGoodsCode))
                {
                    // The first code in an empty category is the large-category code followed by
                    // "001001".
                    return (GOODS_GUBUN_CODE_L + "001001");
                }
                // Leading zeros are dropped by the number conversion, so "001001999" becomes
                // 1001999 and then 1002000.
                int nextCode = Convert.ToInt32(LastGoodsCode.Trim()) + 1;
                int sl = nextCode % 1000;
                int sm1 = (nextCode / 1000) % 1000;
                int sm = (nextCode / 1000000) % 1000;
                // Carrying into the middle group has already happened through the +1, so a low
                // group of 000 is bumped to 001: 1002000 gives sl=0 to 1, sm1=2, sm=1, which is
                // "001002001".
                if (sl == 0)
                {
                    sl = 1;
                }
                string strSM = sm.ToString("D3");
                string strSM1 = sm1.ToString("D3");
                string strSl = sl.ToString("D3");
                // Each group is formatted with D3, so the result is always nine digits; any part
                // of the number above 999,999,999 is dropped by the final % 1000.
                string strGOODS_CODE = strSM + strSM1 + strSl;
                return strGOODS_CODE;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the DAO's next display order index for the category, or -99 when the query
        /// throws.
        /// </summary>
        public int nextMyBellGoodsOrderIdx(string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M = null)
        {
            try
            {
                int ORDER_IDX = mDao.GetNextGoodsOrderIdx(GOODS_GUBUN_CODE_L, GOODS_GUBUN_CODE_M);
                return ORDER_IDX;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// The delegate types below mirror the private method signatures exactly, which is what
        /// lets Control.Invoke re-run each method with the same boxed arguments on the UI thread.
        /// </summary>
        private delegate int registerMyBellGoodsDelegateV1(string GOODS_CODE, string GOODS_NAME, long GOODS_AMOUNT, int ORDER_IDX, string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M, string GOODS_GUBUN_CODE_S, string RELATION_CODE);
        private delegate int registerMyBellGoodsDelegateV2(string GOODS_ID, string CATEGORY_ID, string SHOP_ID, string GOODS_NAME,  int GOODS_PRICE, bool GOODS_DISCOUNT = false, string GOODS_PIDS = "", string GOODS_ADD_TAXATION = "Y", string GOODS_MARKET_PRICE = "N", bool GOODS_TOGO_DELIVERY = true, int DISPLAY_ORDER = 0, string RELATION_CODE = null, string USE_YN = "Y");
        private delegate int registerMyBellGoodsBulkDelegateV1(List<Goods> listGoods);
        private delegate int registerMyBellGoodsBulkDelegateV2(List<V2Goods> v2GoodsList);

        /// <summary>
        /// Inserts one goods row into the legacy table through the "Manager.AddGoodsItem2"
        /// statement with the discount fixed at 0; returns 0 when the DAO reports success, -10 when
        /// it reports failure, -99 on an exception.
        /// </summary>
        private int registerMyBellGoodsV1(string GOODS_CODE, string GOODS_NAME, long GOODS_AMOUNT, int ORDER_IDX, string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M, string GOODS_GUBUN_CODE_S, string RELATION_CODE)
        {
            try
            {
                // Invoke blocks until the UI thread has run the call and returns its result as an
                // object, which is unboxed back to int.
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new registerMyBellGoodsDelegateV1(registerMyBellGoodsV1), GOODS_CODE, GOODS_NAME, GOODS_AMOUNT, ORDER_IDX, GOODS_GUBUN_CODE_L, GOODS_GUBUN_CODE_M, GOODS_GUBUN_CODE_S, RELATION_CODE);
                }
                // Keys must match the parameter names the mapped statement expects; a Hashtable
                // throws on a duplicate key, so each key is added exactly once.
                Hashtable insertParams = new Hashtable();
                insertParams.Add("GOODS_CODE", GOODS_CODE);
                insertParams.Add("GOODS_NAME", GOODS_NAME);
                insertParams.Add("GOODS_DISCOUNT", 0);
                insertParams.Add("GOODS_AMOUNT", GOODS_AMOUNT);
                insertParams.Add("ORDER_IDX", ORDER_IDX);
                insertParams.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L);
                insertParams.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M);
                insertParams.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S);
                insertParams.Add("RELATION_CODE", RELATION_CODE);
                // Statement id as known to the DAO's mapper.
                bool res = mDao.InsertData("Manager.AddGoodsItem2", insertParams);
                return (res? 0 : -10);
            }
            catch (Exception)
            {
            }
            return -99;
        }
        /// <summary>
        /// Inserts one goods row into the V2 table and returns the DAO's own result code; returns
        /// -2 if the POS yields no goods category, and -99 on an exception, including a POS that is
        /// not initialized.
        /// </summary>
        private int registerMyBellGoodsV2(string GOODS_ID, string CATEGORY_ID, string SHOP_ID, string GOODS_NAME,  int GOODS_PRICE, bool GOODS_DISCOUNT = false, string GOODS_PIDS = "", string GOODS_ADD_TAXATION = "Y", string GOODS_MARKET_PRICE = "N", bool GOODS_TOGO_DELIVERY = true, int DISPLAY_ORDER = 0, string RELATION_CODE = null, string USE_YN = "Y")
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new registerMyBellGoodsDelegateV2(registerMyBellGoodsV2), GOODS_ID, CATEGORY_ID, SHOP_ID, GOODS_NAME, GOODS_PRICE, GOODS_DISCOUNT, GOODS_PIDS, GOODS_ADD_TAXATION, GOODS_MARKET_PRICE, GOODS_TOGO_DELIVERY, DISPLAY_ORDER, RELATION_CODE, USE_YN);
                }
                // Only whether the category is null is used here; a null result stops the insert
                // before anything is written.
                V2GoodsCategory v2GoodsCategory = POS.getGoodsCategory(mDao, "", true);
                if (v2GoodsCategory == null)
                {
                    return -2;
                }
                // The default values from the signature (taxation "Y", market price "N", to-go
                // delivery true, use "Y") arrive here unchanged unless the caller overrides them.
                int res = mDao.V2InsertGoods(GOODS_ID, CATEGORY_ID, SHOP_ID, GOODS_NAME, GOODS_PRICE, GOODS_DISCOUNT, GOODS_PIDS, GOODS_ADD_TAXATION, GOODS_MARKET_PRICE, GOODS_TOGO_DELIVERY, DISPLAY_ORDER, RELATION_CODE, USE_YN);
                return res;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Writes legacy goods in chunks of 70 through the bulk statement and returns 0 once every
        /// chunk has been sent; a failure in any chunk throws, earlier chunks stay written, and the
        /// method returns -99.
        /// </summary>
        private int registerMyBellGoodsBulkV1(List<Goods> listGoods)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new registerMyBellGoodsBulkDelegateV1(registerMyBellGoodsBulkV1), listGoods);
                }

                // Chunk size for each bulk insert call, so 150 goods make three calls.
                int SIZE = 70;
                List<List<Goods>> goodsSplit = split<Goods>(listGoods, SIZE);
                foreach(List<Goods> subGoodsList in goodsSplit)
                {
                    // The insert goes straight to the mapper, so its result is not checked; only
                    // an exception counts as failure.
                    mDao.mSqlMapper.Insert("Manager.AddGoodsItemBulk", subGoodsList);
                }

                return 0;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// V2 counterpart of the bulk insert: it checks that the POS returns a category (-2 if
        /// not), then inserts in chunks of 70 with the V2 statement.
        /// </summary>
        private int registerMyBellGoodsBulkV2(List<V2Goods> v2GoodsList)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new registerMyBellGoodsBulkDelegateV2(registerMyBellGoodsBulkV2), v2GoodsList);
                }

                // Same category check as the single V2 insert, so a missing category stops the
                // whole batch before any row is written.
                V2GoodsCategory v2GoodsCategory = POS.getGoodsCategory(mDao, "", true);
                if (v2GoodsCategory == null)
                {
                    return -2;
                }
                // A null list makes split return null, and the foreach then throws, which ends in
                // -99.
                int SIZE = 70;
                List<List<V2Goods>> goodsSplit = split<V2Goods>(v2GoodsList, SIZE);
                foreach (List<V2Goods> subGoodsList in goodsSplit)
                {
                    mDao.mSqlMapper.Insert("V2Goods.AddGoodsItemBulk", subGoodsList);
                }

                return 0;
            }
            catch (Exception)
            {
            }
            return -99;
        }


        /// <summary>
        /// Overload that unpacks a legacy Goods object into the field-based insert; that insert
        /// handles the UI-thread marshalling.
        /// </summary>
        private int registerMyBellGoodsV1(Goods goods)
        {
            try
            {
                return registerMyBellGoodsV1(goods.GOODS_CODE, goods.GOODS_NAME, goods.GOODS_AMOUNT, goods.ORDER_IDX, goods.GOODS_GUBUN_CODE_L, goods.GOODS_GUBUN_CODE_M, goods.GOODS_GUBUN_CODE_S, goods.RELATION_CODE);
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Overload that unpacks a V2Goods object, carrying over every field including the printer
        /// ids and display order, into the field-based V2 insert.
        /// </summary>
        private int registerMyBellGoodsV2(V2Goods v2Goods)
        {
            try
            {
                return registerMyBellGoodsV2(v2Goods.GOODS_ID, v2Goods.CATEGORY_ID, v2Goods.SHOP_ID, v2Goods.GOODS_NAME,  v2Goods.GOODS_PRICE, v2Goods.GOODS_DISCOUNT, v2Goods.GOODS_PIDS, v2Goods.GOODS_ADD_TAXATION, v2Goods.GOODS_MARKET_PRICE, v2Goods.GOODS_TOGO_DELIVERY, v2Goods.DISPLAY_ORDER, v2Goods.RELATION_CODE, v2Goods.USE_YN);
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Delegates for the clear-and-refill methods; their default clear value matches the
        /// methods' own signatures.
        /// </summary>
        private delegate int invalidateFillMopoGoodsMyBellGoodsDelegateV1(List<Goods> listGoods, bool clear = true);
        private delegate int invalidateFillMopoGoodsMyBellGoodsDelegateV2(List<V2Goods> v2GoodsList, bool clear = true);

        /// <summary>
        /// Replaces legacy goods: when clear is true it deletes existing goods first and returns -1
        /// if the delete reports a negative result; otherwise it returns the bulk insert's result.
        /// </summary>
        private int invalidateFillMopoGoodsV1(List<Goods> listGoods, bool clear = true)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new invalidateFillMopoGoodsMyBellGoodsDelegateV1(invalidateFillMopoGoodsV1), listGoods, clear);
                }


                // With clear false the new rows are added on top of what is already stored.
                if (clear)
                {
                    int res = mDao.DeleteGoods(null);
                    if (res < 0)
                    {
                        return -1;
                    }
                }
                // The delete and the inserts are separate DAO calls, so a failed insert after a
                // successful delete leaves the table emptied.
                return registerMyBellGoodsBulkV1(listGoods);
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// V2 version of clear-and-refill; the clearing step resets goods categories through the
        /// DAO instead of deleting goods.
        /// </summary>
        private int invalidateFillMopoGoodsV2(List<V2Goods> v2GoodsList, bool clear = true)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new invalidateFillMopoGoodsMyBellGoodsDelegateV2(invalidateFillMopoGoodsV2), v2GoodsList, clear);
                }


                // A negative reset result aborts with -1, so nothing is inserted after a failed
                // reset.
                if (clear)
                {
                    int res = mDao.V2ResetGoodsCategory();
                    if (res < 0)
                    {
                        return -1;
                    }
                }
                return registerMyBellGoodsBulkV2(v2GoodsList);
            }
            catch (Exception)
            {
            }
            return -99;
        }



        /// <summary>
        /// Delegate for marshalling the per-order sales send.
        /// </summary>
        private delegate int sendToMopoSalesDelegate(Order order, int status);

        /// <summary>
        /// Sends one order to the POS. It returns 1 without contacting the POS when status is 0 and
        /// both PAID and UNPAID are zero or less; otherwise it returns the POS adapter's result, or
        /// -99 on an exception.
        /// </summary>
        private int sendToMopoSales(Order order, int status)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new sendToMopoSalesDelegate(sendToMopoSales), order, status);
                }
                // Status 0 is what the list overload passes for cancelled orders, so a cancelled
                // order with no paid or unpaid amount is skipped but still counted as handled.
                if (status == 0 && order.PAID <= 0 && order.UNPAID <= 0)
                {
                    return 1;
                }
                // Loads the order's goods only when they are missing and stores them on the
                // passed-in order object, so later sends of the same order skip the query.
                order.OrderGoodsList = (order.OrderGoodsList == null ? mDao.V2SelectOrderGoods(order) : order.OrderGoodsList);
                DateTime dtSalesDate = getSalesDate(order);
                // The date from getSalesDate falls back to the current time if the order's dates
                // cannot be read.
                int res = POS.sendSalesInformation(dtSalesDate, order, status);
                return res;
            }
            catch (Exception)
            {
            }

            return -99;
        }

        /// <summary>
        /// Delegate for marshalling the daily close send.
        /// </summary>
        private delegate int sendToMopoDayAdjustmentDelegate(SalesClosePos salesClosePos, DateTime dtOpen, DateTime dtClose);

        /// <summary>
        /// Passes a close summary and its time window to the POS adapter on the UI thread and
        /// returns the adapter's code unchanged.
        /// </summary>
        private int sendToMopoDayAdjustment(SalesClosePos salesClosePos, DateTime dtOpen, DateTime dtClose)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new sendToMopoDayAdjustmentDelegate(sendToMopoDayAdjustment), salesClosePos, dtOpen, dtClose);
                }
                int res = POS.sendToMopoDayAdjustment(salesClosePos, dtOpen, dtClose);
                return res;
            }
            catch (Exception)
            {
            }

            return -99;
        }



        /// <summary>
        /// Builds the daily close summary for the calendar day of dtSalesClose. Orders with
        /// ORDER_STATUS "C" (any case) count as cancelled; the others count as sales. Returns null
        /// if the query or any sum throws.
        /// </summary>
        private SalesClosePos getSalesClose(DateTime dtSalesClose)
        {
            try
            {
                // The time part of the argument is ignored; the window is always 00:00:00 to
                // 23:59:59 of that day.
                DateTime dtStartSalesClose = new DateTime(dtSalesClose.Year, dtSalesClose.Month, dtSalesClose.Day, 0, 0, 0);
                DateTime dtEndSalesClose = new DateTime(dtSalesClose.Year, dtSalesClose.Month, dtSalesClose.Day, 23, 59, 59);
                // Where and Sum below are lazy and re-run over this list for each figure; a null
                // list throws in the first Where and ends in null.
                IList<Order> listOrder = mDao.SelectOrderClosingPos(dtStartSalesClose, dtEndSalesClose);
                // This split into cancelled and not cancelled is applied to every bucket below.
                IEnumerable<Order> orders = listOrder.Where(c => String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> orderCancel = listOrder.Where(c => String.Compare(c.ORDER_STATUS, "C", true) == 0);
                // Payment methods map to buckets as "S" to cash, "C" to card, "P" to prepaid, "M"
                // to membership and "N" to unpaid, each compared without regard to case.
                IEnumerable<Order> ordersCash = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "S", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersCashCancel = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "S", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) == 0);
                IEnumerable<Order> ordersCard = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "C", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersCardCancel = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "C", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) == 0);
                IEnumerable<Order> ordersPrepaid = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "P", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersPrepaidCancel = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "P", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) == 0);
                // Membership orders get no totals of their own: their MPAIDCASH and MPAIDCARD
                // parts are added to the cash and card amounts, and each one adds 1 to both the
                // cash count and the card count.
                IEnumerable<Order> ordersMemberShip = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "M", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersMemberShipCancel = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "M", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) == 0);
                IEnumerable<Order> ordersUnpaid = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "N", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersUnpaidCancel = listOrder.Where(c => String.Compare(c.PAYMENT_METHOD, "N", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) == 0);
                // Discount buckets select by a non-zero DISCOUNT and sum DISCOUNT_AMOUNT, so an
                // order can count both here and in its payment-method bucket.
                IEnumerable<Order> ordersDiscount = listOrder.Where(c => c.DISCOUNT != 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersDiscountCancel = listOrder.Where(c => c.DISCOUNT != 0 && String.Compare(c.ORDER_STATUS, "C", true) == 0);
                IEnumerable<Order> ordersShop = listOrder.Where(c => String.Compare(c.ORDER_TYPE, "S", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                // Delivery means ORDER_TYPE "D" without sub-type "T"; to-go below is any order
                // with sub-type "T", whatever its ORDER_TYPE, so the two never overlap.
                IEnumerable<Order> ordersDelivery = listOrder.Where(c => String.Compare(c.ORDER_TYPE, "D", true) == 0 && String.Compare(c.ORDER_TYPE_SUB, "T", true) != 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                IEnumerable<Order> ordersTogo = listOrder.Where(c => String.Compare(c.ORDER_TYPE_SUB, "T", true) == 0 && String.Compare(c.ORDER_STATUS, "C", true) != 0);
                // Payment-method, shop, delivery and to-go figures sum PAYMENT, unpaid figures sum
                // UNPAID, and the TOTAL and SALES_TOTAL figures sum AMOUNT. TOTAL_* includes
                // cancelled orders, while SALES_TOTAL_* counts only orders that are not cancelled.
                SalesClosePos res = new SalesClosePos()
                {
                    SALES_CLOSE_DATE = dtSalesClose.ToString("yyyyMMdd"),
                    SALES_AMOUNT = (orders == null ? 0 : orders.Sum(c => c.PAYMENT)),
                    SALES_COUNT = (orders == null ? 0 : orders.Count()),
                    SALES_CASH_AMOUNT = (ordersCash == null ? 0 : ordersCash.Sum(c => c.PAYMENT)) + (ordersMemberShip == null ? 0 : ordersMemberShip.Sum(c => c.MPAIDCASH)),
                    SALES_CASH_COUNT = (ordersCash == null ? 0 : ordersCash.Count()) + (ordersMemberShip == null ? 0 : ordersMemberShip.Count()),
                    SALES_CARD_AMOUNT = (ordersCard == null ? 0 : ordersCard.Sum(c => c.PAYMENT)) + (ordersMemberShip == null ? 0 : ordersMemberShip.Sum(c => c.MPAIDCARD)),
                    SALES_CARD_COUNT = (ordersCard == null ? 0 : ordersCard.Count()) + (ordersMemberShip == null ? 0 : ordersMemberShip.Count()),

                    SALES_PREPAID_AMOUNT = (ordersPrepaid == null ? 0 : ordersPrepaid.Sum(c => c.PAYMENT)),
                    SALES_PREPAID_COUNT = (ordersPrepaid == null ? 0 : ordersPrepaid.Count()),
                    SALES_UNPAID_AMOUNT = (ordersUnpaid == null ? 0 : ordersUnpaid.Sum(c => c.UNPAID)),
                    SALES_UNPAID_COUNT = (ordersUnpaid == null ? 0 : ordersUnpaid.Count()),
                    CREATE_DATE = DateTime.Now,
                    UPDATE_DATE = DateTime.Now,

                    TOTAL_AMOUNT = (listOrder == null ? 0 : listOrder.Sum(c => c.AMOUNT)),
                    TOTAL_COUNT = (listOrder == null ? 0 : listOrder.Count()),
                    SALES_TOTAL_AMOUNT = (orders == null ? 0 : orders.Sum(c => c.AMOUNT)),
                    SALES_TOTAL_COUNT = (orders == null ? 0 : orders.Count()),
                    SALES_CANCEL_AMOUNT = (orderCancel == null ? 0 : orderCancel.Sum(c => c.AMOUNT)),
                    SALES_CANCEL_COUNT = (orderCancel == null ? 0 : orderCancel.Count()),
                    SALES_DISCOUNT_AMOUNT = (ordersDiscount == null ? 0 : ordersDiscount.Sum(c => c.DISCOUNT_AMOUNT)),
                    SALES_DISCOUNT_COUNT = (ordersDiscount == null ? 0 : ordersDiscount.Count()),
                    SALES_CASH_CANCEL_AMOUNT = (ordersCashCancel == null ? 0 : ordersCashCancel.Sum(c => c.PAYMENT)),
                    SALES_CASH_CANCEL_COUNT = (ordersCashCancel == null ? 0 : ordersCashCancel.Count()),
                    SALES_CARD_CANCEL_AMOUNT = (ordersCardCancel == null ? 0 : ordersCardCancel.Sum(c => c.PAYMENT)),
                    SALES_CARD_CANCEL_COUNT = (ordersCardCancel == null ? 0 : ordersCardCancel.Count()),
                    SALES_PREPAID_CANCEL_AMOUNT = (ordersPrepaidCancel == null ? 0 : ordersPrepaidCancel.Sum(c => c.PAYMENT)),
                    SALES_PREPAID_CANCEL_COUNT = (ordersPrepaidCancel == null ? 0 : ordersPrepaidCancel.Count()),
                    SALES_UNPAID_CANCEL_AMOUNT = (ordersUnpaidCancel == null ? 0 : ordersUnpaidCancel.Sum(c => c.UNPAID)),
                    SALES_UNPAID_CANCEL_COUNT = (ordersUnpaidCancel == null ? 0 : ordersUnpaidCancel.Count()),
                    SALES_SHOP_AMOUNT = (ordersShop == null ? 0 : ordersShop.Sum(c => c.PAYMENT)),
                    SALES_SHOP_COUNT = (ordersShop == null ? 0 : ordersShop.Count()),
                    SALES_DELIVERY_AMOUNT = (ordersDelivery == null ? 0 : ordersDelivery.Sum(c => c.PAYMENT)),
                    SALES_DELIVERY_COUNT = (ordersDelivery == null ? 0 : ordersDelivery.Count()),
                    SALES_TOGO_AMOUNT = (ordersTogo == null ? 0 : ordersTogo.Sum(c => c.PAYMENT)),
                    SALES_TOGO_COUNT = (ordersTogo == null ? 0 : ordersTogo.Count()),
                    SALES_DISCOUNT_CANCEL_AMOUNT = (ordersDiscountCancel == null ? 0 : ordersDiscountCancel.Sum(c => c.DISCOUNT_AMOUNT)),
                    SALES_DISCOUNT_CANCEL_COUNT = (ordersDiscountCancel == null ? 0 : ordersDiscountCancel.Count()),
                };
                return res;
            }
            catch (Exception)
            {
            }
            return null;

        }


        /// <summary>
        /// Shows a modal wait dialog owned by the form, passes obj and valueInt through to the job
        /// callback, blocks until the dialog closes, and returns the job's result; -99 if showing
        /// the dialog throws.
        /// </summary>
        private int doWatingDialogJob(FormWaitJob.callbackDoJob job, object obj, int valueInt, string message)
        {
            try
            {
                // The dialog takes the job and its arguments; the job receives the dialog itself
                // so that it can update the displayed message.
                FormWaitJob waitDialog = new FormWaitJob(job, obj, valueInt, message);
                waitDialog.ShowDialog(mForm);
                return waitDialog.JobResult;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Wait-dialog job that syncs goods from the POS: it fetches all goods, merges in the
        /// per-goods printer assignments, then clears and refills the V2 goods tables. It returns
        /// -10, -30 or -20 from those three stages, the refill's result on success, and -99 on an
        /// exception.
        /// </summary>
        private int invalidateFillGoodsV2(FormWaitJob formWaitJob, object obj, int valueInt)
        {
            bool showNotification = true;
            try
            {
                Dictionary<string, object> dicParams = obj as Dictionary<string, object>;
                // valueInt carries the caller's showNotification flag as 1 or 0; the error toasts
                // below only appear when it is 1.
                showNotification = (valueInt == 1 ? true : false);
                formWaitJob.updateMessage("상품 정보를 POS에서 가져오고 있습니다.\r\n잠시만 기다려 주십시오.");
                // dicParams is null when obj is not a Dictionary<string, object>, and it is passed
                // on to the POS as it is.
                List<V2Goods> v2GoodsList = POS.getAllGoods(getShopId(), dicParams);
                if (v2GoodsList == null)
                {
                    if(showNotification)
                    {
                        ToastsManager.toastsError("상품 정보를 POS 상품 정보로 업데이트 중 오류가 발생 하였습니다.(-10)", 10000);
                    }
                    return -10;
                }

                string resultCode = "";
                string resultMessage = "";
                // resultCode and resultMessage are filled by the POS call; only "0000" lets the
                // merge continue, and any other code returns -30 with the POS message shown in the
                // toast.
                List<V2Goods> v2GoodsPrinterList = POS.inquiryPrinterPerGoods(getShopId(), ref resultCode, ref resultMessage);
                if (resultCode == "0000")
                {
                    // Each printer entry adds to the GOODS_PIDS list of its matching goods, so
                    // goods with several entries collect several printer ids.
                    foreach (V2Goods v2GoodsPrinter in v2GoodsPrinterList)
                    {
                        // First throws when no goods share the printer entry's RELATION_CODE,
                        // which aborts the whole sync with -99 before anything is written locally.
                        V2Goods v2Goods = v2GoodsList.Where(item => item.RELATION_CODE == v2GoodsPrinter.RELATION_CODE).First();
                        if (!string.IsNullOrEmpty(v2GoodsPrinter.GOODS_PIDS))
                        {
                            if (string.IsNullOrEmpty(v2Goods.GOODS_PIDS))
                            {
                                v2Goods.GOODS_PIDS = "1";
                            }
                            // The POS printer number is shifted up by one and appended after the
                            // default id "1": a goods item with no ids and a printer entry of "2"
                            // ends up as "1,3". A non-numeric entry throws.
                            string strPrinterNumber = (Convert.ToInt32(v2GoodsPrinter.GOODS_PIDS.Trim()) + 1).ToString();
                            v2Goods.GOODS_PIDS = v2Goods.GOODS_PIDS + "," + strPrinterNumber;
                        }
                    }
                    // Goods without any printer entry get "1" so that every row has at least one
                    // printer id before it is stored.
                    foreach (V2Goods v2Goods in v2GoodsList)
                    {
                        if (string.IsNullOrEmpty(v2Goods.GOODS_PIDS))
                        {
                            v2Goods.GOODS_PIDS = "1";
                        }
                    }
                }
                else
                {
                    if(showNotification)
                    {
                        ToastsManager.toastsError(string.Format("상품 정보를 POS 상품 정보로 업데이트 중 오류가 발생 하였습니다.(-30)\r\n{0}", resultMessage), 10000);
                    }
                    return -30;
                }


                // Refill runs with clear true, so existing V2 goods categories are reset before
                // the fetched list is inserted.
                formWaitJob.updateMessage("POS에서 수신한 상품정보로 상품정보를 업데이트 중입니다.\r\n잠시만 기다려 주십시오.");
                // The result here is the refill's own code, including -1 from a failed reset and
                // -2 from a missing category, and any negative value is reported as -20.
                int res = invalidateFillMopoGoodsV2(v2GoodsList);
                if (res < 0)
                {
                    if(showNotification)
                    {
                        ToastsManager.toastsError("상품 정보를 POS 상품 정보로 업데이트 중 오류가 발생 하였습니다.(-20)", 10000);
                    }
                    return -20;
                }
                ToastsManager.toastsInformation(string.Format("상품 정보를 POS 상품 정보로 업데이트 하였습니다.({0})", res), 5000);
                return res;
            }
            catch (Exception e)
            {
                // The exception text is included in the toast so that a failure in the printer
                // merge or the fetch can still be seen.
                if(showNotification)
                {
                    ToastsManager.toastsError("상품 정보를 POS 상품 정보로 업데이트 중 오류가 발생 하였습니다.(-999)\r\n" + e.ToString(), 10000);
                }
            }
            return -99;
        }

        /// <summary>
        /// Delegate for marshalling the public goods sync entry point.
        /// </summary>
        private delegate int invalidateFillGoodsWaitDialogDelegate(Dictionary<string,object> args, bool showNotification = true);
        /// <summary>
        /// Public entry for a goods sync: it runs invalidateFillGoodsV2 inside the wait dialog on
        /// the UI thread and returns the job's code.
        /// </summary>
        public int invalidateFillGoodsWaitDialog(Dictionary<string, object> args, bool showNotification = true)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new invalidateFillGoodsWaitDialogDelegate(invalidateFillGoodsWaitDialog), args, showNotification);
                }
                // showNotification is turned into 1 or 0 here because the job callback only takes
                // an int.
                return doWatingDialogJob(invalidateFillGoodsV2, args, (showNotification? 1 : 0), "POS 상품정보 동기화 진행 중입니다.\r\n잠시만 기다려 주십시오.");
            }
            catch (Exception e)
            {
                if(showNotification)
                {
                    ToastsManager.toastsError("상품 정보를 POS 상품 정보로 업데이트 중 오류가 발생 하였습니다.(-9999)\r\n" + e.ToString(), 10000);
                }
            }
            return -99;
        }

        /// <summary>
        /// Delegate for marshalling doSettlementOfSales.
        /// </summary>
        private delegate int doSettlementOfSalesDelegate(Dictionary<string, object> args, bool showNotification = true);
        /// <summary>
        /// Runs the same wait-dialog goods sync job with the same arguments, message and return
        /// codes as invalidateFillGoodsWaitDialog.
        /// </summary>
        public int doSettlementOfSales(Dictionary<string, object> args, bool showNotification = true)
        {
            try
            {
                if (mForm.InvokeRequired)
                {
                    return (int)mForm.Invoke(new doSettlementOfSalesDelegate(doSettlementOfSales), args, showNotification);
                }
                // Same callback and same conversion of showNotification to 1 or 0 as the goods
                // sync entry point.
                return doWatingDialogJob(invalidateFillGoodsV2, args, (showNotification ? 1 : 0), "POS 상품정보 동기화 진행 중입니다.\r\n잠시만 기다려 주십시오.");
            }
            catch (Exception e)
            {
                if (showNotification)
                {
                    ToastsManager.toastsError("상품 정보를 POS 상품 정보로 업데이트 중 오류가 발생 하였습니다.(-9999)\r\n" + e.ToString(), 10000);
                }
            }
            return -99;
        }


        /// <summary>
        /// Creates a goods item on the POS first and then stores the returned V2Goods locally: -10
        /// if the POS returns nothing, -20 if the local insert fails, otherwise the insert's code.
        /// </summary>
        public int registerGoods(string name, long price, Dictionary<string,object> args = null)
        {
            try
            {
                // The name, price and optional args go only to the POS; the local row is built
                // entirely from what the POS returns.
                V2Goods v2Goods = POS.registerGoods(getShopId(), name, price, args);
                if (v2Goods == null)
                {
                    return -10;
                }
                // A POS registration that succeeds followed by a local insert that fails leaves
                // the item on the POS only.
                int res = registerMyBellGoodsV2(v2Goods);
                if (res < 0)
                {
                    return -20;
                }
                return res;
            }
            catch (Exception)
            {
            }
            return -99;
        }


        /// <summary>
        /// Public wrapper that sends one order with a status the caller chooses.
        /// </summary>
        public int sendSalesInformation(Order order, int status)
        {
            try
            {
                return sendToMopoSales(order, status);
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Sends every non-null order in the list and returns how many sends did not fail; for
        /// example, three orders where one send returns -10 give 2. A null list returns -99.
        /// </summary>
        public int sendSalesInformation(IList<Order> listOrder)
        {
            try
            {
                int res = 0;

                foreach (Order order in listOrder)
                {
                    if (order != null)
                    {
                        // Cancelled orders (ORDER_STATUS "C", any case) are sent with status 0 and
                        // all other orders with status 1.
                        int res2 = sendToMopoSales(order, (String.Compare("C", order.ORDER_STATUS, true) == 0 ? 0 : 1));
                        // Skipped orders return 1 from the single send, so they are counted as
                        // well.
                        res += (res2 < 0 ? 0 : 1);
                    }
                }
                return res;
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Public wrapper for sending a close summary the caller has already built, with its own
        /// time window.
        /// </summary>
        public int sendDayAdjustment(SalesClosePos salesClosePos, DateTime dtOpen, DateTime dtClose)
        {
            try
            {
                return sendToMopoDayAdjustment(salesClosePos, dtOpen, dtClose);
            }
            catch (Exception)
            {
            }
            return -99;
        }

        /// <summary>
        /// Builds and sends the close for the day of the given time; the window runs from midnight
        /// of that day up to the given time, for example 00:00 to 15:30 for a close at 15:30.
        /// </summary>
        public int sendDayAdjustment(DateTime dtSalesCloseDateTime)
        {
            try
            {
                DateTime dtClose = dtSalesCloseDateTime; 
                // Open is always midnight of the close day, whatever time of day is passed.
                DateTime dtOpen = new DateTime(dtSalesCloseDateTime.Year, dtSalesCloseDateTime.Month, dtSalesCloseDateTime.Day, 0, 0, 0);
                // The summary still covers the whole calendar day even when dtClose is earlier
                // than 23:59:59, and a null summary is passed on as it is.
                SalesClosePos salesClosePos = getSalesClose(dtSalesCloseDateTime);
                return sendToMopoDayAdjustment(salesClosePos, dtOpen, dtClose);
            }
            catch (Exception)
            {
            }
            return -99;
        }
        /// <summary>
        /// Parses a yyyyMMdd date and closes that day; the parsed time is midnight, so the window
        /// passed on starts and ends at the same moment.
        /// </summary>
        public int sendDayAdjustment(string SALES_CLOSE_DATE)
        {
            try
            {
                // A string in any other format throws here and the method returns -99.
                DateTime dtSalesCloseDateTime = DateTime.ParseExact(SALES_CLOSE_DATE, "yyyyMMdd", null);
                return sendDayAdjustment(dtSalesCloseDateTime);
            }
            catch (Exception)
            {
            }
            return -99;
        }

        

    }
}
