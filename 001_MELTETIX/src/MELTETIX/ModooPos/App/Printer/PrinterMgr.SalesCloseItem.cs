/*
 * Builds a sales-closing settlement report for the receipt printer from one SalesCloseItem,
 * sending every printed line through T_DrawText on the partial PrinterMgr class. The single method
 * first reads the print-empty setting and checks that a sales date and a close header exist. It
 * then picks the store, delivery, takeout and kiosk detail rows that have no order_from, plus the
 * delivery and takeout rows that do have one. It prints, in a fixed order, a header, the overall
 * totals, the payment breakdown, the per-channel totals and then one section per channel. Lines
 * with a zero count, and whole channel sections, are left out unless print-empty is on. The
 * outcome is returned as an int code, with a message in the out parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.payment;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.control;
using System.Windows.Forms;
using log4net.Plugin;

namespace MELTETIX.ModooPos.App.Printer
{
	public partial class PrinterMgr
	{
        /// <summary>
        /// Returns 0 when the whole report has been drawn, -1 when the sales date or close header
        /// is missing, and -99 when any exception is raised. In the last two cases error carries a
        /// message, and in every case the caller reads the code together with error.
        /// </summary>
        public int printSalesCloseItem(SalesCloseItem salesCloseItem, out string error)
        {
            // error is cleared up front so that a successful run reports an empty string and not a
            // stale value.
            error = string.Empty;

            try
            {
                // When print-empty is on, every conditional line and section below is drawn even
                // if its count is zero. It also keeps detail rows whose sales_total_count is zero.
                // A missing settings chain evaluates to false.
                bool printEmpty = Settings.Data?.operation_management?.sales_related?.print_sale_close_empty_item ?? false;
                bool printDetailEmpty = Settings.Data?.operation_management?.sales_related?.print_sale_close_detail_empty_item ?? false;

                // Data holds the overall close totals and DetailData holds the per-channel rows;
                // both are read through ?. so a null item gives null here instead of failing.
                TSalesClose salesClose = salesCloseItem?.Data;
                // With print-empty off, only detail rows that had at least one order are kept. For
                // example, rows with sales_total_count of 0, 3 and 5 leave two rows. With
                // print-empty on, the list is used as given, zero rows included.
                List<TSalesCloseDetail> closeItems = printEmpty ? salesCloseItem?.DetailData : salesCloseItem?.DetailData?.Where(o=>o.sales_total_count > 0)?.ToList();

                // salesCloseItem is dereferenced without ?. here, so a null item throws and ends
                // in the catch block with -99. A null or empty SalesDate, or a null close header,
                // returns -1 before anything is drawn.
                if (string.IsNullOrEmpty(salesCloseItem.SalesDate) || salesClose == null)
                {
                    error = "마감 정보를 확인 할 수 없습니다.";
                    return -1;
                }

                // A channel's aggregate row is the first detail whose order_from is empty and
                // whose order_category matches the channel letter. Here that is S for store, and
                // the next lines use D, T and K. If no row matches, the variable is null, and the
                // null checks below depend on that.
                TSalesCloseDetail store = closeItems?.Where(o => string.IsNullOrEmpty(o.order_from) && StringUtils.isMatch("S", o.order_category))?.FirstOrDefault();
                TSalesCloseDetail delivery = closeItems?.Where(o => string.IsNullOrEmpty(o.order_from) && StringUtils.isMatch("D", o.order_category))?.FirstOrDefault();
                TSalesCloseDetail takeout = closeItems?.Where(o => string.IsNullOrEmpty(o.order_from) && StringUtils.isMatch("T", o.order_category))?.FirstOrDefault();
                TSalesCloseDetail kiosk = closeItems?.Where(o => string.IsNullOrEmpty(o.order_from) && StringUtils.isMatch("K", o.order_category))?.FirstOrDefault();

                // The report header, the store name, the settlement date and the sales period are
                // drawn first. All of them use the double-height region, as does most of the
                // report.
                T_DrawText(EPRINT_ALIGN.CENTER, string.Format("[ 정산 보고서 ]", Program.GetMyInfoString(QUADARIO.CydeNia.App.Model.EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.CENTER, "==========================================", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매       장 : {0}", Program.GetMyInfoString(QUADARIO.CydeNia.App.Model.EMyInfoType.COMP_NAME)), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("정산 기준일 : {0}", salesCloseItem.SalesDate.getDisplayYYYYMMDD()), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                // sales_end_date is nullable, so ?. yields null when the period is still open, and
                // string.Format prints a null argument as an empty string, leaving the text after
                // the tilde blank.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("기간 : {0} ~ {1}", salesClose.sales_begin_date.ToString("yyyy-MM-dd HH:mm:ss"), salesClose.sales_end_date?.ToString("yyyy-MM-dd HH:mm:ss")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 매출  총계 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                // Each amount line right-aligns the amount in 15 characters and the count in 8.
                // The "###,0" format adds thousands separators, so 1234567 prints as 1,234,567 and
                // 0 prints as 0 instead of an empty string.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건", salesClose.sales_total_amount.ToString("###,0"), salesClose.sales_total_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건", salesClose.sales_amount.ToString("###,0"), salesClose.sales_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                // Cancel, discount and unpaid lines are drawn only when their count is non-zero or
                // print-empty is on. The gate tests the count and not the amount, so a non-zero
                // amount with a zero count is hidden.
                if(printEmpty || salesClose.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", salesClose.sales_cancel_amount.ToString("###,0"), salesClose.sales_cancel_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if(printEmpty || salesClose.sales_discount_count != 0)  T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", salesClose.sales_discount_amount.ToString("###,0"), salesClose.sales_discount_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if (printEmpty || salesClose.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", salesClose.sales_unpaid_amount.ToString("###,0"), salesClose.sales_unpaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                
                // The closing vault cash balance is drawn only when both the opening and closing
                // values are above zero. If either is zero or negative, the line is skipped
                // whatever print-empty says.
                if(salesClose.sales_vault_cash_open > 0 && salesClose.sales_vault_cash_close > 0)
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("시재금잔액 : {0,15}원", salesClose.sales_vault_cash_close.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 결제  내역 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                // Cash and card lines in the payment section are always drawn, while simple pay,
                // prepaid, coupon and unpaid follow the same count-or-print-empty rule as above.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", salesClose.sales_cash_amount.ToString("###,0"), salesClose.sales_cash_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", salesClose.sales_card_amount.ToString("###,0"), salesClose.sales_card_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if(printEmpty || salesClose.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", salesClose.sales_simple_amount.ToString("###,0"), salesClose.sales_simple_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if (printEmpty || salesClose.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", salesClose.sales_prepaid_amount.ToString("###,0"), salesClose.sales_prepaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if (printEmpty || salesClose.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", salesClose.sales_fintech_amount.ToString("###,0"), salesClose.sales_fintech_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                // The unpaid line uses the same fields and the same condition as the one in the
                // totals section, so it appears in both sections or in neither.
                if (printEmpty || salesClose.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", salesClose.sales_unpaid_amount.ToString("###,0"), salesClose.sales_unpaid_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                // Separator rows use the default text region instead of double height, so the
                // dashed rule prints at normal size between a block and its total.
                T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                // The payment total repeats sales_amount and sales_count, the same values as the
                // sales line in the totals section. It is not a sum of the payment lines drawn
                // above.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합      계 : {0,15}원, {1,8}건", salesClose.sales_amount.ToString("###,0"), salesClose.sales_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                T_DrawText(EPRINT_ALIGN.CENTER, "--------------- 매출  내역 ---------------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                // When print-empty is off, the line needs a matched row with a non-zero total
                // count. When it is on, a missing row still prints, and the ?. plus ?? "0"
                // fallbacks show 0 for both amount and count.
                if (printEmpty || (store != null && store.sales_total_count != 0)) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      장 : {0,15}원, {1,8}건", store?.sales_amount.ToString("###,0") ?? "0", store?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if (printEmpty || (delivery != null && delivery.sales_total_count != 0)) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("배      달 : {0,15}원, {1,8}건", delivery?.sales_amount.ToString("###,0") ?? "0", delivery?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if (printEmpty || (takeout != null && takeout.sales_total_count != 0)) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("포      장 : {0,15}원, {1,8}건", takeout?.sales_amount.ToString("###,0") ?? "0", takeout?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                if (printEmpty || (kiosk != null && kiosk.sales_total_count != 0)) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("키오스크   : {0,15}원, {1,8}건", kiosk?.sales_amount.ToString("###,0") ?? "0", kiosk?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                // The channel breakdown closes with the same overall sales_amount and sales_count
                // total as the payment section, not a sum of the four channel lines.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("합      계 : {0,15}원, {1,8}건", salesClose.sales_amount.ToString("###,0"), salesClose.sales_count.ToString("###,0")), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                // A channel section opens under the same condition as its line in the channel
                // breakdown. With print-empty off, store is therefore known to be non-null inside
                // this block.
                if (printEmpty || (store != null && store.sales_total_count != 0))
                {
                    T_DrawText(EPRINT_ALIGN.CENTER, "---------- 매장 매출(결제) 내역 ----------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", store?.sales_cash_amount.ToString("###,0") ?? "0", store?.sales_cash_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", store?.sales_card_amount.ToString("###,0") ?? "0", store?.sales_card_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    // printEmpty is tested first, so when it is on and store is null the ||
                    // short-circuits and store.sales_simple_count is never read. When it is off,
                    // the enclosing condition has already made store non-null.
                    if (printEmpty || store.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", store?.sales_simple_amount.ToString("###,0") ?? "0", store?.sales_simple_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || store.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", store?.sales_prepaid_amount.ToString("###,0") ?? "0", store?.sales_prepaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || store.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", store?.sales_fintech_amount.ToString("###,0") ?? "0", store?.sales_fintech_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || store.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", store?.sales_unpaid_amount.ToString("###,0") ?? "0", store?.sales_unpaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                    T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                    // Inside a channel section, the payment lines come before the totals block:
                    // total orders, then sales, then cancels and discounts, each following the
                    // same count-or-print-empty rule.
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건", store?.sales_total_amount.ToString("###,0") ?? "0", store?.sales_total_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건", store?.sales_amount.ToString("###,0") ?? "0", store?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || store.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", store?.sales_cancel_amount.ToString("###,0") ?? "0", store?.sales_cancel_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || store.sales_discount_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", store?.sales_discount_amount.ToString("###,0") ?? "0", store?.sales_discount_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    // The blank line ends the channel's own block; for delivery and takeout, the
                    // per-source breakdown then follows directly.
                    T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                }

                if (printEmpty || (delivery != null && delivery.sales_total_count != 0))
                {
                    T_DrawText(EPRINT_ALIGN.CENTER, "---------- 배달 매출(결제) 내역 ----------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", delivery?.sales_cash_amount.ToString("###,0") ?? "0", delivery?.sales_cash_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", delivery?.sales_card_amount.ToString("###,0") ?? "0", delivery?.sales_card_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || delivery.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", delivery?.sales_simple_amount.ToString("###,0") ?? "0", delivery?.sales_simple_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || delivery.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", delivery?.sales_prepaid_amount.ToString("###,0") ?? "0", delivery?.sales_prepaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || delivery.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", delivery?.sales_fintech_amount.ToString("###,0") ?? "0", delivery?.sales_fintech_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || delivery.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", delivery?.sales_unpaid_amount.ToString("###,0") ?? "0", delivery?.sales_unpaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                    T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건", delivery?.sales_total_amount.ToString("###,0") ?? "0", delivery?.sales_total_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건", delivery?.sales_amount.ToString("###,0") ?? "0", delivery?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || delivery.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", delivery?.sales_cancel_amount.ToString("###,0") ?? "0", delivery?.sales_cancel_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || delivery.sales_discount_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", delivery?.sales_discount_amount.ToString("###,0") ?? "0", delivery?.sales_discount_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                    // The delivery sub-breakdown takes the D rows that do have an order_from,
                    // which are the rows excluded from the aggregate pick above. With print-empty
                    // off, these rows have already been cut down to those with orders.
                    List<TSalesCloseDetail> deliverysub = closeItems?.Where(o=> StringUtils.isMatch("D", o.order_category) && !string.IsNullOrEmpty(o.order_from))?.ToList();
                    // Each source row is drawn in list order under its own header. The lines are
                    // cash, card, then conditional simple pay, prepaid, coupon, unpaid, cancel and
                    // discount, with no totals line and no blank line between sources.
                    deliverysub?.ForEach(o =>
                    {
                        // The source name is drawn in brackets, centred in the big header region,
                        // so each sub-block starts with a heading that differs from the dashed
                        // channel headings.
                        T_DrawText(EPRINT_ALIGN.CENTER, $"[{o.order_from}] ", EPRINT_REGION.ETC_BIG_TEXT_HEADER);
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", o?.sales_cash_amount.ToString("###,0") ?? "0", o?.sales_cash_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", o?.sales_card_amount.ToString("###,0") ?? "0", o?.sales_card_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", o?.sales_simple_amount.ToString("###,0") ?? "0", o?.sales_simple_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", o?.sales_prepaid_amount.ToString("###,0") ?? "0", o?.sales_prepaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", o?.sales_fintech_amount.ToString("###,0") ?? "0", o?.sales_fintech_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", o?.sales_unpaid_amount.ToString("###,0") ?? "0", o?.sales_unpaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", o?.sales_cancel_amount.ToString("###,0") ?? "0", o?.sales_cancel_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_discount_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", o?.sales_discount_amount.ToString("###,0") ?? "0", o?.sales_discount_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    });
                }

                // The takeout section follows the same rules and layout as delivery, including a
                // per-source breakdown for its rows that carry an order_from.
                if (printEmpty || (takeout != null && takeout.sales_total_count != 0))
                {
                    T_DrawText(EPRINT_ALIGN.CENTER, "---------- 포장 매출(결제) 내역 ----------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", takeout?.sales_cash_amount.ToString("###,0") ?? "0", takeout?.sales_cash_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", takeout?.sales_card_amount.ToString("###,0") ?? "0", takeout?.sales_card_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || takeout.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", takeout?.sales_simple_amount.ToString("###,0") ?? "0", takeout?.sales_simple_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || takeout.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", takeout?.sales_prepaid_amount.ToString("###,0") ?? "0", takeout?.sales_prepaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || takeout.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", takeout?.sales_fintech_amount.ToString("###,0") ?? "0", takeout?.sales_fintech_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || takeout.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", takeout?.sales_unpaid_amount.ToString("###,0") ?? "0", takeout?.sales_unpaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                    T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건", takeout?.sales_total_amount.ToString("###,0") ?? "0", takeout?.sales_total_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건", takeout?.sales_amount.ToString("###,0") ?? "0", takeout?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || takeout.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", takeout?.sales_cancel_amount.ToString("###,0") ?? "0", takeout?.sales_cancel_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || takeout.sales_discount_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", takeout?.sales_discount_amount.ToString("###,0") ?? "0", takeout?.sales_discount_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                    // The takeout rows that have an order_from are picked with the same rule as
                    // the delivery ones, but with the T category.
                    List<TSalesCloseDetail> takeoutsub = closeItems?.Where(o => StringUtils.isMatch("T", o.order_category) && !string.IsNullOrEmpty(o.order_from))?.ToList();
                    takeoutsub?.ForEach(o =>
                    {
                        T_DrawText(EPRINT_ALIGN.CENTER, $"[{o.order_from}] ", EPRINT_REGION.ETC_BIG_TEXT_HEADER);
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", o?.sales_cash_amount.ToString("###,0") ?? "0", o?.sales_cash_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", o?.sales_card_amount.ToString("###,0") ?? "0", o?.sales_card_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", o?.sales_simple_amount.ToString("###,0") ?? "0", o?.sales_simple_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", o?.sales_prepaid_amount.ToString("###,0") ?? "0", o?.sales_prepaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", o?.sales_fintech_amount.ToString("###,0") ?? "0", o?.sales_fintech_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", o?.sales_unpaid_amount.ToString("###,0") ?? "0", o?.sales_unpaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", o?.sales_cancel_amount.ToString("###,0") ?? "0", o?.sales_cancel_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                        if (printEmpty || o.sales_discount_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", o?.sales_discount_amount.ToString("###,0") ?? "0", o?.sales_discount_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    });
                }

                // The kiosk section has the aggregate block only. No per-source rows are printed
                // for kiosk, so K rows with an order_from do not appear anywhere in the report.
                if (printEmpty || (kiosk != null && kiosk.sales_total_count != 0))
                {
                    T_DrawText(EPRINT_ALIGN.CENTER, "-------- 키오스크 매출(결제) 내역 --------", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("현      금 : {0,15}원, {1,8}건", kiosk?.sales_cash_amount.ToString("###,0") ?? "0", kiosk?.sales_cash_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("카      드 : {0,15}원, {1,8}건", kiosk?.sales_card_amount.ToString("###,0") ?? "0", kiosk?.sales_card_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || kiosk.sales_simple_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("간편  결제 : {0,15}원, {1,8}건", kiosk?.sales_simple_amount.ToString("###,0") ?? "0", kiosk?.sales_simple_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || kiosk.sales_prepaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("선  결  제 : {0,15}원, {1,8}건", kiosk?.sales_prepaid_amount.ToString("###,0") ?? "0", kiosk?.sales_prepaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || kiosk.sales_fintech_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("쿠폰  결제 : {0,15}원, {1,8}건", kiosk?.sales_fintech_amount.ToString("###,0") ?? "0", kiosk?.sales_fintech_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || kiosk.sales_unpaid_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("미  수  금 : {0,15}원, {1,8}건", kiosk?.sales_unpaid_amount.ToString("###,0") ?? "0", kiosk?.sales_unpaid_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);

                    T_DrawText(EPRINT_ALIGN.CENTER, "-----------------------------------------", EPRINT_REGION.ETC_DEFAULT_TEXT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("총  주  문 : {0,15}원, {1,8}건", kiosk?.sales_total_amount.ToString("###,0") ?? "0", kiosk?.sales_total_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("매      출 : {0,15}원, {1,8}건", kiosk?.sales_amount.ToString("###,0") ?? "0", kiosk?.sales_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || kiosk.sales_cancel_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("취      소 : {0,15}원, {1,8}건", kiosk?.sales_cancel_amount.ToString("###,0") ?? "0", kiosk?.sales_cancel_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    if (printEmpty || kiosk.sales_discount_count != 0) T_DrawText(EPRINT_ALIGN.LEFT, string.Format("할      인 : {0,15}원, {1,8}건", kiosk?.sales_discount_amount.ToString("###,0") ?? "0", kiosk?.sales_discount_count.ToString("###,0") ?? "0"), EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                    T_DrawText(EPRINT_ALIGN.LEFT, "", EPRINT_REGION.ETC_DOUBLE_HEIGHT);
                }

                // Zero means every T_DrawText call for the report returned without an exception.
                return 0;
            }
            catch (Exception e)
            {
                // Any exception from reading the data or from a T_DrawText call is logged. Its
                // message is then passed back through error with code -99, and lines drawn before
                // the failure are not undone here.
                Log.Error(e);
                error = e.Message;
                return -99;
            }
        }
    }	
}
