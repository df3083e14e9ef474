using IBatisNet.DataMapper;
using MELTETIX.Library;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.openapi.nor;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        public static List<OrderHistoryData> getOrderHistories(DaoBaseCRM dao, Order order)
        {
            try
            {
                if (order != null)
                {
                    var orderLogs = new List<OrderHistoryData>();

                    var goodHistories = dao.V2SelectOrderGoodsHistory(order.ORDER_NO);
                    var optionHistories = dao.V2SelectOrderGoodsOptionHistory(order.ORDER_NO);
                    // An empty goods history gives max 0, so an order with no goods history
                    // returns an empty list.
                    var max = goodHistories?.Select(o => o.MODIFY_NO).DefaultIfEmpty(0).Max() ?? 0;
                    if (max > 0 && (goodHistories?.Count ?? 0) > 0)
                    {
                        // Modify numbers run from 1 to the highest MODIFY_NO. Gaps produce no
                        // entry, so the result can have fewer entries than max. Each entry's no is
                        // the MODIFY_NO itself, not a list index.
                        for (var idx = 1; idx <= max; idx++)
                        {
                            var matchGoodHistories = goodHistories.Where(o => o.MODIFY_NO == idx)?.ToList();
                            if ((matchGoodHistories?.Count ?? 0) > 0)
                            {
                                // The timestamp comes from the first goods row of that
                                // modification. Options are matched to goods only by the same
                                // MODIFY_NO.
                                orderLogs.Add(new OrderHistoryData()
                                {
                                    no = idx,
                                    order_update_time = matchGoodHistories?.FirstOrDefault()?.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                                    goods =
                                        convert(matchGoodHistories, optionHistories?.Where(o => o.MODIFY_NO == idx)?.ToList())
                                });
                            }
                        }
                    }
                    return orderLogs;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            // Null means order was null or the query failed. A valid order with no modifications
            // returns an empty list.
            return null;
        }

        public static List<OrderHistoryData> getOrderHistories(DaoBaseCRM dao, Order order, int MODIFY_NO)
        {
            try
            {
                if (order != null)
                {
                    var orderLogs = new List<OrderHistoryData>();

                    // These queries are narrowed by MODIFY_NO. The loop below still starts at 1
                    // and uses the highest number in the result as its upper bound.
                    var goodHistories = dao.V2SelectOrderGoodsHistory(order.ORDER_NO, MODIFY_NO);
                    var optionHistories = dao.V2SelectOrderGoodsOptionHistory(order.ORDER_NO, MODIFY_NO);
                    // As in the overload above, an empty result gives max 0, so this returns an
                    // empty list.
                    var max = goodHistories?.Select(o => o.MODIFY_NO).DefaultIfEmpty(0).Max() ?? 0;
                    if (max > 0 && (goodHistories?.Count ?? 0) > 0)
                    {
                        for (var idx = 1; idx <= max; idx++)
                        {
                            var matchGoodHistories = goodHistories.Where(o => o.MODIFY_NO == idx)?.ToList();
                            if ((matchGoodHistories?.Count ?? 0) > 0)
                            {
                                orderLogs.Add(new OrderHistoryData()
                                {
                                    no = idx,
                                    order_update_time = matchGoodHistories?.FirstOrDefault()?.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                                    goods =
                                        convert(matchGoodHistories, optionHistories?.Where(o => o.MODIFY_NO == idx)?.ToList())
                                });
                            }
                        }
                    }
                    return orderLogs;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        // ORDER_FROM 필드는, CODE 벨류.
        public static bool isOrderMatchOrderFrom(string name, Order order)
        {
            return StringUtils.isMatch(name, order?.ORDER_FROM);
        }

        // ORDER_FROM 필드는, CODE 벨류.
        public static bool isOrderBaemin(string ORDER_FROM)
        {
            // The comparison is ordinal and case-sensitive with string.Compare, matched against
            // the Baemin manager NAME. Null or empty never matches.
            return !string.IsNullOrEmpty(ORDER_FROM) && string.Compare(Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME, ORDER_FROM) == 0;
        }

        // ORDER_FROM 필드는, CODE 벨류.
        public static bool isOrderBaemin(Order order)
        {
            return isOrderBaemin(order?.ORDER_FROM);
        }

        // 연동 제공사의 API 규격에 의해 분기가 되는 로직들이 잇기에 전부 변수치환하여 리턴하는 걸 지양합니다.
        public static bool isFromKiosk(RequestPlaceOrder requestPlaceOrder)
        {
            try
            {
                // A null requestPlaceOrder throws; the exception is logged and false is returned.
                return string.Compare("order_kiosk", requestPlaceOrder.from_product_code) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodCash(string PAYMENT_METHOD)
        {
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("S", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodCash(Order order)
        {
            return isPaymentMethodCash(order?.PAYMENT_METHOD);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isSplitePaymentCash(string SPLITE_PAYMENT_TYPE)
        {
            // Each split type needs an exact, case-sensitive match. Codes not in this list are not
            // cash.
            return !string.IsNullOrEmpty(SPLITE_PAYMENT_TYPE)
                && (string.Compare("DCASH", SPLITE_PAYMENT_TYPE) == 0
                || string.Compare("DLCASH", SPLITE_PAYMENT_TYPE) == 0
                || string.Compare("LCASH", SPLITE_PAYMENT_TYPE) == 0);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isSplitePaymentCash(PaymentSplit paymentSplit)
        {
            return isSplitePaymentCash(paymentSplit?.SPLIT_PAYMENT_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isApprovalTypeCash(int? APPROVAL_TYPE)
        {
            // This cash rule must stay in step with the cash filter in getPaymentAmountSummary.
            return APPROVAL_TYPE == 2 ||
                APPROVAL_TYPE == 4;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isApprovalTypeCash(PaymentDetail paymentDetail)
        {
            return paymentDetail != null && isApprovalTypeCash(paymentDetail.APPROVAL_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodCard(string PAYMENT_METHOD)
        {
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("C", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodCard(Order order)
        {
            return isPaymentMethodCard(order?.PAYMENT_METHOD);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isSplitePaymentCard(string SPLIT_PAYMENT_TYPE)
        {
            // The card split codes here are DCCARD, DICARD and LCARD, and the list is not
            // symmetric with the cash codes above it.
            return !string.IsNullOrEmpty(SPLIT_PAYMENT_TYPE)
                && (string.Compare("DCCARD", SPLIT_PAYMENT_TYPE) == 0
                || string.Compare("DICARD", SPLIT_PAYMENT_TYPE) == 0
                || string.Compare("LCARD", SPLIT_PAYMENT_TYPE) == 0);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isSplitePaymentCard(PaymentSplit paymentSplit)
        {
            return isSplitePaymentCard(paymentSplit?.SPLIT_PAYMENT_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isApprovalTypeCard(int? APPROVAL_TYPE)
        {
            // This card rule must stay in step with the card filter in getPaymentAmountSummary.
            return APPROVAL_TYPE == 1 || APPROVAL_TYPE == 3;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isApprovalTypeCard(PaymentDetail paymentDetail)
        {
            return paymentDetail != null && isApprovalTypeCard(paymentDetail.APPROVAL_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodSimple(string PAYMENT_METHOD)
        {
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("I", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodSimple(Order order)
        {
            return isPaymentMethodSimple(order?.PAYMENT_METHOD);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isSplitePaymentSimple(string SPLIT_PAYMENT_TYPE)
        {
            return !string.IsNullOrEmpty(SPLIT_PAYMENT_TYPE)
                && string.Compare("DSIMPLE", SPLIT_PAYMENT_TYPE) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isSplitePaymentSimple(PaymentSplit paymentSplit)
        {
            return isSplitePaymentSimple(paymentSplit?.SPLIT_PAYMENT_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isApprovalTypeSimple(int? APPROVAL_TYPE)
        {
            return 6 == APPROVAL_TYPE;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isApprovalTypeSimple(PaymentDetail payment)
        {
            try
            {
                return payment != null && isApprovalTypeSimple(payment.APPROVAL_TYPE);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodPrepayment(string PAYMENT_METHOD)
        {
            // "P" is the code that the order papers, the order server and the order screens store
            // and show as 선결제 (prepaid), although the DB table above lists P as coupon.
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("P", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodPrepayment(Order order)
        {
            return isPaymentMethodPrepayment(order?.PAYMENT_METHOD);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 카드:C(CARD)  / 현금:S(CASH)  / 쿠폰:P(COUPON)      / 선결제:O(ONLINE) / 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N / 포인트:R(REWARD) / 피테크:F(FINTECH)
        public static bool isPaymentMethodFintech(string PAYMENT_METHOD)
        {
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("F", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isPaymentMethodFintech(Order order)
        {
            return isPaymentMethodFintech(order?.PAYMENT_METHOD);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isSplitePaymentFintech(string SPLIT_PAYMENT_TYPE)
        {
            return !string.IsNullOrEmpty(SPLIT_PAYMENT_TYPE)
                && string.Compare("FINTECH", SPLIT_PAYMENT_TYPE) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isSplitePaymentFintech(PaymentSplit paymentSplit)
        {
            return isSplitePaymentFintech(paymentSplit?.SPLIT_PAYMENT_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isApprovalTypeFintech(int? APPROVAL_TYPE)
        {
            return 5 == APPROVAL_TYPE;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isApprovalTypeFintech(PaymentDetail paymentDetail)
        {
            return paymentDetail != null && isApprovalTypeFintech(paymentDetail.APPROVAL_TYPE);
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isPaymentMethodMulti(string PAYMENT_METHOD)
        {
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("M", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isPaymentMethodMulti(Order order)
        {
            return isPaymentMethodMulti(order?.PAYMENT_METHOD);
        }

        public static bool isPaymentDiscount(Order order)
        {
            // A null order, or a discount that is zero or negative, means no discount.
            return (order?.DISCOUNT_AMOUNT ?? 0) > 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isPaymentMethodUnpaid(string PAYMENT_METHOD)
        {
            return !string.IsNullOrEmpty(PAYMENT_METHOD) && string.Compare("N", PAYMENT_METHOD) == 0;
        }

        // API 결제방식 코드체계와 DB 상이!
        //  API 결제방식 코드 - 카드:CARD / 현금:CASH / 외부결제포인트:OUTSIDE_POINT / 쿠폰:COUPON / 기프티콘:GIFT_CARD / 선결제:PREPAY / 간편결제:SIMPLE
        //  DB   결제방식 코드 - 간편결제:I(SIMPLE) / 제조사:M(MULTI)  / 미결제:N      / 선결제:O(ONLINE) / 쿠폰:P(COUPON)       / 포인트:R(REWARD) / 현금:S(CASH)  / 피테크:F(FINTECH)    / 카드:C(CARD)
        public static bool isPaymentMethodUnpaid(Order order)
        {
            return isPaymentMethodUnpaid(order?.PAYMENT_METHOD);
        }

        // 기본값인  CARD-NO 대신 DEVICE_NO 로 필드를 대체 시키는 것이 자체 규약 입니다. 저장 시에는 반드시 이 규약을 지키세요.
        public static bool isHandwritingPayment(PaymentDetail paymentDetail)
        {
            try
            {
                // A null detail gives a null DEVICE_NO. string.Compare then returns non-zero, so
                // the result is false without throwing.
                return string.Compare("handwriting", paymentDetail?.DEVICE_NO) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        public static PaymentAmountSummary getPaymentAmountSummary(Order order, List<PaymentDetail> payments, List<TReward> rewards)
        {
            try
            {
                // Voided approvals are removed before summing, so a payment that was approved and
                // then cancelled adds nothing to any total. The caller's list is changed in place:
                // after this call it holds no CANCELED rows.
                var approvalCancel = (int)ApprovalChangeType.CANCELED;
                payments?.RemoveAll(p => p.APPROVAL_CHANGE_TYPE == approvalCancel);
                // A null list, or a list emptied by the cancel filter, returns
                // PaymentAmountSummary.empty() and not null. Null is returned only when an
                // exception is caught.
                if ((payments?.Count ?? 0) > 0)
                {

                    var approvalOnlyRewardUse = RewardUtils.getApprovalOnlyRewardUse(rewards);

                    // Approval types 2 and 4 count as cash, the same rule as isApprovalTypeCash.
                    // If one changes, the other must change with it, or the summary and the
                    // per-row checks will disagree.
                    var cash
                        = payments?
                            .Where(p =>
                                p.APPROVAL_TYPE == 2 ||
                                p.APPROVAL_TYPE == 4)
                            .Sum(o => int.TryParse(o.APPROVAL_AMOUNT, out var amount) ? amount : 0)
                        ??
                        0;
                    // Approval types 1 and 3 count as card, the same rule as isApprovalTypeCard.
                    var card
                        = payments?
                            .Where(p =>
                                p.APPROVAL_TYPE == 1 ||
                                p.APPROVAL_TYPE == 3)
                            .Sum(o => int.TryParse(o.APPROVAL_AMOUNT, out var amount) ? amount : 0)
                        ??
                        0;
                    // Approval type 5, the fintech rule, is reported below as couponAmount.
                    var fintech
                        = payments?.Where(p => p.APPROVAL_TYPE == 5)
                            .Sum(o => int.TryParse(o.APPROVAL_AMOUNT, out var amount) ? amount : 0)
                        ??
                        0;
                    var simple
                        = payments?.Where(p => p.APPROVAL_TYPE == 6)
                            .Sum(o => int.TryParse(o.APPROVAL_AMOUNT, out var amount) ? amount : 0)
                        ??
                        0;
                    // Only reward entries kept by getApprovalOnlyRewardUse add points. A null
                    // reward list gives 0.
                    var rewardPoint = approvalOnlyRewardUse?.Sum(o => o.point) ?? 0;

                    // totalPaidAmount is points + card + cash + fintech + simple. Approval types
                    // other than 1 to 6 fall into no bucket and are left out of the paid total.
                    // For example, cash 5000, card 10000 and 300 points give 15300.
                    // totalSalesAmount and discountAmount are copied from the order unchanged.
                    return new PaymentAmountSummary()
                    {
                        totalSalesAmount = order.AMOUNT,
                        totalPaidAmount = rewardPoint + card + cash + fintech + simple,
                        discountAmount = order.DISCOUNT_AMOUNT,
                        pointAmount = rewardPoint,
                        couponAmount = fintech,
                        cashAmount = cash,
                        cardAmount = card,
                        simpleAmount = simple
                    };
                }
                return PaymentAmountSummary.empty();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        public static string getDiplayTextDashboardOrderCount1(DashboardOrderCountData dashboardOrderCountData)
        {
            // When All is 0 or below, or the data is null, only the total is shown, for example
            // "0". Otherwise the count in process follows in brackets, for example 1234 total with
            // 5 in process shows "1,234(5)".
            return ((dashboardOrderCountData?.All ?? 0) <= 0
                ? dashboardOrderCountData?.All.ToString("#,##0") ?? "0"
                    : string.Format("{0}({1})", dashboardOrderCountData.All.ToString("#,##0"), dashboardOrderCountData.InProcess.ToString("#,##0")));
        }

        public static void sendCompletedOrderToOrderServer(Order order)
        {
            try
            {
                // Completion is sent first, then the number-display history is moved to
                // "inCompleted". If the first call throws, the second is never sent.
                MainFormEvents.OrderServerManage(OrderServerManageParm1.CompletedOrder, order.ORDER_NO, null);
                MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrderHistory, order.ORDER_NO, "inCompleted");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 연동 주문 완료시 조치 메서드.
        /// </summary>
        /// <param name="order"></param>
        /// <returns>
        /// '0': OK, '-1': 연동 주문 결과 오류, '-2': 연동 주문 결과 확인불가, ‘- 99’: 기타 오류
        ///  OK 를 제외한 나머지 결과는 완료 상태 처리 하지 않았기에, 각자 상황에 맞게 조치해야합니다.
        /// </returns>
        public static int sendCompletedOrderToNorServer(Order order)
        {
            try
            {
                // A return of 0 also covers the case where nothing was sent, because the feature
                // is off or the order is not one of these linked orders. Callers cannot tell that
                // apart from a confirmed completion.
                if (!GlobalValue.UseNorServer)
                    return 0;

                if (!isNorOrder(order))
                    return 0;

                var responseBase = Internal.postAgentCommunicationCompleteOrder(order);
                // The outer check covers the transport response and the inner check covers the
                // result inside it. A failed transport returns -2, and a delivered response that
                // reports failure returns -1.
                if (ApiUtils.isSuccess(responseBase))
                {
                    if (!ApiUtils.isSuccess(responseBase.response))
                    {
                        var message = $"연동 주문의 완료 호출을 할 수 없습니다. - {ApiUtils.getResultMessage(responseBase.response)}";
                        ToastsManager.toastsError(message, 10000);
                        return -1;
                    }
                }
                else
                {
                    var message = "연동 주문의 완료 API 응답을 확인 할 수 없습니다.";
                    ToastsManager.toastsError(message, 10000);
                    return -2;
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// Unknown display statuses, and any exception, leave all three outputs as empty strings.
        /// </summary>
        public static void getOrderNumberStatus(string orderNumberDiaplayStatus, Order order, out string order_status, out string cooking_status, out string serving_status)
        {
            order_status = string.Empty;
            cooking_status = string.Empty;
            serving_status = string.Empty;

            try
            {
                if (string.Compare("inPreparing", orderNumberDiaplayStatus) == 0)
                {
                    order_status = "inProcess";
                    cooking_status = "inProcess";
                    serving_status = "inBefore";
                }
                else if (string.Compare("inServing", orderNumberDiaplayStatus) == 0)
                {
                    order_status = "inProcess";
                    cooking_status = "inComplete";
                    serving_status = "inProcess";
                }
                else if (string.Compare("inCompleted", orderNumberDiaplayStatus) == 0)
                {
                    // Cooking and serving are always marked complete here, but the order itself
                    // counts as complete only when its own ORDER_STATUS is already completed.
                    order_status
                        = isCompletedOrder(order?.ORDER_STATUS)
                            ? "inComplete" : "inProcess";
                    cooking_status
                        = "inComplete";
                    serving_status
                        = "inComplete";
                }
                else if (string.Compare("inCanceled", orderNumberDiaplayStatus) == 0)
                {
                    order_status = "inCancel";
                    cooking_status = "inCancel";
                    serving_status = "inCancel";
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
        }

        public static bool isStatusInBefore(string STATUS)
        {
            try
            {
                return string.Compare("inBefore", STATUS) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return false;
        }

        public static bool isStatusInProcess(string STATUS)
        {
            try
            {
                return string.Compare("inProcess", STATUS) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return false;
        }

        public static bool isStatusInComplete(string STATUS)
        {
            try
            {
                return string.Compare("inComplete", STATUS) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return false;
        }

        public static bool isStatusInCancel(string STATUS)
        {
            try
            {
                return string.Compare("inCancel", STATUS) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return false;
        }

        public static bool isStatusInCompletePayment(Order order)
        {
            return isStatusInComplete(order?.PAYMENT_STATUS);
        }

        // inPayment / prepay
        public static bool isOrderPayTypePrepay(string ORDER_PAY_TYPE)
        {
            try
            {
                return string.Compare("prepay", ORDER_PAY_TYPE) == 0;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return false;
        }

        // inPayment / prepay
        public static bool isOrderPayTypePrepay(Order order)
        {
            return isOrderPayTypePrepay(order?.ORDER_PAY_TYPE);
        }

        /// <summary>
        /// The checks run in order: before, in process, complete, cancel. An unrecognised or null
        /// status gives an empty string.
        /// </summary>
        public static string getStatusDisplay(string STATUS)
        {
            try
            {
                if (isStatusInBefore(STATUS))
                {
                    return "진행전";
                }
                if (isStatusInProcess(STATUS))
                {
                    return "진행중";
                }
                if (isStatusInComplete(STATUS))
                {
                    return "완료";
                }
                if (isStatusInCancel(STATUS))
                {
                    return "취소";
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        public static string getStatusDisplay(string STATUS, string prefix, string suffix)
        {
            try
            {
                // An unknown status still returns the prefix and suffix, with nothing between
                // them.
                return string.Format("{0}{1}{2}", prefix, getStatusDisplay(STATUS), suffix);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        public static string getOrderStatusDisplayTextShort(Order order)
        {
            try
            {
                // Cancel is checked before complete, and delivery before the serving and cooking
                // states. Reordering these checks changes which label wins when several apply.
                if (isCanceledOrder(order))
                {
                    return "취소";
                }

                if (isCompletedOrder(order))
                {
                    return "완료";
                }

                // order is used without a null check from here on. A null order that passes the
                // checks above ends in the catch block and returns an empty string.
                if (isPureDeliveryOrder(order) && isDeliveringOrder(order.ORDER_STATUS))
                {
                    return "배달중";
                }

                if (isStatusInComplete(order.SERVING_STATUS))
                {
                    return "출고완료";
                }

                if (isStatusInComplete(order.COOKING_STATUS))
                {
                    return "조리완료";
                }
                // Any state that matches nothing above, including inBefore cooking, is shown as
                // "조리중".
                return "조리중";
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        public static string getCookingStatusDisplay(string COOKING_STATUS)
        {
            try
            {
                if (string.Compare("inComplete", COOKING_STATUS) == 0)
                {
                    return "조리완료";
                }
                if (string.Compare("inProcess", COOKING_STATUS) == 0)
                {
                    return "조리중";
                }
                if (string.Compare("inBefore", COOKING_STATUS) == 0)
                {
                    return "조리전";
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        public static string getCookingStatusDisplay(Order order)
        {
            try
            {
                return getCookingStatusDisplay(order?.COOKING_STATUS);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        public static string getCookingStatusDisplay(string STATUS, string prefix, string suffix)
        {
            try
            {
                return string.Format("{0}{1}{2}", prefix, getCookingStatusDisplay(STATUS), suffix);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        private static bool isInCookingStatus(Order order, string status, bool goods = false, bool options = false)
        {
            try
            {
                // With goods set, every line item must also be in this status, and options are
                // checked per item when options is set. An order with no goods list matches on the
                // order's own status alone.
                var flag = string.Compare(status, order.COOKING_STATUS) == 0;
                if (goods && flag)
                {
                    if ((order.OrderGoodsList?.Count ?? 0) > 0)
                    {
                        foreach (var good in order.OrderGoodsList)
                        {
                            if (!isInCookingStatus(good, status, options))
                            {
                                // The first item not in this status ends the check; the remaining
                                // items are not inspected.
                                return false;
                            }
                        }
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }
    }
}
