/*
 * Builds a POS Order from an order-server place-order request and reconciles reward entries in the
 * converted payment list. getShopOrder resolves the table and floor, converts goods and payments,
 * and then either builds a new Order or merges the goods into the existing onOrder.
 * getOrderServerOrder always builds a new, already paid Order and runs the reward reconciliation
 * inline. The two reviseReward overloads do the same reconciliation for OrderServerPaymentConvert
 * and NorServerPaymentConvert lists: they move each reward onto the first non-COUPON payment and
 * subtract deducting rewards from the order totals. Both builders return 0 on success and a
 * negative code with a message on failure.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.Properties;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using MELTETIX.ModooPos.App.orderServer;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using MELTETIX.ModooPos.App.model.orderServer;
using QUADARIO.CydeNia.App.V2.Model;
using Nanoid;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.webSocket;
using MELTETIX.ModooPos.App.webSocket.model;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        // 리워드 결제가 처리된 후 리워드가 포함되어 있어, 추가 리워드 결제 작업이 필요한 기록이 있는지 확인하여,
        // 추가 리워드 결제 작업을 수행하고, 리워드 결제가 처리된 기록은 제거된 목록을 출력한다.
        public static void reviseReward(ref QUADARIO.CydeNia.App.Model.Order order,
            ref List<OrderServerPaymentConvert> orderServerPayments)
        {
            // Any exception is logged and swallowed, so the caller may get an order and a list
            // that were only partly revised when the failure happened.
            try
            {
                // 리워트를 결제에 포함되어 있어서 추가작업이 필요한 내역
                var osInclude = orderServerPayments?.Where(p => p.Rewards?.Count > 0).ToList();
                // A null list gives a null osInclude, and a list with no rewards gives an empty
                // one, so in both cases nothing is changed.
                if (osInclude?.Count > 0)
                {
                    // 리워드 별도 결제 내역
                    orderServerPayments = orderServerPayments.Except(osInclude).ToList() ?? new List<OrderServerPaymentConvert>();

                    // By this point the caller's list, replaced through ref, holds only entries
                    // without rewards. Except returns distinct elements, so duplicate entries left
                    // in the list collapse to one.
                    foreach (var os in osInclude)
                    {
                        // Each entry in osInclude had a non-empty Rewards list when it was
                        // filtered.
                        foreach (var reward in os?.Rewards)
                        {
                            // The payment and detail of the entry that carried the reward are used
                            // only when no real payment is left to attach the reward to.
                            MELTETIX.ModooPos.App.model.orderServer.PaymentData payment = os?.Payment;
                            PaymentDetail detail = os?.Detail;

                            // A null reward, or a carrying entry with no Payment or Detail, skips
                            // this reward completely, including the point deduction below.
                            if (reward != null && payment != null && detail != null)
                            {
                                // 코코넛 쿠폰결제가 아닌 실결제 작업
                                OrderServerPaymentConvert osRealPay = orderServerPayments
                                    .Where(p => p.Payment != null && string.Compare("COUPON", p.Payment.pay_method) != 0)
                                    .FirstOrDefault();
                                // The search also sees entries added in earlier iterations.
                                // Example: the list holds only A (COUPON, rewards r1 and r2), so
                                // it is empty after Except. r1 creates an entry from A's payment.
                                // For r2 the search skips that entry because its pay_method is
                                // "COUPON", so a second entry is created. If A were a card
                                // payment, r2 would join the first entry.
                                if (osRealPay == null)
                                {
                                    // The new entry reuses the carrying payment and detail and
                                    // holds only this reward. IssueCash is cleared.
                                    osRealPay = new OrderServerPaymentConvert
                                    {
                                        Payment = payment,
                                        Detail = detail,
                                        IssueCash = null,
                                        Rewards = new List<TReward> { reward }
                                    };
                                    // Adding to the list changes the list the caller gets back
                                    // through ref.
                                    orderServerPayments.Add(osRealPay);

                                    // 기존에 결제삽입이 없는 경우, 수기로 결제삽입을 넣어줌.
                                    if (string.IsNullOrEmpty(order.PAYMENT_METHOD))
                                    {
                                        // This runs only when the order has no payment method yet.
                                        // An order that already has one keeps its method and
                                        // prepaid code.
                                        order.PAYMENT_METHOD = "S";
                                        order.PREPAIDCMPCODE = "reward";
                                    }
                                    // In this branch payment_id is not reassigned, so the reward
                                    // keeps the id it arrived with. Only its amount becomes the
                                    // payment total.
                                    reward.amount = osRealPay.Payment.tot_amt;
                                }
                                else
                                {
                                    // Entries that stayed in the list had no rewards, so their
                                    // Rewards may be null.
                                    if (osRealPay.Rewards == null)
                                        osRealPay.Rewards = new List<TReward>();

                                    // The reward is linked to the real payment by id. Its amount
                                    // is that payment's whole tot_amt, not a share of it.
                                    reward.payment_id = osRealPay.Payment.pay_id;
                                    reward.amount = osRealPay.Payment.tot_amt;
                                    osRealPay.Rewards.Add(reward);
                                }

                                // This runs per reward in both branches. Example: with PAID 10000,
                                // PAYMENT 10000 and point 1500, the result is PAID 8500, PAYMENT
                                // 8500 and MPAIDPOINT 1500. A second deducting reward subtracts
                                // again.
                                if (RewardUtils.isActionMinusOnPurchase(reward.action))
                                {
                                    order.PAID -= reward.point;
                                    order.PAYMENT -= reward.point;
                                    order.MPAIDPOINT += reward.point;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. The caller is not told that the revision stopped.
                Log.Error(ex);
            }
        }

        // 리워드 결제가 처리된 후 리워드가 포함되어 있어, 추가 리워드 결제 작업이 필요한 기록이 있는지 확인하여,
        // 추가 리워드 결제 작업을 수행하고, 리워드 결제가 처리된 기록은 제거된 목록을 출력한다.
        public static void reviseReward(ref QUADARIO.CydeNia.App.Model.Order order,
            ref List<NorServerPaymentConvert> orderServerPayments)
        {
            // The steps match the OrderServerPaymentConvert overload, but this one works on the
            // websocket PaymentData model. Exceptions are logged and dropped here too.
            try
            {
                // 리워트를 결제에 포함되어 있어서 추가작업이 필요한 내역
                var osInclude = orderServerPayments?.Where(p => p.Rewards?.Count > 0).ToList();
                // A null or reward-free list leaves both the order and the list unchanged.
                if (osInclude?.Count > 0)
                {
                    // 리워드 별도 결제 내역
                    orderServerPayments = orderServerPayments.Except(osInclude).ToList() ?? new List<NorServerPaymentConvert>();

                    // The caller's list now holds only entries without rewards, with duplicates
                    // collapsed by Except.
                    foreach (var os in osInclude)
                    {
                        foreach (var reward in os?.Rewards)
                        {
                            // This is the websocket PaymentData type, so the reused payment keeps
                            // that model.
                            MELTETIX.ModooPos.App.webSocket.model.PaymentData payment = os?.Payment;
                            PaymentDetail detail = os?.Detail;

                            // A reward missing its reward, payment or detail is skipped, and no
                            // points are deducted for it.
                            if (reward != null && payment != null && detail != null)
                            {
                                // 코코넛 쿠폰결제가 아닌 실결제 작업
                                NorServerPaymentConvert osRealPay = orderServerPayments
                                    .Where(p => p.Payment != null && string.Compare("COUPON", p.Payment.pay_method) != 0)
                                    .FirstOrDefault();
                                // When no non-COUPON payment is left, a new entry is built from
                                // the carrying payment. Later rewards in the loop may then attach
                                // to it.
                                if (osRealPay == null)
                                {
                                    osRealPay = new NorServerPaymentConvert
                                    {
                                        Payment = payment,
                                        Detail = detail,
                                        IssueCash = null,
                                        Rewards = new List<TReward> { reward }
                                    };
                                    orderServerPayments.Add(osRealPay);

                                    // 기존에 결제삽입이 없는 경우, 수기로 결제삽입을 넣어줌.
                                    if (string.IsNullOrEmpty(order.PAYMENT_METHOD))
                                    {
                                        // This fills the payment method only when it is empty, the
                                        // same as the other overload.
                                        order.PAYMENT_METHOD = "S";
                                        order.PREPAIDCMPCODE = "reward";
                                    }
                                    // In this branch the reward keeps its original payment_id, and
                                    // its amount is the payment total.
                                    reward.amount = osRealPay.Payment.tot_amt;
                                }
                                else
                                {
                                    // Remaining entries had no rewards, so Rewards is created
                                    // before the add.
                                    if (osRealPay.Rewards == null)
                                        osRealPay.Rewards = new List<TReward>();

                                    // The reward is relinked to the real payment's id, and its
                                    // amount is that payment's full tot_amt.
                                    reward.payment_id = osRealPay.Payment.pay_id;
                                    reward.amount = osRealPay.Payment.tot_amt;
                                    osRealPay.Rewards.Add(reward);
                                }

                                // Each deducting reward moves its points from PAID and PAYMENT
                                // into MPAIDPOINT.
                                if (RewardUtils.isActionMinusOnPurchase(reward.action))
                                {
                                    order.PAID -= reward.point;
                                    order.PAYMENT -= reward.point;
                                    order.MPAIDPOINT += reward.point;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway leaves the order and the list as far as they were revised.
                Log.Error(ex);
            }
        }



        /// <summary>
        /// Codes: -1 for no placeOrder, -2 for no table or floor, -10 for no converted goods, -11
        /// when the existing order's goods can't be loaded, -99 for an exception, and 0 for
        /// success. When onOrder is given, the incoming goods are merged into it and newOrder is
        /// that same object.
        /// </summary>
        public static int getShopOrder(
            DaoBaseCRM dao,
            QUADARIO.CydeNia.App.Model.Order onOrder,
            MELTETIX.ModooPos.App.model.orderServer.Request request, MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder,
            out QUADARIO.CydeNia.App.Model.Order newOrder,
            out List<OrderServerPaymentConvert> orderServerPayments,
            out List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> orderGoodsList,
            out string message)
        {
            // The out values are set first so every early return leaves them defined, as null or
            // empty.
            newOrder = null;
            orderServerPayments = null;
            orderGoodsList = null;

            message = string.Empty;
            try
            {
                // Without placeOrder there is nothing to convert, so the method stops before
                // touching the database.
                if (placeOrder == null)
                {
                    message = "주문정보를 확인 할 수 없습니다.";
                    return -1;
                }

                // The floor is looked up only when the table exists, so a missing table never
                // leads to a floor query.
                var table = dao.TTable_SelectDataById(request.from_table_id);
                var floor = (table == null) ? null : dao.TFloor_SelectDataById(table.floor_id);
                if (table == null || floor == null)
                {
                    // With the prepayment setting on, a missing table falls back to the first
                    // cached table and its floor. Without it, the order is refused with -2.
                    if (Settings.Data.operation_management.use_prepayment_order) // 선결제 주문 여부 설정 사용하면..
                    {
                        // 첫번째 테이블과 층 정보로 임의로 설정하여 주문 생성함.
                        table = GlobalValue.Tables?.FirstOrDefault();
                        floor = (table == null) ? null : dao.TFloor_SelectDataById(table.floor_id);
                        if (table == null || floor == null)
                        {
                            message = "선결제 주문 테이블 정보를 확인 할 수 없습니다.";
                            return -2;
                        }
                    }
                    else
                    {
                        message = "주문 테이블 정보를 확인 할 수 없습니다.";
                        return -2;
                    }
                }

                // newOrderNo is a fresh 21-character Nanoid from the 64-character alphabet given.
                // orderNo reuses the existing order's number, or takes the next shop number for a
                // new order, so merged goods stay under the same order.
                string newOrderNo = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21), // 새로운 주문번호.
                    orderNo = (onOrder == null) ? getNextShopOrderNo(dao) : onOrder.ORDER_NO, // 주문번호와 같다.
                        diningLocation = DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB
                            (OrderServerOrderManager.getOrderTypeSub(placeOrder)),
                        ORODER_TYPE = OrderServerOrderManager.getORDER_TYPE
                            (OrderServerOrderManager.getOrderType((QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderSheet)placeOrder));

                // Goods are converted under orderNo with the dining location computed above.
                orderGoodsList = OrderServerOrderManager.getOrderGoods(dao, orderNo,
                    diningLocation, placeOrder, false);
                // An order with no convertible goods is refused before any payment is converted.
                if ((orderGoodsList?.Count ?? 0) < 1)
                {
                    message = "주문의 상품 정보를 확인 할 수 없습니다.";
                    return -10;
                }

                // Previous payment details, including cancelled ones, are read only for an
                // existing order, to number this round of payments.
                List<PaymentDetail> paymentDetails = (onOrder == null) ? null
                    : dao.SelectPaymentDetailList_IncludingCancel(orderNo)?.ToList();

                if ((placeOrder?.payment?.Count ?? 0) > 0)
                {
                    int changeNo = 0;
                    // changeNo is one past the highest PAYMENT_CHANGE_NO. For existing numbers 0,
                    // 1 and 2 it becomes 3. If Max throws, it stays 0. Every payment in this call
                    // shares the same changeNo.
                    if ((paymentDetails?.Count ?? 0) > 0)
                    {
                        try
                        { changeNo = paymentDetails.Max(o => o.PAYMENT_CHANGE_NO) + 1; }
                        catch { }
                    }

                    // The list exists only when the request carries payments. Otherwise it stays
                    // null, and reviseReward then does nothing.
                    orderServerPayments = new List<OrderServerPaymentConvert>();
                    foreach (var payment in placeOrder.payment)
                    {
                        var orderServerPaymentConvert = convertFromOrderServerPayment
                            (orderNo, newOrderNo, request, placeOrder, payment, changeNo);
                        // A payment that can't be converted raises an error toast and is dropped.
                        // The order is still built from the payments that did convert.
                        if (orderServerPaymentConvert == null)
                        {
                            ToastsManager.toastsError($"주문({orderNo})의 결제 정보를 확인 할 수 없습니다.({payment.pay_id})", 10000);
                        }
                        else
                        {
                            orderServerPayments.Add(orderServerPaymentConvert);
                        }
                    }
                }

                // For a new order, the table and floor names go into the address fields and the
                // table id goes into CUSTOMER_TEL_NUM.
                if (onOrder == null) // 새로운 주문
                { // 새로운 주문을 Order 를 구성한다. 
                    var orderType
                        = OrderServerOrderManager.getOrderType((QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderSheet)placeOrder);
                    string ORDER_TYPE_SUB = request.from_product_code;
                    // The payment method is derived from the request's payment.
                    string PAYMENT_METHOD = DeliveryAppOrderPaper.getPAYMENT_METHOD
                            (OrderServerOrderManager.getPayment(placeOrder));
                    // The prepaid company code is kept only when the method is "P", compared
                    // case-insensitively. Otherwise it is empty.
                    string newPREPAIDCMPCODE = (string.Compare(PAYMENT_METHOD, "P", true) == 0)
                         ? placeOrder.prepaid_code : string.Empty;

                    string forderFrom = placeOrder.order_from;

                    string newRECOVERY_STATUS = "N";
                    // AMOUNT and PAYMENT both start at order_amount. PAID is not set here, so any
                    // reward deduction in reviseReward starts from the Order's default PAID.
                    newOrder = new QUADARIO.CydeNia.App.Model.Order()
                    {
                        ORDER_UUID = newOrderNo,
                        ORDER_NO = orderNo,
                        ORDER_NO_SUB = placeOrder.order_id,
                        ORDER_NO_SUB2 = placeOrder.order_id_2,
                        CUSTOMER_TEL_NUM = request.from_table_id, //테이블ID

                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = floor.floor_name, // 층정보
                        CUSTOMER_ADDRESS_2 = table.table_name, // 테이블명
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = string.Empty,
                        ROAD_NAME_ADDRESS_2 = string.Empty,
                        ADDRESS_GUBUN = string.Empty,
                        DISPLAY_ADDR = string.Empty,

                        PAYMENT_METHOD = PAYMENT_METHOD,
                        ORDER_TYPE = ORODER_TYPE,
                        ORDER_TYPE_SUB = diningLocation,
                        ORDER_PACKAGE_FLAG = "",

                        ORDERED_STORE_NAME = string.Empty,

                        AMOUNT = placeOrder.order_amount,
                        PAYMENT = placeOrder.order_amount,
                        DISCOUNT = 0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = 0,

                        ORDER_DATE = DateTime.Now,
                        ORDER_MEMO = OrderServerOrderManager.getRequest(placeOrder),
                        ORDER_STATUS = "S",
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        PAYMENT_STATUS = "inBefore",

                        PREPAIDCMPCODE = newPREPAIDCMPCODE,
                        MPAIDPOINT = 0,

                        RECOVERY_STATUS = newRECOVERY_STATUS,
                        CUSTOMER_NAME = "",
                        OrderGoodsList = orderGoodsList,

                        ORDER_FROM = placeOrder.order_from,
                        ORDER_TEL_NUM = string.Empty,//전화번호
                        LAND_LOT_BASED_ADDRESS = string.Empty,
                        ROAD_NAME_ADDRESS = string.Empty,
                        PRODUCT_CODE = request.from_product_code,
                        DEVICE_ID = request.from_device_id,

                        TEXTING_PHONE = placeOrder.texting,
                        ORDER_PAY_TYPE = placeOrder.order_pay_type

                    };

                    // Rewards are revised after construction because reviseReward may fill
                    // PAYMENT_METHOD and PREPAIDCMPCODE and adjust the totals of this Order.
                    reviseReward(ref newOrder, ref orderServerPayments);

                    // The caller gets the new Order, the revised payment list and the goods list.
                    return 0;
                }
                else
                {
                    // When the existing order arrives without goods, they are reloaded from the
                    // database. If that also yields none, the merge is refused.
                    if ((onOrder.OrderGoodsList?.Count ?? 0) < 1)
                    {
                        onOrder.OrderGoodsList = dao.V2SelectOrderGoods(onOrder);
                        if ((onOrder.OrderGoodsList?.Count ?? 0) < 1)
                        {
                            message = "주문의 상품 정보를 확인 할 수 없습니다.";
                            return -11;
                        }
                    }

                    // Lines with negative quantity cancel against the existing line with the same
                    // ORDER_ITEM_ID. A negative line with no match is ignored. Other lines are
                    // appended.
                    orderGoodsList.ForEach(g =>
                    {
                        // Example: an existing line has QUANTITY 3 and an incoming line for the
                        // same ORDER_ITEM_ID has -1, so the line becomes 2. An incoming -3 brings
                        // it to 0, and the RemoveAll below then deletes it.
                        if (g.QUANTITY < 0)
                        {
                            var db = onOrder.OrderGoodsList.Find(o => string.Compare(g.ORDER_ITEM_ID, o.ORDER_ITEM_ID) == 0);
                            if (db != null)
                                db.QUANTITY += g.QUANTITY;
                        }
                        else
                            onOrder.OrderGoodsList.Add(g);
                    });
                    // This removes lines that were cancelled to zero or below, and any line
                    // arriving with quantity 0.
                    onOrder.OrderGoodsList.RemoveAll(g => g.QUANTITY < 1);

                    // After the merge, lines are renumbered 0..n-1 in list order, and each line's
                    // options share the line's index.
                    foreach (var item in onOrder.OrderGoodsList.Select((value, index) => new { value, index }))
                    {
                        item.value.DISPLAY_ORDER = item.index;
                        if (item.value.options != null)
                            item.value.options.ForEach(p => p.DISPLAY_ORDER = item.index);

                        // Each line recalculates its own amounts before the order-level Recalc.
                        item.value.calculate(true);
                    }

                    // Reward revision adjusts the existing order and the payments of this round
                    // only.
                    reviseReward(ref onOrder, ref orderServerPayments);

                    // Recalc runs on the merged order after the goods and rewards are settled.
                    onOrder.Recalc();
                    // The existing order object itself is returned, so the caller's onOrder and
                    // newOrder are the same instance.
                    newOrder = onOrder;

                    return 0;
                }
            }
            catch (Exception ex)
            {
                // The exception message is passed back as the caller's message with code -99.
                Log.Error(ex);
                message = ex.Message;
                return -99;
            }
        }

        /// <summary>
        /// Codes: -1 for no placeOrder, -10 for no goods, -99 for an exception, and 0 for success.
        /// No table lookup is made, and the order is created already paid.
        /// </summary>
        public static int getOrderServerOrder(
            DaoBaseCRM dao,
            MELTETIX.ModooPos.App.model.orderServer.Request request, MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder,
            out QUADARIO.CydeNia.App.Model.Order newOrder,
            out List<OrderServerPaymentConvert> orderServerPayments,
            out string message)
        {
            // The out values are set first so the early returns leave them null.
            newOrder = null;
            orderServerPayments = null;

            message = string.Empty;
            try
            {
                if (placeOrder == null)
                {
                    message = "주문정보를 확인 할 수 없습니다.";
                    return -1;
                }

                // Unlike getShopOrder, the order number comes directly from placeOrder.order_no
                // rather than from a local sequence.
                string newOrderNo = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21), // 새로운 주문번호.
                    orderNo = placeOrder.order_no, // 주문번호와 같다.
                        diningLocation = getDiningLocationToORDER_TYPE_SUB(placeOrder),
                        ORODER_TYPE = OrderServerOrderManager.getORDER_TYPE
                            (OrderServerOrderManager.getOrderType((QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderSheet)placeOrder));

                // Goods are converted with the flag set to true, while getShopOrder passes false.
                var orderGoodsList = OrderServerOrderManager.getOrderGoods(dao, orderNo,
                    diningLocation, placeOrder, true);
                // An order with no convertible goods is refused before the Order is built.
                if ((orderGoodsList?.Count ?? 0) < 1)
                {
                    message = "주문의 상품 정보를 확인 할 수 없습니다.";
                    return -10;
                }

                var orderType = OrderServerOrderManager.getOrderType((QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderSheet)placeOrder);
                string ORDER_TYPE_SUB = request.from_product_code;
                
                // The payment method and sub method are both derived from the request's payments.
                string paymethod = getPAYMENT_METHODfromOrderServer(placeOrder, out string paymentSubMethod);
                // The prepaid company code is kept only for method "P", compared
                // case-insensitively.
                string newPREPAIDCMPCODE = (string.Compare(paymethod, "P", true) == 0)
                            ? placeOrder.prepaid_code : string.Empty;

                string forderFrom = placeOrder.order_from;
                string newRECOVERY_STATUS = "N";

                string simple_type = null;
                string simple_type_sub = null;
                // The simple-payment type and sub type come from the same payment list and are
                // copied onto the order.
                convertOrderServerPaymentToSimplePayment(placeOrder.payment, out simple_type, out simple_type_sub);
                
                // PAID starts equal to order_amount and PAYMENT_STATUS is "inComplete", so reward
                // deductions below reduce an amount already counted as paid.
                newOrder = new QUADARIO.CydeNia.App.Model.Order()
                {
                    ORDER_UUID = newOrderNo,
                    ORDER_NO = orderNo,
                    ORDER_NO_SUB = placeOrder.order_id,
                    ORDER_NO_SUB2 = string.Empty,
                    ORDER_WAITING_NO = placeOrder.order_waiting_no,
                    PAGER_NO = placeOrder.pager_no,
                    CUSTOMER_TEL_NUM = request.from_device_id,//키오스크ID

                    ZIPCODE = string.Empty,
                    CUSTOMER_ADDRESS_1 = string.Empty, // 층정보
                    CUSTOMER_ADDRESS_2 = string.Empty, // 테이블명
                    NEW_ZIPCODE = string.Empty,
                    ROAD_NAME_ADDRESS_1 = request.from_product_code,
                    ROAD_NAME_ADDRESS_2 = request.from_device_id,
                    ADDRESS_GUBUN = string.Empty,
                    DISPLAY_ADDR = string.Empty,

                    PAYMENT_METHOD = paymethod,
                    PAYMENT_SUB_METHOD = paymentSubMethod,
                    ORDER_TYPE = ORODER_TYPE,
                    ORDER_TYPE_SUB = diningLocation,
                    ORDER_PACKAGE_FLAG = "",

                    ORDERED_STORE_NAME = string.Empty,

                    AMOUNT = placeOrder.order_amount,
                    PAYMENT = placeOrder.order_amount,
                    PAID = placeOrder.order_amount,
                    DISCOUNT = 0,
                    DISCOUNT_TYPE = string.Empty,
                    DISCOUNT_AMOUNT = 0,

                    ORDER_DATE = DateTime.Now,
                    ORDER_MEMO = OrderServerOrderManager.getRequest(placeOrder),
                    ORDER_STATUS = "S",
                    COOKING_STATUS = "inProcess",
                    SERVING_STATUS = "inBefore",
                    PAYMENT_STATUS = "inComplete",

                    PREPAIDCMPCODE = newPREPAIDCMPCODE,
                    MPAIDPOINT = 0,

                    RECOVERY_STATUS = newRECOVERY_STATUS,
                    CUSTOMER_NAME = string.Empty,
                    OrderGoodsList = orderGoodsList,

                    ORDER_FROM = request.from_product_code,
                    ORDER_TEL_NUM = string.Empty,//전화번호
                    LAND_LOT_BASED_ADDRESS = string.Empty,
                    ROAD_NAME_ADDRESS = string.Empty,
                    PRODUCT_CODE = request.from_product_code,
                    DEVICE_ID = request.from_device_id,

                    TEXTING_PHONE = placeOrder.texting,
                    SIMPLE_TYPE = simple_type,
                    SIMPLE_TYPE_SUB = simple_type_sub,
                    ORDER_PAY_TYPE = placeOrder.order_pay_type

                };

                // Payments are converted only after the Order exists, because the reward step
                // below adjusts newOrder.
                if (placeOrder?.payment?.Count > 0)
                {
                    // Here changeNo increases per payment, so the payments get 0, 1, 2 and so on
                    // in request order. This differs from the single shared number in
                    // getShopOrder.
                    int changeNo = 0;
                    orderServerPayments = new List<OrderServerPaymentConvert>();
                    foreach (var payment in placeOrder.payment)
                    {
                        var orderServerPaymentConvert = convertFromOrderServerPayment
                            (orderNo, newOrderNo, request, placeOrder, payment, changeNo++);
                        // A payment that can't be converted is reported with a toast and left out
                        // of the list.
                        if (orderServerPaymentConvert == null)
                        {
                            ToastsManager.toastsError($"주문({orderNo})의 결제 정보를 확인 할 수 없습니다.({payment.pay_id})", 10000);
                        }
                        else
                        {
                            orderServerPayments.Add(orderServerPaymentConvert);
                        }
                    }

                    // 리워트를 결제에 포함되어 있어서 추가작업이 필요한 내역
                    var osInclude = orderServerPayments.Where(p => p.Rewards?.Count > 0).ToList();
                    // This repeats the reward reconciliation of reviseReward inline against
                    // newOrder. It runs only when at least one converted payment carries rewards.
                    if (osInclude?.Count > 0)
                    {
                        // 리워드 별도 결제 내역
                        orderServerPayments = orderServerPayments.Except(osInclude).ToList() ?? new List<OrderServerPaymentConvert>();

                        // orderServerPayments now holds only the reward-free entries, with
                        // duplicates collapsed by Except.
                        foreach (var os in osInclude)
                        {
                            foreach (var reward in os?.Rewards)
                            {
                                MELTETIX.ModooPos.App.model.orderServer.PaymentData payment = os?.Payment;
                                PaymentDetail detail = os?.Detail;

                                // A reward missing its reward, payment or detail is skipped
                                // without any point deduction.
                                if (reward != null && payment != null && detail != null)
                                {
                                    // 코코넛 쿠폰결제가 아닌 실결제 작업
                                    OrderServerPaymentConvert osRealPay = orderServerPayments
                                        .Where(p => p.Payment != null && string.Compare("COUPON", p.Payment.pay_method) != 0)
                                        .FirstOrDefault();
                                    // With no non-COUPON payment left, the carrying payment is
                                    // reused as a new entry that later rewards in this loop may
                                    // join.
                                    if (osRealPay == null)
                                    {
                                        osRealPay = new OrderServerPaymentConvert
                                        {
                                            Payment = payment,
                                            Detail = detail,
                                            IssueCash = null,
                                            Rewards = new List<TReward> { reward }
                                        };
                                        orderServerPayments.Add(osRealPay);

                                        // 기존에 결제삽입이 없는 경우, 수기로 결제삽입을 넣어줌.
                                        if (string.IsNullOrEmpty(newOrder.PAYMENT_METHOD))
                                        {
                                            // This is set only when the derived payment method
                                            // came back empty.
                                            newOrder.PAYMENT_METHOD = "S";
                                            newOrder.PREPAIDCMPCODE = "reward";
                                        }
                                        // The reward keeps its payment_id here, and its amount
                                        // becomes the payment's tot_amt.
                                        reward.amount = osRealPay.Payment.tot_amt;
                                    }
                                    else
                                    {
                                        if (osRealPay.Rewards == null)
                                            osRealPay.Rewards = new List<TReward>();

                                        // The reward is relinked to the real payment and valued at
                                        // that payment's full total.
                                        reward.payment_id = osRealPay.Payment.pay_id;
                                        reward.amount = osRealPay.Payment.tot_amt;
                                        osRealPay.Rewards.Add(reward);
                                    }

                                    if (RewardUtils.isActionMinusOnPurchase(reward.action))
                                    {
                                        // Example: with order_amount 20000 and point 2000, PAID
                                        // and PAYMENT both end at 18000 and MPAIDPOINT at 2000.
                                        newOrder.PAID -= reward.point;
                                        newOrder.PAYMENT -= reward.point;
                                        newOrder.MPAIDPOINT += reward.point;
                                    }
                                }
                            }
                        }
                    }
                }

                // Success is returned even when no payments were given. In that case
                // orderServerPayments stays null.
                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and their message is returned with -99. newOrder may
                // already be set when this happens.
                Log.Error(ex);
                message = ex.Message;
                return -99;
            }
        }
    }
}
