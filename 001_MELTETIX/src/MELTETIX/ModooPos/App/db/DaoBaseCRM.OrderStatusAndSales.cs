/*
 * Runs named SQL-map statements for order status, daily order summaries, sales statistics,
 * sales-close periods and goods group lists. Each method puts named parameters into a Hashtable
 * and runs a statement through mSqlMapper, or through UpdateData and the V2Update helpers for
 * writes. Queries catch their own exceptions, show an error and return null or 0, so a null result
 * can mean either a failure or nothing found. Single-row lookups accept exactly one row and treat
 * zero or several rows as null. The close-period methods take a DateTime list that holds the end
 * bound at index 0 and the start bound at index 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Globalization;
using System.Windows.Forms;
using TR;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.common;
using IBatisNet.DataMapper;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        // Order Status V2
        internal IList<Order> SelectOrderStatusBySearch(int IdxOption, String sSearchText)
        {

            IList<Order> oOrders = null;
            try
            {
                // Null or empty search text runs a statement that takes no parameters at all. Only
                // non-empty text builds a parameter table.
                if (string.IsNullOrEmpty(sSearchText))
                {
                    oOrders = mSqlMapper.QueryForList<Order>("Orderstatus.SelectOrderStatusLast500", null);
                }
                else
                {
                    Hashtable oTable = new Hashtable();

                    // The option index is used as both key and value. For example, IdxOption 2
                    // adds "2" = "2", so the statement receives a parameter whose name is the
                    // option number. The mapping decides which column that number selects.
                    oTable.Add(IdxOption.ToString(), IdxOption.ToString());
                    // The text is wrapped in % on both sides so the statement can match it
                    // anywhere in a value. For example, "010" becomes "%010%".
                    oTable.Add("SEARCH", "%" + sSearchText + "%");

                    oOrders = mSqlMapper.QueryForList<Order>("Orderstatus.SelectSearchOrderStatus", oTable);
                }
            }
            catch (Exception ex)
            {
                // After the error is shown, oOrders is still null, so callers get null instead of
                // an empty list.
                common.MessageBox.Error("[DaoBaseCRM] SelectOrderStatusBySearch / Exception " + ex.Message);
            }

            return oOrders;
        }

        /// <summary>
        /// Returns the single summary row for the given calendar day, or null. Undone and All below
        /// follow the same steps and differ only in the statement they run.
        /// </summary>
        internal OrderSummery SelectOrderSummeryDone(DateTime dateTime)
        {
            IList<OrderSummery> oOrderSummerys = null;
            try
            {
                // Drops the time of day so that any moment of a day gives the same key. For
                // example, 15:42:10 on some day becomes 00:00:00 of that day.
                DateTime curDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);

                Hashtable oTable = new Hashtable();

                oTable.Add("ORDER_DATE", curDate.ToString("yyyy-MM-dd HH:mm:ss"));

                oOrderSummerys = mSqlMapper.QueryForList<OrderSummery>("Orderstatus.SelectOrderSummeryDone", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Orderstatus.SelectOrderSummeryDone / Exception " + ex.Message);
            }

            // Exactly one row is required. Zero rows, several rows or a failed query all give
            // null.
            if (oOrderSummerys != null && oOrderSummerys.Count == 1)
                return oOrderSummerys[0];            

            return null;
        }

        internal OrderSummery SelectOrderSummeryUndone(DateTime dateTime)
        {
            IList<OrderSummery> oOrderSummerys = null;
            try
            {
                // Truncated to midnight, as in the completed-order summary, so each call on the
                // same day sends the same ORDER_DATE.
                DateTime curDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);

                Hashtable oTable = new Hashtable();

                oTable.Add("ORDER_DATE", curDate.ToString("yyyy-MM-dd HH:mm:ss"));

                oOrderSummerys = mSqlMapper.QueryForList<OrderSummery>("Orderstatus.SelectOrderSummeryUndone", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Orderstatus.SelectOrderSummeryUndone / Exception " + ex.Message);
            }
            // As above, anything other than exactly one row gives null.
            if (oOrderSummerys != null && oOrderSummerys.Count == 1)
                return oOrderSummerys[0];

            return null;
        }

        internal OrderSummery SelectOrderSummeryAll(DateTime dateTime)
        {
            IList<OrderSummery> oOrderSummerys = null;
            try
            {
                // Same midnight truncation and yyyy-MM-dd HH:mm:ss text as the other two summary
                // queries.
                DateTime curDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);

                Hashtable oTable = new Hashtable();

                oTable.Add("ORDER_DATE", curDate.ToString("yyyy-MM-dd HH:mm:ss"));

                oOrderSummerys = mSqlMapper.QueryForList<OrderSummery>("Orderstatus.SelectOrderSummeryAll", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Orderstatus.SelectOrderSummeryAll / Exception " + ex.Message);
            }

            // Null here covers both an exception and a row count other than one.
            if (oOrderSummerys != null && oOrderSummerys.Count == 1)
                return oOrderSummerys[0];

            return null;
        }

        public bool updateAutoCompleteOrderList(string SALES_DATE)
        {
            // A missing date returns false without touching the database. The string is passed as
            // given, so it must already be in the form the statement expects.
            if (string.IsNullOrEmpty(SALES_DATE))
            {
                return false;
            }

            Hashtable oTable = new Hashtable();
            oTable.Add("SALES_DATE", SALES_DATE);

            return UpdateData("Order.UpdateAutoCompleteOrderList", oTable);
        }

        public bool updateOrderStatus(String ORDER_NO, string ORDER_STATUS)
        {
            // Both the order number and the status must be non-empty. Otherwise nothing is written
            // and false is returned.
            if (string.IsNullOrEmpty(ORDER_STATUS) || string.IsNullOrEmpty(ORDER_NO))
            {
                return false;
            }

            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("ORDER_STATUS", ORDER_STATUS);

            return UpdateData("Order.UpdateOrderStatus", oTable);
        }

        public bool updateOrderDelivering(Order order)
        {
            // A null order gives a null order number, which the guard in updateOrderStatus turns
            // into false. "D" is the status code written by this shortcut.
            return updateOrderStatus(order?.ORDER_NO, "D");
        }

        public bool updateOrderFinished(Order order)
        {
            // Same path as updateOrderDelivering, but writes status code "F".
            return updateOrderStatus(order?.ORDER_NO, "F");
        }

        public int updateOrderStatusAll(String ORDER_NO,
                                     String ORDER_STATUS,
                                     String COOKING_STATUS,
                                     String SERVING_STATUS,
                                     String PAYMENT_STATUS = null)
        {
            // Unlike updateOrderStatus, ORDER_NO is not checked and is added even when null.
            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);

            // A null status argument leaves its key out of the table. Only the statuses that were
            // given are passed to the statement.
            if (ORDER_STATUS != null)
                oTable.Add("ORDER_STATUS", ORDER_STATUS);

            if (COOKING_STATUS != null)
                oTable.Add("COOKING_STATUS", COOKING_STATUS);

            if (SERVING_STATUS != null)
                oTable.Add("SERVING_STATUS", SERVING_STATUS);

            if (PAYMENT_STATUS != null)
                oTable.Add("PAYMENT_STATUS", PAYMENT_STATUS);

            // Converts UpdateData's bool into an int: 0 on success and -1 on failure.
            if (!UpdateData("Order.UpdateOrderStatusAll", oTable))
                return -1;

            return 0;
        }

        public int updateOrderCookingStatus(String ORDER_NO, String COOKING_STATUS)
        {
            // Neither argument is checked. Null values go straight into the parameter table.
            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("COOKING_STATUS", COOKING_STATUS);

            if (!UpdateData("Order.UpdateOrderCookingStatus", oTable))
                return -1;

            return 0;
        }
        /// <summary>
        /// Updates one order item's cooking status, and optionally its options first. The returned
        /// codes tell which step failed: -20 for options, -10 for goods, 0 for success.
        /// </summary>
        public int updateOrderGoodsCookStatus(String ORDER_NO, String ORDER_ITEM_ID, String COOKING_STATUS, bool updateOptions)
        {
            if (updateOptions)
            {
                Hashtable oTableOption = new Hashtable();
                oTableOption.Add("ORDER_NO", ORDER_NO);
                oTableOption.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                // The option statement takes the status under COOKING_STATUS. The goods statement
                // below takes the same value under GOODS_COOKING_STATUS.
                oTableOption.Add("COOKING_STATUS", COOKING_STATUS);
                // On option failure the method returns before the goods row is touched. If the
                // goods step fails after this one has succeeded, the option change stays, because
                // no transaction is opened in this method.
                if (V2UpdateOrderGoodsOptionCookingStatus(oTableOption) < 0)
                    return -20;
            }

            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
            oTable.Add("GOODS_COOKING_STATUS", COOKING_STATUS);
            if (V2UpdateOrderGoodsCookingStatus(oTable) < 0)
                return -10;

            return 0;
        }
        /// <summary>
        /// Same cascade for the whole order, since no ORDER_ITEM_ID is given: options, then goods,
        /// then the order item. It stops at the first negative result with -20, -10 or -1.
        /// </summary>
        public int updateOrderItemCookStatus(String ORDER_NO, String COOKING_STATUS, bool updateGoods, bool updateOptions)
        {
            if (updateOptions)
            {
                Hashtable oTableOption = new Hashtable();
                oTableOption.Add("ORDER_NO", ORDER_NO);
                oTableOption.Add("COOKING_STATUS", COOKING_STATUS);
                if (V2UpdateOrderGoodsOptionCookingStatus(oTableOption) < 0)
                    return -20;
            }

            if (updateGoods)
            {
                Hashtable oTableGoods = new Hashtable();
                oTableGoods.Add("ORDER_NO", ORDER_NO);
                oTableGoods.Add("GOODS_COOKING_STATUS", COOKING_STATUS);
                // A failure here returns -10 after any option update has already been applied. The
                // order-item row itself is left unchanged.
                if (V2UpdateOrderGoodsCookingStatus(oTableGoods) < 0)
                    return -10;
            }

            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("COOKING_STATUS", COOKING_STATUS);
            // Runs last, so the order-level cooking status only changes after the requested lower
            // levels have succeeded.
            if (V2UpdateOrderItemCookingStatus(oTable) < 0)
                return -1;

            return 0;
        }

        public int updateOrderServingStatus(String ORDER_NO, String SERVING_STATUS)
        {
            // No argument checks. The result follows the same 0 / -1 mapping of UpdateData's bool.
            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("SERVING_STATUS", SERVING_STATUS);

            if (!UpdateData("Order.UpdateOrderServingStatus", oTable))
                return -1;

            return 0;
        }
        /// <summary>
        /// Serving counterpart of updateOrderGoodsCookStatus, with the same codes: -20 for options,
        /// -10 for goods, 0 for success.
        /// </summary>
        public int updateOrderGoodsServeStatus(String ORDER_NO, String ORDER_ITEM_ID, String SERVING_STATUS, bool updateOptions)
        {
            if (updateOptions)
            {
                Hashtable oTableOption = new Hashtable();
                oTableOption.Add("ORDER_NO", ORDER_NO);
                oTableOption.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                oTableOption.Add("SERVING_STATUS", SERVING_STATUS);
                if (V2UpdateOrderGoodsOptionServingStatus(oTableOption) < 0)
                    return -20;
            }

            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
            // The goods statement reads the status under GOODS_SERVING_STATUS, while the option
            // statement reads it under SERVING_STATUS.
            oTable.Add("GOODS_SERVING_STATUS", SERVING_STATUS);
            if (V2UpdateOrderGoodsServingStatus(oTable) < 0)
                return -10;

            return 0;
        }
        /// <summary>
        /// Serving counterpart of updateOrderItemCookStatus. The order is options, goods, then
        /// order item, and each failure stops the chain with -20, -10 or -1.
        /// </summary>
        public int updateOrderItemServeStatus(String ORDER_NO, String SERVING_STATUS, bool updateGoods, bool updateOptions)
        {
            if (updateOptions)
            {
                Hashtable oTableOption = new Hashtable();
                oTableOption.Add("ORDER_NO", ORDER_NO);
                oTableOption.Add("SERVING_STATUS", SERVING_STATUS);
                if (V2UpdateOrderGoodsOptionServingStatus(oTableOption) < 0)
                    return -20;
            }

            if (updateGoods)
            {
                Hashtable oTableGoods = new Hashtable();
                oTableGoods.Add("ORDER_NO", ORDER_NO);
                oTableGoods.Add("GOODS_SERVING_STATUS", SERVING_STATUS);
                if (V2UpdateOrderGoodsServingStatus(oTableGoods) < 0)
                    return -10;
            }

            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("SERVING_STATUS", SERVING_STATUS);
            // Runs only after the optional option and goods updates have succeeded. Its failure is
            // reported as -1.
            if (V2UpdateOrderItemServingStatus(oTable) < 0)
                return -1;

            return 0;
        }

        public int updateOrderPaymentStatus(String ORDER_NO, String PAYMENT_STATUS)
        {
            // No argument checks. The update reports 0 on success and -1 on failure.
            Hashtable oTable = new Hashtable();
            oTable.Add("ORDER_NO", ORDER_NO);
            oTable.Add("PAYMENT_STATUS", PAYMENT_STATUS);

            if (!UpdateData("Order.UpdateOrderPaymentStatus", oTable))
                return -1;

            return 0;
        }

        /// <summary>
        /// Only a start bound is sent. How far the daily rows extend past it is decided by the
        /// statement.
        /// </summary>
        public IList<SalesStatus> SelectDailySalesStatus(DateTime dtRefS)
        {

            IList<SalesStatus> oSales = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // The literal zeros copy through unchanged, so the time part is always midnight
                // whatever time dtRefS holds.
                oTable.Add("DT_START", dtRefS.ToString("yyyy-MM-dd 00:00:00"));

                oSales = mSqlMapper.QueryForList<SalesStatus>("SalesStatus.SelectDailySalesStatus", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectDailySalesStatus / Exception " + ex.Message);
            }

            return oSales;
        }

        public IList<SalesStatus> SelectMonthlySalesStatus(DateTime dtRefS)
        {

            IList<SalesStatus> oSales = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // The year comes from dtRefS, while the month and day are fixed literals. Any date
                // in a year therefore gives the range from January 1 at 00:00:00 to December 31 at
                // 23:59:59 of that year.
                oTable.Add("DT_START", dtRefS.ToString("yyyy-01-01 00:00:00"));
                oTable.Add("DT_END", dtRefS.ToString("yyyy-12-31 23:59:59"));

                oSales = mSqlMapper.QueryForList<SalesStatus>("SalesStatus.SelectMonthlySalesStatus", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectMonthlySalesStatus / Exception " + ex.Message);
            }

            return oSales;
        }

        public IList<SalesStatus> SelectYearlySalesStatus()
        {
            IList<SalesStatus> oSales = null;
            try
            {
                // Runs without parameters, so the statement itself decides which years are
                // covered.
                oSales = mSqlMapper.QueryForList<SalesStatus>("SalesStatus.SelectYearlySalesStatus", null);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectYearlySalesStatus / Exception " + ex.Message);
            }

            return oSales;
        }


        /// <summary>
        /// Returns the one summary row for a phone number, or null when the query fails or returns
        /// zero or several rows.
        /// </summary>
        public SalesStatus Select1YrSalesSummeryOfNumber(string sPhoneNum)
        {
            SalesStatus oSalesStatus = null;
            IList<SalesStatus> oSalesStatusList = null;

            try
            {
                Hashtable oTable = new Hashtable();
                oTable.Add("CUSTOMER_TEL_NUM", sPhoneNum);
                oSalesStatusList = mSqlMapper.QueryForList<SalesStatus>("SalesStatus.Select1YrSalesSummeryOfNumber", oTable);
                // The single-row check sits inside the try block, but the outcome matches the
                // other lookups: only a count of exactly one sets the result.
                if (oSalesStatusList != null && oSalesStatusList.Count == 1)
                    oSalesStatus = oSalesStatusList[0];

            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.Select1YrSalesSummeryOfNumber / Exception " + ex.Message);
            }

            return oSalesStatus;
        }


        /// <summary>
        /// The start is pinned to 00:00:00 and the end to 23:59:59, so both boundary days are fully
        /// included. Passing the same date twice covers that one whole day.
        /// </summary>
        internal IList<SalesStatus> SelectSalesStatusByDay(DateTime dtRefS, DateTime dtRefE,  String sType = "")
        {

            IList<SalesStatus> oSales = null;
            try
            {
                Hashtable oTable = new Hashtable();
                oTable.Add("DT_START", dtRefS.ToString("yyyy-MM-dd 00:00:00"));
                oTable.Add("DT_END", dtRefE.ToString("yyyy-MM-dd 23:59:59"));
                // A non-empty sType is added with itself as both key and value, so its presence
                // alone selects a variant in the statement. An empty string adds nothing.
                if (!string.IsNullOrEmpty(sType)) oTable.Add(sType, sType);

                oSales = mSqlMapper.QueryForList<SalesStatus>("SalesStatus.SelectSalesStatusByDay", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesStatusByDay / Exception " + ex.Message);
            }

            return oSales;
        }

        /// <summary>
        /// Takes the same day-boundary range as SelectSalesStatusByDay. Grouping by month is left
        /// to the statement.
        /// </summary>
        internal IList<SalesStatus> SelectSalesStatusByMonth(DateTime dtRefS, DateTime dtRefE, String sType = "")
        {

            IList<SalesStatus> oSales = null;
            try
            {
                Hashtable oTable = new Hashtable();
                oTable.Add("DT_START", dtRefS.ToString("yyyy-MM-dd 00:00:00"));
                oTable.Add("DT_END", dtRefE.ToString("yyyy-MM-dd 23:59:59"));
                if (!string.IsNullOrEmpty(sType)) oTable.Add(sType, sType);

                oSales = mSqlMapper.QueryForList<SalesStatus>("SalesStatus.SelectSalesStatusByMonth", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesStatusByMonth / Exception " + ex.Message);
            }

            return oSales;
        }

        public IList<SalesPerPrepaiedEx> SelectSalesPerPrepaidEx(string sOrderDateStr)
        {

            IList<SalesPerPrepaiedEx> oSalesOrders = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // Appends % so the statement can match order numbers that start with the given
                // text. For example, a compact date string "yyyyMMdd" becomes "yyyyMMdd%".
                oTable.Add("ORDER_NO", sOrderDateStr + "%");

                oSalesOrders = mSqlMapper.QueryForList<SalesPerPrepaiedEx>("SalesStatus.SelectSalesPerPrepaid", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesPerPrepaid / Exception " + ex.Message);
            }

            return oSalesOrders;
        }

        /// <summary>
        /// The list must hold the end bound at index 0 and the start at index 1. A null list
        /// returns null immediately.
        /// </summary>
        public IList<SalesPerPrepaiedEx> SelectSalesPerPrepaidEx(List<DateTime> duration)
        {
            if (duration == null)
                return null;

            IList<SalesPerPrepaiedEx> oSalesOrders = null;
            try
            {
                Hashtable oTable = new Hashtable();
                switch (duration.Count)
                {
                    case 2:
                        // Index 1 becomes DT_START and index 0 becomes DT_END, so the later time
                        // comes first in the list.
                        oTable.Add("DT_START", duration[1].ToString("yyyy-MM-dd HH:mm:ss"));
                        oTable.Add("DT_END", duration[0].ToString("yyyy-MM-dd HH:mm:ss"));
                        oSalesOrders = mSqlMapper.QueryForList<SalesPerPrepaiedEx>("SalesStatus.SelectCloseSalesPerPrepaid", oTable);
                        break;

                    case 1:
                        // With one element only DT_END is sent, and it is passed as a DateTime
                        // object rather than formatted text.
                        oTable.Add("DT_END", duration[0]);
                        oSalesOrders = mSqlMapper.QueryForList<SalesPerPrepaiedEx>("SalesStatus.SelectCloseSalesPerPrepaid", oTable);
                        break;
                    // Empty lists and lists with more than two elements run no query and return
                    // null.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectCloseSalesPerPrepaid / Exception " + ex.Message);
            }

            return oSalesOrders;
        }

        public IList<SalesPerPrepaiedEx> Select1YrSalesPrepaidOrderByPhoneNo(string sPhoneNum)
        {
            IList<SalesPerPrepaiedEx> oSalesOrders = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // The phone number is passed as given, with no wildcard, unlike the order-number
                // lookups.
                oTable.Add("CUSTOMER_TEL_NUM", sPhoneNum);
                oSalesOrders = mSqlMapper.QueryForList<SalesPerPrepaiedEx>("SalesStatus.Select1YrSalesPrepaidOrderByPhoneNo", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.Select1YrSalesPrepaidOrderByPhoneNo / Exception " + ex.Message);
            }

            return oSalesOrders;
        }

        public IList<OrderGood> SelectSalesOrderGoods(SalesStatus sales)
        {
            // sales and its SSTATUE_DT must not be null, since this dereference happens outside
            // any try block. Removing the dashes turns "yyyy-MM-dd" into "yyyyMMdd" to use as the
            // order-number prefix.
            return SelectSalesOrderGoods(sales.SSTATUE_DT.Replace("-", ""));
        }

        public IList<OrderGood> SelectSalesOrderGoods(string sOrderDateStr)
        {

            IList<OrderGood> oGoods = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // Prefix match on the order number, built the same way as in
                // SelectSalesPerPrepaidEx.
                oTable.Add("ORDER_NO", sOrderDateStr + "%");
                oGoods = mSqlMapper.QueryForList<OrderGood>("V2Goods.SelectSalesOrderGoods", oTable);
            }
            catch (Exception)
            {
                // This overload reports failure as a toast, with 10000 passed as the second
                // argument, instead of an error box. The exception text is not shown.
                common.ToastsManager.toastsError("[DaoBaseCRM] SelectSalesOrderGoods / Exception ", 10000);
            }

            return oGoods;
        }

        public IList<OrderGood> Select1YrSalesOrderGoodsOfNumber(string sPhoneNum)
        {
            IList<OrderGood> oGoods = null;
            try
            {
                Hashtable oTable = new Hashtable();
                oTable.Add("CUSTOMER_TEL_NUM", sPhoneNum);
                // No wildcard is added. The year window is defined by the statement, not by this
                // method.
                oGoods = mSqlMapper.QueryForList<OrderGood>("V2Goods.Select1YrSalesOrderGoodsOfNumber", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Select1YrSalesOrderGoodsOfNumber / Exception " + ex.Message);
            }

            return oGoods;
        }

        /// <summary>
        /// Uses the same duration convention as the close-period SelectSalesPerPrepaidEx: index 0
        /// is the end, index 1 is the start. Other counts return null.
        /// </summary>
        public IList<OrderGood> SelectSalesOrderGoods(List<DateTime> duration)
        {
            if (duration == null)
                return null;

            IList<OrderGood> oGoods = null;
            try
            {
                Hashtable oTable = new Hashtable();
                switch(duration.Count)
                {
                    case 2:
                        oTable.Add("DT_START", duration[1].ToString("yyyy-MM-dd HH:mm:ss"));
                        oTable.Add("DT_END", duration[0].ToString("yyyy-MM-dd HH:mm:ss"));
                        oGoods = mSqlMapper.QueryForList<OrderGood>("V2Goods.SelectSalesCloseOrderGoods", oTable);
                        break;

                    case 1:
                        // As in the prepaid overload, the single-bound case passes DT_END as a raw
                        // DateTime.
                        oTable.Add("DT_END", duration[0]);
                        oGoods = mSqlMapper.QueryForList<OrderGood>("V2Goods.SelectSalesCloseOrderGoods", oTable);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SelectSalesOrderGoods / Exception " + ex.Message);
            }

            return oGoods;
        }

        /// <summary>
        /// Returns the discount total for a close period. Null input, an unsupported count, a
        /// failed query or no row all give 0, which callers cannot tell apart from a real zero
        /// discount.
        /// </summary>
        public int SelectSalesOrderDiscounted(List<DateTime> duration)
        {
            if (duration == null)
                return 0;

            int nDiscounted = 0;
            SalesCloseEx oDiscountAmt = null;
            try
            {
                Hashtable oTable = new Hashtable();
                switch (duration.Count)
                {
                    case 2:
                        // Here the bounds are named PREV_CREATE_DATE and LAST_CREATE_DATE, but
                        // they keep the same order: index 1 is the earlier time, index 0 the
                        // later.
                        oTable.Add("PREV_CREATE_DATE", duration[1].ToString("yyyy-MM-dd HH:mm:ss"));
                        oTable.Add("LAST_CREATE_DATE", duration[0].ToString("yyyy-MM-dd HH:mm:ss"));
                        oDiscountAmt = Select_CloseEx("SalesClose.Select_DISCOUNT_INFO", oTable);
                        if (oDiscountAmt != null)
                        {
                            nDiscounted = oDiscountAmt.DISCOUNT;
                        }
                        break;
                    
                    case 1:
                        // With only one bound, the start falls back to a fixed literal timestamp.
                        // Unlike the other single-bound cases, both values are sent as formatted
                        // text.
                        oTable.Add("PREV_CREATE_DATE", "2015-01-01 00:00:00");
                        oTable.Add("LAST_CREATE_DATE", duration[0].ToString("yyyy-MM-dd HH:mm:ss"));
                        // Select_CloseEx returns one record or null. A null leaves nDiscounted at
                        // 0.
                        oDiscountAmt = Select_CloseEx("SalesClose.Select_DISCOUNT_INFO", oTable);
                        if (oDiscountAmt != null)
                        {
                            nDiscounted = oDiscountAmt.DISCOUNT;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesOrderDiscounted / Exception " + ex.Message);
            }

            return nDiscounted;
        }

        /// <summary>
        /// Turns the close-date query rows into a list of DateTime values. The list that comes back
        /// is the duration argument form expected by the close-period methods above.
        /// </summary>
        public IList<DateTime> SelectSalesCloseDuration(SalesClose sales, Report_SalesStatus.REPORT_TYPE type)
        {

            IList<Hashtable> result = null;
            IList<DateTime> oCloseDurations = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // Only the daily and monthly report types run a query. Any other type leaves
                // result null, and the method then returns null.
                switch(type)
                {
                    case Report_SalesStatus.REPORT_TYPE.eDaily:
                        oTable.Add("SALES_CLOSE_DATE", sales.SALES_CLOSE_DATE);
                        result = mSqlMapper.QueryForList<Hashtable>("SalesStatus.SelectSalesCloseDurationDaily", oTable);
                        break;

                    case Report_SalesStatus.REPORT_TYPE.eMonthly:
                        oTable.Add("SALES_CLOSE_DATE", sales.SALES_CLOSE_DATE);
                        result = mSqlMapper.QueryForList<Hashtable>("SalesStatus.SelectSalesCloseDurationMonthly", oTable);
                        break;
                }
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesCloseDurationDaily / Exception " + ex.Message);
            }

            // No rows gives null rather than an empty list.
            if(result != null && result.Count > 0)
            {
                oCloseDurations = new List<DateTime>();
                for (int i = 0; i < result.Count; i++)
                {
                    Hashtable hash = result[i];
                    // The CREATE_DATE column may arrive as a DateTime or as text, depending on how
                    // the mapping returns it. Both forms are accepted.
                    if (hash["CREATE_DATE"] is DateTime)
                    {
                        oCloseDurations.Add((DateTime)hash["CREATE_DATE"]);
                    }
                    else if (hash["CREATE_DATE"] is string)
                    {
                        DateTime dt;
                        // Text must match yyyy-MM-dd HH:mm:ss exactly under the invariant culture.
                        // Strings that fail to parse, and values of any other type, are skipped
                        // silently, so the list can be shorter than the row count or even empty.
                        if (DateTime.TryParseExact(hash["CREATE_DATE"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                            oCloseDurations.Add(dt);
                    }
                }
            }

            return oCloseDurations;
        }

        public SalesCloseMark SelectNextSalesCloseMark(DateTime dtOrder)
        {

            IList<SalesCloseMark> oSalesCloseMarks = null;

            try
            {
                Hashtable oTable = new Hashtable();
                // ORDER_DATE is passed as a DateTime object, not as formatted text as in the order
                // summaries.
                oTable.Add("ORDER_DATE", dtOrder);

                oSalesCloseMarks = mSqlMapper.QueryForList<SalesCloseMark>("SalesStatus.SelectNextSalesCloseMark", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectNextSalesCloseMark / Exception " + ex.Message);
            }


            // Anything other than exactly one row gives null.
            if (oSalesCloseMarks != null && oSalesCloseMarks.Count == 1)
                return oSalesCloseMarks[0];

            return null;
        }

        public SalesCloseMark SelectPrevSalesCloseMark(int nRowID)
        {
            IList<SalesCloseMark> oSalesCloseMarks = null;

            try
            {
                Hashtable oTable = new Hashtable();
                // The row id is passed as an int under the key ROWID.
                oTable.Add("ROWID", nRowID);

                oSalesCloseMarks = mSqlMapper.QueryForList<SalesCloseMark>("SalesStatus.SelectPrevSalesCloseMark", oTable);
            }
            catch (Exception e)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectPrevSalesCloseMark / Exception " + e.Message);
            }

            // Same single-row rule: exactly one row or null.
            if (oSalesCloseMarks != null && oSalesCloseMarks.Count == 1)
                return oSalesCloseMarks[0];

            return null;
        }

        public IList<SalesCloseDeliverMan> CalcSalesCloseByDeliverMan(DateTime dtSalesCloseBegin, DateTime dtSalesCloseEnd)
        {
            IList<SalesCloseDeliverMan> oSalesCloseDlvMans = null;
            try
            {
                Hashtable oTable = new Hashtable();
                // Both bounds are passed as DateTime objects under BEGIN and END.
                oTable.Add("BEGIN", dtSalesCloseBegin);
                oTable.Add("END", dtSalesCloseEnd);

                oSalesCloseDlvMans = mSqlMapper.QueryForList<SalesCloseDeliverMan>("SalesStatus.CalcSalesCloseByDeliverMan", oTable);
            }
            catch (Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SalesStatus.CalcSalesCloseByDeliverMan / Exception " + ex.Message);
            }

            return oSalesCloseDlvMans;
        }

        /// <summary>
        /// Walks the goods group hierarchy. With both codes "000" it lists big groups, with only
        /// sMG "000" it lists the mid groups of sBG, and otherwise it lists small groups. sBG and
        /// sMG must not be null, because Equals is called outside any try.
        /// </summary>
        public IList<Goods> GetGoodsGroupList(string sBG = "000", string sMG = "000", int nSkip = -1, int nCnt = -1)
        {

            IList<Goods> oGoods = null;
            // For example, ("001", "000") falls through to the mid-group list for "001", while
            // ("000", "002") skips both tests and lands in the small-group branch.
            if (sBG.Equals("000") && sMG.Equals("000"))
            {
                try
                {
                    oGoods = mSqlMapper.QueryForList<Goods>("Manager.SelectGoodsBigGroupList", null);
                }
                catch (Exception ex)
                {
                    common.MessageBox.Error("[DaoBaseCRM] Manager.SelectGoodsBigGroupList / Exception " + ex.Message);
                }
            }
            else if(sMG.Equals("000"))
            {
                try
                {
                    Hashtable oTable = new Hashtable();
                    oTable.Add("GOODS_GUBUN_CODE_L", sBG);
                    oGoods = mSqlMapper.QueryForList<Goods>("Manager.SelectGoodsMidGroupList", oTable);
                }
                catch (Exception ex)
                {
                    common.MessageBox.Error("[DaoBaseCRM] Manager.SelectGoodsMidGroupList / Exception " + ex.Message);
                }
            }
            else
            {
                try
                {
                    Hashtable oTable = new Hashtable();
                    oTable.Add("GOODS_GUBUN_CODE_L", sBG);
                    oTable.Add("GOODS_GUBUN_CODE_M", sMG);
                    // A non-negative nSkip switches to the paged statement. nCnt is sent as given,
                    // even when it is still the default -1.
                    if (nSkip >= 0)
                    {
                        oTable.Add("SKIP", nSkip);
                        oTable.Add("COUNT", nCnt);
                        oGoods = mSqlMapper.QueryForList<Goods>("Manager.SelectGoodsSmlGroupListWithPage", oTable);
                    }
                    else
                    {
                        // A negative nSkip, the default, lists every small group without paging.
                        oGoods = mSqlMapper.QueryForList<Goods>("Manager.SelectGoodsSmlGroupList", oTable);
                    }
                }
                catch (Exception ex)
                {
                    common.MessageBox.Error("[DaoBaseCRM] Manager.SelectGoodsSmlGroupList / Exception " + ex.Message);
                }
            }

            return oGoods;
        }

        /// <summary>
        /// sBG is passed as given, with no "000" handling, unlike GetGoodsGroupList.
        /// </summary>
        public IList<Goods> GetAllGoodsList(string sBG)
        {
            IList<Goods> oGoods = null;
            try
            {
                Hashtable oTable = new Hashtable();
                oTable.Add("GOODS_GUBUN_CODE_L", sBG);
                
                oGoods = mSqlMapper.QueryForList<Goods>("Manager.SelectAllGoodsList", oTable);
            }
            catch (Exception ex)
            {
               // On failure oGoods stays null, so callers must handle null as well as an empty
               // list.
               common.MessageBox.Error("[DaoBaseCRM] Manager.SelectAllGoodsList / Exception " + ex.Message);
            }

            return oGoods;
        }
    }
}
