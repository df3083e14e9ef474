/*
 * Takes in an order sent by the order receiving server, saves it to the local database, and
 * returns a Response whose status code reports the outcome: 200 for success or a test print, 400
 * for missing fields, 300 for a rejected or failed save, and 500 for an exception. The method
 * first moves onto the UI thread, then checks the request, then picks one branch by source product
 * code and order type: order_pos, Shop from a kiosk, Shop from an order tab (prepaid or
 * table-merged), Kiosk, or Delivery. Each saving branch writes the order header with
 * SaveOrderInfor first and only then stamps the resulting ORDER_NO onto goods and options and
 * saves goods, goods history and payment rows, in that order. The locals order, print,
 * isChangeOrder and callJsonPrinted carry the branch's result into a shared tail. That tail queues
 * receipt printing and a popup, records call-display history, calls sendPlacedOrder and can ask
 * for a receipt in the background.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.Library.UIControls;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.orderServer;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.payment;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;
using PrintUtils = MELTETIX.ModooPos.App.common.PrintUtils;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// 메인 화면
    /// </summary>
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region privates

        /// <summary>
        /// 주문 접수 서버에서 전달된 주문 접수 처리
        /// </summary>
        /// <param name="request"></param>
        /// <param name="placeOrder"></param>
        /// <param name="order_raw"></param>
        /// <param name="ignoreExist"></param>
        /// <param name="myBellMode"></param>
        /// <returns></returns>
        public Response onPlaceOrder(Request request, PlaceOrderData placeOrder, PlaceOrderRawData order_raw, bool ignoreExist, out ORDER_LIST_MODE? myBellMode)
        {
            // Filled by whichever branch handles the request; the shared tail after the branch
            // chain (printing, call history, sendPlacedOrder, the success response) reads this
            // variable.
            Order order = null;
            // Receipt printing is on by default; only the order_pos branch replaces it with the
            // UsePrintOrderPosPlaceOrder setting.
            bool print = true;
            // Becomes true only when an existing order is replaced or extended: an order_pos raw
            // order with a known ORDER_UUID, or an open shop order already on the requesting
            // table. It is passed to receipt printing and to sendPlacedOrder.
            bool isChangeOrder = false;
            // An out parameter must be assigned before any return, so this starts as null. Paths
            // that never choose a list mode, such as order_pos, return it as null when the method
            // runs directly on the UI thread.
            myBellMode = null;

            try
            {
                // Server callbacks can arrive on a worker thread, and this method touches the DAO,
                // toasts and forms, so it re-enters itself on the UI thread through Control.Invoke
                // with the same arguments.
                if (InvokeRequired)
                {
                    // The fifth slot stands in for the out parameter myBellMode. After Invoke, the
                    // code reads that slot back to recover the value the UI-thread call produced.
                    object[] @params = new object[] { request, placeOrder, order_raw, ignoreExist, null };
                    Response response = Invoke(new onPlaceOrderDelegate(onPlaceOrder), @params) as Response;
                    try
                    {
                        // When slot 4 is still null after the call, NONE is reported instead of
                        // null. A caller on a worker thread therefore gets NONE where a direct
                        // UI-thread caller would get null.
                        myBellMode = (@params?.ElementAtOrDefault(4) == null) ? ORDER_LIST_MODE.NONE : (ORDER_LIST_MODE)@params[4];
                    }
                    catch
                    {
                        // If the slot holds something that does not cast to ORDER_LIST_MODE, the
                        // mode falls back to NONE rather than failing the order, which has already
                        // been handled.
                        myBellMode = ORDER_LIST_MODE.NONE;
                    }
                    return response;
                }

                // Without order data nothing can be checked or stored. The method logs the
                // problem, shows a 10 second warning and answers 400.
                if (placeOrder == null)
                {
                    Log.Error("주문 접수 서버 : 주문 정보를 확인 할 수 없습니다.(-1)");
                    ToastsManager.toastsWarning("주문 접수 서버 : 주문 정보를 확인 할 수 없습니다.(-1)", 10000);
                    return Response.createResponsePlaceOrder(request, null, 400, "주문 정보를 확인 할 수 없습니다.(-1)");
                }

                // A test print ends here. It shows a confirmation toast, prints a two-line slip
                // and answers 200, and it touches no order tables.
                if (placeOrder.test_print)
                {
                    ToastsManager.toastsInformation($"{placeOrder.name} 테스트 인쇄 확인 하였습니다.\r\n" +
                        $"{placeOrder.name} 연동이 정상적으로 연결 되었습니다.", 5000);

                    Program.testPrint("모두의포스", new List<string>()
                        {
                            $"{placeOrder.name} 테스트 인쇄 확인 하였습니다.",
                            $"{placeOrder.name} 연동이 정상적으로 연결 되었습니다."
                        });
                    return Response.createResponsePlaceOrder(request, null, 200, "테스트 인쇄 확인");
                }

                // Stays true on every path except the Kiosk order-type branch, which clears it.
                // The value is handed to sendPlacedOrder at the end.
                bool callJsonPrinted = true;

                // The type is worked out before validation but is read only when the request did
                // not come from order_pos, because the order_pos test below comes first in the
                // branch chain.
                OrderType orderType = OrderServerOrderManager.getOrderType(placeOrder);
                // order_id and order_datetime are required for every real order, and either one
                // missing gives 400. order_id is also echoed back in the success response at the
                // end.
                if (string.IsNullOrEmpty(placeOrder.order_id))
                {
                    string message = "주문 ID를 확인 할 수 없습니다.(-2)";
                    Log.Error(message);
                    ToastsManager.toastsWarning("주문 접수 서버 : " + message, 10000);
                    return Response.createResponsePlaceOrder(request, null, 400, message);
                }
                else if (string.IsNullOrEmpty(placeOrder.order_datetime))
                {
                    string message = "주문 시간을 확인 할 수 없습니다.(-2)";
                    Log.Error(message);
                    ToastsManager.toastsWarning("주문 접수 서버 : " + message, 10000);
                    return Response.createResponsePlaceOrder(request, null, 400, message);
                }

                // string.Compare returns 0 only for an equal string, and a null product code
                // compares unequal instead of throwing. An order_pos request takes this branch
                // whatever its order type, so myBellMode is left unset here.
                if (string.Compare(request.from_product_code, "order_pos") == 0)
                {
                    // POS-originated orders print a receipt only if the UsePrintOrderPosPlaceOrder
                    // setting is on; every other branch keeps the default of true.
                    print = Settings.UsePrintOrderPosPlaceOrder;
                    // When raw order data comes with the request, the stored order is rebuilt from
                    // that data instead of from placeOrder.
                    if (order_raw != null)
                    {
                        // Looks up an order with the same ORDER_UUID. If one exists, its related
                        // rows are deleted first so the replacement does not sit beside stale
                        // goods, and the order counts as a change.
                        Order checkOrder = _dao.getOrder(new Hashtable { { "ORDER_UUID", order_raw.order.ORDER_UUID } });
                        if (checkOrder != null)
                        {
                            _dao.deleteOrderRelated(order_raw.order.ORDER_NO, order_raw.order.ORDER_UUID);
                            isChangeOrder = true;
                        }
                        // The raw data is written and then read back by UUID, so the `order` used
                        // by the tail matches what is now in the database.
                        _dao.replacePlaceOrderRaw(order_raw);
                        order = OrderUtils.getOrderByOrderUUID(_dao, order_raw.order.ORDER_UUID);
                    }
                    else
                    {
                        string message;
                        // Without raw data, the order is built from placeOrder and merged into the
                        // table's order that is still on sale for the current sales date, if there
                        // is one.
                        Order checkOrder = _dao.getOnSaleShopOrder(request.from_table_id, GlobalValue.SalesDate);
                        isChangeOrder = checkOrder != null;

                        // The table's previous goods are captured before anything is overwritten.
                        // They are the "before" side of the change history written further down;
                        // for a new order the list is null.
                        List<V2OrderGoods> orderGoodsListCheck = isChangeOrder ? _dao.V2SelectOrderGoods(checkOrder) : null;

                        // getShopOrder signals failure with a negative return and a message, which
                        // is shown and returned with status 300. The payment and goods lists it
                        // also returns are not used on this path.
                        if (OrderUtils.getShopOrder(_dao, checkOrder, request, placeOrder, out order, out List<OrderServerPaymentConvert> paymentConverts, out List<V2OrderGoods> orderGoodsList, out message) < 0)
                        {
                            ToastsManager.toastsInformation(message, 5000);
                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // A non-negative result can still leave order null, so this check stops
                        // the saves below from running on nothing.
                        if (order == null)
                        {
                            message = "주문정보를 생성할 수 없습니다.";
                            ToastsManager.toastsInformation(message, 5000);
                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // Both optional sorts run before saving, so the goods and options are
                        // stored in the sorted order.
                        if (Settings.Data.operation_management.use_sort_order_goods)
                        {
                            OrderUtils.sortOrderGoods(ref order);
                        }

                        if (Settings.Data.operation_management.use_sort_order_goods_option)
                        {
                            OrderUtils.sortOrderGoodsOption(ref order);
                        }

                        // Saves the order header as an update when isChangeOrder is true and as an
                        // insert otherwise. Only after this call succeeds does order.ORDER_NO hold
                        // the number the goods are stamped with.
                        if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                        {
                            if (isChangeOrder)
                            {
                                // For a change, the existing detail rows of the order are cleared
                                // before the full new goods list is saved, so the goods are not
                                // stored twice. A negative count means the reset failed and the
                                // request is answered with 300.
                                int count = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                if (count < 0)
                                {
                                    message = "기존 주문 정보를 제거 할 수 없습니다.";
                                    ToastsManager.toastsError(message, 10000);
                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }

                            // Each goods line and each of its options gets the saved ORDER_NO.
                            // Null entries are skipped.
                            foreach (V2OrderGoods orderGood in order.OrderGoodsList)
                            {
                                if (orderGood != null)
                                {
                                    orderGood.ORDER_NO = order.ORDER_NO;
                                    orderGood.options?.ForEach(o => o.ORDER_NO = order.ORDER_NO);
                                }
                            }

                            // Saves the whole goods list in one call. A negative result aborts the
                            // request with 300, and the message includes the order number and the
                            // result code.
                            int result = _dao.V2SaveOrderGoods(order.OrderGoodsList, LIMIT_WARNING_SALES_CLOSE_DAY, LIMIT_WARNING_SALES_CLOSE_DAY);
                            if (result < 0)
                            {
                                message = $"{order.ORDER_NO} 주문 상품을 저장 할 수 없습니다.({result})";
                                ToastsManager.toastsError(message, 10000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            if (isChangeOrder)
                            {
                                // For a change, only the goods that differ between the earlier
                                // snapshot and the new list go into history, and all of them share
                                // one modification number taken from the DAO.
                                IList<V2OrderGoods> goodsHistoryNewList = OrderManager.V2GetChangeOrderGoods(orderGoodsListCheck, order.OrderGoodsList);
                                int nextHistoryno = _dao.V2GetNextOrderDetailHistoryModifyNo(order.ORDER_NO);
                                foreach (V2OrderGoods orderGoods in goodsHistoryNewList)
                                {
                                    if (orderGoods != null)
                                    {
                                        result = _dao.V2InsertOrderGoodsHistory(orderGoods, nextHistoryno);
                                        if (result < 0)
                                        {
                                            message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (V2OrderGoods orderGoods in order.OrderGoodsList)
                                {
                                    if (orderGoods != null)
                                    {
                                        // A new order writes every goods line into history with
                                        // modification number 1.
                                        result = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                                        if (result < 0)
                                        {
                                            message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            message = "주문을 생성할 수 없습니다.";
                            ToastsManager.toastsError(message, 10000);
                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                    }

                    // The order sound plays only once the order_pos processing has finished
                    // without an early return.
                    SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                }
                else if (orderType == OrderType.Shop)
                {
                    // Shop orders start in SHOP list mode. A kiosk source moves the mode to KIOSK,
                    // and a to-go order then moves it to TOGO.
                    myBellMode = ORDER_LIST_MODE.SHOP;
                    string message;
                    // Kiosk-sourced Shop orders also require order_no and order_waiting_no, and
                    // missing either gives 400.
                    if (string.Compare(request.from_product_code, "order_kiosk") == 0)
                    {
                        if (string.IsNullOrEmpty(placeOrder.order_no))
                        {
                            string noMessage = "주문 번호를 확인 할 수 없습니다.(-2)";
                            Log.Error(noMessage);
                            ToastsManager.toastsWarning("주문 접수 서버 : " + noMessage, 10000);
                            return Response.createResponsePlaceOrder(request, null, 400, noMessage);
                        }

                        if (string.IsNullOrEmpty(placeOrder.order_waiting_no))
                        {
                            string waitingMessage = "주문 대기번호를 확인 할 수 없습니다.(-2)";
                            Log.Error(waitingMessage);
                            ToastsManager.toastsWarning("주문 접수 서버 : " + waitingMessage, 10000);
                            return Response.createResponsePlaceOrder(request, null, 400, waitingMessage);
                        }

                        myBellMode = ORDER_LIST_MODE.KIOSK;
                        // A kiosk order number that already exists is a duplicate. With
                        // ignoreExist set, the caller gets 200 with the existing order's numbers,
                        // so a resend is answered as a success. Otherwise the answer is 300 and
                        // nothing is saved.
                        Order existOrder = OrderUtils.getOrder(_dao, placeOrder.order_no);
                        if (existOrder != null)
                        {
                            message = "이미 등록된 주문입니다.\r\n주문번호 : " + placeOrder.order_no;
                            ToastsManager.toastsInformation(message, 5000);
                            return ignoreExist
                                ? Response.createResponsePlaceOrder(request, new List<PlaceOrderSimpleData> { OrderUtils.convertToPlaceOrderSimpleData(existOrder.ORDER_NO_SUB, existOrder.ORDER_NO, existOrder.ORDER_NO, "inPlaced") }, 200, "주문접수 성공")
                                : Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // getOrderServerOrder builds the order and also converts the server's
                        // payments into outPaymentList, which is stored after the goods.
                        if (OrderUtils.getOrderServerOrder(_dao, request, placeOrder, out order, out List<OrderServerPaymentConvert> outPaymentList, out message) < 0)
                        {
                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        if (Settings.Data.operation_management.use_sort_order_goods)
                        {
                            OrderUtils.sortOrderGoods(ref order);
                        }

                        if (Settings.Data.operation_management.use_sort_order_goods_option)
                        {
                            OrderUtils.sortOrderGoodsOption(ref order);
                        }

                        if (order == null)
                        {
                            return Response.createResponsePlaceOrder(request, null, 300, "주문정보를 생성할 수 없습니다.");
                        }

                        // A to-go kiosk order overrides the KIOSK list mode with TOGO.
                        if (OrderUtils.isTogoOrder(order))
                        {
                            myBellMode = ORDER_LIST_MODE.TOGO;
                        }

                        // Kiosk orders are always inserted as new orders, never merged into an
                        // existing one.
                        if (!_dao.SaveOrderInfor(ref order, false))
                        {
                            message = "키오스크 주문을 생성할 수 없습니다.";
                            ToastsManager.toastsError(message, 10000);
                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // Goods are saved one line at a time, not as a batch. The first failure
                        // stops the request with 300, and any lines saved before it stay saved.
                        foreach (V2OrderGoods orderGood in order.OrderGoodsList)
                        {
                            if (orderGood != null)
                            {
                                orderGood.ORDER_NO = order.ORDER_NO;
                                int result = _dao.V2SaveOrderGoods(orderGood);
                                if (result < 0)
                                {
                                    message = $"주문 상품 {orderGood.DISPLAY_ORDER}-({orderGood.NAME})을 저장 할 수 없습니다.({result})";
                                    ToastsManager.toastsError(message, 10000);
                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }
                        }

                        // Every goods line gets history modification number 1, because the order
                        // is new.
                        foreach (V2OrderGoods orderGoods in order.OrderGoodsList)
                        {
                            if (order != null)
                            {
                                int result = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                                if (result < 0)
                                {
                                    message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                    ToastsManager.toastsError(message, 10000);
                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }
                        }

                        // Stores each converted payment that has a Detail. Inserting the detail
                        // yields a PAYMENT_ID, which is then attached to that payment's rewards
                        // and its cash receipt.
                        if ((outPaymentList?.Count ?? 0) > 0)
                        {
                            foreach (OrderServerPaymentConvert outPayment in outPaymentList)
                            {
                                if (outPayment?.Detail != null)
                                {
                                    bool ok = _dao.InsertPaymentDetailOutPaymentId(outPayment.Detail, out string PAYMENT_ID);
                                    if (!ok)
                                    {
                                        message = $"키오스크 주문 {order.ORDER_NO}-(결제 정보를 저장 할 수 없습니다.)";
                                        ToastsManager.toastsError(message, 10000);
                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }

                                    // Each reward is tagged with the new PAYMENT_ID before it is
                                    // inserted. insertReward's result is not checked, so a reward
                                    // that fails to insert does not stop the order.
                                    outPayment.Rewards?.ForEach(r =>
                                    {
                                        r.payment_id = PAYMENT_ID;
                                        _dao.insertReward(r);
                                    });

                                    if (outPayment.IssueCash != null)
                                    {
                                        // The cash receipt is linked only when the payment detail
                                        // can be read back by PAYMENT_ID. If that read returns
                                        // null, the receipt is skipped without an error.
                                        PaymentDetail paymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                        if (paymentDetail != null)
                                        {
                                            outPayment.IssueCash.PAYMENT_ID = paymentDetail.PAYMENT_ID;
                                            ok = _dao.InsertIssueCashReceipt(outPayment.IssueCash);
                                            if (!ok)
                                            {
                                                message = $"키오스크 주문 {order.ORDER_NO}-(현금 영수증 정보를 저장 할 수 없습니다.)";
                                                ToastsManager.toastsError(message, 10000);
                                                return Response.createResponsePlaceOrder(request, null, 300, message);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (string.Compare(request.from_product_code, "order_tab") == 0)
                    {
                        // When prepayment is enabled, an order-tab order is always built as a new
                        // order: null is passed as the existing order, so it is never merged into
                        // the table's open order.
                        if (Settings.Data.operation_management.use_prepayment_order)
                        {
                            // On this path getShopOrder also returns the payment conversions,
                            // which are stored after the goods. The orderGoodsList it returns is
                            // not used here.
                            if (OrderUtils.getShopOrder(_dao, null, request, placeOrder, out order, out List<OrderServerPaymentConvert> paymentConverts, out List<V2OrderGoods> orderGoodsList, out message) < 0)
                            {
                                ToastsManager.toastsInformation(message, 5000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            if (order == null)
                            {
                                message = "주문정보를 생성할 수 없습니다.";
                                ToastsManager.toastsInformation(message, 5000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            if (Settings.Data.operation_management.use_sort_order_goods)
                            {
                                OrderUtils.sortOrderGoods(ref order);
                            }

                            if (Settings.Data.operation_management.use_sort_order_goods_option)
                            {
                                OrderUtils.sortOrderGoodsOption(ref order);
                            }

                            // isChangeOrder is still false on this path, so the header is inserted
                            // as new, and the reset and diff-history steps below are not reached.
                            if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                            {
                                if (isChangeOrder)
                                {
                                    int count = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                    if (count < 0)
                                    {
                                        message = "기존 주문 정보를 제거 할 수 없습니다.";
                                        ToastsManager.toastsError(message, 10000);
                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }
                                }

                                foreach (V2OrderGoods orderGood in order.OrderGoodsList)
                                {
                                    if (orderGood != null)
                                    {
                                        orderGood.ORDER_NO = order.ORDER_NO;
                                        orderGood.options?.ForEach(o => o.ORDER_NO = order.ORDER_NO);
                                    }
                                }

                                // Batch-saves the stamped goods. A negative result stops the
                                // request with status 300.
                                int result = _dao.V2SaveOrderGoods(order.OrderGoodsList, LIMIT_WARNING_SALES_CLOSE_DAY, LIMIT_WARNING_SALES_CLOSE_DAY);
                                if (result < 0)
                                {
                                    message = $"{order.ORDER_NO} 주문 상품을 저장 할 수 없습니다.({result})";
                                    ToastsManager.toastsError(message, 10000);
                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                foreach (V2OrderGoods orderGoods in order.OrderGoodsList)
                                {
                                    if (orderGoods != null)
                                    {
                                        // All goods of the prepaid order are written to history
                                        // with modification number 1.
                                        result = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                                        if (result < 0)
                                        {
                                            message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                message = "주문을 생성할 수 없습니다.";
                                ToastsManager.toastsError(message, 10000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            // Payments are stored as in the kiosk branch: detail first to get a
                            // PAYMENT_ID, then rewards, then a cash receipt if its detail can be
                            // read back.
                            if ((paymentConverts?.Count ?? 0) > 0)
                            {
                                foreach (OrderServerPaymentConvert paymentConvert in paymentConverts)
                                {
                                    if (paymentConvert?.Detail != null)
                                    {
                                        bool ok = _dao.InsertPaymentDetailOutPaymentId(paymentConvert.Detail, out string PAYMENT_ID);
                                        if (!ok)
                                        {
                                            message = $"오더탭 주문 {order.ORDER_NO}-(결제 정보를 저장 할 수 없습니다.)";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }

                                        paymentConvert.Rewards?.ForEach(r =>
                                        {
                                            r.payment_id = PAYMENT_ID;
                                            _dao.insertReward(r);
                                        });

                                        if (paymentConvert.IssueCash != null)
                                        {
                                            PaymentDetail paymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                            if (paymentDetail != null)
                                            {
                                                paymentConvert.IssueCash.PAYMENT_ID = paymentDetail.PAYMENT_ID;
                                                ok = _dao.InsertIssueCashReceipt(paymentConvert.IssueCash);
                                                if (!ok)
                                                {
                                                    message = $"키오스크 주문 {order.ORDER_NO}-(현금 영수증 정보를 저장 할 수 없습니다.)";
                                                    ToastsManager.toastsError(message, 10000);
                                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                                }
                                            }
                                        }
                                    }
                                }

                                // 주문 결제 금액 정보 및 상태 정보 Update
                                string PAYMENT_METHOD = OrderUtils.getPAYMENT_METHODfromOrderServer(placeOrder, out string PAYMENT_SUB_METHOD);
                                // The two simple-payment codes start as null and are filled by
                                // convertOrderServerPaymentToSimplePayment from
                                // placeOrder.payment.
                                string SIMPLE_TYPE = null;
                                string SIMPLE_TYPE_SUB = null;

                                OrderUtils.convertOrderServerPaymentToSimplePayment(placeOrder.payment, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB);

                                // A prepaid order is recorded as fully paid: PAID becomes the
                                // server's order_amount and the payment status becomes inComplete.
                                order.PAID = placeOrder.order_amount;
                                order.PAYMENT_METHOD = PAYMENT_METHOD;
                                order.PAYMENT_STATUS = "inComplete";
                                order.PAYMENT_SUB_METHOD = PAYMENT_SUB_METHOD;
                                order.SIMPLE_TYPE = SIMPLE_TYPE;
                                order.SIMPLE_TYPE_SUB = SIMPLE_TYPE_SUB;

                                // If this update fails, only an error toast is shown. The order is
                                // still answered as accepted, and the in-memory values stay as set
                                // above.
                                if (!_dao.UpdateOrderPayment(order.ORDER_NO,
                                    order.PAID,
                                    order.PAYMENT_METHOD,
                                    order.PAYMENT_STATUS,
                                    order.PAYMENT_SUB_METHOD,
                                    order.SIMPLE_TYPE,
                                    order.SIMPLE_TYPE_SUB))
                                {
                                    ToastsManager.toastsError("주문탭에서 전송된 주문 결제 정보를 업데이트 할 수 없습니다.", 10000);
                                }
                            }
                        }
                        else
                        {
                            // Without prepayment, an order-tab order is merged into the table's
                            // order that is still on sale for this sales date, as in the order_pos
                            // path.
                            Order checkOrder = _dao.getOnSaleShopOrder(request.from_table_id, GlobalValue.SalesDate); // 매장식사
                            isChangeOrder = checkOrder != null;

                            // A snapshot of the previous goods, kept only when merging, for the
                            // change history written after the save.
                            List<V2OrderGoods> orderGoodsListCheck = isChangeOrder ? _dao.V2SelectOrderGoods(checkOrder) : null;

                            if (OrderUtils.getShopOrder(_dao, checkOrder, request, placeOrder, out order, out List<OrderServerPaymentConvert> paymentConverts, out List<V2OrderGoods> orderGoodsList, out message) < 0)
                            {
                                ToastsManager.toastsInformation(message, 5000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            if (order == null)
                            {
                                message = "주문정보를 생성할 수 없습니다.";
                                ToastsManager.toastsInformation(message, 5000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            if (Settings.Data.operation_management.use_sort_order_goods)
                            {
                                OrderUtils.sortOrderGoods(ref order);
                            }

                            if (Settings.Data.operation_management.use_sort_order_goods_option)
                            {
                                OrderUtils.sortOrderGoodsOption(ref order);
                            }

                            // Inserts or updates the header depending on whether the table already
                            // had an open order.
                            if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                            {
                                if (isChangeOrder)
                                {
                                    // When goods are added to an existing order, its cooking and
                                    // serving statuses are set back to inProcess and inBefore,
                                    // unless both already have those values. This is done both in
                                    // memory and in the database.
                                    if (!OrderUtils.isStatusInProcess(order.COOKING_STATUS) || !OrderUtils.isStatusInBefore(order.SERVING_STATUS))
                                    {
                                        order.COOKING_STATUS = "inProcess";
                                        order.SERVING_STATUS = "inBefore";
                                        _dao.updateOrderStatusAll(order.ORDER_NO, null, order.COOKING_STATUS, order.SERVING_STATUS);
                                    }

                                    // Clears the old detail rows before the full merged goods list
                                    // is saved again. A negative count fails the request with 300.
                                    int count = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                    if (count < 0)
                                    {
                                        message = "기존 주문 정보를 제거 할 수 없습니다.";
                                        ToastsManager.toastsError(message, 10000);
                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }
                                }

                                foreach (V2OrderGoods orderGood in order.OrderGoodsList)
                                {
                                    if (orderGood != null)
                                    {
                                        orderGood.ORDER_NO = order.ORDER_NO;
                                        orderGood.options?.ForEach(o => o.ORDER_NO = order.ORDER_NO);
                                    }
                                }

                                // Saves the merged goods list in one batch, after every line has
                                // been stamped with the order number.
                                int result = _dao.V2SaveOrderGoods(order.OrderGoodsList, LIMIT_WARNING_SALES_CLOSE_DAY, LIMIT_WARNING_SALES_CLOSE_DAY);
                                if (result < 0)
                                {
                                    message = $"{order.ORDER_NO} 주문 상품을 저장 할 수 없습니다.({result})";
                                    ToastsManager.toastsError(message, 10000);
                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                if (isChangeOrder)
                                {
                                    // Only goods that changed compared with the snapshot get
                                    // history rows, all under the next modification number for
                                    // this order.
                                    IList<V2OrderGoods> goodsHistoryNewList = OrderManager.V2GetChangeOrderGoods(orderGoodsListCheck, order.OrderGoodsList);
                                    int nextHistoryno = _dao.V2GetNextOrderDetailHistoryModifyNo(order.ORDER_NO);
                                    foreach (V2OrderGoods orderGoods in goodsHistoryNewList)
                                    {
                                        if (orderGoods != null)
                                        {
                                            result = _dao.V2InsertOrderGoodsHistory(orderGoods, nextHistoryno);
                                            if (result < 0)
                                            {
                                                message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                                ToastsManager.toastsError(message, 10000);
                                                return Response.createResponsePlaceOrder(request, null, 300, message);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (V2OrderGoods orderGoods in order.OrderGoodsList)
                                    {
                                        if (orderGoods != null)
                                        {
                                            result = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                                            if (result < 0)
                                            {
                                                message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                                ToastsManager.toastsError(message, 10000);
                                                return Response.createResponsePlaceOrder(request, null, 300, message);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                message = "주문을 생성할 수 없습니다.";
                                ToastsManager.toastsError(message, 10000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }

                            // This path runs only when the order arrived with payments. The
                            // payment method codes are set on the in-memory order and later
                            // written by UpdatePaymentInfoToOrder.
                            if ((paymentConverts?.Count ?? 0) > 0)
                            {
                                order.PAYMENT_METHOD = "M";
                                order.PAYMENT_SUB_METHOD = "SP";

                                foreach (OrderServerPaymentConvert paymentConvert in paymentConverts)
                                {
                                    if (paymentConvert?.Detail != null)
                                    {
                                        // The payment detail is inserted first because its
                                        // PAYMENT_ID links the rewards, the cash receipt and the
                                        // split record created below.
                                        bool ok = _dao.InsertPaymentDetailOutPaymentId(paymentConvert.Detail, out string PAYMENT_ID);
                                        if (!ok)
                                        {
                                            message = $"오더탭 주문 {order.ORDER_NO}-(결제 정보를 저장 할 수 없습니다.)";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }

                                        paymentConvert.Rewards?.ForEach(r =>
                                        {
                                            r.payment_id = PAYMENT_ID;
                                            _dao.insertReward(r);
                                        });

                                        if (paymentConvert.IssueCash != null)
                                        {
                                            PaymentDetail paymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                            if (paymentDetail != null)
                                            {
                                                paymentConvert.IssueCash.PAYMENT_ID = paymentDetail.PAYMENT_ID;
                                                ok = _dao.InsertIssueCashReceipt(paymentConvert.IssueCash);
                                                if (!ok)
                                                {
                                                    message = $"오더탭 주문 {order.ORDER_NO}-(현금 영수증 정보를 저장 할 수 없습니다.)";
                                                    ToastsManager.toastsError(message, 10000);
                                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                                }
                                            }
                                        }

                                        // Per-method totals are rebuilt for each payment from the
                                        // order's stored split rows, leaving out those with STATUS
                                        // 999. Method buckets use AMOUNT minus DISCOUNT_MONEY,
                                        // while mpaid sums the raw AMOUNT. Example: a card split
                                        // of 10000 with 1000 discount plus a cash split of 5000
                                        // gives MPAIDCARD 9000, MPAIDCASH 5000 and mpaid 15000.
                                        int mpaid = 0;
                                        List<PaymentSplit> paymentSplitList = _dao.SelectPaymentSplit(order.ORDER_NO)?.Where(o => o.STATUS != 999)?.ToList();
                                        if (paymentSplitList != null)
                                        {
                                            order.MPAIDCASH = paymentSplitList.Sum(p => OrderUtils.isSplitePaymentCash(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                            order.MPAIDCARD = paymentSplitList.Sum(p => OrderUtils.isSplitePaymentCard(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                            order.MPAIDFINTECH = paymentSplitList.Sum(p => OrderUtils.isSplitePaymentFintech(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                            order.MPAIDSIMPLE = paymentSplitList.Sum(p => OrderUtils.isSplitePaymentSimple(p) ? p.AMOUNT - p.DISCOUNT_MONEY : 0);
                                            mpaid = paymentSplitList.Sum(p => p.AMOUNT);
                                        }

                                        // Point uses from approval-only rewards count as paid,
                                        // raising mpaid. They stay out of the four method buckets
                                        // that make up PAID.
                                        List<TReward> approvalOnlyRewards = RewardUtils.getApprovalOnlyReward(_dao, order.ORDER_NO);
                                        List<TReward> approvalOnlyRewardUses = RewardUtils.getApprovalOnlyRewardUse(approvalOnlyRewards);

                                        if ((approvalOnlyRewardUses?.Count ?? 0) > 0)
                                        {
                                            order.MPAIDPOINT = approvalOnlyRewardUses?.Sum(o => o.point) ?? 0;
                                            mpaid += order.MPAIDPOINT;
                                        }
                                        else
                                        {
                                            order.MPAIDPOINT = 0;
                                        }

                                        if (OrderUtils.isApprovalTypeCard(paymentConvert.Detail?.APPROVAL_TYPE))
                                        {
                                            order.MPAIDCARD += paymentConvert.Payment.tot_amt;
                                        }
                                        else if (OrderUtils.isApprovalTypeCash(paymentConvert.Detail?.APPROVAL_TYPE))
                                        {
                                            TReward reward = paymentConvert.Rewards?.Find(r => RewardUtils.isActionMinusOnPurchase(r.action));
                                            if (reward == null)
                                            {
                                                order.MPAIDCASH += paymentConvert.Payment.tot_amt;
                                            }
                                        }
                                        else if (OrderUtils.isApprovalTypeSimple(paymentConvert.Detail?.APPROVAL_TYPE))
                                        {
                                            order.MPAIDSIMPLE += paymentConvert.Payment.tot_amt;
                                        }
                                        else if (OrderUtils.isApprovalTypeFintech(paymentConvert.Detail?.APPROVAL_TYPE))
                                        {
                                            order.MPAIDFINTECH += paymentConvert.Payment.tot_amt;
                                        }

                                        // PAID is the sum of card, cash, fintech and simple
                                        // payments. Points are left out, so PAID can be lower than
                                        // mpaid.
                                        order.PAID = order.MPAIDCARD + order.MPAIDCASH + order.MPAIDFINTECH + order.MPAIDSIMPLE;
                                        mpaid += paymentConvert.Payment.tot_amt;
                                        // The payment status comes from the total paid against
                                        // order.AMOUNT. An exact match gives inComplete, any other
                                        // positive total gives inProcess, and zero or less gives
                                        // inBefore. Example: AMOUNT 20000, earlier splits 5000 and
                                        // this payment 15000 gives 20000, so inComplete; a total
                                        // of 25000 gives inProcess, because only an exact match
                                        // completes.
                                        if (mpaid == order.AMOUNT)
                                        {
                                            _dao.updateOrderPaymentStatus(order.ORDER_NO, "inComplete");
                                        }
                                        else if (mpaid > 0)
                                        {
                                            _dao.updateOrderPaymentStatus(order.ORDER_NO, "inProcess");
                                        }
                                        else
                                        {
                                            _dao.updateOrderPaymentStatus(order.ORDER_NO, "inBefore");
                                        }

                                        // Writes the recomputed totals to the order. If this
                                        // fails, the request fails with 300 and no split record is
                                        // created for this payment.
                                        if (_dao.UpdatePaymentInfoToOrder(order))
                                        {
                                            if (mpaid == order.AMOUNT)
                                            {
                                                // The split finish flag is set only when the amount
                                                // paid exactly equals the order amount.
                                                _dao.UpdatePaymentSplitFinishFlag(order, 1);
                                            }

                                            string paymentType = string.Empty;
                                            // -1 is the starting value;
                                            // GetLastPaymentSplitPaymentType can overwrite it
                                            // through ref. paymentType stays empty when the
                                            // approval type matches none of the four checks.
                                            int creditFee = -1;
                                            if (OrderUtils.isApprovalTypeCard(paymentConvert.Detail?.APPROVAL_TYPE))
                                            {
                                                paymentType = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "C", ref creditFee);
                                            }
                                            else if (OrderUtils.isApprovalTypeCash(paymentConvert.Detail?.APPROVAL_TYPE))
                                            {
                                                paymentType = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "S", ref creditFee);
                                            }
                                            else if (OrderUtils.isApprovalTypeFintech(paymentConvert.Detail?.APPROVAL_TYPE))
                                            {
                                                paymentType = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "F", ref creditFee);
                                            }
                                            else if (OrderUtils.isApprovalTypeSimple(paymentConvert.Detail?.APPROVAL_TYPE))
                                            {
                                                paymentType = CPaymentMgr.GetLastPaymentSplitPaymentType(_dao, order, PAYMENT_ID, "I", ref creditFee);
                                            }

                                            // The split is recorded per menu item, using the goods
                                            // list getShopOrder returned: item id, goods id, name
                                            // and total amount.
                                            List<PaymentSplitMenuData> paymentSplitMenuDatas = new List<PaymentSplitMenuData>();
                                            orderGoodsList?.ForEach(g => paymentSplitMenuDatas.Add(new PaymentSplitMenuData()
                                            {
                                                m_OrderItemId = g.ORDER_ITEM_ID,
                                                m_GoodsCode = g.GOODS_ID,
                                                m_GoodsName = g.NAME,
                                                m_Amount = g.TOTAL_AMOUNT
                                            }));

                                            // Describes the split just paid. The total is
                                            // order.PAYMENT, the amount still to receive is
                                            // PAYMENT minus the recomputed PAID, and the amount
                                            // paid now is this payment's tot_amt. Any
                                            // minus-on-purchase reward goes with it.
                                            CPaymentSplitData paymentSplitData = new CPaymentSplitData()
                                            {
                                                m_Dao = this._dao,
                                                m_DBOrder = order,
                                                m_eApprovalResult = QUADARIO.CydeNia.App.Payment.PAYMENT_TYPE.APPROVAL_NO_DEVICE,
                                                m_strTableName = string.Empty,
                                                m_iTotalAmount = order.PAYMENT,
                                                m_iReceiveAmount = order.PAYMENT - order.PAID,
                                                m_SplitList = paymentSplitList,
                                                m_eSplitType = EPaymentSplitType.MENU,
                                                m_iPaidAmount = paymentConvert.Payment.tot_amt,
                                                m_MenuDataList = paymentSplitMenuDatas,
                                                Reward = paymentConvert.Rewards?.Find(r => RewardUtils.isActionMinusOnPurchase(r.action))
                                            };
                                            // A fintech payment record is built from placeOrder
                                            // only when the resolved split type is fintech; for
                                            // other types null is passed.
                                            FinTechPayment finTechPayment = OrderUtils.isSplitePaymentFintech(paymentType) ? OrderUtils.convert(placeOrder, paymentConvert.Payment) : null;

                                            // InsertPaymentSplit returns the new split number,
                                            // which is stored on the split data so the cash entry
                                            // below can refer to it.
                                            paymentSplitData.m_iPaymentSplitNo = CPaymentMgr.InsertPaymentSplit(_dao, order, paymentSplitData, paymentType, PAYMENT_ID, creditFee, finTechPayment);

                                            // A cash split with a positive paid amount is also
                                            // registered in the vault-cash records. The split
                                            // number goes into a JSON item so the cash entry can
                                            // be traced back to this split.
                                            if (OrderUtils.isSplitePaymentCash(paymentType))
                                            {
                                                int cash = paymentSplitData.m_iPaidAmount;
                                                if (cash > 0)
                                                {
                                                    VaultCashRawItem item = new VaultCashRawItem()
                                                    {
                                                        type = "분할결제",
                                                        valueInt = paymentSplitData.m_iPaymentSplitNo
                                                    };
                                                    VaultCashUtils.addCashSalesRegistration(_dao, cash, order?.SALES_DATE, GlobalValue.Employee, order.ORDER_NO, VaultCashRawItem.toJson(item));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            message = $"오더탭 주문 {order.ORDER_NO}-(결제 정보를 저장 할 수 없습니다.)";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                        }

                        // The order sound plays after either order-tab path completes.
                        SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                    }
                }
                else if (orderType == OrderType.Kiosk)
                {
                    // Kiosk-type orders apply the same required-field and duplicate checks as
                    // kiosk-sourced Shop orders. Here a duplicate is also logged as an error.
                    string message;
                    if (string.IsNullOrEmpty(placeOrder.order_no))
                    {
                        string noMessage = "주문 번호를 확인 할 수 없습니다.(-2)";
                        Log.Error(noMessage);
                        ToastsManager.toastsWarning("주문 접수 서버 : " + noMessage, 10000);
                        return Response.createResponsePlaceOrder(request, null, 400, noMessage);
                    }

                    if (string.IsNullOrEmpty(placeOrder.order_waiting_no))
                    {
                        string waitingMessage = "주문 대기번호를 확인 할 수 없습니다.(-2)";
                        Log.Error(waitingMessage);
                        ToastsManager.toastsWarning("주문 접수 서버 : " + waitingMessage, 10000);
                        return Response.createResponsePlaceOrder(request, null, 400, waitingMessage);
                    }

                    // KIOSK list mode is set before the duplicate check, so it is reported even
                    // when the order is rejected as a duplicate.
                    myBellMode = ORDER_LIST_MODE.KIOSK;
                    Order existOrder = OrderUtils.getOrder(_dao, placeOrder.order_no);
                    if (existOrder != null)
                    {
                        message = "이미 등록된 주문입니다.\r\n주문번호 : " + placeOrder.order_no;
                        Log.Error(message);
                        ToastsManager.toastsInformation(message, 5000);
                        return ignoreExist
                            ? Response.createResponsePlaceOrder(request, new List<PlaceOrderSimpleData> { OrderUtils.convertToPlaceOrderSimpleData(existOrder.ORDER_NO_SUB, existOrder.ORDER_NO, existOrder.ORDER_NO, "inPlaced") }, 200, "주문접수 성공")
                            : Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    // Unlike the Shop-kiosk branch, a build failure here also shows an error toast
                    // before answering 300.
                    if (OrderUtils.getOrderServerOrder(_dao, request, placeOrder, out order, out List<OrderServerPaymentConvert> outPaymentList, out message) < 0)
                    {
                        ToastsManager.toastsError(message, 10000);
                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    if (order == null)
                    {
                        message = "주문정보를 생성할 수 없습니다.";
                        ToastsManager.toastsError(message, 10000);
                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    if (OrderUtils.isTogoOrder(order))
                    {
                        myBellMode = ORDER_LIST_MODE.TOGO;
                    }

                    if (Settings.Data.operation_management.use_sort_order_goods)
                    {
                        OrderUtils.sortOrderGoods(ref order);
                    }

                    if (Settings.Data.operation_management.use_sort_order_goods_option)
                    {
                        OrderUtils.sortOrderGoodsOption(ref order);
                    }

                    // Always a new insert. Right after it, the payment info carried on the built
                    // order is written, before any goods are saved.
                    if (!_dao.SaveOrderInfor(ref order, false))
                    {
                        message = "키오스크 주문을 생성할 수 없습니다.";
                        ToastsManager.toastsError(message, 10000);
                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    if (!_dao.UpdatePaymentInfoToOrder(order))
                    {
                        message = "키오스크 주문의 결제 정보를 저장할 수 없습니다.";
                        ToastsManager.toastsError(message, 10000);
                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    // Goods are saved line by line with the new ORDER_NO. The first failure
                    // returns 300.
                    foreach (V2OrderGoods orderGood in order.OrderGoodsList)
                    {
                        if (orderGood != null)
                        {
                            orderGood.ORDER_NO = order.ORDER_NO;
                            int result = _dao.V2SaveOrderGoods(orderGood);
                            if (result < 0)
                            {
                                message = $"주문 상품 {orderGood.DISPLAY_ORDER}-({orderGood.NAME})을 저장 할 수 없습니다.({result})";
                                ToastsManager.toastsError(message, 10000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }
                        }
                    }

                    foreach (V2OrderGoods orderGoods in order.OrderGoodsList)
                    {
                        if (order != null)
                        {
                            int result = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                            if (result < 0)
                            {
                                message = $"주문 상품 {orderGoods.DISPLAY_ORDER}-({orderGoods.NAME}) 이력을 저장 할 수 없습니다.({result})";
                                ToastsManager.toastsError(message, 10000);
                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }
                        }
                    }

                    // Payment details, rewards and cash receipts are stored exactly as in the
                    // kiosk-sourced Shop branch.
                    if ((outPaymentList?.Count ?? 0) > 0)
                    {
                        foreach (OrderServerPaymentConvert outPayment in outPaymentList)
                        {
                            if (outPayment?.Detail != null)
                            {
                                bool ok = _dao.InsertPaymentDetailOutPaymentId(outPayment.Detail, out string PAYMENT_ID);
                                if (!ok)
                                {
                                    message = $"키오스크 주문 {order.ORDER_NO}-(결제 정보를 저장 할 수 없습니다.)";
                                    ToastsManager.toastsError(message, 10000);
                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                outPayment.Rewards?.ForEach(r =>
                                {
                                    r.payment_id = PAYMENT_ID;
                                    _dao.insertReward(r);
                                });

                                if (outPayment.IssueCash != null)
                                {
                                    PaymentDetail paymentDetail = _dao.getPaymentDetail(PAYMENT_ID);
                                    if (paymentDetail != null)
                                    {
                                        outPayment.IssueCash.PAYMENT_ID = paymentDetail.PAYMENT_ID;
                                        ok = _dao.InsertIssueCashReceipt(outPayment.IssueCash);
                                        if (!ok)
                                        {
                                            message = $"키오스크 주문 {order.ORDER_NO}-(현금 영수증 정보를 저장 할 수 없습니다.)";
                                            ToastsManager.toastsError(message, 10000);
                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This is the only branch that clears callJsonPrinted before sendPlacedOrder
                    // receives it.
                    callJsonPrinted = false;
                    SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                }
                else if (orderType == OrderType.DELIVERY)
                {
                    // Delivery orders are rejected with 300 and nothing is saved, though the
                    // DELIVERY list mode is still reported to the caller.
                    myBellMode = ORDER_LIST_MODE.DELIVERY;
                    return Response.createResponsePlaceOrder(request, null, 300, "배달 주문은 지원하지 않습니다.");
                }

                // The UI thread is busy running this method, so the Invoke from the worker task
                // cannot run until that thread is free. Printing and the modal popup are therefore
                // queued rather than holding up the response built below.
                System.Threading.Tasks.Task.Run(() =>
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        if (print)
                        {
                            // The receipt is printed with isChangeOrder, so printing can tell a
                            // new order apart from a changed one.
                            PrintUtils.printShopReceipt(_dao, order, isChangeOrder);
                        }

                        // When enabled, the order is converted to the delivery-app view model and
                        // shown modally over the main form.
                        if (Settings.UseShowOrderReceive)
                        {
                            var deliveryOrder = OrderServerOrderManager.convertDeliveryAppOrder(request, placeOrder);
                            var orderPOP = new FormOrderAppInfomation(deliveryOrder, order.ORDER_NO, Settings.DefaultDeliveryAgencyUsePreviewFee);
                            orderPOP.ShowDialog(this);
                        }
                    }));
                });

                // Records the order for the call/number display. Pure delivery orders are left out
                // unless call texting for delivery is turned on.
                if (Settings.UseDidCallHistory)
                {
                    bool addHistory = true;
                    if (OrderUtils.isPureDeliveryOrder(order) && !Settings.UseCallTextingDelivery)
                    {
                        addHistory = false;
                    }

                    if (addHistory)
                    {
                        // The displayed main number is ORDER_NO_SUB when present and ORDER_NO
                        // otherwise. The three statuses are derived from the inPreparing state.
                        string orderNoMain = string.IsNullOrEmpty(order.ORDER_NO_SUB) ? order.ORDER_NO : order.ORDER_NO_SUB;
                        OrderUtils.getOrderNumberStatus("inPreparing", order, out string COOKING_STATUS, out string SERVING_STATUS, out string NUMBER_STATUS);
                        _dao.saveTDidCall(GlobalValue.SalesDate, order.ORDER_NO, orderNoMain, order.ORDER_WAITING_NO, DateTimeUtils.getDisplayTime(order.ORDER_DATE), COOKING_STATUS, SERVING_STATUS, NUMBER_STATUS);
                    }
                }

                // Runs synchronously, after the saves above, with the change flag and the
                // callJsonPrinted flag decided by the branch.
                OrderUtils.sendPlacedOrder(_dao, order, isChangeOrder, callJsonPrinted);

                // A receipt request runs on a background task. Its exceptions are only logged, so
                // they cannot change the response.
                if (placeOrder.request_receipt)
                {
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        try
                        {
                            MainFormEvents.RequestReceipt(order.ORDER_NO, placeOrder.order_id, placeOrder.order_no);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    });
                }

                // The success response carries the server's order_id, the local ORDER_NO twice and
                // the waiting number, all with state inPlaced.
                return Response.createResponsePlaceOrder(request, new List<PlaceOrderSimpleData> { OrderUtils.convertToPlaceOrderSimpleData(placeOrder.order_id, order.ORDER_NO, order.ORDER_NO, order.ORDER_WAITING_NO, "inPlaced") }, 200, "주문접수 성공");
            }
            catch (Exception ex)
            {
                // Any exception is logged, shown as a 10 second error toast and answered with 500
                // and the exception message. myBellMode keeps whatever value it had when the
                // exception was thrown.
                Log.Error("OrderServer", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponsePlaceOrder(request, null, 500, ex.Message);
            }
        }
        #endregion
    }
}
