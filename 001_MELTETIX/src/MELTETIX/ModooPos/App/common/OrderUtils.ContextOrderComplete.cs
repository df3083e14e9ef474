/*
 * Completes an order from a context action, and adds two helpers: one turns a product code into a
 * display label and one compares delivery phone numbers. contextOrderComplete tests the order
 * against a fixed series of kinds (canceled, pure delivery, kiosk, order tab, multi-payment, then
 * in-progress), and the first match decides the path. The paths it handles itself end with the
 * same three calls: mark the order finished in the database, set its status to inComplete, then
 * send the completion notice. Failures reach the user as toasts rather than exceptions.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using System;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using V2 = QUADARIO.CydeNia.App.V2;
using model = MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        #region 주문 완료
        /// <summary>
        /// order is passed by ref so the delivery path can hand the same reference to the payment
        /// manager; closeParent is used only on that path.
        /// </summary>
        public static void contextOrderComplete(Form form, DaoBaseCRM dao, ref Order order, bool closeParent)
        {
            try
            {
                // Canceled orders are checked first so that no later path can finish them.
                if (isCanceledOrder(order))
                {
                    ToastsManager.toastsInformation("이미 취소된 주문입니다.");
                    return;
                }

                if (isPureDeliveryOrder(order))
                {
                    // Delivery-only orders are handed over whole to the payment manager, and
                    // nothing below runs for them.
                    QUADARIO.CydeNia.App.Payment.CPaymentMgr.ProcessDeliveryEndOrPayment(ref order, dao, form, false, closeParent);
                    return;
                }

                if (isKioskOrder(order))
                {
                    if (MessageBox.AskYesNo(form, "키오스크 주문을 완료 처리 하시겠습니까?") == DialogResult.Yes)
                    {
                        // The status update and completion notice run only after the database
                        // accepts the finish, so nothing is sent for an order the database did not
                        // finish.
                        if (!dao.updateOrderFinished(order))
                        {
                            ToastsManager.toastsError("완료 처리를 할 수 없습니다.");
                            return;
                        }

                        updateOrderStatus(dao, order.ORDER_NO, "inComplete", "inComplete");
                        sendOrderCompleted(dao, order);
                    }
                    return;
                }

                if (isOrderTabOrder(order))
                {
                    completeOrder(form, dao, order?.ORDER_NO);
                    return;
                }

                if (isPaymentMethodMulti(order))
                {
                    var paymentRewards = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO)?.ToList();
                    var resultRewards = RewardUtils.getApprovalOnlyRewardUse(RewardUtils.getApprovalOnlyReward(dao, order.ORDER_NO));
                    int approvalAmount      = getApprovalAmount(paymentRewards);
                    // With no approved reward use the point total is 0, so the third test below is
                    // then the same as the second.
                    int approvalRewardPoint = resultRewards != null ? resultRewards.Sum(r => r.point) : 0;

                    // Payment counts as settled if the order total equals the paid amount, the
                    // approved amount, or that amount plus approved points. For example, PAYMENT
                    // 10000 with 8000 approved and 2000 points matches the third test and gets the
                    // plain prompt, while 7000 approved gets the warning.
                    if (order.PAYMENT == order.PAID || order.PAYMENT == approvalAmount || order.PAYMENT == approvalAmount + approvalRewardPoint)
                    {
                        if (MessageBox.AskYesNo(form, "주문을 완료 하시겠습니까?") != DialogResult.Yes) return;
                    }
                    else if (MessageBox.AskYesNo(form, "결제가 완료되지 않은 주문입니다.\r\n임의로 주문을 완료 처리시 정산이 틀려질 수 있습니다.\r\n\r\n임의로 주문을 완료 처리 하시겠습니까?") != DialogResult.Yes)
                    {
                        return;
                    }

                    if (!dao.updateOrderFinished(order))
                    {
                        ToastsManager.toastsError("완료 처리를 할 수 없습니다.");
                        return;
                    }

                    updateOrderStatus(dao, order.ORDER_NO, "inComplete", "inComplete");
                    sendOrderCompleted(dao, order);
                    return;
                }

                bool isInProcessing = isInProcessingOrder(order);
                bool isStatusInCompleteOrder = isStatusInComplete(order.PAYMENT_STATUS);

                // Any other order is finished only if it is in progress and its payment status
                // counts as complete.
                if (isInProcessing && isStatusInCompleteOrder)
                {
                    if (!dao.updateOrderFinished(order))
                    {
                        ToastsManager.toastsError("완료 처리를 할 수 없습니다.");
                        return;
                    }

                    updateOrderStatus(dao, order.ORDER_NO, "inComplete", "inComplete");
                    sendOrderCompleted(dao, order);
                }
                else
                {
                    if (!isStatusInCompleteOrder)
                    {
                        ToastsManager.toastsError("결제 후 완료 처리를 할 수 있습니다.");
                    }

                    bool isCompleted = isCompletedOrder(order);
                    ToastsManager.toastsError(isCompleted ? "이미 완료 처리된 주문입니다." : "주문 상태를 확인 할 수 없습니다.");
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message);
            }
        }
#endregion
        #region 기타
        /// <summary>
        /// Maps a product code to its Korean display label; a null or unknown code gives an empty
        /// string.
        /// </summary>
        public static string getDisplayProductCode(string product_code)
        {
            try
            {
                if (0 == string.Compare("order_qr", product_code)) return $"QR 주문";
                if (0 == string.Compare("main_pos", product_code)) return $"메인포스";
                if (0 == string.Compare("order_pos", product_code)) return $"오더포스";
                if (0 == string.Compare("order_kiosk", product_code)) return $"키오스크";
                if (0 == string.Compare("order_tab", product_code)) return $"오더탭";
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return string.Empty;
        }

        public static bool matchDeliveryPhone(Order order)
        {
            try
            {
                // A missing order phone counts as a match; otherwise both numbers are compared
                // with hyphens removed, so "12-34" equals "1234". An exception, such as one from a
                // null customer phone, is logged and also counts as a match.
                return string.IsNullOrEmpty(order.ORDER_TEL_NUM) ||
                       0 == string.Compare(order.CUSTOMER_TEL_NUM.Replace("-",""), order.ORDER_TEL_NUM.Replace("-", ""));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return true;
        }
        #endregion
    }
}
