/*
 * Cancels paid orders and finishes, re-prices or reverts delivery and package orders from the
 * payment manager. CancelPaymentWithOrder checks a kiosk or order-tab order and hands split-paid
 * orders to CancelMultiPaymentWithOrder. It cancels rows of approval type AL one by one through
 * FinTechPaymentManager and gives the other payment rows to a background worker, along with the
 * DAO, order, rewards and an optional barcode. The static helpers need no worker: they write
 * cancel or completion state straight through the DAO and route delivery orders by ORDER_STATUS
 * and ORDER_PACKAGE_FLAG. The int-returning methods use negative codes for the step that stopped
 * the flow, and zero or positive codes for success, a user's choice or a case already handled.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.payment;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;


namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        /// <summary>
        /// Returns 0 when the background cancel worker has started, so the work is not finished
        /// yet. Returns 20 when only AL-type approvals existed and all were cancelled here, 10 for
        /// an order that is already canceled, and 1 after handing off to the split-payment path.
        /// Returns a negative code for the check that failed.
        /// </summary>
        public int CancelPaymentWithOrder(DaoBaseCRM dao, string ORDER_NO)
        {
            try
            {
                // A missing order returns -1 without a toast, unlike most other early exits below.
                Order order = OrderUtils.getOrder(dao, ORDER_NO);
                if (order == null)
                {
                    return -1;
                }

                if (OrderUtils.isCanceledOrder(order))
                {
                    ToastsManager.toastsInformation("이미 취소된 주문입니다.", 5000);
                    // A positive code, so callers treat an already-canceled order as handled
                    // rather than as a failure.
                    return 10;
                }

                bool isKioskOrder = OrderUtils.isKioskOrder(order);
                bool isOrderTabOrder = OrderUtils.isOrderTabOrder(order);
                if (!isKioskOrder && !isOrderTabOrder)
                {
                    ToastsManager.toastsInformation("키오스크와 오더탭 주문만 취소 가능합니다.", 5000);
                    return -2;
                }

                // Split-paid orders take their own UI-driven path. The result of
                // CancelMultiPaymentWithOrder is dropped, and 1 is returned whatever it does.
                bool _isMultiPay = OrderUtils.isPaymentMethodMulti(order);
                if (_isMultiPay)
                {
                    CancelMultiPaymentWithOrder(dao, ORDER_NO);
                    return 1;
                }

                // Rows that are already canceled are left out here, so every list built below only
                // holds payments that are still active.
                List<PaymentDetail> PDList = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO)?.ToList();
                if ((PDList?.Count ?? 0) < 1)
                {
                    ToastsManager.toastsInformation("결제 정보를 확인 할수 없습니다.", 5000);
                    return -10;
                }

                int iApprovalAmount = OrderUtils.getApprovalAmount(PDList);
                // The order counts as paid when the summed approval amount equals order.PAYMENT or
                // when its status says payment is complete. For example, PAYMENT 12000 with
                // approvals of 7000 and 5000 passes the first test.
                bool bAfterPayment = (order.PAYMENT == iApprovalAmount) || OrderUtils.isStatusInCompletePayment(order);
                if (bAfterPayment == false)
                {
                    ToastsManager.toastsInformation("결제 완료되지 않은 주문입니다.", 5000);
                    return -11;
                }

                // Rewards are loaded once and reused later. The earn subset here is only used for
                // confirmation. Each earned point needs a yes from the confirm dialog, and the
                // first refusal stops the cancel with -12 before any payment is touched.
                List<TReward> rewards = RewardUtils.getApprovalOnlyReward(dao, order.ORDER_NO);
                List<TReward> rewards_earn = RewardUtils.getApprovalOnlyRewardEarn(rewards);
                if ((rewards_earn?.Count ?? 0) > 0)
                {
                    foreach (TReward reward in rewards_earn)
                    {
                        if (!RewardUtils.confirmearnCancelPoint(GlobalValue.FormMain, reward.phone, reward.approval_no))
                            return -12;
                    }
                }

                // The rows are split three ways. P_APPROVAL_ALLOW holds active AL rows, which are
                // cancelled in this method. P_ETC holds every non-AL row, which goes to the
                // worker. P_APPROVAL_SIMPLE is the first active SIMPLE_ID row and only decides
                // whether a barcode is asked for.
                List<PaymentDetail> P_APPROVAL_ALLOW = PDList?.Where(o => o.APPROVAL_TYPE == (int)PaymentDetail.EAPPROVAL_TYPE.AL && o.APPROVAL_CHANGE_TYPE != (int)PAYMENT_TYPE.APPROVAL_CANCEL)?.ToList();
                List<PaymentDetail> P_ETC = PDList?.Where(o => o.APPROVAL_TYPE != (int)PaymentDetail.EAPPROVAL_TYPE.AL)?.ToList();
                PaymentDetail P_APPROVAL_SIMPLE = PDList?.Where(o => o.APPROVAL_TYPE == (int)PaymentDetail.EAPPROVAL_TYPE.SIMPLE_ID && o.APPROVAL_CHANGE_TYPE != (int)PAYMENT_TYPE.APPROVAL_CANCEL)?.FirstOrDefault();
                // Only an order with neither non-AL rows nor active AL rows fails here. An order
                // with just AL rows passes and takes the loop below.
                if ((P_ETC?.Count ?? 0) < 1)
                {
                    if ((P_APPROVAL_ALLOW?.Count ?? 0) < 1)
                    {
                        ToastsManager.toastsError("결제 정보를 확인 할수 없습니다.", 10000);
                        return -12;
                    }
                }

                // The device check comes before any approval is cancelled. Without a linked
                // payment device, nothing is changed.
                bool hasSelectedPaymentDevice = IsSelectedPaymentDevice();
                if (hasSelectedPaymentDevice == false)
                {
                    ToastsManager.toastsInformation("연동된 결제기 정보를 확인 할 수 없습니다.", 5000);
                    return -12;
                }

                if (P_APPROVAL_ALLOW != null && P_APPROVAL_ALLOW.Count > 0)
                {
                    // _cancelCheck is fixed before the loop: true when every active row is
                    // AL-type. In that case this method cancels the whole order itself and never
                    // starts the worker.
                    bool _cancelCheck = (P_ETC?.Count ?? 0) < 1;
                    foreach (PaymentDetail paymentDetail in P_APPROVAL_ALLOW)
                    {
                        // The same condition as the P_APPROVAL_ALLOW filter is repeated per row.
                        // An early return inside this loop leaves the rows already cancelled in
                        // earlier passes cancelled and recorded.
                        if (paymentDetail.APPROVAL_TYPE == (int)PaymentDetail.EAPPROVAL_TYPE.AL && paymentDetail.APPROVAL_CHANGE_TYPE != (int)PAYMENT_TYPE.APPROVAL_CANCEL)
                        {
                            // 현금영수증/세금계산서 발행 취소
                            IssueCashReceipt issueCashReceipt = dao.GetIssueCashReceipt(order.ORDER_NO, paymentDetail.PAYMENT_ID);
                            // A cash receipt linked to this payment whose APPROVAL_STATUS is not
                            // "C" must be cancelled through the dialog first. Closing the dialog
                            // with anything but OK aborts with -20 before the approval cancel
                            // call.
                            if (issueCashReceipt != null && String.Compare("C", issueCashReceipt.APPROVAL_STATUS) != 0)
                            {
                                // The dialog is owned by the most recently opened form so it
                                // stacks above any popup already showing, and falls back to the
                                // main form when no form is open.
                                Form frmTopTaskbar = System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[System.Windows.Forms.Application.OpenForms.Count - 1] : GlobalValue.FormMain;
                                FormIssueCashReceiptCancel frmIssueCashReceipt = new FormIssueCashReceiptCancel(order, paymentDetail, issueCashReceipt);
                                DialogResult dr = frmIssueCashReceipt.ShowDialog(frmTopTaskbar);
                                if (dr != System.Windows.Forms.DialogResult.OK)
                                {
                                    return -20;
                                }
                            }

                            // An error value below zero or a null result aborts the method. Only a
                            // non-null result is treated as a completed approval cancel.
                            FinTechPaymentApiResult apiResult = FinTechPaymentManager.doApprovalCancel(paymentDetail);
                            if (apiResult.error < 0)
                            {
                                MessageBox.Error(String.Format("{0} - {1}", apiResult.error, apiResult.message));
                                return -21;
                            }
                            else if (apiResult.result == null)
                            {
                                MessageBox.Error("선결제 승인 취소 정보를 확인 할 수 없습니다.");
                                return -22;
                            }
                            else
                            {
                                // The cancel response is stored as UTF-8 JSON with null members
                                // omitted, both on the in-memory row and in the database update
                                // below.
                                string str_result = JsonConvert.SerializeObject(apiResult.result, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                                byte[] bytes = Encoding.UTF8.GetBytes(str_result);

                                paymentDetail.APPROVAL_CANCEL_RAW_DATA = bytes;

                                Hashtable _changeCancelTypeHashTable = new Hashtable();
                                _changeCancelTypeHashTable.Add("APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL);
                                _changeCancelTypeHashTable.Add("APPROVAL_CANCEL_RAW_DATA", bytes);
                                _changeCancelTypeHashTable.Add("PAYMENT_ID", paymentDetail.PAYMENT_ID);
                                bool updateApprovalCancel = dao.UpdateData("Payment.UpdateApprovalChangeTypeWithCancelRawData", _changeCancelTypeHashTable); //  승인 정보 취소 상태 변경
                                // A failed DB update only raises a toast. Reward cancel and
                                // receipt printing still run, so the row can be cancelled at the
                                // gateway while the database still shows it active.
                                if (!updateApprovalCancel)
                                {
                                    ToastsManager.toastsError("선결제 취소 정보를 DB에 저장 할 수 없습니다.", 10000);
                                }

                                // Rewards and the cancel receipt are handled once per cancelled AL
                                // row, not once per order.
                                cancelRewardPoint(dao, ref order, paymentDetail, rewards, true);
                                PrintCancelPaymentReceipt(dao, order);
                            }
                        }
                    }

                    if (_cancelCheck != false)
                    {
                        // The cancel reason is saved only when the order cancel succeeded and the
                        // cancel-reason setting is on. The success notice below is shown either
                        // way.
                        if (CancelOrderAndReSalesClose(dao, order))
                        {
                            if (Settings.Data.operation_management.use_order_cancel_reason == true)
                            {
                                dao.InsertOrderReason(order.ORDER_NO, "C", Program.g_strOrderCancelReason_Writer, Program.g_strOrderCancelReason_Reason);
                            }
                        }
                        using (FormNotify frmNotify = new FormNotify("[결제 취소 성공]", "간편결제 취소 완료", 20000, true))
                        {
                            frmNotify.ShowDialog(m_Parent);
                        }
                        // Reached only when every payment was AL-type, so nothing is left for the
                        // worker.
                        return 20;
                    }
                }

                // barcode stays null unless there is an active SIMPLE_ID row and an external
                // reader is configured. The worker then receives null for every other payment mix.
                string barcode = null;
                if (OrderUtils.isApprovalTypeSimple(P_APPROVAL_SIMPLE))
                {
                    if (Settings.UseExternalBarcodeReader)
                    {
                        using (FormBarCodeRead frmBarCode = new FormBarCodeRead(string.Empty, true, false))
                        {
                            // Cancelling the scan stops the whole operation with -30. Any AL rows
                            // cancelled above stay cancelled.
                            if (DialogResult.OK != frmBarCode.ShowDialog(GlobalValue.FormMain))
                            {
                                return -30;
                            }

                            barcode = frmBarCode.BarCode;
                        }
                    }
                }

                // The flag is raised before the worker is created and lowered again on either
                // setup failure, so it is only left set when a worker is actually running.
                m_bCreatedCancelPaymentWorkerThread = true;
                m_BWorker = new BackgroundWorkerEx();
                if (false == m_BWorker.Create(false, false, new DoWorkEventHandler(BW_DoWork), null, new RunWorkerCompletedEventHandler(BW_RunWorkerCompleted)))
                {
                    m_bCreatedCancelPaymentWorkerThread = false;
                    return -40;
                }
                // The parent form is disabled for the worker's run. In this method it is only
                // re-enabled when Start fails.
                m_Parent.Enabled = false;

                CArg_Work work = new CArg_Work();
                work.m_Dao = dao;
                work.m_Order = order;
                // Only the non-AL rows go to the worker. The AL rows were already handled in the
                // loop above.
                work.m_PD = P_ETC;
                work.barcode = barcode;
                work.rewards = rewards;
                // cancelWithOrder is passed to the worker so BW_DoWork can tell that this cancel
                // came from the order-cancel path.
                work.cancelWithOrder = true;

                if (false == m_BWorker.Start(work))
                {
                    m_bCreatedCancelPaymentWorkerThread = false;
                    m_Parent.Enabled = true;
                    return -41;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception becomes a toast and -99. State already changed in the database or
                // on the gateway is not rolled back.
                ToastsManager.toastsError(ex.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Checks that a split-paid order is fully paid, then lets FormPaymentSplit in cancel mode
        /// carry out the payment cancels. For an order from an earlier sales date, it keeps
        /// re-checking until no active split remains or the user forces the order cancel.
        /// </summary>
        public int CancelMultiPaymentWithOrder(DaoBaseCRM dao, string ORDER_NO)
        {
            Order order = OrderUtils.getOrder(dao, ORDER_NO);
            if (order == null)
            {
                ToastsManager.toastsWarning("취소할 주문 정보를 확인할 수 없습니다.", 10000);
                return -1;
            }

            if (OrderUtils.isCanceledOrder(order))
            {
                ToastsManager.toastsInformation("이미 취소된 주문입니다.", 5000);
                // Unlike CancelPaymentWithOrder, which returns 10 here, this path reports an
                // already-canceled order as -2.
                return -2;
            }

            bool _isMultiPay = OrderUtils.isPaymentMethodMulti(order);
            bool bAfterPayment = false;

            if (!_isMultiPay)
            {
                ToastsManager.toastsInformation("분할결제된 주문이 아닙니다.", 5000);
                return -10;
            }

            List<PaymentDetail> PDList = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO)?.ToList();

            List<TReward> rewards = RewardUtils.getApprovalOnlyReward(dao, order.ORDER_NO);
            List<TReward> rewards_use = RewardUtils.getApprovalOnlyRewardUse(rewards);

            int approval_amount = OrderUtils.getApprovalAmount(PDList);
            int point_use = rewards_use != null ? rewards_use.Sum(r => r.point) : 0;
            // Any of three equalities marks the order as paid. For example, PAYMENT 15000 with
            // approvals of 12000 and 3000 in used points passes the third test even when PAID
            // differs.
            if (order.PAYMENT == order.PAID || order.PAYMENT == approval_amount || order.PAYMENT == approval_amount + point_use)
            {
                bAfterPayment = true;
            }

            if (bAfterPayment == false)
            {
                ToastsManager.toastsInformation("결제 완료되지 않은 주문입니다.", 5000);
                return -11;
            }

            bool isPastSales = false;
            // A SALES_DATE that differs from the current sales date marks an order from a closed
            // day. The user must agree to cancel its payments first, and declining returns 1 with
            // nothing changed.
            if (String.Compare(order.SALES_DATE, GlobalValue.SalesDate) != 0)
            {
                DialogResult ret = MessageBox.AskYesNo(GlobalValue.FormMain, "정산이 완료된 주문은 결제를 먼저 취소하고 주문을 취소합니다.\r\n결제 내역을 취소하시겠습니까?");
                if (ret == System.Windows.Forms.DialogResult.No)
                {
                    return 1;
                }

                isPastSales = true;
            }

            FormPaymentSplit formPaymentSplit = new FormPaymentSplit("주문 취소", ref order, true, FormPaymentSplit.ESHOW_MODE.CANCEL, true);
            // The split form is modal and its result is not checked. What happens inside it
            // decides which splits remain for the loop below.
            formPaymentSplit.ShowDialog(m_Parent);

            // The re-check loop only runs for past-day orders. A same-day order goes straight to
            // the parent-close step after the form closes.
            if (isPastSales == true)
            {
                bool bSplitCancelTry = true;
                while (bSplitCancelTry)
                {
                    // The list is re-read on every pass, so splits cancelled in the previous form
                    // session are no longer counted.
                    IList<PaymentSplit> ilist = dao.SelectPaymentSplit_ExcludeCancle(order.ORDER_NO);
                    if (ilist != null && ilist.Count > 0)
                    {
                        DialogResult ret = MessageBox.AskYesNo(GlobalValue.FormMain, "정산이 완료된 주문입니다. 모두 결제를 취소 해야 합니다.\r\n계속 결제 취소 하시겠습니까?");
                        if (ret == DialogResult.Yes)
                        {
                            // Later sessions pass false as the last argument, where the first
                            // session passed true.
                            formPaymentSplit = new FormPaymentSplit("주문 취소", ref order, true, FormPaymentSplit.ESHOW_MODE.CANCEL, false);
                            formPaymentSplit.ShowDialog(m_Parent);
                            continue;
                        }
                        else
                        {
                            // Answering No to both questions loops back to the same first
                            // question. The loop ends only when no active splits remain or this
                            // second question is answered Yes.
                            DialogResult ret2 = MessageBox.AskYesNo(GlobalValue.FormMain, "정말로 나머지 결제와 상관 없이 주문 취소 하겠습니까?\r\n취소된 주문은 추후 결제 취소를 할 수 없습니다.");
                            if (ret2 == DialogResult.Yes)
                            {
                                // Breaking here leaves bSplitCancelTry true, which is the only way
                                // to reach the forced order cancel below.
                                break;
                            }

                            continue;
                        }
                    }

                    bSplitCancelTry = false;
                }

                // When every split was cancelled, the loop clears the flag and the order itself is
                // not cancelled by this method.
                if (bSplitCancelTry)
                {
                    CancelOrderIfReSalesClose(dao, order);
                }
            }

            // m_bParentClose decides whether the parent form closes once the split flow ends,
            // whatever the outcome.
            if (m_bParentClose)
            {
                m_Parent.Close();
            }

            return 0;
        }

        /// <summary>
        /// Cancels an order only in the database, without a payment device. It reverses rewards,
        /// clears any discount, marks the last payment row and the order as cancelled, then prints
        /// a receipt on success. A null order returns with no message.
        /// </summary>
        public static void CancelPaymentWithoutDevice(DaoBaseCRM pDao, Order pOrder
                                                                , List<PaymentDetail> payments
                                                                , List<TReward> rewards
                                                                , bool onlyApprovalRewards = false)
        {
            if (pOrder == null)
            {
                return;
            }

            // Rewards are reversed before any database check below, so a later failure leaves the
            // point cancel in place.
            cancelRewardPoint(pDao, ref pOrder, payments, rewards, onlyApprovalRewards);

            // A discounted order has its payable amount reset to the full amount. For example,
            // AMOUNT 20000 with a 2000 discount and PAYMENT 18000 becomes PAYMENT 20000, discount
            // 0 and type "W". These are the values written with the cancel.
            if (pOrder.DISCOUNT > 0)
            {
                pOrder.PAYMENT = pOrder.AMOUNT;
                pOrder.DISCOUNT = 0;
                pOrder.DISCOUNT_AMOUNT = 0;
                pOrder.DISCOUNT_TYPE = "W";
            }

            // The cash sales amount is computed from the order after the discount reset and is
            // used only for the cash-cancellation record below.
            int iCashSalesAmt = OrderUtils.getCashSales(pOrder);
            // The parameters are copied from the order at this point. Later changes to pOrder are
            // not sent with the order-cancel update.
            Hashtable ht = new Hashtable();
            ht.Add("ORDER_NO", pOrder.ORDER_NO);
            ht.Add("PAYMENT", pOrder.PAYMENT);
            ht.Add("DISCOUNT", pOrder.DISCOUNT);
            ht.Add("DISCOUNT_AMOUNT", pOrder.DISCOUNT_AMOUNT);
            ht.Add("DISCOUNT_TYPE", pOrder.DISCOUNT_TYPE);
            ht.Add("MPAIDPOINT", pOrder.MPAIDPOINT);

            EExchangeBoxOpen_PaymentType eType;

            PaymentDetail paymentDetail = pDao.SelectLastPaymentInfo(pOrder.ORDER_NO);
            // Only the most recent payment row is marked cancelled, tagged with this POS's product
            // code, device ID and device number. The device number is empty when no login data
            // exists.
            if (paymentDetail != null)
            {
                Hashtable htApprovalCancel = new Hashtable()
                {
                    { "APPROVAL_CHANGE_TYPE", PAYMENT_TYPE.APPROVAL_CANCEL },
                    { "PAYMENT_ID", paymentDetail.PAYMENT_ID},
                    { "CANCEL_PRODUCT_CODE", GlobalValue.ProductCode},
                    { "CANCEL_DEVICE_ID", GlobalValue.DEVICE_ID},
                    { "CANCEL_DEVICE_NO", GlobalValue.LoginData?.device_no ?? string.Empty },
                };

                bool result = pDao.UpdateData("Payment.UpdateApprovalChangeType", htApprovalCancel);
                if (result == false)
                {
                    // A failed payment-row update stops the method before the exchange box opens
                    // or the order status changes.
                    MessageBox.Inform("결제 취소 정보를 저장할 수 없습니다.");
                    return;
                }
            }

            eType = CExchangeBoxMgr.GetTypeFromOrder(pOrder);
            // The exchange box opens before the order update and whatever its result, so it also
            // opens when the cancel below fails.
            CExchangeBoxMgr.Open_ExchangeBox(eType);
            var ret = pDao.UpdateData("Order.UpdateOrderStatusCancel", ht);

            if (ret)
            {
                // The payment-status change, cash cancellation and receipt only follow a
                // successful order-status update.
                pDao.updateOrderPaymentStatus(pOrder.ORDER_NO, "inBefore");

                // A cash cancellation is recorded only for a cash-method order with a positive
                // cash sales amount. Zero or negative amounts add no record.
                if (OrderUtils.isPaymentMethodCash(pOrder) && iCashSalesAmt > 0)
                {
                    VaultCashUtils.addCashSalesCancellation(pDao, iCashSalesAmt, pOrder.SALES_DATE, GlobalValue.Employee, pOrder.ORDER_NO);
                }
                PrintCancelPaymentReceipt(pDao, pOrder);
                MessageBox.Inform(GlobalValue.FormMain, "결제 취소 성공 했습니다.");
            }
            else
            {
                MessageBox.Error(GlobalValue.FormMain, "결제 취소 실패 했습니다.");
            }
        }

        /// <summary>
        /// 배달 주문건 중 결제 카드 변경
        /// </summary>
        /// <param name="pDao"></param>
        /// <param name="order"></param>
        /// <returns></returns>

        public static int ChangeDeliveryPaymentType(DaoBaseCRM pDao, Order order)
        {
            try
            {
                using (FormSelectPaymentMethod frmSelectPaymentMethod = new FormSelectPaymentMethod(order))
                {
                    if (DialogResult.OK != frmSelectPaymentMethod.ShowDialog(MELTETIX.ModooPos.App.common.GlobalValue.FormMain))
                    {
                        return 11;
                    }

                    if (frmSelectPaymentMethod.PaymentMethod == null)
                    {
                        return 11;
                    }

                    // PREPAIDCMPID is always written as 0, while the prepaid company code comes
                    // from the chosen method.
                    Hashtable htParam = new Hashtable() {
                        { "ORDER_NO", order.ORDER_NO },
                        { "PAID", frmSelectPaymentMethod.PaymentMethod.PAID },
                        { "UNPAID",frmSelectPaymentMethod.PaymentMethod.UNPAID },
                        { "PAYMENT_METHOD", frmSelectPaymentMethod.PaymentMethod.PAYMENT_METHOD },
                        { "PREPAIDCMPID", 0 },
                        { "PREPAIDCMPCODE", frmSelectPaymentMethod.PaymentMethod.PREPAIDCMPCODE }
                    };

                    bool result = pDao.UpdateData("Delivery.UpdateStatus", htParam);

                    // The in-memory order and the point-payment recheck are updated only when the
                    // DB update succeeds.
                    if (result)
                    {
                        order.PAYMENT_METHOD = frmSelectPaymentMethod.PaymentMethod.PAYMENT_METHOD;

                        MypointMgr mypointMgr = new MypointMgr(pDao);
                        mypointMgr.RecheckPointPayMethod(order);
                    }

                    // Sales information is sent even when the update failed, with the order's
                    // method changed only on success.
                    if (Program.gPosManager != null)
                    {
                        Program.gPosManager.sendSalesInformation(order, 1);
                    }

                    // 과거 정산건인 경우 재정산 처리
                    if (String.Compare(order.SALES_DATE, GlobalValue.SalesDate) != 0)
                    {
                        // For an order from an earlier sales date, that day's close is rerun. A
                        // negative return is shown with the error text from strError but does not
                        // change this method's result.
                        int iRet = SalesUtils.doReSalesClose(null, pDao, order.SALES_DATE, true, "S", out string strError);
                        if (iRet < 0)
                        {
                            ToastsManager.toastsError("재정산을 할 수 없습니다.\r\n" + strError, 10000);
                        }
                        else
                        {
                            ToastsManager.toastsInformation(String.Format("{0} 재정산 완료 하였습니다.", StringUtils.getDisplayYYYYMMDD(order.SALES_DATE)), 5000);
                        }
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// The caller's OrderItem is replaced with a fresh copy from the database, or with null
        /// when the row no longer exists, which returns -99. Returns 2 for a blocked status, 10
        /// when the user declines, -20 when app-order completion fails, and 0 or -10 from the
        /// delivery-finished update.
        /// </summary>
        public static int DoDeliveryEnd(ref Order OrderItem, DaoBaseCRM Dao, Form ParentForm, bool bForce)
        {
            try
            {
                OrderItem = Dao.SelectOrderByOrderID(OrderItem.ORDER_NO);
                if (OrderItem == null)
                {
                    return -99;
                }

                string sErrMsg = string.Empty;
                // Orders in status "C" or "F" cannot be completed here, and every other status
                // continues.
                switch (OrderItem.ORDER_STATUS)
                {
                    case "C":
                    case "F":
                        sErrMsg = "'배달대기' 혹은 '배달중'인 주문만 완료 처리가 가능합니다.";
                        break;
                }

                if (!string.IsNullOrEmpty(sErrMsg))
                {
                    MessageBox.Inform(sErrMsg);
                    return 2;
                }

                // bForce skips the confirmation. The prompt text is chosen with the takeout check
                // first, then the delivery check, then a generic question.
                if (bForce == false)
                {
                    string alertMsg = OrderUtils.isTogoOrder(OrderItem) ? "포장(픽업)을 완료하시겠습니까?"
                                                                        : OrderUtils.isDeliveryOrder(OrderItem) ? "배달을 완료하시겠습니까?"
                                                                        : "주문을 완료하시겠습니까?";

                    if (MessageBox.AskYesNo(alertMsg) != DialogResult.Yes)
                    {
                        return 10;
                    }
                }

                // The app-order completion must succeed before the local delivery row is marked
                // finished.
                int iResult = OrderManager.complateOrderAppOrder(OrderItem, ParentForm);
                if (iResult < 0)
                {
                    return -20;
                }
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", OrderItem.ORDER_NO);
                // Completion records the full PAYMENT as paid with nothing unpaid, and sets the
                // status to "F".
                ht.Add("PAID", OrderItem.PAYMENT);
                ht.Add("UNPAID", 0);
                ht.Add("PAYMENT_METHOD", OrderItem.PAYMENT_METHOD);
                ht.Add("ORDER_STATUS", "F");

                bool result = Dao.DeliveryFinished(ht);

                // Sales information is sent even when the DeliveryFinished update failed.
                if (Program.gPosManager != null)
                {
                    Program.gPosManager.sendSalesInformation(OrderItem, 1);
                }

                return result ? 0 : -10;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// Routes one order by ORDER_STATUS. A finished order may get its payment method changed, a
        /// cancelled order only gets a message, and any other order is completed, either through
        /// the package payment UI or through DoDeliveryEnd. Only that last branch marks the order
        /// inComplete and sends the completion.
        /// </summary>
        public static void ProcessDeliveryEndOrPayment(ref Order OrderItem, DaoBaseCRM Dao, Form ParentForm, bool bForce, bool closeParent)
        {
            try
            {
                switch (OrderItem.ORDER_STATUS)
                {
                    // A finished package order ("P") cannot change its payment method here. The
                    // notice is skipped when forced, and nothing else happens.
                    case "F":
                        if (OrderItem.ORDER_PACKAGE_FLAG == "P")
                        {
                            if (!bForce)
                            {
                                MessageBox.Inform("포장(결제) 주문은 결제를 취소 하고 다시 결제 하시기 바랍니다.");
                            }
                        }
                        else
                        {
                            // Other finished orders open the payment-method change. The parent
                            // closes only on a 0 result when closeParent is set.
                            int iResult = ChangeDeliveryPaymentType(Dao, OrderItem);
                            if (iResult == 0 && ParentForm != null && closeParent)
                            {
                                ParentForm.Close();
                            }
                        }
                        break;

                    case "C":
                        if (OrderItem.ORDER_PACKAGE_FLAG == "P")
                        {
                            MessageBox.Inform("취소된 주문은 결제 완료를 할 수 없습니다.");
                        }
                        else
                        {
                            MessageBox.Inform("'배달대기' 혹은 '배달중'인 주문만 완료 처리가 가능합니다.");
                        }
                        break;

                    default:
                        // For an order still being delivered through a MATE CONNECT call, the user
                        // must confirm a manual completion. Declining returns before any state
                        // changes.
                        if (OrderUtils.isDeliveringOrder(OrderItem.ORDER_STATUS))
                        {
                            DeliveryAgencyCall deliveryCall = Dao.SelectDeliveryAgencyCallByOrderNo(OrderItem.ORDER_NO);
                            if (OrderUtils.isMateConnectDeliveryCall(deliveryCall))
                            {
                                if (MessageBox.AskYesNo(ParentForm ?? GlobalValue.FormMain, "MATE CONNECT 배달요청된 주문입니다.\r\n" +
                                                                                              "완료 처리할 수 없습니다.\r\n" +
                                                                                              "임의로 완료 처리 하시겠습니까?") != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                        }

                        if (OrderItem.ORDER_PACKAGE_FLAG == "P")
                        {
                            // The goods list is loaded before the package payment UI opens, and
                            // the UI's true result is the only way this branch continues to the
                            // completion steps.
                            OrderItem.OrderGoodsList = Dao.V2SelectOrderGoods(OrderItem);
                            if (CallPaymentUI_PackageOrder(OrderItem, Dao, ParentForm, true))
                            {
                                if (ParentForm != null && closeParent)
                                {
                                    ParentForm.Close();
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // OrderItem is passed by reference, so after this call it holds the
                            // order as reloaded by DoDeliveryEnd.
                            int iResult = DoDeliveryEnd(ref OrderItem, Dao, ParentForm, bForce);
                            if (iResult == 0 && ParentForm != null && closeParent)
                            {
                                ParentForm.Close();
                            }

                            // Any result other than success (0) stops here; only a completed
                            // delivery updates the status to inComplete and sends the completion.
                            if (iResult != 0)
                            {
                                return;
                            }
                        }

                        // Both the local status update and the completion send run only after a
                        // successful package payment or delivery end.
                        OrderUtils.updateOrderStatus(Dao, OrderItem.ORDER_NO, "inComplete", "inComplete");
                        OrderUtils.sendOrderCompleted(Dao, OrderItem);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown only for interactive calls. A forced run swallows them
                // silently.
                if (bForce == false)
                {
                    MessageBox.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Chooses between cancelling the payment and cancelling a delivery start. A payment that
        /// can be cancelled, or a finished package order, goes to CancelPayment. A package order in
        /// any other state only gets a notice. A pure delivery order in progress is reverted to
        /// status "S". Returns 1 after a delivery-start cancel attempt, -1 or -2 when one is
        /// refused, and 0 otherwise.
        /// </summary>
        public static int CancelDeliveryOrderOrPayment(string orderNo, DaoBaseCRM dao, CPaymentMgr PaymentMgr)
        {
            try
            {
                Order ord = dao.SelectOrderByOrderID(orderNo);
                // With no order, no payment is looked up and pd stays null.
                PaymentDetail pd = (ord == null) ? null : dao.SelectLastPaymentInfo(ord.ORDER_NO);

                bool chkCanCancel = OrderUtils.canPaymentCancel(pd);
                bool isPureDeliveryOrder = OrderUtils.isPureDeliveryOrder(ord);
                // A finished package order ("F" and "P") is sent to payment cancel even when
                // canPaymentCancel reports false for its last payment.
                if (chkCanCancel || ((ord != null) && ord.ORDER_STATUS == "F" && ord.ORDER_PACKAGE_FLAG == "P"))
                {
                    PaymentMgr.CancelPayment(dao, orderNo);
                }
                else if ((ord != null) && ord.ORDER_PACKAGE_FLAG == "P")
                {
                    MessageBox.Inform("포장(결제) 주문은 배달 취소가 불가능 합니다.");
                }
                else
                {
                    if (isPureDeliveryOrder)
                    {
                        if (ord == null)
                        {
                            return -1;
                        }

                        string sErrMsg = string.Empty;
                        // Only orders outside "C", "S" and "F" may have their delivery start
                        // cancelled. For example, an order already back in "S" gets the notice and
                        // -2.
                        switch (ord.ORDER_STATUS)
                        {
                            case "C":
                            case "S":
                            case "F":
                                sErrMsg = "'배달중'인 주문만 배달 출발 취소가 가능합니다!";
                                break;
                        }

                        if (!string.IsNullOrEmpty(sErrMsg))
                        {
                            MessageBox.Inform(sErrMsg);
                            return -2;
                        }

                        // Declining the question returns 0, the same code as the routes that
                        // finish without a delivery change.
                        if (MessageBox.AskYesNo("배달을 취소하시겠습니까?") != DialogResult.Yes)
                        {
                            return 0;
                        }

                        Hashtable ht = new Hashtable();
                        ht.Add("ORDER_NO", ord.ORDER_NO);
                        ht.Add("ORDER_STATUS", "S");

                        // Setting the status to "S" reverts the delivery start. A failed update
                        // only skips the toast, and the method still returns 1.
                        bool result = dao.DeliveryStartCancel(ht);
                        if (result)
                        {
                            ToastsManager.toastsInformation("배달이 취소되었습니다!", 2000);
                        }

                        return 1;
                    }
                    else if (OrderUtils.isStatusInCompletePayment(ord))
                    {
                        PaymentMgr.CancelPayment(dao, orderNo);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and returns -99.
                MessageBox.ShowException(ex);
                return -99;
            }
        }
    }
}
