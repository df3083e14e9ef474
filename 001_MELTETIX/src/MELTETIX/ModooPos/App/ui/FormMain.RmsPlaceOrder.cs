/*
 * Receives a place-order request relayed by an order server, stores it as a local order and
 * answers with a Response code: 200 accepted, 300 refused, 400 missing data, 500 exception. The
 * call is first moved onto the UI thread. The order type and the request's product code then pick
 * a save path that writes the order header, goods and goods history through _dao, and for kiosk
 * and takeout orders also payments, rewards and cash-receipt data. After saving, printing is
 * queued, the placed order is reported, and relay orders are confirmed with their relay store. The
 * out value names the order list the order belongs to.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using IBatisNet.DataMapper;
using Ionic.Zip;
using Microsoft.Win32;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.orderRelay.general.model;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.popup;
using Newtonsoft.Json;
using TR.MybellSocket.Core;
using TR.MybellSocket.Core.Common;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.V2.Model;
using Encoding = System.Text.Encoding;
using Request = MELTETIX.ModooPos.App.model.orderServer.Request;
using Response = MELTETIX.ModooPos.App.model.orderServer.Response;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// class FormMain
    /// 창 : 주방결제시스템의 메인화면을 운영
    /// </summary>

    public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        /// <summary>
        /// Every early exit returns a Response at once, so no later step runs after a refusal.
        /// ignoreExist decides how an already stored kiosk or takeout order number is answered: 200
        /// with a summary of the stored order, or 300 with a duplicate message. myBellMode is set
        /// once the order type is known and may be refined later. For example, an in-shop kiosk
        /// order starts as SHOP, becomes KIOSK once its numbers are checked, and becomes TOGO if
        /// isTogoOrder agrees.
        /// </summary>
        public Response onRmsPlaceOrder(Request request, PlaceOrderData placeOrder, bool ignoreExist, out ORDER_LIST_MODE? myBellMode)
        {
            // Assigned first so the out parameter is set on every return path, including the
            // null-payload and test-print exits, where it stays null.
            myBellMode = null;

            try
            {
                // A call from another thread is re-run through Invoke on the form's thread,
                // because the body shows toasts, plays sounds, opens dialogs and reads form state.
                // An out parameter cannot be passed through Invoke directly, so it travels in the
                // fourth slot of args.
                if (InvokeRequired)
                {
                    object[] args = { request, placeOrder, ignoreExist, null };
                    var res = Invoke(new onRmsPlaceOrderDelegate(onRmsPlaceOrder), args) as Response;
                    // After Invoke, args[3] holds the value the inner call wrote. A null there
                    // means the inner call exited before choosing a mode, and it is turned into
                    // NONE. A marshalled caller therefore sees NONE where a direct caller would
                    // see null.
                    myBellMode = args[3] == null ? ORDER_LIST_MODE.NONE : (ORDER_LIST_MODE)args[3];
                    return res;
                }

                // A missing payload is answered with 400 and a warning toast, and nothing is
                // stored.
                if (placeOrder == null)
                {
                    Log.Error("RMS : 주문 정보를 확인 할 수 없습니다.(-1)");
                    App.common.ToastsManager.toastsWarning("RMS : 주문 정보를 확인 할 수 없습니다.(-1)");
                    return Response.createResponsePlaceOrder(request, null, 400, "주문 정보를 확인 할 수 없습니다.(-1)");
                }
                else if (placeOrder.test_print)
                {
                    // A test print stores nothing. It shows a toast naming the sender, prints a
                    // two-line slip and answers 200, so the sender can check that the link works.
                    App.common.ToastsManager.toastsInformation(string.Format("{0} 테스트 인쇄 확인 하였습니다.\r\n{0} 연동이 정상적으로 연결 되었습니다.", placeOrder.name), 5000);
                    Program.testPrint("모두의포스", new List<string>() { string.Format("{0} 테스트 인쇄 확인 하였습니다.", placeOrder.name), string.Format("{0} 연동이 정상적으로 연결 되었습니다.", placeOrder.name) });
                    return Response.createResponsePlaceOrder(request, null, 200, "테스트 인쇄 확인");
                }
                // The receive sound plays for every real order before its type is checked, so it
                // also sounds for delivery orders that are refused just below.
                SoundManager.playSoundOrderReceive(true);

                // order stays null until a branch builds it. The shared tail after the branches
                // relies on this to refuse requests that no branch handled.
                Order order = null;
                // Set only on the order_tab and rms_server paths, when the table already has an
                // open order. It is later passed to receipt printing and to sendPlacedOrder.
                bool isChangeOrder = false;

                // Stays true on every path except takeout, which clears it near its end. The value
                // is only used by sendPlacedOrder.
                bool isPlaced = true;

                // getOrderType classifies the payload. DELIVERY, INSHOP and TOGO have branches
                // below; any other value goes straight to the shared tail with order still null.
                DeliveryAppOrderPaper.OrderType orderType = orderServer.OrderServerOrderManager.getOrderType(placeOrder);

                if (orderType == DeliveryAppOrderPaper.OrderType.DELIVERY)
                {
                    // Delivery orders are refused with 300, but the mode is still reported as
                    // DELIVERY so the caller knows which list the request concerned.
                    myBellMode = ORDER_LIST_MODE.DELIVERY;

                    return Response.createResponsePlaceOrder(request, null, 300, "지원하지 않는 주문 형식입니다.");
                }
                if (orderType == DeliveryAppOrderPaper.OrderType.INSHOP)
                {
                    // In-shop orders start in the SHOP list; the kiosk path below replaces this
                    // value.
                    myBellMode = ORDER_LIST_MODE.SHOP;
                    string message;

                    // For in-shop orders, request.from_product_code picks the path through a
                    // case-sensitive comparison. A code other than the three compared here saves
                    // nothing and leaves order null.
                    if (string.Compare(request.from_product_code, "order_kiosk") == 0)
                    {
                        // Kiosk orders need both an order number and a waiting number. If either
                        // is missing, the request gets 400 and nothing is stored.
                        if (string.IsNullOrEmpty(placeOrder.order_no))
                        {
                            string message1 = "주문 번호를 확인 할 수 없습니다.(-2)";
                            Log.Error(message1);
                            App.common.ToastsManager.toastsWarning("주문 접수 서버 : " + message1);

                            return Response.createResponsePlaceOrder(request, null, 400, message1);
                        }
                        else if (string.IsNullOrEmpty(placeOrder.order_waiting_no))
                        {
                            string message1 = "주문 대기번호를 확인 할 수 없습니다.(-2)";
                            Log.Error(message1);
                            App.common.ToastsManager.toastsWarning("주문 접수 서버 : " + message1);

                            return Response.createResponsePlaceOrder(request, null, 400, message1);
                        }

                        // The mode changes to KIOSK only after both numbers have passed the check.
                        myBellMode = ORDER_LIST_MODE.KIOSK;

                        // The order number is the duplicate key, so a resent order already in the
                        // database is not stored twice. With ignoreExist, the sender gets 200 and
                        // a one-item summary built from the stored order and marked "inPlaced".
                        // Otherwise it gets 300 with the duplicate message.
                        var nOrder = App.common.OrderUtils.getOrder(_dao, placeOrder.order_no);
                        if (nOrder != null)
                        {
                            message = string.Format("이미 등록된 주문입니다.\r\n주문번호 : {0}", placeOrder.order_no);
                            App.common.ToastsManager.toastsInformation(message, 5000);
                            return ignoreExist ? Response.createResponsePlaceOrder(request, new List<PlaceOrderSimpleData>() { App.common.OrderUtils.convertToPlaceOrderSimpleData(nOrder.ORDER_NO_SUB, nOrder.ORDER_NO, nOrder.ORDER_NO, "inPlaced") }, 200, "주문접수 성공") : Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // getOrderServerOrder builds the Order and a list of pending payment
                        // records from the payload. A negative return refuses the request with the
                        // message it supplies.
                        if (App.common.OrderUtils.getOrderServerOrder(_dao, request, placeOrder, out order, out List<OrderServerPaymentConvert> pendingList, out message) < 0)
                        {
                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // Optional sorting of goods and of their options is done in memory before
                        // anything is saved, so the stored display order follows the settings.
                        if (Settings.Data.operation_management.use_sort_order_goods)
                        {
                            App.common.OrderUtils.sortOrderGoods(ref order);
                        }
                        if (Settings.Data.operation_management.use_sort_order_goods_option)
                        {
                            App.common.OrderUtils.sortOrderGoodsOption(ref order);
                        }

                        if (order == null)
                        {
                            return Response.createResponsePlaceOrder(request, null, 300, "주문정보를 생성할 수 없습니다.");
                        }

                        if (order == null)
                        {
                            message = "주문정보를 생성할 수 없습니다.";
                            App.common.ToastsManager.toastsError(message, 10000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                        // Kiosk in-shop orders that isTogoOrder marks as takeout are reported in
                        // the TOGO list instead of KIOSK.
                        if (App.common.OrderUtils.isTogoOrder(order))
                        {
                            myBellMode = ORDER_LIST_MODE.TOGO;
                        }

                        // The header is saved first. order is passed by ref, and its ORDER_NO is
                        // read only afterwards, so each goods row is stamped with the number the
                        // header save left on the order.
                        if (!_dao.SaveOrderInfor(ref order))
                        {
                            message = "주문을 생성할 수 없습니다.";
                            App.common.ToastsManager.toastsError(message, 10000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                        foreach (var goods in order.OrderGoodsList)
                        {
                            if (goods == null)
                            {
                                continue;
                            }

                            goods.ORDER_NO = order.ORDER_NO;

                            // Goods are saved one at a time. A negative sequence stops the request
                            // with 300, and the message names the item's display order and name.
                            int goodsSequence = _dao.V2SaveOrderGoods(goods);
                            if (goodsSequence < 0)
                            {
                                message = string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, goodsSequence);
                                App.common.ToastsManager.toastsError(message, 10000);

                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }
                        }

                        // Each goods row then gets a history entry. New orders use modify number
                        // 1, while changed table orders ask for the next number. A negative result
                        // stops the request with 300.
                        foreach (var goods in order.OrderGoodsList)
                        {
                            if (order == null)
                            {
                                continue;
                            }

                            int historySeq = _dao.V2InsertOrderGoodsHistory(goods, 1);
                            if (historySeq < 0)
                            {
                                message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, historySeq);
                                App.common.ToastsManager.toastsError(message, 10000);

                                return Response.createResponsePlaceOrder(request, null, 300, message);
                            }
                        }

                        // Payments are saved only after the goods. Each pending entry that has a
                        // Detail is inserted and yields a generated PAYMENT_ID, which links that
                        // entry's rewards and cash-receipt data. Entries without a Detail are
                        // skipped.
                        if (pendingList?.Count > 0)
                        {
                            foreach (var pending in pendingList)
                            {
                                if (pending?.Detail != null)
                                {
                                    bool status = _dao.InsertPaymentDetailOutPaymentId(pending.Detail, out string PAYMENT_ID);
                                    if (!status)
                                    {
                                        message = string.Format("주문 {0}-(결제 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                        App.common.ToastsManager.toastsError(message, 10000);

                                        return Response.createResponsePlaceOrder(request, null, 300, message);
                                    }

                                    // Rewards are stamped with the new payment id and inserted.
                                    // Their results are not checked, so a reward insert never
                                    // stops the order.
                                    pending.Rewards?.ForEach(r =>
                                    {
                                        r.payment_id = PAYMENT_ID;
                                        _dao.insertReward(r);
                                    });

                                    //현금 영수증 정보
                                    if (pending.IssueCash != null)
                                    {
                                        // The payment row is read back by PAYMENT_ID and its id
                                        // copied onto the cash-receipt record. If the read returns
                                        // nothing, the receipt is skipped without an error. A
                                        // failed receipt insert refuses the request with 300.
                                        var p = _dao.getPaymentDetail(PAYMENT_ID);
                                        if (p != null)
                                        {
                                            pending.IssueCash.PAYMENT_ID = p.PAYMENT_ID;
                                            var result = _dao.InsertIssueCashReceipt(pending.IssueCash);
                                            if (!result)
                                            {
                                                message = string.Format("키오스크 주문 {0}-(현금 영수증 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                                App.common.ToastsManager.toastsError(message, 10000);

                                                return Response.createResponsePlaceOrder(request, null, 300, message);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The order sound plays only after every save on this path has succeeded.
                        SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                    }
                    else if (string.Compare(request.from_product_code, "order_tab") == 0)
                    {
                        // Order-tab orders are keyed by table. An open order on
                        // request.from_table_id for the current sales date turns this request into
                        // a change of that order.
                        Order sOrder = _dao.getOnSaleShopOrder(request.from_table_id, GlobalValue.SalesDate);

                        isChangeOrder = sOrder != null;

                        // The stored goods are captured before anything is rewritten. They are
                        // compared later with the rebuilt list to decide which items get change
                        // history.
                        var beforeGoodsList = isChangeOrder ? _dao.V2SelectOrderGoods(sOrder) : null;

                        // getShopOrder builds the order from the request and the open order, if
                        // there is one. pendingList and nOrderGoodsList are filled by the call but
                        // not read on this path, so no payments are stored for table orders here.
                        if (App.common.OrderUtils.getShopOrder(_dao, sOrder, request, placeOrder, out order, out List<OrderServerPaymentConvert> pendingList, out List<V2OrderGoods> nOrderGoodsList, out message) < 0)
                        {
                            App.common.ToastsManager.toastsInformation(message, 5000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        if (order == null)
                        {
                            message = "주문정보를 생성할 수 없습니다.";
                            App.common.ToastsManager.toastsInformation(message, 5000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        if (Settings.Data.operation_management.use_sort_order_goods)
                        {
                            App.common.OrderUtils.sortOrderGoods(ref order);
                        }
                        if (Settings.Data.operation_management.use_sort_order_goods_option)
                        {
                            App.common.OrderUtils.sortOrderGoodsOption(ref order);
                        }

                        // For a changed order the existing detail rows are deleted and then
                        // rewritten in full from the rebuilt order. If the header save fails, the
                        // request is refused with a 300.
                        if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                        {
                            if (isChangeOrder)
                            {
                                // On a change, the reset runs after the header save and before any
                                // goods are written. A negative count refuses the request with
                                // 300, and no goods are saved.
                                int resultCnt = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                if (resultCnt < 0)
                                {
                                    message = "기존 주문 정보를 제거 할 수 없습니다.";
                                    App.common.ToastsManager.toastsError(message, 10000);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }

                            // Both the goods and their options get the header's ORDER_NO here,
                            // because the whole list is saved in one call below instead of item by
                            // item.
                            foreach (var goods in order.OrderGoodsList)
                            {
                                if (goods == null)
                                {
                                    continue;
                                }
                                goods.ORDER_NO = order.ORDER_NO;

                                goods.options?.ForEach(o =>
                                {
                                    o.ORDER_NO = order.ORDER_NO;
                                });
                            }

                            {
                                // The entire goods list is written in one call. A negative result
                                // refuses the request with 300, and the message names the order
                                // number.
                                int goodsSequence = _dao.V2SaveOrderGoods(order.OrderGoodsList, LIMIT_WARNING_SALES_CLOSE_DAY, LIMIT_WARNING_SALES_CLOSE_DAY);
                                if (goodsSequence < 0)
                                {
                                    message = string.Format("{0} 주문 상품을 저장 할 수 없습니다.({1})", order.ORDER_NO, goodsSequence);
                                    App.common.ToastsManager.toastsError(message, 10000);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                if (isChangeOrder)
                                {
                                    // For a change, only the goods that V2GetChangeOrderGoods
                                    // reports as different between the captured list and the
                                    // rebuilt list get history rows. All of them share one new
                                    // modify number, so one request forms one history step.
                                    var nGoodsList = OrderManager.V2GetChangeOrderGoods(beforeGoodsList, order.OrderGoodsList);

                                    int historySeq = _dao.V2GetNextOrderDetailHistoryModifyNo(order.ORDER_NO);

                                    foreach (var goods in nGoodsList)
                                    {
                                        if (goods == null)
                                        {
                                            continue;
                                        }

                                        int hitoryCnt = _dao.V2InsertOrderGoodsHistory(goods, historySeq);
                                        if (hitoryCnt < 0)
                                        {
                                            message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, hitoryCnt);
                                            App.common.ToastsManager.toastsError(message, 10000);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                                else
                                {
                                    // A new table order records every item under modify number 1,
                                    // the same number the kiosk and takeout paths use.
                                    foreach (var goods in order.OrderGoodsList)
                                    {
                                        if (goods == null)
                                        {
                                            continue;
                                        }

                                        int hitoryCnt = _dao.V2InsertOrderGoodsHistory(goods, 1);
                                        if (hitoryCnt < 0)
                                        {
                                            message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, hitoryCnt);
                                            App.common.ToastsManager.toastsError(message, 10000);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            message = "주문을 생성할 수 없습니다.";
                            App.common.ToastsManager.toastsError(message, 10000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        // The sound plays only after the header, goods and history have all been
                        // saved.
                        SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                    }
                    else if (string.Compare(request.from_product_code, "rms_server") == 0)
                    {
                        // The rms_server path takes the same steps as order_tab: look up the open
                        // order by table, rebuild and sort, save the header, reset details on a
                        // change, bulk-save the goods, then write history.
                        Order sOrder = _dao.getOnSaleShopOrder(request.from_table_id, GlobalValue.SalesDate);

                        isChangeOrder = sOrder != null;

                        var beforeGoodsList = isChangeOrder ? _dao.V2SelectOrderGoods(sOrder) : null;

                        if (App.common.OrderUtils.getShopOrder(_dao, sOrder, request, placeOrder, out order, out List<OrderServerPaymentConvert> pendingList, out List<V2OrderGoods> nOrderGoodsList, out message) < 0)
                        {
                            App.common.ToastsManager.toastsInformation(message, 5000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        if (order == null)
                        {
                            message = "주문정보를 생성할 수 없습니다.";
                            App.common.ToastsManager.toastsInformation(message, 5000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        if (Settings.Data.operation_management.use_sort_order_goods)
                        {
                            App.common.OrderUtils.sortOrderGoods(ref order);
                        }
                        if (Settings.Data.operation_management.use_sort_order_goods_option)
                        {
                            App.common.OrderUtils.sortOrderGoodsOption(ref order);
                        }

                        // As on the order_tab path, a failed header save refuses with 300 and none
                        // of the detail steps run.
                        if (_dao.SaveOrderInfor(ref order, isChangeOrder))
                        {
                            if (isChangeOrder)
                            {
                                int resultCnt = _dao.V2ResetOrderDetailByOrderNo(order.ORDER_NO);
                                if (resultCnt < 0)
                                {
                                    message = "기존 주문 정보를 제거 할 수 없습니다.";
                                    App.common.ToastsManager.toastsError(message, 10000);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }
                            }

                            foreach (var goods in order.OrderGoodsList)
                            {
                                if (goods == null)
                                {
                                    continue;
                                }
                                goods.ORDER_NO = order.ORDER_NO;

                                goods.options?.ForEach(o =>
                                {
                                    o.ORDER_NO = order.ORDER_NO;
                                });
                            }

                            {
                                int goodsSequence = _dao.V2SaveOrderGoods(order.OrderGoodsList, LIMIT_WARNING_SALES_CLOSE_DAY, LIMIT_WARNING_SALES_CLOSE_DAY);
                                if (goodsSequence < 0)
                                {
                                    message = string.Format("{0} 주문 상품을 저장 할 수 없습니다.({1})", order.ORDER_NO, goodsSequence);
                                    App.common.ToastsManager.toastsError(message, 10000);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                if (isChangeOrder)
                                {
                                    // As for order_tab, only changed goods get history rows, all
                                    // under one freshly fetched modify number.
                                    var nGoodsList = OrderManager.V2GetChangeOrderGoods(beforeGoodsList, order.OrderGoodsList);

                                    int historySeq = _dao.V2GetNextOrderDetailHistoryModifyNo(order.ORDER_NO);

                                    foreach (var goods in nGoodsList)
                                    {
                                        if (goods == null)
                                        {
                                            continue;
                                        }

                                        int hitoryCnt = _dao.V2InsertOrderGoodsHistory(goods, historySeq);
                                        if (hitoryCnt < 0)
                                        {
                                            message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, hitoryCnt);
                                            App.common.ToastsManager.toastsError(message, 10000);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (var goods in order.OrderGoodsList)
                                    {
                                        if (goods == null)
                                        {
                                            continue;
                                        }

                                        int hitoryCnt = _dao.V2InsertOrderGoodsHistory(goods, 1);
                                        if (hitoryCnt < 0)
                                        {
                                            message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, hitoryCnt);
                                            App.common.ToastsManager.toastsError(message, 10000);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            message = "주문을 생성할 수 없습니다.";
                            App.common.ToastsManager.toastsError(message, 10000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }

                        SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                    }
                }
                else if (orderType == DeliveryAppOrderPaper.OrderType.TOGO)        // 포장 주문
                {
                    // Takeout orders follow the kiosk steps without checking the product code:
                    // both numbers are required, duplicates are checked by order number, then the
                    // order is built, the header saved, goods saved one by one with history at 1,
                    // and finally payments, rewards and cash receipts are stored.
                    string message;

                    if (string.IsNullOrEmpty(placeOrder.order_no))
                    {
                        string message1 = "주문 번호를 확인 할 수 없습니다.(-2)";
                        Log.Error(message1);
                        App.common.ToastsManager.toastsWarning("주문 접수 서버 : " + message1);

                        return Response.createResponsePlaceOrder(request, null, 400, message1);
                    }
                    else if (string.IsNullOrEmpty(placeOrder.order_waiting_no))
                    {
                        string message1 = "주문 대기번호를 확인 할 수 없습니다.(-2)";
                        Log.Error(message1);
                        App.common.ToastsManager.toastsWarning("주문 접수 서버 : " + message1);

                        return Response.createResponsePlaceOrder(request, null, 400, message1);
                    }

                    // The mode starts as KIOSK and becomes TOGO below when isTogoOrder agrees.
                    // Here that check runs before sorting, unlike on the in-shop kiosk path.
                    myBellMode = ORDER_LIST_MODE.KIOSK;

                    var nOrder = App.common.OrderUtils.getOrder(_dao, placeOrder.order_no);
                    if (nOrder != null)
                    {
                        message = string.Format("이미 등록된 주문입니다.\r\n주문번호 : {0}", placeOrder.order_no);
                        Log.Error(message);
                        App.common.ToastsManager.toastsInformation(message, 5000);
                        return ignoreExist ? Response.createResponsePlaceOrder(request, new List<PlaceOrderSimpleData>() { App.common.OrderUtils.convertToPlaceOrderSimpleData(nOrder.ORDER_NO_SUB, nOrder.ORDER_NO, nOrder.ORDER_NO, "inPlaced") }, 200, "주문접수 성공") : Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    // Unlike on the in-shop kiosk path, a build failure here also shows an error
                    // toast before the 300.
                    if (App.common.OrderUtils.getOrderServerOrder(_dao, request, placeOrder, out order, out List<OrderServerPaymentConvert> pendingList, out message) < 0)
                    {
                        App.common.ToastsManager.toastsError(message, 10000);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    if (order == null)
                    {
                        message = "주문정보를 생성할 수 없습니다.";

                        App.common.ToastsManager.toastsError(message, 10000);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }
                    
                    if (App.common.OrderUtils.isTogoOrder(order))
                    {
                        myBellMode = ORDER_LIST_MODE.TOGO;
                    }

                    if (Settings.Data.operation_management.use_sort_order_goods)
                    {
                        App.common.OrderUtils.sortOrderGoods(ref order);
                    }
                    if (Settings.Data.operation_management.use_sort_order_goods_option)
                    {
                        App.common.OrderUtils.sortOrderGoodsOption(ref order);

                    }

                    // The header save must succeed before any goods are stamped with the ORDER_NO
                    // it leaves on the order.
                    if (!_dao.SaveOrderInfor(ref order))
                    {
                        message = "키오스크 주문을 생성할 수 없습니다.";
                        App.common.ToastsManager.toastsError(message, 10000);

                        return Response.createResponsePlaceOrder(request, null, 300, message);
                    }

                    foreach (var goods in order.OrderGoodsList)
                    {
                        if (goods == null)
                        {
                            continue;
                        }

                        goods.ORDER_NO = order.ORDER_NO;

                        int goodsSequence = _dao.V2SaveOrderGoods(goods);
                        if (goodsSequence < 0)
                        {
                            message = string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, goodsSequence);
                            App.common.ToastsManager.toastsError(message, 10000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                    }

                    foreach (var goods in order.OrderGoodsList)
                    {
                        if (order == null)
                        {
                            continue;
                        }

                        int historySeq = _dao.V2InsertOrderGoodsHistory(goods, 1);
                        if (historySeq < 0)
                        {
                            message = string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, historySeq);
                            App.common.ToastsManager.toastsError(message, 10000);

                            return Response.createResponsePlaceOrder(request, null, 300, message);
                        }
                    }

                    if (pendingList?.Count > 0)
                    {
                        foreach (var pending in pendingList)
                        {
                            if (pending?.Detail != null)
                            {
                                // Same payment sequence as on the in-shop kiosk path: the new
                                // PAYMENT_ID links this entry's rewards and its cash receipt.
                                bool status = _dao.InsertPaymentDetailOutPaymentId(pending.Detail, out string PAYMENT_ID);
                                if (!status)
                                {
                                    message = string.Format("키오스크 주문 {0}-(결제 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                    App.common.ToastsManager.toastsError(message, 10000);

                                    return Response.createResponsePlaceOrder(request, null, 300, message);
                                }

                                pending.Rewards?.ForEach(r =>
                                {
                                    r.payment_id = PAYMENT_ID;
                                    _dao.insertReward(r);
                                });

                                //현금 영수증 정보
                                if (pending.IssueCash != null)
                                {
                                    var p = _dao.getPaymentDetail(PAYMENT_ID);
                                    if (p != null)
                                    {
                                        pending.IssueCash.PAYMENT_ID = p.PAYMENT_ID;
                                        var result = _dao.InsertIssueCashReceipt(pending.IssueCash);
                                        if (!result)
                                        {
                                            message = string.Format("키오스크 주문 {0}-(현금 영수증 정보를 저장 할 수 없습니다.)", order.ORDER_NO);
                                            App.common.ToastsManager.toastsError(message, 10000);

                                            return Response.createResponsePlaceOrder(request, null, 300, message);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only takeout orders reach sendPlacedOrder with isPlaced set to false.
                    isPlaced = false;

                    SoundManager.playSoundOrder(order, Settings.UsePlaySoundPlaceOrder);
                }

                // Printing and the optional order-information dialog start on a pool thread that
                // invokes back onto the UI thread. While this method runs on the UI thread, that
                // work cannot begin, so the Response is returned without waiting for printing or
                // for the dialog to close.
                System.Threading.Tasks.Task.Run(
                    () =>
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            // The receipt is printed from the saved order. When
                            // UseShowOrderReceive is set, the payload is converted again and shown
                            // modally in FormOrderAppInfomation together with the saved ORDER_NO.
                            PrintUtils.printShopReceipt(_dao, order, isChangeOrder);
                            if (Settings.UseShowOrderReceive)
                            {
                                var deliveryAppOrder = orderServer.OrderServerOrderManager.convertDeliveryAppOrder(request, placeOrder);
                                var formAppOrder = new FormOrderAppInfomation(deliveryAppOrder, order.ORDER_NO, Settings.DefaultDeliveryAgencyUsePreviewFee, 5000);
                                formAppOrder.ShowDialog(this);
                            }
                        }));
                    });

                // A request that no branch turned into an order arrives here with order still
                // null. It is refused with 300 before being reported as placed.
                if (order == null)
                {
                    return Response.createResponsePlaceOrder(request, null, 300, "주문을 접수 처리를 할 수 없습니다.");
                }

                // The order is reported as placed with the change and placed flags chosen on its
                // path.
                App.common.OrderUtils.sendPlacedOrder(_dao, order, isChangeOrder, isPlaced);

                // For relay orders, the relay store is found by matching its order_relay_id to the
                // order's DEVICE_ID. If the store list is null or nothing matches, only a warning
                // toast is shown, and the order is still answered as accepted.
                if (App.common.OrderUtils.isRMSOrder(order))
                {
                    OrderRelayStoreData orderRelayStore = GlobalValue.OrderRelayStores?.Where(o => string.Compare(o.order_relay_id, order.DEVICE_ID) == 0).FirstOrDefault();
                    if (orderRelayStore == null)
                    {
                        App.common.ToastsManager.toastsWarning(string.Format("알 수 없는 주문 연동 주문입니다.({0})", order.DEVICE_ID), 10000);
                    }
                    else
                    {
                        // Confirmation with the relay store runs on a pool thread, so the remote
                        // call does not delay the response. A negative result shows a warning, and
                        // exceptions are only logged, so neither changes the 200 answer.
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            try
                            {
                                var status = orderRelay.OrderRelayAPI.order_confirm(orderRelayStore.url, GlobalValue.LoginID, orderRelayStore.order_relay_name, orderRelayStore.store_id, order.ORDER_NO_SUB, 0);
                                if (status.result < 0)
                                {
                                    App.common.ToastsManager.toastsWarning(string.Format("연동주문의 접수 처리를 할 수 없습니다.({0})\r\n{1} - {2}", order.ORDER_NO, status.result, status.message), 10000);
                                }
                            }
                            catch (System.Exception e)
                            {
                                Log.Error(e);
                            }
                        });
                    }
                }

                // On success the answer is 200 with a summary list built by _dao from the single
                // saved order.
                return Response.createResponsePlaceOrder(request, App.common.OrderUtils.convertToPlaceOrderSimpleData(new List<Order>() { order }, _dao), 200, "주문접수 성공");
            }
            catch (System.Exception e)
            {
                // Any exception thrown above is logged, shown as an error toast and answered with
                // 500 carrying the exception message.
                Log.Error("OrderServer", e);
                App.common.ToastsManager.toastsError(e.Message, 10000);
                return Response.createResponsePlaceOrder(request, null, 500, e.Message);
            }
        }
    }
}
