/*
 * Writes and reads order records through named mapped statements: each write method copies fields
 * from an Order, an OrderDetail or loose arguments into a Hashtable keyed by column name and
 * passes it to a base-class insert or update helper. The read methods pass a small Hashtable of
 * filters to mSqlMapper and return typed lists or counts. SaveOrderInfor depends on
 * getNextWatingNo, which depends on getSalesCountBySalesDate, to assign a display waiting number.
 * Query methods catch exceptions and return null, 0 or -1, while the three public update methods
 * return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        #region ---- Order ----

        /// <summary>
        /// Inserts a new order row, or updates it when bEditMode is true, after resolving its sales
        /// date and waiting number. Returns false without touching the database when the order is
        /// null, when no sales date can be found, or when no waiting number can be produced;
        /// otherwise it returns the result of the insert or update helper.
        /// </summary>
        internal bool SaveOrderInfor(ref Order mNewOrder, bool bEditMode = false)
        {
            var iResult = false;

            // newOrder and mNewOrder refer to the same object, so the waiting number assigned
            // below is also visible to the caller through the ref argument.
            var newOrder = mNewOrder;

            if (newOrder is null)
                return iResult;

            // 판매일 설정
            var salesDate = string.IsNullOrEmpty(newOrder.SALES_DATE) == false ? newOrder.SALES_DATE : GlobalValue.SalesDate;

            // Both the order's own SALES_DATE and GlobalValue.SalesDate were empty, so there is no
            // date to save against.
            if (string.IsNullOrEmpty(salesDate))
                return iResult;

            //주문번호 설정
            if (string.IsNullOrEmpty(mNewOrder.ORDER_WAITING_NO))
                newOrder.ORDER_WAITING_NO = getNextWatingNo(GlobalValue.SalesDate);

            // getNextWatingNo counts sales for GlobalValue.SalesDate, not the resolved salesDate,
            // when the order had no waiting number yet.
            var strWaitingNo = newOrder.ORDER_WAITING_NO;
            // getNextWatingNo only returns an empty string if its settings produce one, but this
            // guard keeps a row from being saved without a waiting number.
            if (string.IsNullOrEmpty(strWaitingNo))
                return iResult;

            // Every key below is added once. Hashtable.Add throws on a duplicate key, so a new
            // column must not reuse an existing key.
            Hashtable hash = new Hashtable();

            hash.Add("ORDER_UUID", newOrder.ORDER_UUID);
            hash.Add("ORDER_NO", newOrder.ORDER_NO);
			hash.Add("ORDER_WAITING_NO", strWaitingNo);
            hash.Add("SALES_DATE", salesDate);
            hash.Add("CUSTOMER_TEL_NUM", newOrder.CUSTOMER_TEL_NUM);
            hash.Add("ZIPCODE", newOrder.ZIPCODE);
            hash.Add("CUSTOMER_ADDRESS_1", newOrder.CUSTOMER_ADDRESS_1);
            hash.Add("CUSTOMER_ADDRESS_2", newOrder.CUSTOMER_ADDRESS_2);
            hash.Add("NEW_ZIPCODE", newOrder.NEW_ZIPCODE);
            hash.Add("ROAD_NAME_ADDRESS_1", newOrder.ROAD_NAME_ADDRESS_1);
            hash.Add("ROAD_NAME_ADDRESS_2", newOrder.ROAD_NAME_ADDRESS_2);
            hash.Add("ADDRESS_GUBUN", newOrder.ADDRESS_GUBUN);
            hash.Add("DISPLAY_ADDR", newOrder.DISPLAY_ADDR);
            hash.Add("PAYMENT_METHOD", newOrder.PAYMENT_METHOD);
            hash.Add("AMOUNT", newOrder.AMOUNT);
            hash.Add("PAYMENT", newOrder.PAYMENT);
            hash.Add("MPAIDPOINT", newOrder.MPAIDPOINT);
            hash.Add("ORDER_MEMO", newOrder.ORDER_MEMO);
            hash.Add("ORDER_STATUS", newOrder.ORDER_STATUS);
            hash.Add("ORDER_TYPE", newOrder.ORDER_TYPE);
            hash.Add("PREPAIDCMPID", newOrder.PREPAIDCMPID);
            hash.Add("PREPAIDCMPCODE", newOrder.PREPAIDCMPCODE);
            hash.Add("RECOVERY_STATUS", newOrder.RECOVERY_STATUS);
            // RECOVERY_MAN is always written as an empty string here, whatever the Order holds.
            // updateOrderFromOrderPos is the method that passes the order's own value.
            hash.Add("RECOVERY_MAN", "");
            hash.Add("DISCOUNT", newOrder.DISCOUNT);
            hash.Add("DISCOUNT_TYPE", newOrder.DISCOUNT_TYPE);
            hash.Add("DISCOUNT_AMOUNT", newOrder.DISCOUNT_AMOUNT);
            hash.Add("ORDER_FROM", newOrder.ORDER_FROM);                    // 주문처
            hash.Add("ORDER_TEL_NUM", newOrder.ORDER_TEL_NUM);
            hash.Add("LAND_LOT_BASED_ADDRESS", newOrder.LAND_LOT_BASED_ADDRESS);
            hash.Add("ROAD_NAME_ADDRESS", newOrder.ROAD_NAME_ADDRESS);
            hash.Add("LATITUDE", newOrder.LATITUDE);
            hash.Add("LONGITUDE", newOrder.LONGITUDE);
            hash.Add("ORDER_NO_SUB", newOrder.ORDER_NO_SUB);
            hash.Add("ORDER_NO_SUB2", newOrder.ORDER_NO_SUB2);
            hash.Add("ORDER_TYPE_SUB", newOrder.ORDER_TYPE_SUB);
            hash.Add("ORDER_PACKAGE_FLAG", newOrder.ORDER_PACKAGE_FLAG);
            hash.Add("ORDERED_STORE", newOrder.ORDERED_STORE);
            hash.Add("ORDERED_STORE_NAME", newOrder.ORDERED_STORE_NAME);
            hash.Add("MPAIDFINTECH", newOrder.MPAIDFINTECH);
            hash.Add("FINTECH_TYPE", newOrder.FINTECH_TYPE);
            hash.Add("FINTECH_TYPE_SUB", newOrder.FINTECH_TYPE_SUB);
            hash.Add("MPAIDSIMPLE", newOrder.MPAIDSIMPLE);
            hash.Add("SIMPLE_TYPE", newOrder.SIMPLE_TYPE);
            hash.Add("SIMPLE_TYPE_SUB", newOrder.SIMPLE_TYPE_SUB);
            hash.Add("PRODUCT_CODE", newOrder.PRODUCT_CODE);
            hash.Add("DEVICE_ID", newOrder.DEVICE_ID);
            hash.Add("TEXTING_PHONE", newOrder.TEXTING_PHONE);
            hash.Add("ORDER_NO_LINKED", newOrder.ORDER_NO_LINKED);
            hash.Add("ORDER_MEMO_STORE", newOrder.ORDER_MEMO_STORE);
            hash.Add("ORDER_MEMO_RIDER", newOrder.ORDER_MEMO_RIDER);
            hash.Add("ORDER_NO_ORIGNAL", newOrder.ORDER_NO_ORIGNAL);
            hash.Add("ORDER_ACTION_MODE", newOrder.ORDER_ACTION_MODE);
            // Empty or null statuses get defaults: cooking "inProcess", serving and payment
            // "inBefore". A non-empty value passes through unchanged.
            hash.Add("COOKING_STATUS", string.IsNullOrEmpty(newOrder.COOKING_STATUS) ? "inProcess" : newOrder.COOKING_STATUS);
            hash.Add("SERVING_STATUS", string.IsNullOrEmpty(newOrder.SERVING_STATUS) ? "inBefore" : newOrder.SERVING_STATUS);
            hash.Add("PAYMENT_STATUS", string.IsNullOrEmpty(newOrder.PAYMENT_STATUS) ? "inBefore" : newOrder.PAYMENT_STATUS);
            hash.Add("LINKED_ORDER_INFO", newOrder.LINKED_ORDER_INFO);
            // An empty TABLE_ACTIONS string becomes null, so the statement receives null and never
            // an empty string.
            hash.Add("TABLE_ACTIONS", string.IsNullOrEmpty(newOrder.TABLE_ACTIONS)? null : newOrder.TABLE_ACTIONS);
            hash.Add("TABLE_COLOR", newOrder.TABLE_COLOR);
            hash.Add("PAGER_NO", newOrder.PAGER_NO);
            hash.Add("ORDER_PAY_TYPE", newOrder.ORDER_PAY_TYPE);
            hash.Add("BASE_DELIVERY_FEE", newOrder.BASE_DELIVERY_FEE);
            hash.Add("EXTRA_DELIVERY_FEE", newOrder.EXTRA_DELIVERY_FEE);

            // The same parameter set feeds both statements. Only the statement name changes with
            // bEditMode.
            if (bEditMode == true)
            {
                iResult = UpdateData("Order.UpdateOrderItem", hash);
            }
            else
            {
                iResult = InsertData("Order.InsertOrderItem", hash);
            }

            // Clearing after the call drops the references once the helper has returned. The
            // Hashtable is not reused.
            hash.Clear();

            return iResult;
        }

        /// <summary>
        /// Writes every listed column from the order as it stands, with none of the defaulting that
        /// SaveOrderInfor applies. It also covers delivery, split-payment, PAID/UNPAID and
        /// UPDATE_DATE columns that SaveOrderInfor does not send. A null order returns false, and
        /// otherwise the result of the base update helper is returned.
        /// </summary>
        internal bool updateOrderFromOrderPos(Order order)
        {
            if (order is null)
                return false;

            var hash = new Hashtable
            {
                {"ADDRESS_GUBUN",order.ADDRESS_GUBUN},
                {"AMOUNT",order.AMOUNT},
                {"BASE_DELIVERY_FEE",order.BASE_DELIVERY_FEE},
                {"COOKING_STATUS",order.COOKING_STATUS},
                {"CUSTOMER_ADDRESS_1",order.CUSTOMER_ADDRESS_1},
                {"CUSTOMER_ADDRESS_2",order.CUSTOMER_ADDRESS_2},
                {"CUSTOMER_TEL_NUM",order.CUSTOMER_TEL_NUM},
                {"DELIV_SMS",order.DELIV_SMS},
                {"DELIVERY_END",order.DELIVERY_END},
                {"DELIVERY_MAN",order.DELIVERY_MAN},
                {"DELIVERY_START",order.DELIVERY_START},
                {"DEVICE_ID",order.DEVICE_ID},
                {"DISCOUNT",order.DISCOUNT},
                {"DISCOUNT_AMOUNT",order.DISCOUNT_AMOUNT},
                {"DISCOUNT_TYPE",order.DISCOUNT_TYPE},
                {"DISPLAY_ADDR",order.DISPLAY_ADDR},
                {"EXTRA_DELIVERY_FEE",order.EXTRA_DELIVERY_FEE},
                {"FINTECH_TYPE",order.FINTECH_TYPE},
                {"FINTECH_TYPE_SUB",order.FINTECH_TYPE_SUB},
                {"LAND_LOT_BASED_ADDRESS",order.LAND_LOT_BASED_ADDRESS},
                {"LATITUDE",order.LATITUDE},
                {"LINKED_ORDER_INFO",order.LINKED_ORDER_INFO},
                {"LONGITUDE",order.LONGITUDE},
                {"MPAIDCARD",order.MPAIDCARD},
                {"MPAIDCASH",order.MPAIDCASH},
                {"MPAIDFINTECH",order.MPAIDFINTECH},
                {"MPAIDPOINT",order.MPAIDPOINT},
                {"MPAIDSIMPLE",order.MPAIDSIMPLE},
                {"NEW_ZIPCODE",order.NEW_ZIPCODE},
                {"ORDER_ACTION_MODE",order.ORDER_ACTION_MODE},
                {"ORDER_FROM",order.ORDER_FROM},
                {"ORDER_MEMO",order.ORDER_MEMO},
                {"ORDER_MEMO_RIDER",order.ORDER_MEMO_RIDER},
                {"ORDER_MEMO_STORE",order.ORDER_MEMO_STORE},
                {"ORDER_NO",order.ORDER_NO},
                {"ORDER_NO_LINKED",order.ORDER_NO_LINKED},
                {"ORDER_NO_ORIGNAL",order.ORDER_NO_ORIGNAL},
                {"ORDER_NO_SUB",order.ORDER_NO_SUB},
                {"ORDER_NO_SUB2",order.ORDER_NO_SUB2},
                {"ORDER_PACKAGE_FLAG",order.ORDER_PACKAGE_FLAG},
                {"ORDER_PAY_TYPE",order.ORDER_PAY_TYPE},
                {"ORDER_STATUS",order.ORDER_STATUS},
                {"ORDER_TEL_NUM",order.ORDER_TEL_NUM},
                {"ORDER_TYPE",order.ORDER_TYPE},
                {"ORDER_TYPE_SUB",order.ORDER_TYPE_SUB},
                {"ORDER_UUID",order.ORDER_UUID},
                {"ORDERED_STORE",order.ORDERED_STORE},
                {"ORDERED_STORE_NAME",order.ORDERED_STORE_NAME},
                {"PAGER_NO",order.PAGER_NO},
                {"PAID",order.PAID},
                {"PAYMENT",order.PAYMENT},
                {"PAYMENT_FINISH_FLAG",order.PAYMENT_FINISH_FLAG},
                {"PAYMENT_METHOD",order.PAYMENT_METHOD},
                {"PAYMENT_STATUS",order.PAYMENT_STATUS},
                {"PAYMENT_SUB_METHOD",order.PAYMENT_SUB_METHOD},
                {"PREPAIDCMPCODE",order.PREPAIDCMPCODE},
                {"PREPAIDCMPID",order.PREPAIDCMPID},
                {"PRODUCT_CODE",order.PRODUCT_CODE},
                {"RECOVERY_MAN",order.RECOVERY_MAN},
                {"RECOVERY_STATUS",order.RECOVERY_STATUS},
                {"ROAD_NAME_ADDRESS",order.ROAD_NAME_ADDRESS},
                {"ROAD_NAME_ADDRESS_1",order.ROAD_NAME_ADDRESS_1},
                {"ROAD_NAME_ADDRESS_2",order.ROAD_NAME_ADDRESS_2},
                {"SALES_DATE",order.SALES_DATE},
                {"SERVING_STATUS",order.SERVING_STATUS},
                {"SIMPLE_TYPE",order.SIMPLE_TYPE},
                {"SIMPLE_TYPE_SUB",order.SIMPLE_TYPE_SUB},
                {"TABLE_ACTIONS",order.TABLE_ACTIONS},
                {"TABLE_COLOR",order.TABLE_COLOR},
                {"TEXTING_PHONE",order.TEXTING_PHONE},
                {"UNPAID",order.UNPAID},
                {"UPDATE_DATE",order.UPDATE_DATE},
                {"ZIPCODE",order.ZIPCODE}
            };

            // This uses update rather than UpdateData, which the other write methods here call.
            return update("Order.UpdateFromOrderPosByOrdeUUID", hash);

        }

        /// <summary>
        /// Sets the four split-payment amounts for the order identified by strOrderNo. Only an
        /// empty or null order number is rejected, and the amounts go through as given, zero or
        /// negative included.
        /// </summary>
        internal bool UpdateOrderInfo_Delivery_MultiPayment(string strOrderNo, int iMCash, int iMCard, int iMFinTech, int simple)
        {
            bool iResult = false;
            if (string.IsNullOrEmpty(strOrderNo))
                return iResult;

            Hashtable hash = new Hashtable();

            hash.Add("ORDER_NO", strOrderNo);
            hash.Add("MPAIDCASH", iMCash);
            hash.Add("MPAIDCARD", iMCard);
            hash.Add("MPAIDFINTECH", iMFinTech);
            hash.Add("MPAIDSIMPLE", simple);
            iResult = UpdateData("Order.UpdateOrderInfo_Delivery_MultiPayment", hash);
            hash.Clear();
            return iResult;
        }

        /// <summary>
        /// Updates the payment fields of an existing order identified by ORDER_NO. A null order
        /// returns false.
        /// </summary>
        internal bool UpdatePaymentInfoToOrder(Order pNewOrder)
        {
            bool iResult = false;

            if (pNewOrder == null)
                return iResult;

            Hashtable hash = new Hashtable();
            hash.Add("ORDER_NO", pNewOrder.ORDER_NO);
            hash.Add("PAYMENT_METHOD", pNewOrder.PAYMENT_METHOD);
            // Only PAYMENT_METHOD "M" keeps the split amounts. For any other method all four are
            // written as 0, so an order with method "C" and MPAIDCARD 5000 stores MPAIDCARD 0.
            if (pNewOrder.PAYMENT_METHOD == "M")
            {
                hash.Add("MPAIDCARD", pNewOrder.MPAIDCARD);
                hash.Add("MPAIDCASH", pNewOrder.MPAIDCASH);
                hash.Add("MPAIDFINTECH", pNewOrder.MPAIDFINTECH);
                hash.Add("MPAIDSIMPLE", pNewOrder.MPAIDSIMPLE);
            }
            else
            {
                hash.Add("MPAIDCARD", 0);
                hash.Add("MPAIDCASH", 0);
                hash.Add("MPAIDFINTECH", 0);
                hash.Add("MPAIDSIMPLE", 0);
            }

            // MPAIDPOINT is copied in every case, unlike the four split amounts above.
            hash.Add("MPAIDPOINT", pNewOrder.MPAIDPOINT);
            hash.Add("ORDER_MEMO", pNewOrder.ORDER_MEMO);
            hash.Add("PAYMENT", pNewOrder.PAYMENT);
            hash.Add("PAID", pNewOrder.PAID);
            hash.Add("ORDER_STATUS", pNewOrder.ORDER_STATUS);
            
            hash.Add("DISCOUNT", pNewOrder.DISCOUNT);
            hash.Add("DISCOUNT_AMOUNT", pNewOrder.DISCOUNT_AMOUNT);
            hash.Add("DISCOUNT_TYPE", pNewOrder.DISCOUNT_TYPE);
            hash.Add("PAYMENT_SUB_METHOD", pNewOrder.PAYMENT_SUB_METHOD);
            hash.Add("SIMPLE_TYPE", pNewOrder.SIMPLE_TYPE);
            hash.Add("SIMPLE_TYPE_SUB", pNewOrder.SIMPLE_TYPE_SUB);
            hash.Add("FINTECH_TYPE", pNewOrder.FINTECH_TYPE);
            hash.Add("FINTECH_TYPE_SUB", pNewOrder.FINTECH_TYPE_SUB);

            iResult = UpdateData("Order.UpdatePaymentInfo", hash);
            hash.Clear();

            return iResult;
        }

        /// <summary>
        /// Changes the payment method of one order. PREPAIDCMPCODE is added only when it is not
        /// null, so a null leaves the key out of the parameters entirely, while an empty string is
        /// still sent. Any exception is logged, shown as an error toast and turned into false.
        /// </summary>
        public bool UpdatePaymentMethod(string ORDER_NO, string PAYMENT_METHOD, string PREPAIDCMPCODE)
        {
            try
            {
                Hashtable hash = new Hashtable()
                {
                    { "ORDER_NO", ORDER_NO },
                    { "PAYMENT_METHOD", PAYMENT_METHOD },
                };


                if (PREPAIDCMPCODE != null)
                {
                    hash.Add("PREPAIDCMPCODE", PREPAIDCMPCODE);
                }

                return UpdateData("Order.UpdatePaymentMethod", hash);

            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);

                ToastsManager.toastsError(ex.Message, 10000);

            }

            return false;
        }
        /// <summary>
        /// Partial payment update: ORDER_NO is always sent, even when null. Each other argument is
        /// added only when it is not null, so the mapped statement sees only the keys the caller
        /// supplied. Exceptions are logged, shown as a toast and produce false.
        /// </summary>
        public bool UpdateOrderPayment(string ORDER_NO, int? PAID, string PAYMENT_METHOD, string PAYMENT_STATUS, string PAYMENT_SUB_METHOD, string SIMPLE_TYPE, string SIMPLE_TYPE_SUB)
        {
            try
            {
                Hashtable hash = new Hashtable()
                {
                    { "ORDER_NO", ORDER_NO }
                };

                // PAID is a nullable int, so a value of 0 is still sent. Only a missing value
                // leaves the key out.
                if (PAID != null)
                {
                    hash.Add("PAID", PAID);
                }

                if (PAYMENT_METHOD != null)
                {
                    hash.Add("PAYMENT_METHOD", PAYMENT_METHOD);
                }

                if (PAYMENT_STATUS != null)
                {
                    hash.Add("PAYMENT_STATUS", PAYMENT_STATUS);

                }

                if (PAYMENT_SUB_METHOD != null)
                {
                    hash.Add("PAYMENT_SUB_METHOD", PAYMENT_SUB_METHOD);

                }

                if (SIMPLE_TYPE != null)
                {
                    hash.Add("SIMPLE_TYPE", SIMPLE_TYPE);

                }

                if (SIMPLE_TYPE_SUB != null)
                {
                    hash.Add("SIMPLE_TYPE_SUB", SIMPLE_TYPE_SUB);
                }

                // Like updateOrderFromOrderPos, this goes through update rather than UpdateData.
                return update("Order.UpdatePayment", hash);


            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);

                ToastsManager.toastsError(ex.Message, 10000);

            }

            return false;
        }
        /// <summary>
        /// Rewrites the address columns of one order. Unlike UpdateOrderPayment, every key is
        /// always present, so a null argument is passed as null rather than left out. Exceptions
        /// are logged, shown as a toast and produce false.
        /// </summary>
        public bool UpdateOrderAddress(string ORDER_NO, string ADDRESS_GUBUN, string DISPLAY_ADDR, string LAND_LOT_BASED_ADDRESS, string ROAD_NAME_ADDRESS, string CUSTOMER_ADDRESS_1, string CUSTOMER_ADDRESS_2, string ROAD_NAME_ADDRESS_1, string ROAD_NAME_ADDRESS_2)
        {
            try
            {
                Hashtable hash = new Hashtable()
                {
                    {"ORDER_NO",ORDER_NO},
                    {"ADDRESS_GUBUN",ADDRESS_GUBUN }, 
                    {"DISPLAY_ADDR",DISPLAY_ADDR},
                    {"LAND_LOT_BASED_ADDRESS",LAND_LOT_BASED_ADDRESS},
                    {"ROAD_NAME_ADDRESS",ROAD_NAME_ADDRESS},
                    {"CUSTOMER_ADDRESS_1",CUSTOMER_ADDRESS_1},
                    {"CUSTOMER_ADDRESS_2",CUSTOMER_ADDRESS_2},
                    {"ROAD_NAME_ADDRESS_1",ROAD_NAME_ADDRESS_1 },
                    {"ROAD_NAME_ADDRESS_2",ROAD_NAME_ADDRESS_2 }
                };

                return UpdateData("Order.UpdateAddress", hash);

            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);

                ToastsManager.toastsError(ex.Message, 10000);

            }

            return false;
        }
        
        /// <summary>
        /// Records the split-payment finish flag for an order. A null order returns false.
        /// </summary>
        internal bool UpdatePaymentSplitFinishFlag(Order pNewOrder, int iFlag)
        {
            bool iResult = false;

            if (pNewOrder == null)
                return iResult;

            Hashtable hash = new Hashtable();
            hash.Add("ORDER_NO", pNewOrder.ORDER_NO);
            hash.Add("PAYMENT_FINISH_FLAG", iFlag);
            // A flag of 0 clears PAYMENT_SUB_METHOD to an empty string. Any other value, for
            // example 1, stores the order's current PAYMENT_SUB_METHOD.
            if (iFlag == 0)
            {
                hash.Add("PAYMENT_SUB_METHOD", "");
            }
            else
            {
                hash.Add("PAYMENT_SUB_METHOD", pNewOrder.PAYMENT_SUB_METHOD);
            }

            iResult = UpdateData("Order.UpdatePaymentSplitFinishFlag", hash);
            hash.Clear();

            return iResult;
        }

        /// <summary>
        /// Inserts one detail line, then saves its sub-items. The return value reflects only the
        /// detail insert, and SaveOrderDetailSub runs even when that insert reports false.
        /// </summary>
        internal bool SaveOrderDetail(OrderDetail Item)
        {
            bool iResult = false;

            if (Item == null)
                return iResult;

            Hashtable hash = new Hashtable();

            hash.Add("ORDER_NO", Item.ORDER_NO);
            hash.Add("NO", Item.NO);
            hash.Add("GOODS_CODE", Item.GOODS_CODE);
            hash.Add("RELATION_CODE", Item.RELATION_CODE);
            hash.Add("QTY", Item.QTY);
            hash.Add("AMOUNT", Item.AMOUNT);
            hash.Add("APPLYDISCOUNT", Item.APPLYDISCOUNT);
            hash.Add("DISCOUNTRATE", Item.DISCOUNTRATE);
            hash.Add("SUB_MENU_NOTE", Item.SUB_MENU_NOTE);
            iResult = InsertData("Order.InsertOrderDetailItem", hash);

            SaveOrderDetailSub(Item);

            hash.Clear();

            return iResult;
        }

        /// <summary>
        /// Runs Order.SelectDeliveryArea with the caller's filter. On an exception it shows an
        /// error message and returns null, so callers must handle a null list.
        /// </summary>
        internal IList<DeliveryArea> SelectDeliveryPlace(Hashtable ht)
        {
            IList<DeliveryArea> list = null;
            try
            {
                list = mSqlMapper.QueryForList<DeliveryArea>("Order.SelectDeliveryArea", ht);
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectDeliveryArea / Exception " + exp.Message);
            }
            return list;
        }

        /// <summary>
        /// inType must not be null, because Trim is called on it directly. It is trimmed and
        /// upper-cased, so " d " becomes "D". Only "D" and "R" are queried, and any other value
        /// returns null without touching the database.
        /// </summary>
        internal IList<DeliveryArea> SelectDeliveryPlace(string inType)
        {
            var areaGubun = inType.Trim().ToUpper();

            IList<DeliveryArea> list = null;

            if (areaGubun == "D" || areaGubun == "R")
            {
                var hash = new Hashtable
                {
                    {"DELIVERY_AREA_GUBUN",areaGubun}
                };

                list = SelectDeliveryPlace(hash);
            }

            return list;
        }

        /// <summary>
        /// Fetches all delivery areas with no parameters. As with the filtered form, an exception
        /// shows a message and returns null.
        /// </summary>
        public IList<DeliveryArea> SelectDeliveryPlaceAll()
        {
            IList<DeliveryArea> list = null;
            try
            {
                list = mSqlMapper.QueryForList<DeliveryArea>("Order.SelectDeliveryAreaAll", null);
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectDeliveryAreaAll / Exception " + exp.Message);
            }
            return list;
        }

        /// <summary>
        /// Loads the detail lines of one order by ORDER_NO. FillOrderDetailSubs then populates
        /// their sub-items in the same list. A null order, or a failed query, returns null.
        /// </summary>
        internal IList<OrderDetail> SelectOrderDetail(Order Item)
        {
            IList<OrderDetail> list = null;

            if (Item == null)
                return list;

            try
            {
                Hashtable hash = new Hashtable();
                hash.Add("ORDER_NO", Item.ORDER_NO);

                list = mSqlMapper.QueryForList<OrderDetail>("Order.SelectOrderDetail", hash);
                // Sub-items are filled only for a non-null result. An empty list is still passed
                // through.
                if (list != null)
                {
                    FillOrderDetailSubs(ref list);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectOrderDetail / Exception " + exp.Message);
            }
            return list;
        }

        /// <summary>
        /// Pages through caller-ID history. Pages are counted from 1: CURPAGE carries a row offset,
        /// so page 3 at 20 per page sends CURPAGE 40 and PERPAGE 20. A page size of 0 or less sends
        /// no paging keys, so the whole history is requested.
        /// </summary>
        public IList<CID_History> SelectRecentCallHistory(int nCurPage = 0, int nPAGE_PER_CNT = 0)
        {
            IList<CID_History> list = null;
            try
            {
                Hashtable hash = new Hashtable();
                if (nPAGE_PER_CNT > 0)
                {
                    hash.Add("CURPAGE", (nCurPage - 1) * nPAGE_PER_CNT);
                    hash.Add("PERPAGE", nPAGE_PER_CNT);
                }
                
                list = mSqlMapper.QueryForList<CID_History>("Order.SelectRecentCallHistory", hash);
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectRecentCallHistory / Exception " + exp.Message);
            }
            return list;
        }

        /// <summary>
        /// Returns the CNT column of the single row produced by the count statement. If the query
        /// fails or returns anything other than exactly one row, the result is 0.
        /// </summary>
        public int SelecRecentCallHistoryCnt()
        {
            int iCount = 0;
            IList<Hashtable> alist = null;
            try
            {
                Hashtable hash = new Hashtable();
                alist = mSqlMapper.QueryForList<Hashtable>("Order.SelecRecentCallHistoryCnt", hash);
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelecRecentCallHistoryCnt / Exception " + exp.Message);
            }

            if (alist != null && alist.Count == 1)
            {
                // The parsing happens outside the try block, so a missing or non-numeric CNT
                // throws to the caller instead of being shown as a message.
                Hashtable h = alist[0];
                var cnt = h["CNT"].ToString();
                iCount = int.Parse(cnt);
            }
            return iCount;
        }

        /// <summary>
        /// Counts delivery and package orders in the given time range that the statement treats as
        /// incomplete. Unlike SelecRecentCallHistoryCnt, the null check and the parsing are inside
        /// the try, so a null CNT or any failure yields 0.
        /// </summary>
        public int Select_InComplete_DeliveryOrderPackageCount(DateTime startTime, DateTime endTime)
        {
            int iCount = 0;
            IList<Hashtable> alist = null;
            try
            {
                Hashtable hash = new Hashtable();
                hash.Add("START_DATE", startTime);
                hash.Add("END_DATE", endTime);
                alist = mSqlMapper.QueryForList<Hashtable>("Order.Select_InComplete_DeliveryOrderPackageCount", hash);
                if (alist != null && alist.Count == 1)
                {
                    Hashtable hTemp = alist[0];
                    if (hTemp["CNT"] != null)
                        iCount = int.Parse(hTemp["CNT"].ToString());
                }
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Order.Select_InComplete_DeliveryOrderPackageCount / Exception " + exp.Message);
            }
            return iCount;
        }
        /// <summary>
        /// Returns the number of sales recorded for SALES_DATE. It returns -1 when the query
        /// throws, which lets callers tell a failure apart from a real count of 0.
        /// </summary>
        public int getSalesCountBySalesDate(string SALES_DATE)
        {
            try
            {
                Hashtable hash = new Hashtable()
                {
                    {"SALES_DATE",SALES_DATE }
                };

                return mSqlMapper.QueryForObject<int>("Order.GetSalesCountBySalesDate", hash);

            }
            catch (Exception ex)
            {
                Log.Error(ex);

                
            }

            return -1;
        }

        /// <summary>
        /// Builds the next waiting number as GlobalValue.DeviceNo followed by a counter that wraps
        /// at MaxNumber.
        /// </summary>
        public string getNextWatingNo(string SALES_DATE)
        {
            int Sales_Count= getSalesCountBySalesDate(SALES_DATE);
            // With MaxNumber 100: a count of 5 gives 6, a count of 99 gives 100, and a count of
            // 100 wraps back to 1. A failed count of -1 gives -1 % 100 + 1 = 0, because the C#
            // remainder keeps the sign of the dividend.
            int i = Sales_Count % Settings.Data.OrderDisplayNumber.MaxNumber + 1;
            // The counter is formatted with NumberFormat before DeviceNo is prepended. If
            // NumberFormat were "000", the counter 6 would be written as "006".
            return string.Format("{0}{1}", GlobalValue.DeviceNo, i.ToString(Settings.Data.OrderDisplayNumber.NumberFormat));

        }

        /// <summary>
        /// Lists orders from midnight of dtFilter onward, narrowed by a status label.
        /// </summary>
        internal IList<Order> SelectOrderStatusByFilter(DateTime dtFilter, string sFilter)
        {
            IList<Order> list = null;
            try
            {
                // The time of day is dropped, so a filter at 15:30 still starts the range at
                // 00:00:00 of that day.
                DateTime dtStart = new DateTime(dtFilter.Year, dtFilter.Month, dtFilter.Day, 00, 00, 00);
             
                Hashtable hash = new Hashtable();
                hash.Add("DT_START", dtStart.ToString("yyyy-MM-dd HH:mm:ss"));

                // Each Korean label adds a one-letter key whose value is the same letter: "완료"
                // (complete) adds F, "배송 중" (in delivery) adds D, "배송 전" (before delivery) adds S,
                // and "배송취소" (delivery cancelled) adds C. Any other label, null included, adds no
                // status key, so only the date bound applies.
                switch (sFilter)
                {
                    case "완료":
                        hash.Add("F","F");
                        break;
                    case "배송 중":
                        hash.Add("D","D");
                        break;
                    case "배송 전":
                        hash.Add("S","S");
                        break;
                    case "배송취소":
                        hash.Add("C","C");
                        break;

                }
                // This statement comes from the Orderstatus namespace, unlike the Order statements
                // used elsewhere here.
                list = mSqlMapper.QueryForList<Order>("Orderstatus.SelectOrderStatusByFilter", hash);
            }
            catch (Exception exp)
            {
                MessageBox.Error("[DaoBaseCRM] Orderstatus.SelectOrderStatusByFilter / Exception " + exp.Message);
            }
            return list;
        }
        #endregion
    }
}
