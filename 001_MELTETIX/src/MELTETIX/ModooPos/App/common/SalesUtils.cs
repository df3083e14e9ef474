/*
 * Works out and records the daily sales close for the point-of-sale database, plus a set of older
 * closing helpers for delivery staff and overall totals. doSalesClose and doReSalesClose run the
 * same fixed sequence: they complete unfinished orders (through doFinishOrder or a bulk update),
 * write the delivery staff summary, send sales to the servers, and rebuild the close header and
 * detail rows from getSalesCloseItem. They then release out-of-stock goods, send the day
 * adjustment and optionally print. getSalesCloseItem builds one summary row for the whole day and
 * many per-category and per-source rows, each made by createSalesCloseDetail from a filtered order
 * list. The static InSalesCloseProcess flag is shared by both close routines, so only one close
 * runs at a time. Most helpers catch and log exceptions and return null, false or a negative code
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.orderRelay;
using MELTETIX.ModooPos.App.orderRelay.general.model;
using MELTETIX.ModooPos.App.orderRelay.model;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.payment;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MELTETIX.ModooPos.App.mateConnect;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.ModooPos.App.model;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// Stateless except for InSalesCloseProcess; every member is static and takes the data access
    /// object as a parameter.
    /// </summary>
    public class SalesUtils
    {
        /// <summary>
        /// Set to true at the start of doSalesClose and doReSalesClose and cleared in their finally
        /// blocks. While it is true, a second call returns 11 at once without touching the
        /// database.
        /// </summary>
        public static bool InSalesCloseProcess { get; set; }
        /// <summary>
        /// Maps GlobalValue.IsSalesOpened to the text "open" or "close"; any value other than false
        /// counts as open.
        /// </summary>
        public static string getBusinessStatus()
        {
            if (GlobalValue.IsSalesOpened == false)
            {
                return "close";
            }
            return "open";
        }
        
        /// <summary>
        /// The "yyy" pattern prints the year with at least three digits, so any four-digit year
        /// gives an eight-character year-month-day string. isNeedSalesClose compares this string
        /// with stored close dates.
        /// </summary>
        public static string getNowSalesDate()
        {
            return DateTime.Now.ToString("yyyMMdd");
        }
        /// <summary>
        /// Same format as getNowSalesDate, but for a given moment instead of the current clock.
        /// </summary>
        public static string getSalesDate(DateTime dateTime)
        {
            return dateTime.ToString("yyyMMdd");
        }

        /// <summary>
        /// Returns the sales date of the business day that is still open, or null when none is
        /// open. GlobalValue.SalesDate wins when it is set. Otherwise the latest close record is
        /// used, but only while its close flag is not yet set. Exceptions are logged and also give
        /// null, so callers cannot tell an error from "no open day".
        /// </summary>
        public static string getLastSalesOpenDate(DaoBaseCRM dao)
        {
            try
            {
                string sales_close_date = GlobalValue.SalesDate;

                // 안열었으면
                if (string.IsNullOrEmpty(sales_close_date))
                {
                    // 마지막 영업 정보 가져오기.
                    // 마지막 영업정보가 닫음 상태라면 열린 영업이 없다.
                    TSalesClose salesClose = dao.getLastSalesClose();

                    // No close record at all means no business day was ever opened.
                    if (salesClose == null)
                        return null;

                    var sales_close_flag = salesClose.sales_close_flag;
                    // A set close flag means the latest day is already closed, so there is no open
                    // day to report.
                    if (StringUtils.isUse(salesClose.sales_close_flag))
                        return null;

                    sales_close_date = salesClose.sales_close_date;
                }
                return sales_close_date;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// True only when the latest close record has a date other than today and is still
        /// unclosed, meaning a past day was left open. A missing record, an already closed record,
        /// a record dated today or any exception all give false.
        /// </summary>
        public static bool isNeedSalesClose(DaoBaseCRM dao)
        {
            try {
                TSalesClose salesClose = dao.getLastSalesClose();
                if (salesClose != null)
                {
                    string now_sales_date = SalesUtils.getNowSalesDate();
                    if (string.Compare(salesClose.sales_close_date, now_sales_date) != 0
                        && StringUtils.isUse(salesClose.sales_close_flag) == false)
                        return true;
                }
            } catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }        
        


        /// <summary>
        /// Summarises one slice of orders into a detail row stamped with the close record's date
        /// and timestamps. Canceled orders count toward the total and cancel figures. Only
        /// non-canceled orders are split by payment method. A null salesClose, or an exception,
        /// returns null. A null order list gives a row of zeros.
        /// </summary>
        public static TSalesCloseDetail createSalesCloseDetail(TSalesClose salesClose, string order_category, string order_from
            , List<Order> detailTotal)
        {
            try
            {
                if (salesClose != null)
                {
                    // The null-conditional chain means a null detailTotal leaves every derived
                    // list null, and the later "?? 0" and "!= null ? : 0" guards turn those into
                    // zero amounts and counts.
                    List<Order> detailData = detailTotal?.Where(o => OrderUtils.isCanceledOrder(o.ORDER_STATUS) == false).ToList() ;
                    List<Order> detailCancelData = detailTotal?.Where(o => OrderUtils.isCanceledOrder(o.ORDER_STATUS)).ToList();

                    List<Order> data_cash = detailData?.Where(o=> OrderUtils.isPaymentMethodCash(o.PAYMENT_METHOD)).ToList();
                    List<Order> data_card = detailData?.Where(o => OrderUtils.isPaymentMethodCard(o.PAYMENT_METHOD)).ToList();
                    List<Order> data_simple = detailData?.Where(o => OrderUtils.isPaymentMethodSimple(o.PAYMENT_METHOD)).ToList();
                    List<Order> data_fintech = detailData?.Where(o => OrderUtils.isPaymentMethodFintech(o.PAYMENT_METHOD)).ToList();
                    List<Order> data_prepaid = detailData?.Where(o => OrderUtils.isPaymentMethodPrepayment(o.PAYMENT_METHOD)).ToList();
                    List<Order> data_unpaid = detailData?.Where(o => OrderUtils.isPaymentMethodUnpaid(o.PAYMENT_METHOD)).ToList();
                    List<Order> data_multi = detailData?.Where(o => OrderUtils.isPaymentMethodMulti(o.PAYMENT_METHOD)).ToList();
                    // Discount orders are picked by OrderUtils.isPaymentDiscount, so an order can
                    // also sit in one of the payment-method lists above.
                    List<Order> data_discount = detailData?.Where(o => OrderUtils.isPaymentDiscount(o)).ToList();


                    // A multi-payment order can appear in several of these sublists, one for each
                    // non-zero part it paid.
                    List<Order> data_multi_cash = data_multi?.Where(o => o.MPAIDCASH != 0).ToList();
                    List<Order> data_multi_card = data_multi?.Where(o => o.MPAIDCARD != 0).ToList();
                    List<Order> data_multi_samplePay = data_multi?.Where(o => o.MPAIDSIMPLE != 0).ToList();
                    List<Order> data_multi_stransPay = data_multi?.Where(o => o.MPAIDFINTECH != 0).ToList();
                    List<Order> data_multi_point = data_multi?.Where(o => o.MPAIDPOINT != 0).ToList();


                    // These multi-payment parts are added to the matching single-method totals
                    // below. For example, one cash order of 5000 plus one multi order paying 6000
                    // cash and 4000 card gives a cash total of 11000 with count 2 and a card total
                    // of 4000 with count 1.
                    int data_multi_cash_amount = data_multi_cash != null ? data_multi_cash.Sum(o => o.MPAIDCASH):0;
                    int data_multi_card_amount = data_multi_card != null ? data_multi_card.Sum(o => o.MPAIDCARD):0;
                    int data_multi_samplePay_amount = data_multi_samplePay != null ? data_multi_samplePay.Sum(o => o.MPAIDSIMPLE) : 0;
                    int data_multi_stransPay_amount = data_multi_stransPay != null ? data_multi_stransPay.Sum(o => o.MPAIDFINTECH) : 0;
                    int data_multi_point_amount = data_multi_point != null ? data_multi_point.Sum(o => o.MPAIDPOINT) : 0;

                    // Counts are orders that have a non-zero part, not payment events. A multi
                    // order paying cash and card adds one to both counts.
                    int data_multi_cash_count = data_multi_cash?.Count ?? 0;
                    int data_multi_card_count = data_multi_card?.Count ?? 0;
                    int data_multi_samplePay_count = data_multi_samplePay?.Count ?? 0;
                    int data_multi_stransPay_count = data_multi_stransPay?.Count ?? 0;
                    int data_multi_point_count = data_multi_point?.Count ?? 0;


                    // The total amount uses AMOUNT while the sales and cancel figures use PAYMENT.
                    // Point earn and use figures are always written as zero here.
                    return new TSalesCloseDetail()
                    {
                        sales_close_date = salesClose.sales_close_date,
                        order_category = order_category,
                        order_from = order_from,
                        sales_total_amount = detailTotal != null ? detailTotal.Sum(o => o.AMOUNT) : 0,
                        sales_total_count = detailTotal?.Count ?? 0,
                        sales_amount = detailData != null ? detailData.Sum(o => o.PAYMENT) : 0,
                        sales_count = detailData?.Count ?? 0,
                        sales_cancel_amount = detailCancelData != null ? detailCancelData.Sum(o => o.PAYMENT) : 0,
                        sales_cancel_count = detailCancelData?.Count ?? 0,
                        // 현금 금액 : 현금 결제 금액 + 다중 결제 금액
                        sales_cash_amount = (data_cash != null ? data_cash.Sum(o => o.PAYMENT) : 0) + data_multi_cash_amount,
                        sales_cash_count = (data_cash?.Count ?? 0) + data_multi_cash_count,
                        // 카드 금액 : 카드 결제 금액 + 다중 결제 금액
                        sales_card_amount = (data_card != null ? data_card.Sum(o => o.PAYMENT) : 0) + data_multi_card_amount,
                        sales_card_count = (data_card?.Count ?? 0) + data_multi_card_count,
                        // 간편결제 금액 : 간편결제 금액 + 다중 결제 금액
                        sales_simple_amount = (data_simple != null ? data_simple.Sum(o => o.PAYMENT) : 0) + data_multi_samplePay_amount ,
                        sales_simple_count = (data_simple?.Count ?? 0) + data_multi_samplePay_count,
                        // 페이테크 금액 : 페이테크 결제 금액 + 다중 결제 금액
                        sales_fintech_amount = (data_fintech != null ? data_fintech.Sum(o => o.PAYMENT) : 0) + data_multi_stransPay_amount ,
                        sales_fintech_count = (data_fintech?.Count ?? 0) + data_multi_stransPay_count,
                        sales_prepaid_amount = data_prepaid != null ? data_prepaid.Sum(o => o.PAYMENT) : 0,
                        sales_prepaid_count = data_prepaid?.Count ?? 0,
                        sales_unpaid_amount = data_unpaid != null ? data_unpaid.Sum(o => o.PAYMENT) : 0,
                        sales_unpaid_count = data_unpaid?.Count ?? 0,
                        sales_discount_amount = data_discount != null ? data_discount.Sum(o => o.DISCOUNT_AMOUNT) : 0,
                        sales_discount_count = data_discount?.Count ?? 0,
                        sales_point_earn_amount = 0,
                        sales_point_earn_count = 0,
                        sales_point_use_amount = 0,
                        sales_point_use_count = 0,
                        create_date = salesClose.create_date,
                        update_date = salesClose.update_date
                    };
                }
            } catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 정산 상세의 주문 구분(order_category) 표시 이름 : 정산서 인쇄와 같은 이름 (S 매장, D 배달, T 포장, K 키오스크)
        /// </summary>
        public static string getOrderCategoryDisplayName(string order_category)
        {
            // Codes other than S, D, T and K, including null, are returned unchanged, so a caller
            // shows the raw code.
            switch (order_category)
            {
                case "S": return "매장";
                case "D": return "배달";
                case "T": return "포장";
                case "K": return "키오스크";
            }
            return order_category;
        }

        /// <summary>
        /// Keeps only orders whose ORDER_FROM matches order_from through StringUtils.isMatch, and
        /// uses order_from as the row's source label.
        /// </summary>
        public static TSalesCloseDetail createSalesCloseDetailByOrderFrom(TSalesClose salesClose, string order_category, string order_from
            , List<Order> sales)
        {
            return createSalesCloseDetail(salesClose, order_category, order_from, sales?.Where(o => StringUtils.isMatch(order_from, o.ORDER_FROM)).ToList());
        }

        /// <summary>
        /// Selects orders of the given ORDER_TYPE that have no ORDER_FROM at all. The caller passes
        /// the phone-order key as the label, so source-less orders of that type are reported under
        /// it.
        /// </summary>
        public static TSalesCloseDetail createSalesCloseDetailByOrderFromEmpty(TSalesClose salesClose, string order_category, string orderType, string order_from
            , List<Order> sales)
        {
            return createSalesCloseDetail(salesClose, order_category, order_from, sales?.Where(o => StringUtils.isMatch(orderType, o.ORDER_TYPE) && string.IsNullOrEmpty(o.ORDER_FROM)).ToList());
        }

        /// <summary>
        /// The order type comes before the category in this signature, unlike
        /// createSalesCloseDetailByOrderFromEmpty. A call with "S", "T" therefore files shop-type
        /// orders under category T.
        /// </summary>
        public static TSalesCloseDetail createSalesCloseDetailByOrderType(TSalesClose salesClose, string orderType, string order_category, string order_from
            , List<Order> sales)
        {
            return createSalesCloseDetail(salesClose, order_category, order_from, sales?.Where(o => StringUtils.isMatch(orderType, o.ORDER_TYPE)).ToList());
        }

        /// <summary>
        /// 정산 상세 정보
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="sales_close_date"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static SalesCloseItem getSalesCloseItem(DaoBaseCRM dao, string sales_close_date, bool removeEmpty, out string error)
        {
            // Cleared first so that a successful call leaves an empty error text.
            error = string.Empty;
            try
            {
                // The day must already have a close record; without one, nothing is computed and
                // the error text explains why.
                TSalesClose salesClose = dao.getSalesCloseBySalesCloseDate(sales_close_date);
                if (salesClose == null)
                {
                    error = "정산일의 영업 정보를 확인 할 수 없습니다.";
                    return null;
                }

                // A null order list from the database is replaced by an empty list, so the header
                // sums below work on an empty day and give zeros.
                var data = dao.selectOrderBySalesDate(sales_close_date)?? new List<Order>();
                List<Order> detailData = data?.Where(o => OrderUtils.isCanceledOrder(o.ORDER_STATUS) == false).ToList();
                List<Order> detailCancelData = data?.Where(o => OrderUtils.isCanceledOrder(o.ORDER_STATUS)).ToList();

                List<Order> data_cash = detailData?.Where(o => OrderUtils.isPaymentMethodCash(o.PAYMENT_METHOD)).ToList();
                List<Order> data_card = detailData?.Where(o => OrderUtils.isPaymentMethodCard(o.PAYMENT_METHOD)).ToList();
                List<Order> data_simple = detailData?.Where(o => OrderUtils.isPaymentMethodSimple(o.PAYMENT_METHOD)).ToList();
                List<Order> data_fintech = detailData?.Where(o => OrderUtils.isPaymentMethodFintech(o.PAYMENT_METHOD)).ToList();
                List<Order> data_prepaid = detailData?.Where(o => OrderUtils.isPaymentMethodPrepayment(o.PAYMENT_METHOD)).ToList();
                List<Order> data_unpaid = detailData?.Where(o => OrderUtils.isPaymentMethodUnpaid(o.PAYMENT_METHOD)).ToList();
                List<Order> data_multi = detailData?.Where(o => OrderUtils.isPaymentMethodMulti(o.PAYMENT_METHOD)).ToList();

                // Only an alias; the multi-payment parts below read from this list.
                List<Order> salesMulti = data_multi;

                // The category lists use all of the day's orders, canceled ones included, so each
                // detail row can report its own cancel figures.
                List<Order> salesPureShop = data.Where(o => OrderUtils.isPureShopOrder(o)).ToList();

                List<Order> salesDelivery = data.Where(o => OrderUtils.isPureDeliveryOrder(o)).ToList();

                List<Order> salesTogo = data.Where(o => OrderUtils.isTogoOrder(o)).ToList();
                List<Order> salesKiosk = data.Where(o => OrderUtils.isPureKioskOrder(o)).ToList();

                List<Order> data_discount = detailData?.Where(o => OrderUtils.isPaymentDiscount(o)).ToList();


                List<Order> data_multi_cash = salesMulti?.Where(o => o.MPAIDCASH != 0).ToList();
                List<Order> data_multi_card = salesMulti?.Where(o => o.MPAIDCARD != 0).ToList();

                List<Order> data_multi_simplePay = salesMulti?.Where(o => o.MPAIDSIMPLE != 0).ToList();
                List<Order> data_multi_fintechPay = salesMulti?.Where(o => o.MPAIDFINTECH != 0).ToList();
                List<Order> data_multi_pointPay = salesMulti?.Where(o => o.MPAIDPOINT != 0).ToList();

                // 현금 금액 : 현금 결제 금액 + 다중 결제 금액
                int salesMultiCashAmount = data_multi_cash != null ? data_multi_cash.Sum(o => o.MPAIDCASH) : 0; ;
                // 카드 금액 : 카드 결제 금액 + 다중 결제 금액
                int salesMultiCardAmount = data_multi_card != null ? data_multi_card.Sum(o => o.MPAIDCARD) : 0;
                // 간편결제 금액 : 간편결제 금액 + 다중 결제 금액
                int salesMultiSimpleAmount = data_multi_simplePay != null ? data_multi_simplePay.Sum(o => o.MPAIDSIMPLE) : 0; ;
                // 페이테크 금액 : 페이테크 결제 금액 + 다중 결제 금액
                int salesMultiFintechAmount = data_multi_fintechPay != null ? data_multi_fintechPay.Sum(o => o.MPAIDFINTECH) : 0; ;
                // 포인트 결제
                int salesMultiPointAmount = data_multi_pointPay != null ? data_multi_pointPay.Sum(o => o.MPAIDPOINT) : 0; ;

                // 현금 수량 : 현금 결제 수량 + 다중 결제 수량
                int salesMultiCashCount = data_multi_cash?.Count ?? 0; ;
                // 카드 수량 : 카드 결제 수량 + 다중 결제 수량
                int salesMultiCatCount = data_multi_card?.Count ?? 0;
                // 간편결제 수량 : 간편결제 수량 + 다중 결제 수량
                int salesMultiSimpleCount = data_multi_simplePay?.Count ?? 0;
                // 페이테크 수량 : 페이테크 결제 수량 + 다중 결제 수량
                int salesMultiFintechCount = data_multi_fintechPay?.Count ?? 0;
                // 포인트 수량
                int salesMultiPointCount = data_multi_pointPay?.Count ?? 0;

                // The header row is marked closed with the flag "Y" and stamped with the current
                // time as the end. The cancel amount here sums AMOUNT, while
                // createSalesCloseDetail sums PAYMENT for its cancel figures.
                TSalesClose salesCloseData = new TSalesClose()
                {
                    sales_close_date = salesClose.sales_close_date,
                    sales_close_flag = "Y",
                    sales_begin_date = salesClose.sales_begin_date,
                    sales_end_date = DateTime.Now,
                    sales_total_amount = data.Sum(o => o.AMOUNT),
                    sales_total_count = data.Count,
                    sales_amount = detailData != null ? detailData.Sum(o => o.PAYMENT) : 0,
                    sales_count = detailData?.Count ?? 0,
                    sales_cancel_amount = detailCancelData != null ? detailCancelData.Sum(o => o.AMOUNT) : 0,
                    sales_cancel_count = detailCancelData?.Count ?? 0,
                    // 현금 금액 : 현금 결제 금액 + 다중 결제 금액
                    sales_cash_amount = (data_cash != null ? data_cash.Sum(o => o.PAYMENT) : 0) + salesMultiCashAmount,
                    sales_cash_count = (data_cash?.Count ?? 0) + salesMultiCashCount,
                    // 카드 금액 : 카드 결제 금액 + 다중 결제 금액
                    sales_card_amount = (data_card != null ? data_card.Sum(o => o.PAYMENT) : 0) + salesMultiCardAmount,
                    sales_card_count = (data_card?.Count ?? 0) + salesMultiCatCount,
                    // 간편결제 금액 : 간편결제 금액 + 다중 결제 금액
                    sales_simple_amount = (data_simple != null ? data_simple.Sum(o => o.PAYMENT) : 0) + salesMultiSimpleAmount,
                    sales_simple_count = (data_simple?.Count ?? 0) + salesMultiSimpleCount,
                    // 페이테크 금액 : 페이테크 결제 금액 + 다중 결제 금액
                    sales_fintech_amount = (data_fintech != null ? data_fintech.Sum(o => o.PAYMENT) : 0) + salesMultiFintechAmount,
                    sales_fintech_count = (data_fintech?.Count ?? 0) + salesMultiFintechCount,
                    sales_prepaid_amount = data_prepaid != null ? data_prepaid.Sum(o => o.PAYMENT) : 0,
                    sales_prepaid_count = data_prepaid?.Count ?? 0,
                    sales_unpaid_amount = data_unpaid != null ? data_unpaid.Sum(o => o.PAYMENT) : 0,
                    sales_unpaid_count = data_unpaid?.Count ?? 0,
                    sales_discount_amount = data_discount != null ? data_discount.Sum(o => o.DISCOUNT_AMOUNT) : 0,
                    sales_discount_count = data_discount?.Count ?? 0,
                    sales_point_earn_amount = 0,
                    sales_point_earn_count = 0,
                    sales_point_use_amount = 0,
                    sales_point_use_count = 0,
                    // 개점 시재는 영업 시작 때 값을 그대로, 마감 시재는 시재금 내역의 마지막 잔액
                    sales_vault_cash_open = salesClose.sales_vault_cash_open,
                    sales_vault_cash_close = dao.getTVaultCashLastBalance(sales_close_date),
                    create_date = salesClose.create_date,
                    update_date = salesClose.update_date
                };
                // Rows are added in a fixed order that sets their order in the list: shop,
                // delivery, takeout and kiosk, each followed by its breakdown by source.
                var salesCloseDetails = new List<TSalesCloseDetail>();

                // A null order_from marks the category total row, as opposed to the per-source
                // rows that follow.
                salesCloseDetails.Add(createSalesCloseDetail(salesClose, "S"
                        , null, salesPureShop));
                
                // The delivery total comes first, then phone orders (delivery-type orders with no
                // source), then one row for each named source manager.
                salesCloseDetails.Add(createSalesCloseDetail(salesClose, "D"
                        , null, salesDelivery));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFromEmpty(salesClose, "D"
                        , "D", DefinedValue.ORDER_FROM_KEY_TEL
                        , salesDelivery));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "D"
                        , (BaeminOrderManager.NAME), salesDelivery));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "D"
                        , (YogiyoOrderManager.NAME), salesDelivery));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "D"
                        , (CoupangEatsOrderManager.NAME), salesDelivery));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "D"
                        , SpecialDeliveryParser.NAME, salesDelivery));

                // One row is added for each service order company. Duplicates are not checked
                // here, so a name already covered above yields a second row.
                OrderPlatform.ServiceOrderCompanies?.ForEach(o =>
                {
                    salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "D"
                        , (o.Name), salesDelivery));
                });

                // User app companies are added only when no delivery row with the same date and
                // source exists yet. A company whose name matches one added above is therefore not
                // duplicated.
                GlobalValue.UserAppOrderCompanies?.ForEach(o =>
                {
                    var temp = salesCloseDetails.Where(s => string.Compare(s.sales_close_date, salesClose.sales_close_date) == 0 
                        && string.Compare("D", s.order_category) == 0
                        && string.Compare(s.order_from, o.ORDER_FROM) == 0).FirstOrDefault();

                    if (temp == null)
                    {
                        salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "D"
                        , (o.ORDER_FROM), salesDelivery));
                    }
                });

                // Takeout has its own total, then rows by the original order type (shop, delivery)
                // labelled with display text, then phone orders and sources, like delivery.
                salesCloseDetails.Add(createSalesCloseDetail(salesClose, "T"
                        , null, salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderType(salesClose, "S", "T"
                        , "매장", salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderType(salesClose, "D", "T"
                        , "배달", salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFromEmpty(salesClose, "T", "D"
                        , DefinedValue.ORDER_FROM_KEY_TEL, salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "T"
                        , (BaeminOrderManager.NAME), salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "T"
                        , (YogiyoOrderManager.NAME), salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "T"
                        , (CoupangEatsOrderManager.NAME), salesTogo));
                salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "T"
                        , (SpecialDeliveryParser.NAME), salesTogo));

                OrderPlatform.ServiceOrderCompanies?.ForEach(o =>
                {
                    salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "T"
                        , (o.Name), salesTogo));
                });

                // Same duplicate check as for delivery, limited to category T rows.
                GlobalValue.UserAppOrderCompanies?.ForEach(o =>
                {
                    var temp = salesCloseDetails.Where(s => string.Compare(s.sales_close_date, salesClose.sales_close_date) == 0
                        && string.Compare("T", s.order_category) == 0
                        && string.Compare(s.order_from, o.ORDER_FROM) == 0).FirstOrDefault();

                    if (temp == null)
                    {
                        salesCloseDetails.Add(createSalesCloseDetailByOrderFrom(salesClose, "T"
                        , (o.ORDER_FROM), salesTogo));
                    }
                });

                // Takeout orders whose order type is kiosk are filed under category T with a kiosk
                // label, and the kiosk category total is added after it.
                salesCloseDetails.Add(createSalesCloseDetailByOrderType(salesClose, "K", "T"
                        , "키오스크", salesTogo));

                salesCloseDetails.Add(createSalesCloseDetail(salesClose, "K"
                        , null, salesKiosk));



                // Drops every row with no orders at all, canceled ones included. A source with
                // only canceled orders keeps its row.
                if (removeEmpty)
                {
                    salesCloseDetails.RemoveAll(o => o.sales_total_count < 1);
                }


                // SalesDate echoes the requested date, Data holds the header and DetailData the
                // detail rows.
                SalesCloseItem salesCloseItem = new SalesCloseItem
                {
                    SalesDate = sales_close_date,
                    Data = salesCloseData,
                    DetailData = salesCloseDetails
                };

                return salesCloseItem;
            }
            catch (Exception ex) { Log.Error(ex); }

            return null;
        }



        /// <summary>
        /// Completes every unfinished order of the day and returns how many there were, or -1 when
        /// a completion update fails and -99 on an exception. Non-kiosk orders are completed with
        /// the chosen payment method and their payment status is set. Kiosk orders are completed
        /// with the plain overload and keep their payment data. The form parameter is not read
        /// here.
        /// </summary>
        private static int doFinishOrder(System.Windows.Forms.Form form, DaoBaseCRM dao, string sales_close_date,string PAYMENT_METHOD, out string error)
        {                      
            error = string.Empty;
            try
            {
                var notFinishedOrders = dao.selectNotFinishedOrder(sales_close_date);
                // The unfinished orders are split into two lists by OrderUtils.isKioskOrder, so
                // each order is handled by exactly one of the two loops.
                var notCompleteOrders = notFinishedOrders?.Where(o=> OrderUtils.isKioskOrder(o)).ToList();
                var notCompleteOrdersNotKiosk = notFinishedOrders?.Where(o => OrderUtils.isKioskOrder(o)== false).ToList();
                if (notCompleteOrdersNotKiosk?.Count > 0)
                {            
                    // Orders are updated one at a time, so a failure partway leaves the earlier
                    // orders already completed.
                    foreach (Order order in notCompleteOrdersNotKiosk)
                    {
                        // 분할 결제고, 
                        if (CPaymentMgr.IsPaymentSplit(dao, order.ORDER_NO) == true)
                        {
                            // 결제 정보 업데이트.
                            // 현금으로 전환.
                            order.MPAIDCASH = order.AMOUNT - order.PAID;
                            // The remaining balance is booked as cash. For example, AMOUNT 30000
                            // with PAID 12000 gives MPAIDCASH 18000, and a split record of 18000
                            // is inserted below.
                            dao.UpdatePaymentInfoToOrder(order);
                            // Passed to InsertPaymentSplit as the split sequence together with the
                            // "LCASH" code and no extra data.
                            int split_seq = -1;

                            CPaymentSplitData splitData = new CPaymentSplitData();
                            splitData.m_eSplitType = EPaymentSplitType.SPLIT;
                            splitData.m_iPaidAmount = order.AMOUNT- order.PAID; // 잔액 다 낸다
                            splitData.m_iDiscountAmount = 0;
                            CPaymentMgr.InsertPaymentSplit(dao, order, splitData,  "LCASH" , null, split_seq);
                        }

                        // 결제 되지 않은 건 업데이트
                        if (dao.updateToCompleteOrder(order.ORDER_NO, order.PAYMENT, PAYMENT_METHOD) == false)
                        {
                            error = "완료되지 않은 주문을 완료 처리 할 수 없습니다.";
                            return -1;
                        }
                        // Runs only after the completion update succeeded for this order.
                        dao.updateOrderPaymentStatus(order.ORDER_NO,"inComplete");
                    }
                }

                // Kiosk orders are handled only after all non-kiosk orders succeeded, because any
                // failure above has already returned.
                if (notCompleteOrders?.Count > 0)
                {                    
                    foreach (Order order in notCompleteOrders)
                    {
                        if (dao.updateToCompleteOrder(order.ORDER_NO) == false)
                        {
                            error = "완료되지 않은 주문을 완료 처리 할 수 없습니다.";
                            return -1;
                        }
                    }
                }


                // Counts are taken from the lists selected at the start, so the result is the
                // number of orders found, not a count read again after the updates.
                return (notCompleteOrdersNotKiosk?.Count ?? 0) + (notCompleteOrders?.Count ?? 0);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = ex.Message;
                return -99;
            }
        }

        /// <summary>
        /// 정산
        /// </summary>
        /// <param name="form"></param>
        /// <param name="dao"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static int doSalesClose(System.Windows.Forms.Form form
            , DaoBaseCRM dao, string sales_close_date, bool autoFinishOrder, string PAYMENT_METHOD, out string error)
        {
            // Result codes: 0 on success, 11 when a close is already running, and negative values
            // for each failing step. -1 and -2 each mark two different causes, and -11 is used
            // both for refusing to auto-complete and for a failed delete of old detail rows.
            error = string.Empty;

            if (InSalesCloseProcess)
            {
                error = "이미 정산 진행 중입니다.";
                return 11;
            }

            // Set before the try so that the finally block always clears it, even on early returns
            // and exceptions.
            InSalesCloseProcess = true;
            try
            {
                if (dao == null)
                {
                    error = "DAO 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                // 정산일의 영업 정보
                TSalesClose salesClose = dao.getSalesCloseBySalesCloseDate(sales_close_date);
                if (salesClose == null)
                {
                    error = "정산일의 영업 정보를 확인 할 수 없습니다.";
                    return -2;
                }

                // A null form runs the whole close without dialogs. The prompts below are then
                // skipped or treated as yes, except the sales-sync prompt, which still asks.
                var isProcessSilent = form == null;

                // 아직 완료 되지 않은 건이 있으면... 지정된 결제 수단으로 완료 처리 한다.
                if (dao.getNotFinishedOrderCount(sales_close_date) > 0)
                {
                    // Without autoFinishOrder the close stops here instead of changing any payment
                    // data.
                    if (autoFinishOrder == false)
                    {
                        error = "주문 중 결제가 완료되지 않은 주문이 있습니다.\n정산은 결제가 모두 완료되어야 가능합니다.";
                        return -11;
                    }

                    if (isProcessSilent == false)
                        MessageBox.Inform(form, $"주문 중 결제가 완료되지 않은 주문이 있습니다.\r\n{OrderUtils.getPaymentMethodDisplayName(PAYMENT_METHOD)}(으)로 완료처리 진행 후 정산이 진행이 됩니다.");

                    // doFinishOrder sets error itself; it is passed on through the out parameter
                    // with code -12.
                    int cntAutoPay = doFinishOrder(form, dao,sales_close_date,PAYMENT_METHOD, out error);
                    if (cntAutoPay < 0)
                    {
                        return -12;
                    }
                }

                // Stays null unless the bulk completion below runs; sendSalesInformation then
                // receives the orders that were force-completed.
                IList<Order> sendOrders = null;
                // Checked again because doFinishOrder may leave some orders unfinished, or may not
                // have run at all.
                if (dao.getNotFinishedOrderCount(sales_close_date) > 0)
                {
                    if (isProcessSilent || MessageBox.AskYesNo(form, "완료 되지 않은 주문이 있습니다.\n정산을 위해서는 모든 주문이 완료되어야 합니다.\n일괄로 완료 처리를 진행할까요?") == DialogResult.Yes)
                    {
                        // 완료 되지 않은 주문을 체크해서 전송 시 제거 대상으로 포함한다
                        sendOrders = dao.selectNotFinishedOrder(sales_close_date);
                        dao.doAllOrderToComplete(sales_close_date);
                    }
                    else
                    {
                        error = "배송이 완료 되지 않은 주문이 있습니다.";
                        return -31;
                    }
                }

                // 완료 처리 후 정산 시도.
                if (dao.getNotFinishedOrderCount(sales_close_date) == 0)
                {


                    // 이미 마감이 되었다면? => 마감 된거 같습니다. 다시 마감을 진행 할까요?
                    if (dao.isAlreadySalesClose(sales_close_date))
                    {
                        if(isProcessSilent == false)
                        {
                            var dateText = string.Format("이미 {0}은 마감되었습니다.\r\n다시 마감을 진행할까요?", StringUtils.getDisplayYYYYMMDD(sales_close_date));
                            if (MessageBox.AskYesNo(form, dateText) == DialogResult.No)
                            {
                               error = "이미 마감된 날짜 입니다.";
                               return -41;
                            }
                        }
                        
                    }

                    // 배송원 결과 마무리
                    FinishDeliveryWork(dao, salesClose.sales_begin_date, sales_close_date);

                    #region 통합 매출 서버에 매출 전송
                    // The sales data sender's background processing is switched off before the
                    // synchronous send. It is switched back on only on the abort path below; on
                    // every other path it stays off after this method.
                    if (Program.g_SalesDataMgr != null)
                    {
                        Program.g_SalesDataMgr.EnabledProcess = false;
                        string resultMsg;
                        int sendResult = Program.g_SalesDataMgr.doSendSalesDataSync(form, out resultMsg);
                        // A failed send stops the close only when the user declines to continue.
                        if (sendResult < 0           
                            && DialogResult.Yes != MessageBox.AskYesNo(form, string.Format("{0}\n계속 진행 하시겠습니까?", resultMsg)))
                        {
                            Program.g_SalesDataMgr.EnabledProcess = true;
                            error = "전송하지 못한 매출정보가 있습니다.";
                            return -32;
                        }

                    }
                    #endregion

                    #region 서버로 매출 정보 전송
                    if (Program.gPosManager != null)
                    {
                        // 매출정보 전송
                        Program.gPosManager.sendSalesInformation(sendOrders);
                    }
                    #endregion

                    // Totals are computed only after all completion steps, so they include the
                    // orders just completed. Empty detail rows are removed.
                    var salesCloseItem = SalesUtils.getSalesCloseItem(dao, sales_close_date, true, out error);
                    if (salesCloseItem == null)
                    {
                        return -51;
                    }

                    // 기존 삭제
                    if(dao.deleteSalesCloseDetail(sales_close_date) == false)
                    {
                        error = "기존 정산 상세정보를 제거할 수 없습니다.";
                        return -11;
                    }

                    // Each row is inserted one by one. A failure partway leaves the rows before it
                    // already stored and returns -21 before the header update.
                    foreach (TSalesCloseDetail closeDetail in salesCloseItem.DetailData)
                    {
                        var insResult = dao.insertSalesCloseDetail(closeDetail);
                        if(insResult < 0)
                        {
                            error = "정산 상세정보를 추가할 수 없습니다.";
                            return -21;
                        }
                    }

                    // 업데이트 
                    if (dao.updateSalesClose(salesCloseItem.Data) == false)
                    {
                        error = "정산 완료 처리를 할 수 없습니다.";
                        return -2;
                    }

                    #region 품절 해지
                    if (GlobalValue.OrderRelayStores?.Count > 0)
                    {
                        // The out-of-stock goods ids are read before UpdateAllGoodsForSale clears
                        // them locally below. The list sent to the relay servers is therefore the
                        // set that was out of stock.
                        List<string> goodsOutOfStocks = dao.selectGoodsOutOfStock()?.ToList()?.Select(o => o.goods_id)?.ToList();
                        if (goodsOutOfStocks?.Count > 0)
                        {
                            // The relay calls run on a background task and are not awaited, so the
                            // close goes on and returns without waiting for them. Failures show
                            // only as warning toasts and log entries.
                            Task.Run(() =>
                            {
                                try
                                {
                                    GlobalValue.OrderRelayStores.ForEach(o =>
                                    {
                                        // Each relay store is called with its own url, relay name
                                        // and store id, the login id, the full list of ids and the
                                        // flag false.
                                        var apiResult = OrderRelayAPI.goods_outOfStock(o.url, GlobalValue.LoginID
                                        , o.order_relay_name, o.store_id
                                        , goodsOutOfStocks, false);

                                        if (apiResult.result < 0)
                                        {
                                            ToastsManager.toastsWarning($"주문연동 서버의 품절 처리를 할 수 없습니다.({o.url})\r\n{apiResult.result} - {apiResult.message}", 10_000);
                                        }
                                    });
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex);
                                }
                            });
                        }
                    }

                    // Failures to clear the local out-of-stock state are shown only in interactive
                    // runs and do not change the result code.
                    if (dao.UpdateAllGoodsForSale() == false && isProcessSilent == false)
                    {
                        ToastsManager.toastsError("품절 상품 해지를 할 수 없습니다.", 10_000);
                    }                 
                    if (dao.UpdateAllGoodsOptionForSale() == false && isProcessSilent == false)
                    {
                        ToastsManager.toastsError("품절 옵션 상품 해지를 할 수 없습니다.", 10_000);
                    }
                    #endregion



                    #region 일 정산 결과 전송
                    // The day adjustment is stamped with the current time, not with
                    // sales_close_date.
                    if (Program.gPosManager != null)
                    {
                        // 일 정산 결과 전송.
                        Program.gPosManager.sendDayAdjustment(DateTime.Now);
                    }
                    #endregion

                    bool printSalesCloseResult = false;
                    // PRINT always prints, ASK_PRINT prints only when an interactive user says
                    // yes, and any other mode skips printing.
                    if (Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE == ESALES_CLOSE_PRINT_MODE.PRINT)
                    {
                        printSalesCloseResult = true;
                    }
                    else if (Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE == ESALES_CLOSE_PRINT_MODE.ASK_PRINT)
                    {
                        printSalesCloseResult = isProcessSilent == false && MessageBox.AskYesNo(form, "정산서를 인쇄 하시겠습니까?") == DialogResult.Yes;
                    }

                    if (printSalesCloseResult == true)
                    {
                        string resultMsg;
                        // Printing waits for completion, but its result message is not checked, so
                        // a print failure still returns 0.
                        SalesClosePrint salesClosePrint = new SalesClosePrint(form, sales_close_date);
                        salesClosePrint.printWait(form, out resultMsg);
                    }

                    return 0;
                }

                // Reached only when orders stayed unfinished after every completion attempt.
                if (isProcessSilent == false)
                {
                    MessageBox.Error(form, "배송이 완료 되지 않은 주문이 있습니다.\n모든 주문 건에 대한 완료 처리 후 정산을 수행 시켜 주십시오");
                }
                error = "배송이 완료 되지 않은 주문이 있습니다.";
                return -10;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = ex.Message;
                return -99;
            }
            finally
            {
                InSalesCloseProcess = false;
            }
        }

        /// <summary>
        /// 재정산
        /// </summary>
        /// <param name="form"></param>
        /// <param name="dao"></param>
        /// <param name="sales_close_date"></param>
        /// <param name="autoFinishOrder"></param>
        /// <param name="PAYMENT_METHOD"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static int doReSalesClose(System.Windows.Forms.Form form
           , DaoBaseCRM dao, string sales_close_date, bool autoFinishOrder, string PAYMENT_METHOD, out string error)
        {
            // Same steps and result codes as doSalesClose, with two differences: it returns -3
            // when the day was never closed, and it skips the send to the unified sales server.
            error = string.Empty;

            // Shares the guard flag with doSalesClose, so a normal close and a re-close cannot
            // overlap.
            if (InSalesCloseProcess)
            {
                error = "이미 정산 진행 중입니다.";
                return 11;
            }

            InSalesCloseProcess = true;
            try
            {
                if (dao == null)
                {
                    error = "DAO 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                // 정산일의 영업 정보
                TSalesClose salesClose = dao.getSalesCloseBySalesCloseDate(sales_close_date);
                if (salesClose == null)
                {
                    error = "정산일의 영업 정보를 확인 할 수 없습니다.";
                    return -2;
                }

                // A re-close needs the day's close flag to be set already; an open day must go
                // through doSalesClose first.
                if (StringUtils.isUse(salesClose.sales_close_flag) == false)
                {
                    error = "정산이 실행 안된 영업일입니다.\r\n정산을 먼저 실행 하십시오.";
                    return -3;
                }

                var isProcessSilent = form == null;

                // 아직 완료 되지 않은 건이 있으면... 지정된 결제 수단으로 완료 처리 한다.
                if (dao.getNotFinishedOrderCount(sales_close_date) > 0)
                {
                    if (autoFinishOrder == false)
                    {
                        error = "주문 중 결제가 완료되지 않은 주문이 있습니다.\n정산은 결제가 모두 완료되어야 가능합니다.";
                        return -11;
                    }

                    if (isProcessSilent == false)
                        MessageBox.Inform(form, $"주문 중 결제가 완료되지 않은 주문이 있습니다.\r\n{OrderUtils.getPaymentMethodDisplayName(PAYMENT_METHOD)}(으)로 완료처리 진행 후 정산이 진행이 됩니다.");

                    int cntAutoPay = doFinishOrder(form, dao, sales_close_date,PAYMENT_METHOD, out error);
                    if (cntAutoPay < 0)
                    {
                        return -12;
                    }
                }

                IList<Order> sendOrders = null;
                if (dao.getNotFinishedOrderCount(sales_close_date) > 0)
                {
                    if (isProcessSilent || MessageBox.AskYesNo(form, "완료 되지 않은 주문이 있습니다.\n정산을 위해서는 모든 주문이 완료되어야 합니다.\n일괄로 완료 처리를 진행할까요?") == DialogResult.Yes)
                    {
                        // 완료 되지 않은 주문을 체크해서 전송 시 제거 대상으로 포함한다
                        sendOrders = dao.selectNotFinishedOrder(sales_close_date);
                        dao.doAllOrderToComplete(sales_close_date);
                    }
                    else
                    {
                        error = "배송이 완료 되지 않은 주문이 있습니다.";
                        return -31;
                    }
                }

                // 완료 처리 후 정산 시도.
                if (dao.getNotFinishedOrderCount(sales_close_date) == 0)
                {


                    // 이미 마감이 되었다면? => 마감 된거 같습니다. 다시 마감을 진행 할까요?
                    if (dao.isAlreadySalesClose(sales_close_date))
                    {
                        if (isProcessSilent == false)
                        {
                            var dateText = string.Format("이미 {0}은 마감되었습니다.\r\n다시 마감을 진행할까요?", StringUtils.getDisplayYYYYMMDD(sales_close_date));
                            if (MessageBox.AskYesNo(form, dateText) == DialogResult.No)
                            {
                                error = "이미 마감된 날짜 입니다.";
                                return -41;
                            }
                        }
                    }

                    // 배송원 결과 마무리
                    FinishDeliveryWork(dao, salesClose.sales_begin_date, sales_close_date);

                    #region 서버로 매출 정보 전송
                    // Unlike doSalesClose, there is no unified-sales sync before this send.
                    if (Program.gPosManager != null)
                    {
                        // 매출정보 전송
                        Program.gPosManager.sendSalesInformation(sendOrders);
                    }
                    #endregion

                    // The header and detail rows are recomputed from the current orders, so
                    // changes made after the first close are picked up.
                    var salesCloseItem = SalesUtils.getSalesCloseItem(dao, sales_close_date, true, out error);
                    if (salesCloseItem == null)
                    {
                        return -51;
                    }

                    // 기존 삭제
                    if (dao.deleteSalesCloseDetail(sales_close_date) == false)
                    {
                        error = "기존 정산 상세정보를 제거할 수 없습니다.";
                        return -11;
                    }

                    foreach (TSalesCloseDetail closeDetail in salesCloseItem.DetailData)
                    {
                        var insResult = dao.insertSalesCloseDetail(closeDetail);
                        if (insResult < 0)
                        {
                            error = "정산 상세정보를 추가할 수 없습니다.";
                            return -21;
                        }
                    }

                    // 업데이트 
                    if (dao.updateSalesClose(salesCloseItem.Data) == false)
                    {
                        error = "정산 완료 처리를 할 수 없습니다.";
                        return -2;
                    }

                    #region 품절 해지
                    if (GlobalValue.OrderRelayStores?.Count > 0)
                    {
                        // As in doSalesClose, the ids are read before the local out-of-stock state
                        // is cleared below.
                        List<string> goodsOutOfStocks = dao.selectGoodsOutOfStock()?.ToList()?.Select(o => o.goods_id)?.ToList();
                        if (goodsOutOfStocks?.Count > 0)
                        {
                            // Started in the background and not awaited; relay failures only raise
                            // warning toasts.
                            Task.Run(() =>
                            {
                                try
                                {
                                    GlobalValue.OrderRelayStores.ForEach(o =>
                                    {
                                        var apiResult = OrderRelayAPI.goods_outOfStock(o.url, GlobalValue.LoginID
                                        , o.order_relay_name, o.store_id
                                        , goodsOutOfStocks, false);

                                        if (apiResult.result < 0)
                                        {
                                            ToastsManager.toastsWarning($"주문연동 서버의 품절 처리를 할 수 없습니다.({o.url})\r\n{apiResult.result} - {apiResult.message}", 10_000);
                                        }
                                    });
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex);
                                }
                            });
                        }
                    }

                    if (dao.UpdateAllGoodsForSale() == false && isProcessSilent == false)
                    {
                        ToastsManager.toastsError("품절 상품 해지를 할 수 없습니다.", 10_000);
                    }
                    if (dao.UpdateAllGoodsOptionForSale() == false && isProcessSilent == false)
                    {
                        ToastsManager.toastsError("품절 옵션 상품 해지를 할 수 없습니다.", 10_000);
                    }
                    #endregion



                    #region 일 정산 결과 전송
                    if (Program.gPosManager != null)
                    {
                        // 일 정산 결과 전송.
                        Program.gPosManager.sendDayAdjustment(DateTime.Now);
                    }
                    #endregion

                    bool printSalesCloseResult = false;
                    // The print step follows the same setting rules as in doSalesClose.
                    if (Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE == ESALES_CLOSE_PRINT_MODE.PRINT)
                    {
                        printSalesCloseResult = true;
                    }
                    else if (Settings.Data.Print.SAMLES_CLOSE_PRINT_MODE == ESALES_CLOSE_PRINT_MODE.ASK_PRINT)
                    {
                        printSalesCloseResult = isProcessSilent == false && MessageBox.AskYesNo(form, "정산서를 인쇄 하시겠습니까?") == DialogResult.Yes;
                    }

                    if (printSalesCloseResult == true)
                    {
                        string resultMsg;
                        SalesClosePrint salesClosePrint = new SalesClosePrint(form, sales_close_date);
                        salesClosePrint.printWait(form, out resultMsg);
                    }


                    return 0;
                }

                if (isProcessSilent == false)
                {
                    MessageBox.Error(form, "배송이 완료 되지 않은 주문이 있습니다.\n모든 주문 건에 대한 완료 처리 후 정산을 수행 시켜 주십시오");
                }
                error = "배송이 완료 되지 않은 주문이 있습니다.";
                return -10;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = ex.Message;
                return -99;
            }
            finally
            {
                InSalesCloseProcess = false;
            }
        }

        /// <summary>
        /// Returns the CREATE_DATE of the last closing record for the given date filter. When there
        /// is no record or an exception occurs, it returns DefinedValue.SALES_CLOSE_MIN_DATE.
        /// </summary>
        public static DateTime getLastClosedDateTime(DaoBaseCRM dao, string lastClosingDate = "")
        {
            var dtLstClosing = DefinedValue.SALES_CLOSE_MIN_DATE;

            try
            {
                var data = dao.SelectLastClosingData(lastClosingDate);
                if (data != null)
                {
                    dtLstClosing = data.CREATE_DATE;
                }
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }

            return dtLstClosing;
        }

        /// <summary>
        /// True only when the database reports no unfinished orders since the given moment. Both an
        /// exception and a positive count give false, so the result alone does not tell them apart.
        /// </summary>
        public static bool IsAllFinishedWork(DaoBaseCRM dao, DateTime dtLstClosing, string sFilter = "")
        {
            try
            {
                // 최소일 보다 작으면
                if (dtLstClosing < new DateTime(2014, 1, 2))
                {
                    dtLstClosing = new DateTime(2014, 1, 1);
                }

                int cnt = dao.SelectCnt_NotFinished(dtLstClosing, sFilter);
                if (cnt > 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }

            return false;
        }

        /// <summary>
        /// Like getLastClosedDateTime but with a fixed default from the code and no try block, so
        /// database exceptions reach the caller.
        /// </summary>
        public static DateTime SelectLastClosingDT(DaoBaseCRM dao, string sLastClosingDate = "")
        {
            DateTime dtLstClosing = new DateTime(2014, 1, 1, 0, 0, 0);
            QUADARIO.CydeNia.App.Model.SalesClose data = dao.SelectLastClosingData(sLastClosingDate);
            if (data != null)
                return data.CREATE_DATE;

            return dtLstClosing;
        }

        /// <summary>
        /// Returns the unfinished orders since the clamped moment, or null when the query throws.
        /// </summary>
        public static IList<QUADARIO.CydeNia.App.Model.Order> GetUnfinishedWork(DaoBaseCRM dao, DateTime dtLstClosing, string sFilter = "")
        {
            try
            {
                // 최소일 보다 작으면
                if (dtLstClosing < new DateTime(2014, 1, 2))
                {
                    dtLstClosing = new DateTime(2014, 1, 1);
                }

                IList<QUADARIO.CydeNia.App.Model.Order> list = dao.SelectOrder_NotFinished(dtLstClosing, sFilter);
                return list;
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }

            return null;
        }

        /// <summary>
        /// Builds a parameter table with ORDER_DATE and runs the mapped update statement. Errors
        /// are logged and swallowed.
        /// </summary>
        private static void DoAllFinishedWork(DaoBaseCRM dao, DateTime dtLastClosing)
        {
            try
            {
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                ht.Add("ORDER_DATE", dtLastClosing);
                dao.UpdateData("SalesStatus.UpdateToFinished", ht);
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }
        }

        /// <summary>
        /// Rebuilds the per-delivery-person closing rows for sCloseDate. Existing rows for the date
        /// are deleted first. Then each active delivery person gets one row with totals from
        /// summaries taken since dtLastClosing.
        /// </summary>
        public static void FinishDeliveryWork(DaoBaseCRM dao, DateTime dtLastClosing, string sCloseDate)
        {
            try
            {
                System.Collections.Hashtable ht = new System.Collections.Hashtable();

                ht.Add("SALES_CLOSE_DATE", sCloseDate);
                // The delete runs before the staff check, so a day with no active staff ends with
                // no delivery rows at all.
                dao.DeleteData("SalesStatus.DeleteDMClosingData", ht);

                IList<QUADARIO.CydeNia.App.Model.DeliveryMan> list = null;
                System.Collections.Hashtable htIn = new System.Collections.Hashtable();
                // "Y" is the STATUS filter passed to the staff query.
                htIn.Add("STATUS", "Y");
                list = dao.getDeliveryManList(htIn);

                if (list == null || list.Count < 1)
                    return;

                // Five summaries are read once, before the loop. The filter codes "", "S", "C",
                // "P" and "N" select all orders and then the per-method subsets, which feed the
                // total, cash, card, prepaid and unpaid columns.
                List<QUADARIO.CydeNia.App.Model.DeliveryManSummery> SumAll = dao.SelectDeliverManClosingSummery(dtLastClosing, "");
                List<QUADARIO.CydeNia.App.Model.DeliveryManSummery> SumCash = dao.SelectDeliverManClosingSummery(dtLastClosing, "S");
                List<QUADARIO.CydeNia.App.Model.DeliveryManSummery> SumCard = dao.SelectDeliverManClosingSummery(dtLastClosing, "C");
                List<QUADARIO.CydeNia.App.Model.DeliveryManSummery> SumPrePaid = dao.SelectDeliverManClosingSummery(dtLastClosing, "P");
                List<QUADARIO.CydeNia.App.Model.DeliveryManSummery> SumUnPaid = dao.SelectDeliverManClosingSummery(dtLastClosing, "N");

                foreach (QUADARIO.CydeNia.App.Model.DeliveryMan DM in list)
                {
                    // Each person gets a fresh table with the same keys, since Hashtable.Add would
                    // throw on a key that is already present.
                    ht = new System.Collections.Hashtable();

                    ht.Add("EMPLOYEE_NO", DM.EMPLOYEE_NO);
                    ht.Add("SALES_CLOSE_DATE", sCloseDate);

                    // With no overall summary rows, every person gets a row of zeros, so every
                    // active person always has a row for the day.
                    if (SumAll == null || SumAll.Count < 1)
                    {
                        ht.Add("SALES_AMOUNT", 0);
                        ht.Add("SALES_COUNT", 0);
                        ht.Add("SALES_CASH_AMOUNT", 0);
                        ht.Add("SALES_CASH_COUNT", 0);
                        ht.Add("SALES_CARD_AMOUNT", 0);
                        ht.Add("SALES_CARD_COUNT", 0);
                        ht.Add("SALES_UNPAID_AMOUNT", 0);
                        ht.Add("SALES_UNPAID_COUNT", 0);
                        ht.Add("SALES_PREPAID_AMOUNT", 0);
                        ht.Add("SALES_PREPAID_COUNT", 0);
                        dao.InsertData("SalesStatus.InsertClosingDeliveryMan", ht);
                        ht.Clear();

                        continue;
                    }

                    QUADARIO.CydeNia.App.Model.DeliveryManSummery ds = null;
                    // Summary rows are matched to the person by comparing DELIVERY_MAN with
                    // EMPLOYEE_NO.
                    ds = SumAll.Find(delegate (QUADARIO.CydeNia.App.Model.DeliveryManSummery T) { return T.DELIVERY_MAN == DM.EMPLOYEE_NO; });
                    // A person with no summary row, or a zero count, also gets a row of zeros.
                    if (ds == null || ds.CNT == 0)
                    {
                        ht.Add("SALES_AMOUNT", 0);
                        ht.Add("SALES_COUNT", 0);
                        ht.Add("SALES_CASH_AMOUNT", 0);
                        ht.Add("SALES_CASH_COUNT", 0);
                        ht.Add("SALES_CARD_AMOUNT", 0);
                        ht.Add("SALES_CARD_COUNT", 0);
                        ht.Add("SALES_UNPAID_AMOUNT", 0);
                        ht.Add("SALES_UNPAID_COUNT", 0);
                        ht.Add("SALES_PREPAID_AMOUNT", 0);
                        ht.Add("SALES_PREPAID_COUNT", 0);
                        dao.InsertData("SalesStatus.InsertClosingDeliveryMan", ht);
                        ht.Clear();

                        continue;
                    }

                    // For example, a person with 3 orders worth 45000, of which 1 is cash for
                    // 15000 and 2 are card for 30000, gets those figures. The prepaid and unpaid
                    // columns are 0 when that person has no row in those summaries.
                    ht.Add("SALES_AMOUNT", ds.PAYMENT);
                    ht.Add("SALES_COUNT", ds.CNT);

                    if (SumCash == null || SumCash.Count < 1)
                    {
                        ht.Add("SALES_CASH_AMOUNT", 0);
                        ht.Add("SALES_CASH_COUNT", 0);
                    }
                    else
                    {
                        ds = SumCash.Find(delegate (QUADARIO.CydeNia.App.Model.DeliveryManSummery T) { return T.DELIVERY_MAN == DM.EMPLOYEE_NO; });
                        ht.Add("SALES_CASH_AMOUNT", ds == null ? 0 : ds.PAYMENT);
                        ht.Add("SALES_CASH_COUNT", ds == null ? 0 : ds.CNT);
                    }

                    if (SumCard == null || SumCard.Count < 1)
                    {
                        ht.Add("SALES_CARD_AMOUNT", 0);
                        ht.Add("SALES_CARD_COUNT", 0);
                    }
                    else
                    {
                        ds = SumCard.Find(delegate (QUADARIO.CydeNia.App.Model.DeliveryManSummery T) { return T.DELIVERY_MAN == DM.EMPLOYEE_NO; });
                        ht.Add("SALES_CARD_AMOUNT", ds == null ? 0 : ds.PAYMENT);
                        ht.Add("SALES_CARD_COUNT", ds == null ? 0 : ds.CNT);
                    }

                    if (SumPrePaid == null || SumPrePaid.Count < 1)
                    {
                        ht.Add("SALES_PREPAID_AMOUNT", 0);
                        ht.Add("SALES_PREPAID_COUNT", 0);
                    }
                    else
                    {
                        ds = SumPrePaid.Find(delegate (QUADARIO.CydeNia.App.Model.DeliveryManSummery T) { return T.DELIVERY_MAN == DM.EMPLOYEE_NO; });
                        ht.Add("SALES_PREPAID_AMOUNT", ds == null ? 0 : ds.PAYMENT);
                        ht.Add("SALES_PREPAID_COUNT", ds == null ? 0 : ds.CNT);
                    }

                    if (SumUnPaid == null || SumUnPaid.Count < 1)
                    {
                        ht.Add("SALES_UNPAID_AMOUNT", 0);
                        ht.Add("SALES_UNPAID_COUNT", 0);
                    }
                    else
                    {
                        ds = SumUnPaid.Find(delegate (QUADARIO.CydeNia.App.Model.DeliveryManSummery T) { return T.DELIVERY_MAN == DM.EMPLOYEE_NO; });
                        ht.Add("SALES_UNPAID_AMOUNT", ds == null ? 0 : ds.PAYMENT);
                        ht.Add("SALES_UNPAID_COUNT", ds == null ? 0 : ds.CNT);
                    }

                    // Each person's row is inserted as soon as it is built. An exception stops the
                    // loop and leaves the earlier rows in place.
                    dao.InsertData("SalesStatus.InsertClosingDeliveryMan", ht);
                    ht.Clear();
                }
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }
        }

        /// <summary>
        /// True when closing data for the date exists in either the sales closing table or the
        /// delivery staff closing table. Each query returns a CNT column in its first row.
        /// </summary>
        public static bool ExistSameClosingData(DaoBaseCRM dao, string sCloseDate)
        {
            try
            {
                System.Collections.Hashtable ht = new System.Collections.Hashtable();

                // Sales Closing 데이터 존재 여부
                ht.Add("SALES_CLOSE_DATE", sCloseDate);
                System.Collections.Generic.IList<System.Collections.Hashtable> list = dao.SelectData("SalesStatus.SelectSalesClosingData", ht);
                if (list != null && list.Count > 0)
                {
                    System.Collections.Hashtable htData = list[0];
                    // int.Parse throws on a value that is not an integer. The catch below then
                    // makes the whole method return false.
                    string sCNT = htData["CNT"].ToString();
                    if (int.Parse(sCNT) > 0)
                    {
                        return true;
                    }

                    list.Clear();
                }

                // 배송원 마감 데이터 존재 여부
                list = dao.SelectData("SalesStatus.SelectDMClosingData", ht);
                if (list != null && list.Count > 0)
                {
                    System.Collections.Hashtable htData = list[0];
                    string sCNT = htData["CNT"].ToString();
                    if (int.Parse(sCNT) > 0)
                    {
                        return true;
                    }

                    list.Clear();
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }

            return false;
        }

        /// <summary>
        /// Removes both the sales closing rows and the delivery staff closing rows for the date,
        /// then blocks the calling thread for 300 milliseconds. An exception from the first delete
        /// skips the second one and is logged.
        /// </summary>
        public static void DeleteClosingData(DaoBaseCRM dao, string sCloseDate)
        {
            try
            {
                System.Collections.Hashtable ht = new System.Collections.Hashtable();

                ht.Add("SALES_CLOSE_DATE", sCloseDate);
                dao.DeleteData("SalesStatus.DeleteSalesClosingData", ht);
                dao.DeleteData("SalesStatus.DeleteDMClosingData", ht);

                Thread.Sleep(300);
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }
        }

        /// <summary>
        /// Writes one overall closing row for sCloseDate from per-method summaries of the day
        /// dtLastClosing falls on. That date is formatted with the four-digit "yyyyMMdd" pattern.
        /// </summary>
        public static void FinishTotalWork(DaoBaseCRM dao, DateTime dtLastClosing, string sCloseDate)
        {
            try
            {
                string ClosingDate = dtLastClosing.ToString("yyyyMMdd");
                // Filter codes: "" for all orders, "S" cash, "C" card, "P" prepaid, "I" simple
                // pay, "F" fintech, "N" unpaid and "M" multi-payment.
                QUADARIO.CydeNia.App.Model.OrderSummery SumAll = dao.SelectClosingSummery(ClosingDate, "", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumCash = dao.SelectClosingSummery(ClosingDate, "S", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumCard = dao.SelectClosingSummery(ClosingDate, "C", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumPrePaid = dao.SelectClosingSummery(ClosingDate, "P", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumSimplePay = dao.SelectClosingSummery(ClosingDate, "I", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumStransPayPay = dao.SelectClosingSummery(ClosingDate, "F", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumUnPaid = dao.SelectClosingSummery(ClosingDate, "N", "", "");
                QUADARIO.CydeNia.App.Model.OrderSummery SumMulti = dao.SelectClosingSummery(ClosingDate, "M", "", "");

                // The multi-payment parts are folded into the per-method PAYMENT totals. For
                // example, cash 20000 plus a multi cash part of 5000 gives a cash amount of 25000.
                // The counts are left as they are.
                if (SumMulti != null)
                {
                    SumCash.PAYMENT += SumMulti.MPAIDCASH;
                    SumCard.PAYMENT += SumMulti.MPAIDCARD;
                    SumSimplePay.PAYMENT += SumMulti.MPAIDSIMPLE;
                    SumStransPayPay.PAYMENT += SumMulti.MPAIDFINTECH;
                }

                System.Collections.Hashtable ht = new System.Collections.Hashtable();

                // Only the overall, cash, card, unpaid and prepaid figures go into the insert; the
                // simple-pay and fintech sums are not written.
                ht.Add("SALES_CLOSE_DATE", sCloseDate);
                ht.Add("SALES_AMOUNT", SumAll == null ? 0 : SumAll.PAYMENT);
                ht.Add("SALES_COUNT", SumAll == null ? 0 : SumAll.CNT);
                ht.Add("SALES_CASH_AMOUNT", SumCash == null ? 0 : SumCash.PAYMENT);
                ht.Add("SALES_CASH_COUNT", SumCash == null ? 0 : SumCash.CNT);
                ht.Add("SALES_CARD_AMOUNT", SumCard == null ? 0 : SumCard.PAYMENT);
                ht.Add("SALES_CARD_COUNT", SumCard == null ? 0 : SumCard.CNT);
                ht.Add("SALES_UNPAID_AMOUNT", SumUnPaid == null ? 0 : SumUnPaid.PAYMENT);
                ht.Add("SALES_UNPAID_COUNT", SumUnPaid == null ? 0 : SumUnPaid.CNT);
                ht.Add("SALES_PREPAID_AMOUNT", SumPrePaid == null ? 0 : SumPrePaid.PAYMENT);
                ht.Add("SALES_PREPAID_COUNT", SumPrePaid == null ? 0 : SumPrePaid.CNT);

                dao.InsertData("SalesStatus.InsertClosingTotalWork", ht);
                ht.Clear();
            }
            catch (Exception ex)
            {
                Log.Error("SalesUtils", ex);
            }
        }

      



        /// <summary>
        /// Its signature matches a wait-job callback, and formWaitJob, obj and valueInt are not
        /// read. It asks the connected service to close GlobalValue.SalesDate, then polls its
        /// state. It returns 0 when the close is confirmed, -1 when the request or a check fails,
        /// -2 on timeout and -99 on an exception.
        /// </summary>
        public static int jobDoMateConnectSalesClose(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object resultObject)
        {
            error = string.Empty;
            resultObject = null;
            try
            {
                int nRet = MateConnect.strClose(GlobalValue.SalesDate);
                // A negative result from strClose means the close request itself was refused, and
                // no polling follows.
                if (nRet < 0)
                {
                    error = "MATE CONNECT 마감을 할 수 없습니다.";
                    return -1;
                }

                // Up to 30 polls, one second apart, so the wait lasts about 30 seconds before
                // giving up with -2.
                for (int i = 0; i < 30; ++i)
                {
                    Thread.Sleep(1000);

                    // The status is refreshed through runCheck with the argument 2 before
                    // IsSalesClose is read. A negative check ends polling at once with -1.
                    if (MateConnect.runCheck(2) < 0)
                    {
                        error = "MATE CONNECT 마감 상태를 확인 할 수 없습니다.";
                        return -1;
                    }
                    if (MateConnect.IsSalesClose)
                    {
                        return 0;
                    }
                }

                error = "MATE CONNECT 마감 상태를 확인 할 수 없습니다.";
                return -2;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
                return -99;
            }
        }

        /// <summary>
        /// Wait-job callback that asks each kiosk client passed in obj for its orders not yet sent.
        /// It returns 0 whenever no exception is thrown, and resultObject stays null.
        /// </summary>
        public static int jobDoKioskSalesClose(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object resultObject)
        {
            error = string.Empty;
            resultObject = null;
            try
            {
                //  정산시 키오스크에 있는 주문 데이터를 불러온다
                string errorTemp;
                List<PlaceOrderData> placeOrders = new List<PlaceOrderData>();
                // An obj that is not a List<ClientData> becomes null through the "as" cast, so the
                // loop is skipped and the method still returns 0.
                var findClientDatas = obj as List<ClientData>;
                if (findClientDatas?.Count > 0)
                {
                    string errorMesage = string.Empty;
                    findClientDatas.ForEach(k =>
                    {
                        // Each client is looked up by product code and device id through the main
                        // form.
                        var ordersTemp = GlobalValue.FormMain.getClientOrder(k.product_code, k.device_id, out errorTemp);
                        // A kiosk counts as failed only when it returns no list and also sets an
                        // error text. An empty list without error counts as no pending orders.
                        if (ordersTemp == null && string.IsNullOrEmpty(errorTemp) == false)
                        {
                            errorMesage += string.Format("키오스크({0}) 미전송 주문 정보를 확인 할 수 없습니다.", k.device_id);
                        }
                        // Orders from all kiosks are collected into one combined list.
                        if (ordersTemp?.Count > 0)
                        {
                            placeOrders.AddRange(ordersTemp);
                        }
                    });
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
                return -99;
            }
        }


    }
}
