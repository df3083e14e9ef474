/*
 * Turns locally stored orders into the payload objects used by the order server. The full
 * conversions build PlaceOrderData from an Order and a list of goods with their options, either
 * read from the order's OrderGoodsList or from a list of order histories. The small conversions
 * build PlaceOrderSimpleData carrying only identifiers, a status and a waiting number. The
 * raw-data loaders query DaoBaseCRM by ORDER_NO and bundle the results into PlaceOrderRawData.
 * Most methods catch any exception, log it with Log.Error and return null. The two sort helpers
 * change the goods and option lists of an order in place and have no catch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.V2.Model;
using MainMenu = QUADARIO.CydeNia.App.OrderSheetProcess.Model.MainMenu;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.orderServer;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        /// <summary>
        /// Builds one full order sheet from the order's own goods list. Each goods becomes a
        /// MainMenu and each of its options becomes an OptionMenu, with cooking and serving
        /// statuses and formatted update times copied across. dao is used only for the order
        /// history: when dao is null the history is an empty list, and otherwise it comes from
        /// getOrderHistories. The method returns null when order is null or when any step throws.
        /// </summary>
        public static PlaceOrderData convertToPlaceOrderData(QUADARIO.CydeNia.App.Model.Order order, DaoBaseCRM dao)
        {
            try
            {
                if (order != null)
                {
                    // Holds one MainMenu per goods, in the order the goods list has at this point.
                    // When OrderGoodsList is null the list stays empty and the sheet is sent with
                    // no detail lines.
                    var order_detail = new List<QUADARIO.CydeNia.App.OrderSheetProcess.Model.MainMenu>(); // order.order_detail     -- 주문상세
                    order.OrderGoodsList?.ForEach(g =>
                    {
                        var options = new List<OptionMenu>();
                        // Each goods gets a new option list. When options is null that list is
                        // left empty rather than null.
                        g?.options?.ForEach(o =>
                        {
                            // Option update times use the same "yyyy-MM-dd HH:mm:ss" pattern as
                            // the goods and the order date, so every timestamp in the sheet has
                            // one format.
                            options.Add(new OptionMenu
                            {
                                goods_option_id = o.GOODS_OPTION_ID,
                                name = o.NAME,
                                quantity = o.QUANTITY,
                                price = o.PRICE,
                                amount = o.AMOUNT,
                                option_cooking_status = o.COOKING_STATUS,
                                option_serving_status = o.SERVING_STATUS,
                                option_update_time = DateTimeUtils.getDisplayTime(o.UPDATE_DATE, "yyyy-MM-dd HH:mm:ss")
                            });
                        });
                        // A null goods memo is sent as an empty request string, so the payload
                        // never carries null here.
                        order_detail.Add(new QUADARIO.CydeNia.App.OrderSheetProcess.Model.MainMenu
                        {
                            order_item_id = g.ORDER_ITEM_ID,
                            goods_id = g.GOODS_ID,
                            goods_category_id = g.GOODS_CATEGORY_ID,
                            name = g.NAME,
                            quantity = g.QUANTITY,
                            price = g.PRICE,
                            amount = g.AMOUNT,
                            order_item_cooking_status = g.COOKING_STATUS,
                            order_item_serving_status = g.SERVING_STATUS,
                            goods_cooking_status = g.GOODS_COOKING_STATUS,
                            goods_serving_status = g.GOODS_SERVING_STATUS,
                            request = g.ORDER_GOODS_MEMO ?? string.Empty,
                            goods_update_time = DateTimeUtils.getDisplayTime(g.UPDATE_DATE, "yyyy-MM-dd HH:mm:ss"),
                            options = options
                        });
                    });

                    // Computed once because it gates three fields. Only delivery orders carry the
                    // customer phone and both address fields; every other order sends empty
                    // strings for them.
                    bool isDeliveryOrder = OrderUtils.isDeliveryOrder(order);

                    // order_id takes ORDER_NO_SUB, while order_id_2 and order_no both take
                    // ORDER_NO. sheet_type, sheet_pair, parse_rate and test_print are fixed
                    // constants. address_road joins CUSTOMER_ADDRESS_1 and _2, and address_jibun
                    // joins ROAD_NAME_ADDRESS_1 and _2. Each pair is joined with one space and
                    // trimmed, so parts "12 Main St" and null give "12 Main St" with no trailing
                    // space. Both customer request fields take the same ORDER_MEMO. A null
                    // TEXTING_PHONE becomes an empty string.
                    return new PlaceOrderData
                    {
                        name = OrderServerOrderManager.getPlaceOrderName(order),                                        // name             -- 판매처(상호명)
                        order_from = OrderServerOrderManager.getPlaceOrderOrderFrom(order),                             // order_from       -- 주문매출처
                        prepaid_code = order.PREPAIDCMPCODE,                                                            // prepaid_code
                        order_type = OrderServerOrderManager.getPlaceOrderOrderType(order.ORDER_TYPE),                 // order_type       -- 주문타입
                        order_type_detail = OrderServerOrderManager.getPlaceOrderOrderTypeDetail(order.ORDER_TYPE_SUB), // order_type_detail-- 주문타입 상세
                        sheet_type = 2,                                                                                 // sheet_type       -- 전표타입
                        sheet_pair = false,                                                                             // sheet_pair       -- 마지막주문 호출여부
                        order_store = order.ORDERED_STORE_NAME ?? string.Empty,                                        // order_store      -- 매장이름
                        order_id = order.ORDER_NO_SUB ?? string.Empty,                                                 // order_id         -- 주문번호
                        order_id_2 = order.ORDER_NO ?? string.Empty,                                                   // order_id_2       -- 주문번호
                        order_datetime = order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss"),                              // order_datetime   -- 주문일시
                        order_pay = OrderServerOrderManager.getPlaceOrderOrderPay(order),                              // order_pay        -- 주문결제방법

                        customer_phone = isDeliveryOrder ? StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM) : string.Empty, // customer_phone   -- 고객연락처

                        address_road = isDeliveryOrder ? $"{order.CUSTOMER_ADDRESS_1 ?? string.Empty} {order.CUSTOMER_ADDRESS_2 ?? string.Empty}".Trim() : string.Empty, // address_road     -- 고객주소
                        address_jibun = isDeliveryOrder ? $"{order.ROAD_NAME_ADDRESS_1 ?? string.Empty} {order.ROAD_NAME_ADDRESS_2 ?? string.Empty}".Trim() : string.Empty,      // address_jibun    -- 고객주소
                        pickup_datetime = string.Empty,                                                                 // pickup_datetime  -- 픽업시간
                        customer_request_store = order.ORDER_MEMO ?? string.Empty,                                     // customer_request_store   -- 매장요청사항
                        customer_request_delivery = order.ORDER_MEMO ?? string.Empty,                                  // customer_request_delivery-- 배달요청사항 new

                        order_detail = order_detail,                                                                    // order_detail     -- 주문상세
                        order_amount = order.AMOUNT,                                                                    // order_amount     -- 주문금액
                        order_status = OrderServerOrderManager.getPlaceOrderOrderStaus(order.ORDER_STATUS),             // order_status     -- 주문상태
                        cooking_status = order.COOKING_STATUS,                                                          // cooking_status   -- 조리상태
                        serving_status = order.SERVING_STATUS,                                                          // serving_status   -- 전달상태
                        payment_status = order.PAYMENT_STATUS,                                                          // payment_status   -- 결제상태
                        parse_rate = 100,                                                                               // parse_rate       -- 주문 parsing rate
                        test_print = false,                                                                             // test_print       -- 테스트 출력용 false 고정
                        order_uuid = order.ORDER_UUID,                                                                  // order_uuid       -- 주문uuid new
                        order_no = order.ORDER_NO ?? string.Empty,                                                     // order_no         -- 주문번호 new
                        order_waiting_no = order.ORDER_WAITING_NO ?? string.Empty,                                     // order_waiting_no -- 대기 호출 번호 new
                        dining_location = OrderServerOrderManager.getPlaceOrderDiningLocation(order),                  // dining_location  -- 다이닝테이블 new
                        texting = string.IsNullOrEmpty(order.TEXTING_PHONE) ? string.Empty : order.TEXTING_PHONE,      // texting          -- 문자메시지 발송 요청 번호

                        order_history = dao == null ? new List<OrderHistoryData>() : OrderUtils.getOrderHistories(dao, order),   // CRM에서 수신된 경우에 한하여 최초에 주문 주입 시 히스토리 넘겨주기
                    };
                }
            }
            catch (Exception ex)
            {
                // An exception from a helper or from the history lookup is logged and swallowed
                // here. The caller then receives null, the same result as a null order.
                Log.Error(ex);
            }
            // Reached when order is null or after a logged exception.
            return null;
        }

        /// <summary>
        /// Order POS 에서 수신된 주문의 placeOrder 로 변경
        /// </summary>
        /// <param name="order"></param>
        /// <param name="orderHistories"></param>
        /// <param name="dao"></param>
        /// <returns></returns>
        public static PlaceOrderData convertOrderPosToPlaceOrderData(QUADARIO.CydeNia.App.Model.Order order, List<OrderHistoryData> orderHistories, DaoBaseCRM dao)
        {
            // Builds a full sheet for an order received from Order POS. The detail lines come from
            // orderHistories instead of OrderGoodsList. Order-level fields are filled the same way
            // as in convertToPlaceOrderData, except for the differences noted on the initializer
            // below.
            try
            {
                if (order != null)
                {
                    // Returns null both when the history list is null or empty and when order is
                    // null, so a sheet is only produced when there is at least one history entry.
                    if ((orderHistories?.Count ?? 0) > 0)
                    {
                        var order_detail = new List<QUADARIO.CydeNia.App.OrderSheetProcess.Model.MainMenu>(); // order.order_detail     -- 주문상세
                        // The goods of every history entry are appended in sequence, first by
                        // history order and then by goods order within each entry. The same goods
                        // appearing in two histories gives two separate detail lines.
                        orderHistories?.ForEach(h =>
                        {
                            // Every detail line and option built from history gets the fixed
                            // cooking status "inBefore", whatever state the source recorded.
                            // Serving statuses and update times are not set, so they keep the
                            // defaults of MainMenu and OptionMenu.
                            var cooking_status = "inBefore";

                            // A history with null goods adds nothing. A goods entry with null
                            // options gets an empty option list.
                            h.goods?.ForEach(g =>
                            {
                                var options = new List<OptionMenu>();
                                g?.options?.ForEach(o =>
                                {
                                    options.Add(new OptionMenu
                                    {
                                        goods_option_id = o.goods_option_id,
                                        name = o.name,
                                        quantity = o.quantity,
                                        price = o.price,
                                        amount = o.amount,
                                        option_cooking_status = cooking_status
                                    });
                                });
                                // goods_category_id is set to null explicitly because the history
                                // goods carry no category. The request is null-coalesced to an
                                // empty string, as in the OrderGoodsList path.
                                order_detail.Add(new QUADARIO.CydeNia.App.OrderSheetProcess.Model.MainMenu
                                {
                                    order_item_id = g.order_item_id,
                                    goods_id = g.goods_id,
                                    goods_category_id = null,
                                    name = g.name,
                                    quantity = g.quantity,
                                    price = g.price,
                                    amount = g.amount,
                                    order_item_cooking_status = cooking_status,
                                    goods_cooking_status = cooking_status,
                                    request = g.request ?? string.Empty,
                                    options = options
                                });
                            });
                        });

                        bool isDeliveryOrder = OrderUtils.isDeliveryOrder(order);

                        // Differs from convertToPlaceOrderData in three ways. order_id takes
                        // ORDER_UUID without a null fallback. order_history is null rather than an
                        // empty list. order_pay_type is set from ORDER_PAY_TYPE.
                        return new PlaceOrderData
                        {
                            name = OrderServerOrderManager.getPlaceOrderName(order),                                        // name             -- 판매처(상호명)
                            order_from = OrderServerOrderManager.getPlaceOrderOrderFrom(order),                             // order_from       -- 주문매출처
                            prepaid_code = order.PREPAIDCMPCODE,                                                            // prepaid_code
                            order_type = OrderServerOrderManager.getPlaceOrderOrderType(order.ORDER_TYPE),                 // order_type       -- 주문타입
                            order_type_detail = OrderServerOrderManager.getPlaceOrderOrderTypeDetail(order.ORDER_TYPE_SUB), // order_type_detail-- 주문타입 상세
                            sheet_type = 2,                                                                                 // sheet_type       -- 전표타입
                            sheet_pair = false,                                                                             // sheet_pair       -- 마지막주문 호출여부
                            order_store = order.ORDERED_STORE_NAME ?? string.Empty,                                        // order_store      -- 매장이름
                            order_id = order.ORDER_UUID,                                                                    // order_id         -- 주문번호
                            order_id_2 = order.ORDER_NO ?? string.Empty,                                                    // order_id_2       -- 주문번호
                            order_datetime = order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss"),                              // order_datetime   -- 주문일시
                            order_pay = OrderServerOrderManager.getPlaceOrderOrderPay(order),                              // order_pay        -- 주문결제방법

                            customer_phone = isDeliveryOrder ? StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM) : string.Empty, // customer_phone   -- 고객연락처

                            address_road = isDeliveryOrder ? $"{order.CUSTOMER_ADDRESS_1 ?? string.Empty} {order.CUSTOMER_ADDRESS_2 ?? string.Empty}".Trim() : string.Empty, // address_road     -- 고객주소
                            address_jibun = isDeliveryOrder ? $"{order.ROAD_NAME_ADDRESS_1 ?? string.Empty} {order.ROAD_NAME_ADDRESS_2 ?? string.Empty}".Trim() : string.Empty,      // address_jibun    -- 고객주소
                            pickup_datetime = string.Empty,                                                                 // pickup_datetime  -- 픽업시간
                            customer_request_store = order.ORDER_MEMO ?? string.Empty,                                     // customer_request_store   -- 매장요청사항
                            customer_request_delivery = order.ORDER_MEMO ?? string.Empty,                                  // customer_request_delivery-- 배달요청사항 new

                            order_detail = order_detail,                                                                    // order_detail     -- 주문상세
                            order_amount = order.AMOUNT,                                                                    // order_amount     -- 주문금액
                            order_status = OrderServerOrderManager.getPlaceOrderOrderStaus(order.ORDER_STATUS),             // order_status     -- 주문상태
                            cooking_status = order.COOKING_STATUS,                                                          // cooking_status   -- 조리상태
                            serving_status = order.SERVING_STATUS,                                                          // serving_status   -- 전달상태
                            payment_status = order.PAYMENT_STATUS,                                                          // payment_status   -- 결제상태
                            parse_rate = 100,                                                                               // parse_rate       -- 주문 parsing rate
                            test_print = false,                                                                             // test_print       -- 테스트 출력용 false 고정
                            order_uuid = order.ORDER_UUID,                                                                  // order_uuid       -- 주문uuid new
                            order_no = order.ORDER_NO ?? string.Empty,                                                     // order_no         -- 주문번호 new
                            order_waiting_no = order.ORDER_WAITING_NO ?? string.Empty,                                     // order_waiting_no -- 대기 호출 번호 new
                            dining_location = OrderServerOrderManager.getPlaceOrderDiningLocation(order),                  // dining_location  -- 다이닝테이블 new
                            texting = string.IsNullOrEmpty(order.TEXTING_PHONE) ? string.Empty : order.TEXTING_PHONE,      // texting          -- 문자메시지 발송 요청 번호

                            order_history = null,

                            order_pay_type = order.ORDER_PAY_TYPE,                                                          // order_pay_type   -- 주문 결제 구분 new
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the method falls through to return null, so callers
                // cannot tell a failure apart from a missing order or an empty history.
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 주문 Raw Data 생성
        /// </summary>
        /// <param name="order"></param>
        /// <param name="dao"></param>
        /// <returns></returns>
        public static PlaceOrderRawData getPlaceOrderRawData(QUADARIO.CydeNia.App.Model.Order order, DaoBaseCRM dao)
        {
            // Gathers every per-order record keyed by ORDER_NO into one PlaceOrderRawData: goods,
            // goods history, options, option history, payments including cancelled ones, payment
            // splits, cash receipts and rewards. dao is dereferenced without a check, so a null
            // dao throws inside the try and the method returns null.
            try
            {
                // A null order skips every query and returns null.
                if (order != null)
                {
                    // 데이터 로드
                    var orderGoods = dao.V2SelectOrderGoods(order.ORDER_NO)?.ToList();
                    var orderGoodsHistories = dao.V2SelectOrderGoodsHistory(order.ORDER_NO)?.ToList();
                    // Unlike its neighbours this result is stored exactly as the dao returns it,
                    // without ToList.
                    var orderGoodsOptions = dao.V2SelectOrderGoodsOption(order.ORDER_NO);
                    var orderGoodsOptionHistories = dao.V2SelectOrderGoodsOptionHistory(order.ORDER_NO)?.ToList();
                    var payments = dao.SelectPaymentDetailList_IncludingCancel(order.ORDER_NO)?.ToList();
                    var paymentSplits = dao.SelectPaymentSplit(order.ORDER_NO)?.ToList();
                    var issueCashReceipts = dao.SelectIssueCashReceipt(order.ORDER_NO)?.ToList();
                    // Rewards are filtered by order number alone; all other filter arguments are
                    // passed as null.
                    var rewards = dao.selectReward(null, null, order.ORDER_NO, null, null, null)?.ToList();

                    // Any query that returns null leaves its field null in the bundle rather than
                    // an empty list.
                    return new PlaceOrderRawData
                    {
                        order = order,
                        orderGoods = orderGoods,
                        orderGoodsHistories = orderGoodsHistories,
                        orderGoodsOptions = orderGoodsOptions,
                        orderGoodsOptionHistories = orderGoodsOptionHistories,
                        payments = payments,
                        paymentSplits = paymentSplits,
                        issueCashReceipts = issueCashReceipts,
                        rewards = rewards
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Loads the delivery-side records for one order into a PlaceOrderRawData. Only order,
        /// customer, customerAddress, deliveryAppHistories and deliveryAgencyCalls are set; the
        /// goods and payment fields stay unset. Null order, a null dao or any failing query gives
        /// null.
        /// </summary>
        public static PlaceOrderRawData getPlaceOrderRawDataDelivery(QUADARIO.CydeNia.App.Model.Order order, DaoBaseCRM dao)
        {
            try
            {
                if (order != null)
                {
                    // 데이터 로드
                    var customer = dao.SelectCustomerByCustomerTelNum(order.CUSTOMER_TEL_NUM)?.LastOrDefault();
                    // Addresses are looked up by phone number only, with the second filter passed
                    // as null.
                    var customerAddress = dao.SelectCustomerAddress(order.CUSTOMER_TEL_NUM, null)?.ToList();
                    // Filters by the order's ORDER_FROM and ORDER_NO; the remaining arguments are
                    // passed exactly as written.
                    var deliveryAppHistories = dao.SelectDeliveryAppHistory(-1, order.ORDER_FROM, null, order.ORDER_NO, null, 0d, null, null)?.ToList();
                    var deliveryAgencyCalls = dao.SelectDeliveryAgencyCallV2(order.ORDER_NO)?.ToList();

                    return new PlaceOrderRawData
                    {
                        order = order,
                        customer = customer,
                        customerAddress = customerAddress,
                        deliveryAppHistories = deliveryAppHistories,
                        deliveryAgencyCalls = deliveryAgencyCalls
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 파라미터로 넘어온 일자에 대한 주문의 Raw Data 리스트를 가져온다.
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="SALES_DATE"></param>
        /// <returns></returns>
        public static List<PlaceOrderRawData> getPlaceOrderRawDatas(DaoBaseCRM dao, string SALES_DATE)
        {
            // Loads raw data for every order of one sales date, running the same eight per-order
            // queries as getPlaceOrderRawData. For n orders that means 1 + 8n dao calls. If any
            // one of them throws, the whole partly built list is discarded and null is returned.
            try
            {
                // A null or empty SALES_DATE returns null, not an empty list.
                if (string.IsNullOrEmpty(SALES_DATE) == false)
                {
                    var placeOrderRawDatas = new List<PlaceOrderRawData>();

                    // The date goes to selectOrderList in a Hashtable under the key "SALES_DATE".
                    var param = new Hashtable { { "SALES_DATE", SALES_DATE } };
                    var orders = dao.selectOrderList(param)?.ToList();

                    // When selectOrderList returns null, ForEach is skipped and an empty list is
                    // returned.
                    orders?.ForEach(o =>
                    {
                        // 데이터 로드
                        var orderGoods = dao.V2SelectOrderGoods(o.ORDER_NO)?.ToList();
                        var orderGoodsHistories = dao.V2SelectOrderGoodsHistory(o.ORDER_NO)?.ToList();
                        var orderGoodsOptions = dao.V2SelectOrderGoodsOption(o.ORDER_NO);
                        var orderGoodsOptionHistories = dao.V2SelectOrderGoodsOptionHistory(o.ORDER_NO)?.ToList();
                        var payments = dao.SelectPaymentDetailList_IncludingCancel(o.ORDER_NO)?.ToList();
                        var paymentSplits = dao.SelectPaymentSplit(o.ORDER_NO)?.ToList();
                        var issueCashReceipts = dao.SelectIssueCashReceipt(o.ORDER_NO)?.ToList();
                        var rewards = dao.selectReward(null, null, o.ORDER_NO, null, null, null)?.ToList();

                        placeOrderRawDatas.Add(new PlaceOrderRawData
                        {
                            order = o,
                            orderGoods = orderGoods,
                            orderGoodsHistories = orderGoodsHistories,
                            orderGoodsOptions = orderGoodsOptions,
                            orderGoodsOptionHistories = orderGoodsOptionHistories,
                            payments = payments,
                            paymentSplits = paymentSplits,
                            issueCashReceipts = issueCashReceipts,
                            rewards = rewards
                        });
                    });

                    // Entries keep the order in which selectOrderList returned the orders.
                    return placeOrderRawDatas;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 주문상태변경
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="dao"></param>
        /// <returns></returns>
        public static List<PlaceOrderSimpleData> convertToPlaceOrderSimpleData(List<QUADARIO.CydeNia.App.Model.Order> orders, DaoBaseCRM dao)
        {
            // Maps each order to a minimal status payload. order_id takes ORDER_NO_SUB, and
            // order_id_2 and order_no both take ORDER_NO, matching the full conversion;
            // order_status is left unset. A null orders list gives an empty list. A null element
            // throws, and then null is returned. dao is not read in this body.
            try
            {
                // Created before the loop so that a null input still yields an empty list rather
                // than null.
                var placeOrderSimpleDatas = new List<PlaceOrderSimpleData>();
                orders?.ForEach(o =>
                {
                    placeOrderSimpleDatas.Add(new PlaceOrderSimpleData
                    {
                        order_id = o.ORDER_NO_SUB,
                        order_id_2 = o.ORDER_NO,
                        order_no = o.ORDER_NO
                    });
                });
                return placeOrderSimpleDatas;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 주문상태변경
        /// </summary>
        /// <param name="order_id"></param>
        /// <param name="order_id_2"></param>
        /// <param name="order_no"></param>
        /// <returns></returns>
        public static PlaceOrderSimpleData convertToPlaceOrderSimpleData(string order_id, string order_id_2, string order_no, string order_status = "")
        {
            // order_status defaults to "". Because of that optional parameter, a call with four
            // strings binds to this overload, with the fourth string becoming order_status. The
            // waiting-number overload is reached only with all five arguments.
            try
            {
                // Values are copied unchanged, nulls included, with no fallback to empty strings.
                return new PlaceOrderSimpleData
                {
                    order_id = order_id,
                    order_id_2 = order_id_2,
                    order_no = order_no,
                    order_status = order_status
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// 가맹점 대기 표시
        /// </summary>
        /// <param name="order_id"></param>
        /// <param name="order_id_2"></param>
        /// <param name="order_no"></param>
        /// <param name="order_waiting_no"></param>
        /// <param name="order_status"></param>
        /// <returns></returns>
        public static PlaceOrderSimpleData convertToPlaceOrderSimpleData(string order_id, string order_id_2, string order_no, string order_waiting_no, string order_status)
        {
            try
            {
                // Same as the four-string overload plus order_waiting_no. Here order_status is
                // required, so both waiting number and status must be given.
                return new PlaceOrderSimpleData
                {
                    order_id = order_id,
                    order_id_2 = order_id_2,
                    order_no = order_no,
                    order_waiting_no = order_waiting_no,
                    order_status = order_status
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Sorts the goods in place by T_GOODS_DISPLAY_ORDER and then by DISPLAY_ORDER. It then
        /// overwrites each DISPLAY_ORDER with the goods' new index, starting at 0. For example,
        /// goods keyed (2,5), (1,9), (1,3) sort to (1,3), (1,9), (2,5) and end with DISPLAY_ORDER
        /// 0, 1, 2. List.Sort is not stable, so goods equal on both keys may come out in any
        /// relative order before being renumbered.
        /// </summary>
        public static void sortOrderGoods(ref QUADARIO.CydeNia.App.Model.Order order)
        {
            // A null order or an empty goods list leaves everything untouched, including
            // DISPLAY_ORDER.
            if ((order?.OrderGoodsList?.Count ?? 0) > 0)
            {
                // 주문상태세부 (주문상세) 상품 순서 정렬
                order.OrderGoodsList?.Sort((l, r) =>
                {
                    // 상품 카테고리 순서
                    var compareCategoryOrderGoods = l.T_GOODS_DISPLAY_ORDER - r.T_GOODS_DISPLAY_ORDER; // compareCategoryOrderGoods
                    // Category order decides first; a negative difference puts l before r.
                    if (compareCategoryOrderGoods != 0)
                    {
                        return compareCategoryOrderGoods;
                    }
                    else // 상품 순서
                    {
                        // Reached only for goods with the same category order. A result of 0
                        // leaves the pair's relative order to the unstable sort.
                        var compareOrderGoods = l.DISPLAY_ORDER - r.DISPLAY_ORDER; // compareOrderGoods
                        return compareOrderGoods;
                    }
                });

                // 리스트 항목 index 값을 순서대로 넘겨준다.
                order.OrderGoodsList?.Select((value, index) => new { value, index }).ToList()
                        .ForEach(list => list.value.DISPLAY_ORDER = list.index);
            }
        }

        /// <summary>
        /// Sorts each goods' option list in place. The keys are, in turn, option category
        /// DISPLAY_ORDER, option DISPLAY_ORDER, GOODS_OPTION_CATEGORY_ID and finally
        /// GOODS_OPTION_ID. The goods order and all DISPLAY_ORDER values are left as they were.
        /// This method has no try/catch, so an exception from the comparison, such as a null
        /// T_GOODS_OPTION_CATEGORY, reaches the caller.
        /// </summary>
        public static void sortOrderGoodsOption(ref QUADARIO.CydeNia.App.Model.Order order)
        {
            // A null order or goods list does nothing. A goods with null options is skipped.
            order?.OrderGoodsList?.ForEach(g =>
            {
                // 상품옵션 순서 정렬
                g.options?.Sort((gol, gor) =>
                {
                    var gcol = gol.T_GOODS_OPTION_CATEGORY;
                    var gcor = gor.T_GOODS_OPTION_CATEGORY;
                    var o1 = gcol.DISPLAY_ORDER - gcor.DISPLAY_ORDER; // o1
                    if (o1 != 0) return o1;
                    var o2 = gol.DISPLAY_ORDER - gor.DISPLAY_ORDER; // o2
                    if (o2 != 0) return o2;
                    // When two options tie on both display orders, the category id separates
                    // options that belong to different categories.
                    var o3 = gcol.GOODS_OPTION_CATEGORY_ID - gcor.GOODS_OPTION_CATEGORY_ID; // o3
                    if (o3 != 0) return o3;
                    // The last tie-break on option id makes the order fully determined for
                    // distinct ids. For example, options 7 and 4 tying on every earlier key always
                    // come out 4 then 7, despite the unstable sort.
                    return gol.GOODS_OPTION_ID.CompareTo(gor.GOODS_OPTION_ID);
                });
            });
        }

        /// <summary>
        /// Converts a list of orders one at a time with the single-order overload, passing the same
        /// dao to each. Nulls from failed or null orders are dropped, so the result can be shorter
        /// than the input and its positions may not match the input's. The method never returns
        /// null: null or empty input gives an empty list.
        /// </summary>
        public static List<PlaceOrderData> convertToPlaceOrderData(IList<QUADARIO.CydeNia.App.Model.Order> orders, DaoBaseCRM dao)
        {
            var placeOrderDatas = new List<PlaceOrderData>();
            try
            {
                if ((orders?.Count ?? 0) > 0)
                {
                    // The single-order conversion catches its own exceptions, so one bad order
                    // does not stop the rest from converting.
                    foreach(var order in orders)
                    {
                        var placeOrderData = convertToPlaceOrderData(order, dao);
                        if (placeOrderData != null)
                        {
                            placeOrderDatas.Add(placeOrderData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-order conversion land here. The orders converted
                // before the failure are kept.
                Log.Error(ex);
            }
            // Returns whatever was collected, even after a logged exception.
            return placeOrderDatas;
        }
    }
}
