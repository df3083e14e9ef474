/*
 * Receives a place-order request from the order relay websocket and turns it into a stored order,
 * reporting the outcome as a Response with status 200, 300 (refused or storage failure), 400
 * (malformed request) or 500 (exception). If called off the UI thread, the work is re-run on the
 * UI thread. When acceptance is still needed, the relayed order is only saved for later. Otherwise
 * a shop (table) order or a delivery order is built, then its goods, goods history, payments,
 * rewards and cash receipts are saved. After that, a receipt is printed, a DID call entry is
 * saved, the order is sent on, its relaid row is deleted and the confirm-order API is called. The
 * myBellMode out value tells the caller which order list the order belongs in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.UI;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Ionic.Zip;
using log4net;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.payment;
using MELTETIX.ModooPos.App.ui.sales;
using MELTETIX.ModooPos.App.webSocket;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.webSocket.model;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        /// <summary>
        /// <para>주문 접수</para>
        /// </summary>
        public Response onNorPlaceOrder(Request request, OrderData placeOrder, bool ignoreExist, out ORDER_LIST_MODE? myBellMode, bool needAccept = false)
        {
            // An out parameter must be set before any return, so it starts as null. Returns made
            // before the order type is known leave it null, which the caller side maps to NONE.
            myBellMode = null;

            try
            {
                // Toasts, the DAO and printing are reached from this method, so a call from a
                // socket thread is marshalled onto the form's thread and this method runs again
                // there.
                if (InvokeRequired)
                {
                    // The delegate takes all five arguments; slot 3 is the out myBellMode, which
                    // Invoke writes back into the array once the UI-thread call returns.
                    object[] parms = {request, placeOrder, ignoreExist, null, needAccept};
                    // Invoke blocks until the UI-thread call finishes. The `as` cast turns any
                    // non-Response result into null rather than throwing.
                    Response response = this.Invoke(new onNorPlaceOrderDelegate(this.onNorPlaceOrder), parms) as Response;
                    try
                    {
                        // A null out value (request rejected before the order type was known)
                        // falls back to NONE.
                        myBellMode = parms.ElementAtOrDefault(3) == null ? ORDER_LIST_MODE.NONE : (ORDER_LIST_MODE)parms[3];
                    }
                    catch { myBellMode = ORDER_LIST_MODE.NONE; }

                    // The UI-thread call has already done all the work, so nothing else runs on
                    // the calling thread.
                    return response;
                }

                // Checked first because every later branch reads fields of placeOrder.
                if (placeOrder == null)
                {
                    Log.Error("주문 중계 웹소켓 서버 : 주문 정보를 확인 할 수 없습니다.(-1)");
                    ToastsManager.toastsWarning("주문 중계 서버 : 주문 정보를 확인 할 수 없습니다.(-1)");

                    return Response.createResponsePlaceOrder(request, null, 400, "주문 정보를 확인 할 수 없습니다.(-1)");
                }

                // In accept mode no Order is built and nothing is printed or sent. The relayed
                // order is only converted from the request and stored, and 200 is returned with
                // the placeOrder echoed back.
                if (needAccept)
                {
                    TRelaidOrder relaidOrder = NorWebSocketOrderManager.getRelaidOrder(request);
                    if (relaidOrder == null)
                    {
                        Log.Error("주문 중계 웹소켓 서버 : 주문 정보를 변환 할 수 없습니다.");
                        ToastsManager.toastsWarning("주문 중계 서버 : 주문 정보를 변환 할 수 없습니다.");

                        return Response.createResponsePlaceOrder(request, null, 400, "주문 정보를 변환 할 수 없습니다.");
                    }

                    // A negative insert result means failure, and the request is refused with 400.
                    if (_dao.insertTRelaidOrder(relaidOrder) < 0)
                    {
                        Log.Error("주문 중계 웹소켓 서버 : 접수하기 위한 주문 정보를 저장 할 수 없습니다.");
                        ToastsManager.toastsWarning("주문 중계 서버 : 접수하기 위한 주문 정보를 저장 할 수 없습니다.");

                        return Response.createResponsePlaceOrder(request, null, 400, "접수하기 위한 주문 정보를 저장 할 수 없습니다.");
                    }

                    // The RelaidOrder event runs on a pool thread and is not awaited, so the
                    // response goes back without waiting for its handlers. The sales date, order
                    // id and product code it carries identify the stored row.
                    Task.Run(() =>
                    {
                        MainFormEvents.RelaidOrder(RelaidOrderParm1.Receive, new RelaidOrderParm2()
                        {
                            sales_date = relaidOrder.sales_date,
                            order_id = relaidOrder.order_id,
                            product_code = relaidOrder.product_code
                        });
                    });

                    return Response.createResponsePlaceOrder(request, placeOrder, 200, "주문접수 성공");
                }

                // [데이터 초기화]
                Order order = null;
                // True only in the non-prepayment shop branch when the table already has an
                // on-sale order. It controls the SaveOrderInfor mode, the detail reset, history
                // numbering, and the flags passed to printing and sending.
                bool isChangeOrder = false;
                // No shown path sets this to false, so the receipt is printed whenever control
                // reaches the print task.
                bool print = true;
                // Cleared only in the delivery branch, so sendPlacedOrder gets true for shop
                // orders and false for delivery orders.
                bool sendTableOrder = true;
                // The type is derived before the ID and time checks, but neither check depends on
                // it. Only Shop and Nor have branches below.
                OrderType orderType = NorWebSocketOrderManager.getOrderType(placeOrder);

                // Both ID and time are required. Either missing gives status 400 before any
                // database write.
                if (string.IsNullOrEmpty(placeOrder.order_id))
                {
                    string msg = "주문 ID를 확인 할 수 없습니다.(-2)";
                    Log.Error(msg);
                    ToastsManager.toastsWarning("주문 접수 서버 : " + msg);

                    return Response.createResponsePlaceOrder(request, null, 400, msg);
                }

                if (string.IsNullOrEmpty(placeOrder.order_datetime))
                {
                    string msg = "주문 시간을 확인 할 수 없습니다.(-2)";
                    Log.Error(msg);
                    ToastsManager.toastsWarning("주문 접수 서버 : " + msg);

                    return Response.createResponsePlaceOrder(request, null, 400, msg);
                }

                if (orderType == OrderType.Shop)
                {
                    // Set before any refusal in this branch, so even a refused shop order reports
                    // SHOP to the caller.
                    myBellMode = ORDER_LIST_MODE.SHOP;

                    // With prepayment enabled, getShopOrder gets a null origin order, so each
                    // request builds a fresh order and isChangeOrder stays false here.
                    if (Settings.Data.operation_management.use_prepayment_order)
                    {
                        string message;
                        List<NorServerPaymentConvert> payments;
                        List<V2OrderGoods> v2OrderGoodsList;
                        // A negative result is a refusal. The message filled in by getShopOrder is
                        // shown and returned with status 300.
                        if (NorWebSocketOrderManager.getShopOrder(_dao, null, request, placeOrder, out order, out payments, out v2OrderGoodsList, out message) < 0)
                        {
                            ToastsManager.toastsInformation(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                        if (order == null)
                        {
                            message = "주문정보를 생성할 수 없습니다.";
                            ToastsManager.toastsInformation(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // Sorting is applied before anything is saved, so the goods and their
                        // options are stored in the sorted order.
                        if (Settings.Data.operation_management.use_sort_order_goods) { OrderUtils.sortOrderGoods(ref order); }
                        if (Settings.Data.operation_management.use_sort_order_goods_option) { OrderUtils.sortOrderGoodsOption(ref order); }

                        // If this save fails the order is refused with status 300 and nothing
                        // further is stored, printed or confirmed.
                        if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                        {
                            if (isChangeOrder)
                            {
                                int resultDelete = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                if (resultDelete < 0)
                                {
                                    message = "기존 주문 정보를 제거 할 수 없습니다.";
                                    ToastsManager.toastsError(message);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }

                            // The ORDER_NO stamp is copied only after SaveOrderInfor, so every
                            // goods row and option row carries the number the saved order ends up
                            // with. Null entries are skipped.
                            foreach (V2OrderGoods goods in order.OrderGoodsList)
                            {
                                if (goods == null) { continue; }

                                goods.ORDER_NO = order.ORDER_NO;
                                goods.options?.ForEach(o => o.ORDER_NO = order.ORDER_NO);
                            }

                            // The whole list is saved in one call, and a negative result refuses
                            // the order with that code in the message.
                            int result = _dao.V2SaveOrderGoods(order.OrderGoodsList);
                            if (result < 0)
                            {
                                message = string.Format("{0} 주문 상품을 저장 할 수 없습니다.({1})", order.ORDER_NO, result);
                                ToastsManager.toastsError(message);

                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            // Every goods row of a new order gets a history entry under modify
                            // number 1.
                            foreach (V2OrderGoods goods in order.OrderGoodsList)
                            {
                                if (goods == null) { continue; }

                                int insertResult = _dao.V2InsertOrderGoodsHistory(goods, 1);
                                if (insertResult < 0)
                                {
                                    message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, insertResult);
                                    ToastsManager.toastsError(message);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }
                        }
                        else
                        {
                            message = "주문 정보를 저장 할 수 없습니다.";
                            ToastsManager.toastsError(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // Runs after the order and goods are saved because the payment rows are
                        // linked only through PAYMENT_ID. A null list counts as zero payments.
                        if ((payments?.Count ?? 0) > 0)
                        {
                            foreach (var item in payments)
                            {
                                // A payment without a Detail is skipped entirely, including its
                                // rewards and cash receipt.
                                if (item?.Detail == null) { continue; }

                                // The PAYMENT_ID returned here is the key that links the rewards
                                // and the cash receipt to this payment row.
                                bool resultPaymentInsert = _dao.InsertPaymentDetailOutPaymentId(item.Detail, out string PAYMENT_ID);
                                if (!resultPaymentInsert)
                                {
                                    message = string.Format("중계 주문 {0}-(결제 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                    ToastsManager.toastsError(message);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                // Reward inserts are stamped with the new PAYMENT_ID, and their
                                // results are not checked, so one failing reward does not refuse
                                // the order.
                                item.Rewards?.ForEach(r => {
                                    r.payment_id = PAYMENT_ID;

                                    _dao.insertReward(r);
                                });

                                if (item.IssueCash != null)
                                {
                                    // The payment detail is read back by PAYMENT_ID before the
                                    // cash receipt is saved. If it is not found, the receipt is
                                    // skipped without an error.
                                    var PaymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                    if (PaymentDetail != null)
                                    {
                                        item.IssueCash.PAYMENT_ID = PaymentDetail.PAYMENT_ID;

                                        bool resultInsert = _dao.InsertIssueCashReceipt(item.IssueCash);
                                        if (!resultInsert)
                                        {
                                            message = string.Format("중계 주문 {0}-(현금 영수증 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                            ToastsManager.toastsError(message);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }

                            // Once all payments are saved, the order-level fields are set from the
                            // request. PAID takes the full order_amount and PAYMENT_STATUS is set
                            // to inComplete.
                            string PAYMENT_METHOD = NorWebSocketOrderManager.getPAYMENT_METHOD(placeOrder, out string PAYMENT_SUB_METHOD);
                            string SIMPLE_TYPE = null;
                            string SIMPLE_TYPE_SUB = null;
                            OrderUtils.convertOrderServerPaymentToSimplePayment(placeOrder.payment_list, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB);

                            order.PAID = placeOrder.order_amount;
                            order.PAYMENT_METHOD = PAYMENT_METHOD;
                            order.PAYMENT_STATUS = "inComplete";
                            order.PAYMENT_SUB_METHOD = PAYMENT_SUB_METHOD;
                            order.SIMPLE_TYPE = SIMPLE_TYPE;
                            order.SIMPLE_TYPE_SUB = SIMPLE_TYPE_SUB;

                            // A failed update only shows an error toast. The order is still
                            // placed, printed and confirmed.
                            if (!_dao.UpdateOrderPayment(order.ORDER_NO, order.PAID, order.PAYMENT_METHOD, order.PAYMENT_STATUS, order.PAYMENT_SUB_METHOD, order.SIMPLE_TYPE, order.SIMPLE_TYPE_SUB))
                            {
                                ToastsManager.toastsError("중계 주문 결제 정보를 업데이트 할 수 없습니다.");
                            }
                        }
                    }
                    else
                    {
                        // Looks up an order still on sale for the requesting table on the current
                        // sales date. If one exists, this request adds to that order instead of
                        // opening a new one.
                        Order originOrder = _dao.getOnSaleShopOrder(request.from_table_id, GlobalValue.SalesDate);
                        isChangeOrder = (originOrder != null);

                        List<V2OrderGoods> originOrderGoodsList = isChangeOrder ? _dao.V2SelectOrderGoods(originOrder) : null;

                        string message;
                        List<NorServerPaymentConvert> payments;
                        List<V2OrderGoods> v2OrderGoodsList;
                        if (NorWebSocketOrderManager.getShopOrder(_dao, originOrder, request, placeOrder, out order, out payments, out v2OrderGoodsList, out message) < 0)
                        {
                            ToastsManager.toastsInformation(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                        if (order == null)
                        {
                            message = "주문정보를 생성할 수 없습니다.";
                            ToastsManager.toastsInformation(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        if (Settings.Data.operation_management.use_sort_order_goods) { OrderUtils.sortOrderGoods(ref order); }
                        if (Settings.Data.operation_management.use_sort_order_goods_option) { OrderUtils.sortOrderGoodsOption(ref order); }

                        // With isChangeOrder true, the existing order is saved in place. Otherwise
                        // a new one is created.
                        if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                        {
                            if (isChangeOrder)
                            {
                                // An existing order is reopened unless it is already in cooking
                                // inProcess and serving inBefore. For example, an order whose
                                // serving status has moved past inBefore is reset so the newly
                                // added goods show as pending.
                                if (!OrderUtils.isStatusInProcess(order.COOKING_STATUS) || !OrderUtils.isStatusInBefore(order.SERVING_STATUS))
                                {
                                    order.COOKING_STATUS = "inProcess";
                                    order.SERVING_STATUS = "inBefore";

                                    _dao.updateOrderStatusAll(order.ORDER_NO, null, order.COOKING_STATUS, order.SERVING_STATUS);
                                }

                                // The existing detail rows are cleared because the complete
                                // current goods list is written again below. Without this step,
                                // the earlier goods would be stored twice.
                                int resultDelete = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                if (resultDelete < 0)
                                {
                                    message = "기존 주문 정보를 제거 할 수 없습니다.";
                                    ToastsManager.toastsError(message);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }

                            foreach (V2OrderGoods goods in order.OrderGoodsList)
                            {
                                if (goods == null) { continue; }

                                goods.ORDER_NO = order.ORDER_NO;
                                goods.options?.ForEach(o => o.ORDER_NO = order.ORDER_NO);
                            }

                            int result = _dao.V2SaveOrderGoods(order.OrderGoodsList);
                            if (result < 0)
                            {
                                message = string.Format("{0} 주문 상품을 저장 할 수 없습니다.({1})", order.ORDER_NO, result);
                                ToastsManager.toastsError(message);

                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            if (isChangeOrder)
                            {
                                // Only the goods that differ from the captured list get history
                                // rows. They share the next modify number, so each addition forms
                                // one history group.
                                IList<V2OrderGoods> added = OrderManager.V2GetChangeOrderGoods(originOrderGoodsList, order.OrderGoodsList);

                                // The number is read once before the loop. Reading it per goods
                                // row would split one addition across several modify numbers.
                                int OrderDetailHistoryModifyNext = _dao.V2GetNextOrderDetailHistoryModifyNo(order.ORDER_NO);
                                foreach (V2OrderGoods goods in added)
                                {
                                    if (goods == null) { continue; }

                                    int insertResult = _dao.V2InsertOrderGoodsHistory(goods, OrderDetailHistoryModifyNext);
                                    if (insertResult < 0)
                                    {
                                        message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, insertResult);
                                        ToastsManager.toastsError(message);

                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }
                                }
                            }
                            else
                            {
                                // A new table order records all of its goods under modify number
                                // 1, the same as in the prepayment path.
                                foreach (V2OrderGoods goods in order.OrderGoodsList)
                                {
                                    if (goods == null) { continue; }

                                    int insertResult = _dao.V2InsertOrderGoodsHistory(goods, 1);
                                    if (insertResult < 0)
                                    {
                                        message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, insertResult);
                                        ToastsManager.toastsError(message);

                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }
                                }
                            }
                        }
                        else
                        {
                            message = "주문 정보를 저장 할 수 없습니다.";
                            ToastsManager.toastsError(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // For table orders, each relayed payment also becomes a payment split, and
                        // the order's payment totals are rebuilt after each one.
                        if ((payments?.Count ?? 0) > 0)
                        {
                            // These codes are set only in memory here. They are stored when
                            // UpdatePaymentInfoToOrder writes the order below.
                            order.PAYMENT_METHOD = "M";
                            order.PAYMENT_SUB_METHOD = "SP";

                            foreach (var item in payments)
                            {
                                if (item?.Detail == null) { continue; }

                                bool resultPaymentInsert = _dao.InsertPaymentDetailOutPaymentId(item.Detail, out string PAYMENT_ID);
                                if (!resultPaymentInsert)
                                {
                                    message = string.Format("오더탭 주문 {0}-(결제 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                    ToastsManager.toastsError(message);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                item.Rewards?.ForEach(r => {
                                    r.payment_id = PAYMENT_ID;

                                    _dao.insertReward(r);
                                });

                                if (item.IssueCash != null)
                                {
                                    var PaymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                    if (PaymentDetail != null)
                                    {
                                        item.IssueCash.PAYMENT_ID = PaymentDetail.PAYMENT_ID;

                                        bool resultInsert = _dao.InsertIssueCashReceipt(item.IssueCash);
                                        if (!resultInsert)
                                        {
                                            message = string.Format("오더탭 주문 {0}-(현금 영수증 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                            ToastsManager.toastsError(message);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }

                                // The running total starts again at zero for each payment. It is
                                // rebuilt from the stored splits, the approved reward points used,
                                // and this payment's amount.
                                int sumAmount = 0;
                                // Splits with STATUS 999 are left out of every sum. The filtered
                                // list is also passed to CPaymentSplitData below.
                                List<PaymentSplit> orderPaymentSplits = _dao.SelectPaymentSplit(order.ORDER_NO)?.Where(o => o.STATUS != 999)?.ToList();
                                if (orderPaymentSplits != null)
                                {
                                    // The category totals are net of discount, while sumAmount
                                    // uses the gross AMOUNT. For example, a cash split with AMOUNT
                                    // 10000 and DISCOUNT_MONEY 1000 adds 9000 to MPAIDCASH but
                                    // 10000 to sumAmount.
                                    order.MPAIDCASH = orderPaymentSplits.Sum(p => OrderUtils.isSplitePaymentCash(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                    order.MPAIDCARD = orderPaymentSplits.Sum(p => OrderUtils.isSplitePaymentCard(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                    order.MPAIDFINTECH = orderPaymentSplits.Sum(p => OrderUtils.isSplitePaymentFintech(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                    order.MPAIDSIMPLE = orderPaymentSplits.Sum(p => OrderUtils.isSplitePaymentSimple(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);

                                    sumAmount += orderPaymentSplits.Sum(p => p.AMOUNT);
                                }

                                // Only the approved rewards' use entries count as point payment.
                                // Without any, MPAIDPOINT is set to 0, so an earlier value is not
                                // kept.
                                List<TReward> rewards = RewardUtils.getApprovalOnlyReward(_dao, order.ORDER_NO);
                                List<TReward> rewardsUse = RewardUtils.getApprovalOnlyRewardUse(rewards);
                                if (rewardsUse?.Count > 0)
                                {
                                    order.MPAIDPOINT = rewardsUse?.Sum(o => o.point) ?? 0;
                                    sumAmount += order.MPAIDPOINT;
                                }
                                else { order.MPAIDPOINT = 0; }

                                // This payment's split is inserted only further down, so the sums
                                // above do not include it yet. Its tot_amt is added by hand to the
                                // category that matches its approval type.
                                if(OrderUtils.isApprovalTypeCard(item.Detail.APPROVAL_TYPE))
                                {
                                    order.MPAIDCARD += item.Payment.tot_amt;
                                }
                                else if(OrderUtils.isApprovalTypeCash(item.Detail.APPROVAL_TYPE))
                                {
                                    // A cash payment carrying a minus-on-purchase reward is not
                                    // added to MPAIDCASH. It still counts toward sumAmount below.
                                    TReward reward = item.Rewards?.Find(r => RewardUtils.isActionMinusOnPurchase(r.action));
                                    if (reward == null)
                                    {
                                        order.MPAIDCASH += item.Payment.tot_amt;
                                    }
                                }
                                else if(OrderUtils.isApprovalTypeSimple(item.Detail.APPROVAL_TYPE))
                                {
                                    order.MPAIDSIMPLE += item.Payment.tot_amt;
                                }
                                else if(OrderUtils.isApprovalTypeFintech(item.Detail.APPROVAL_TYPE))
                                {
                                    order.MPAIDFINTECH += item.Payment.tot_amt;
                                }

                                // PAID adds up the four payment categories only. Points in
                                // MPAIDPOINT are counted in sumAmount but not in PAID.
                                order.PAID = order.MPAIDCARD + order.MPAIDCASH + order.MPAIDFINTECH + order.MPAIDSIMPLE;

                                sumAmount += item.Payment.tot_amt;
                                // For example, with AMOUNT 20000, 5000 in earlier splits, no
                                // points and a 15000 payment, the total is 20000 and the status
                                // becomes inComplete. A 10000 payment gives 15000 and inProcess. A
                                // total above AMOUNT also gives inProcess.
                                if(sumAmount == order.AMOUNT)
                                {
                                    _dao.updateOrderPaymentStatus(order.ORDER_NO, "inComplete");
                                }
                                else if(sumAmount > 0)
                                {
                                    _dao.updateOrderPaymentStatus(order.ORDER_NO, "inProcess");
                                }
                                else
                                {
                                    _dao.updateOrderPaymentStatus(order.ORDER_NO, "inBefore");
                                }

                                // A failure here refuses the request with 300, but the payment
                                // detail, rewards and status update above stay stored.
                                if (_dao.UpdatePaymentInfoToOrder(order))
                                {
                                    if (sumAmount == order.AMOUNT)
                                    {
                                        // The splits are marked finished only when the total
                                        // exactly equals the order amount.
                                        _dao.UpdatePaymentSplitFinishFlag(order, 1);
                                    }

                                    // GetLastPaymentSplitPaymentType fills PAYMENT_KIND and
                                    // SPLIT_NO using a one-letter code per approval type. If no
                                    // approval type matches, they stay empty and -1.
                                    string PAYMENT_KIND = string.Empty;
                                    int SPLIT_NO = -1;
                                    if(OrderUtils.isApprovalTypeCard(item.Detail.APPROVAL_TYPE))
                                    {
                                        PAYMENT_KIND = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "C", ref SPLIT_NO);
                                    }
                                    else if(OrderUtils.isApprovalTypeCash(item.Detail.APPROVAL_TYPE))
                                    {
                                        PAYMENT_KIND = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "S", ref SPLIT_NO);
                                    }
                                    else if(OrderUtils.isApprovalTypeFintech(item.Detail.APPROVAL_TYPE))
                                    {
                                        PAYMENT_KIND = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "F", ref SPLIT_NO);
                                    }
                                    else if(OrderUtils.isApprovalTypeSimple(item.Detail.APPROVAL_TYPE))
                                    {
                                        PAYMENT_KIND = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "I", ref SPLIT_NO);
                                    }

                                    // The menu lines come from the goods list returned by
                                    // getShopOrder, not from order.OrderGoodsList.
                                    List<PaymentSplitMenuData> paymentSplitMenuDatas = new List<PaymentSplitMenuData>();
                                    v2OrderGoodsList?.ForEach(g => {
                                        paymentSplitMenuDatas.Add(new PaymentSplitMenuData()
                                        {
                                            m_OrderItemId = g.ORDER_ITEM_ID,
                                            m_GoodsCode = g.GOODS_ID,
                                            m_GoodsName = g.NAME,
                                            m_Amount = g.TOTAL_AMOUNT
                                        });
                                    });

                                    // The amount still to receive is order.PAYMENT minus the PAID
                                    // just computed. This payment's own amount is passed
                                    // separately as m_iPaidAmount.
                                    CPaymentSplitData paymentSplit = new CPaymentSplitData()
                                    {
                                        m_Dao = _dao,
                                        m_DBOrder = order,
                                        m_eApprovalResult = QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.APPROVAL_NO_DEVICE,
                                        m_strTableName = string.Empty,
                                        m_iTotalAmount = order.PAYMENT,
                                        m_iReceiveAmount = order.PAYMENT - order.PAID,
                                        m_SplitList = orderPaymentSplits,
                                        m_eSplitType = QUADARIO.CydeNia.App.Model.EPaymentSplitType.MENU,
                                        m_iPaidAmount = item.Payment.tot_amt,
                                        m_MenuDataList = paymentSplitMenuDatas,
                                        Reward = item.Rewards?.Find(r => RewardUtils.isActionMinusOnPurchase(r.action)),
                                    };

                                    // Fintech details are converted from the request only for a
                                    // fintech split. Other kinds pass null.
                                    FinTechPayment fintechPayment = OrderUtils.isSplitePaymentFintech(PAYMENT_KIND) ? OrderUtils.convert(placeOrder, item.Payment) : null;
                                    // The split number returned here is kept on paymentSplit so
                                    // the cash register entry below can refer to it.
                                    paymentSplit.m_iPaymentSplitNo = CPaymentMgr.InsertPaymentSplit(_dao, order, paymentSplit, PAYMENT_KIND, PAYMENT_ID, SPLIT_NO, fintechPayment);

                                    // A cash split with a positive amount is also recorded as a
                                    // vault cash sale for the order's sales date. Its raw JSON
                                    // holds the split number.
                                    if (OrderUtils.isSplitePaymentCash(PAYMENT_KIND))
                                    {
                                        int sales = paymentSplit.m_iPaidAmount;
                                        if (sales > 0)
                                        {
                                            string rawJson = VaultCashRawItem.toJson(new VaultCashRawItem() { type = "분할결제", valueInt = paymentSplit.m_iPaymentSplitNo });

                                            VaultCashUtils.addCashSalesRegistration(_dao, sales, order?.SALES_DATE, GlobalValue.Employee, order.ORDER_NO, rawJson);
                                        }
                                    }
                                }
                                else
                                {
                                    message = string.Format("오더탭 주문 {0}-(결제 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                    ToastsManager.toastsError(message);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }
                        }
                    }

                    // The order sound plays only after every save in the shop branch has
                    // succeeded.
                    SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                }
                else if (orderType == OrderType.Nor)
                {
                    // Delivery is the default here. A to-go order is switched to TOGO once the
                    // order has been built.
                    myBellMode = ORDER_LIST_MODE.DELIVERY;

                    // A duplicate order_no is not stored again. With ignoreExist it still reports
                    // 200 with the request echoed back; otherwise it is refused with 300.
                    Order getOrder = OrderUtils.getOrder(_dao, placeOrder.order_no);
                    if (getOrder != null)
                    {
                        string msg = "이미 등록된 주문입니다.\r\n주문번호 : " + placeOrder.order_no;
                        Log.Error(msg);
                        ToastsManager.toastsInformation(msg);

                        return ignoreExist ? Response.createResponsePlaceOrder(request, placeOrder, 200, "주문접수 성공") : Response.createResponsePlaceOrder(request, null, 300, msg);
                    }

                    string message;
                    List<NorServerPaymentConvert> payments;
                    List<V2OrderGoods> v2OrderGoodsList;
                    TOrderAddress orderAddress;
                    GeocodeAddress geocodeAddress;
                    // Besides the order and payments, the delivery conversion also returns the
                    // address and geocode that are saved later.
                    if (NorWebSocketOrderManager.getNorServerOrder(_dao, request, placeOrder, out order, out payments, out v2OrderGoodsList, out orderAddress, out geocodeAddress, out message) < 0)
                    {
                        ToastsManager.toastsError(message);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }
                    if (order == null)
                    {
                        message = "주문정보를 생성할 수 없습니다.";
                        ToastsManager.toastsError(message);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    if (OrderUtils.isTogoOrder(order))
                    {
                        myBellMode = ORDER_LIST_MODE.TOGO;
                    }

                    if (Settings.Data.operation_management.use_sort_order_goods) { OrderUtils.sortOrderGoods(ref order); }
                    if (Settings.Data.operation_management.use_sort_order_goods_option) { OrderUtils.sortOrderGoodsOption(ref order); }

                    // Delivery orders are always saved as new orders (isChangeOrder false), since
                    // a duplicate was rejected above.
                    if (!_dao.SaveOrderInfor(ref order, false))
                    {
                        message = "배달 주문을 생성할 수 없습니다.";
                        ToastsManager.toastsError(message);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    // The payment totals built by the conversion are written right after the order
                    // row and before any goods.
                    if (!_dao.UpdatePaymentInfoToOrder(order))
                    {
                        message = "배달 주문의 결제 정보를 저장할 수 없습니다.";
                        ToastsManager.toastsError(message);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    // Goods are saved one at a time here, unlike the list save in the shop paths.
                    // Only the goods row gets ORDER_NO; options are not stamped in this loop.
                    foreach (V2OrderGoods goods in order.OrderGoodsList)
                    {
                        if (goods == null) { continue; }

                        goods.ORDER_NO = order.ORDER_NO;

                        int result = _dao.V2SaveOrderGoods(goods);
                        if (result < 0)
                        {
                            message = string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, result);
                            ToastsManager.toastsError(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                    }

                    // All goods of a delivery order get history under modify number 1.
                    foreach (V2OrderGoods goods in order.OrderGoodsList)
                    {
                        if (order == null) { continue; }

                        int result = _dao.V2InsertOrderGoodsHistory(goods, 1);
                        if (result < 0)
                        {
                            message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, result);
                            ToastsManager.toastsError(message);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                    }

                    // A failure to save the address or geocode only shows a toast. The order is
                    // still placed.
                    if (orderAddress != null)
                    {
                        int resultInsertOrderAddress = _dao.insertTOrderAddress(orderAddress);
                        if (resultInsertOrderAddress < 0)
                        {
                            string msg = string.Format("주문번호({0})의 주소 정보를 저장 할 수 없습니다.({1})", order.ORDER_NO, resultInsertOrderAddress);
                            ToastsManager.toastsError(msg);
                        }
                    }

                    if (geocodeAddress != null)
                    {
                        int resultInsertOrderGeocode = _dao.SaveOrderGeocode(order.ORDER_NO, geocodeAddress);
                        if (resultInsertOrderGeocode < 0)
                        {
                            string msg = string.Format("주문번호({0})의 위치 정보를 업데이트 할 수 없습니다.({1})", order.ORDER_NO, resultInsertOrderGeocode);
                            ToastsManager.toastsError(msg);
                        }
                    }

                    // Delivery payments are stored with their rewards and cash receipts, but no
                    // payment split or order-total update is done.
                    if ((payments?.Count ?? 0) > 0)
                    {
                        foreach (var item in payments)
                        {
                            if (item?.Detail == null) { continue; }

                            bool resultInsert = _dao.InsertPaymentDetailOutPaymentId(item.Detail, out string PAYMENT_ID);
                            if (!resultInsert)
                            {
                                message = string.Format("배달 주문 {0}-(결제 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                ToastsManager.toastsError(message);

                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            item.Rewards?.ForEach(r => {
                                r.payment_id = PAYMENT_ID;

                                _dao.insertReward(r);
                            });

                            if (item.IssueCash != null)
                            {
                                var PaymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                if (PaymentDetail != null)
                                {
                                    item.IssueCash.PAYMENT_ID = PaymentDetail.PAYMENT_ID;

                                    bool resultInsertIssueCash = _dao.InsertIssueCashReceipt(item.IssueCash);
                                    if (!resultInsertIssueCash)
                                    {
                                        message = string.Format("키오스크 주문 {0}-(현금 영수증 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                        ToastsManager.toastsError(message);

                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }
                                }
                            }
                        }
                    }

                    // This flag goes to sendPlacedOrder, which separates delivery orders from
                    // table orders.
                    sendTableOrder = false;

                    // The sound plays only after the delivery order and all its rows are stored.
                    SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                }

                // This code already runs on the UI thread, so the worker's Invoke waits until that
                // thread is free. Printing is therefore queued behind the rest of this method
                // instead of delaying the response.
                Task.Run(() =>
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (print)
                        {
                            PrintUtils.printShopReceipt(_dao, order, isChangeOrder);
                        }
                    });
                });

                // DID call history is saved only when it is enabled. A pure delivery order also
                // needs UseCallTextingDelivery to be on.
                if (Settings.UseDidCallHistory)
                {
                    var isSaveDidCall = true;
                    if(OrderUtils.isPureDeliveryOrder(order))
                    {
                        if(Settings.UseCallTextingDelivery == false) { isSaveDidCall = false; }
                    }

                    if (isSaveDidCall)
                    {
                        // The sub order number is shown when present, with the main ORDER_NO as
                        // fallback.
                        string orderNoToDisplay = string.IsNullOrEmpty(order.ORDER_NO_SUB) ? order.ORDER_NO : order.ORDER_NO_SUB;
                        // The alert type and reservation fields are derived for the inPreparing
                        // status before the call entry is saved.
                        OrderUtils.getOrderNumberStatus("inPreparing", order, out string DIDCALL_ALERT_TYPE, out string RESERVED_TYPE, out string RESERVED_TIME);
                        _dao.saveTDidCall(GlobalValue.SalesDate, order.ORDER_NO, orderNoToDisplay, order.ORDER_WAITING_NO, App.common.DateTimeUtils.getDisplayTime(order.ORDER_DATE, "yyyy-MM-dd HH:mm:ss"), DIDCALL_ALERT_TYPE, RESERVED_TYPE, RESERVED_TIME);
                    }
                }

                // isChangeOrder lets the receiver tell a new order from an addition to an existing
                // table order.
                OrderUtils.sendPlacedOrder(_dao, order, isChangeOrder, sendTableOrder);

                // The stored relaid row for this order id and product code is removed now that the
                // order itself is stored.
                _dao.deleteTRelaidOrder(GlobalValue.SalesDate, placeOrder.order_id, request.from_product_code);

                // The order is already stored, printed and sent by this point. A 300 from the
                // confirmation does not undo any of that.
                var responseConfirmOrder = openapi.nor.Internal.postAgentCommunicationConfirmOrder(order);
                // Success is checked at two levels: the outer call must succeed, and then its
                // inner response must succeed too.
                if (ApiUtils.isSuccess(responseConfirmOrder))
                {
                    if (!ApiUtils.isSuccess(responseConfirmOrder.response))
                    {
                        string message = "연동 주문을 접수 확인 할 수 없습니다. - " + ApiUtils.getResultMessage(responseConfirmOrder.response);
                        ToastsManager.toastsError(message);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }
                }
                else
                {
                    string msg = "연동 주문을 접수 확인 API 응답을 확인 할 수 없습니다.";
                    ToastsManager.toastsError(msg);

                    return Response.createResponsePlaceOrder(request, null, 300, msg);
                }

                // Success echoes the original placeOrder back to the relay server.
                return Response.createResponsePlaceOrder(request, placeOrder, 200, "주문접수 성공");
            }
            catch (Exception ex)
            {
                // Any exception becomes a 500 with the exception message. myBellMode keeps
                // whatever value was set before the throw.
                Log.Error("onNorPlaceOrder", ex);

                ToastsManager.toastsError(ex.Message);

                return Response.createResponsePlaceOrder(request, null, 500, ex.Message);
            }
        }
    }
}
