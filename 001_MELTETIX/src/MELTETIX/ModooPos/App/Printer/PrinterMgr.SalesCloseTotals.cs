/*
 * Prints sales-close settlement reports on the receipt printer, one text line at a time, through
 * the T_DrawText and T_DrawLine drawing calls. One report summarizes a single delivery person's
 * close, and another prints the full settlement in a plain layout. A column-aligned layout of the
 * full settlement also exists, along with store-only and delivery-only versions that share a
 * private header routine. Each method reads one model object, returns early on null, and draws its
 * lines top to bottom, so the order of the calls is the printed order. Amounts and counts mostly
 * go through the "###,0" format. Some totals are summed here from per-type fields, and others are
 * taken as the model supplies them.
 */
using System.IO.Pipes;
using System.Text;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {
        ///////////////////////////////////////////
        public void PrintSalesClose_DeliveryMan(SalesCloseDeliverMan SCDM)
        {
            // A null summary prints nothing at all, not even the header.
            if (SCDM == null)
                return;

            // The store name is bracketed and printed centered in double height as the receipt
            // title. A dashed rule follows to close the header block.
            string szLine = string.Format("[{0}]", Program.GetMyInfoString(EMyInfoType.COMP_NAME));
            this.T_DrawText(EPRINT_ALIGN.CENTER, szLine, EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);

            // The close date is printed as stored. This differs from the settlement reports, which
            // trim their period dates.
            szLine = string.Format("마감 기준일 : {0}", SCDM.SALES_CLOSE_DATE);
            this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            // The delivery person's name is double height so it stands out from the default-height
            // detail lines around it.
            szLine = string.Format("배달원별  : {0}", SCDM.EMPLOYEE_NAME);
            this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            this.T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);

            string szCount;

            // With "###,0", zero prints as "0" rather than blank, and thousands get separators,
            // e.g. 1234 becomes "1,234".
            szCount = SCDM.SALES_COUNT.ToString("###,0");

            // The label is concatenated rather than formatted, and no unit suffix follows the
            // count, unlike the payment lines below.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "총 주문수 : " + szCount, EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            // This result is overwritten before it is read. The cash line below formats
            // SALES_CASH_COUNT directly.
            szCount = int.Parse(SCDM.SALES_CASH_COUNT.ToString()).ToString("###,0");
            // Each payment line pairs an amount in 원 with a count in 건. For example, an amount of
            // 35000 and a count of 3 print as "현금 매출 : 35,000원 (3건)".
            szLine = string.Format("현금 매출 : {0}원 ({1}건)", SCDM.SALES_CASH_AMOUNT.ToString("###,0"), SCDM.SALES_CASH_COUNT.ToString("###,0"));
            this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            szLine = string.Format("카드 매출 : {0}원 ({1}건)", SCDM.SALES_CARD_AMOUNT.ToString("###,0"), SCDM.SALES_CARD_COUNT.ToString("###,0"));
            this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            // The fintech line appears only for a nonzero amount, so stores that don't use it get
            // a shorter receipt.
            if (SCDM.SALES_FINTECH_AMOUNT != 0)
            {
                szLine = string.Format("간편결제 매출 : {0}원 ({1}건)", SCDM.SALES_FINTECH_AMOUNT.ToString("###,0"), SCDM.SALES_FINTECH_COUNT.ToString("###,0"));
                this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            }

            // The prepaid and unpaid lines always print, even when zero. Only the fintech line is
            // conditional.
            szLine = string.Format("선 결 제  : {0}원 ({1}건)", SCDM.SALES_PREPAID_AMOUNT.ToString("###,0"), SCDM.SALES_PREPAID_COUNT.ToString("###,0"));
            this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            szLine = string.Format("미 수 금  : {0}원 ({1}건)", SCDM.SALES_UNPAID_AMOUNT.ToString("###,0"), SCDM.SALES_UNPAID_COUNT.ToString("###,0"));
            this.T_DrawText(EPRINT_ALIGN.LEFT, szLine, EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            // A DASH_0 rule separates the breakdown from the grand total. The header and footer
            // use DASH_1 instead.
            this.T_DrawLine(EDRAW_LINE_TYPE.DASH_0, null);

            int iamount = SCDM.SALES_AMOUNT;
            // SALES_AMOUNT is printed as the model supplies it and is not recomputed from the
            // lines above, so it need not equal their sum. Unlike the other amount lines, no 원
            // suffix is added.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "총 매출액 : " + iamount.ToString("###,0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            this.T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);
            // The closing message comes after the final rule and is the last line this method
            // sends.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "이용해 주셔서 감사합니다.", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
        }

        /// <summary>
        /// Prints the full settlement report in a plain layout. The sections run in this order:
        /// title, store and period, sales summary, payment by type, delivery sales, store sales,
        /// and, when present, per-app delivery sales. Nearly every line is double height, and
        /// numbers are not padded to columns.
        /// </summary>
        public void PrintSalesClose_Total(SalesCloseEx SCE)
        {
            // A null report prints nothing.
            if (SCE == null) return;

            //////////////////////////////////////////////////////
            // TITLE
            this.T_DrawText(EPRINT_ALIGN.CENTER, string.Format("[ 정산 보고서 ]", Program.GetMyInfoString(EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // A dashed rule separates the title from the store and date lines.
            this.T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);

            /////////////////////////////////////////
            // COMP NAME
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매       장 : {0}", Program.GetMyInfoString(EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            /////////////////////////////////////////
            // CLOSE DATE
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("정산 기준일 : {0}", SCE.LAST_SALES_CLOSE_DATE), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // Both period dates have their last three characters cut off before printing. This
            // needs each string to be non-null and at least 3 characters long, or Substring throws
            // and stops the report partway through.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0} ~ {1}", SCE.PREV_CREATE_DATE.Substring(0, SCE.PREV_CREATE_DATE.Length - 3), SCE.LAST_CREATE_DATE.Substring(0, SCE.LAST_CREATE_DATE.Length - 3)), EPRINT_REGION.ETC_DEFAULT_TEXT, false);

            /////////////////////////////////////////
            // 매출 내역
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 매출  내역 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // TOTAL_COUNT is passed to Format unformatted, so it prints with no thousands
            // separator, unlike the amounts.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 주문수 : {0}건", SCE.TOTAL_COUNT), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // When either a discount or used points are present, the order amount and both
            // deductions print alongside sales. Otherwise only the sales total prints. Amounts of
            // zero or below count as absent.
            if (SCE.DISCOUNT > 0 || SCE.USED_POINT > 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 주문액 : {0}원", SCE.AMOUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 매출액 : {0}원", SCE.TOTAL_SALES.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 할인액 : {0}원", SCE.DISCOUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 사용포인트 : {0}점", SCE.USED_POINT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }
            else
            {
                // Without a discount or points, only TOTAL_SALES prints, and AMOUNT is not shown
                // at all.
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 매출액 : {0}원", SCE.TOTAL_SALES.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }


            /////////////////////////////////////////
            // 결제타입별
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 결제  내역 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The payment total includes PAYMENT_FINTECH, so it equals the sum of the lines
            // listed below. The int sum has no overflow
            // check.
            int iTotal = SCE.PAYMENT_CASH + SCE.PAYMENT_CARD + SCE.PAYMENT_FINTECH + SCE.PAYMENT_PRE + SCE.PAYMENT_UNPAID;
            // The payment total prints before its parts. For example, cash 100000, card 250000,
            // fintech 0, prepaid 30000 and unpaid 20000 give 400,000원, and the fintech line below
            // is then skipped.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("결제 합계 : {0}원", iTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0}원", SCE.PAYMENT_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0}원", SCE.PAYMENT_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // The fintech line is skipped when the amount is exactly 0. It still prints when the
            // amount is negative.
            if (SCE.PAYMENT_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0}원", SCE.PAYMENT_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            // The prepaid and unpaid lines always print, including when they are zero or negative.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선 결  제 : {0}원", SCE.PAYMENT_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0}원", SCE.PAYMENT_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // 배달 내역
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 배달  매출 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // DELIVERY_COUNT is also printed without "###,0", so it has no thousands separator.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 배달수 : {0}건", SCE.DELIVERY_COUNT), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // Same sum for delivery, DELIVERY_FINTECH included.
            iTotal = SCE.DELIVERY_CASH + SCE.DELIVERY_CARD + SCE.DELIVERY_FINTECH + SCE.DELIVERY_PRE + SCE.DELIVERY_UNPAID;
            // The label matches the summary's "총 매출액", but this value is the delivery sum computed
            // just above, not TOTAL_SALES.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 매출액 : {0}원", iTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0}원", SCE.DELIVERY_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0}원", SCE.DELIVERY_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            if (SCE.DELIVERY_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0}원", SCE.DELIVERY_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선 결  제 : {0}원", SCE.DELIVERY_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0}원", SCE.DELIVERY_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // 매장 내역
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 매장  매출 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The store section mirrors the delivery section: an unformatted count, a computed
            // total, then each payment type.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 주문수 : {0}건", SCE.SHOP_COUNT), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // Same sum for store sales, SHOP_FINTECH included.
            iTotal = SCE.SHOP_CASH + SCE.SHOP_CARD + SCE.SHOP_FINTECH + SCE.SHOP_PRE + SCE.SHOP_UNPAID;
            // The store total is summed here from the five SHOP_ fields rather than read from the
            // model.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 매출액 : {0}원", iTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0}원", SCE.SHOP_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0}원", SCE.SHOP_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            if (SCE.SHOP_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0}원", SCE.SHOP_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선 결  제 : {0}원", SCE.SHOP_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0}원", SCE.SHOP_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // 배달매출 상세 프린트를 위한 추가 구현
            if (SCE.DELIVERY_APP_INFO_LIST != null && SCE.DELIVERY_APP_INFO_LIST.Count > 0)
            {
                // The per-app section, including its centered heading, appears only when the list
                // holds at least one entry.
                this.T_DrawText(EPRINT_ALIGN.CENTER, "-------------- 배달 앱 매출 --------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

                // Headers go through getHeaderString_CloseDeliveryAppInfo so the totals use the
                // same label formatting as the per-app lines below.
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0} : {1}건", SCE.getHeaderString_CloseDeliveryAppInfo("총 주문수"), SCE.getTotalCount_CloseDeliveryAppInfo().ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0} : {1}원", SCE.getHeaderString_CloseDeliveryAppInfo("총 매출액"), SCE.getTotalAmount_CloseDeliveryAppInfo().ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

                foreach (SalesCloseDeliveryAppInfo sCDAInfo in SCE.DELIVERY_APP_INFO_LIST)
                {
                    // Each app gets one line with its header-formatted name, amount and order
                    // count. Apps print in list order, and nothing is filtered or sorted here.
                    this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0} : {1}원 ({2}건)", SCE.getHeaderString_CloseDeliveryAppInfo(sCDAInfo.APP_COMPANY), sCDAInfo.APP_AMOUNT.ToString("###,0"), sCDAInfo.APP_ORDER_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                }
            }
        }

        /// <summary>
        /// Prints the full settlement in a column-aligned layout. The order is: title, store and
        /// period, sales summary, sales by type (store, delivery, total), payment breakdown, store
        /// detail, delivery detail, and optional per-app detail. Blank double-height lines separate
        /// the sections, and default-height dashed rules sit above each subtotal. Totals are
        /// computed once at the top and reused wherever they print.
        /// </summary>
        public void PrintSalesClose_Total2(SalesCloseEx salesCloseEx)
        {
            // A null report prints nothing. The totals below need a non-null object.
            if (salesCloseEx == null) return;

            // Sum of cash, card, prepaid and unpaid. The fintech amount is added to it below for
            // the printed payment total.
            int unpaidPaymentByType = salesCloseEx.PAYMENT_CASH + salesCloseEx.PAYMENT_CARD + salesCloseEx.PAYMENT_PRE + salesCloseEx.PAYMENT_UNPAID;
            // shopTotal is printed twice: in the sales-by-type row and at the foot of the store
            // detail. The same holds for deliveryTotal.
            int shopTotal = salesCloseEx.SHOP_CASH + salesCloseEx.SHOP_CARD + salesCloseEx.SHOP_FINTECH + salesCloseEx.SHOP_PRE + salesCloseEx.SHOP_UNPAID;
            int deliveryTotal = salesCloseEx.DELIVERY_CASH + salesCloseEx.DELIVERY_CARD + salesCloseEx.DELIVERY_FINTECH + salesCloseEx.DELIVERY_PRE + salesCloseEx.DELIVERY_UNPAID;
            // totalSales feeds only the 합계 row of the sales-by-type section.
            int totalSales = salesCloseEx.TOTAL_SALES;

            // The printed payment total is the four-way sum above plus the fintech amount, so it
            // matches the payment lines listed on the receipt.
            int paymentByType = unpaidPaymentByType + salesCloseEx.PAYMENT_FINTECH;

            /////////////////////////////////////////////////////
            // TITLE
            this.T_DrawText(EPRINT_ALIGN.CENTER, string.Format("[ 정산 보고서 ]", Program.GetMyInfoString(EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The title rule here is drawn as centered double-height text rather than with
            // T_DrawLine as in the plain report.
            this.T_DrawText(EPRINT_ALIGN.CENTER, "==========================================", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // COMP NAME
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매       장 : {0}", Program.GetMyInfoString(EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // CLOSE DATE
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("정산 기준일 : {0}", salesCloseEx.LAST_SALES_CLOSE_DATE), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // Same trimming as the first report: the last three characters of each create date are
            // dropped. A null date or one shorter than 3 characters throws here.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기간 : {0} ~ {1}", salesCloseEx.PREV_CREATE_DATE.Substring(0, salesCloseEx.PREV_CREATE_DATE.Length - 3), salesCloseEx.LAST_CREATE_DATE.Substring(0, salesCloseEx.LAST_CREATE_DATE.Length - 3)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // An empty double-height line serves as vertical spacing between sections.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // 매출 내역
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 매출  총계 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // The width-15 fields right-align the formatted numbers, so the 건/원 units line up in
            // one column across this section.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 주문수 : {0,15}건", salesCloseEx.TOTAL_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // Same rule as the first report: the order amount, discount and points lines appear
            // only when a discount or used points are positive.
            if (salesCloseEx.DISCOUNT > 0 || salesCloseEx.USED_POINT > 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 주문액 : {0,15}원", salesCloseEx.AMOUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 매출액 : {0,15}원", salesCloseEx.TOTAL_SALES.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 할인액 : {0,15}원", salesCloseEx.DISCOUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                // The label is 4 display columns wider than "총 주문액", so the field width drops from
                // 15 to 11 to keep the unit column aligned with the lines above.
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 사용포인트 : {0,11}점", salesCloseEx.USED_POINT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }
            else
            {
                // The else branch shows only TOTAL_SALES, keeping the same width-15 alignment as
                // the lines above.
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총 매출액 : {0,15}원", salesCloseEx.TOTAL_SALES.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // 매출 유형별 내역
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 매출  내역 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // Amounts pad to 15 columns and counts to 8. For example, shopTotal 40000 with 12
            // orders prints "40,000" after nine spaces and "12" after six, so both units line up
            // with the rows below.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매     장 : {0,15}원, {1,8}건", shopTotal.ToString("###,0"), salesCloseEx.SHOP_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("배     달 : {0,15}원, {1,8}건", deliveryTotal.ToString("###,0"), salesCloseEx.DELIVERY_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The separator uses default-height text, so it takes up less paper than the
            // double-height lines around it.
            this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            // This row uses TOTAL_SALES and TOTAL_COUNT rather than adding the store and delivery
            // rows above, so it need not equal their sum.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원, {1,8}건", totalSales.ToString("###,0"), salesCloseEx.TOTAL_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            ////////////////////////////////////////////////////////
            // 결제타입별 내역
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // In this layout the payment total prints after its parts, below a rule, rather than
            // before them.
            this.T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 결제  내역 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0,15}원", salesCloseEx.PAYMENT_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0,15}원", salesCloseEx.PAYMENT_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            if (salesCloseEx.PAYMENT_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0,15}원", salesCloseEx.PAYMENT_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            // PAYMENT_PRE is labeled 기타 in this layout, while the plain report labels the same
            // field 선 결 제.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기     타 : {0,15}원", salesCloseEx.PAYMENT_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0,15}원", salesCloseEx.PAYMENT_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            // paymentByType includes PAYMENT_FINTECH even when that line was skipped because it is
            // zero, so the total still matches the printed lines.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("결제 합계 : {0,15}원", paymentByType.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // 매장 내역
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The store detail repeats the shop payment fields with the same fintech-skipping rule
            // and closes with the precomputed shopTotal.
            this.T_DrawText(EPRINT_ALIGN.CENTER, "------------- 매장 매출 내역 -------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0,15}원", salesCloseEx.SHOP_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0,15}원", salesCloseEx.SHOP_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            if (salesCloseEx.SHOP_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0,15}원", salesCloseEx.SHOP_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기     타 : {0,15}원", salesCloseEx.SHOP_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0,15}원", salesCloseEx.SHOP_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            // The subtotal reuses shopTotal from the top, so it equals the store row of the
            // sales-by-type section.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원", shopTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            /////////////////////////////////////////
            // 배달 내역
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "------------- 배달 매출 내역 -------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0,15}원", salesCloseEx.DELIVERY_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0,15}원", salesCloseEx.DELIVERY_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            if (salesCloseEx.DELIVERY_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0,15}원", salesCloseEx.DELIVERY_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }

            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기     타 : {0,15}원", salesCloseEx.DELIVERY_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0,15}원", salesCloseEx.DELIVERY_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            // The subtotal reuses deliveryTotal, so it equals the delivery row of the
            // sales-by-type section.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원", deliveryTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // This blank line prints even when the per-app section below is skipped, so the report
            // always ends with spacing.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // 배달매출 상세 프린트를 위한 추가 구현
            if (salesCloseEx.DELIVERY_APP_INFO_LIST != null && salesCloseEx.DELIVERY_APP_INFO_LIST.Count > 0)
            {
                // The per-app detail appears only for a non-null list with at least one entry.
                // Otherwise the report ends here.
                this.T_DrawText(EPRINT_ALIGN.CENTER, "------------- 배달 상세 매출 -------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

                foreach (SalesCloseDeliveryAppInfo sCDAInfo in salesCloseEx.DELIVERY_APP_INFO_LIST)
                {
                    string szHeader = salesCloseEx.getHeaderString_CloseDeliveryAppInfo(sCDAInfo.APP_COMPANY);
                    // The value width shrinks by the header's byte length in Encoding.Default, so
                    // the amount column lands at the same place for every app name. For example, a
                    // header of 10 bytes gives a width of 14, while one of 8 bytes gives 16. On a
                    // Korean system code page a Hangul character counts as 2 bytes, matching its
                    // double width on the receipt. The double braces survive the first Format as
                    // literal placeholders for the second Format below. A header of 24 bytes or
                    // more gives zero or a negative width, which left-aligns the amount.
                    string szFormat = string.Format("{{0}} : {{1, {0}}}원, {{2,8}}건", 24 - Encoding.Default.GetBytes(szHeader).Length);
                    // For example, with a width of 14, an amount of 123456 formats as "123,456"
                    // after seven spaces. The count is padded to 8 columns as in the sections
                    // above.
                    this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format(szFormat, salesCloseEx.getHeaderString_CloseDeliveryAppInfo(sCDAInfo.APP_COMPANY), sCDAInfo.APP_AMOUNT.ToString("###,0"), sCDAInfo.APP_ORDER_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                }

                // The rule uses default-height text, matching the other subtotal rules in this
                // layout.
                this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
                // This total comes from the app list's own total helpers, not from deliveryTotal,
                // so the two sums can differ.
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원, {1,8}건", salesCloseEx.getTotalAmount_CloseDeliveryAppInfo().ToString("###,0"), salesCloseEx.getTotalCount_CloseDeliveryAppInfo().ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false); ;
            }
        }

        /// <summary>
        /// 정산 보고서의 매장 매출만 출력한다.
        /// </summary>
        public void PrintSalesClose_Total2Shop(SalesCloseEx salesCloseEx)
        {
            // On null, nothing prints, not even the header, since the header routine reads the
            // same object without its own check.
            if (salesCloseEx == null) return;

            // Includes SHOP_FINTECH, so the total matches the printed lines. For example, 10000
            // cash, 25000 card, 0 fintech, 5000 other and 0 unpaid give 40,000원.
            int shopTotal = salesCloseEx.SHOP_CASH + salesCloseEx.SHOP_CARD + salesCloseEx.SHOP_FINTECH + salesCloseEx.SHOP_PRE + salesCloseEx.SHOP_UNPAID;

            // The header runs before any store lines. If either create date is null or shorter
            // than 3 characters, its Substring throws there and none of the store section prints.
            PrintSalesClose_Total2Header(salesCloseEx, "[ 매장 정산 보고서 ]");

            this.T_DrawText(EPRINT_ALIGN.CENTER, "------------- 매장 매출 내역 -------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // Unlike the combined column layout, this report prints the store order count inside
            // the store section.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주 문  수 : {0,15}건", salesCloseEx.SHOP_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0,15}원", salesCloseEx.SHOP_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0,15}원", salesCloseEx.SHOP_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The fintech line is skipped only when the amount is exactly 0, as in the other
            // reports.
            if (salesCloseEx.SHOP_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0,15}원", salesCloseEx.SHOP_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기     타 : {0,15}원", salesCloseEx.SHOP_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0,15}원", salesCloseEx.SHOP_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            // The subtotal is the five-field sum computed at the top, not a model field.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원", shopTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // A trailing blank double-height line ends the store report.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
        }

        /// <summary>
        /// 정산 보고서의 배달 매출과 배달앱별 상세 매출만 출력한다.
        /// </summary>
        public void PrintSalesClose_Total2Delivery(SalesCloseEx salesCloseEx)
        {
            // On null, nothing prints. The header below depends on a non-null object.
            if (salesCloseEx == null) return;

            // The five-field delivery sum includes DELIVERY_FINTECH. It is printed as the section
            // subtotal and is independent of the per-app totals further down.
            int deliveryTotal = salesCloseEx.DELIVERY_CASH + salesCloseEx.DELIVERY_CARD + salesCloseEx.DELIVERY_FINTECH + salesCloseEx.DELIVERY_PRE + salesCloseEx.DELIVERY_UNPAID;

            // The header prints first with the delivery title. Its date trimming can throw before
            // any delivery lines print.
            PrintSalesClose_Total2Header(salesCloseEx, "[ 배달 정산 보고서 ]");

            this.T_DrawText(EPRINT_ALIGN.CENTER, "------------- 배달 매출 내역 -------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The delivery order count opens the section, mirroring the store-only report.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주 문  수 : {0,15}건", salesCloseEx.DELIVERY_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현     금 : {0,15}원", salesCloseEx.DELIVERY_CASH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카     드 : {0,15}원", salesCloseEx.DELIVERY_CARD.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            if (salesCloseEx.DELIVERY_FINTECH != 0)
            {
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편 결제 : {0,15}원", salesCloseEx.DELIVERY_FINTECH.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기     타 : {0,15}원", salesCloseEx.DELIVERY_PRE.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미 수  금 : {0,15}원", salesCloseEx.DELIVERY_UNPAID.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
            // This subtotal and the per-app subtotal below come from different sums, so they can
            // differ.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원", deliveryTotal.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);

            // The per-app detail prints only when the list exists and is non-empty. Otherwise the
            // report ends after the blank line above.
            if (salesCloseEx.DELIVERY_APP_INFO_LIST != null && salesCloseEx.DELIVERY_APP_INFO_LIST.Count > 0)
            {
                this.T_DrawText(EPRINT_ALIGN.CENTER, "------------- 배달 상세 매출 -------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                foreach (SalesCloseDeliveryAppInfo sCDAInfo in salesCloseEx.DELIVERY_APP_INFO_LIST)
                {
                    // The header is fetched once and reused for both the width calculation and the
                    // printed text.
                    string szHeader = salesCloseEx.getHeaderString_CloseDeliveryAppInfo(sCDAInfo.APP_COMPANY);
                    // Same sizing rule as the combined report: the amount width is 24 minus the
                    // header's byte length under Encoding.Default. For example, an 8-byte header
                    // gives "{0} : {1, 16}원, {2,8}건".
                    string szFormat = string.Format("{{0}} : {{1, {0}}}원, {{2,8}}건", 24 - Encoding.Default.GetBytes(szHeader).Length);
                    // Each app prints one aligned line with its amount and order count, in list
                    // order.
                    this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format(szFormat, szHeader, sCDAInfo.APP_AMOUNT.ToString("###,0"), sCDAInfo.APP_ORDER_COUNT.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
                }
                this.T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT, false);
                // The per-app total comes from the model's own total helpers, not from
                // deliveryTotal.
                this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합     계 : {0,15}원, {1,8}건", salesCloseEx.getTotalAmount_CloseDeliveryAppInfo().ToString("###,0"), salesCloseEx.getTotalCount_CloseDeliveryAppInfo().ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            }
        }

        // 매장/배달 정산 보고서 공통 머리글(제목, 매장, 정산 기준일과 기간)
        private void PrintSalesClose_Total2Header(SalesCloseEx salesCloseEx, string title)
        {
            // The title is passed in by the caller, so one header serves both the store and
            // delivery reports.
            this.T_DrawText(EPRINT_ALIGN.CENTER, title, EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.CENTER, "==========================================", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매       장 : {0}", Program.GetMyInfoString(EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("정산 기준일 : {0}", salesCloseEx.LAST_SALES_CLOSE_DATE), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The last three characters of each create date are cut off. For example, a
            // 19-character value keeps its first 16. A null value, or one shorter than 3
            // characters, throws here.
            this.T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기간 : {0} ~ {1}", salesCloseEx.PREV_CREATE_DATE.Substring(0, salesCloseEx.PREV_CREATE_DATE.Length - 3), salesCloseEx.LAST_CREATE_DATE.Substring(0, salesCloseEx.LAST_CREATE_DATE.Length - 3)), EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
            // The blank line separates the header from the section the caller prints next.
            this.T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT, false);
        }
    }
}
