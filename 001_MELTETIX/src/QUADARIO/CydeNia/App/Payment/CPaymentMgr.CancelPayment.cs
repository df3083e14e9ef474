/*
 * Cancels the payments of one order, with one path for kiosk orders and another for all other
 * orders. The other-order path splits again into non-split payments and split payments
 * (PAYMENT_SUB_METHOD "SP"). Reward earnings on the order are confirmed first, and any refusal
 * stops everything. Payment details of APPROVAL_TYPE 5 whose APPROVAL_CHANGE_TYPE is not 999 are
 * cancelled here through FinTechPaymentManager.doApprovalCancel; each one then has its JSON result
 * saved, its reward points reversed and, on some paths, a receipt printed. The remaining details
 * are either cancelled without a device or handed to a background worker (BW_DoWork, then
 * BW_RunWorkerCompleted) through m_BWorker, with m_bCreatedCancelPaymentWorkerThread and a
 * disabled m_Parent marking the run.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.payment;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        #region "결제 취소"

        /// <summary>
        /// Returns with no message when no order matches ORDER_NO; every other exit either shows a
        /// message or returns after a dialog is declined.
        /// </summary>
        public void CancelPayment(DaoBaseCRM dao, string ORDER_NO)
        {
            var order = OrderUtils.getOrder(dao, ORDER_NO);
            if (order == null)
                return;

            // The rewards are read once and passed to cancelRewardPoint,
            // CancelPaymentWithoutDevice and the worker argument, so every cancellation step sees
            // the same reward set.
            var rewards = RewardUtils.getApprovalOnlyReward(dao, order.ORDER_NO);
            var approvals = RewardUtils.getApprovalOnlyRewardEarn(rewards);
            if (approvals?.Count > 0)
            {
                foreach (var ap in approvals)
                {
                    // The first earn approval whose confirmation is refused aborts the whole
                    // cancel before any payment row or remote approval is touched.
                    if(!RewardUtils.confirmearnCancelPoint(GlobalValue.FormMain, ap.phone, ap.approval_no))
                        return;
                }
            }

            // The kiosk path asks for no overall yes/no confirmation and does not check the sales
            // date; both of those checks happen only in the else branch.
            if (OrderUtils.isKioskOrder(order.ORDER_TYPE))
            {
                // Rows already cancelled are excluded by the query. ksnets keeps type-5 rows not
                // marked 999, pds keeps every non-type-5 row, and offlineApproval is the first
                // type-6 row not marked 999, or null.
                var paymentDetails = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                var ksnets = paymentDetails == null ? null : paymentDetails.Where(o => o.APPROVAL_TYPE == 5 
                                                                                    && o.APPROVAL_CHANGE_TYPE != 999).ToList();
                var pds = paymentDetails == null ? null : paymentDetails.Where(o => o.APPROVAL_TYPE != 5).ToList();
                var offlineApproval = paymentDetails == null ? null : paymentDetails.Where(o => o.APPROVAL_TYPE == 6
                                                                                    && o.APPROVAL_CHANGE_TYPE != 999).FirstOrDefault();
                // The order is refused only when both lists are empty. For example, an order with
                // a single type-5 row and nothing else passes this check.
                if ((pds?.Count ?? 0) < 1)
                {
                    if ((ksnets?.Count ?? 0) < 1)
                    {
                        ToastsManager.toastsError("결제 정보를 확인 할수 없습니다.");
                        return;
                    }
                }

                if (OrderUtils.isCanceledOrder(order))
                {
                    MessageBox.Inform(GlobalValue.FormMain, "'주문 취소'된 주문은 결제 취소가 불가능 합니다.");
                    return;
                }
                // On this path, a missing payment device stops the cancel even when only type-5
                // rows would be cancelled.
                if (!IsSelectedPaymentDevice())
                {
                    ToastsManager.toastsInformation("키오스크와 같은 밴사의 결제기를 연동 해 주세요.");
                    return;
                }
                if (ksnets != null && ksnets.Count > 0)
                {
                    // This is captured before the loop. When there are no non-type-5 rows, the
                    // loop's remote cancellations settle the whole order, and the order is closed
                    // below without starting the worker.
                    var dataEmpty = (pds?.Count ?? 0) < 1;
                    foreach(var ksnet in ksnets)
                    {
                        // This repeats the list's own filter, so each entry here is a live type-5
                        // row.
                        if(ksnet.APPROVAL_TYPE == 5 && ksnet.APPROVAL_CHANGE_TYPE != 999)
                        {
                            // This looks up a cash receipt issued for this payment. When one
                            // exists and its APPROVAL_STATUS is not "C", its cancel dialog must
                            // return OK; otherwise the method returns, and any earlier ksnet
                            // entries in the loop stay cancelled.
                            var issueCashReceiptInfo = dao.GetIssueCashReceipt(order.ORDER_NO, ksnet.PAYMENT_ID);
                            if (issueCashReceiptInfo != null
                                && string.Compare("C", issueCashReceiptInfo.APPROVAL_STATUS) != 0)
                            {
                                // The dialog's owner is the most recently opened form, falling
                                // back to FormMain when no form is open.
                                var allOpenForm_2 = System.Windows.Forms.Application.OpenForms.Count > 0 ?
                                                        System.Windows.Forms.Application.OpenForms[System.Windows.Forms.Application.OpenForms.Count - 1]
                                                        : GlobalValue.FormMain;
                                var formCancel = new MELTETIX.ModooPos.App.ui.popup.payment.FormIssueCashReceiptCancel(order, ksnet, issueCashReceiptInfo);
                                if (formCancel.ShowDialog(allOpenForm_2) != System.Windows.Forms.DialogResult.OK)
                                    return;
                            }

                            // A negative error or a null result aborts the remaining loop and
                            // everything after it.
                            var apiResult = MELTETIX.ModooPos.App.fintech.FinTechPaymentManager.doApprovalCancel(ksnet);
                            if (apiResult.error < 0)
                            {
                                MessageBox.Error($"{apiResult.error} - {apiResult.message}");
                                return;
                            }
                            if (apiResult.result == null)
                            {
                                MessageBox.Error("쿠폰 승인 취소 정보를 확인 할 수 없습니다.");
                                return;
                            }
                            // Null properties are dropped from the JSON. The UTF-8 bytes are
                            // stored both on the in-memory row and, via the update below, in the
                            // database.
                            var settings = new JsonSerializerSettings();
                            settings.NullValueHandling = NullValueHandling.Ignore;
                            var jsonString = JsonConvert.SerializeObject(apiResult.result, settings);
                            var jsonBytes = Encoding.UTF8.GetBytes(jsonString);
                            ksnet.APPROVAL_CANCEL_RAW_DATA = jsonBytes;
                            var paramUpdate = new Hashtable();
                            paramUpdate.Add("APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL);
                            paramUpdate.Add("APPROVAL_CANCEL_RAW_DATA", jsonBytes);
                            paramUpdate.Add("PAYMENT_ID", ksnet.PAYMENT_ID);
                            // A failed update only shows a ten-second toast. The loop continues,
                            // so the remote cancel stands even though the row keeps its old change
                            // type.
                            if (!dao.UpdateData("Payment.UpdateApprovalChangeTypeWithCancelRawData", paramUpdate))
                            {
                                ToastsManager.toastsError("선결제 취소 정보를 DB에 저장 할 수 없습니다.", 10000);
                            }

                            // The order is passed by ref, so any replacement made by
                            // cancelRewardPoint is what PrintCancelPaymentReceipt and later steps
                            // receive.
                            cancelRewardPoint(dao, ref order, ksnet, rewards, true);
                            PrintCancelPaymentReceipt(dao, order);
                        }
                    }


                    if(dataEmpty)
                    {
                        // The cancel reason is written only when CancelOrderAndReSalesClose
                        // returns true and the cancel-reason option is enabled.
                        if (CancelOrderAndReSalesClose(dao, order) && Settings.Data.operation_management.use_order_cancel_reason)
                        {
                            dao.InsertOrderReason(order.ORDER_NO, "C", MELTETIX.ModooPos.App.Program.g_strOrderCancelReason_Writer, MELTETIX.ModooPos.App.Program.g_strOrderCancelReason_Reason);
                        }

                        // Shows a three-second notification owned by m_Parent. The return after it
                        // skips the barcode step and the worker.
                        using (FormNotify frm = new FormNotify("[결제 취소 성공]", "간편결제 취소 완료", 3000, true))
                        {
                            frm.ShowDialog(m_Parent);
                        }
                        return;
                    }
                }

                try
                {
                    // A barcode is requested only for a simple-payment offline approval with an
                    // external reader configured. Closing that popup aborts before any worker
                    // exists.
                    string barcode = null;
                    if (OrderUtils.isApprovalTypeSimple(offlineApproval) && Settings.UseExternalBarcodeReader)
                    {
                        using (FormBarCodeRead popup = new FormBarCodeRead(string.Empty, true, false))
                        {
                            if (DialogResult.OK != popup.ShowDialog(GlobalValue.FormMain))
                            {
                                return;
                            }
                            barcode = popup.BarCode;
                        }
                    }

                    // The flag is raised before Create and cleared again if Create or Start fails.
                    m_bCreatedCancelPaymentWorkerThread = true;
                    m_BWorker = new BackgroundWorkerEx();
                    if (!m_BWorker.Create(false, false, this.BW_DoWork, null, this.BW_RunWorkerCompleted))
                    {
                        m_bCreatedCancelPaymentWorkerThread = false;
                        return;
                    }

                    // m_Parent stays disabled while the worker runs; in this method it is
                    // re-enabled only when Start fails.
                    m_Parent.Enabled = false;

                    // Passes pds, the non-type-5 rows, to BW_DoWork together with the dao, order,
                    // barcode and rewards. The type-5 rows were already handled above.
                    CArg_Work workArgument = new CPaymentMgr.CArg_Work();
                    workArgument.m_Dao = dao;
                    workArgument.m_Order = order;
                    workArgument.m_PD = pds;
                    workArgument.barcode = barcode;
                    workArgument.rewards = rewards;

                    if (!m_BWorker.Start(workArgument))
                    {
                        m_bCreatedCancelPaymentWorkerThread = false;
                        m_Parent.Enabled = true;
                    }
                }
                catch (Exception err)
                {
                    // Exceptions thrown while preparing or starting the worker are shown to the
                    // user.
                    MessageBox.ShowException(err);
                }
            }
            else
            {
                // isRepayment is set when the order's sales date differs from the current one. It
                // is read only in the split-payment branch.
                bool isRepayment = false;		// 재력정(정산 완료된 결제를 취소 했을 때)
                if (string.Compare(order.SALES_DATE, GlobalValue.SalesDate) != 0)
                {
                    if (MessageBox.AskYesNo(GlobalValue.FormMain, "정산이 완료된 주문은 결제를 먼저 취소하고 주문을 취소합니다.\r\n결제 내역을 취소하시겠습니까?") == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    isRepayment = true;
                }
                else if (MessageBox.AskYesNo(GlobalValue.FormMain, "결제 내역을 취소하시겠습니까?") == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // Non-split path. isCancelPayment means the remaining rows can be cancelled
                // without a device, and isConnectDevice records whether a device is selected.
                if (order.PAYMENT_SUB_METHOD != "SP")		// 단독 결제가 아니라면,
                {
                    bool isCancelPayment = false;
                    bool isConnectDevice = true;
                    bool isApprovalComplete = OrderUtils.isStatusInComplete(order.PAYMENT_STATUS);

                    var paymentDetails = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                    var ksnets = paymentDetails == null ? null : paymentDetails.Where(o => o.APPROVAL_TYPE == 5
                                                                                        && o.APPROVAL_CHANGE_TYPE != 999).ToList();
                    var pds = paymentDetails == null ? null : paymentDetails.Where(o => o.APPROVAL_TYPE != 5).ToList();
                    // With no non-type-5 rows there is nothing for a device to cancel, so the
                    // device-free route is chosen.
                    if (pds == null || pds.Count <= 0)
                        isCancelPayment = true;

                    // A cash payment with no issued cash receipt is also cancelled without a
                    // device.
                    if (OrderUtils.isPaymentMethodCash(order)
                        && !OrderUtils.hasIssuedCashReceipt(paymentDetails, dao.SelectIssueCashReceipt(order.ORDER_NO, null)))
                        isCancelPayment = true;

                    // A status of "S", or a completed payment status, is refused only when the
                    // last payment cannot be cancelled and the device-free route was not chosen.
                    if (order.ORDER_STATUS == "S" || isApprovalComplete)
                    {
                        var checkPayment = OrderUtils.canPaymentCancel(dao.SelectLastPaymentInfo(order.ORDER_NO));
                        if (!checkPayment && !isCancelPayment)
                        {
                            MessageBox.Inform("결제 완료된 주문이 아닙니다.");
                            return;
                        }
                    }
                    else if (order.ORDER_STATUS == "D")
                    {
                        // Status "D" continues only with exactly one non-type-5 row not marked
                        // 999; any other count, including zero, is reported as already cancelled.
                        if (pds.Count == 1)
                        {
                            if (pds[0].APPROVAL_CHANGE_TYPE == 999)
                            {
                                MessageBox.Inform("이미 결제가 취소 되어 있습니다.");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Inform("이미 결제가 취소 되어 있습니다.");
                            return;
                        }
                    }
                    else if (order.ORDER_STATUS == "F")		// 선결제
                    {

                    }
                    else if (order.ORDER_STATUS == "C")     // 주문 취소
                    {
                        MessageBox.Inform("'주문 취소'된 주문은 결제 취소가 불가능 합니다.");
                        return;
                    }
                    else        // 그밖에 상태일 경우..
                    {
                        // Any status other than S, D, F or C returns without a message; F
                        // continues with no extra check.
                        return;
                    }

                    // A missing device does not abort this path; it changes the prompts below and
                    // the route taken after the loop.
                    if (!IsSelectedPaymentDevice())
                        isConnectDevice = false;

                    if (ksnets != null && ksnets.Count > 0)
                    {
                        foreach(var ksnet in ksnets)
                        {
                            if (ksnet.APPROVAL_TYPE == 5 && ksnet.APPROVAL_CHANGE_TYPE != 999)
                            {
                                var issueCashReceiptInfo = dao.GetIssueCashReceipt(order.ORDER_NO, ksnet.PAYMENT_ID);
                                if (issueCashReceiptInfo != null
                                    && string.Compare("C", issueCashReceiptInfo.APPROVAL_STATUS) != 0)
                                {
                                    // With a device, the cash receipt is cancelled through its
                                    // dialog. Without one, the user may continue, and the receipt
                                    // must then be cancelled on the terminal separately.
                                    if (isConnectDevice)
                                    {
                                        var allOpenForm_2 = System.Windows.Forms.Application.OpenForms.Count > 0 ?
                                                            System.Windows.Forms.Application.OpenForms[System.Windows.Forms.Application.OpenForms.Count - 1]
                                                            : GlobalValue.FormMain;
                                        var formCancel = new MELTETIX.ModooPos.App.ui.popup.payment.FormIssueCashReceiptCancel(order, ksnet, issueCashReceiptInfo);
                                        if (formCancel.ShowDialog(allOpenForm_2) != System.Windows.Forms.DialogResult.OK)
                                            return;
                                    }
                                    else
                                    {
                                        if (MessageBox.AskYesNo("[결제 단말기 설정 에러]\n단말기가 연결이 안되서 현금 영수증 취소를 할 수 없습니다.\n\n"
                                                                    + "계속 진행 하겠습니까?\n"
                                                                    + "계속 진행하시면 단말기에서 따로 현금 영수증 취소 해야 합니다.") != System.Windows.Forms.DialogResult.Yes)
                                            return;
                                    }
                                }

                                // The same cancel-and-store steps as the kiosk loop. A failed call
                                // aborts, but type-5 rows processed earlier in the loop stay
                                // cancelled.
                                var apiResult = MELTETIX.ModooPos.App.fintech.FinTechPaymentManager.doApprovalCancel(ksnet);
                                if (apiResult.error < 0)
                                {
                                    MessageBox.Error($"{apiResult.error} - {apiResult.message}");
                                    return;
                                }
                                if (apiResult.result == null)
                                {
                                    MessageBox.Error("선결제 승인 취소 정보를 확인 할 수 없습니다.");
                                    return;
                                }
                                var settings = new JsonSerializerSettings();
                                settings.NullValueHandling = NullValueHandling.Ignore;
                                var jsonString = JsonConvert.SerializeObject(apiResult.result, settings);
                                var jsonBytes = Encoding.UTF8.GetBytes(jsonString);
                                ksnet.APPROVAL_CANCEL_RAW_DATA = jsonBytes;
                                var paramUpdate = new Hashtable();
                                paramUpdate.Add("APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL);
                                paramUpdate.Add("APPROVAL_CANCEL_RAW_DATA", jsonBytes);
                                paramUpdate.Add("PAYMENT_ID", ksnet.PAYMENT_ID);
                                if (!dao.UpdateData("Payment.UpdateApprovalChangeTypeWithCancelRawData", paramUpdate))
                                {
                                    ToastsManager.toastsError("선결제 취소 정보를 DB에 저장 할 수 없습니다.", 10000);
                                }

                                cancelRewardPoint(dao, ref order, ksnet, rewards, true);

                                // A receipt is printed per row only on the device-free route. On
                                // the worker route, no receipt is printed here.
                                if(isCancelPayment)
                                    PrintCancelPaymentReceipt(dao, order);
                            }
                        }
                    }

                    // result becomes true only on the two device-free routes, so
                    // CancelOrderIfReSalesClose is never reached after starting the worker.
                    bool result = false;
                    if (isCancelPayment)
                    {
                        // CancelPaymentWithoutDevice receives a new list built from pds, or null.
                        // The UI refresh goes through m_Parent cast to IPaymentMgr.
                        CancelPaymentWithoutDevice(dao, order, pds != null ? pds.ToList() : null, rewards);
                        ((IPaymentMgr)m_Parent).ICallBackPaymentMgr(EPaymentCallBack.UPDATE_UI);
                        result = true;
                    }
                    else if (isConnectDevice)
                    {
                        try
                        {
                            // Unlike the kiosk path, the barcode condition here checks the order's
                            // payment method rather than a type-6 row.
                            string barcode = null;
                            if (OrderUtils.isPaymentMethodSimple(order) && Settings.UseExternalBarcodeReader)
                            {
                                using (FormBarCodeRead popup = new FormBarCodeRead(string.Empty, true, false))
                                {
                                    if (DialogResult.OK != popup.ShowDialog(GlobalValue.FormMain))
                                    {
                                        return;
                                    }
                                    barcode = popup.BarCode;
                                }
                            }

                            m_bCreatedCancelPaymentWorkerThread = true;
                            m_BWorker = new BackgroundWorkerEx();
                            if (!m_BWorker.Create(false, false, this.BW_DoWork, null, this.BW_RunWorkerCompleted))
                            {
                                m_bCreatedCancelPaymentWorkerThread = false;
                                return;
                            }

                            m_Parent.Enabled = false;

                            CArg_Work workArgument = new CPaymentMgr.CArg_Work();
                            workArgument.m_Dao = dao;
                            workArgument.m_Order = order;
                            workArgument.m_PD = pds;
                            workArgument.barcode = barcode;
                            workArgument.rewards = rewards;

                            if (!m_BWorker.Start(workArgument))
                            {
                                m_bCreatedCancelPaymentWorkerThread = false;
                                m_Parent.Enabled = true;
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.ShowException(err);
                            result = false;
                        }
                    }
                    else
                    {
                        // Forced cancel: the rows are cancelled only in this program, and the user
                        // is told the terminal needs a separate cancel.
                        if (MessageBox.AskYesNo("[결제 단말기 설정 에러]\n단말기가 연결이 안되서 결제 취소를 할 수 없습니다.\n\n"
                                                    + "연결 없이 강제로 취소 하겠습니까?\n"
                                                    + "강제로 취소하면 단말기에서 따로 결제 취소 해야 합니다.") == DialogResult.Yes)
                        {
                            CancelPaymentWithoutDevice(dao, order, pds != null ? pds.ToList() : null, rewards);
                            ((IPaymentMgr)m_Parent).ICallBackPaymentMgr(EPaymentCallBack.UPDATE_UI);
                            result = true;
                        }
                    }

                    // When the order is also cancelled for a closed sales date, the parent form is
                    // closed.
                    if (result && CancelOrderIfReSalesClose(dao, order))
                    {
                        m_Parent.Close();
                        return;
                    }
                }
                else		// 단독 결제
                {
                    // Split path. Each status is checked before the split popup opens.
                    if (order.ORDER_STATUS == "S")
                    {
                        if (!OrderUtils.isStatusInCompletePayment(order))
                        {
                            MessageBox.Inform("결제 완료된 주문이 아닙니다.");
                            return;
                        }
                    }
                    else if (order.ORDER_STATUS == "D")
                    {
                        // Status "D" with no remaining splits shows the message but does not
                        // return, so the popup still opens.
                        var listPaymentSplit_ExcludeCancel = dao.SelectPaymentSplit_ExcludeCancle(order.ORDER_NO);
                        if (listPaymentSplit_ExcludeCancel == null || listPaymentSplit_ExcludeCancel.Count == 0)
                        {
                            MessageBox.Inform("이미 결제가 취소 되어 있습니다.");
                        }
                    }
                    else if (order.ORDER_STATUS == "F")		// 선결제
                    {

                    }
                    else if (order.ORDER_STATUS == "C")     // 주문 취소
                    {
                        MessageBox.Inform("'주문 취소'된 주문은 결제 취소가 불가능 합니다.");
                        return;
                    }
                    else        // 그밖에 상태일 경우..
                    {
                        return;
                    }

                    // The order is passed by ref, so later steps use whatever order the popup
                    // leaves behind.
                    var popupSplitCancle = new FormPaymentSplit("주문 취소", ref order, true, FormPaymentSplit.ESHOW_MODE.CANCEL);
                    popupSplitCancle.ShowDialog(m_Parent);

                    if (isRepayment)
                    {
                        bool cancelOrder = false;
                        // Each pass reloads the splits that are not cancelled. The loop ends when
                        // none remain or when the user confirms a forced order cancel; answering
                        // No to both questions asks again.
                        while (true)
                        {
                            var listPaymentSplit_ExcludeCancel = dao.SelectPaymentSplit_ExcludeCancle(order.ORDER_NO);
                            if (listPaymentSplit_ExcludeCancel != null && listPaymentSplit_ExcludeCancel.Count > 0)
                            {
                                if (MessageBox.AskYesNo("정산이 완료된 주문입니다. 모두 결제를 취소 해야 합니다.\r\n계속 결제 취소 하시겠습니까?")
                                    == DialogResult.Yes)
                                {
                                    popupSplitCancle = new FormPaymentSplit("주문 취소", ref order, true, FormPaymentSplit.ESHOW_MODE.CANCEL);
                                    popupSplitCancle.ShowDialog(m_Parent);
                                }
                                else if (MessageBox.AskYesNo("정말로 나머지 결제와 상관 없이 주문 취소 하겠습니까?\r\n취소된 주문은 추후 결제 취소를 할 수 없습니다.") == DialogResult.Yes)
                                {
                                    cancelOrder = true;
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The order is cancelled only on the forced exit. When all splits are
                        // gone, the loop exits without calling this.
                        if (cancelOrder)
                            CancelOrderIfReSalesClose(dao, order);
                    }

                    // This reads the last popup shown, including one reopened in the loop. A
                    // result other than NONE sends the order update to other POS units.
                    if (popupSplitCancle.m_PaymentSplitData != null
                        && popupSplitCancle.m_PaymentSplitData.m_eApprovalResult != PAYMENT_TYPE.NONE)
                    {
                        // The main POS sends sendUpdatedOrder only when an order POS exists; an
                        // order POS sends sendUpdateOrder instead.
                        if (GlobalValue.IsMainPosMode)
                        {
                            if (GlobalValue.HasOrderPos)
                            {
                                MELTETIX.ModooPos.App.common.OrderUtils.sendUpdatedOrder(order.ORDER_NO);
                            }
                        }
                        else if (GlobalValue.IsOrderPosMode)
                        {
                            MELTETIX.ModooPos.App.common.OrderUtils.sendUpdateOrder(order.ORDER_NO);
                        }
                    }

                    // Every split-path run that reaches here closes the parent, whether or not
                    // anything was cancelled.
                    m_Parent.Close();
                }
            }
        }

        #endregion
    }
}
