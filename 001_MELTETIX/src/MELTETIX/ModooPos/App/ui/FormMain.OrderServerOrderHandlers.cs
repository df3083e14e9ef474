/*
 * Answers order-server requests on the main form: replacing or deleting a local order, updating
 * item and option cooking and serving statuses, completing an order, and reading orders back.
 * Every handler except the get-order one re-enters itself through Invoke when called off the UI
 * thread, so its body runs on the form's thread and can use the form, the shared _dao and the
 * toasts. Each handler checks the request, calls an OrderPosUtils, OrderUtils or _dao routine,
 * shows a toast for the user, and returns a Response whose code is 200 on success or not
 * applicable, 400 on bad input or a failed write, and 500 on exceptions or unsupported commands.
 */
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.Library.UIControls.form;
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using System.Linq;
using MELTETIX.ModooPos.App.model.orderServer;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// 주메뉴 (껍데기 produce)
    /// </summary>
	public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region OrderServer
        /// <summary>
        /// Chooses its action from message: "delivery" calls doReplacePlaceOrderRawDelivery,
        /// "delete" calls doDeleteOrder, and an empty message calls doReplacePlaceOrderRaw. Missing
        /// order data and a POS not in order mode get 200 with an explanation rather than an error
        /// code.
        /// </summary>
        public Response onOrderServerUpdatedOrderHandler(RequestUpdatedOrder requestUpdatedOrder)
        {
            // InvokeRequired가 true 라는 의미는 크로스 스레드 작업이 진행 중임을 의미한다.
            if (InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run this same method and
                // returns its object result, which is cast back to Response; in that second call
                // InvokeRequired is false, so the body runs.
                return (Response) Invoke(new onOrderServerUpdatedOrderHandlerDelegate(onOrderServerUpdatedOrderHandler), new object[] { requestUpdatedOrder });
            }

            string resultString;
            try
            {
                // When the POS is not in order mode, nothing is applied and the request is still
                // answered with 200.
                if (App.common.GlobalValue.IsOrderPosMode == false)
                {
                    return Response.createResponseT(requestUpdatedOrder, 200, "처리대상 없음");
                }

                // A non-empty message selects the delivery or delete path; an empty one falls to
                // the full replacement in the else branch.
                if (string.IsNullOrEmpty(requestUpdatedOrder.message) == false)
                {
                    // The null-conditional chain turns a missing order object into the same "no
                    // order info" 200 answer as an empty order_no.
                    if (string.IsNullOrEmpty(requestUpdatedOrder?.order?.order_no))
                    {
                        return Response.createResponseT(requestUpdatedOrder, 200, "주문 정보 없음.");
                    }

                    // string.Compare here is case-sensitive, so only the exact text "delivery"
                    // matches. A message that is neither "delivery" nor "delete" changes nothing
                    // but still goes on to the list refresh and the success response.
                    if (string.Compare("delivery", requestUpdatedOrder.message) == 0)
                    {
                        // The delivery path also needs order_uuid, because the replacement is
                        // keyed by both uuid and number.
                        if (string.IsNullOrEmpty(requestUpdatedOrder?.order?.order_uuid))
                        {
                            return Response.createResponseT(requestUpdatedOrder, 200, "주문 정보 없음.");
                        }

                        // The raw order payload and the source floor and table ids are handed to
                        // the utility together with this form and the DAO; a negative return means
                        // failure, and the reason comes back in resultString.
                        var actionResult = App.common.OrderPosUtils.doReplacePlaceOrderRawDelivery(this, _dao, requestUpdatedOrder.order_raw, requestUpdatedOrder.from_floor_id, requestUpdatedOrder.from_table_id, requestUpdatedOrder.order.order_uuid, requestUpdatedOrder.order.order_no, out resultString);

                        // The failure reason is shown as an error toast with the 10000 duration
                        // argument and also returned to the server with code 400.
                        if (actionResult < 0)
                        {
                            App.common.ToastsManager.toastsError(resultString, 10000);
                            return Response.createResponseT(requestUpdatedOrder, 400, resultString);
                        }
                    }
                    else if (string.Compare("delete", requestUpdatedOrder.message) == 0)
                    {
                        // Only order_no was checked on this path; order_uuid is passed on as it
                        // arrived.
                        var actionResult = App.common.OrderPosUtils.doDeleteOrder(this, _dao, requestUpdatedOrder.from_floor_id, requestUpdatedOrder.from_table_id, requestUpdatedOrder.order.order_uuid, requestUpdatedOrder.order.order_no, out resultString);

                        if (actionResult < 0)
                        {
                            App.common.ToastsManager.toastsError(resultString, 10000);
                            return Response.createResponseT(requestUpdatedOrder, 400, resultString);
                        }
                    }
                }
                else
                {
                    // With no message, both order_no and order_uuid must be present before the
                    // order is replaced.
                    if (string.IsNullOrEmpty(requestUpdatedOrder?.order?.order_no) || string.IsNullOrEmpty(requestUpdatedOrder?.order?.order_uuid))
                    {
                        return Response.createResponseT(requestUpdatedOrder, 200, "주문 정보 없음.");
                    }

                    // Same negative-result convention as the delivery path: a value below zero is
                    // reported with toast and 400.
                    var actionResult = App.common.OrderPosUtils.doReplacePlaceOrderRaw(this, _dao, requestUpdatedOrder.order_raw, requestUpdatedOrder.from_floor_id, requestUpdatedOrder.from_table_id, requestUpdatedOrder.order.order_uuid, requestUpdatedOrder.order.order_no, out resultString);
                    if (actionResult < 0)
                    {
                        App.common.ToastsManager.toastsError(resultString, 10000);
                        return Response.createResponseT(requestUpdatedOrder, 400, resultString);
                    }
                }

                // 주문 목록 리프레시
                events.MainFormEvents.UpdateOrderList(null, null, null);

                // Success is reached only after the order list refresh above has been raised,
                // whichever branch ran.
                return Response.createResponseT(requestUpdatedOrder, 200, "성공");
            }
            catch (Exception ex)
            {
                // Any exception, including a null request or order on the delete path, is logged,
                // toasted and answered with 500 and the exception text.
                Log.Error("OrderServer", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponseT(requestUpdatedOrder, 500, ex.Message);
            }
        }

        /// <summary>
        /// Looks up the local order, then for each requested item writes, in order: option cooking
        /// statuses, option serving statuses, the item cooking status and the item serving status.
        /// The first problem returns 400 at once; writes already made for earlier items or options
        /// are not undone here. For example, if an order has two details and the second names an
        /// unknown order_item_id, the first detail's statuses stay written and the reply is 400.
        /// </summary>
        public Response onOrderServerUpdateOrderItemHandler(RequestUpdateOrderItem requestUpdateOrderItem)
        {
            // InvokeRequired가 true 라는 의미는 크로스 스레드 작업이 진행 중임을 의미한다.
            if (InvokeRequired)
            {
                return (Response)Invoke(new onOrderServerUpdateOrderItemHandlerDelegate(onOrderServerUpdateOrderItemHandler), new object[] { requestUpdateOrderItem });
            }

            try
            {
                // orders is dereferenced without a null check; a missing orders object throws and
                // ends in the 500 branch.
                var order_no = requestUpdateOrderItem.orders.order_no;
                // An empty order number skips the database lookup and is treated the same as an
                // order that is not found.
                var order = string.IsNullOrEmpty(order_no) ? null : App.common.OrderUtils.getOrder(_dao, order_no);

                if (order == null)
                {
                    string displayString = "업데이트할 주문정보를 확인 할 수 없습니다.";
                    ToastsManager.toastsWarning(displayString, 10000);
                    return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                }

                // A null or empty order_detail list both count as zero items and are rejected.
                if ((requestUpdateOrderItem?.orders?.order_detail?.Count ?? 0) < 1)
                {
                    string displayString = "업데이트할 주문의 상품 정보를 확인 할 수 없습니다.";
                    ToastsManager.toastsWarning(displayString, 10000);
                    return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                }

                foreach( var updateOrderItemDetail in requestUpdateOrderItem.orders.order_detail)
                {
                    // The item is matched by ORDER_ITEM_ID within the loaded order; only the first
                    // match is used.
                    var orderItem = order?.OrderGoodsList?.Where(o => string.Compare(o.ORDER_ITEM_ID,updateOrderItemDetail.order_item_id) == 0 )?.FirstOrDefault();
                    if (orderItem == null)
                    {
                        string displayString = "업데이트할 주문 상품을 확인할 수 없습니다.";
                        ToastsManager.toastsWarning(displayString, 10000);
                        return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                    }

                    // In the cooking pass, every listed option must carry a cooking status; a
                    // single option without one rejects the whole request. The serving pass below
                    // instead skips options without a serving status.
                    if (updateOrderItemDetail?.options?.Count > 0)
                    {
                        foreach(var updateOrderOptionItemDetail in updateOrderItemDetail.options)
                        {
                            if (string.IsNullOrEmpty(updateOrderOptionItemDetail?.option_cooking_status))
                            {
                                string displayString = "조리상태 업데이트할 옵션상품의 조리상태를 확인할 수 없습니다.";
                                ToastsManager.toastsWarning(displayString, 10000);
                                return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                            }

                            // Options are matched by GOODS_OPTION_ID only among the options of the
                            // item found above.
                            var orderOptionItem = orderItem?.options?.Where(o=>string.Compare(o.GOODS_OPTION_ID,updateOrderOptionItemDetail.goods_option_id) == 0)?.FirstOrDefault();
                            if (orderOptionItem == null)
                            {
                                string displayString = "조리상태 업데이트할 옵션상품을 확인할 수 없습니다.";
                                ToastsManager.toastsWarning(displayString, 10000);
                                return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                            }

                            // A negative DAO result stops processing and reports the order number,
                            // option name and requested status.
                            if (_dao.V2UpdateOrderGoodsOptionCookingStatus(order.ORDER_NO, orderOptionItem.ORDER_ITEM_ID, orderOptionItem.GOODS_ID, orderOptionItem.GOODS_OPTION_ID, updateOrderOptionItemDetail.option_cooking_status) < 0)
                            {
                                string displayString = string.Format("주문의 옵션상품 조리 상태를 업데이트 할 수 없습니다.\r\n{0} - {1} : {2}", order.ORDER_NO, orderOptionItem.NAME, updateOrderOptionItemDetail.option_cooking_status);
                                ToastsManager.toastsWarning(displayString, 10000);
                                return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                            }

                            // The toast appears only when the setting is on and the new status
                            // differs from the value held in the order object loaded at the start,
                            // so resending an unchanged status updates the row silently.
                            if (Settings.UseShowToastCookStatus && string.Compare(orderOptionItem.COOKING_STATUS, updateOrderOptionItemDetail.option_cooking_status) != 0)
                            {
                                string displayString = string.Format("{0} 주문의 옵션상품 {1}이(가) {2} 되었습니다.", order.ORDER_NO, orderOptionItem.NAME, App.common.OrderUtils.getCookingStatusDisplay(updateOrderOptionItemDetail.option_cooking_status));
                                ToastsManager.toastsInformation(displayString, 5000);
                            }
                        }
                    }

                    // Second pass over the same options, this time for serving status.
                    if (updateOrderItemDetail?.options?.Count > 0)
                    {
                        foreach (var updateOrderOptionItemDetail in updateOrderItemDetail.options)
                        {
                            if (string.IsNullOrEmpty(updateOrderOptionItemDetail?.option_serving_status) == false)
                            {
                                // The option is looked up again because this pass runs
                                // independently of the cooking pass.
                                var orderOptionItem = orderItem?.options?.Where(o => string.Compare(o.GOODS_OPTION_ID, updateOrderOptionItemDetail.goods_option_id) == 0)?.FirstOrDefault();
                                if (orderOptionItem == null)
                                {
                                    string displayString = "서빙상태 업데이트할 옵션상품을 확인할 수 없습니다.";
                                    ToastsManager.toastsWarning(displayString, 10000);
                                    return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                                }

                                // Same negative-return convention as the cooking write, now for
                                // the serving column.
                                if (_dao.V2UpdateOrderGoodsOptionServingStatus(order.ORDER_NO, orderOptionItem.ORDER_ITEM_ID, orderOptionItem.GOODS_ID, orderOptionItem.GOODS_OPTION_ID, updateOrderOptionItemDetail.option_serving_status) < 0)
                                {
                                    string displayString = string.Format("주문의 옵션상품 서빙 상태를 업데이트 할 수 없습니다.\r\n{0} - {1} : {2}", order.ORDER_NO, orderOptionItem.NAME, updateOrderOptionItemDetail.option_serving_status);
                                    ToastsManager.toastsWarning(displayString, 10000);
                                    return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                                }

                                // The serving toast follows the same rule, using
                                // UseShowToastServeStatus and the loaded SERVING_STATUS.
                                if (Settings.UseShowToastServeStatus && string.Compare(orderOptionItem.SERVING_STATUS, updateOrderOptionItemDetail.option_serving_status) != 0)
                                {
                                    string displayString = string.Format("{0} 주문의 옵션상품 {1}이(가) {2} 되었습니다.", order.ORDER_NO, orderOptionItem.NAME, App.common.OrderUtils.getServingStatusDisplay(updateOrderOptionItemDetail.option_serving_status));
                                    ToastsManager.toastsInformation(displayString, 5000);
                                }
                            }
                        }
                    }

                    // The item-level cooking status is written only when the request carries one;
                    // an empty value leaves it unchanged.
                    if (string.IsNullOrEmpty(updateOrderItemDetail?.goods_cooking_status) == false)
                    {
                        // The order number and the matched item's ORDER_ITEM_ID identify the row;
                        // a negative result is reported with the requested item id and status.
                        if (_dao.updateOrderGoodsCookStatus(order.ORDER_NO, orderItem.ORDER_ITEM_ID, updateOrderItemDetail.goods_cooking_status, false) < 0)
                        {
                            string displayString = string.Format("주문 상품 조리상태를 업데이트 할 수 없습니다.\r\n{0} - {1} : {2}", order.ORDER_NO, updateOrderItemDetail.order_item_id, updateOrderItemDetail.goods_cooking_status);
                            ToastsManager.toastsWarning(displayString, 10000);
                            return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                        }

                        // The toast is compared with the loaded GOODS_COOKING_STATUS and shown
                        // only when it changes and the setting is on.
                        if (Settings.UseShowToastCookStatus && string.Compare(orderItem.GOODS_COOKING_STATUS, updateOrderItemDetail.goods_cooking_status) != 0)
                        {
                            string displayString = string.Format("{0} 주문 상품 {1}이(가) {2} 되었습니다.", order.ORDER_NO, orderItem.NAME, App.common.OrderUtils.getCookingStatusDisplay(updateOrderItemDetail.goods_cooking_status));
                            ToastsManager.toastsInformation(displayString, 5000);
                        }
                    }

                    // The item serving status is handled like the cooking status above: skipped
                    // when empty, written otherwise.
                    if (string.IsNullOrEmpty(updateOrderItemDetail?.goods_serving_status) == false)
                    {
                        if (_dao.updateOrderGoodsServeStatus(order.ORDER_NO, orderItem.ORDER_ITEM_ID, updateOrderItemDetail.goods_serving_status, false) < 0)
                        {
                            string displayString = string.Format("주문 상품 서빙상태를 업데이트 할 수 없습니다.\r\n{0} - {1} : {2}", order.ORDER_NO, updateOrderItemDetail.order_item_id, updateOrderItemDetail.goods_serving_status);
                            ToastsManager.toastsWarning(displayString, 10000);
                            return Response.createResponseT(requestUpdateOrderItem, 400, displayString);
                        }

                        // The serving toast is compared with the loaded GOODS_SERVING_STATUS and
                        // shown only when it changes and the setting is on.
                        if (Settings.UseShowToastServeStatus && string.Compare(orderItem.GOODS_SERVING_STATUS, updateOrderItemDetail.goods_serving_status) != 0)
                        {
                            string displayString = string.Format("{0} 주문 상품 {1}이(가) {2} 되었습니다.", order.ORDER_NO, orderItem.NAME, App.common.OrderUtils.getServingStatusDisplay(updateOrderItemDetail.goods_serving_status));
                            ToastsManager.toastsInformation(displayString, 5000);
                        }
                    }
                }

                // The status sync event is raised on a thread-pool task that is not awaited, so
                // the response is returned without waiting, and exceptions inside the task do not
                // reach this method's catch block.
                System.Threading.Tasks.Task.Run(() =>
                {
                    events.MainFormEvents.OrderStatusSyncUpdate(order.ORDER_NO,events.OrderStatusSyncUpdateParam2.KitchenStatus, null);
                });

                // 주문 상세화면은굳이 업데이트 처리 하지 않음.
                return Response.createResponseT(requestUpdateOrderItem, 200, "성공");
            }
            catch (Exception ex)
            {
                Log.Error("onOrderServerUpdateOrderItemHandler", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponseT(requestUpdateOrderItem, 500, ex.Message);
            }
        }

        /// <summary>
        /// After moving to the UI thread, this handler always answers 500 with an
        /// unsupported-command message; it makes no changes.
        /// </summary>
        public Response onOrderServerCancelOrderHandler(RequestCancelOrder requestCancelOrder)
        {
            // InvokeRequired가 true 라는 의미는 크로스 스레드 작업이 진행 중임을 의미한다.
            if (InvokeRequired)
            {
                return (Response)Invoke(new onOrderServerCancelOrderHandlerDelegate(onOrderServerCancelOrderHandler), new object[] { requestCancelOrder });
            }

            try
            {
                return Response.createResponseT(requestCancelOrder, 500, "지원하지 않는 명령어 입니다.");
            }
            catch (Exception ex)
            {
                Log.Error("OrderServer", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponseT(requestCancelOrder, 500, ex.Message);
            }
        }

        /// <summary>
        /// Like cancel, this handler always answers 500 as an unsupported command.
        /// </summary>
        public Response onOrderServerChangeOrderHandler(RequestChangeOrder requestChangeOrder)
        {
            // InvokeRequired가 true 라는 의미는 크로스 스레드 작업이 진행 중임을 의미한다.
            if (InvokeRequired)
            {
                return (Response)Invoke(new onOrderServerChangeOrderHandlerDelegate(onOrderServerChangeOrderHandler), new object[] { requestChangeOrder });
            }

            try
            {
                return Response.createResponseT(requestChangeOrder, 500, "지원하지 않는 명령어 입니다.");
            }
            catch (Exception ex)
            {
                Log.Error("OrderServer", ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponseT(requestChangeOrder, 500, ex.Message);
            }
        }


        /// <summary>
        /// Completes the order named by order_id_2 through the form's orderComplete, then tells the
        /// user and shows the delivery status screen.
        /// </summary>
        public Response onOrderServerCompleteOrderHandler(RequestCompleteOrder requestCompleteOrder)
        {
            // InvokeRequired가 true 라는 의미는 크로스 스레드 작업이 진행 중임을 의미한다.
            if (InvokeRequired)
            {
                return (Response)Invoke(new onOrderServerCompleteOrderHandlerDelegate(onOrderServerCompleteOrderHandler), new object[] { requestCompleteOrder });
            }

            try
            {
                // Without order_id_2 nothing is attempted and 400 is returned.
                if (string.IsNullOrEmpty(requestCompleteOrder?.order?.order_id_2))
                {
                    return Response.createResponseT(requestCompleteOrder, 400, "주문번호가 없습니다.");
                }

                string resultString;
                // A negative result from orderComplete is a failure whose reason arrives in
                // resultString; zero or positive counts as completed.
                int result = orderComplete(requestCompleteOrder.order.order_id_2, true, out resultString);

                if (result < 0)
                {
                    ToastsManager.toastsError(resultString, 10000);
                    return Response.createResponseT(requestCompleteOrder, 500, resultString);
                }
                else
                {
                    // The success toast uses the 5000 duration argument, shorter than the 10000
                    // used for errors.
                    string displayString = string.Format("{0} : 주문처리를 완료되었습니다.", requestCompleteOrder.order.order_id_2);
                    ToastsManager.toastsInformation(displayString, 5000);
                    
                    // 배달 주문 처리현황으로 이동.
                    _subMain.ISM_Show_OrderDelivery();
                }

                // Success is reported only after the view has been switched.
                return Response.createResponseT(requestCompleteOrder, 200, "성공");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
                return Response.createResponseT(requestCompleteOrder, 500, ex.Message);
            }
        }


        /// <summary>
        /// Unlike the other handlers this one does not move to the UI thread; it only reads through
        /// _dao. Callers whose from_product_code is exactly "order_pos" get raw data for one order,
        /// and all other callers get converted data for the table's processing orders on the
        /// current sales date.
        /// </summary>
        public Response onOrderServerGetOrderHandler(RequestGetOrder request)
        {
            try
            {
                if (string.Compare(request.from_product_code, "order_pos") == 0) // ordeypos 어플만 raw데이터를 읽어와야 사용가능합니다.
                {
                    QUADARIO.CydeNia.App.Model.Order actionResult;
                    // Without an order number, the table's processing order for the current sales
                    // date is used; otherwise the order is read by its id.
                    if (string.IsNullOrEmpty(request.order_no) == true )
                    {
                        actionResult = App.common.OrderUtils.getProcessingShopOrder(_dao, request.from_table_id, App.common.GlobalValue.SalesDate);
                    } 
                    else
                    {
                        actionResult = _dao.SelectOrderByOrderID(request.order_no);
                    }

                    // The raw payload is built from the chosen order, and the extra null argument
                    // selects the createResponseGetOrder form used for raw order data.
                    return Response.createResponseGetOrder(request, App.common.OrderUtils.getPlaceOrderRawData(actionResult, _dao),null, 200, "성공");
                }
                else
                {
                    // Non-order_pos callers receive the table's processing orders as a list,
                    // converted to the place-order format.
                    var actionResult = App.common.OrderUtils.getProcessingShopOrderWithOrderList(_dao, request.from_table_id, App.common.GlobalValue.SalesDate);
                    return Response.createResponseGetOrder(request, App.common.OrderUtils.convertToPlaceOrderData(actionResult,_dao), 200, "성공");
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Any failure returns 500 with no order data and the exception text; no toast is
                // shown on this path.
                return Response.createResponseGetOrder(request, null, 500, ex.Message);
            }
        }
        #endregion
    }
}
