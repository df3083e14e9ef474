/*
 * Lays out two kinds of printouts by calling T_DrawText and T_DrawLine: a cancellation receipt for
 * a card payment, and settlement (closing) summaries grouped by order source. The receipt method
 * takes shop details from Program.GetMyInfoString and takes the amounts, card data and original
 * transaction time from a TCancelPaymentAnother record. Its bShop flag picks the title and decides
 * whether a footer can appear. The two closing-list methods walk TSalesCloseDetail entries and
 * print one block per entry. T_DrawCloseList1 first prints carrier and Payco totals built from
 * per-device records, while T_DrawCloseList2 prints only the per-source blocks.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Payment;
using MELTETIX.ModooPos.App.model.payment;
using QUADARIO.CydeNia.App;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 프린터 제어 클래스
    /// </summary>
    public partial class PrinterMgr
    {
        /// <summary>
        /// Holds a printer index, an order, a CODHList and three flags as public fields. They start
        /// at zero, false or null, so a caller sets only the ones it needs.
        /// </summary>
        public class CPrintThreadParam
        {
            public int m_iPrinterIndex = 0;
            public bool m_bDelivery = false; // 배달/포장확인증
            public bool m_bCancelOrder = false; // 취소확인증
            public QUADARIO.CydeNia.App.Model.Order m_pOrderData = null;
            public QUADARIO.CydeNia.App.Model.CODHList m_ODHList = null;
            public bool m_isPrintOrderInfo = false;
        }
        #region ■■■■■   프린트 직접 지정 함수   ■■■■■ ■
        #region ▶▶▶▶▶▶▶▶▶▶ 주문 영수증 출력 ◀◀◀◀◀◀◀◀◀◀
         
        /// <summary>
        /// Prints a full card-cancellation receipt: title, shop header, totals, card details and
        /// times. The customer copy can also get a footer. bShop true selects the store-copy title
        /// and false selects the customer-copy title.
        /// </summary>
        public void Print_CancelAnotherDevicePayment_head_body_tail(TCancelPaymentAnother cpa, bool bShop)
        {
            // 제목
            if (bShop)
                T_DrawText(EPRINT_ALIGN.CENTER, "[영 수 증 - 매장용]", EPRINT_REGION.RECEIPT_PAYMENT_TITLE);
            else
                T_DrawText(EPRINT_ALIGN.CENTER, "[영 수 증 - 고객용]", EPRINT_REGION.RECEIPT_PAYMENT_TITLE);
            T_DrawLine(EDRAW_LINE_TYPE.DASH_1);

            //상호 : t_shop.shop_name / 대표자 : t_shop.shop_represent
            string strText = string.Format("상  호  : {0}  {1} : {2}",
                Program.GetMyInfoString(EMyInfoType.COMP_NAME),
                CPrinterStatic.REPRESENTATIVE_PRINT_METHOD_STRING[Properties.Settings.Default.REPRESENTATIVE_PRINT_METHOD],
                Program.GetMyInfoString(EMyInfoType.REPRESENTATIVE));
            T_DrawText(EPRINT_ALIGN.LEFT, strText, EPRINT_REGION.RECEIPT_PAYMENT);

            // 사업자 번호
            strText = string.Format("사업자No: {0}", Program.GetMyInfoString(EMyInfoType.COMP_REG_NUM));
            T_DrawText(EPRINT_ALIGN.LEFT, strText, EPRINT_REGION.RECEIPT_PAYMENT);

            // 주소 : t_shop.shop_address1 + t_shop.shop_address2
            strText = string.Format("주  소  : {0}", Program.GetMyInfoString(EMyInfoType.ADDRESS1) + " " + Program.GetMyInfoString(EMyInfoType.ADDRESS2));
            T_DrawText(EPRINT_ALIGN.LEFT, strText, EPRINT_REGION.RECEIPT_PAYMENT);

            // 전화 : t_shop.shop_phone1
            if (Program.GetMyInfoString(EMyInfoType.PHONE1) != "")
            {
                strText = string.Format("전  화  : {0}", StringUtil.toPhoneNumFormat(Program.GetMyInfoString(EMyInfoType.PHONE1)));
            }
            else
            {
                strText = string.Format("전  화  : {0}", string.Empty);
            }
            T_DrawText(EPRINT_ALIGN.LEFT, strText, EPRINT_REGION.RECEIPT_PAYMENT);

            T_DrawLine(EDRAW_LINE_TYPE.DASH_1);
            // The '#,##0' format groups thousands, so 11000 prints as 11,000.
            T_DrawText(EPRINT_ALIGN.LEFT, "합계 금액 : " + cpa.cpa_amount.ToString("#,##0") + "원", EPRINT_REGION.RECEIPT_PAYMENT);
            T_DrawLine(EDRAW_LINE_TYPE.DASH_1);
            // Taxable sales are the total minus VAT. With cpa_amount 11000 and cpa_tax 1000 this
            // prints 10,000, because n0 adds thousands separators and drops decimals.
            string tax_free_amount = string.Format("{0:n0}", cpa.cpa_amount - cpa.cpa_tax);
            T_DrawText(EPRINT_ALIGN.LEFT, "판매 금액 (과세)  : " + tax_free_amount + "원", EPRINT_REGION.RECEIPT_PAYMENT);
            // The VAT line is left out when cpa_tax is zero or negative.
            if (cpa.cpa_tax > 0)
            {
                string vat = string.Format("{0:n0}", cpa.cpa_tax);
                T_DrawText(EPRINT_ALIGN.LEFT, "부     가     세  : " + vat + "원", EPRINT_REGION.RECEIPT_PAYMENT);
            }
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0);


            //결제 방법, 결제 금액
            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("결제 방법 : -{0}원 {1}({2})", cpa.cpa_amount, "신용카드", CPaymentStatic.STR_APPROVAL_CANCEL), EPRINT_REGION.RECEIPT_PAYMENT_RESULT_BIG);

            //카드종류
            T_DrawText(EPRINT_ALIGN.LEFT, "카드 종류 : " + cpa.cpa_card_corp_name, EPRINT_REGION.RECEIPT_PAYMENT);

            // 카드 번호
            if (string.IsNullOrEmpty(cpa.cpa_card_no) == false)
                T_DrawText(EPRINT_ALIGN.LEFT, "카드 번호 : " + cpa.cpa_card_no, EPRINT_REGION.RECEIPT_PAYMENT);

            // 할부 개월
            T_DrawText(EPRINT_ALIGN.LEFT, "할부 개월 : " + cpa.cpa_month.ToString(), EPRINT_REGION.RECEIPT_PAYMENT);

            //승인번호 : approval_num
            T_DrawText(EPRINT_ALIGN.LEFT, "승인 번호 : " + cpa.cpa_approval_no, EPRINT_REGION.RECEIPT_PAYMENT);

            //원거래 일시
            try
            {
                // cpa_cancel_date must match yyMMddHHmmss exactly. A null value or any other shape
                // throws, and the empty catch drops only this line so the rest of the receipt
                // still prints. The null provider means current-culture parsing, and g prints the
                // short date and short time.
                var org_date = DateTime.ParseExact(cpa.cpa_cancel_date, "yyMMddHHmmss", null);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("원거래일시: {0:g}", org_date), EPRINT_REGION.RECEIPT_PAYMENT);
            }
            catch { }
            // The cancel time is the local clock at print time, not a value taken from cpa.
            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취소 일시 : {0:g}",DateTime.Now), EPRINT_REGION.RECEIPT_PAYMENT);

            //고객용 하단 문구 출력
            if (!bShop && Settings.getPrinterDataByIndex(m_ePrinterIndex).IsExistEPrintItemCode(EPRINT_OPTION_TYPE.SHOP_RECEIPT, EPrintItemCode.FOOTER))
            {
                T_DrawText(EPRINT_ALIGN.LEFT, " ", EPRINT_REGION.ETC_DEFAULT_TEXT);
                T_DrawText(EPRINT_ALIGN.LEFT, GlobalValue.FooterLabeling, EPRINT_REGION.ETC_DEFAULT_TEXT);
            }
        }
        #endregion ▶▶▶▶▶▶▶▶▶▶ 주문 영수증 출력 ◀◀◀◀◀◀◀◀◀◀

        #region ▶▶▶▶▶▶▶▶▶▶ 출력 정산 내역 ◀◀◀◀◀◀◀◀◀◀
        /// <summary>
        /// Prints the closing summary in two parts: first the carrier and Payco totals summed over
        /// deviceDetailList, then one block per closeDetaillist entry. printDetailEmpty keeps
        /// entries that are null or have no orders, and printEmpty forces optional rows whose count
        /// is zero. A null list skips its part, and an empty deviceDetailList prints no totals at
        /// all.
        /// </summary>
        private void T_DrawCloseList1(List<TSalesCloseDetail> closeDetaillist, List<TSalesCloseDetailDevice> deviceDetailList, bool printDetailEmpty, bool printEmpty)
        {
             
            // Idx starts at 1 so that it equals Count exactly on the last device.
            int Idx = 1;
            decimal sCarrierPayAmount = 0;
            int sCarrierPayCount = 0;

            decimal sPaycoPayAmount = 0;
            int sPaycoPayCount = 0;

            if (deviceDetailList != null)
            {
                foreach (TSalesCloseDetailDevice o in deviceDetailList)
                {
                    sCarrierPayAmount += o.sales_carrier_pay_amount;
                    sCarrierPayCount += o.sales_carrier_pay_count;

                    sPaycoPayAmount += o.sales_carrier_pay_amount;
                    sPaycoPayCount += o.sales_carrier_pay_count;
                    // Idx counts devices, so the summary lines print once, after the last device,
                    // with the full totals.
                    if (Idx == deviceDetailList.Count)
                    {
                        T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                        // {0,15} right-aligns the amount in 15 characters and {1,8} right-aligns
                        // the count in 8. With '###,0', 1234567 prints as 1,234,567 and zero
                        // prints as 0.
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("통신사결제 : {0,15}원, {1,8}건", sCarrierPayAmount.ToString("###,0"), sCarrierPayCount.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("페이코결제  : {0,15}원, {1,8}건", sPaycoPayAmount.ToString("###,0"), sPaycoPayCount.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    Idx++;
                }
            }

            if (closeDetaillist != null)
            {
                foreach (TSalesCloseDetail o in closeDetaillist)
                {
                    // When printDetailEmpty is false, null entries and sources whose
                    // sales_total_count is 0 are skipped entirely, so a source with no orders
                    // prints nothing.
                    if (!printDetailEmpty && (o == null || o.sales_total_count == 0))
                    {
                        continue;
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, "--- " + o?.order_from + " ---", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    // Cash and card rows print for every kept entry, even when they are zero. The
                    // payment rows below print only when printEmpty is set or their own count is
                    // non-zero.
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건",
                        o.sales_cash_amount.ToString("###,0"),
                        o.sales_cash_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건",
                        o.sales_card_amount.ToString("###,0"),
                        o.sales_card_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || o.sales_simple_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건",
                            o.sales_simple_amount.ToString("###,0"),
                            o.sales_simple_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_prepaid_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건",
                            o.sales_prepaid_amount.ToString("###,0"),
                            o.sales_prepaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_fintech_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건",
                            o.sales_fintech_amount.ToString("###,0"),
                            o.sales_fintech_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_unpaid_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건",
                            o.sales_unpaid_amount.ToString("###,0"),
                            o.sales_unpaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }

                    // The dashed rule separates the payment-type rows from the totals. Total
                    // orders and sales print for every kept entry.
                    T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건",
                        o.sales_total_amount.ToString("###,0"),
                        o.sales_total_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건",
                        o.sales_amount.ToString("###,0"),
                        o.sales_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    // Cancel and discount rows follow the same rule: they print when printEmpty is
                    // set or their count is non-zero.
                    if (printEmpty || o.sales_cancel_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건",
                            o.sales_cancel_amount.ToString("###,0"),
                            o.sales_cancel_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_discount_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건",
                            o.sales_discount_amount.ToString("###,0"),
                            o.sales_discount_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }

                    // An empty line closes each block so that consecutive sources stay visually
                    // apart.
                    T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                }
            }
        }
        /// <summary>
        /// Produces the same per-entry blocks, with the same filtering, as the second part of
        /// T_DrawCloseList1, but without the device-level carrier and Payco totals.
        /// </summary>
        private void T_DrawCloseList2(List<TSalesCloseDetail> closeDetaillist, bool printDetailEmpty, bool printEmpty)
        {
             
            if (closeDetaillist != null)
            {
                foreach (TSalesCloseDetail o in closeDetaillist)
                {
                    // With printDetailEmpty false, null entries and entries with zero orders are
                    // dropped before anything is drawn.
                    if (!printDetailEmpty && (o == null || o.sales_total_count == 0))
                    {
                        continue;
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, "--- " + o?.order_from + " ---", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건",
                        o.sales_cash_amount.ToString("###,0"),
                        o.sales_cash_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건",
                        o.sales_card_amount.ToString("###,0"),
                        o.sales_card_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    // From here on, optional rows print only when printEmpty is set or their count
                    // is non-zero. Cash, card, total and sales rows always print.
                    if (printEmpty || o.sales_simple_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건",
                            o.sales_simple_amount.ToString("###,0"),
                            o.sales_simple_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_prepaid_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건",
                            o.sales_prepaid_amount.ToString("###,0"),
                            o.sales_prepaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_fintech_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건",
                            o.sales_fintech_amount.ToString("###,0"),
                            o.sales_fintech_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_unpaid_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건",
                            o.sales_unpaid_amount.ToString("###,0"),
                            o.sales_unpaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }

                    T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건",
                        o.sales_total_amount.ToString("###,0"),
                        o.sales_total_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건",
                        o.sales_amount.ToString("###,0"),
                        o.sales_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || o.sales_cancel_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건",
                            o.sales_cancel_amount.ToString("###,0"),
                            o.sales_cancel_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    if (printEmpty || o.sales_discount_count != 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건",
                            o.sales_discount_amount.ToString("###,0"),
                            o.sales_discount_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    }
                    // A blank line ends each source's block.
                    T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                }
            }
        }
        #endregion
        #endregion ■■■■■■■■■■■■■■■■■■■■■■■

    }
}
