/*
 * Prints the payment part of a receipt for an order: the taxable and non-taxable sales split with
 * VAT, used rewards, one tail block per payment, any cash receipts not already shown with a
 * payment, and earned rewards. The first overload loads the payment details, cash receipts and
 * rewards itself through a new DaoBaseCRM. The second gets payments and reward lists from the
 * caller and only queries cash receipts. When there are no payment details, both print only a
 * payment-method line and stop. For cancellations, every amount is printed negated.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.common;
using System.Drawing.Printing;
using System.Resources;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.db;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Payment;
using IBatisNet.DataMapper;
using QUADARIO.CydeNia.App.Common;
using static MELTETIX.ModooPos.App.common.RewardUtils;

namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {
        /// <summary>
        /// Builds the payment list either for the whole order or for one payment split, then prints
        /// from it. bApprovalPayment picks approval or cancellation content for the payment-method
        /// line, the cash receipts, the rewards and the sign of the printed amounts.
        /// </summary>
        private void PrintPaymentRECEIPT_PAYMENT(PrintItemData itemData, Order mNewOrder, bool bApprovalPayment,
            PrintReceiptOption pOption,  int iPaymentSplit_SplitNo)
        {

            DaoBaseCRM mCRMDao = new DaoBaseCRM();

            if (mCRMDao == null)
            {
                return;
            }

            List<PaymentDetail> mArrPaymentDetailSplit = null;

            // A negative split number means no split was chosen, so the approval or cancel details
            // come from CPaymentMgr for the whole order. Otherwise the split's PAYMENT_CHANGE_NO
            // selects only that split's payments.
            if (iPaymentSplit_SplitNo < 0)
            {
                mArrPaymentDetailSplit = CPaymentMgr.GetApprovalOrCancelInfo(bApprovalPayment, mCRMDao, mNewOrder)?.ToList();
            }
            else
            {
                PaymentSplit paymentSplit = mCRMDao.SelectPaymentSplit_BySplitNo(mNewOrder.ORDER_NO, iPaymentSplit_SplitNo);

                if (paymentSplit == null)
                {
                    // When the requested split does not exist, nothing at all is printed, not even
                    // the payment-method line.
                    return;
                }
                mArrPaymentDetailSplit = mCRMDao.SelectPaymentInfo_ByPaymentChangeNo(mNewOrder.ORDER_NO, paymentSplit.PAYMENT_CHANGE_NO)?.ToList();
            }


            // A null or empty result both count as no payments, so only the order's PAYMENT_METHOD
            // is printed as text.
            if ((mArrPaymentDetailSplit?.Count ?? 0) < 1)
            {
                string sPayMethodText = StringUtils.convPayMethodStr(mNewOrder.PAYMENT_METHOD);
                if (bApprovalPayment)
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + sPayMethodText, itemData.ITEM_FONT_DATA);
                }
                else
                {
                    // On a cancellation receipt the method text is followed by the cancel label in
                    // parentheses.
                    T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + sPayMethodText + "(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")", itemData.ITEM_FONT_DATA);
                }
                return;
            }

            List<IssueCashReceipt> cashReceipts = new List<IssueCashReceipt>();
            // Cash receipts are fetched per PAYMENT_ID and kept only when their issue status
            // matches the receipt kind, approved or cancelled. Results from all payments are
            // merged into one list for later printing.
            foreach (var paymentDetailSplit in mArrPaymentDetailSplit)
            {
                List<IssueCashReceipt> cashReceiptAry;
                if (bApprovalPayment == false)
                {
                    // 취소영수증
                    cashReceiptAry = mCRMDao.SelectIssueCashReceipt(mNewOrder.ORDER_NO, paymentDetailSplit.PAYMENT_ID)?.Where(o => OrderUtils.isIssuedCashReceiptCancel(o)).ToList();
                }
                else
                {
                    // 승인영수증
                    cashReceiptAry = mCRMDao.SelectIssueCashReceipt(mNewOrder.ORDER_NO, paymentDetailSplit.PAYMENT_ID)?.Where(o => OrderUtils.isIssuedCashReceiptApproval(o)).ToList();
                }
                if (cashReceiptAry?.Count > 0)
                {
                    cashReceipts.AddRange(cashReceiptAry);
                }
            }

            // Every reward of the order is loaded with the first two filters null, then matched to
            // this receipt's payments by payment_id. Rewards of other payments or other splits are
            // left out this way.
            var rewards = mCRMDao.selectReward(null, null, mNewOrder.ORDER_NO);
            List<TReward> rewardsUse = new List<TReward>();
            List<TReward> rewardsEarn = new List<TReward>();
            if (rewards?.Count > 0)
            {
                foreach (var payment in mArrPaymentDetailSplit)
                {
                    var rewardsAll = rewards.Where(o => string.Compare(o.payment_id, payment.PAYMENT_ID) == 0).ToList();
                    // On approval only approval rewards are taken. On cancellation only rewards
                    // belonging to the cancellation are taken.
                    var rewardsAry = bApprovalPayment ? rewardsAll.getApprovalOnlyReward() : rewardsAll.getApprovalCancelOnlyReward();
                    rewardsAry?.ForEach(o =>
                    {
                        // A reward counts as used when it deducted on purchase or added back on a
                        // cancelled purchase.
                        if (isActionMinusOnPurchase(o.action))
                        {
                            rewardsUse.Add(o);
                        }
                        else if (isActionPlusOnCancelPurchase(o.action))
                        {
                            rewardsUse.Add(o);
                        }

                        // This check is independent of the one above, so one reward can land in
                        // both lists. It counts as earned when it added on purchase or was taken
                        // back on a cancelled purchase.
                        if (isActionPlusOnPurchase(o.action))
                        {
                            rewardsEarn.Add(o);
                        }
                        else if (isActionMinusOnCancelPurchase(o.action))
                        {
                            rewardsEarn.Add(o);
                        }
                    });
                }
            }

            //판매금액
            int mApprovalAmount = 0;

            //부가세
            int mApprovalTax = 0;

            //비과세
            int mApprovalNoneTaxAmount = 0;

            int iApprovalTax;
            int iApprovalAmount;

            foreach (PaymentDetail item in mArrPaymentDetailSplit)
            {
                //부가세
                iApprovalTax = 0;
                // iApprovalTax is reset for each payment, so a tax string that fails to parse adds
                // nothing. The amount below then has zero tax subtracted instead of the previous
                // payment's tax.
                if (CPaymentMgr.ParseText2Int(item.APPROVAL_TAX.Trim(' '), ref iApprovalTax))
                {
                    mApprovalTax += iApprovalTax;
                }
                
                iApprovalAmount = 0;
                if(CPaymentMgr.ParseText2Int(item.APPROVAL_AMOUNT.Trim(' '), ref iApprovalAmount))
                {
                    // mApprovalAmount collects the net amount without VAT, and it includes the
                    // non-taxable part. Example: APPROVAL_AMOUNT "13000", APPROVAL_TAX "1000" and
                    // APPROVAL_NONE_TAX_AMOUNT 2000 give 12000 here and 1000 in mApprovalTax.
                    mApprovalAmount +=  iApprovalAmount - iApprovalTax;
                }

                mApprovalNoneTaxAmount += item.APPROVAL_NONE_TAX_AMOUNT;
            }

            // 매출 상세 구분 표시
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
            if (mApprovalNoneTaxAmount > 0)
            {
                // The non-taxable line appears only for a positive total. Cancellations print it
                // negated, so 2000 becomes "-2,000".
                var sApprovalNoneTaxAmt = bApprovalPayment ? mApprovalNoneTaxAmount.ToString("#,##0") : (mApprovalNoneTaxAmount * -1).ToString("#,##0");
                T_DrawText(EPRINT_ALIGN.LEFT, "판매 금액 (비과세): " + sApprovalNoneTaxAmt + "원", itemData.ITEM_FONT_DATA);
            }

            // The taxable amount is the net total minus the non-taxable part. In the example
            // above, 12000 - 2000 prints "10,000", or "-10,000" when cancelled.
            var sApprovalAmt = bApprovalPayment ? (mApprovalAmount - mApprovalNoneTaxAmount).ToString("#,##0") : ((mApprovalAmount - mApprovalNoneTaxAmount) * -1).ToString("#,##0");
            T_DrawText(EPRINT_ALIGN.LEFT, "판매 금액 (과세)  : " + sApprovalAmt + "원", itemData.ITEM_FONT_DATA);
            var sApprovalTax = bApprovalPayment ? mApprovalTax.ToString("#,##0") : (mApprovalTax * -1).ToString("#,##0");
            T_DrawText(EPRINT_ALIGN.LEFT, "부     가     세  : " + sApprovalTax + "원", itemData.ITEM_FONT_DATA );

            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
            // Used rewards are printed before the payment blocks, and earned rewards only at the
            // very end.
            if (rewardsUse?.Count() > 0)
            {
                PrintReceiptRewardUse(itemData, rewardsUse, bApprovalPayment);
            }

            foreach (var paymentDetailSplit in mArrPaymentDetailSplit)
            {
                // 포인트 사용 결제일 경우에 금액이 0 이면 출력하지 않는다.
                if (rewardsUse?.Count() > 0 && OrderUtils.isApprovalTypeCash(paymentDetailSplit) && string.Compare(paymentDetailSplit.APPROVAL_AMOUNT, "0") == 0
                    && rewardsUse.Find(r => string.Compare(paymentDetailSplit.PAYMENT_ID, r.payment_id) == 0) != null)
                {
                   
                    continue;
                }

                // The last argument tells the tail block whether this receipt covers more than one
                // payment.
                PrintReceipt_Payment_Tail(mCRMDao, itemData, paymentDetailSplit, bApprovalPayment, mArrPaymentDetailSplit.Count() > 1);
                // Each printed payment is followed by a dash line. Then any collected cash receipt
                // with the same APPROVAL_NO is dropped, so the standalone cash-receipt section
                // below does not print it again. A skipped point-only payment keeps its cash
                // receipts in the list.
                T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);

                // 출력한 신용카드-현금영수증 삭제
                cashReceipts?.RemoveAll(c => string.Compare(paymentDetailSplit.APPROVAL_NO, c.APPROVAL_NO) == 0);
            }

            if (bApprovalPayment)
            {
                // printLine puts a dash line between cash-receipt entries but never before the
                // first one.
                bool printLine = false;
                cashReceipts?.ForEach(c =>
                {
                    if (printLine)
                    {
                        T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
                    }
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현금영수증({0})", CPaymentMgr.getPaymentCashDealSeparationDisplayText(c.APPROVAL_DEAL_SEPARATION)), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "식별 번호 : " + c.APPROVAL_ID_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + c.APPROVAL_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 금액 : " + c.APPROVAL_TOTAL_AMOUNT.ToString("#,##0"), itemData.ITEM_FONT_DATA);
                    printLine = true;
                });
            }
            else
            {
                bool printLine = false;
                cashReceipts?.ForEach(c =>
                {
                    if (printLine)
                    {
                        T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
                    }
                    // The cancel time must be exactly fourteen digits in yyyyMMddHHmmss form, or
                    // ParseExact throws. A null provider means the current culture is used, and
                    // "{0:g}" prints it as the culture's short date and short time.
                    DateTime dtCancel = DateTime.ParseExact(c.APPROVAL_CANCEL_DATETIME.Trim(), "yyyyMMddHHmmss", null);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현금영수증({0}) (취소)", CPaymentMgr.getPaymentCashDealSeparationDisplayText(c.APPROVAL_DEAL_SEPARATION)), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "식별 번호 : " + c.APPROVAL_ID_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + c.APPROVAL_NO, itemData.ITEM_FONT_DATA);
                    // The total is negated as 0 - amount, matching the negative sales figures
                    // above.
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 금액 : " + (0 - c.APPROVAL_TOTAL_AMOUNT).ToString("#,##0"), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소 번호 : " + c.APPROVAL_CANCEL_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소 일시 : " + string.Format("{0:g}", dtCancel), itemData.ITEM_FONT_DATA);
                    printLine = true;
                });
            }

            // Earned rewards close the section, after every payment and cash receipt.
            if (rewardsEarn?.Count() > 0)
            {
                PrintReceiptRewardEarn(itemData, rewardsEarn, bApprovalPayment);
            }
        }

        /// <summary>
        /// Same layout as the overload above, but payments, used and earned rewards come from the
        /// caller and no split lookup is made. Only cash receipts are queried here, per payment.
        /// </summary>
        private void PrintPaymentRECEIPT_PAYMENT(PrintItemData itemData, ref Order order, ref List<PaymentDetail> payments,
            ref List<TReward> rewardsUse, ref List<TReward> rewardsEarn,
            bool approvalPayment,PrintReceiptOption pOption, int iPaymentSplit_SplitNo)
        {

            DaoBaseCRM mCRMDao = new DaoBaseCRM();

            if (mCRMDao == null)
            {
                return;
            }

            if ((payments?.Count ?? 0) < 1)
            {
                string sPayMethodText = StringUtils.convPayMethodStr(order.PAYMENT_METHOD);
                // Without payment details, the cancel label depends on the order's own canceled
                // state, not on approvalPayment as in the other overload.
                if (!OrderUtils.isCanceledOrder(order))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + sPayMethodText, itemData.ITEM_FONT_DATA);
                }
                else
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + sPayMethodText + "(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")", itemData.ITEM_FONT_DATA);
                }
                return;
            }

            List<IssueCashReceipt> cashReceipts = new List<IssueCashReceipt>();
            // Cash receipts are filtered by approvalPayment and merged across all payments, as in
            // the other overload.
            foreach (var payment in payments)
            {
                List<IssueCashReceipt> cashReceiptAry;
                if (approvalPayment == false)
                {
                    // 취소영수증
                    cashReceiptAry = mCRMDao.SelectIssueCashReceipt(order.ORDER_NO, payment.PAYMENT_ID)?.Where(o => OrderUtils.isIssuedCashReceiptCancel(o)).ToList();
                }
                else
                {
                    // 승인영수증
                    cashReceiptAry = mCRMDao.SelectIssueCashReceipt(order.ORDER_NO, payment.PAYMENT_ID)?.Where(o => OrderUtils.isIssuedCashReceiptApproval(o)).ToList();
                }
                if (cashReceiptAry?.Count > 0)
                {
                    cashReceipts.AddRange(cashReceiptAry);
                }
            }

            //판매금액
            int mApprovalAmount = 0;

            //부가세
            int mApprovalTax = 0;

            //비과세
            int mApprovalNoneTaxAmount = 0;

            int iApprovalTax;
            int iApprovalAmount;


            foreach (PaymentDetail item in payments)
            {
                //부가세
                iApprovalTax = 0;
                // The tax is reset per payment, so a failed parse adds zero tax and subtracts
                // nothing from that payment's amount.
                if (CPaymentMgr.ParseText2Int(item.APPROVAL_TAX.Trim(' '), ref iApprovalTax))
                {
                    mApprovalTax += iApprovalTax;
                }

                iApprovalAmount = 0;
                if (CPaymentMgr.ParseText2Int(item.APPROVAL_AMOUNT.Trim(' '), ref iApprovalAmount))
                {
                    // The net total includes the non-taxable part. It is subtracted only when the
                    // taxable line is formatted below.
                    mApprovalAmount += iApprovalAmount - iApprovalTax;
                }

                mApprovalNoneTaxAmount += item.APPROVAL_NONE_TAX_AMOUNT;
            }

            // 매출 상세 구분 표시
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
            if (mApprovalNoneTaxAmount > 0)
            {
                var sApprovalNoneTaxAmt = approvalPayment ? mApprovalNoneTaxAmount.ToString("#,##0") : (mApprovalNoneTaxAmount * -1).ToString("#,##0");
                T_DrawText(EPRINT_ALIGN.LEFT, "판매 금액 (비과세): " + sApprovalNoneTaxAmt + "원", itemData.ITEM_FONT_DATA);
            }

            // Cancellations negate the figures, so a taxable total of 10000 prints as "-10,000".
            var sApprovalAmt = approvalPayment ? (mApprovalAmount - mApprovalNoneTaxAmount).ToString("#,##0") : ((mApprovalAmount - mApprovalNoneTaxAmount) * -1).ToString("#,##0");
            T_DrawText(EPRINT_ALIGN.LEFT, "판매 금액 (과세)  : " + sApprovalAmt + "원", itemData.ITEM_FONT_DATA);
            var sApprovalTax = approvalPayment ? mApprovalTax.ToString("#,##0") : (mApprovalTax * -1).ToString("#,##0");
            T_DrawText(EPRINT_ALIGN.LEFT, "부     가     세  : " + sApprovalTax + "원", itemData.ITEM_FONT_DATA);

            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);

            // The reward lists are printed as given. Unlike the other overload, this method does
            // not check whether they belong to these payments.
            if (rewardsUse?.Count() > 0)
            {
                PrintReceiptRewardUse(itemData, rewardsUse, approvalPayment);
            }

            // A cash payment of exactly "0" that has a used reward with the same PAYMENT_ID is
            // skipped, and its cash receipts are not removed from the list.
            foreach (var payment in payments)
            {
                // 포인트 사용 결제일 경우에 금액이 0 이면 출력하지 않는다.
                if (rewardsUse?.Count() > 0 && OrderUtils.isApprovalTypeCash(payment) && string.Compare(payment.APPROVAL_AMOUNT, "0") == 0
                    && rewardsUse.Find(r => string.Compare(payment.PAYMENT_ID, r.payment_id) == 0) != null)
                {
                    continue;
                }

                // The multi-payment flag is true only when the caller passed more than one
                // payment.
                PrintReceipt_Payment_Tail(mCRMDao, itemData, payment, approvalPayment, payments.Count > 1);

                // After the separator, cash receipts that share this payment's APPROVAL_NO are
                // removed so they are not printed twice below.
                T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
                // 출력한 신용카드-현금영수증 삭제
                cashReceipts?.RemoveAll(c => string.Compare(payment.APPROVAL_NO, c.APPROVAL_NO) == 0);
            }

            if (approvalPayment)
            {
                bool printLine = false;
                // Approved cash receipts show type, identification number, approval number and
                // amount, with a dash line between entries.
                cashReceipts?.ForEach(c =>
                {
                    if (printLine)
                    {
                        T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
                    }
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현금영수증({0})", CPaymentMgr.getPaymentCashDealSeparationDisplayText(c.APPROVAL_DEAL_SEPARATION)), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "식별 번호 : " + c.APPROVAL_ID_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + c.APPROVAL_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 금액 : " + c.APPROVAL_TOTAL_AMOUNT.ToString("#,##0"), itemData.ITEM_FONT_DATA);
                    printLine = true;
                });
            }
            else
            {
                bool printLine = false;
                cashReceipts?.ForEach(c =>
                {
                    if (printLine)
                    {
                        T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData.ITEM_FONT_DATA);
                    }
                    // The cancel time must match yyyyMMddHHmmss exactly, or ParseExact throws and
                    // the rest of the receipt is not printed.
                    DateTime dtCancel = DateTime.ParseExact(c.APPROVAL_CANCEL_DATETIME.Trim(), "yyyyMMddHHmmss", null);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현금영수증({0}) (취소)", CPaymentMgr.getPaymentCashDealSeparationDisplayText(c.APPROVAL_DEAL_SEPARATION)), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "식별 번호 : " + c.APPROVAL_ID_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + c.APPROVAL_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 금액 : " + (0 - c.APPROVAL_TOTAL_AMOUNT).ToString("#,##0"), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소 번호 : " + c.APPROVAL_CANCEL_NO, itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소 일시 : " + string.Format("{0:g}", dtCancel), itemData.ITEM_FONT_DATA);
                    printLine = true;
                });
            }


            // Earned rewards are printed last, signed according to approvalPayment.
            if (rewardsEarn?.Count() > 0)
            {
                PrintReceiptRewardEarn(itemData, rewardsEarn, approvalPayment);
            }
        }
           
    }

}
