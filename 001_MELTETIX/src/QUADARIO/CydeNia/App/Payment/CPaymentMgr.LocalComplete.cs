/*
 * Completes order payments at the counter and cancels orders from earlier sales days, as static
 * members of a partial class. DoPaymentLocalComplete covers a full payment or one share of a split
 * payment chosen in a modal dialog, DoPaymentCardHandwriting covers a handwritten card payment,
 * and CallPaymentUI_PackageOrder picks between local completion and a device payment form. Each
 * payment flow checks its inputs, shows a dialog, stores detail records and writes payment fields
 * onto the order object. It then saves the order through the DAO, opens the cash drawer, reports
 * sales and registers cash. A completion notice is sent last, and only when the caller asks for it
 * and the payment is finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        /// <summary>
        /// Returns false on a null dao or order, a cancelled dialog or a failed save, and true
        /// otherwise, even when a split payment leaves the order unfinished. A null
        /// pPaymentSplitData selects the full-payment path; otherwise the dialog takes one share
        /// and the order's totals are rebuilt from every stored split. NewOrder is changed in place
        /// and saved through pDao.
        /// </summary>
        public static bool DoPaymentLocalComplete(MELTETIX.ModooPos.App.db.DaoBaseCRM pDao, QUADARIO.CydeNia.App.Model.Order NewOrder, MELTETIX.ModooPos.App.ui.popup.payment.CPaymentSplitData pPaymentSplitData, bool sendCompletedOrder)
        {
            // Set only when the order reaches a finished state; it gates the completion notice
            // after both paths.
            bool isCompletedLocalPayment = false;

            if (pDao == null)
            {
                return false;
            }

            if (NewOrder == null)
            {
                return false;
            }

            if (pPaymentSplitData == null)
            {
                // 전체 결제
                MELTETIX.ModooPos.App.ui.popup.payment.FormPaymentSelect uiPaymentSelect = new MELTETIX.ModooPos.App.ui.popup.payment.FormPaymentSelect(NewOrder, false);
                // A cancelled dialog returns before anything is written, so the order stays
                // exactly as it was passed in.
                if (uiPaymentSelect.ShowDialog(MELTETIX.ModooPos.App.common.GlobalValue.FormMain) == DialogResult.Cancel)
                {
                    return false;
                }

                // FINTECH chosen without a payment object stops here, before any record or order
                // field is written.
                if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.FINTECH && uiPaymentSelect.FinTechPayment == null) {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("선결제 정보를 확인 할 수 없습니다.", 10000);
                    return false;
                }

                if (uiPaymentSelect.FinTechPayment != null)
                {
                    // Without the approval API result there is nothing to store, so the payment is
                    // rejected rather than saved half-filled.
                    if (uiPaymentSelect.FinTechPaymentApiResult == null)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("선결제 승인 정보를 확인 할 수 없습니다.", 10000);
                        return false;
                    }

                    string _CASH_RECEIPT_YN;
                    // The approval data is saved before any order field changes, so a failed save
                    // returns with the order untouched.
                    bool successInsertFinTechDetail = SaveFinTechApprovalData2DB(
                        NewOrder.ORDER_NO,
                        NewOrder.ORDER_UUID,
                        uiPaymentSelect.FinTechPayment,
                        uiPaymentSelect.FinTechPaymentApiResult,
                        out _CASH_RECEIPT_YN
                        );

                    if (!successInsertFinTechDetail)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("핀테크 결제 정보를 저장할 수 없습니다.", 10000);
                        return false;
                    }

                    // Both fintech type fields are derived from the same payment object and are
                    // saved with the order further down.
                    NewOrder.FINTECH_TYPE = MELTETIX.ModooPos.App.fintech.FinTechPaymentManager.getFinTechType(uiPaymentSelect.FinTechPayment);
                    NewOrder.FINTECH_TYPE_SUB = MELTETIX.ModooPos.App.fintech.FinTechPaymentManager.getFinTechTypeSub(uiPaymentSelect.FinTechPayment);

                    // A receipt prints here right after the approval is stored; the path prints
                    // again before returning, so a fintech full payment calls PrintPaymentReceipt
                    // twice.
                    PrintPaymentReceipt(pDao, NewOrder.ORDER_UUID, NewOrder.ORDER_NO, NewOrder.DISCOUNT_TYPE, NewOrder.DISCOUNT, NewOrder.DISCOUNT_AMOUNT);
                }

                // The split path writes "SP" into PAYMENT_SUB_METHOD; a full payment clears it and
                // the finish flag before the order is saved.
                NewOrder.PAYMENT_SUB_METHOD = string.Empty;
                NewOrder.PAYMENT_FINISH_FLAG = 0;
                // Maps the dialog type to a one-letter method: CARD gives C, CASH gives S, SIMPLE
                // gives I, FINTECH gives F, and any other type gives M with the card, cash and
                // fintech amounts copied from the dialog.
                if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.CARD)
                {
                    string _response = string.Empty;
                    // The handwritten card record is optional; it is inserted only when present,
                    // and a failed insert aborts before the order is saved.
                    if (uiPaymentSelect.CardHandwritingPayment != null && !pDao.InsertPaymentDetailOutPaymentId(uiPaymentSelect.CardHandwritingPayment, out _response))
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문번호 : {0}\r\n카드 수기 결제 정보를 저장 할 수 없습니다.", NewOrder.ORDER_NO), 10000);
                        return false;
                    }

                    NewOrder.PAYMENT_METHOD = "C";
                }
                else if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.CASH)
                {
                    NewOrder.PAYMENT_METHOD = "S";
                }
                else if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.SIMPLE)
                {
                    NewOrder.PAYMENT_METHOD = "I";
                }
                else if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.FINTECH)
                {
                    NewOrder.PAYMENT_METHOD = "F";
                }
                else
                {
                    NewOrder.PAYMENT_METHOD = "M";
                    NewOrder.MPAIDCARD = uiPaymentSelect.mMultiCard;
                    NewOrder.MPAIDCASH = uiPaymentSelect.mMultiCash;
                    NewOrder.MPAIDFINTECH = uiPaymentSelect.mMultifinTech;
                }

                // With the prepayment-order setting on, ORDER_STATUS keeps its current value and
                // only the payment fields change.
                if (!MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order)
                {
                    NewOrder.ORDER_STATUS = "F";
                }

                // In a full payment the whole payment amount counts as paid.
                NewOrder.PAID = NewOrder.PAYMENT;
                
                // The point customer's phone number goes into ORDER_MEMO before the save, so it is
                // stored with the order.
                if (uiPaymentSelect.mPointUser != null)
                    NewOrder.ORDER_MEMO = uiPaymentSelect.mPointUser.CUSTOMER_TEL_NUM;

                // The payment status is written before the order fields are saved; if
                // UpdatePaymentInfoToOrder fails the method returns false after this call.
                pDao.updateOrderPaymentStatus(NewOrder.ORDER_NO, "inComplete");

                if (pDao.UpdatePaymentInfoToOrder(NewOrder))
                {
                    if(uiPaymentSelect.mPointUser != null)
                    {
                        // CUSTOMER_TEL_NUM is set only in memory after the save; the point calls
                        // below use it to find the customer.
                        NewOrder.CUSTOMER_TEL_NUM = uiPaymentSelect.mPointUser.CUSTOMER_TEL_NUM;

                        if (uiPaymentSelect.mPointUser.IS_NEW)
                        {
                            // A new customer is added before points are charged, since both use
                            // the same phone number.
                            AddNewCustomer(pDao, uiPaymentSelect.mPointUser);
                        }

                        // 매장 주문 포인트 적립 (리워드 사용, 적립 대상 매장)
                        if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM && MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET_S)
                        {
                            // Points are charged only when both reward settings are on, and the
                            // balance is recalculated afterwards for the same phone number.
                            MypointMgr mypointMgr = new MypointMgr(pDao);
                            mypointMgr.ChargeMyPoint(NewOrder, false);
                            mypointMgr.RecalcMyPoint(NewOrder.CUSTOMER_TEL_NUM);
                        }
                    }
                }
                else
                {
                    return false;
                }

                // The drawer type is derived from the order as saved, with its method and amounts
                // already set.
                MELTETIX.ModooPos.App.Printer.EExchangeBoxOpen_PaymentType exchangeBoxType = MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.GetTypeFromOrder(NewOrder);
                MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.Open_ExchangeBox(exchangeBoxType);

                // 판매정보 송신
                if (MELTETIX.ModooPos.App.Program.gPosManager != null)
                {
                    MELTETIX.ModooPos.App.Program.gPosManager.sendSalesInformation(NewOrder, 1);
                }

                // Cash is registered only when the cash portion of the order is positive.
                int iCashSales = MELTETIX.ModooPos.App.common.OrderUtils.getCashSales(NewOrder);
                if (iCashSales > 0)
                {
                    MELTETIX.ModooPos.App.common.VaultCashUtils.addCashSalesRegistration(pDao, NewOrder, MELTETIX.ModooPos.App.common.GlobalValue.Employee);
                }

                PrintPaymentReceipt(pDao, NewOrder.ORDER_UUID, NewOrder.ORDER_NO, NewOrder.DISCOUNT_TYPE, NewOrder.DISCOUNT, NewOrder.DISCOUNT_AMOUNT);
                isCompletedLocalPayment = true;

            }
            else
            {

                // The dialog works on a clone whose PAYMENT is this share and whose discounts are
                // zero, while NewOrder keeps its totals; the full PAYMENT is passed as the third
                // argument.
                QUADARIO.CydeNia.App.Model.Order newPaySplitOrder = (QUADARIO.CydeNia.App.Model.Order)NewOrder.Clone();
                newPaySplitOrder.PAYMENT = pPaymentSplitData.m_iPaidAmount;
                newPaySplitOrder.DISCOUNT = 0;
                newPaySplitOrder.DISCOUNT_AMOUNT = 0;

                // 분할 결제는 금액 자체가 변경 되지 않는다
                MELTETIX.ModooPos.App.ui.popup.payment.FormPaymentSelect uiPaymentSelect = new MELTETIX.ModooPos.App.ui.popup.payment.FormPaymentSelect(newPaySplitOrder, true, NewOrder.PAYMENT);
                if (uiPaymentSelect.ShowDialog(MELTETIX.ModooPos.App.common.GlobalValue.FormMain) == DialogResult.Cancel)
                {
                    return false;
                }
                // The discount the user chose for this share is kept in the split data; it feeds
                // InsertPaymentSplit and the split receipt.
                pPaymentSplitData.m_strDiscountType = uiPaymentSelect.mDISCOUNT_TYPE;
                pPaymentSplitData.m_iDiscount = uiPaymentSelect.mDiscout;
                pPaymentSplitData.m_iDiscountAmount = uiPaymentSelect.m_DiscountAmount;

                // Same fintech checks as the full path, but the type fields are not set and no
                // receipt prints here.
                if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.FINTECH && uiPaymentSelect.FinTechPayment == null) {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError("선결제 정보를 확인 할 수 없습니다.", 10000);
                    return false;
                }

                if (uiPaymentSelect.FinTechPayment != null)
                {
                    if (uiPaymentSelect.FinTechPaymentApiResult == null)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("선결제 승인 정보를 확인 할 수 없습니다.", 10000);
                        return false;
                    }

                    string _CASH_RECEIPT_YN;
                    // The approval is stored under the parent order's number and UUID.
                    bool successInsertFinTechDetail = SaveFinTechApprovalData2DB(
                        NewOrder.ORDER_NO,
                        NewOrder.ORDER_UUID,
                        uiPaymentSelect.FinTechPayment,
                        uiPaymentSelect.FinTechPaymentApiResult,
                        out _CASH_RECEIPT_YN
                        );

                    if (!successInsertFinTechDetail)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("핀테크 결제 정보를 저장할 수 없습니다.", 10000);
                        return false;
                    }
                }

                pPaymentSplitData.m_iDiscountAmount = uiPaymentSelect.m_DiscountAmount;

                // The order is saved as a split payment with method M; its per-method totals are
                // zeroed here and rebuilt below from the stored splits plus this share.
                NewOrder.PAYMENT_SUB_METHOD = "SP";
                NewOrder.DISCOUNT_TYPE = newPaySplitOrder.DISCOUNT_TYPE;
                // Only discount type "W" accumulates: an order DISCOUNT of 500 plus 300 from the
                // copy gives 800, which is also written to DISCOUNT_AMOUNT. Other types leave both
                // amounts as they were.
                if (NewOrder.DISCOUNT_TYPE == "W")
                {
                    NewOrder.DISCOUNT += newPaySplitOrder.DISCOUNT;
                    NewOrder.DISCOUNT_AMOUNT = NewOrder.DISCOUNT;
                }

                // PAYMENT comes from the stored order in the split data minus this share's
                // discount, e.g. 10000 − 500 = 9500, not from NewOrder's current value.
                NewOrder.PAYMENT  = pPaymentSplitData.m_DBOrder.PAYMENT - uiPaymentSelect.m_DiscountAmount;
                NewOrder.PAYMENT_METHOD = "M";
                NewOrder.MPAIDCARD = 0;
                NewOrder.MPAIDCASH = 0;
                NewOrder.MPAIDFINTECH = 0;
                NewOrder.PAID = 0;

                // iCalcPaidAmount sums gross AMOUNT values, while each per-method field adds the
                // net AMOUNT − DISCOUNT_MONEY.
                int iCalcPaidAmount = 0;
                IList<QUADARIO.CydeNia.App.Model.PaymentSplit> listPaymentSplit = pDao.SelectPaymentSplit(NewOrder.ORDER_NO);
                if (listPaymentSplit != null)
                {
                    List<QUADARIO.CydeNia.App.Model.PaymentSplit> _listPaymentSplit = listPaymentSplit as List<QUADARIO.CydeNia.App.Model.PaymentSplit>;
                    foreach (QUADARIO.CydeNia.App.Model.PaymentSplit paySplitItem in _listPaymentSplit)
                    {
                        // Rows with STATUS 999 are left out of both sums. Other rows are grouped
                        // by type: three cash codes, three card codes, FINTECH and POINT, and any
                        // other type adds only to the gross total.
                        if (paySplitItem.STATUS != 999)
                        {
                            if(paySplitItem.SPLIT_PAYMENT_TYPE == "DCASH" || paySplitItem.SPLIT_PAYMENT_TYPE == "DLCASH" || paySplitItem.SPLIT_PAYMENT_TYPE == "LCASH")
                            {
                                NewOrder.MPAIDCASH += (paySplitItem.AMOUNT - paySplitItem.DISCOUNT_MONEY);
                            }
                            else if (paySplitItem.SPLIT_PAYMENT_TYPE == "DCCARD" || paySplitItem.SPLIT_PAYMENT_TYPE == "DICARD" || paySplitItem.SPLIT_PAYMENT_TYPE == "LCARD")
                            {
                                NewOrder.MPAIDCARD += (paySplitItem.AMOUNT - paySplitItem.DISCOUNT_MONEY);
                            }
                            else if (paySplitItem.SPLIT_PAYMENT_TYPE == "FINTECH")
                            {
                                NewOrder.MPAIDFINTECH += (paySplitItem.AMOUNT - paySplitItem.DISCOUNT_MONEY);
                            }
                            else if (paySplitItem.SPLIT_PAYMENT_TYPE == "POINT")
                            {
                                NewOrder.MPAIDPOINT += (paySplitItem.AMOUNT - paySplitItem.DISCOUNT_MONEY);
                            }

                            iCalcPaidAmount += paySplitItem.AMOUNT;
                        }
                    }
                }

                // The current share is added on top of the stored rows. With stored cash 5000 and
                // card 3000, a 2000 card share with no discount gives MPAIDCARD 5000 and a gross
                // total of 10000.
                if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.CARD)
                {
                    string _response = string.Empty;
                    // As in the full path, a handwritten card record is stored only when present,
                    // and a failed insert aborts before the order is saved.
                    if (uiPaymentSelect.CardHandwritingPayment != null && !pDao.InsertPaymentDetailOutPaymentId(uiPaymentSelect.CardHandwritingPayment, out _response))
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문번호 : {0}\r\n카드 수기 결제 정보를 저장 할 수 없습니다.", NewOrder.ORDER_NO), 10000);
                        return false;
                    }

                    NewOrder.MPAIDCARD += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    iCalcPaidAmount += pPaymentSplitData.m_iPaidAmount;
                }
                else if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.SIMPLE)
                {
                    NewOrder.MPAIDSIMPLE += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    iCalcPaidAmount += pPaymentSplitData.m_iPaidAmount;
                }
                else if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.FINTECH)
                {
                    NewOrder.MPAIDFINTECH += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    iCalcPaidAmount += pPaymentSplitData.m_iPaidAmount;
                }
                else if(pPaymentSplitData.m_ePaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.CASH)
                {
                    // A reward splits the net share between points and cash. Net 3000 with 1000
                    // points gives cash 2000 and points 1000 and lowers PAYMENT by 1000; 3000
                    // points goes entirely to points and lowers PAYMENT by 3000.
                    if(pPaymentSplitData.Reward == null)
                    {
                        NewOrder.MPAIDCASH += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    } else
                    {
                        int _remainAmount = pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                        if (pPaymentSplitData.Reward.point == _remainAmount)
                        {
                            NewOrder.MPAIDPOINT += _remainAmount;
                            NewOrder.PAYMENT -= _remainAmount;

                        }
                        else
                        {
                            NewOrder.MPAIDCASH += (_remainAmount - pPaymentSplitData.Reward.point);
                            NewOrder.MPAIDPOINT += pPaymentSplitData.Reward.point;
                            NewOrder.PAYMENT -= pPaymentSplitData.Reward.point;

                        }
                    }
                    // The gross total grows by the full share whether or not points covered part
                    // of it.
                    iCalcPaidAmount += pPaymentSplitData.m_iPaidAmount;
                }
                else
                {
                    // Any other type is counted as cash.
                    NewOrder.MPAIDCASH += pPaymentSplitData.m_iPaidAmount - pPaymentSplitData.m_iDiscountAmount;
                    iCalcPaidAmount += pPaymentSplitData.m_iPaidAmount;
                }
                // PAID adds card, cash and fintech only; the point and simple fields are kept
                // separately.
                NewOrder.PAID = NewOrder.MPAIDCARD + NewOrder.MPAIDCASH + NewOrder.MPAIDFINTECH;

                // The gross total decides the state. Equal to AMOUNT (10000 of 10000) marks the
                // order finished: "F" unless prepayment is on, and "inComplete". Above zero gives
                // "D" and "inProcess", and zero or less gives "S" and "inBefore".
                if (iCalcPaidAmount == NewOrder.AMOUNT)
                {
                    if (!MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order)
                    {
                        NewOrder.ORDER_STATUS = "F";
                    }
                    pDao.updateOrderPaymentStatus(NewOrder.ORDER_NO, "inComplete");
                }
                else if (iCalcPaidAmount > 0)
                {
                    NewOrder.ORDER_STATUS = "D";
                    pDao.updateOrderPaymentStatus(NewOrder.ORDER_NO, "inProcess");
                }
                else
                {

                    NewOrder.ORDER_STATUS = "S";
                    pDao.updateOrderPaymentStatus(NewOrder.ORDER_NO, "inBefore");
                }

                if (pDao.UpdatePaymentInfoToOrder(NewOrder))
                {
                    // Every split row gets finish flag 1 only when the saved status counts as
                    // completed.
                    if (MELTETIX.ModooPos.App.common.OrderUtils.isCompletedOrder(NewOrder.ORDER_STATUS))
                    {
                        pDao.UpdatePaymentSplitFinishFlag(NewOrder, 1);
                    }

                    // For types other than CARD, CASH, SIMPLE and FINTECH the split type stays
                    // empty and the key stays -1 when passed to InsertPaymentSplit.
                    string _paymentSplitType = "";
                    int _integraledSalesUnbindingKey = -1;

                    if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.CARD)
                    {
                        _paymentSplitType = GetLastPaymentSplitPaymentType(pDao, NewOrder, null, "C", ref _integraledSalesUnbindingKey);
                    } else if(uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.CASH)
                    {
                        _paymentSplitType = GetLastPaymentSplitPaymentType(pDao, NewOrder, null, "S", ref _integraledSalesUnbindingKey);
                    }
                    
                    if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.SIMPLE)
                    {
                        _paymentSplitType = GetLastPaymentSplitPaymentType(pDao, NewOrder, null, "I", ref _integraledSalesUnbindingKey);
                    }
                    else if (uiPaymentSelect.mPaymentType == MELTETIX.ModooPos.App.ui.popup.payment.FormPayment.ESUB_FORM.FINTECH)
                    {
                        _paymentSplitType = GetLastPaymentSplitPaymentType(pDao, NewOrder, null, "F", ref _integraledSalesUnbindingKey);
                    }

                    // The new split number is kept in the split data so that the receipt and the
                    // cash record refer to this share.
                    pPaymentSplitData.m_iPaymentSplitNo = InsertPaymentSplit(pDao, NewOrder, pPaymentSplitData, _paymentSplitType, null, _integraledSalesUnbindingKey, uiPaymentSelect.FinTechPayment);
                    // The split receipt uses this share's own discount values and split number.
                    PrintPaymentReceipt(pDao, NewOrder.ORDER_UUID, NewOrder.ORDER_NO, pPaymentSplitData.m_strDiscountType, pPaymentSplitData.m_iDiscount, pPaymentSplitData.m_iDiscountAmount, null, pPaymentSplitData.m_iPaymentSplitNo);

                    if (uiPaymentSelect.FinTechPayment != null && uiPaymentSelect.FinTechPaymentApiResult != null)
                    {
                        // A fintech share prints a second receipt carrying the order's discount
                        // values under the same split number.
                        PrintPaymentReceipt(pDao, NewOrder.ORDER_UUID, NewOrder.ORDER_NO, NewOrder.DISCOUNT_TYPE, NewOrder.DISCOUNT, NewOrder.DISCOUNT_AMOUNT, null, pPaymentSplitData.m_iPaymentSplitNo);
                    }

                    // Cash is registered only for a cash split type with a positive gross share,
                    // together with a JSON item that holds the split number.
                    if (MELTETIX.ModooPos.App.common.OrderUtils.isSplitePaymentCash(_paymentSplitType)) {
                        int _paidAmount = pPaymentSplitData.m_iPaidAmount;
                        if (_paidAmount > 0) {
                            string __valueJson = MELTETIX.ModooPos.App.model.VaultCashRawItem.toJson(
                            new MELTETIX.ModooPos.App.model.VaultCashRawItem {
                                type = "분할결제",
                                valueInt = pPaymentSplitData.m_iPaymentSplitNo
                            }
                            );

                            MELTETIX.ModooPos.App.common.VaultCashUtils.addCashSalesRegistration(pDao, _paidAmount, NewOrder?.SALES_DATE, MELTETIX.ModooPos.App.common.GlobalValue.Employee, NewOrder.ORDER_NO, __valueJson);
                        }
                    }
                }
                else
                {
                    // A failed order save returns false after the approval, the handwritten record
                    // and the payment status may already have been written.
                    return false;
                }
                // The drawer opens after every saved share, whether or not the order is finished.
                MELTETIX.ModooPos.App.Printer.EExchangeBoxOpen_PaymentType exchangeBoxType = MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.GetTypeFromOrder(NewOrder);
                MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.Open_ExchangeBox(exchangeBoxType);

                // Sales are reported and completion is allowed only at status "F"; with prepayment
                // on, the status is not set to "F" here, so neither happens.
                if (NewOrder.ORDER_STATUS == "F")
                {
                    // 판매정보 송신
                    if (MELTETIX.ModooPos.App.Program.gPosManager != null)
                    {
                        MELTETIX.ModooPos.App.Program.gPosManager.sendSalesInformation(NewOrder, 1);
                    }
                    isCompletedLocalPayment = true;
                }

                // This toast also shows when the order still has shares left to pay.
                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("분할 결제 완료 했습니다.", 2000);
            }
            
            // The status is updated before the completion notice is sent, and both run only when
            // the caller passes sendCompletedOrder.
            if (isCompletedLocalPayment)
            {
                if (sendCompletedOrder)
                {
                    MELTETIX.ModooPos.App.common.OrderUtils.updateOrderStatus(pDao, NewOrder.ORDER_NO, "inComplete", "inComplete");
                    MELTETIX.ModooPos.App.common.OrderUtils.sendOrderCompleted(pDao, NewOrder);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns -10, -20 or -30 for a null dao, a null order or any split data, -100 or -101 for
        /// failed saves, and 1 when the dialog is not confirmed. It returns 0 otherwise, including
        /// a confirmed dialog with no Payment, where nothing is saved. message is filled only for
        /// the negative codes.
        /// </summary>
        public static int DoPaymentCardHandwriting(Form parent, MELTETIX.ModooPos.App.db.DaoBaseCRM dao, QUADARIO.CydeNia.App.Model.Order order, MELTETIX.ModooPos.App.ui.popup.payment.CPaymentSplitData paymentSplitData, bool sendCompletedOrder, out string message)
        {
            message = string.Empty;
            bool success = false;

            if (dao == null)
            {
                message = "DAO 정보를 확인 할 수 없습니다.";
                return -10;
            }

            if (order == null)
            {
                message = "결제할 주문 정보를 확인 할 수 없습니다.";
                return -20;
            }

            if (paymentSplitData != null)
            {
                message = "분할 결제는 수기 카드 결제를 지원하지 않습니다.";
                return -30;
            }

            // The dialog receives the order's AMOUNT and is disposed when the block ends.
            using (MELTETIX.ModooPos.App.ui.popup.FormCardHandwritingSimple formPop = new MELTETIX.ModooPos.App.ui.popup.FormCardHandwritingSimple(order.ORDER_NO, order.ORDER_UUID, order.AMOUNT))
            {
                if (System.Windows.Forms.DialogResult.OK == formPop.ShowDialog(parent))
                {
                    if (formPop.Payment != null)
                    {
                        string _response = string.Empty;
                        // The detail record is inserted first, so a failure returns with the order
                        // fields unchanged.
                        if (!dao.InsertPaymentDetailOutPaymentId(formPop.Payment, out _response))
                        {
                            message = string.Format("주문번호 : {0}\r\n카드 수기 결제 정보를 저장 할 수 없습니다.", order.ORDER_NO);
                            return -100;
                        }

                        // Sets the same fields as a full card payment in DoPaymentLocalComplete.
                        order.PAYMENT_SUB_METHOD = string.Empty;
                        order.PAYMENT_FINISH_FLAG = 0;
                        order.PAYMENT_METHOD = "C";
                        order.PAID = order.PAYMENT;

                        if (!MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_prepayment_order)
                        {
                            order.ORDER_STATUS = "F";
                        }

                        // As in the full path, the payment status is written before the order
                        // fields are saved.
                        dao.updateOrderPaymentStatus(order.ORDER_NO, "inComplete");
                        if (!dao.UpdatePaymentInfoToOrder(order))
                        {
                            message = string.Format("주문번호 : {0}\r\n결제 정보를 저장 할 수 없습니다.", order.ORDER_NO);
                            return -101;
                        }

                        MELTETIX.ModooPos.App.Printer.EExchangeBoxOpen_PaymentType exchangeBoxType = MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.GetTypeFromOrder(order);
                        MELTETIX.ModooPos.App.Printer.CExchangeBoxMgr.Open_ExchangeBox(exchangeBoxType);

                        if (MELTETIX.ModooPos.App.Program.gPosManager != null)
                        {
                            MELTETIX.ModooPos.App.Program.gPosManager.sendSalesInformation(order, 1);
                        }

                        int iCashSales = MELTETIX.ModooPos.App.common.OrderUtils.getCashSales(order);
                        if (iCashSales > 0)
                        {
                            MELTETIX.ModooPos.App.common.VaultCashUtils.addCashSalesRegistration(dao, order, MELTETIX.ModooPos.App.common.GlobalValue.Employee);
                        }

                        success = true;
                    }

                    // The completion notice runs only when the whole save sequence finished.
                    if (success)
                    {
                        if (sendCompletedOrder)
                        {
                            MELTETIX.ModooPos.App.common.OrderUtils.updateOrderStatus(dao, order.ORDER_NO, "inComplete", "inComplete");
                            MELTETIX.ModooPos.App.common.OrderUtils.sendOrderCompleted(dao, order);
                        }
                    }

                    return 0;
                }
                return 1;
            }
        }

        /// <summary>
        /// Reports the order with flag 0 whatever its date, then cancels it only when its
        /// SALES_DATE differs from the current sales date. Same-day orders return false.
        /// </summary>
        public static bool CancelOrderIfReSalesClose(MELTETIX.ModooPos.App.db.DaoBaseCRM pDao, QUADARIO.CydeNia.App.Model.Order pOrder)
        {

            // 포스기 주문전송 현황 체크
            if(MELTETIX.ModooPos.App.Program.gPosManager != null)
            {
                MELTETIX.ModooPos.App.Program.gPosManager.sendSalesInformation(pOrder, 0);
            }

            // 당일 주문이 아니면 주문 취소 한다.
            if (String.Compare(pOrder.SALES_DATE, MELTETIX.ModooPos.App.common.GlobalValue.SalesDate) != 0)
            {
                // The earlier day is re-settled only when the cancel returns 0; each outcome is
                // shown as a toast.
                int iResult = MELTETIX.ModooPos.App.order.OrderManager.CancelOrder(pDao, pOrder, false);
                if (iResult == 0)
                {
                    string _message;
                    // Re-settles the order's own sales date; a negative result shows an error
                    // toast with the returned message.
                    int iReulst = MELTETIX.ModooPos.App.common.SalesUtils.doReSalesClose(null, pDao, pOrder.SALES_DATE, true, "S", out _message);
                    if (iReulst < 0)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("재정산을 할 수 없습니다.\r\n" + _message, 10000);
                        iResult = -10;
                    }
                    else
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(String.Format("{0} 재정산 완료 하였습니다.", MELTETIX.ModooPos.App.common.StringUtils.getDisplayYYYYMMDD(pOrder.SALES_DATE)), 5000);
                        iResult = -20;
                    }
                }

                if (iResult >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An order from another day is cancelled and its sales date re-settled when the cancel
        /// returns 0. A same-day order is only cancelled. Results reach the user as toasts.
        /// </summary>
        public static bool CancelOrderAndReSalesClose(MELTETIX.ModooPos.App.db.DaoBaseCRM pDao, QUADARIO.CydeNia.App.Model.Order pOrder)
        {

            int iResult = -1;

            // 당일 주문이 아니면, 주문 취소후 재정산 한다.
            if (String.Compare(pOrder.SALES_DATE, MELTETIX.ModooPos.App.common.GlobalValue.SalesDate) != 0)
            {
                iResult = MELTETIX.ModooPos.App.order.OrderManager.CancelOrder(pDao, pOrder, false);
                if (iResult == 0)
                {
                    string _message;
                    int iReulst = MELTETIX.ModooPos.App.common.SalesUtils.doReSalesClose(null, pDao, pOrder.SALES_DATE, true, "S", out _message);
                    if (iReulst < 0)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError("재정산을 할 수 없습니다.\r\n" + _message, 10000);
                    }
                    else
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(String.Format("{0} 재정산 완료 하였습니다.", MELTETIX.ModooPos.App.common.StringUtils.getDisplayYYYYMMDD(pOrder.SALES_DATE)), 5000);
                    }
                }
            } else
            {
                // 당일 주문이면 주문만 취소 한다.
                iResult = MELTETIX.ModooPos.App.order.OrderManager.CancelOrder(pDao, pOrder, false);
            }

            return false;
        }

        /// <summary>
        /// Payment is completed locally when payments are not permitted or no payment device is
        /// selected; otherwise the device payment form is used. Returns true when the local path
        /// succeeds or the form reports an approval result other than NONE.
        /// </summary>
        public static bool CallPaymentUI_PackageOrder(QUADARIO.CydeNia.App.Model.Order order, MELTETIX.ModooPos.App.db.DaoBaseCRM dao, System.Windows.Forms.Form ParentForm, bool sendCompletedOrder)
        {
            bool isCompletedPaymentProcess = false;

            bool isPermitPayment = QUADARIO.CydeNia.App.Utils.CommonUtil.isPermitPayment();
            if (!isPermitPayment || !IsSelectedPaymentDevice())
            {
                if (DoPaymentLocalComplete(dao, order, null, sendCompletedOrder))
                {
                    isCompletedPaymentProcess = true;
                }
            }
            else
            {
                // If the tax-free payment cannot be calculated, the method returns false without
                // showing the form.
                if (!order.Calc_PAYMENT_NONE_TAX(dao)) {
                    return isCompletedPaymentProcess;
                }

                MELTETIX.ModooPos.App.ui.popup.payment.FormPayment uiPayment = new MELTETIX.ModooPos.App.ui.popup.payment.FormPayment("포장주문", order, false, null, true);
                uiPayment.ShowDialog(ParentForm);

                // Any approval result other than NONE counts as a completed process, including an
                // approval whose data could not be saved.
                if (uiPayment.m_PaymentData.m_eApprovalResult != PAYMENT_TYPE.NONE)
                {
                    isCompletedPaymentProcess = true;
                }
            }

            return isCompletedPaymentProcess;
        }
    }
}
