/*
 * Prints the payment-detail part of a receipt: card, cash and simple-payment lines, fintech coupon
 * lines for three coupon providers, reward use and reward earning sections, and a full receipt for
 * a payment cancelled on another device. PrintReceipt_Payment_Tail hands fintech payments to
 * PrintReceiptFinTech. Every helper writes through T_DrawText and T_DrawLine into the print job
 * this partial class already holds, and none of them starts or ends that job.
 * Print_CancelAnotherDevicePayment is the one method here that opens and closes a job itself. An
 * approval flag drives each helper: when false, amounts are negated and cancel labels are
 * appended.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;

using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Payment;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.model.payment;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.fintech.mopoCoupon.model;
using MELTETIX.ModooPos.App.fintech.daou.model;
using MELTETIX.ModooPos.App.fintech.smartcon.model;
namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {
        /// <summary>
        /// Writes the tail lines for one non-fintech payment: the payment-method label,
        /// type-specific details, the approval number, the amount, and the deal date or cancel
        /// date. It reads the cash-receipt record through Dao only for cash payments. bApproval
        /// false turns the output into a cancel slip: a negative amount, a cancel suffix on the
        /// method, the original deal date, and the current time as the cancel time.
        /// </summary>
        private void PrintReceipt_Payment_Tail(DaoBaseCRM Dao, PrintItemData itemData, PaymentDetail PD, bool bApproval, bool bMultiplePayment)
        {
            // Fintech coupons use a separate layout, so the method returns right away and none of
            // the card or cash lines below are printed for them.
            if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.FINTECH)
            {
                PrintReceiptFinTech(itemData, PD, bApproval);
                return;
            }

            // sPayType stays empty for any payment type without a case below, so the method line
            // then ends after its label; ICR is kept for the identification-number fallback
            // further down.
            string sPayType = "";
            IssueCashReceipt ICR = null;
            switch ((PAYMENT_TYPE)PD.APPROVAL_TYPE)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD: sPayType = CPaymentStatic.STR_APPROVAL_CREDIT_CARD; break;
                case PAYMENT_TYPE.APPROVAL_IC_CARD: sPayType = CPaymentStatic.STR_APPROVAL_IC_CARD; break;
                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                    // A null Dao yields a null ICR, which skips the detailed label and falls
                    // through to the plain receipt-cash label.
                    ICR = Dao?.GetIssueCashReceipt(PD.ORDER_NO, PD.PAYMENT_ID);
                    {
                        int iDealSep = 0;
                        // For receipt cash the deal separation comes from the payment detail's own
                        // field, but it is only parsed when a cash-receipt record exists.
                        if (ICR != null && CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iDealSep))
                        {
                            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDealSep)
                            {
                                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION: sPayType = string.Format("{0}({1})", CPaymentStatic.STR_APPROVAL_RECEIPT_CASH, CPaymentStatic.PAYMENT_CASH_DEDUCTION); break;
                                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: sPayType = string.Format("{0}({1})", CPaymentStatic.STR_APPROVAL_RECEIPT_CASH, CPaymentStatic.PAYMENT_CASH_EVIDENCE); break;
                                case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY: sPayType = string.Format("{0}({1})", CPaymentStatic.STR_APPROVAL_RECEIPT_CASH, CPaymentStatic.PAYMENT_CASH_VOLUNTARY); break;
                            }
                            // This break leaves the outer switch, so the plain label assignment
                            // below is skipped; a parsed value matching none of the three cases
                            // leaves sPayType empty.
                            break;
                        }
                    }
                    // Reached only when ICR is null or the separation text does not parse as an
                    // integer.
                    sPayType = CPaymentStatic.STR_APPROVAL_RECEIPT_CASH;
                    break;
                // Simple payment needs no database lookup and only gets its fixed label.
                case PAYMENT_TYPE.SIMPLE: sPayType = CPaymentStatic.STR_APPROVAL_SIMPLE; break;
                case PAYMENT_TYPE.LOCAL_CASH:
                    // Local cash also loads the cash-receipt record; when one exists it is printed
                    // with the receipt-cash labels below.
                    ICR = Dao?.GetIssueCashReceipt(PD.ORDER_NO, PD.PAYMENT_ID);
                    {
                        int iDealSep = 0;
                        // Unlike the receipt-cash case, the separation here is read from the
                        // cash-receipt record rather than from the payment detail.
                        if (ICR != null && CPaymentMgr.ParseText2Int(ICR.APPROVAL_DEAL_SEPARATION, ref iDealSep))
                        {
                            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDealSep)
                            {
                                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION: sPayType = string.Format("{0}({1})", CPaymentStatic.STR_APPROVAL_RECEIPT_CASH, CPaymentStatic.PAYMENT_CASH_DEDUCTION); break;
                                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: sPayType = string.Format("{0}({1})", CPaymentStatic.STR_APPROVAL_RECEIPT_CASH, CPaymentStatic.PAYMENT_CASH_EVIDENCE); break;
                                case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY: sPayType = string.Format("{0}({1})", CPaymentStatic.STR_APPROVAL_RECEIPT_CASH, CPaymentStatic.PAYMENT_CASH_VOLUNTARY); break;
                            }
                            break;
                        }
                    }
                    // Without a usable cash-receipt record, local cash keeps its own label instead
                    // of the receipt-cash one.
                    sPayType = CPaymentStatic.STR_LOCAL_CASH;
                    break;
            }

            // Stays empty when the amount text does not parse, and the approval-amount line is
            // then left out.
            string sPayAmount = string.Empty;

            try
            {
                int iAppAmount = 0;
                // Example: APPROVAL_AMOUNT "15000" prints as "15,000" on approval and "-15,000" on
                // cancel; text such as "15,000" fails int.TryParse and prints nothing.
                if (int.TryParse(PD.APPROVAL_AMOUNT, out iAppAmount))
                {
                    if (!bApproval)
                    {
                        iAppAmount = 0 - iAppAmount;
                    }
                    sPayAmount = iAppAmount.ToString("#,##0");
                }
            }
            catch { }

            // Handwriting payments get a centered, bold, double-height banner above the regular
            // lines.
            if (OrderUtils.isHandwritingPayment(PD))
            {
                T_DrawText(EPRINT_ALIGN.CENTER, "** 임의결제 **", new PrintFontData { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT, FONT_BOLD = true });
            }

            // The cancel variant adds the shared cancel label in parentheses after the method
            // name.
            if (bApproval)
            {
                T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + sPayType, itemData.ITEM_FONT_DATA);
            }
            else
            {
                T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + sPayType + "(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")", itemData.ITEM_FONT_DATA);
            }

            // 신용카드, 체크카드 정보
            if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.APPROVAL_CREDIT_CARD || PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                // Card type and installment months are always printed for cards, while the
                // acquirer name and card number only appear when they are non-empty.
                T_DrawText(EPRINT_ALIGN.LEFT, "카드 종류 : " + PD.APPROVAL_COMPANY_NAME, itemData.ITEM_FONT_DATA);

                if (!string.IsNullOrEmpty(PD.ACQUIRER_NAME))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "매입사명  : " + PD.ACQUIRER_NAME, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(PD.APPROVAL_CARD_NO))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "카드 번호 : " + PD.APPROVAL_CARD_NO, itemData.ITEM_FONT_DATA);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, "할부 개월 : " + PD.APPROVAL_MONTH.ToString(), itemData.ITEM_FONT_DATA);
            }
            // 현금 정보.
            else if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.APPROVAL_RECEIPT_CASH || PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.LOCAL_CASH)
            {
                // The identification number comes from the payment's card-number field when it is
                // set, and otherwise from the cash-receipt record; if both are empty, no line is
                // printed.
                if (string.IsNullOrEmpty(PD.APPROVAL_CARD_NO))
                {
                    if (!string.IsNullOrEmpty(ICR?.APPROVAL_ID_NO))
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, "식별 번호 : " + ICR?.APPROVAL_ID_NO, itemData.ITEM_FONT_DATA);
                    }
                }
                else
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "식별 번호 : " + PD.APPROVAL_CARD_NO, itemData.ITEM_FONT_DATA);
                }
            }
            // 간편결제
            else if (PD.APPROVAL_TYPE == (int)PAYMENT_TYPE.SIMPLE)
            {
                // Simple payments reuse the card layout, with a different first label.
                T_DrawText(EPRINT_ALIGN.LEFT, "간편결제 종류 : " + PD.APPROVAL_COMPANY_NAME, itemData.ITEM_FONT_DATA);

                if (!string.IsNullOrEmpty(PD.ACQUIRER_NAME))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "매입사명  : " + PD.ACQUIRER_NAME, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(PD.APPROVAL_CARD_NO))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "카드 번호 : " + PD.APPROVAL_CARD_NO, itemData.ITEM_FONT_DATA);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, "할부 개월 : " + PD.APPROVAL_MONTH.ToString(), itemData.ITEM_FONT_DATA);
            }

            // The approval number line is printed even when the number is empty, unlike the
            // optional lines above.
            T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + PD.APPROVAL_NO, itemData.ITEM_FONT_DATA);
            if (!string.IsNullOrEmpty(sPayAmount))
            {
                T_DrawText(EPRINT_ALIGN.LEFT, "승인 금액 : " + sPayAmount, itemData.ITEM_FONT_DATA);
            }

            if (bApproval)
            {
                try
                {
                    // A null result from the deal-date parse leaves the date line out, while an
                    // exception is shown as an error toast and the rest of the receipt still
                    // prints.
                    DateTime? dtUpdate = DateTimeUtils.parsePaymentDealDate(PD.DEAL_DATE);
                    if (dtUpdate.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("승인 일시 : {0:g}", dtUpdate.Value), itemData.ITEM_FONT_DATA);
                    }
                }
                catch (Exception ex)
                {
                    // The toast gets the exception message with a duration argument of 10000.
                    ToastsManager.toastsError(ex.Message, 10000);
                }
            }
            else
            {
                try
                {
                    // On a cancel, DEAL_DATE is printed as the original transaction time.
                    DateTime? dtUpdate = DateTimeUtils.parsePaymentDealDate(PD.DEAL_DATE);
                    if (dtUpdate.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("원거래일시: {0:g}", dtUpdate.Value), itemData.ITEM_FONT_DATA);
                    }
                }
                catch (Exception ex)
                {
                    ToastsManager.toastsError(ex.Message, 10000);
                }
                // The cancel time is the moment of printing, not a value stored on the payment.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취소 일시 : {0:g}", DateTime.Now), itemData.ITEM_FONT_DATA);
            }
        }

        /// <summary>
        /// Prints the lines for one fintech coupon payment. It branches first on FINTECH_TYPE
        /// (self-issued, Smartcon or Daou) and then on FINTECH_TYPE_SUB. Each branch starts from
        /// the stored card number and approval number and lets values from the approval or cancel
        /// JSON stored on the payment replace them. Shared date lines follow. An unknown type stops
        /// the method after the method line.
        /// </summary>
        private void PrintReceiptFinTech(PrintItemData itemData, PaymentDetail paymentDetail, bool isApproval)
        {
            // Guards direct calls as well: a null detail or a non-fintech type prints nothing at
            // all.
            if (paymentDetail == null || paymentDetail.APPROVAL_TYPE != (int)PAYMENT_TYPE.FINTECH)
            {
                return;
            }

            // Without a fintech type nothing is printed, not even the payment-method line.
            if (string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE))
            {
                return;
            }

            // The method line is printed before the type is checked, so an unrecognized
            // FINTECH_TYPE still leaves this one line on the receipt.
            T_DrawText(EPRINT_ALIGN.LEFT, isApproval ? "결제 방법  : 쿠폰" : "결제 방법 : 쿠폰(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")", itemData.ITEM_FONT_DATA);

            // 자체마케팅 모바일교환권
            if (string.Compare(FinTechDefine.FINTECH_TYPE_SELF_ISSUED, paymentDetail.FINTECH_TYPE) == 0)
            {
                // Self-issued coupons; approvalNo and cardNo start from the payment row and may be
                // replaced by values from the stored approval data.
                int approvalAmount = 0;
                string couponTypeName = string.Empty;
                string cardNo = paymentDetail.APPROVAL_CARD_NO;
                string approvalNo = paymentDetail.APPROVAL_NO;
                string cancelApprovalNo = string.Empty;
                // Spaces are trimmed before parsing; e.g. " 5000 " prints "5,000" on approval and
                // "-5,000" on cancel, while unparseable text is printed raw and unsigned.
                string approvalAmountText = CPaymentMgr.ParseText2Int(paymentDetail.APPROVAL_AMOUNT.Trim(' '), ref approvalAmount) ? string.Format("{0:n0}", isApproval ? approvalAmount : -approvalAmount) : paymentDetail.APPROVAL_AMOUNT;
                string couponBalance = string.Empty;
                string couponName = string.Empty;
                bool isDiscount = false;
                float discountPercent = 0;
                // An empty sub-type leaves the type name, coupon name and balance empty, so only
                // the card number, amount and approval number lines can appear.
                if (!string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE_SUB))
                {
                    // 자체마케팅 모바일 교환권
                    if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        couponTypeName = FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED_EXCHANGE;
                        // The shared helper reads the coupon's approval record from the payment
                        // detail; a null result keeps the payment row's approval number.
                        MopoCouponApproveCommonItem mopoCoupon = FinTechUtils.deserializePaymentRawDataMopoCoupon(paymentDetail);
                        if (mopoCoupon != null)
                        {
                            approvalNo = mopoCoupon.approval_no;
                            couponName = mopoCoupon.coupon_name;
                        }

                        // The cancel mark goes on the type name only, since this sub-type reads no
                        // cancel data.
                        if (!isApproval)
                        {
                            couponTypeName += "(취소)";
                        }
                    }
                    // 자체마케팅 모바일 충전권
                    else if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        couponTypeName = FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED_AMOUNT;
                        MopoCouponApproveCommonItem mopoCoupon = FinTechUtils.deserializePaymentRawDataMopoCoupon(paymentDetail);
                        if (mopoCoupon != null)
                        {
                            approvalNo = mopoCoupon.approval_no;
                            couponName = mopoCoupon.coupon_name;
                            // Balance from the approval record, formatted with group separators,
                            // e.g. 12000 becomes "12,000".
                            couponBalance = string.Format("{0:n0}", mopoCoupon.balance);
                        }

                        if (!isApproval)
                        {
                            // A cancel reads the stored cancel response as UTF-8 JSON and takes
                            // the remaining balance after the cancel from it.
                            string canceledData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_CANCEL_RAW_DATA);
                            MopoCouponCancelItem canceledMopoCoupon = JsonConvert.DeserializeObject<MopoCouponCancelItem>(canceledData);
                            if (canceledMopoCoupon != null)
                            {
                                // A missing cancel block or coupon info prints a balance of "0"
                                // rather than leaving the line out.
                                couponBalance = string.Format("{0:n0}", canceledMopoCoupon.cancel?.mopo_coupon_no_info?.remain_money ?? 0);
                            }

                            couponTypeName += "(취소)";
                        }
                    }
                    // 자체마케팅 모바일 할인쿠폰
                    else if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        couponTypeName = FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED_DISCOUNT;
                        MopoCouponApproveCommonItem mopoCoupon = FinTechUtils.deserializePaymentRawDataMopoCoupon(paymentDetail);
                        if (mopoCoupon != null)
                        {
                            approvalNo = mopoCoupon.approval_no;
                            couponName = mopoCoupon.coupon_name;
                            // The discount rate is only printed when the approval record was read
                            // and the rate is above zero.
                            isDiscount = true;
                            discountPercent = mopoCoupon.discount_percent;
                        }

                        if (!isApproval)
                        {
                            couponTypeName += "(취소)";
                        }
                    }
                }

                // The following lines are each skipped when their value is empty, apart from the
                // amount line, which always prints.
                if (!string.IsNullOrEmpty(couponTypeName))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "상품권종류 : " + couponTypeName, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(cardNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "상품권번호 : " + cardNo, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(couponName))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "상품권이름 : " + couponName, itemData.ITEM_FONT_DATA);
                }

                if (isDiscount && discountPercent > 0)
                {
                    // The rate is shown with two decimals, e.g. 12.5 becomes "12.50%".
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할  인  율 : {0}%", discountPercent.ToString("#,##0.00")), itemData.ITEM_FONT_DATA);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, "사용  금액 : " + approvalAmountText, itemData.ITEM_FONT_DATA);

                if (!string.IsNullOrEmpty(couponBalance))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "남은  금액 : " + couponBalance, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(approvalNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인  번호 : " + approvalNo, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(cancelApprovalNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소  번호 : " + cancelApprovalNo, itemData.ITEM_FONT_DATA);
                }
            }
            // 스마트콘
            else if (string.Compare(FinTechDefine.FINTECH_TYPE_SMARTCON, paymentDetail.FINTECH_TYPE) == 0)
            {
                // Smartcon coupons; the sub-type label printed as the coupon type is built in
                // question.
                int approvalAmount = 0;
                string couponTypeName = FinTechDefine.FINTECH_TYPE_NAME_SMARTCON;
                string question = string.Empty;
                string cardNo = paymentDetail.APPROVAL_CARD_NO;
                string approvalNo = paymentDetail.APPROVAL_NO;
                string cancelApprovalNo = string.Empty;
                string approvalAmountText = CPaymentMgr.ParseText2Int(paymentDetail.APPROVAL_AMOUNT.Trim(' '), ref approvalAmount) ? string.Format("{0:n0}", isApproval ? approvalAmount : -approvalAmount) : paymentDetail.APPROVAL_AMOUNT;
                string couponBalance = string.Empty;
                string couponName = string.Empty;
                if (!string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE_SUB))
                {
                    // 모바일교환권
                    if (string.Compare(FinTechDefine.FINTECH_SMARTCON_EXCHANGE, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        question = FinTechDefine.FINTECH_TYPE_NAME_SMARTCON_EXCHANGE;
                        // The stored approval bytes are decoded as UTF-8 and parsed as the
                        // exchange response; a missing data block keeps the payment row's approval
                        // number.
                        string approvalRawData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_RAW_DATA);
                        ResponseAdmitCouponExchange responseAdmitCouponExchange = JsonConvert.DeserializeObject<ResponseAdmitCouponExchange>(approvalRawData);
                        if (responseAdmitCouponExchange?.data != null)
                        {
                            // widget_admit_code replaces the stored approval number as the printed
                            // approval number.
                            approvalNo = responseAdmitCouponExchange.data.widget_admit_code;
                            couponName = responseAdmitCouponExchange.data.ProductName;
                        }

                        if (!isApproval)
                        {
                            string cancelRawData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_CANCEL_RAW_DATA);
                            ResponseAdmitCancelCouponExchange responseCancelAdmitCouponExchange = JsonConvert.DeserializeObject<ResponseAdmitCancelCouponExchange>(cancelRawData);
                            // The cancel number comes from the stored cancel response's AdmitNum,
                            // passed through the {0:n0} format.
                            if (responseCancelAdmitCouponExchange?.data != null) cancelApprovalNo = string.Format("{0:n0}", responseCancelAdmitCouponExchange.data.AdmitNum);
                            question += "(취소)";
                        }
                    }
                    // 스마트 충전권
                    else if (string.Compare(FinTechDefine.FINTECH_SMARTCON_AMOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        question = FinTechDefine.FINTECH_TYPE_NAME_SMARTCON_AMOUNT;
                        string approvalRawData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_RAW_DATA);
                        // Charge-type Smartcon coupons take the approval code and remaining
                        // balance from the stored approval response.
                        ResponseAdmitCouponAmount responseAdmitCouponAmount = JsonConvert.DeserializeObject<ResponseAdmitCouponAmount>(approvalRawData);
                        if (responseAdmitCouponAmount?.data != null)
                        {
                            approvalNo = responseAdmitCouponAmount.data.widget_admit_code;
                            couponBalance = string.Format("{0:n0}", responseAdmitCouponAmount.data.BALANCE);
                        }

                        if (!isApproval)
                        {
                            string cancelRawData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_CANCEL_RAW_DATA);
                            ResponseAdmitCancelCouponAmount responseCancelAdmitCouponAmount = JsonConvert.DeserializeObject<ResponseAdmitCancelCouponAmount>(cancelRawData);
                            if (responseCancelAdmitCouponAmount?.data != null)
                            {
                                // On a cancel, the balance from the cancel response replaces the
                                // one from the approval.
                                couponBalance = string.Format("{0:n0}", responseCancelAdmitCouponAmount.data.BALANCE);
                            }
                            question += "(취소)";
                        }
                    }
                }

                if (!string.IsNullOrEmpty(question))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "쿠폰 종류 : " + question, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(cardNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "쿠폰 번호 : " + cardNo, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(couponName))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "쿠폰 이름 : " + couponName, itemData.ITEM_FONT_DATA);
                }

                // The used amount always prints, signed by the approval flag as above.
                T_DrawText(EPRINT_ALIGN.LEFT, "사용 금액 : " + approvalAmountText, itemData.ITEM_FONT_DATA);
                if (!string.IsNullOrEmpty(couponBalance))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "남은 금액 : " + couponBalance, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(approvalNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + approvalNo, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(cancelApprovalNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소 번호 : " + cancelApprovalNo, itemData.ITEM_FONT_DATA);
                }
            }
            // 다우 상품권
            else if (string.Compare(FinTechDefine.FINTECH_TYPE_DAOU, paymentDetail.FINTECH_TYPE) == 0)
            {
                // Daou coupons follow the same pattern, using the Daou helper for the approval
                // bytes and a Daou cancel response for cancels.
                int approvalAmount = 0;
                string couponTypeName = string.Empty;
                string cardNo = paymentDetail.APPROVAL_CARD_NO;
                string approvalNo = paymentDetail.APPROVAL_NO;
                string cancelApprovalNo = string.Empty;
                string approvalAmountText = CPaymentMgr.ParseText2Int(paymentDetail.APPROVAL_AMOUNT.Trim(' '), ref approvalAmount) ? string.Format("{0:n0}", isApproval ? approvalAmount : -approvalAmount) : paymentDetail.APPROVAL_AMOUNT;
                string couponBalance = string.Empty;
                string couponName = string.Empty;
                if (!string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE_SUB))
                {
                    // 다우 모바일교환권
                    if (string.Compare(FinTechDefine.FINTECH_DAOU_EXCHANGE, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        couponTypeName = FinTechDefine.FINTECH_TYPE_NAME_DAOU_EXCHANGE;
                        // deserializePaymentRawDataDaou takes the raw approval bytes directly,
                        // unlike the self-issued helper, which takes the whole payment detail.
                        DaouApproveCommonItem daou = FinTechUtils.deserializePaymentRawDataDaou(paymentDetail.APPROVAL_RAW_DATA);
                        if(daou != null) {
                            approvalNo = daou.approval_no;
                            couponName = daou.coupon_name;
                        }
                        if (!isApproval)
                        {
                            string cancelRawData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_CANCEL_RAW_DATA);
                            DaouResponseCancel daouResponseCancel = JsonConvert.DeserializeObject<DaouResponseCancel>(cancelRawData);
                            // A parsed cancel response supplies APPROVE_NO as the cancel number.
                            if (daouResponseCancel != null)
                                cancelApprovalNo = string.Format("{0:n0}", daouResponseCancel.APPROVE_NO);

                            couponTypeName += "(취소)";
                        }
                    }
                    // 다우 모바일충전권
                    else if (string.Compare(FinTechDefine.FINTECH_DAOU_AMOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        couponTypeName = FinTechDefine.FINTECH_TYPE_NAME_DAOU_AMOUNT;
                        DaouApproveCommonItem daou = FinTechUtils.deserializePaymentRawDataDaou(paymentDetail.APPROVAL_RAW_DATA);
                        if (daou != null)
                        {
                            approvalNo = daou.approval_no;
                            // The balance first comes from the approval record and on a cancel is
                            // replaced by REMAIN_AMT from the cancel response.
                            couponBalance = string.Format("{0:n0}", daou.balance);
                        }

                        if (!isApproval)
                        {
                            string cancelRawData = Encoding.UTF8.GetString(paymentDetail.APPROVAL_CANCEL_RAW_DATA);
                            DaouResponseCancel daouResponseCancel = JsonConvert.DeserializeObject<DaouResponseCancel>(cancelRawData);
                            if (daouResponseCancel != null)
                                couponBalance = string.Format("{0:n0}", daouResponseCancel.REMAIN_AMT);
                            
                            couponTypeName += "(취소)";
                        }
                    }
                }

                if (!string.IsNullOrEmpty(couponTypeName))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "쿠폰 종류 : " + couponTypeName, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(cardNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "쿠폰 번호 : " + cardNo, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(couponName))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "쿠폰 이름 : " + couponName, itemData.ITEM_FONT_DATA);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, "사용 금액 : " + approvalAmountText, itemData.ITEM_FONT_DATA);

                if (!string.IsNullOrEmpty(couponBalance))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "남은 금액 : " + couponBalance, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(approvalNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + approvalNo, itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(cancelApprovalNo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "취소 번호 : " + cancelApprovalNo, itemData.ITEM_FONT_DATA);
                }
            }
            else
            {
                // Unknown fintech types skip the date lines too, leaving only the method line
                // printed above.
                return;
            }

            // Unlike the card tail, exceptions from date parsing here are rethrown to the caller
            // instead of shown as a toast, so the caller's print flow sees them.
            if (isApproval)
            {
                try
                {
                    DateTime? dtUpdate = DateTimeUtils.parsePaymentDealDate(paymentDetail.DEAL_DATE);
                    if (dtUpdate.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("승인  일시 : {0:g}", dtUpdate.Value), itemData.ITEM_FONT_DATA);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                try
                {
                    DateTime? dtUpdate = DateTimeUtils.parsePaymentDealDate(paymentDetail.DEAL_DATE);
                    if (dtUpdate.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("원거래일시 : {0:g}", dtUpdate.Value), itemData.ITEM_FONT_DATA);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // The cancel time is the payment's UPDATE_DATE, and is omitted when it holds
                // DateTime.MinValue.
                if (paymentDetail.UPDATE_DATE != DateTime.MinValue)
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취소  일시 : {0:g}", paymentDetail.UPDATE_DATE), itemData.ITEM_FONT_DATA);
                }
            }
        }

        /// <summary>
        /// Prints one block per used reward: method, type, points, approval or cancel number, an
        /// optional date, the balance, and a dashed separator.
        /// </summary>
        private void PrintReceiptRewardUse(PrintItemData printItem, List<TReward> rewards, bool isApproval)
        {
            try
            {
                // A null or empty list prints nothing, so callers may pass either.
                if ((rewards?.Count ?? 0) < 1)
                {
                    //리스트가 하나도 없다면 리턴
                    return;
                }
                foreach (TReward reward in rewards)
                {
                    // A null parse result only drops the date line for that reward.
                    DateTime? dt = DateTimeUtils.parsePaymentDealDate(reward.approval_datetime);
                    T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : 리워드" + (isApproval ? string.Empty : "(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")"), printItem.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "종류      : " + RewardUtils.getPrintText(reward), printItem.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, "포인트    : " + reward.point.ToString("#,##0"), printItem.ITEM_FONT_DATA);
                    // The number and date labels switch between approval and cancel wording with
                    // the same flag.
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0} 번호 : {1:g}", isApproval ? "승인" : "취소", reward.approval_no), printItem.ITEM_FONT_DATA);

                    if (dt.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0} 일시 : {1:g}", isApproval ? "승인" : "취소", dt.Value), printItem.ITEM_FONT_DATA);
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, "포인트잔액: " + reward.balance.ToString("#,##0"), printItem.ITEM_FONT_DATA);
                    // A dashed line closes each reward block, so separate rewards print as
                    // separate blocks.
                    T_DrawLine(EDRAW_LINE_TYPE.DASH_0, printItem.ITEM_FONT_DATA);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; lines drawn before the failure stay in the
                // print job.
                Log.Error(ex);
            }

        }

        /// <summary>
        /// Prints reward earning: one header line for the whole list, then per reward the type,
        /// earned points and balance with a dashed separator.
        /// </summary>
        private void PrintReceiptRewardEarn(PrintItemData printItem, List<TReward> rewards, bool isApproval)
        {
            try
            {
                if ((rewards?.Count ?? 0) < 1)
                {
                    //리스트가 하나도 없다면 리턴
                    return;
                }
                // The header is printed once before the loop and takes the cancel suffix when
                // isApproval is false.
                T_DrawText(EPRINT_ALIGN.LEFT, "리워드 적립" + (isApproval ? string.Empty : "(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")"), printItem.ITEM_FONT_DATA);
                foreach (TReward reward in rewards)
                {
                    DateTime? dt = DateTimeUtils.parsePaymentDealDate(reward.approval_datetime);
                    T_DrawText(EPRINT_ALIGN.LEFT, "종류      : " + RewardUtils.getPrintText(reward), printItem.ITEM_FONT_DATA);
                    // On a cancel, the suffix is repeated on each reward's earned-point line.
                    T_DrawText(EPRINT_ALIGN.LEFT, "적립포인트: " + reward.point.ToString("#,##0") + (isApproval ? string.Empty : "(" + CPaymentStatic.STR_APPROVAL_CANCEL + ")"), printItem.ITEM_FONT_DATA);

                    T_DrawText(EPRINT_ALIGN.LEFT, "포인트잔액: " + reward.balance.ToString("#,##0"), printItem.ITEM_FONT_DATA);
                    T_DrawLine(EDRAW_LINE_TYPE.DASH_0, printItem.ITEM_FONT_DATA);
                }
            }
            catch (Exception ex)
            {
                // As with reward use, errors are logged and the receipt continues with whatever
                // was already drawn.
                Log.Error(ex);
            }

        }

        /// <summary>
        /// Prints a receipt for a payment cancelled on another device, using the printer selected
        /// by m_ePrinterIndex.
        /// </summary>
        public void Print_CancelAnotherDevicePayment(TCancelPaymentAnother cpa)
        {
            try
            {
                // Nothing is printed unless the cancel-payment print option for this printer is
                // on.
                if (Settings.getPrinterDataByIndex(m_ePrinterIndex).PRINT_OPTION_LIST[(int)EPRINT_OPTION_INDEX.CANCEL_PAYMENT].ON_OFF)
                {
                    // The job is only built when T_StartPrint reports success; otherwise the
                    // method returns without printing.
                    if (T_StartPrint(false, true))
                    {
                        // The extra copy, printed with true, is only produced when the
                        // shop-receipt option is set, and the paper is cut after it so the two
                        // copies come out separately.
                        if (Settings.getPrinterDataByIndex(m_ePrinterIndex).PRINT_OPTION_LIST[(int)EPRINT_OPTION_INDEX.CANCEL_PAYMENT].PRINT_SHOP_RECEIPT)
                        {
                            Print_CancelAnotherDevicePayment_head_body_tail(cpa, true);
                            T_CutPaper();
                        }

                        // The copy printed with false always follows, and T_EndPrint then finishes
                        // the job.
                        Print_CancelAnotherDevicePayment_head_body_tail(cpa, false);

                        T_EndPrint();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from settings lookup or printing are passed on to the caller.
                throw ex;
            }
        }
    }
}
