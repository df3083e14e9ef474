/*
 * Wraps named mapped SQL statements for order goods history, cash receipts, order reasons, sales
 * close checks and a dashboard query, all as methods on the partial DaoBaseCRM class. Each method
 * packs its arguments into a Hashtable whose keys the statement reads, then calls mSqlMapper or a
 * base helper (InsertData, DeleteData, UpdateData, update) with a statement id. Exceptions are
 * caught in the method, reported through MessageBox.Error, ToastsManager or Log, and turned into a
 * sentinel such as null, false, 0, -1 or -99, so callers must check return values. Some methods
 * build on others: the next modify number comes from the last one, GetIssueCashReceipt picks from
 * SelectIssueCashReceipt, and V2DeleteOrder runs its delete steps in a fixed sequence and sums
 * their failure codes.
 */
using System;
using System.Collections;
using MELTETIX.ModooPos.App.common;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.V2.Model;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        #region ORDER_DETAIL_HISTORY

        /// <summary>
        /// Returns every goods-history row the statement yields for one order. Returns null for a
        /// null or empty ORDER_NO without querying, and also null after a reported exception, so
        /// null can't be read as "no rows".
        /// </summary>
        public IList<V2OrderGoodsHistory> V2SelectOrderGoodsHistory(String ORDER_NO)
        {
            if (string.IsNullOrEmpty(ORDER_NO))
            {
                return null;
            }

            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);

                IList<V2OrderGoodsHistory> v2OrderGoodsHistory = mSqlMapper.QueryForList<V2OrderGoodsHistory>("V2Goods.SelectOrderGoodsHistory", hashtable);

                return v2OrderGoodsHistory;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Order.V2SelectOrderGoodsHistory / Exception " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Uses the same statement id as the single-argument overload, but adds MODIFY_NO to the
        /// parameters so the statement can use it. MODIFY_NO is a plain int and is always sent,
        /// including 0 or negative values.
        /// </summary>
        public IList<V2OrderGoodsHistory> V2SelectOrderGoodsHistory(String ORDER_NO, int MODIFY_NO)
        {
            if (string.IsNullOrEmpty(ORDER_NO))
            {
                return null;
            }

            try
            {
                Hashtable hashtable = new Hashtable()
                {
                    {"ORDER_NO", ORDER_NO }
                    ,
                    {"MODIFY_NO", MODIFY_NO }
                };

                IList<V2OrderGoodsHistory> v2OrderGoodsHistory = mSqlMapper.QueryForList<V2OrderGoodsHistory>("V2Goods.SelectOrderGoodsHistory", hashtable);

                return v2OrderGoodsHistory;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Order.V2SelectOrderGoodsHistory / Exception " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Same guards and null-on-failure contract as V2SelectOrderGoodsHistory, but it runs the
        /// statement for the last history entry. The error text names a different method than this
        /// one.
        /// </summary>
        public IList<V2OrderGoodsHistory> V2SelectLastOrderGoodsHistory(String ORDER_NO)
        {
            if (string.IsNullOrEmpty(ORDER_NO))
            {
                return null;
            }

            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);

                IList<V2OrderGoodsHistory> v2OrderGoodsHistory = mSqlMapper.QueryForList<V2OrderGoodsHistory>("V2Goods.SelectLastOrderGoodsHistory", hashtable);

                return v2OrderGoodsHistory;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Order.V2GetLastOrderDetailHistory / Exception " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Three kinds of result: -1 when ORDER_NO is null or empty or the query throws; 0 when no
        /// row comes back, the row has no MODIFY_NO key, or its value is null or not an int;
        /// otherwise the parsed value. For example, a row with MODIFY_NO "3" gives 3, and an order
        /// with no history gives 0.
        /// </summary>
        public int V2GetLastOrderGoodsHistoryModifyNo(String ORDER_NO)
        {
            if (string.IsNullOrEmpty(ORDER_NO))
            {
                return -1;
            }

            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);

                // The value comes back as a Hashtable row, so it is read by key and parsed from
                // its string form rather than cast. That way any numeric column type the provider
                // returns is accepted.
                var hashtableList = mSqlMapper.QueryForList<Hashtable>("V2Goods.GetLastOrderGoodsHistoryModifyNo", hashtable);
                if (hashtableList != null && hashtableList.Count > 0)
                {
                    // Only the first row is read; any further rows the statement returns are
                    // ignored.
                    var hashtable2 = hashtableList.First();
                    if (hashtable2 != null && hashtable2.ContainsKey("MODIFY_NO"))
                    {
                        var value = hashtable2["MODIFY_NO"];
                        int valueInt = -1;
                        if (value != null && int.TryParse(value.ToString(), out valueInt))
                        {
                            return valueInt;
                        }
                    }
                }

                // No usable value is treated as "no history yet" rather than an error. This lets
                // the next-number method start from 1.
                return 0;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2GetLastOrderGoodsHistoryModifyNo / Exception " + e.Message);
            }

            return -1;
        }

        /// <summary>
        /// Adds one to the last modify number: last 3 gives 4, and no history (0) gives 1. Any
        /// negative result from the lookup (empty ORDER_NO or a failed query) is passed on as -1 so
        /// the caller never stores a history row under a bad number.
        /// </summary>
        public int V2GetNextOrderDetailHistoryModifyNo(String ORDER_NO)
        {
            int lastModifyNo = V2GetLastOrderGoodsHistoryModifyNo(ORDER_NO);
            if (lastModifyNo >= 0)
            {
                return (lastModifyNo + 1);
            }

            return -1;
        }

        /// <summary>
        /// Maps the base DeleteData result to 0 for true and -1 for false, and returns -99 when an
        /// exception escapes. Callers test for a negative result.
        /// </summary>
        private int V2DeleteOrderGoodsHistory(Hashtable hashtable)
        {
            try
            {
                return DeleteData("V2Goods.DeleteOrderGoodsHistory", hashtable) == true ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteOrderGoodsHistory / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// With MODIFY_NO null, only ORDER_NO goes into the parameters, so the statement is given
        /// no modify number. With a value, both key columns are sent. Unlike the select methods,
        /// ORDER_NO is not checked for null or empty here.
        /// </summary>
        public int V2DeleteOrderGoodsHistoryByOrderNo(String ORDER_NO, int? MODIFY_NO)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                if (MODIFY_NO != null)  //ORDER_DETAIL_HISTORY PK Check
                {
                    hashtable.Add("MODIFY_NO", MODIFY_NO);
                }

                return V2DeleteOrderGoodsHistory(hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteOrderGoodsHistoryByOrderNo / Exception " + e.Message);
                return -99;
            }
        }


        /// <summary>
        /// Runs four deletes in a fixed order and keeps going after a failure. Each failed step
        /// subtracts its own place value: option history -10000, goods history -1000, detail reset
        /// -100, order items -1. For example, option history and the detail reset failing gives
        /// -10100, and every step failing gives -11101. Zero means all four succeeded. -99 comes
        /// only from an exception in this method, and no sum of the step codes equals -99.
        /// </summary>
        public int V2DeleteOrder(String ORDER_NO)
        {
            try
            {
                int num = 0;

                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);

                // Passing null for the two extra arguments hands only the order number to the
                // option-history delete. Only a negative return from that call is counted as a
                // failure.
                int opt_delete = V2DeleteOrderGoodsOptionHistory(ORDER_NO, null, null);
                if (opt_delete < 0)
                {
                    num -= 10000;
                }

                // A null MODIFY_NO sends only ORDER_NO to the goods-history delete.
                int dt_delete_1 = V2DeleteOrderGoodsHistoryByOrderNo(ORDER_NO, null);
                if (dt_delete_1 < 0)
                {
                    num -= 1000;
                }

                int dt_delete_2 = V2ResetOrderDetailByOrderNo(ORDER_NO);
                if (dt_delete_2 < 0)
                {
                    num -= 100;
                }

                //주문 상세 삭제
                bool delete = DeleteData("Order.DeleteOrderItem", hashtable);
                num += (delete == true ? 0 : -1);

                return num;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteOrder / Exception " + e.Message);
                return -99;
            }
        }


        #endregion ORDER_DETAIL_HISTORY


        #region 서비스 연동 전용 쿼리


        /// <summary>
        /// 주문번호 중복체크를 위해 영업일 + 매장번호 로 가장 높은 주문번호 조회
        /// </summary>
        public int getNextOrderNoSalesDateDeviceNo(string SALES_DATE, string DEVICE_NO)
        {
            // Returns whatever int the statement yields for the SALES_DATE and DEVICE_NO pair. On
            // an exception it shows a fixed message without the exception text and returns 0, so a
            // 0 result can also mean the query failed.
            try
            {
                object retVal = new Hashtable { 
                    {"SALES_DATE", SALES_DATE}
                    , {"DEVICE_NO", DEVICE_NO}
                 };

                return mSqlMapper.QueryForObject<int>("Order.getNextOrderNoSalesDateDeviceNo", retVal);
            }
            catch (Exception)
            {
                MessageBox.Error("다음 주문번호를 가져올 수 없습니다.");
            }
            return 0;
        }


        #endregion 서비스 연동 전용 쿼리


        #region TOrderPaymentMethod, PAYMENTMETHOD

        // ISSUE_CASH_RECEIPT
        public bool InsertIssueCashReceipt(IssueCashReceipt issueCashReceipt)
        {
            // Copies fourteen fields of the receipt into the parameters and returns the InsertData
            // result. A null issueCashReceipt throws on the first field read; the catch reports
            // that and returns false.
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", issueCashReceipt.ORDER_NO);
                hashtable.Add("PAYMENT_ID", issueCashReceipt.PAYMENT_ID);
                hashtable.Add("APPROVAL_STATUS", issueCashReceipt.APPROVAL_STATUS);
                hashtable.Add("APPROVAL_NO", issueCashReceipt.APPROVAL_NO);
                hashtable.Add("APPROVAL_CANCEL_NO", issueCashReceipt.APPROVAL_CANCEL_NO);
                hashtable.Add("APPROVAL_ID_NO", issueCashReceipt.APPROVAL_ID_NO);
                hashtable.Add("APPROVAL_DEAL_SEPARATION", issueCashReceipt.APPROVAL_DEAL_SEPARATION);
                hashtable.Add("APPROVAL_TOTAL_AMOUNT", issueCashReceipt.APPROVAL_TOTAL_AMOUNT);
                hashtable.Add("APPROVAL_SALE_AMOUNT", issueCashReceipt.APPROVAL_SALE_AMOUNT);
                hashtable.Add("APPROVAL_TAX", issueCashReceipt.APPROVAL_TAX);
                hashtable.Add("APPROVAL_RAW_DATA", issueCashReceipt.APPROVAL_RAW_DATA);
                hashtable.Add("APPROVAL_CANCEL_RAW_DATA", issueCashReceipt.APPROVAL_CANCEL_RAW_DATA);
                hashtable.Add("APPROVAL_DATETIME", issueCashReceipt.APPROVAL_DATETIME);
                hashtable.Add("APPROVAL_CANCEL_DATETIME", issueCashReceipt.APPROVAL_CANCEL_DATETIME);

                return InsertData("Payment.InsertIssueCashReceipt", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] InsertIssueCashReceipt / Exception " + e.Message);
            }
            return false;
        }

        public bool ReplaceIssueCashReceipt(IssueCashReceipt issueCashReceipt)
        {
            try
            {
                // Sends the same fourteen fields as the insert plus CREATE_DATE and UPDATE_DATE,
                // so the statement gets the stored timestamps as well. It goes through the base
                // update helper, and its error text has no class prefix, unlike the other methods
                // here.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", issueCashReceipt.ORDER_NO);
                hashtable.Add("PAYMENT_ID", issueCashReceipt.PAYMENT_ID);
                hashtable.Add("APPROVAL_STATUS", issueCashReceipt.APPROVAL_STATUS);
                hashtable.Add("APPROVAL_NO", issueCashReceipt.APPROVAL_NO);
                hashtable.Add("APPROVAL_CANCEL_NO", issueCashReceipt.APPROVAL_CANCEL_NO);
                hashtable.Add("APPROVAL_ID_NO", issueCashReceipt.APPROVAL_ID_NO);
                hashtable.Add("APPROVAL_DEAL_SEPARATION", issueCashReceipt.APPROVAL_DEAL_SEPARATION);
                hashtable.Add("APPROVAL_TOTAL_AMOUNT", issueCashReceipt.APPROVAL_TOTAL_AMOUNT);
                hashtable.Add("APPROVAL_SALE_AMOUNT", issueCashReceipt.APPROVAL_SALE_AMOUNT);
                hashtable.Add("APPROVAL_TAX", issueCashReceipt.APPROVAL_TAX);
                hashtable.Add("APPROVAL_RAW_DATA", issueCashReceipt.APPROVAL_RAW_DATA);
                hashtable.Add("APPROVAL_CANCEL_RAW_DATA", issueCashReceipt.APPROVAL_CANCEL_RAW_DATA);
                hashtable.Add("APPROVAL_DATETIME", issueCashReceipt.APPROVAL_DATETIME);
                hashtable.Add("APPROVAL_CANCEL_DATETIME", issueCashReceipt.APPROVAL_CANCEL_DATETIME);
                hashtable.Add("CREATE_DATE", issueCashReceipt.CREATE_DATE);
                hashtable.Add("UPDATE_DATE", issueCashReceipt.UPDATE_DATE);

                return update("Payment.ReplaceIssueCashReceipt", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("ReplaceIssueCashReceipt / Exception " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Sends only the two key fields and the three cancel fields, so the statement is given no
        /// other receipt columns. Returns 0 when UpdateData reports true, -1 when it reports false,
        /// and -99 on an exception, which includes a null receipt.
        /// </summary>
        public int UpdateIssueCashReceiptCancel(IssueCashReceipt issueCashReceipt)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", issueCashReceipt.ORDER_NO);
                hashtable.Add("PAYMENT_ID", issueCashReceipt.PAYMENT_ID);
                hashtable.Add("APPROVAL_CANCEL_NO", issueCashReceipt.APPROVAL_CANCEL_NO);
                hashtable.Add("APPROVAL_CANCEL_RAW_DATA", issueCashReceipt.APPROVAL_CANCEL_RAW_DATA);
                hashtable.Add("APPROVAL_CANCEL_DATETIME", issueCashReceipt.APPROVAL_CANCEL_DATETIME);

                var result = UpdateData("Payment.UpdateIssueCashReceiptCancel", hashtable);
                return (result == true ? 0 : -1);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateIssueCashReceiptCancel / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// PAYMENT_ID is added only when it is non-empty, so the statement gets only ORDER_NO when
        /// no payment is given. ORDER_NO itself is always added, even when null. Returns null after
        /// a reported exception.
        /// </summary>
        public IList<IssueCashReceipt> SelectIssueCashReceipt(string ORDER_NO, string PAYMENT_ID = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                if (!string.IsNullOrEmpty(PAYMENT_ID))
                {
                    hashtable.Add("PAYMENT_ID", PAYMENT_ID);
                }

                return mSqlMapper.QueryForList<IssueCashReceipt>("Payment.SelectIssueCashReceipt", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SelectIssueCashReceipt / Exception " + e.Message);
            }
            return null;
        }


        /// <summary>
        /// Passes a caller-built Hashtable straight to the same statement, so the caller must
        /// supply keys that the statement reads.
        /// </summary>
        public IList<IssueCashReceipt> SelectIssueCashReceipt(Hashtable hashtable)
        {
            try
            {
                return mSqlMapper.QueryForList<IssueCashReceipt>("Payment.SelectIssueCashReceipt", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SelectIssueCashReceipt / Exception " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the last element of the list in the order the statement returns it, not a row
        /// picked by any other rule shown here. It returns null both when nothing matches and when
        /// SelectIssueCashReceipt has already reported a failure and returned null.
        /// </summary>
        public IssueCashReceipt GetIssueCashReceipt(string ORDER_NO, string PAYMENT_ID = null)
        {
            try
            {
                IList<IssueCashReceipt> issueCashReceipt = SelectIssueCashReceipt(ORDER_NO, PAYMENT_ID);
                return (issueCashReceipt != null && issueCashReceipt.Count > 0 ? issueCashReceipt.Last() : null);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] GetIssueCashReceipt / Exception " + e.Message);
            }
            return null;
        }


        #endregion


        #region ORDER_REASON

        //ORDER_REASON
        public bool InsertOrderReason(String ORDER_NO, String REASON_TYPE, String WRITER, String REASON)
        {
            // All four values are added even when null. Returns the InsertData result, or false
            // after a reported exception.
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                hashtable.Add("REASON_TYPE", REASON_TYPE);
                hashtable.Add("WRITER", WRITER);
                hashtable.Add("REASON", REASON);
                return InsertData("Order.InsertOrderReason", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] InsertOrderReason / Exception " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Each filter is added only when it is not null. An empty string is still added, unlike
        /// the IsNullOrEmpty checks used elsewhere in this class. Passing null for everything sends
        /// an empty Hashtable.
        /// </summary>
        public IList<OrderReason> SelectOrderReason(String ORDER_NO, String REASON_TYPE, String WRITER = null, String REASON = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (ORDER_NO != null) hashtable.Add("ORDER_NO", ORDER_NO);
                if (REASON_TYPE != null) hashtable.Add("REASON_TYPE", REASON_TYPE);
                if (WRITER != null) hashtable.Add("WRITER", WRITER);
                if (REASON != null) hashtable.Add("REASON", REASON);
                return mSqlMapper.QueryForList<OrderReason>("Order.SelectOrderReason", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SelectOrderReason / Exception " + e.Message);
            }
            return null;
        }

        #endregion ORDER_REASON


        #region 영업마감

        // TSalesClose.xml

        /// <summary>
        /// 가감장부가 발행되는 시간을 체크한다.
        /// </summary>
        public DateTime SelectLastSalesCloseDateTime()
        {
            // Errors are shown as a ten-second toast rather than a message box. A fixed fallback
            // DateTime is then returned, so callers always get a value and can't tell it apart
            // from a real close time by type alone.
            try
            {
                return mSqlMapper.QueryForObject<DateTime>("CydeNia.SelectLastSalesCloseDateTime", null);
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("CydeNia.SelectLastSalesCloseDateTime" + Environment.NewLine + e.Message, 10000);
            }
            return new DateTime(2015, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Returns true only when a sales-close record exists, its flag is non-empty, and
        /// StringUtils.isUse accepts the flag, with false passed as its second argument. A missing
        /// record, an empty flag or an exception all give false.
        /// </summary>
        public bool isAlreadySalesClose(string sales_close_date)
        {
            try
            {
                TSalesClose sc = getSalesCloseBySalesCloseDate(sales_close_date);

                // The null-conditional access covers a null record, so a missing close is not an
                // exception.
                if (!string.IsNullOrEmpty(sc?.sales_close_flag))
                {
                    return StringUtils.isUse(sc.sales_close_flag, false);
                }
            }
            catch (Exception e)
            {
                ToastsManager.toastsWarning("isAlreadySalesClose : " + e.Message, 10000);
            }

            return false;
        }




        /// <summary>
        /// 아직 완료 되지 않은 주문  중복확인
        /// </summary>
        /// <param name="SALES_DATE"></param>
        /// <param name="ORDER_TYPE"></param>
        public IList<Order> getNotFinishedOrder(string SALES_DATE, string ORDER_TYPE = null, string ORDER_TYPE_SUB = null)
        {
            // SALES_DATE is always sent. ORDER_TYPE and ORDER_TYPE_SUB are added only when
            // non-empty, so leaving them out sends only the date to the statement. Null is
            // returned after the error is logged and shown.
            try
            {
                Hashtable retVal = new Hashtable { { "SALES_DATE", SALES_DATE } };

                if (!string.IsNullOrEmpty(ORDER_TYPE))
                {
                    retVal.Add("ORDER_TYPE", ORDER_TYPE);
                }
                if (!string.IsNullOrEmpty(ORDER_TYPE_SUB))
                {
                    retVal.Add("ORDER_TYPE_SUB", ORDER_TYPE_SUB);
                }

                return mSqlMapper.QueryForList<Order>("TSalesClose.getNotFinishedOrder", retVal);
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("getNotFinishedOrder / Exception " + e.Message);
            }
            return null;
        }


        /// <summary>
        /// Uses the same optional-filter rule as getNotFinishedOrder, but runs a count statement. A
        /// failed query also returns 0, the same value as "no unfinished orders".
        /// </summary>
        public int getNotFinishedOrderCount(string SALES_DATE, string ORDER_TYPE = null, string ORDER_TYPE_SUB = null)
        {
            try
            {
                Hashtable retVal = new Hashtable { { "SALES_DATE", SALES_DATE } };

                if (!string.IsNullOrEmpty(ORDER_TYPE))
                {
                    retVal.Add("ORDER_TYPE", ORDER_TYPE);
                }
                if (!string.IsNullOrEmpty(ORDER_TYPE_SUB))
                {
                    retVal.Add("ORDER_TYPE_SUB", ORDER_TYPE_SUB);
                } 

                return mSqlMapper.QueryForObject<int>("TSalesClose.getNotFinishedOrderCount", retVal);
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("getNotFinishedOrderCount / Exception " + e.Message);
            }
            return 0;
        }


        /// <summary>
        /// Sends only SALES_DATE. Returns 0 on an exception, after logging it under the
        /// getNotFinishedOrderCount name.
        /// </summary>
        public int getNotFinishedTogoOrderCount(string SALES_DATE)
        {
            try
            {
                return mSqlMapper.QueryForObject<int>("TSalesClose.getNotFinishedTogoOrderCount", new Hashtable { { "SALES_DATE", SALES_DATE } });

            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("getNotFinishedOrderCount / Exception " + e.Message);
            }
            return 0;
        }




        /// <summary>
        /// 아직 완료 되지 않은 주문 가져오기 
        /// </summary>
        /// <param name="SALES_DATE"></param>
        /// <param name="ORDER_TYPE"></param>
        public IList<Order> selectNotFinishedOrder(string SALES_DATE, string ORDER_TYPE = null)
        {
            // Takes only the ORDER_TYPE filter, which is added when non-empty, and has no sub-type
            // parameter, unlike getNotFinishedOrder.
            try
            {
                Hashtable retVal = new Hashtable { { "SALES_DATE", SALES_DATE } };

                if (!string.IsNullOrEmpty(ORDER_TYPE))
                {
                    retVal.Add("ORDER_TYPE", ORDER_TYPE);
                }

                return mSqlMapper.QueryForList<Order>("TSalesClose.selectNotFinishedOrder", retVal);
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("selectNotFinishedOrder / Exception " + e.Message);
            }
            return null;
        }


        /// <summary>
        /// Sends only SALES_DATE to the statement id written here. Returns null after logging the
        /// exception.
        /// </summary>
        public IList<Order> selectNotFinishedShopOrder(string SALES_DATE)
        {
            try
            {
                return mSqlMapper.QueryForList<Order>("TSalesClose.getNotFinishedShoOrder", new Hashtable { { "SALES_DATE", SALES_DATE } });
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("selectNotFinishedShopOrder / Exception " + e.Message);
            }
            return null;
        }



        /// <summary>
        /// 미완료 주문건을 모두 주문완료 처리 한다
        /// </summary>
        /// <param name="SALES_DATE"></param>
        public bool doAllOrderToComplete(string SALES_DATE)
        {
            // A single update call over SALES_DATE; its bool result is returned as is, and the
            // result is false after a reported exception.
            try
            {
                return update("TSalesClose.updateToCompleteAllOrder", new Hashtable { { "SALES_DATE", SALES_DATE } });
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("doAllOrderToComplete / Exception " + e.Message);
            }
            return false;
        }


        /// <summary>
        /// 입점사 가감장부 기능으로 반품주문을 할 경우 완료 처리 
        /// </summary>
        /// <param name="ORDER_NO"></param>
        public bool updateToCompleteOrder(string ORDER_NO, int? PAID = null, string PAYMENT_METHOD = null)
        {
            // PAID is added as its int value only when it has one, and PAYMENT_METHOD only when it
            // is non-empty. When either is left out, the statement gets no key for it.
            try
            {
                Hashtable retVal = new Hashtable { { "SALES_DATE", ORDER_NO } };

                if (PAID != null)
                {
                    retVal.Add("PAID", PAID.Value);
                }
                if (!string.IsNullOrEmpty(PAYMENT_METHOD))
                {
                    retVal.Add("PAYMENT_METHOD", PAYMENT_METHOD);
                }

                return update("TSalesClose.updateToCompleteOrder", retVal);
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Error("doOrderToComplete / Exception " + e.Message);
            }
            return false;
        }


        // 대시보드 조회


        public IList<DashboardOrderItemData> selectDashboardOrderItem(string SALES_DATE)
        {
            // Returns null for a null or empty SALES_DATE, but an empty list after an exception,
            // so callers must handle both null and an empty list. The error appears as a
            // ten-second toast.
            try
            {
                if (string.IsNullOrEmpty(SALES_DATE))
                {
                    return null;
                }

                return mSqlMapper.QueryForList<DashboardOrderItemData>("CydeNia.selectDashboardOrderItem", new Hashtable { { "SALES_DATE", SALES_DATE } });
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("selectDashboardOrderItem" + Environment.NewLine + e.Message, 10000);
            }

            return new List<DashboardOrderItemData>();
        }

        #endregion

    }
}
