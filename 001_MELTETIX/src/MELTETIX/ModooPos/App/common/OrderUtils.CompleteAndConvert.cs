/*
 * Helpers for the POS order flow: cancelling an order-tab order, marking an order complete,
 * turning order-goods history rows into order-server payloads, building sales-summary display
 * rows, and working out coupon payments. The cancel and complete paths share one settlement test:
 * an order counts as fully settled when PAYMENT equals PAID, the approved payment total, or that
 * total plus approval-only reward points. Both paths ask the operator with Yes/No dialogs and
 * report through toasts. They return small negative codes for each way they can stop early. Each
 * coupon converter first classifies the payment with getFintechType, then builds the matching
 * FinTechPayment payload.
 */
namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        /// <summary>
        /// Returns 1 when a test order is cancelled, 0 after a multi-payment cancel, and whatever
        /// doCancelPaymentWithOrder returns when prepayment mode is on. Other results: -1 when the
        /// order can't be cancelled, -2 when it isn't an order-tab order, -3 when CancelOrder
        /// fails, -10 when the reason dialog is dismissed, and -99 when an exception is caught and
        /// shown as a toast.
        /// </summary>
        public static int cancelOrderTabOrder(System.Windows.Forms.Form form, MELTETIX.ModooPos.App.db.DaoBaseCRM dao, QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                // Any order that fails this check gets the error toast in the else branch and ends
                // with -2.
                if (OrderUtils.isOrderTabOrder(order))
                {
                    // Only payment rows that are not cancelled are loaded, so an empty or null
                    // result means nothing is left to refund and the order can be cancelled
                    // directly.
                    System.Collections.Generic.IList<QUADARIO.CydeNia.App.Model.PaymentDetail> iList = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                    System.Collections.Generic.List<QUADARIO.CydeNia.App.Model.PaymentDetail> list = (iList != null) ? System.Linq.Enumerable.ToList<QUADARIO.CydeNia.App.Model.PaymentDetail>(iList) : null;
                    System.Collections.Generic.List<QUADARIO.CydeNia.App.Model.PaymentDetail> list2 = list;
                    // A null list counts as zero rows, so either a null or an empty result reaches
                    // the direct-cancel prompt.
                    if (((list2 != null) ? list2.Count : 0) < 1)
                    {
                        // If the operator answers No, nothing returns here and control falls
                        // through to the payment checks below.
                        System.Windows.Forms.DialogResult dialogResult = MessageBox.AskYesNo((System.Windows.Forms.IWin32Window)form, "주문을 취소하겠습니까?");
                        System.Windows.Forms.DialogResult dialogResult2 = System.Windows.Forms.DialogResult.Yes;
                        if (dialogResult == dialogResult2)
                        {
                            // The test-order cancel is tried first, and a result of 0 or more
                            // closes the form and ends with 1. Only a negative result moves on to
                            // the regular CancelOrder call.
                            if (OrderUtils.cancelTestOrder(dao, order) >= 0)
                            {
                                string text = "주문이 취소 되었습니다.";
                                int num = 5000;
                                ToastsManager.toastsInformation(text, num);
                                form.Close();
                                return 1;
                            }
                            // A negative result returns -3 after a toast and a log entry. When
                            // CancelOrder succeeds, nothing returns here and execution continues
                            // into the settlement checks below.
                            if (MELTETIX.ModooPos.App.order.OrderManager.CancelOrder(dao, order, true) < 0)
                            {
                                string text2 = $"주문을 취소 할 수 없습니다.\r\n주문번호 : {order.ORDER_NO}";
                                int num2 = 10000;
                                ToastsManager.toastsWarning(text2, num2);
                                Log.Error(text2);
                                return -3;
                            }
                        }
                    }
                    // The settlement flag is computed only for multi-method payments and stays
                    // false for every other method. Non-multi orders therefore reach the
                    // prepayment branch or the error toast, never CancelMultiPaymentWithOrder.
                    bool flag2 = OrderUtils.isPaymentMethodMulti(order);
                    bool flag3 = false;
                    if (flag2)
                    {
                        // Rewards recorded only at approval are not payment rows, so their points
                        // are added on top of the approved amount. A null reward list counts as
                        // zero points.
                        System.Collections.Generic.List<MELTETIX.ModooPos.App.model.db.TReward> list3 = RewardUtils.getApprovalOnlyRewardUse(RewardUtils.getApprovalOnlyReward(dao, order.ORDER_NO));
                        int approvalAmount = OrderUtils.getApprovalAmount(list);
                        int num3 = (list3 != null) ? System.Linq.Enumerable.Sum<MELTETIX.ModooPos.App.model.db.TReward>(list3, (MELTETIX.ModooPos.App.model.db.TReward r) => r.point) : 0;
                        // Example: PAYMENT 10000, PAID 7000, approved payments 8000, approval-only
                        // points 2000. The first two checks fail, but 8000 + 2000 = 10000 matches,
                        // so the order counts as settled.
                        if (order.PAYMENT == order.PAID || order.PAYMENT == approvalAmount || order.PAYMENT == approvalAmount + num3)
                        {
                            flag3 = true;
                        }
                    }
                    // Prepayment mode takes priority over the settlement result. It hands the
                    // whole cancel to doCancelPaymentWithOrder, even for orders that are not
                    // multi-payment.
                    if (Settings.Data.operation_management.use_prepayment_order)
                    {
                        return OrderUtils.doCancelPaymentWithOrder(form, dao, order.ORDER_NO);
                    }
                    // Only a settled multi-payment order reaches the payment-cancel path; anything
                    // else ends with the error toast and -1.
                    if (flag3)
                    {
                        // When cancel reasons are switched on, closing the reason dialog with
                        // anything but OK stops with -10 before any payment is touched.
                        if (Settings.Data.operation_management.use_order_cancel_reason)
                        {
                            using (MELTETIX.ModooPos.App.ui.popup.order.FormOrderReason formOrderReason = new MELTETIX.ModooPos.App.ui.popup.order.FormOrderReason("주문 취소 사유", true))
                            {
                                if (formOrderReason.ShowDialog(form) != System.Windows.Forms.DialogResult.OK)
                                {
                                    return -10;
                                }
                                // The writer and reason go into static Program fields, which
                                // outlive this call. They are set only when the dialog was
                                // accepted and are not cleared here.
                                Program.g_strOrderCancelReason_Writer = formOrderReason.Writer;
                                Program.g_strOrderCancelReason_Reason = formOrderReason.Reason;
                            }
                        }
                        // CancelMultiPaymentWithOrder's outcome isn't checked, so this branch
                        // returns 0 as soon as the call returns without throwing.
                        QUADARIO.CydeNia.App.Payment.CPaymentMgr cpaymentMgr = new QUADARIO.CydeNia.App.Payment.CPaymentMgr(form, false);
                        cpaymentMgr.CancelMultiPaymentWithOrder(dao, order.ORDER_NO);
                        return 0;
                    }
                    // Reached only when prepayment mode is off and the order is not a settled
                    // multi-payment order.
                    string text3 = "취소할 수 없는 오더탭 주문입니다.\r\n선결제 된 오더탭 주문이 아닙니다.\r\n운영관리 '선결제 주문모드' 상태를 확인 하십시오.";
                    int num4 = 10000;
                    ToastsManager.toastsError(text3, num4);
                    return -1;
                }
                else
                {
                    // The not-an-order-tab toast is shown, and the method then falls out to return
                    // -2.
                    string text4 = "오더탭 주문이 아닙니다.";
                    int num5 = 10000;
                    ToastsManager.toastsError(text4, num5);
                }
                return -2;
            }
            catch (System.Exception ex)
            {
                // Any exception, from a DAO call, a dialog or the payment manager, ends up here.
                // Its message is shown as a 10-second error toast and the method returns -99.
                string message = ex.Message;
                int num6 = 10000;
                ToastsManager.toastsError(message, num6);
            }
            return -99;
        }

        /// <summary>
        /// Loads the order by number, asks for confirmation with wording that depends on how well
        /// it is paid, then marks it finished in the database and pushes the completed status.
        /// Returns 0 on success, -10 when the order can't be found, -20 or -21 when the operator
        /// declines, -22 when the database update fails, and -99 on an exception.
        /// </summary>
        public static int completeOrder(System.Windows.Forms.Form form, MELTETIX.ModooPos.App.db.DaoBaseCRM dao, string ORDER_NO)
        {
            try
            {
                // An empty or null order number skips the lookup and is treated the same as an
                // order that isn't found.
                QUADARIO.CydeNia.App.Model.Order order = System.String.IsNullOrEmpty(ORDER_NO) ? null : OrderUtils.getOrder(dao, ORDER_NO);
                if (order == null)
                {
                    string text = $"주문완료할 주문정보를 확인 할 수 없습니다.({ORDER_NO})";
                    int num = 10000;
                    ToastsManager.toastsWarning(text, num);
                    return -10;
                }
                // This uses the same settlement test as cancelOrderTabOrder: approved amounts come
                // from non-cancelled payment rows, plus any approval-only reward points.
                System.Collections.Generic.IList<QUADARIO.CydeNia.App.Model.PaymentDetail> iList = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                System.Collections.Generic.List<QUADARIO.CydeNia.App.Model.PaymentDetail> list = (iList != null) ? System.Linq.Enumerable.ToList<QUADARIO.CydeNia.App.Model.PaymentDetail>(iList) : null;
                System.Collections.Generic.List<MELTETIX.ModooPos.App.model.db.TReward> list2 = RewardUtils.getApprovalOnlyRewardUse(RewardUtils.getApprovalOnlyReward(dao, order.ORDER_NO));
                int approvalAmount = OrderUtils.getApprovalAmount(list);
                int num2 = (list2 != null) ? System.Linq.Enumerable.Sum<MELTETIX.ModooPos.App.model.db.TReward>(list2, (MELTETIX.ModooPos.App.model.db.TReward r) => r.point) : 0;
                // Example: PAYMENT 15000 with PAID 15000 matches on the first check. PAYMENT 15000
                // with approvals 12000 and 3000 reward points matches on the third check.
                bool flag = order.PAYMENT == order.PAID || order.PAYMENT == approvalAmount || order.PAYMENT == approvalAmount + num2;
                if (flag)
                {
                    // A settled order whose amount due is zero or less gets an extra prompt that
                    // shows the amount. Declining it returns -20 before the normal prompt appears.
                    if (order.PAYMENT <= 0)
                    {
                        // The "###,0" format adds digit grouping and always shows at least one
                        // digit. For example, 12000 shows as 12,000 and 0 shows as 0.
                        System.Windows.Forms.DialogResult dialogResult = MessageBox.AskYesNo(form, $"주문의 결제할 금액이 {order.PAYMENT:###,0}원 입니다.\r\n완료 하시겠습니까?");
                        if (dialogResult != System.Windows.Forms.DialogResult.Yes)
                        {
                            return -20;
                        }
                    }
                    // Settled orders always get this plain confirmation. Orders that fail the
                    // settlement test but are takeout with a prepayment method get the same prompt
                    // in the next branch.
                    System.Windows.Forms.DialogResult dialogResult2 = MessageBox.AskYesNo(form, "주문을 완료 하시겠습니까?");
                    if (dialogResult2 != System.Windows.Forms.DialogResult.Yes)
                    {
                        return -20;
                    }
                }
                else if (OrderUtils.isTogoOrder(order) && OrderUtils.isPaymentMethodPrepayment(order))
                {
                    System.Windows.Forms.DialogResult dialogResult3 = MessageBox.AskYesNo(form, "주문을 완료 하시겠습니까?");
                    if (dialogResult3 != System.Windows.Forms.DialogResult.Yes)
                    {
                        return -20;
                    }
                }
                else
                {
                    // Any other order is not fully paid, so the prompt warns that completing it
                    // may make settlement totals wrong. Declining here returns -21 rather than
                    // -20, so callers can tell the two refusals apart.
                    System.Windows.Forms.DialogResult dialogResult4 = MessageBox.AskYesNo(form, "결제가 완료되지 않은 주문입니다.\r\n임의로 주문을 완료 처리시 정산이 틀려질 수 있습니다.\r\n\r\n임의로 주문을 완료 처리 하시겠습니까?");
                    if (dialogResult4 != System.Windows.Forms.DialogResult.Yes)
                    {
                        return -21;
                    }
                }
                // The database update comes first. A false result stops with -22 before the status
                // change and the completion notice are sent.
                if (!dao.updateOrderFinished(order))
                {
                    string text2 = "완료 처리를 할 수 없습니다.";
                    int num3 = 10000;
                    ToastsManager.toastsError(text2, num3);
                    return -22;
                }
                // The same status value is passed for both status arguments. This runs only after
                // the database row is marked finished.
                OrderUtils.updateOrderStatus(dao, order.ORDER_NO, "inComplete", "inComplete");
                // The completion notice goes out last, after the local status is updated, so it
                // reflects the finished state.
                OrderUtils.sendOrderCompleted(dao, order);
                return 0;
            }
            catch (System.Exception ex)
            {
                // Exceptions are both shown as a toast and logged, and the method returns -99.
                string message = ex.Message;
                int num4 = 10000;
                ToastsManager.toastsError(message, num4);
                Log.Error(ex);
            }
            return -99;
        }

        /// <summary>
        /// Maps a history quantity to an item status string. Zero and positive quantities map to
        /// "inPlaced" and negative ones to "inCanceled"; for example, 0 gives "inPlaced" and -1
        /// gives "inCanceled".
        /// </summary>
        public static string getOrderOptionItemStatusByQuantity(int quantity)
        {
            bool flag = quantity < 0;
            bool flag2 = !flag;
            string result;
            if (flag2)
            {
                result = "inPlaced";
            }
            else
            {
                result = "inCanceled";
            }
            return result;
        }

        /// <summary>
        /// Returns the cash part of an order's sales. For a multi-method order that is MPAIDCASH,
        /// for a cash order it is PAID, and for a null order, any other method or a caught
        /// exception it is 0.
        /// </summary>
        public static int getCashSales(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                bool flag = order != null;
                if (flag)
                {
                    // The multi-method check runs before the cash check, so a multi order always
                    // reports MPAIDCASH even if the cash test would also match it.
                    bool flag2 = OrderUtils.isPaymentMethodMulti(order);
                    bool flag3 = flag2;
                    if (flag3)
                    {
                        return order.MPAIDCASH;
                    }
                    bool flag4 = OrderUtils.isPaymentMethodCash(order);
                    bool flag5 = flag4;
                    if (flag5)
                    {
                        return order.PAID;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and shown as a warning toast, and the method still
                // returns 0.
                Log.Error(ex);
                string message = ex.Message;
                int num = 10000;
                ToastsManager.toastsWarning(message, num);
            }
            return 0;
        }

        /// <summary>
        /// Converts option history rows into order-server option records, one output per input and
        /// in the same order. A null input gives an empty list, never null.
        /// </summary>
        public static System.Collections.Generic.List<MELTETIX.ModooPos.App.model.orderServer.OrderGoodsOptionHistoryData> convert(System.Collections.Generic.List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory> v2OrderGoodsOptionHistories)
        {
            System.Collections.Generic.List<MELTETIX.ModooPos.App.model.orderServer.OrderGoodsOptionHistoryData> orderGoodsOptionHistories = new System.Collections.Generic.List<MELTETIX.ModooPos.App.model.orderServer.OrderGoodsOptionHistoryData>();
            try
            {
                // If a conversion throws partway through the loop, the catch logs it and the rows
                // added so far are still returned.
                if (v2OrderGoodsOptionHistories != null)
                {
                    v2OrderGoodsOptionHistories.ForEach(delegate (QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory o)
                    {
                        // The status comes from the sign of QUANTITY, so a negative option
                        // quantity is reported as cancelled while its quantity, price and amount
                        // are copied unchanged.
                        orderGoodsOptionHistories.Add(new MELTETIX.ModooPos.App.model.orderServer.OrderGoodsOptionHistoryData
                        {
                            order_option_item_update_time = o.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                            order_option_item_status = OrderUtils.getOrderOptionItemStatusByQuantity(o.QUANTITY),
                            goods_option_id = o.GOODS_OPTION_ID,
                            name = o.NAME,
                            quantity = o.QUANTITY,
                            price = o.PRICE,
                            amount = o.AMOUNT
                        });
                    });
                }
            }
            catch (System.Exception ex)
            {
                // Only logged; the caller gets whatever the list holds at that point.
                Log.Error(ex);
            }
            return orderGoodsOptionHistories;
        }

        /// <summary>
        /// Builds one order-server goods record from a history row, with its options converted by
        /// the list overload above. A null history row or a caught exception returns null. The
        /// option list is converted as given, so callers must pass only the options that belong to
        /// this item.
        /// </summary>
        public static MELTETIX.ModooPos.App.model.orderServer.OrderGoodsHistoryData convert(QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsHistory orderGoodsHistory, System.Collections.Generic.List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory> v2OrderGoodsOptionHistories)
        {
            try
            {
                bool flag = orderGoodsHistory != null;
                if (flag)
                {
                    // CREATE_DATE is formatted with the "yyyy-MM-dd HH:mm:ss" pattern, the same
                    // one used for the option rows.
                    return new MELTETIX.ModooPos.App.model.orderServer.OrderGoodsHistoryData
                    {
                        order_item_id = orderGoodsHistory.ORDER_ITEM_ID,
                        order_item_update_time = orderGoodsHistory.CREATE_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                        order_item_status = OrderUtils.getOrderOptionItemStatusByQuantity(orderGoodsHistory.QUANTITY),
                        goods_id = orderGoodsHistory.GOODS_ID,
                        name = orderGoodsHistory.NAME,
                        quantity = orderGoodsHistory.QUANTITY,
                        price = orderGoodsHistory.PRICE,
                        amount = orderGoodsHistory.AMOUNT,
                        request = orderGoodsHistory.ORDER_GOODS_MEMO,
                        options = OrderUtils.convert(v2OrderGoodsOptionHistories)
                    };
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            // Reached for a null goods row or after an exception. The list overload below adds
            // this null to its result unchanged.
            return null;
        }

        /// <summary>
        /// Converts every goods history row and attaches the option rows whose ORDER_ITEM_ID
        /// matches that row. Returns an empty list when there are no goods rows.
        /// </summary>
        public static System.Collections.Generic.List<MELTETIX.ModooPos.App.model.orderServer.OrderGoodsHistoryData> convert(System.Collections.Generic.List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsHistory> v2OrderGoodsHistories, System.Collections.Generic.List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory> v2OrderGoodsOptionHistories)
        {
            System.Collections.Generic.List<MELTETIX.ModooPos.App.model.orderServer.OrderGoodsHistoryData> list = new System.Collections.Generic.List<MELTETIX.ModooPos.App.model.orderServer.OrderGoodsHistoryData>();
            try
            {
                // A null list and an empty list both skip the loop and return an empty result.
                bool flag = ((v2OrderGoodsHistories != null) ? v2OrderGoodsHistories.Count : 0) > 0;
                if (flag)
                {
                    foreach (QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsHistory orderGoodsHistory in v2OrderGoodsHistories)
                    {
                        // The filter scans the whole option list once for each goods row.
                        // String.Compare returns 0 when both IDs are null, so null-ID options
                        // attach to null-ID items. With no option list, null is passed and the
                        // item ends up with an empty options list.
                        list.Add(OrderUtils.convert(orderGoodsHistory, (v2OrderGoodsOptionHistories != null) ? System.Linq.Enumerable.ToList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory>(System.Linq.Enumerable.Where<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory>(v2OrderGoodsOptionHistories, (QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOptionHistory o) => System.String.Compare(o.ORDER_ITEM_ID, orderGoodsHistory.ORDER_ITEM_ID) == 0)) : null));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            return list;
        }

        /// <summary>
        /// Builds sales-close display rows: eight method rows in a fixed order, plus a separate
        /// total that is returned through the out parameter. The total is not part of the list.
        /// </summary>
        public static System.Collections.Generic.List<MELTETIX.Library.UIControls.common.SalesDtailListItem> convert(MELTETIX.ModooPos.App.model.db.TSalesClose salesClose, out MELTETIX.Library.UIControls.common.SalesDtailListItem salesDtailListItemTotal)
        {
            // The out value is set to null first, so it stays null if salesClose is null and the
            // first member access throws.
            salesDtailListItemTotal = null;
            System.Collections.Generic.List<MELTETIX.Library.UIControls.common.SalesDtailListItem> list = new System.Collections.Generic.List<MELTETIX.Library.UIControls.common.SalesDtailListItem>();
            try
            {
                // A null salesClose throws here, before any row is added. The catch logs it and
                // the method returns an empty list with a null total.
                salesDtailListItemTotal = new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "합계",
                    count = salesClose.sales_count,
                    amount = salesClose.sales_amount,
                    depth = 0,
                    tag = null
                };
                // Row order is cash, card, simple payment, prepaid, coupon, point, discount,
                // unpaid. The coupon row reads the sales_fintech fields.
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "현금",
                    count = salesClose.sales_cash_count,
                    amount = salesClose.sales_cash_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "카드",
                    count = salesClose.sales_card_count,
                    amount = salesClose.sales_card_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "간편결제",
                    count = salesClose.sales_simple_count,
                    amount = salesClose.sales_simple_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "선결제",
                    count = salesClose.sales_prepaid_count,
                    amount = salesClose.sales_prepaid_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "쿠폰결제",
                    count = salesClose.sales_fintech_count,
                    amount = salesClose.sales_fintech_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "포인트",
                    count = salesClose.sales_point_use_count,
                    amount = salesClose.sales_point_use_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "할인",
                    count = salesClose.sales_discount_count,
                    amount = salesClose.sales_discount_amount,
                    depth = 0,
                    tag = null
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "미수금",
                    count = salesClose.sales_unpaid_count,
                    amount = salesClose.sales_unpaid_amount,
                    depth = 0,
                    tag = null
                });
            }
            catch (System.Exception ex)
            {
                // Only logged; the list returned holds the rows added before the failure.
                Log.Error(ex);
            }
            return list;
        }

        /// <summary>
        /// Builds the same kind of rows from a close-detail record. It adds a total-orders row and
        /// a cancel row before the method rows, so there are ten rows in all. Each row's tag holds
        /// the detail record.
        /// </summary>
        public static System.Collections.Generic.List<MELTETIX.Library.UIControls.common.SalesDtailListItem> convert(MELTETIX.ModooPos.App.model.db.TSalesCloseDetail salesCloseDetail, out MELTETIX.Library.UIControls.common.SalesDtailListItem salesDtailListItemTotal)
        {
            // The total is built outside the try and checks for null on every field, so a null
            // detail still gives a non-null total with zero count and amount.
            salesDtailListItemTotal = new MELTETIX.Library.UIControls.common.SalesDtailListItem
            {
                title = "합계",
                count = ((salesCloseDetail != null) ? salesCloseDetail.sales_count : 0),
                amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_amount : 0),
                depth = 0,
                tag = salesCloseDetail
            };
            // Each row below checks for null the same way, so a null detail gives ten zero rows
            // with null tags instead of throwing.
            System.Collections.Generic.List<MELTETIX.Library.UIControls.common.SalesDtailListItem> list = new System.Collections.Generic.List<MELTETIX.Library.UIControls.common.SalesDtailListItem>();
            try
            {
                // The total-orders and cancel rows lead the list, ahead of the same method rows
                // the TSalesClose overload produces.
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "총주문",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_total_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_total_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "취소",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_cancel_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_cancel_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "현금",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_cash_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_cash_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "카드",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_card_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_card_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "간편결제",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_simple_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_simple_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "선결제",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_prepaid_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_prepaid_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "쿠폰결제",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_fintech_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_fintech_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "포인트",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_point_use_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_point_use_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "할인",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_discount_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_discount_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
                list.Add(new MELTETIX.Library.UIControls.common.SalesDtailListItem
                {
                    title = "미수금",
                    count = ((salesCloseDetail != null) ? salesCloseDetail.sales_unpaid_count : 0),
                    amount = ((salesCloseDetail != null) ? salesCloseDetail.sales_unpaid_amount : 0),
                    depth = 0,
                    tag = salesCloseDetail
                });
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            return list;
        }

        /// <summary>
        /// Classifies an order-server coupon payment. It returns FINTECH_TYPE_CODE_DAOU or
        /// FINTECH_TYPE_CODE_SELF_ISSUED, or -1 when the payment is null, is not a coupon, or has
        /// an unrecognized van. typeSub starts out empty and is set only when the sub-code is
        /// recognized.
        /// </summary>
        public static int getFintechType(MELTETIX.ModooPos.App.model.orderServer.PaymentData payment, out string typeSub)
        {
            typeSub = System.String.Empty;
            try
            {
                // pay_method must be exactly "COUPON". The string comparison is case-sensitive, so
                // other casings return -1.
                bool flag = payment != null && System.String.Compare("COUPON", payment.pay_method) == 0;
                if (flag)
                {
                    // For this van, pay_code picks the sub-type: "010" is exchange and "030" is
                    // amount. Any other code still returns the type code, with typeSub left empty.
                    bool flag2 = System.String.Compare("DAOU", payment.pay_van) == 0;
                    if (flag2)
                    {
                        bool flag3 = System.String.Compare("010", payment.pay_code) == 0;
                        if (flag3)
                        {
                            typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_DAOU_EXCHANGE;
                        }
                        else
                        {
                            bool flag4 = System.String.Compare("030", payment.pay_code) == 0;
                            if (flag4)
                            {
                                typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_DAOU_AMOUNT;
                            }
                        }
                        return MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_DAOU;
                    }
                    // For the second recognized van, pay_sub_method picks the sub-type instead.
                    // "VOUCHER" maps to exchange, "GIFTCARD" to amount and "DISCOUNT" to discount.
                    bool flag5 = System.String.Compare("MOPO", payment.pay_van) == 0;
                    if (flag5)
                    {
                        bool flag6 = System.String.Compare("VOUCHER", payment.pay_sub_method) == 0;
                        if (flag6)
                        {
                            typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE;
                        }
                        else
                        {
                            bool flag7 = System.String.Compare("GIFTCARD", payment.pay_sub_method) == 0;
                            if (flag7)
                            {
                                typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT;
                            }
                            else
                            {
                                bool flag8 = System.String.Compare("DISCOUNT", payment.pay_sub_method) == 0;
                                if (flag8)
                                {
                                    typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT;
                                }
                            }
                        }
                        // Example: pay_sub_method "GIFTCARD" returns FINTECH_TYPE_CODE_SELF_ISSUED
                        // with typeSub set to FINTECH_SELF_ISSUED_AMOUNT.
                        return MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            // Reached for a null payment, a non-coupon method, an unknown van or a caught
            // exception, with typeSub still empty.
            return -1;
        }

        /// <summary>
        /// Same classification as the order-server overload, but for the websocket payment model.
        /// The two must be kept identical so both channels map the same codes to the same types.
        /// </summary>
        public static int getFintechType(MELTETIX.ModooPos.App.webSocket.model.PaymentData payment, out string typeSub)
        {
            typeSub = System.String.Empty;
            try
            {
                bool flag = payment != null && System.String.Compare("COUPON", payment.pay_method) == 0;
                if (flag)
                {
                    bool flag2 = System.String.Compare("DAOU", payment.pay_van) == 0;
                    if (flag2)
                    {
                        bool flag3 = System.String.Compare("010", payment.pay_code) == 0;
                        if (flag3)
                        {
                            typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_DAOU_EXCHANGE;
                        }
                        else
                        {
                            bool flag4 = System.String.Compare("030", payment.pay_code) == 0;
                            if (flag4)
                            {
                                typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_DAOU_AMOUNT;
                            }
                        }
                        return MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_DAOU;
                    }
                    bool flag5 = System.String.Compare("MOPO", payment.pay_van) == 0;
                    if (flag5)
                    {
                        bool flag6 = System.String.Compare("VOUCHER", payment.pay_sub_method) == 0;
                        if (flag6)
                        {
                            typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE;
                        }
                        else
                        {
                            bool flag7 = System.String.Compare("GIFTCARD", payment.pay_sub_method) == 0;
                            if (flag7)
                            {
                                typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT;
                            }
                            else
                            {
                                bool flag8 = System.String.Compare("DISCOUNT", payment.pay_sub_method) == 0;
                                if (flag8)
                                {
                                    typeSub = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT;
                                }
                            }
                        }
                        return MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            return -1;
        }

        /// <summary>
        /// Classifies the payment through getFintechType and returns null on every path; any
        /// exception is logged.
        /// </summary>
        public static object getCouponData(MELTETIX.ModooPos.App.model.orderServer.PaymentData payment)
        {
            try
            {
                string text;
                // text receives the sub-type string, which is empty unless a sub-code was
                // recognized.
                int fintechType = OrderUtils.getFintechType(payment, out text);
                bool flag = fintechType == MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_DAOU && System.String.Compare(MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_DAOU_EXCHANGE, text) != 0;
                if (flag)
                {
                    System.String.Compare(MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_DAOU_AMOUNT, text);
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Turns an order-server coupon payment into a FinTechPayment. The payload is a
        /// DaouResponseSearch for FINTECH_TYPE_CODE_DAOU or a SearchResponseData for the
        /// self-issued type. Any other type, or an exception such as a null placeOrder, returns
        /// null.
        /// </summary>
        public static MELTETIX.ModooPos.App.fintech.FinTechPayment convert(MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder, MELTETIX.ModooPos.App.model.orderServer.PaymentData paymentData)
        {
            try
            {
                string text;
                int fintechType = OrderUtils.getFintechType(paymentData, out text);
                // The type code is copied into Type, so consumers can tell which concrete type
                // data holds.
                bool flag = fintechType == MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_DAOU;
                if (flag)
                {
                    // CPN_TYPE is mapped from the sub-type string, the coupon number comes from
                    // res_card_bin and the remaining balance from res_balance. ADVANCE_PAY_YN is
                    // fixed to "Y".
                    return new MELTETIX.ModooPos.App.fintech.FinTechPayment
                    {
                        Type = fintechType,
                        SalesTotalAmount = placeOrder.order_amount,
                        PaymentAmount = paymentData.tot_amt,
                        data = new MELTETIX.ModooPos.App.fintech.daou.model.DaouResponseSearch
                        {
                            CPN_TYPE = MELTETIX.ModooPos.App.fintech.daou.DaouCommon.geDaouCouponCode(text),
                            CPN_NO = paymentData.res_card_bin,
                            REMAIN_AMT = paymentData.res_balance,
                            ADVANCE_PAY_YN = "Y",
                            VCPN_YN = null,
                            GOODS = null
                        }
                    };
                }
                // Self-issued coupons carry their details in the response fields: res_msg is the
                // name, pay_code and pay_code2 are the type and sub-type, and res_msg2 is the
                // percentage.
                bool flag2 = fintechType == MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED;
                if (flag2)
                {
                    // The percentage defaults to 0. float.TryParse also writes 0 when parsing
                    // fails, so "abc" leaves 0 while "10" gives 10.
                    float percentValue = 0f;
                    bool flag3 = !System.String.IsNullOrEmpty(paymentData.res_msg2);
                    if (flag3)
                    {
                        // The parse uses the current culture's number format.
                        float.TryParse(paymentData.res_msg2, out percentValue);
                    }
                    // The start and end times and the pre-purchase flag are left null, and both
                    // amount fields are 0, because this payment data carries none of them.
                    MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponInfoData mopoCouponInfo = new MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponInfoData
                    {
                        mopo_coupon_name = paymentData.res_msg,
                        mopo_coupon_start_time = null,
                        mopo_coupon_end_time = null,
                        mopo_coupon_type = paymentData.pay_code,
                        mopo_coupon_sub_type = paymentData.pay_code2,
                        mopo_coupon_amount = 0,
                        mopo_coupon_percent_value = percentValue,
                        mopo_coupon_max_amount = 0,
                        mopo_coupon_pre_purchase_yn = null
                    };
                    // tot_amt becomes the amount used and res_balance the amount remaining on the
                    // coupon.
                    MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponNoInfoData mopoCouponNoInfo = new MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponNoInfoData
                    {
                        mopo_coupon_no = paymentData.res_card_bin,
                        use_total_money = paymentData.tot_amt,
                        remain_money = paymentData.res_balance
                    };
                    return new MELTETIX.ModooPos.App.fintech.FinTechPayment
                    {
                        Type = fintechType,
                        SalesTotalAmount = placeOrder.order_amount,
                        PaymentAmount = paymentData.tot_amt,
                        data = new MELTETIX.ModooPos.App.model.openapi.reward.data.SearchResponseData
                        {
                            mopo_coupon_info = mopoCouponInfo,
                            mopo_coupon_no_info = mopoCouponNoInfo
                        }
                    };
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            // Reached for any type other than the two handled above, including -1 for non-coupon
            // payments, and after a caught exception.
            return null;
        }

        /// <summary>
        /// Websocket twin of the order-server converter above, with the same field mapping. It
        /// reads order_amount from the websocket OrderData, and any change to one converter should
        /// be mirrored in the other.
        /// </summary>
        public static MELTETIX.ModooPos.App.fintech.FinTechPayment convert(MELTETIX.ModooPos.App.webSocket.model.OrderData placeOrder, MELTETIX.ModooPos.App.webSocket.model.PaymentData paymentData)
        {
            try
            {
                string text;
                int fintechType = OrderUtils.getFintechType(paymentData, out text);
                bool flag = fintechType == MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_DAOU;
                if (flag)
                {
                    return new MELTETIX.ModooPos.App.fintech.FinTechPayment
                    {
                        Type = fintechType,
                        SalesTotalAmount = placeOrder.order_amount,
                        PaymentAmount = paymentData.tot_amt,
                        data = new MELTETIX.ModooPos.App.fintech.daou.model.DaouResponseSearch
                        {
                            CPN_TYPE = MELTETIX.ModooPos.App.fintech.daou.DaouCommon.geDaouCouponCode(text),
                            CPN_NO = paymentData.res_card_bin,
                            REMAIN_AMT = paymentData.res_balance,
                            ADVANCE_PAY_YN = "Y",
                            VCPN_YN = null,
                            GOODS = null
                        }
                    };
                }
                bool flag2 = fintechType == MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED;
                if (flag2)
                {
                    // The parsing rule is the same as in the order-server overload: a missing or
                    // unparsable res_msg2 leaves the percentage at 0.
                    float percentValue = 0f;
                    bool flag3 = !System.String.IsNullOrEmpty(paymentData.res_msg2);
                    if (flag3)
                    {
                        float.TryParse(paymentData.res_msg2, out percentValue);
                    }
                    MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponInfoData mopoCouponInfo = new MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponInfoData
                    {
                        mopo_coupon_name = paymentData.res_msg,
                        mopo_coupon_start_time = null,
                        mopo_coupon_end_time = null,
                        mopo_coupon_type = paymentData.pay_code,
                        mopo_coupon_sub_type = paymentData.pay_code2,
                        mopo_coupon_amount = 0,
                        mopo_coupon_percent_value = percentValue,
                        mopo_coupon_max_amount = 0,
                        mopo_coupon_pre_purchase_yn = null
                    };
                    MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponNoInfoData mopoCouponNoInfo = new MELTETIX.ModooPos.App.model.openapi.reward.data.MopoCouponNoInfoData
                    {
                        mopo_coupon_no = paymentData.res_card_bin,
                        use_total_money = paymentData.tot_amt,
                        remain_money = paymentData.res_balance
                    };
                    return new MELTETIX.ModooPos.App.fintech.FinTechPayment
                    {
                        Type = fintechType,
                        SalesTotalAmount = placeOrder.order_amount,
                        PaymentAmount = paymentData.tot_amt,
                        data = new MELTETIX.ModooPos.App.model.openapi.reward.data.SearchResponseData
                        {
                            mopo_coupon_info = mopoCouponInfo,
                            mopo_coupon_no_info = mopoCouponNoInfo
                        }
                    };
                }
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
    }
}
