/*
 * Reads sales-closing statistics and payment records, and writes new payment rows, through the
 * shared iBATIS mapper mSqlMapper as part of DaoBaseCRM. Most methods build a Hashtable of named
 * parameters and run one mapped statement by id. Optional keys are added only when the caller
 * gives a filter, and the mapped SQL decides how each key narrows the rows. Read methods catch
 * exceptions, show them through MessageBox.Error or a toast, and then return null, an empty
 * summary, 0, -1 or "" instead of throwing. New payments go through
 * InsertPaymentDetailOutPaymentId, which generates the payment id, and then InsertPaymentDetail,
 * which turns each PaymentDetail field into a parameter for InsertData.
 */
using IBatisNet.DataMapper;
using MELTETIX.ModooPos.App.common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using static MELTETIX.ModooPos.App.common.GlobalValue;


namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        #region POS 리포트

        #region 1,2,3 출력

        /// <summary>
        /// 통계 - 결제수단별 매출 합계 (잠정)
        /// </summary>
        /// <param name="dateSTime"></param>
        /// <returns></returns>
        internal OrderChannelSummary SelectStatPaymentSummary(DateTime dateSTime, string sOrderFrom = "")
        {
            // Stays null if the query throws, and the return expression then builds an empty
            // OrderChannelSummary, so callers always get an object and never null.
            IList<OrderPayment> iListOrderPaymentSummery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_DATE", dateSTime);

                // A null or empty channel adds only ORDER_DATE, so the summary covers every
                // channel for that day.
                if (!string.IsNullOrEmpty(sOrderFrom))
                {
                    // ToUpper makes the match case-insensitive, so "baemin" and "Baemin" both take
                    // the first case. A value outside these five cases adds no keys and gives the
                    // same unfiltered query as an empty one. Delivery channels all set ORDER_TYPE
                    // "D" plus one key named after the channel, while SHOP sets "S".
                    switch (sOrderFrom.ToUpper())
                    {
                        case "BAEMIN":
                            ht.Add("ORDER_TYPE", "D");
                            // The channel key carries the manager's NAME constant as its value;
                            // TEL, DETC and SHOP below pass an empty string instead.
                            ht.Add("BAEMIN", MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME);
                            break;

                        case "YOGIYO":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("YOGIYO", MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoOrderManager.NAME);
                            break;

                        case "TEL":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("TEL", "");
                            break;

                        case "DETC":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("DETC", "");
                            break;

                        case "SHOP":
                            ht.Add("ORDER_TYPE", "S");
                            ht.Add("SHOP", "");
                            break;
                    }
                }

                iListOrderPaymentSummery = mSqlMapper.QueryForList<OrderPayment>(
                 "SalesStatus.SelectStatPaymentSummary"
                 , ht);
            }
            catch (Exception)
            {
                // The exception is swallowed after a toast, and its message is not included,
                // unlike the other methods here, which append e.Message.
                ToastsManager.toastsError("[DaoBaseCRM] SalesStatus.SelectStatPaymentSummary / " + "Exception ", 10000);
            }

            // ToList copies the mapper's IList into a new List for the OrderChannelSummary
            // constructor.
            return iListOrderPaymentSummery != null
           ? new OrderChannelSummary(iListOrderPaymentSummery.ToList())
           : new OrderChannelSummary();
        }


        /// <summary>
        /// 통계 - 배달원별 정산현황를 구한다.
        /// </summary>
        /// <param name="dateSTime"></param>
        /// <param name="sPayMethod"></param>
        /// <returns></returns>
        internal List<DeliveryManSummery> SelectDeliverManClosingSummery(DateTime dateSTime, string sPayMethod = "")
        {
            // Stays null when the query throws; the as cast below then also yields null, so
            // callers must null-check.
            IList<DeliveryManSummery> iListDeliveryManSummery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_DATE", dateSTime);

                // At most one pay-method key is added, named by the upper-cased code. For example,
                // "s" becomes key "S" with value "S". Unknown codes fall to default and leave the
                // query unnarrowed by pay method.
                if (!string.IsNullOrEmpty(sPayMethod))
                {
                    switch (sPayMethod.ToUpper())
                    {
                        case "C":
                            ht.Add("C", "c");
                            break;
                        case "S":
                            ht.Add("S", "S");
                            break;
                        case "F":
                            ht.Add("F", "F");
                            break;
                        case "P":
                            ht.Add("P", "P");
                            break;
                        case "N":
                            ht.Add("N", "N");
                            break;
                        // "M" is accepted only in this single-day version. The ranged methods
                        // below have no "M" case.
                        case "M":
                            ht.Add("M", "M");
                            break;
                        default:
                            break;
                    }
                }
                iListDeliveryManSummery = mSqlMapper.QueryForList<DeliveryManSummery>("SalesStatus.SelectDeliverManClosingSummery", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectDeliverManClosingSummery / " + "Exception " + e.Message);
            }

            return iListDeliveryManSummery as List<DeliveryManSummery>;
        }


        /// <summary>
        /// 통계 - 배달원별 정산현황를 구한다.
        /// </summary>
        /// <param name="dateSTime"></param>
        /// <param name="dateETime"></param>
        /// <param name="sPayMethod"></param>
        /// <returns></returns>
        internal List<DeliveryManSummery> SelectDeliverManClosingSummeryTo(DateTime dateSTime, DateTime dateETime, string sPayMethod = "")
        {
            // Builds the same parameters as SelectDeliverManClosingSummery, plus an end date, for
            // a range of days instead of one.
            IList<DeliveryManSummery> iListDeliveryManSummery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_DATE", dateSTime);
                // DUE_DATE carries dateETime as the range end, next to ORDER_DATE as the start.
                // Whether the bounds are inclusive is set in the mapped statement.
                ht.Add("DUE_DATE", dateETime);

                if (!string.IsNullOrEmpty(sPayMethod))
                {
                    // Accepts C, S, F, P and N. "M" falls to default here, so it adds no key and
                    // the result is not narrowed by pay method.
                    switch (sPayMethod.ToUpper())
                    {
                        case "C":
                            ht.Add("C", "c");
                            break;
                        case "S":
                            ht.Add("S", "S");
                            break;
                        case "F":
                            ht.Add("F", "F");
                            break;
                        case "P":
                            ht.Add("P", "P");
                            break;
                        case "N":
                            ht.Add("N", "N");
                            break;
                        default:
                            break;
                    }
                }
                iListDeliveryManSummery = mSqlMapper.QueryForList<DeliveryManSummery>("SalesStatus.SelectDeliverManClosingSummeryTo", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectDeliverManClosingSummeryTo / " + "Exception " + e.Message);
            }

            return iListDeliveryManSummery as List<DeliveryManSummery>;
        }


        /// <summary>
        /// 통계 - 주문별 정산 합계를 구한다.
        /// </summary>
        /// <param name="dateSTime"></param>
        /// <param name="dateETime"></param>
        /// <param name="sPayMethod"></param>
        /// <returns></returns>
        internal OrderSummery SelectClosingSummeryTo(DateTime dateSTime, DateTime dateETime, string sPayMethod = "")
        {
            // Returns a single OrderSummery for the range rather than a list. Parameters are built
            // exactly as in SelectDeliverManClosingSummeryTo, with the same five pay-method codes.
            IList<OrderSummery> iListOrderSummery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_DATE", dateSTime);
                ht.Add("DUE_DATE", dateETime);

                if (!string.IsNullOrEmpty(sPayMethod))
                {
                    switch (sPayMethod.ToUpper())
                    {
                        case "C":
                            ht.Add("C", "c");
                            break;
                        case "S":
                            ht.Add("S", "S");
                            break;
                        case "F":
                            ht.Add("F", "F");
                            break;
                        case "P":
                            ht.Add("P", "P");
                            break;
                        case "N":
                            ht.Add("N", "N");
                            break;
                        default:
                            break;
                    }
                }

                iListOrderSummery = mSqlMapper.QueryForList<OrderSummery>(
                                                    "SalesStatus.SelectClosingSummeryTo", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectClosingSummeryTo / " + "Exception " + e.Message);

            }

            // The summary is used only when exactly one row comes back. Zero rows, several rows or
            // a failed query all yield null.
            if (iListOrderSummery != null && iListOrderSummery.Count == 1)
            {
                return iListOrderSummery[0];
            }

            return null;
        }


        /// <summary>
        /// 장애 처리: 매장 마감 시 1주일동안의 '미확정' 주문 건수  (주문 접수 ~ 배달 중)
        /// </summary>
        /// <param name="dateSTime">매장 마감 시간 ( 2023-08-19 10:00:00 )</param>
        /// <param name="sFilter">'주문타입' (옵션)( A :전체/ H: 홀/ T: 포장/ D: 배달/... ) </param>
        /// <returns></returns>
        internal int SelectCnt_NotFinished(DateTime dateSTime, string sFilter = "")
        {
            // The optional sFilter goes in as ORDER_TYPE unchanged, with no upper-casing or
            // checking, unlike the switches above. An empty or null filter omits the key.
            Hashtable ht = new Hashtable();
            ht.Add("ORDER_DATE", dateSTime);
            if (!string.IsNullOrEmpty(sFilter))
            {
                ht.Add("ORDER_TYPE", sFilter);
            }

            IList<Hashtable> result = null;
            try
            {
                result = mSqlMapper.QueryForList<Hashtable>("SalesStatus.SelectCnt_NotFinished", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectCnt_NotFinished / " + "Exception " + e.Message);
            }

            // Expects one row with a CNT column. Its value goes through ToString and int.Parse, so
            // any numeric type the provider returns is read. Any other row count, including the
            // null left by a failed query, gives 0, which looks the same to callers as having no
            // unfinished orders.
            if (result != null && result.Count == 1)
            {
                Hashtable hTable = result[0];

                string sCnt = hTable["CNT"].ToString();

                return int.Parse(sCnt);
            }

            return 0;
        }


        /// <summary>
        /// 장애 처리: 매장 마감 시 1주일동안의 '미확정' 주문 리스트  (주문 접수 ~ 배달 중)
        /// </summary>
        /// <param name="dateSTime">매장 마감 시간 ( 2023-08-19 10:00:00 )</param>
        /// <param name="sFilter">'주문타입' (옵션)( A :전체/ H: 홀/ T: 포장/ D: 배달/... ) </param>
        /// <returns></returns>
        internal IList<Order> SelectOrder_NotFinished(DateTime dateSTime, string sFilter = "")
        {
            // Builds the same parameter table as SelectCnt_NotFinished, so a count and a list
            // taken with the same arguments query with identical filters.
            Hashtable ht = new Hashtable();
            ht.Add("ORDER_DATE", dateSTime);
            if (!string.IsNullOrEmpty(sFilter))
            {
                ht.Add("ORDER_TYPE", sFilter);
            }

            IList<Order> result = null;
            try
            {
                result = mSqlMapper.QueryForList<Order>("SalesStatus.SelectOrder_NotFinished", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectOrder_NotFinished / " + "Exception " + e.Message);
            }

            // Null after a failed query, otherwise the mapper's list unchanged.
            return result;
        }

        #endregion


        #region 4,5 출력

        /// <summary>
        /// 통계 - 정산데이터
        /// </summary>
        /// <param name="sDate"></param>
        /// <returns></returns>
        internal SalesClose GetSalesCloseSummeryByDate(string sDate)
        {
            IList<SalesClose> iListSalesClose = null;

            try
            {
                Hashtable ht = new Hashtable();

                // The closing date is passed as a string, unlike the DateTime keys above, so the
                // caller's format must match what the mapped statement compares against.
                ht.Add("SALES_CLOSE_DATE", sDate);

                iListSalesClose = mSqlMapper.QueryForList<SalesClose>("SalesStatus.SelectSalesCloseSummeryByDate", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesCloseSummeryByDate / " + "Exception " + e.Message);
            }

            // Only the first row is used if several come back. No rows or a failed query gives
            // null.
            if (iListSalesClose != null && iListSalesClose.Count > 0)
            {
                return iListSalesClose[0];
            }

            return null;
        }

      


        /// <summary>
        /// Returns per-deliverer closing rows for the given closing-date string. The list stays
        /// null when the query throws, so the result is null then.
        /// </summary>
        internal List<SalesCloseDeliverMan> SelectSalesCloseDeliverManSummeryByDate(string sDate)
        {
            IList<SalesCloseDeliverMan> iListSalesClose = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("SALES_CLOSE_DATE", sDate);

                iListSalesClose = mSqlMapper.QueryForList<SalesCloseDeliverMan>("SalesStatus.SelectSalesCloseDeliverManSummeryByDate", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesCloseDeliverManSummeryByDate / " + "Exception " + e.Message);
            }

            return iListSalesClose as List<SalesCloseDeliverMan>;
        }



        /// <summary>
        /// 2020 영업일 정산 탭
        /// </summary>
        /// <returns></returns>
        internal List<Order> SelectClosingOrderList(DateTime dateSTime)
        {
            // Returns the orders of one business day, keyed by ORDER_DATE as a DateTime, or null
            // when the query throws.
            IList<Order> objList = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_DATE", dateSTime);

                objList = mSqlMapper.QueryForList<Order>("SalesStatus.SelectClosingOrderList", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectClosingOrderList / " + "Exception " + e.Message);
            }

            return objList as List<Order>;
        }


        /// <summary>
        /// (통계 화면 고도화) 이번주/전주 출력에서 쓰는 함수     ( 해당 기간 전체 주문을 가져온다. 약속되지 않은 모든 종류의 주문 - 접수/취소/완료 )
        /// </summary>
        /// <param name="dateTimeStart">시작 기간 ( 2021 - 01 - 22 00:00:00)</param>
        /// <param name="dateTimeEnd">마지막 기간 ( 2021 - 01 - 29 23:59:59)</param>
        /// <returns></returns>
        public IList<Order> SelectDurationAllOrderList(DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            // Both bounds are passed exactly as given. The mapper's list is returned directly, and
            // null is returned only after an exception has been shown.
            try
            {
                Hashtable ht = new Hashtable ()
                {
                    { "START_DATE", dateTimeStart },
                    { "END_DATE", dateTimeEnd },
                };

                IList<Order> iListOrder = mSqlMapper.QueryForList<Order>("Order.SelectDurationAllOrderList", ht);

                return iListOrder;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectDurationAllOrderList / " + "Exception " + e.Message);
            }

            return null;
        }

    


        /// <summary>
        /// 일일집계 상세 정보를 구한다.
        /// </summary>
        /// <param name="SALES_DATE">영업일</param>
        /// <returns></returns>
        public IList<Order> selectOrderBySalesDate( string SALES_DATE)
        {
            // Passes the sales date as a string under SALES_DATE. Returns the list, or null after
            // a shown error.
            try
            {
                return mSqlMapper.QueryForList<Order>(
                                    "Order.selectOrderBySalesDate"
                                    , new Hashtable { { "SALES_DATE", SALES_DATE } }
                                    );

            }
            catch (Exception e)
            {
                MessageBox.Error("selectOrderBySalesDate / " + "Exception " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// 일일집계 상세 정보를 구한다.
        /// </summary>
        /// <param name="hashtable">조회 조건</param>
        /// <returns></returns>
        public IList<Order> selectDetailOrderBySalesDate(Hashtable hashtable)
        {
            // The caller's table goes straight to the mapped statement, so its keys must match the
            // ones the statement reads. The string overload below builds such a table.
            try
            {
                return mSqlMapper.QueryForList<Order>(
                                    "Order.selectDetailOrderBySalesDate"
                                    , hashtable
                                    );

            }
            catch (Exception e)
            {
                MessageBox.Error("selectDetailOrderBySalesDate / " + "Exception " + e.Message);
            }

            return null;
        }
        /// <summary>
        /// 일일집계 상세 정보를 구한다.
        /// </summary>
        /// <param name="SALES_DATE">영업일</param>
        /// <returns></returns>
        public IList<Order> selectDetailOrderBySalesDate(string SALES_DATE,
                                                  string ORDER_TYPE,
                                                  string ORDER_TYPE_SUB,
                                                  bool togoFilter,
                                                  List<string> ORDER_STATUS_IN)
        {
            try
            {
                Hashtable ht = new Hashtable()
                {
                    { "SALES_DATE", SALES_DATE },
                };
                // Each filter key is added only when set. For example, ORDER_TYPE "D", a null
                // ORDER_TYPE_SUB, togoFilter true and an empty status list give a table with just
                // SALES_DATE, ORDER_TYPE and TOGO_FILTER "T".
                if (ORDER_TYPE != null)
                {
                    ht.Add("ORDER_TYPE", ORDER_TYPE);
                }
                if (ORDER_TYPE_SUB != null)
                {
                    ht.Add("ORDER_TYPE_SUB", ORDER_TYPE_SUB);
                }
                if (togoFilter)
                {
                    ht.Add("TOGO_FILTER", "T");
                }
                // For a null list, ?.Count yields a null int?, and null > 0 is false, so a null
                // list is skipped just like an empty one.
                if (ORDER_STATUS_IN?.Count > 0)
                {
                    ht.Add("ORDER_STATUS_IN", ORDER_STATUS_IN);
                }

                // Delegates to the Hashtable overload, which has its own catch. An error there is
                // shown once and comes back as null, so this catch only sees failures while the
                // table is built.
                return selectDetailOrderBySalesDate(ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("selectDetailOrderBySalesDate / " + "Exception " + e.Message);
            }

            return null;
        }

        public IList<Order> selectOrderBySalesDateWithOrderGoodsList(string SALES_DATE)
        {
            try
            {
                IList<Order> iListOrder = selectOrderBySalesDate(SALES_DATE);
                
                // Each order gets its goods through a separate V2SelectOrderGoods call, so one
                // extra query runs per order. The orders are filled in place and the same list is
                // returned.
                foreach (var item in iListOrder)
                {
                    item.OrderGoodsList = V2SelectOrderGoods(item);
                }

                return iListOrder;
            }
            catch (Exception e)
            {
                MessageBox.Error("selectOrderBySalesDate / " + "Exception " + e.Message);
            }

            return null;
        }

        #endregion

        #region 6

        /// <summary>
        /// 일일집계 기준 정보를 구한다.
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        internal SalesCloseEx Select_CloseEx(string strQuaryName, Hashtable ht)
        {
            // Only an exactly empty name returns early without querying. A null name still reaches
            // the mapper.
            if (strQuaryName == "") return null;

            SalesCloseEx resultInfo = null;

            try
            {
                // The statement id is chosen by the caller, so this one method serves any closing
                // query whose row maps to SalesCloseEx.
                resultInfo = mSqlMapper.QueryForObject<SalesCloseEx>(strQuaryName, ht);
            }
            catch (Exception e)
            {
                // The error text names the statement id that was passed in, so a failure can be
                // traced to the caller's query.
                MessageBox.Error(string.Format("[DaoBaseCRM] {0} / Exception : {1}", strQuaryName, e.Message));
            }

            return resultInfo;
        }


        internal List<SalesCloseDeliveryAppInfo> SelectSalesCloseDeliveryAppInfo(Hashtable ht)
        {
            IList<SalesCloseDeliveryAppInfo> objList = null;

            try
            {
                // The caller supplies the whole parameter table. The list stays null when the
                // query throws, and the as cast then returns null.
                objList = mSqlMapper.QueryForList<SalesCloseDeliveryAppInfo>(
                                    "SalesClose.Select_SalesCloseDeliveryAppInfo"
                                    , ht
                                    );
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesClose.Select_SalesCloseDeliveryAppInfo / " + "Exception " + e.Message);
            }

            return objList as List<SalesCloseDeliveryAppInfo>;
        }


        internal SalesCloseDeliveryAppInfo GetSalesCloseDeliveryPhone(Hashtable hashtable)
        {
            IList<SalesCloseDeliveryAppInfo> list = null;

            try
            {
                list = mSqlMapper.QueryForList<SalesCloseDeliveryAppInfo>("SalesClose.Select_SalesCloseDeliveryPhone"
                    , hashtable
                    );
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesClose.Select_SalesCloseDeliveryPhone / " + "Exception " + e.Message);
            }

            // Null for no rows or a failed query. With several rows, the first in query order is
            // returned.
            if (list == null || list.Count <= 0)
            {
                return null;
            }

            return list.First();
        }
        #endregion

        #region 결제 정보 확인
        /// <summary>
        /// 최근 주문 정보전표를 확인합니다.
        /// payment_changeno 값이 가장 큰 결제 정보를 최근 정보로 본다.
        /// </summary>
        /// <param name="sOrderNo"></param>
        /// <returns></returns>
        public PaymentDetail SelectLastPaymentInfo(string sOrderNo)
        {
            try
            {
                // Works from the SelectPaymentDetailList_ExcludeCancel rows, so which record
                // counts as the latest depends on what that statement returns. A null or empty
                // list returns null.
                var paymentDetails = SelectPaymentDetailList_ExcludeCancel(sOrderNo);
                if (paymentDetails == null || paymentDetails.Count < 1)
                    return null;

                // The highest PAYMENT_CHANGE_NO wins: rows numbered 1, 3 and 2 give the row
                // numbered 3. OrderByDescending is stable, so among equal numbers the row the
                // query returned first is chosen.
                return paymentDetails
                    .OrderByDescending(i => i.PAYMENT_CHANGE_NO)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SelectLastPaymentInfo / " + "Exception " + e.Message);
            }
            return null;
        }



        public PaymentDetail getPaymentDetail(string PAYMENT_ID)
        {
            try
            {
                // Looks up one payment by its generated PAYMENT_ID, the id that
                // InsertPaymentDetailOutPaymentId creates. Returns null after a shown error.
                return mSqlMapper.QueryForObject<PaymentDetail>(
                "Payment.GetPaymentDetailByPaymentID"
                , new Hashtable { { "PAYMENT_ID", PAYMENT_ID } }
                );
            }
            catch (Exception e)
            {
                MessageBox.Error("getPaymentDetail : " + e.Message);
            }

            return null;
        }
        
        /// <summary>
        /// 결제내역을 가져오는 함수입니다. (취소된 내역도 다 가져옵니다. 단, unUsed처리된 결제정보는 가져오지 않습니다.)
        /// </summary>
        /// <param name="sOrderNo"></param>
        /// <returns></returns>
        public IList<PaymentDetail> SelectPaymentDetailList_ExcludeCancel(string sOrderNo)
        {
            // Null after a failed query, so callers such as SelectLastPaymentInfo check for null
            // as well as for an empty list.
            IList<PaymentDetail> iListQuery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_NO", sOrderNo);


                iListQuery = mSqlMapper.QueryForList<PaymentDetail>("Payment.SelectPaymentDetailList_ExcludeCancel", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Payment.SelectPaymentDetailList_ExcludeCancel / " + "Exception " + e.Message);
            }

            return iListQuery;

        }

        /// <summary>
        /// 결제내역을 가져오는 함수입니다. (취소된 내역 포함하여 unUsed처리된 결제정보를 제외하여 가져옵니다.)
        /// </summary>
        /// <param name="sOrderNo"></param>
        /// <returns></returns>
        public IList<PaymentDetail> SelectPaymentDetailList_IncludingCancel(string sOrderNo)
        {
            // Takes the same ORDER_NO parameter as the ExcludeCancel method; only the statement id
            // differs.
            IList<PaymentDetail> iListQuery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_NO", sOrderNo);


                iListQuery = mSqlMapper.QueryForList<PaymentDetail>("Payment.SelectPaymentDetailList_IncludingCancel", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Payment.SelectPaymentDetailList_IncludingCancel / " + "Exception " + e.Message);
            }

            return iListQuery;

        }

        /// <summary>
        /// 취소결제건 한개를 확인시 각각의 결제 번호를 확인하여 같은 결제 번호에서 나머지 데이터 확인시 사용하는 함수.
        /// </summary>
        /// <param name="sOrderNo"></param>
        /// <param name="iPaymentChangeNo"></param>
        /// <returns></returns>
        public IList<PaymentDetail> SelectPaymentInfo_ByPaymentChangeNo(string sOrderNo, int iPaymentChangeNo)
        {
            IList<PaymentDetail> iListQuery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_NO", sOrderNo);
                // The change number is sent as a string, so 2 becomes "2".
                ht.Add("PAYMENT_CHANGE_NO", iPaymentChangeNo.ToString());

                iListQuery = mSqlMapper.QueryForList<PaymentDetail>("Payment.SelectPaymentInfo_ByPaymentChangeNo", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Payment.SelectPaymentInfo_ByPaymentChangeNo / " + "Exception " + e.Message);
            }

            return iListQuery;
        }

        /// <summary>
        /// 주문변경차수로 결제 정보 조회
        /// </summary>
        /// <returns></returns>
        public List<PaymentDetail> selectPaymentByOrderNoSub(string ORDER_NO_SUB)
        {
            try
            {
                var dd = mSqlMapper.QueryForList<PaymentDetail>(
                                "Payment.SelectByOrderNoSub"
                                , new Hashtable { { "ORDER_NO_SUB", ORDER_NO_SUB } }
                                );

                // ToList copies the mapper's IList into a new List. A null result stays null
                // through the ?. operator.
                return dd?.ToList();

            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Payment.Payment.SelectByOrderNoSub / " + "Exception " + e.Message);
            }

            return null;
        }


        
        #endregion

        #region Manual Card                    
        public int GetMaxPaymentChangeNum(string sOrderNo)
        {
            IList<Hashtable> iListQuery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("ORDER_NO", sOrderNo);

                // The statement is read as a raw Hashtable row rather than a model, so the column
                // is picked out by name below.
                iListQuery = mSqlMapper.QueryForList<Hashtable>("Payment.SelectMaxChangeNum", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Payment.SelectMaxChangeNum / " + "Exception " + e.Message);
            }
            // Returns the parsed MAX_CHANGENUM only for exactly one row with a non-null value; for
            // example, "4" returns 4. A failed query, no row, several rows or a null value all
            // return -1, so -1 is the not-found signal for callers.
            if (iListQuery != null && iListQuery.Count == 1)
            {
                Hashtable hTable = iListQuery[0];

                if (hTable != null && hTable["MAX_CHANGENUM"] != null)
                {
                    string str = hTable["MAX_CHANGENUM"].ToString();

                    int retMaxNum = int.Parse(str);

                    return retMaxNum;
                }
            }

            return -1;
        }

        /// <summary>
        /// 승인번호로 주문번호를 조회함.
        /// </summary>
        /// <param name="sAPPROVAL_NO"></param>
        /// <returns></returns>
        public string SelectOrderIDByApprovalNo(string sAPPROVAL_NO)
        {
            IList<Hashtable> iListQuery = null;

            try
            {
                Hashtable ht = new Hashtable();

                ht.Add("APPROVAL_NO", sAPPROVAL_NO);

                iListQuery = mSqlMapper.QueryForList<Hashtable>("Payment.SelectOrderIDByApprovalNo", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Payment.SelectOrderIDByApprovalNo / " + "Exception " + e.Message);
            }

            // An order number comes back only when exactly one row matches. No match, several
            // matches or a failed query give "" rather than null.
            if (iListQuery != null && iListQuery.Count == 1)
            {
                Hashtable retHt = iListQuery[0];

                if (retHt != null && retHt["ORDER_NO"] != null)
                {
                    return retHt["ORDER_NO"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// 결제 정보 저장하기
        /// </summary>
        /// <param name="PD"></param>
        /// <returns></returns>
        public bool InsertPaymentDetail(PaymentDetail PD, string PAYMENT_ID)
        {
            // Rejects a null detail, an empty ORDER_NO or an empty PAYMENT_ID before any parameter
            // is built, and returns false without reaching the database.
            if (PD == null || string.IsNullOrEmpty(PD.ORDER_NO) || string.IsNullOrEmpty(PAYMENT_ID))
            {
                return false;
            }

            Hashtable ht = new Hashtable();
            
            // Each PaymentDetail field becomes a parameter of the same name. Hashtable.Add throws
            // on a repeated key, so each key may appear only once.
            ht.Add("PAYMENT_ID", PAYMENT_ID);
            ht.Add("ORDER_NO", PD.ORDER_NO);
            ht.Add("ORDER_UUID", PD.ORDER_UUID);
            ht.Add("ORDER_NO_SUB", PD.ORDER_NO_SUB);
            ht.Add("PAYMENT_CHANGE_NO", PD.PAYMENT_CHANGE_NO);

            ht.Add("DEAL_DATE", PD.DEAL_DATE);

            ht.Add("APPROVAL_TYPE", PD.APPROVAL_TYPE);
            ht.Add("APPROVAL_CHANGE_TYPE", PD.APPROVAL_CHANGE_TYPE);
            ht.Add("APPROVAL_NO", PD.APPROVAL_NO);
            ht.Add("APPROVAL_AMOUNT", PD.APPROVAL_AMOUNT);
            ht.Add("APPROVAL_COMPANY_NAME", PD.APPROVAL_COMPANY_NAME);
            ht.Add("APPROVAL_MONTH", PD.APPROVAL_MONTH);
            ht.Add("APPROVAL_CARD_NO", PD.APPROVAL_CARD_NO);
            ht.Add("APPROVAL_CASH_DEAL_SEPARATION", PD.APPROVAL_CASH_DEAL_SEPARATION);
            ht.Add("APPROVAL_TAX", PD.APPROVAL_TAX);
            ht.Add("APPROVAL_NONE_TAX_AMOUNT", PD.APPROVAL_NONE_TAX_AMOUNT);

            ht.Add("APPROVAL_RAW_DATA", PD.APPROVAL_RAW_DATA);
            ht.Add("APPROVAL_CANCEL_RAW_DATA", PD.APPROVAL_CANCEL_RAW_DATA);

            ht.Add("FINTECH_TYPE", PD.FINTECH_TYPE);
            ht.Add("FINTECH_TYPE_SUB", PD.FINTECH_TYPE_SUB);

            ht.Add("SIMPLE_TYPE", PD.SIMPLE_TYPE);
            ht.Add("SIMPLE_TYPE_SUB", PD.SIMPLE_TYPE_SUB);

            ht.Add("ISSUER_CODE", PD.ISSUER_CODE);
            ht.Add("ISSUER_NAME", PD.ISSUER_NAME);

            ht.Add("ACQUIRER_CODE", PD.ACQUIRER_CODE);
            ht.Add("ACQUIRER_NAME", PD.ACQUIRER_NAME);

            // A detail with no DEVICE_NO of its own takes the current payment device number from
            // CPaymentMgr at insert time.
            if (string.IsNullOrEmpty(PD.DEVICE_NO))
            {
                ht.Add("DEVICE_NO", CPaymentMgr.GetCurPaymentDeviceNo());
            }
            else
            {
                ht.Add("DEVICE_NO", PD.DEVICE_NO);
            }

            // DEVICE_VAN_CODE and the three APPROVAL_PRODUCT_CODE, APPROVAL_DEVICE_ID and
            // APPROVAL_DEVICE_NO values are turned from null into "". Other fields, such as
            // DEVICE_BUSINESS_NO, go in as null when unset.
            ht.Add("DEVICE_VAN_CODE", string.IsNullOrEmpty(PD.DEVICE_VAN_CODE) ? "" : PD.DEVICE_VAN_CODE);
            ht.Add("DEVICE_BUSINESS_NO", PD.DEVICE_BUSINESS_NO);

            ht.Add("APPROVAL_PRODUCT_CODE", PD.APPROVAL_PRODUCT_CODE ?? string.Empty);
            ht.Add("APPROVAL_DEVICE_ID", PD.APPROVAL_DEVICE_ID ?? string.Empty);
            ht.Add("APPROVAL_DEVICE_NO", PD.APPROVAL_DEVICE_NO ?? string.Empty);
            ht.Add("MULTI_VAN_USE", PD.MULTI_VAN_USE);
            ht.Add("MULTI_VAN_DIVISION", PD.MULTI_VAN_DIVISION);

            // The boolean from InsertData is returned unchanged as the success flag.
            return InsertData("Payment.InsertPayment", ht);
        }

        public bool InsertPaymentDetailOutPaymentId(PaymentDetail PD, out string PAYMENT_ID)
        {
            // The id is generated before any other step, so the out value is always set, even when
            // the insert below rejects the detail and returns false.
            PAYMENT_ID = Nanoid.Nanoid.Generate();

            // In order-POS mode, the same payment id is first written through
            // insertOrderPosPayment, so both records share it. That call's outcome does not change
            // this method's return value.
            if (IsOrderPosMode) // 오더포스에서 모드로 사용할때 
            {
                insertOrderPosPayment(PD, PAYMENT_ID);
            }
            return InsertPaymentDetail(PD, PAYMENT_ID);
        }

        #endregion

        #endregion
    }
}
