using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.webSocket;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;

using PlaceOrderData = MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        /// <summary>
        /// 결제 상세(PaymentDetail.APPROVAL_CHANGE_TYPE)의 승인 변경 구분
        /// </summary>
        public enum ApprovalChangeType
        {
            APPROVAL = 0,       // 승인
            CANCELED = 999,     // 승인 취소
        }

        #region 주문번호, 대기번호

        /// <summary>
        /// 새 주문번호. 영업일 + 단말기 번호 + 영업일/단말기 번호별 일련번호(4자리).
        /// 일련번호는 같은 영업일, 같은 단말기 번호의 주문 중 가장 큰 번호의 다음 번호이다.
        /// </summary>
        public static string generateOrderNo(DaoBaseCRM dao, string ORDER_TYPE)
        {
            string SALES_DATE = GlobalValue.SalesDate;
            string DEVICE_NO = GlobalValue.DeviceNo;
            int nextNo = dao.getNextOrderNoSalesDateDeviceNo(SALES_DATE, DEVICE_NO);
            if (nextNo < 1)
            {
                Log.Error(string.Format("generateOrderNo : 다음 주문번호를 확인 할 수 없습니다. ORDER_TYPE={0}, SALES_DATE={1}, DEVICE_NO={2}", ORDER_TYPE, SALES_DATE, DEVICE_NO));
                nextNo = 1;
            }
            return string.Format("{0}{1}{2}", SALES_DATE, DEVICE_NO, nextNo.ToString("D4"));
        }

        /// <summary>
        /// 매장 주문의 새 주문번호
        /// </summary>
        public static string getNextShopOrderNo(DaoBaseCRM dao)
        {
            return generateOrderNo(dao, "S");
        }

        /// <summary>
        /// 현재 영업일의 다음 대기번호
        /// </summary>
        public static string getNextWatingNo(DaoBaseCRM dao)
        {
            return dao.getNextWatingNo(GlobalValue.SalesDate);
        }

        /// <summary>
        /// 주문 목록에 표시할 대기번호, 진동벨 번호. 값이 있는 것만 separator 로 잇는다.
        /// </summary>
        public static string getOrderListWaitingNumberDisplay(ref OrderListViewItem orderListViewItem, string separator)
        {
            try
            {
                var numbers = new List<string>();
                if (!string.IsNullOrEmpty(orderListViewItem?.ORDER_WAITING_NO))
                {
                    numbers.Add(orderListViewItem.ORDER_WAITING_NO);
                }
                if (!string.IsNullOrEmpty(orderListViewItem?.PAGER_NO))
                {
                    numbers.Add("진동벨 " + orderListViewItem.PAGER_NO);
                }
                return string.Join(separator, numbers);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return string.Empty;
        }

        #endregion 주문번호, 대기번호

        #region 결제

        /// <summary>
        /// 승인(APPROVAL_CHANGE_TYPE 0) 결제 금액의 합. 금액을 읽을 수 없는 결제는 0 으로 센다.
        /// </summary>
        public static int getApprovalAmount(List<PaymentDetail> payments)
        {
            return NorWebSocketOrderManager.getApprovalAmount(payments);
        }

        /// <summary>
        /// 테스트 결제(테스트 카드사) 여부
        /// </summary>
        public static bool isTestPayment(PaymentDetail payment)
        {
            return NorWebSocketOrderManager.isTestPayment(payment);
        }

        /// <summary>
        /// 결제 취소를 할 수 있는 결제 상세인지 (취소되지 않은 결제)
        /// </summary>
        public static bool canPaymentCancel(PaymentDetail paymentDetail)
        {
            return paymentDetail != null && paymentDetail.APPROVAL_CHANGE_TYPE != (int)ApprovalChangeType.CANCELED;
        }

        /// <summary>
        /// 포인트로 결제한 현금 결제 상세 여부 (포인트 사용은 현금(4)으로 기록되고 발급사가 reward 이다)
        /// </summary>
        public static bool isPointPaidLocalCashPayment(PaymentDetail paymentDetail)
        {
            return paymentDetail != null
                && paymentDetail.APPROVAL_TYPE == (int)PAYMENT_TYPE.LOCAL_CASH
                && string.Compare("reward", paymentDetail.ISSUER_CODE) == 0;
        }

        /// <summary>
        /// 포인트(리워드) 주문의 선불결제 코드 여부
        /// </summary>
        public static bool isRewordOrderPrepaidCmpCode(string PREPAIDCMPCODE)
        {
            return string.Compare("reward", PREPAIDCMPCODE) == 0;
        }

        /// <summary>
        /// 취소된 현금영수증 (A=승인, C=승인취소)
        /// </summary>
        public static bool isIssuedCashReceiptCancel(IssueCashReceipt issueCashReceipt)
        {
            return string.Compare("C", issueCashReceipt?.APPROVAL_STATUS) == 0;
        }

        /// <summary>
        /// 승인된 현금영수증 (A=승인, C=승인취소)
        /// </summary>
        public static bool isIssuedCashReceiptApproval(IssueCashReceipt issueCashReceipt)
        {
            return string.Compare("A", issueCashReceipt?.APPROVAL_STATUS) == 0;
        }

        /// <summary>
        /// 결제 상세 중 승인 상태의 현금영수증이 발급된 결제가 있는지
        /// </summary>
        public static bool hasIssuedCashReceipt(IEnumerable<PaymentDetail> paymentDetails, IEnumerable<IssueCashReceipt> issueCashReceipts)
        {
            try
            {
                if (paymentDetails == null || issueCashReceipts == null)
                {
                    return false;
                }
                return issueCashReceipts.Any(c => isIssuedCashReceiptApproval(c)
                    && paymentDetails.Any(p => p != null && !string.IsNullOrEmpty(p.PAYMENT_ID) && string.Compare(p.PAYMENT_ID, c.PAYMENT_ID) == 0));
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        #endregion 결제

        #region 오더서버(키오스크) 결제수단 변환

        /// <summary>
        /// 오더서버 결제수단(pay_method)을 결제 상세의 결제 구분(APPROVAL_TYPE)으로 변환
        /// CREDIT: 신용카드, CASHIC: 현금IC카드, CASH: 현금, MOBILE/SIMPLE: 간편결제, COUPON: 핀테크, REWARD: 포인트
        /// </summary>
        public static PAYMENT_TYPE convertToPAYMENT_TYPEfromKioskPayMethod(string pay_method)
        {
            switch (pay_method)
            {
                case "CREDIT": return PAYMENT_TYPE.APPROVAL_CREDIT_CARD;
                case "CASHIC": return PAYMENT_TYPE.APPROVAL_IC_CARD;
                case "CASH": return PAYMENT_TYPE.LOCAL_CASH;
                case "MOBILE":
                case "SIMPLE": return PAYMENT_TYPE.SIMPLE;
                case "COUPON": return PAYMENT_TYPE.FINTECH;
                case "REWARD": return PAYMENT_TYPE.REWARD;
                default: return PAYMENT_TYPE.NONE;
            }
        }

        /// <summary>
        /// 간편결제 세부 결제수단(pay_sub_method)을 간편결제 구분(SIMPLE_TYPE)으로 변환.
        /// 카카오페이, 제로페이는 간편결제 서비스 코드로, 그 밖의 값은 그대로 쓴다.
        /// </summary>
        public static string convertToSIMPLE_TYPEfromPaySubMethod(string pay_sub_method)
        {
            if (string.IsNullOrEmpty(pay_sub_method))
            {
                return CPaymentStatic.SimplePaymentIntegrated.code;
            }
            string subMethod = pay_sub_method.ToUpper();
            if (subMethod.StartsWith(CPaymentStatic.SimplePaymentKakaoPay.code))
            {
                return CPaymentStatic.SimplePaymentKakaoPay.code;
            }
            if (subMethod.StartsWith(CPaymentStatic.SimplePaymentZeropay.code))
            {
                return CPaymentStatic.SimplePaymentZeropay.code;
            }
            return pay_sub_method;
        }

        /// <summary>
        /// 포인트(리워드) 결제수단 여부
        /// </summary>
        public static bool isRewardPayMethod(string pay_method)
        {
            return string.Compare("REWARD", pay_method) == 0;
        }

        /// <summary>
        /// 포인트 사용 세부 결제수단 여부
        /// </summary>
        public static bool isRewardPointPaySubMethod(string pay_sub_method)
        {
            return string.Compare(CPaymentSplit_PaymentType.POINT, pay_sub_method) == 0;
        }

        /// <summary>
        /// 오더서버 현금영수증 구분(res_ext_code, 0: 소득공제, 1: 지출증빙)을 현금영수증 거래 구분 값으로 변환.
        /// 알 수 없는 값은 빈 문자열.
        /// </summary>
        public static string convertCashReceiptToAPPROVAL_DEAL_SEPARATION(string res_ext_code)
        {
            switch (res_ext_code)
            {
                case "0": return ((int)PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION).ToString();
                case "1": return ((int)PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE).ToString();
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 오더서버 주문의 결제수단(PAYMENT_METHOD). 결제가 둘 이상이면 복합(M), 셋 이상이면 분할결제(SP)를 더한다.
        /// 결제가 하나면 그 결제수단, 결제 없이 선결제 주문이면 P, 그 밖에는 빈 문자열.
        /// </summary>
        public static string getPAYMENT_METHODfromOrderServer(PlaceOrderData placeOrder, out string PAYMENT_SUB_METHOD)
        {
            PAYMENT_SUB_METHOD = string.Empty;
            try
            {
                int count = placeOrder?.payment?.Count ?? 0;
                if (count > 2)
                {
                    PAYMENT_SUB_METHOD = "SP";
                    return "M";
                }
                if (count == 2)
                {
                    return "M";
                }
                if (count == 1)
                {
                    return NorWebSocketOrderManager.convertToPAYMENT_METHOD(placeOrder.payment.First()?.pay_method);
                }
                if (isOrderPayTypePrepay(placeOrder?.order_pay_type))
                {
                    return "P";
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// 오더서버 주문의 식사 장소(dining_location)를 주문 세부 구분(ORDER_TYPE_SUB)으로 변환. 포장(TakeOut)만 T.
        /// </summary>
        public static string getDiningLocationToORDER_TYPE_SUB(PlaceOrderData placeOrder)
        {
            return (string.Compare("TakeOut", placeOrder?.dining_location) == 0) ? "T" : string.Empty;
        }

        #endregion 오더서버(키오스크) 결제수단 변환

        #region 주문 상품

        /// <summary>
        /// 배달앱 주문서의 배달팁(배달료, 배달비) 메뉴 여부
        /// </summary>
        public static bool isDeliveryFeeMenu(string NAME)
        {
            return !string.IsNullOrEmpty(NAME) && Regex.IsMatch(NAME.Trim(), @"^배달(팁|료|비)$");
        }

        /// <summary>
        /// 주문 상품 목록 문자열. 상품마다 "상품명 x 수량", includeOptions 이면 상품명 뒤에 옵션을 괄호로 붙인다.
        /// </summary>
        public static string getDisplayStringOrderGoods(Order order, string separator, bool includeOptions)
        {
            try
            {
                var lines = order?.OrderGoodsList?.Where(g => g != null).Select(g =>
                {
                    var name = new StringBuilder(g.NAME);
                    if (includeOptions && (g.options?.Count ?? 0) > 0)
                    {
                        name.AppendFormat("({0})", string.Join(", ", g.options.Where(o => o != null).Select(o => o.NAME)));
                    }
                    return string.Format("{0} x {1}", name, g.QUANTITY.ToString("#,##0"));
                });
                return (lines == null) ? string.Empty : string.Join(separator, lines);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return string.Empty;
        }

        /// <summary>
        /// 메뉴판 상품으로 만든 새 주문 상품 (수량 1, 조리중/출고전). 주문 상품 ID 와 순서는 주문에 더할 때 정한다.
        /// </summary>
        public static V2OrderGoods getDefaultNewOrderGoods(string ORDER_NO, TOrderDisplayGoods orderDisplayGoods, bool isTogo)
        {
            TGoods goods = orderDisplayGoods?.Goods;
            if (goods == null)
            {
                return null;
            }

            var orderGoods = new V2OrderGoods()
            {
                ORDER_NO = ORDER_NO,
                ORDER_ITEM_ID = null,       // 주문에 더할 때 정한다
                DISPLAY_ORDER = -1,         // 주문에 더할 때 마지막 순서로 정한다
                GOODS_ID = goods.goods_id,
                GOODS_CATEGORY_ID = goods.goods_category_id,
                RELATION_CODE = string.Empty,
                NAME = goods.goods_name,
                QUANTITY = 1,
                PRICE = goods.goods_price,
                AMOUNT = goods.goods_price,
                TOTAL_AMOUNT = goods.goods_price,
                APPLYDISCOUNT = true,
                DISCOUNTRATE = 0,
                DISCOUNTED_AMOUNT = goods.goods_price,
                DISCOUNTED_TOTAL_AMOUNT = goods.goods_price,
                ORDER_TYPE_SUB = isTogo ? "T" : string.Empty,
                T_GOODS_DISPLAY_ORDER = goods.display_order,
                COOKING_STATUS = "inProcess",
                SERVING_STATUS = "inBefore",
                GOODS_COOKING_STATUS = "inProcess",
                GOODS_SERVING_STATUS = "inBefore",
                goods = goods,
                options = new List<V2OrderGoodsOption>(),
                CheckedChange = false
            };
            orderGoods.calculate(true);
            return orderGoods;
        }

        /// <summary>
        /// 주문 상품에 옵션을 더하고 옵션 선택(최대 선택 수)을 확인한다. 확인에 실패하면 더한 옵션을 빼고 음수를 돌려준다.
        /// sortOptions 이면 옵션을 옵션 분류/옵션 순서로 정렬한다.
        /// </summary>
        public static int addOrderGoods<T>(V2OrderGoods orderGoods, List<T> goodsOptionCategories, V2OrderGoodsOption orderGoodsOption, bool sortOptions, out string message)
        {
            message = string.Empty;
            try
            {
                if (orderGoods == null || orderGoodsOption == null)
                {
                    message = "주문 상품을 확인 할 수 없습니다.";
                    return -1;
                }
                if (orderGoods.options == null)
                {
                    orderGoods.options = new List<V2OrderGoodsOption>();
                }
                orderGoods.options.Add(orderGoodsOption);

                // 최대 선택 수를 넘는 옵션만 거절한다. (필수 옵션은 선택 중이므로 아직 모자랄 수 있다)
                string validationMessage;
                if (!validationOrderGoods(orderGoods, goodsOptionCategories, out validationMessage)
                    && isOverMaxChoice(orderGoods, goodsOptionCategories, orderGoodsOption.GOODS_OPTION_CATEGORY_ID))
                {
                    orderGoods.options.Remove(orderGoodsOption);
                    message = validationMessage;
                    return -10;
                }

                if (sortOptions)
                {
                    // 옵션 분류는 메뉴판의 분류 순서, 같은 분류 안에서는 옵션 순서
                    var categoryIds = goodsOptionCategories?.OfType<TGoodsOptionCategory>().Select(c => c.goods_option_category_id).ToList() ?? new List<string>();
                    Func<V2OrderGoodsOption, int> categoryOrder = o =>
                    {
                        int index = categoryIds.IndexOf(o.GOODS_OPTION_CATEGORY_ID);
                        return (index < 0) ? int.MaxValue : index;
                    };
                    var sorted = orderGoods.options
                        .OrderBy(categoryOrder)
                        .ThenBy(o => o.T_GOODS_OPTION_DISPLAY_ORDER)
                        .ThenBy(o => o.GOODS_OPTION_ID, StringComparer.Ordinal)
                        .ToList();
                    orderGoods.options.Clear();
                    orderGoods.options.AddRange(sorted);
                }
                orderGoods.options.Select((value, index) => new { value, index }).ToList()
                    .ForEach(o => o.value.OPTION_DISPLAY_ORDER = o.index);
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                message = e.Message;
            }
            return -99;
        }

        private static bool isOverMaxChoice<T>(V2OrderGoods orderGoods, List<T> goodsOptionCategories, string GOODS_OPTION_CATEGORY_ID)
        {
            var category = goodsOptionCategories?.OfType<TGoodsOptionCategory>()
                .FirstOrDefault(c => string.Compare(c.goods_option_category_id, GOODS_OPTION_CATEGORY_ID) == 0);
            if (category == null || category.goods_option_category_max_choice <= 0)
            {
                return false;
            }
            int count = orderGoods.options?.Count(o => string.Compare(o.GOODS_OPTION_CATEGORY_ID, GOODS_OPTION_CATEGORY_ID) == 0) ?? 0;
            return count > category.goods_option_category_max_choice;
        }

        /// <summary>
        /// 주문 상품의 조리/출고 상태 표시
        /// </summary>
        public static string getDisplayOrderGoodsItemStatus2(V2OrderGoods orderGoods)
        {
            if (orderGoods == null) return string.Empty;
            if (isServingDone(orderGoods, false) || isInServing(orderGoods, false)) return getServingStatusDisplay(orderGoods.SERVING_STATUS);
            return getCookingStatusDisplay(orderGoods.COOKING_STATUS);
        }

        /// <summary>
        /// 주문 상품 옵션의 조리/출고 상태 표시
        /// </summary>
        public static string getDisplayOrderGoodsOptionItemStatus2(V2OrderGoodsOption orderGoodsOption)
        {
            if (orderGoodsOption == null) return string.Empty;
            if (isServingDone(orderGoodsOption) || isInServing(orderGoodsOption)) return getServingStatusDisplay(orderGoodsOption.SERVING_STATUS);
            return getCookingStatusDisplay(orderGoodsOption.COOKING_STATUS);
        }

        #endregion 주문 상품

        #region 주문

        /// <summary>
        /// 수정 할 수 있는 주문인지. 완료/취소된 주문은 수정 할 수 없다.
        /// </summary>
        public static bool isPossibleChangeOrder(Order order, out string message)
        {
            message = string.Empty;
            if (order == null)
            {
                message = "주문 정보를 확인 할 수 없습니다.";
                return false;
            }
            if (!isInProcessingOrder(order))
            {
                message = "완료/취소된 주문은 수정 할 수 없습니다.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 분할 결제(PAYMENT_SUB_METHOD SP)로 저장된 주문인지
        /// </summary>
        public static bool isSplitOrder_DB(DaoBaseCRM dao, string ORDER_NO)
        {
            var order = getOrder(dao, ORDER_NO);
            return string.Compare("SP", order?.PAYMENT_SUB_METHOD) == 0;
        }

        /// <summary>
        /// 배달 주문의 표시 주소. 주소 구분이 R 이면 도로명 주소, 아니면 지번 주소. 배달 주문이 아니면 빈 문자열.
        /// </summary>
        public static string getDeliveryOrderDisplayAddress(Order order)
        {
            if (!isPureDeliveryOrder(order))
            {
                return string.Empty;
            }
            string address = (string.Compare(order.ADDRESS_GUBUN, "R", true) == 0)
                ? order.ROAD_NAME_ADDRESS_1 + " " + order.ROAD_NAME_ADDRESS_2
                : order.CUSTOMER_ADDRESS_1 + " " + order.CUSTOMER_ADDRESS_2;
            return address.Trim();
        }
        /// <summary>
        /// 상품의 현재 판매 가능 여부. 상품이 없으면(폐기) null.
        /// 품절이거나 판매 시간(goods_time_limit_begin~end, HH:mm)·판매 요일(goods_day_limit, 0=일요일 ~ 6=토요일) 제한에 걸리면 runFlag 'S'.
        /// </summary>
        public static TProductinfo checkGoodsTimeValidation(DaoBaseCRM dao, string PRODUCT_ID)
        {
            TGoods goods = dao?.getGoods(PRODUCT_ID);
            if (goods == null)
            {
                return null;
            }

            DateTime now = DateTime.Now;
            bool sellable = !StringUtils.isYes(goods.goods_out_of_stock);
            if (sellable && StringUtils.isYes(goods.goods_time_limit_flag))
            {
                TimeSpan begin, end;
                if (TimeSpan.TryParse(goods.goods_time_limit_begin, out begin) && TimeSpan.TryParse(goods.goods_time_limit_end, out end))
                {
                    TimeSpan time = now.TimeOfDay;
                    sellable = (begin <= end) ? (begin <= time && time <= end) : (time >= begin || time <= end);
                }
            }
            if (sellable && StringUtils.isYes(goods.goods_day_limit_flag))
            {
                sellable = (goods.goods_day_limit ?? string.Empty).Contains(((int)now.DayOfWeek).ToString());
            }
            return new TProductinfo() { goods_id = goods.goods_id, runFlag = sellable ? 'R' : 'S' };
        }

        #endregion 주문
    }
}
