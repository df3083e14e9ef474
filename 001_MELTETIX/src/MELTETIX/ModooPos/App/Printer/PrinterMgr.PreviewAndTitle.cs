/*
 * Builds receipt-printer output for orders, sales-close reports, layout previews and test pages,
 * and holds the low-level line writers for three printer back ends. Layout comes from per-printer
 * settings. The printer data chosen by m_ePrinterIndex holds one option set per
 * EPRINT_OPTION_TYPE, and each set has a top margin and a list of item slots that are drawn in
 * list order, so reordering slots in settings reorders the paper. Public entry points open a job
 * with T_StartPrint, emit lines through T_DrawText and T_DrawLine, and close it with T_EndPrint.
 * DrawTitle and the DrawAllItems overloads leave opening and closing the job to their caller. The
 * BIXOLON writer places text at explicit coordinates and returns line heights, while the serial
 * and LKPrint writers send aligned lines with style flags or numeric font codes.
 */
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {
        /// <summary>
        /// Prints one slip per delivery driver who has sales, each followed by a paper cut, then
        /// the overall sales-close summary through the two-argument overload. Returns -1 with a
        /// message when salesCloseItem is null, -99 with the exception message if anything throws,
        /// and 0 otherwise; on 0, error holds whatever the overload wrote.
        /// </summary>
        public int printSalesCloseItem(SalesCloseItem salesCloseItem, List<SalesCloseDeliverMan> salesCloseDeliverMens, out string error)
        {
            error = string.Empty;

            if (salesCloseItem == null)
            {
                error = "정산 정보를 확인 할 수 없습니다.";
                return -1;
            }

            try
            {
                bool bR = T_StartPrint(false);
                // A null driver list is allowed and goes straight to the summary; drivers whose
                // SALES_COUNT is zero or less get no slip.
                if (salesCloseDeliverMens != null)
                {
                    salesCloseDeliverMens.ForEach(o =>
                    {
                        if (o.SALES_COUNT > 0)
                        {
                            PrintSalesClose_DeliveryMan(o);
                            T_CutPaper();
                        }
                    });
                }

                // On BIXOLON printers the driver slips are closed as their own job and a fresh job
                // is opened before the summary, so the summary goes out separately; other printer
                // types keep everything in one job.
                if (mConnectedPrinter == PRINTER_TYPE.BIXOLON)
                {
                    T_EndPrint();

                    bR = T_StartPrint(false);
                }

                // The overload's out parameter overwrites error, and nothing after this call
                // changes it, so the caller receives that text as-is.
                printSalesCloseItem(salesCloseItem, out error);

                T_EndPrint();
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return -99;
            }
        }

        /// <summary>
        /// Prints text through the BIXOLON device-font API, breaking it at each newline and
        /// whenever the accumulated row reaches the row limit. Before each row, nPositionY is
        /// advanced by the previous nTextHeight, and nTextHeight is then replaced with the height
        /// the API returns. Both ref values therefore leave the method describing the last printed
        /// row, so a caller can continue below it. Empty text or a negative start position prints
        /// nothing and leaves both values untouched.
        /// </summary>
        private void PrintMultiLine_BIXOLON(string sText,
            ref int nTextHeight, ref int nPositionY,
            bool bIndentSecondLine, int iIndentSpaceCount,
            PrintFontData printFontData)
        {
            if (string.IsNullOrEmpty(sText)) return;
            if (nPositionY < 0) return;

            // Row limit in whatever units StringUtils.GetTextLength reports; a row is flushed as
            // soon as its length reaches this value, not only when it exceeds it.
            int iMaxRowLen = 41;
            if (bIndentSecondLine)
            {
                // With indentation requested, an indent of zero or less, or of 39 or more (the
                // limit minus 2), makes the method return without printing anything.
                if (iIndentSpaceCount <= 0) return;
                if (iIndentSpaceCount >= iMaxRowLen - 2) return;
            }

            int iPositionX = 0;
            string strFontType = "Korean1x1";
            // Only DOUBLE_HEIGHT changes the font here; the double-width sizes stay on the 1x1
            // font, unlike Print_ByRegion_BIXLON, which maps all four sizes.
            switch (printFontData.FONT_SIZE)
            {
                case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT: { strFontType = "Korean1x2"; } break;
            }
            string strText = "";
            bool bFontBold = printFontData.FONT_BOLD;

            if (bIndentSecondLine)
            {
                string sEmptySpace = "";
                for (int a = 0; a < iIndentSpaceCount; a++) sEmptySpace += " ";

                // verflag stays true until the first row is printed. That first row goes out flush
                // left at the full limit; every later row gets the indent prefix and a limit
                // reduced by the indent, so prefix plus text still fits the original width.
                // Example: with an indent of 4, the first row flushes at length 41, and later rows
                // flush at 37 and print as four spaces plus 37.
                bool verflag = true;
                for (int iCount = 0; iCount < sText.Length; iCount++)
                {
                    // A newline flushes the current row even when it is empty, so consecutive
                    // newlines call the API with an empty string and still consume one row of
                    // height each.
                    if (sText[iCount].ToString() == "\n")
                    {
                        // Because the position advances before printing, the first row lands one
                        // nTextHeight below the nPositionY the caller passed in.
                        nPositionY = nPositionY + nTextHeight;

                        if (verflag)
                        {
                            nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, strText, bFontBold);
                            iMaxRowLen = iMaxRowLen - iIndentSpaceCount;
                            verflag = false;
                        }
                        else
                        {
                            nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, $"{sEmptySpace}{strText}", bFontBold);
                        }

                        strText = "";
                    }
                    else
                    {
                        strText += sText[iCount].ToString();
                        int textLen = StringUtils.GetTextLength(strText);
                        if (textLen >= iMaxRowLen)
                        {
                            nPositionY = nPositionY + nTextHeight;

                            if (verflag)
                            {
                                nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, strText, bFontBold);
                                iMaxRowLen = iMaxRowLen - iIndentSpaceCount;
                                verflag = false;
                            }
                            else
                            {
                                nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, $"{sEmptySpace}{strText}", bFontBold);
                            }

                            strText = "";
                        }
                    }
                }

                // Prints any text left after the last break, flush left if no row has been printed
                // yet and indented otherwise.
                if (strText.Length > 0)
                {
                    nPositionY = nPositionY + nTextHeight;
                    nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, verflag ? strText : $"{sEmptySpace}{strText}", bFontBold);
                }
            }
            else
            {
                // Without indentation every row uses the full limit of 41 with the same newline
                // and length break rules.
                for (int iCount = 0; iCount < sText.Length; iCount++)
                {
                    if (sText[iCount].ToString() == "\n")
                    {
                        nPositionY = nPositionY + nTextHeight;
                        nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, strText, bFontBold);
                        strText = "";
                    }
                    else
                    {
                        strText += sText[iCount].ToString();
                        int textLen = StringUtils.GetTextLength(strText);
                        if (textLen >= iMaxRowLen)
                        {
                            nPositionY = nPositionY + nTextHeight;
                            nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, strText, bFontBold);
                            strText = "";
                        }
                    }
                }

                if (strText.Length > 0)
                {
                    nPositionY = nPositionY + nTextHeight;
                    nTextHeight = BXLAPI.PrintDeviceFont(iPositionX, nPositionY, strFontType, 0, strText, bFontBold);
                }
            }
        }

        /// <summary>
        /// Prints one string at the given coordinates on a BIXOLON printer, mapping each of the
        /// four region font sizes to a device font name; any other size keeps the 1x1 font. Returns
        /// the height the API reports, the same value PrintMultiLine_BIXOLON adds to its Y position
        /// for the next row.
        /// </summary>
        private int Print_ByRegion_BIXLON(int iPositionX, int iPositionY, string strText, PrintFontData printFontData)
        {
            string strFontType = "Korean1x1";
            switch (printFontData.FONT_SIZE)
            {
                case EPRINT_REGION_FONT_SIZE.DEFAULT: { strFontType = "Korean1x1"; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT: { strFontType = "Korean1x2"; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH: { strFontType = "Korean2x1"; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT: { strFontType = "Korean2x2"; } break;
            }
            return BXLAPI.PrintDeviceFont(iPositionX, iPositionY, strFontType, 0, strText, printFontData.FONT_BOLD);
        }

        /// <summary>
        /// Writes one line on the serial printer: it sets the alignment, turns on a combined style,
        /// writes the text, then turns the style off so the next line starts plain. An alignment
        /// value other than the three handled leaves the printer's previous alignment in place.
        /// </summary>
        private void Print_ByRegion_Serial(EPRINT_ALIGN eA, string strText, PrintFontData printFontData)
        {
            EPRINT_REGION_FONT_SIZE eSize = printFontData.FONT_SIZE;
            switch (eA)
            {
                case EPRINT_ALIGN.LEFT: { mSerialPrinter.SetAlignLeft(); } break;
                case EPRINT_ALIGN.CENTER: { mSerialPrinter.SetAlignCenter(); } break;
                case EPRINT_ALIGN.RIGHT: { mSerialPrinter.SetAlignRight(); } break;
            }

            // Starts from no style bits and ORs in the height, width and bold flags;
            // DOUBLE_WIDTH_HEIGHT sets both size flags, and DEFAULT adds none.
            SerialPrinterBase.PrintingStyle eFontSize = (SerialPrinterBase.PrintingStyle)0x0000;
            switch (eSize)
            {
                case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT: { eFontSize |= SerialPrinterBase.PrintingStyle.DoubleHeight; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH: { eFontSize |= SerialPrinterBase.PrintingStyle.DoubleWidth; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT:
                    {
                        eFontSize |= SerialPrinterBase.PrintingStyle.DoubleHeight;
                        eFontSize |= SerialPrinterBase.PrintingStyle.DoubleWidth;
                    }
                    break;
            }

            if (printFontData.FONT_BOLD)
            {
                eFontSize |= SerialPrinterBase.PrintingStyle.Bold;
            }

            mSerialPrinter.SetStyleOn(eFontSize);
            mSerialPrinter.WriteLine(strText);
            mSerialPrinter.SetStyleOff();
        }

        /// <summary>
        /// Writes one line through LKPrint, translating alignment to 0, 1 or 2 and the region size
        /// to the library's font and style codes, then ends the text with a CRLF plus any requested
        /// blank lines.
        /// </summary>
        private void Print_ByRegion_Vendor(EPRINT_ALIGN eA, string strText, PrintFontData printFontData, int iAddEmptyLineCount = 0)
        {
            EPRINT_REGION_FONT_SIZE eSize = printFontData.FONT_SIZE;

            int iAlign = 0;
            switch (eA)
            {
                case EPRINT_ALIGN.LEFT: { iAlign = 0; } break;
                case EPRINT_ALIGN.CENTER: { iAlign = 1; } break;
                case EPRINT_ALIGN.RIGHT: { iAlign = 2; } break;
            }

            int iFont = 0;
            int iFontStyle = 0;
            switch (eSize)
            {
                case EPRINT_REGION_FONT_SIZE.DEFAULT: { iFont = 0; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT: { iFont = 1; } break;
                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH: { iFont = 16; } break;
                // DOUBLE_WIDTH_HEIGHT is sent as font 1 with style 8, the same style value that
                // bold sets below, so bold changes nothing more for that size.
                case EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT: { iFontStyle = 8; iFont = 1; } break;
            }
            if (printFontData.FONT_BOLD) iFontStyle = 8;

            // Each extra blank line adds one CRLF before the closing one, so with
            // iAddEmptyLineCount 2 the sent string is the text followed by three CRLFs. A zero or
            // negative count sends the text and a single CRLF.
            if (iAddEmptyLineCount > 0)
            {
                string sEmptyLine = "";
                for (int a = 0; a < iAddEmptyLineCount; a++) sEmptyLine += "\r\n";
                LKPrint.PrintText(strText + sEmptyLine + "\r\n", iAlign, iFontStyle, iFont);
            }
            else
            {
                LKPrint.PrintText(strText + "\r\n", iAlign, iFontStyle, iFont);
            }
        }

        /// <summary>
        /// Prints a sample of the layout configured for one option type, using fixed preview lines
        /// instead of order data, so the settings can be checked on paper. Returns without printing
        /// when the job cannot be started. On any exception it shows the message through
        /// ToastsManager.toastsError and then rethrows it to the caller.
        /// </summary>
        public void PreviewPrint(EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE)
        {
            try
            {
                bool bR = T_StartPrint(false);
                if (bR == false) return;

                PrintFontData pfd = new PrintFontData();

                PrintDeviceData pdd = Settings.getPrinterDataByIndex(m_ePrinterIndex);
                // The option type's integer value indexes PRINT_OPTION_LIST directly, so the list
                // order must match the enum order.
                PrintOptionData pod = pdd.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];

                // Prints PRINT_TOP_MARGINE blank centred lines as a top margin; zero or a negative
                // value prints none.
                for (int iTopMarginCount = 0; iTopMarginCount < pod.PRINT_TOP_MARGINE; iTopMarginCount++)
                {
                    T_DrawText(EPRINT_ALIGN.CENTER, " ", pfd);
                }

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.CENTER, $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}]", pfd);

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT;
                pfd.FONT_BOLD = false;
                // Index 1 of PRINT_LINE_DATA is drawn under the title as a separator, in the
                // default font.
                T_DrawText(EPRINT_ALIGN.LEFT, CPrinterStatic.PRINT_LINE_DATA[1], pfd);

                // Walks exactly 20 slots in configuration order, so PRINT_ITEM_LIST needs at least
                // 20 entries. Each non-NONE slot prints every preview line registered for its item
                // code in that slot's font size and boldness.
                for (int iItemIndex = 0; iItemIndex < 20; iItemIndex++)
                {
                    if (pod.PRINT_ITEM_LIST[iItemIndex].ITEM_CODE != EPrintItemCode.NONE)
                    {
                        List<string> lstPData = CPrinterStatic.PRINT_PREVIEW_DATA_DIC[pod.PRINT_ITEM_LIST[iItemIndex].ITEM_CODE];
                        for (int iInnerIndex = 0; iInnerIndex < lstPData.Count; iInnerIndex++)
                        {
                            // pfd is reused, and its size and bold values are overwritten for
                            // every line, so one slot's font does not carry into the next.
                            var printFontData = pod.PRINT_ITEM_LIST[iItemIndex].ITEM_FONT_DATA;
                            pfd.FONT_SIZE = printFontData.FONT_SIZE;
                            pfd.FONT_BOLD = printFontData.FONT_BOLD;

                            T_DrawText(EPRINT_ALIGN.LEFT, lstPData[iInnerIndex], pfd);
                        }
                    }
                }
                T_EndPrint();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message, 10000);
                throw ex;
            }
        }

        /// <summary>
        /// Prints a test page with a title, a blank line and the footer text from
        /// GlobalValue.FooterLabeling, with the same start-failure and exception handling as
        /// PreviewPrint.
        /// </summary>
        public void TestPrintFooter()
        {
            try
            {
                bool bR = T_StartPrint(false);
                if (bR == false) return;

                PrintFontData pfd = new PrintFontData();

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.CENTER, $"[꼬리말 테스트]", pfd);

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.LEFT, $" ", pfd);

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.LEFT, GlobalValue.FooterLabeling, pfd);

                T_EndPrint();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message, 10000);
                throw ex;
            }
        }

        /// <summary>
        /// Works like TestPrintFooter, but prints the country-of-origin text from
        /// GlobalValue.CountryOfOriginLabeling.
        /// </summary>
        public void TestPrintOrigin()
        {
            try
            {
                bool bR = T_StartPrint(false);
                if (bR == false) return;

                PrintFontData pfd = new PrintFontData();

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.CENTER, $"[원산지 테스트]", pfd);

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.LEFT, $" ", pfd);

                pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT;
                pfd.FONT_BOLD = false;
                T_DrawText(EPRINT_ALIGN.LEFT, GlobalValue.CountryOfOriginLabeling, pfd);

                T_EndPrint();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message, 10000);
                throw ex;
            }
        }

        /// <summary>
        /// Draws the top margin and the bold double-height title line for an order inside an
        /// already open job. The base title comes from PRINT_TITLE_DIC and gets a cancel suffix
        /// when ORDER_STATUS is "C". Certain option types then replace it with variants naming
        /// pickup, dine-in, delivery, shop or kiosk. Example: a cancelled DELIVERY_ORDER whose
        /// ORDER_TYPE_SUB is not "T" prints "[&lt;title&gt;-배달-취소]".
        /// </summary>
        public void DrawTitle(Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE,
            ERECEIPT_PRINT_TYPE eRECEIPT_PRINT_TYPE = ERECEIPT_PRINT_TYPE.NONE)
        {
            PrintDeviceData pdd = Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData pod = pdd.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];

            PrintFontData pfd = new PrintFontData();

            for (int iTopMarginCount = 0; iTopMarginCount < pod.PRINT_TOP_MARGINE; iTopMarginCount++)
            {
                T_DrawText(EPRINT_ALIGN.CENTER, " ", pfd);
            }

            string sCancel = "";
            // Only the exact status "C" counts as cancelled; the suffix is folded into every title
            // variant below except the two receipt ones.
            if (order.ORDER_STATUS == "C") sCancel = "-취소";
            pfd.FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT;
            pfd.FONT_BOLD = true;
            string sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}{sCancel}]";

            // 추가 타이틀이 필요한 경우
            switch (ePRINT_OPTION_TYPE)
            {
                case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT: // 배달전표
                    {
                        // string.Compare with a null ORDER_TYPE_SUB returns non-zero, so orders
                        // without a sub type keep the base title here.
                        if (string.Compare("T", order.ORDER_TYPE_SUB) == 0)
                        {
                            // ORDER_PACKAGE_FLAG "P" selects the pay-at-shop take-out title; any
                            // other value, including null, selects the pickup title.
                            if (order.ORDER_PACKAGE_FLAG == "P")
                            {
                                sTitle = $"[포장 전표(매장결제){sCancel}]";
                            }
                            else
                            {
                                sTitle = $"[포장 전표(픽업){sCancel}]";
                            }
                        }
                    }
                    break;

                case EPRINT_OPTION_TYPE.DELIVERY_ORDER:
                case EPRINT_OPTION_TYPE.SHOP_ORDER:
                case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                    {
                        if (string.Compare("T", order.ORDER_TYPE_SUB) == 0)
                        {
                            // linkedOrderInfo is checked for null first. DrawAllItems fills it
                            // from LINKED_ORDER_INFO, but DrawTitle does not, so the dine-in title
                            // depends on the order already carrying the parsed object.
                            if ((order.linkedOrderInfo != null) && OrderUtils.isMateConnectOrder(order) && OrderUtils.isShopOrder(order))
                            {
                                sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-매장식사{sCancel}]";
                            }
                            else
                            {
                                sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-포장{sCancel}]";
                            }
                        }
                        else if (ePRINT_OPTION_TYPE == EPRINT_OPTION_TYPE.DELIVERY_ORDER)
                        {
                            // Orders whose sub type is not "T" get a suffix by option type: 배달 for
                            // DELIVERY_ORDER, 매장 for SHOP_ORDER and 키오스크 for KIOSK_ORDER.
                            sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-배달{sCancel}]";
                        }
                        else if (ePRINT_OPTION_TYPE == EPRINT_OPTION_TYPE.SHOP_ORDER)
                        {
                            sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-매장{sCancel}]";
                        }
                        else if (ePRINT_OPTION_TYPE == EPRINT_OPTION_TYPE.KIOSK_ORDER)
                        {
                            sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-키오스크{sCancel}]";
                        }
                    }
                    break;

                case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                    {
                        // CUSTOMER and SHOP receipt types get their own suffix, built without the
                        // cancel marker; NONE or any other value keeps the base title, cancel
                        // suffix included.
                        switch (eRECEIPT_PRINT_TYPE)
                        {
                            case ERECEIPT_PRINT_TYPE.CUSTOMER: sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-고객용]"; break;
                            case ERECEIPT_PRINT_TYPE.SHOP: sTitle = $"[{CPrinterStatic.PRINT_TITLE_DIC[ePRINT_OPTION_TYPE]}-매장용]"; break;
                        }
                    }
                    break;
            }

            T_DrawText(EPRINT_ALIGN.CENTER, sTitle, pfd);
        }

        /// <summary>
        /// Draws every configured item slot for an order in the order the slots appear in settings,
        /// sending each item code to its DrawItem_ method with the slot's font data. It adds no
        /// margin or title of its own, so DrawTitle is called separately.
        /// </summary>
        private void DrawAllItems(Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE,
            PrintEtcParam printEP, bool filterGoods = true)
        {
            PrintDeviceData pdd = Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData pod = pdd.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];

            // Parses LINKED_ORDER_INFO into linkedOrderInfo once and caches it on the order, so
            // the item drawers and any later code see the parsed object. An already parsed value,
            // or an empty or null string, skips the parse.
            if ((!string.IsNullOrEmpty(order.LINKED_ORDER_INFO)) && (order.linkedOrderInfo == null)) order.linkedOrderInfo = JsonUtils.getJsonObject<LinkedOrderInfo>(order.LINKED_ORDER_INFO);

            // Reads a fixed count of 20 slots, so PRINT_ITEM_LIST must hold at least 20 entries;
            // NONE slots are skipped.
            for (int iItemIndex = 0; iItemIndex < 20; iItemIndex++)
            {
                if (pod.PRINT_ITEM_LIST[iItemIndex].ITEM_CODE != EPrintItemCode.NONE)
                {
                    PrintItemData pid = pod.PRINT_ITEM_LIST[iItemIndex];

                    switch (pid.ITEM_CODE)
                    {
                        // 구분선---------------------------
                        case EPrintItemCode.DASH_0:
                            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, pid.ITEM_FONT_DATA);
                            break;
                        case EPrintItemCode.DASH_1:
                            T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pid.ITEM_FONT_DATA);
                            break;
                        case EPrintItemCode.STAR_0:
                            T_DrawLine(EDRAW_LINE_TYPE.STAR_0, pid.ITEM_FONT_DATA);
                            break;
                        // ---------------------------------

                        case EPrintItemCode.ORDER_NO:
                            DrawItem_OrderNo(order, ePRINT_OPTION_TYPE, pid, printEP.m_ODHList);
                            break;

                        case EPrintItemCode.ORDER_METHOD:
                            DrawItem_OrderMethod(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.ORDER_TIME:
                            DrawItem_OrderTime(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.CONTACT:
                            DrawItem_Contact(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.DELIVERY_ADDRESS:
                            DrawItem_DeliveryAddress(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.GOODS_LIST:
                            {
                                // continue moves on to the next slot, so with m_bPrintGoods false
                                // the goods list is left out while the other slots still print.
                                if (!printEP.m_bPrintGoods) continue;

                                // Statements, receipts and the shop bill use the plain goods list.
                                // DELIVERY_ORDER, SHOP_ORDER and KIOSK_ORDER use the order-slip
                                // variant, which also receives the modification history list and
                                // filterGoods. Any other option type prints no goods.
                                switch (ePRINT_OPTION_TYPE)
                                {
                                    case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT:
                                        DrawItem_GoodsList(order, ePRINT_OPTION_TYPE, pid);
                                        break;
                                    case EPRINT_OPTION_TYPE.DELIVERY_ORDER:
                                        DrawItem_GoodsList_Order(order, ePRINT_OPTION_TYPE, pid, printEP.m_ODHList, filterGoods);
                                        break;
                                    case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                                        DrawItem_GoodsList(order, ePRINT_OPTION_TYPE, pid);
                                        break;
                                    case EPRINT_OPTION_TYPE.SHOP_BILL:
                                        DrawItem_GoodsList(order, ePRINT_OPTION_TYPE, pid);
                                        break;
                                    case EPRINT_OPTION_TYPE.SHOP_ORDER:
                                    case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                                        DrawItem_GoodsList_Order(order, ePRINT_OPTION_TYPE, pid, printEP.m_ODHList, filterGoods);
                                        break;
                                    case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                                        DrawItem_GoodsList(order, ePRINT_OPTION_TYPE, pid);
                                        break;
                                }
                            }
                            break;

                        case EPrintItemCode.PAYMENT_METHOD:
                            DrawItem_PaymentMethod(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.MEMO:
                            DrawItem_Memo(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.FOOTER:
                            DrawItem_Footer(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.SHOP_INFO:
                            DrawItem_ShopInfo(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.SHOP_TABLE_INFO:
                            DrawItem_ShopTableInfo(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.ORIGIN:
                            DrawItem_Origin(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.APP_ORDER_NO:
                            DrawItem_AppOrderNo(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.ORDERED_STORE_NAME:
                            DrawItem_AppOrderShopName(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.PAYMENT_INFO:
                            DrawItem_PaymentInfo(order, ePRINT_OPTION_TYPE, pid, printEP);
                            break;

                        case EPrintItemCode.ORDER_WAITING_NO:
                            DrawItem_OrderWaitingNo(order, ePRINT_OPTION_TYPE, pid);
                            break;

                        case EPrintItemCode.ORDER_PAGER_NO:
                            DrawItem_OrderPagerNo(order, ePRINT_OPTION_TYPE, pid);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same slot layout as the other overload, but takes the goods, payment,
        /// reward-use and reward-earn lists separately from the order, along with the partial flag.
        /// These are handed to the ref overloads of the goods and payment-info drawers; every other
        /// item still reads only the order.
        /// </summary>
        private void DrawAllItems(ref Order order, ref List<V2OrderGoods> orderGoods, ref List<PaymentDetail> payments,
            ref List<TReward> rewardsUse, ref List<TReward> rewardsEarn, bool partial, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE,
            PrintEtcParam printEP, bool filterGoods = true)
        {
            PrintDeviceData pdd = Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData pod = pdd.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];

            if ((!string.IsNullOrEmpty(order.LINKED_ORDER_INFO)) && (order.linkedOrderInfo == null)) order.linkedOrderInfo = JsonUtils.getJsonObject<LinkedOrderInfo>(order.LINKED_ORDER_INFO);

            for (int iItemIndex = 0; iItemIndex < 20; iItemIndex++)
            {
                if (pod.PRINT_ITEM_LIST[iItemIndex].ITEM_CODE != EPrintItemCode.NONE)
                {
                    PrintItemData pid = pod.PRINT_ITEM_LIST[iItemIndex];

                    switch (pid.ITEM_CODE)
                    {
                        // 구분선---------------------------
                        case EPrintItemCode.DASH_0: T_DrawLine(EDRAW_LINE_TYPE.DASH_0, pid.ITEM_FONT_DATA); break;
                        case EPrintItemCode.DASH_1: T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pid.ITEM_FONT_DATA); break;
                        case EPrintItemCode.STAR_0: T_DrawLine(EDRAW_LINE_TYPE.STAR_0, pid.ITEM_FONT_DATA); break;
                        // ---------------------------------

                        case EPrintItemCode.ORDER_NO: DrawItem_OrderNo(order, ePRINT_OPTION_TYPE, pid, printEP.m_ODHList); break;
                        case EPrintItemCode.ORDER_METHOD: DrawItem_OrderMethod(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.ORDER_TIME: DrawItem_OrderTime(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.CONTACT: DrawItem_Contact(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.DELIVERY_ADDRESS: DrawItem_DeliveryAddress(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.GOODS_LIST:
                            {
                                // As in the other overload, continue skips to the next slot when
                                // goods printing is turned off.
                                if (!printEP.m_bPrintGoods) continue;

                                switch (ePRINT_OPTION_TYPE)
                                {
                                    case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT: DrawItem_GoodsList(ref order, orderGoods, partial, ePRINT_OPTION_TYPE, pid); break;
                                    case EPRINT_OPTION_TYPE.DELIVERY_ORDER: DrawItem_GoodsList_Order(ref order, orderGoods, partial, pid, printEP.m_ODHList, filterGoods); break;
                                    case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT: DrawItem_GoodsList(ref order, orderGoods, partial, ePRINT_OPTION_TYPE, pid); break;
                                    case EPRINT_OPTION_TYPE.SHOP_BILL: DrawItem_GoodsList(ref order, orderGoods, partial, ePRINT_OPTION_TYPE, pid); break;
                                    case EPRINT_OPTION_TYPE.SHOP_ORDER:
                                    case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                                        DrawItem_GoodsList_Order(ref order, orderGoods, partial, pid, printEP.m_ODHList, filterGoods); break;
                                    case EPRINT_OPTION_TYPE.SHOP_RECEIPT: DrawItem_GoodsList(ref order, orderGoods, partial, ePRINT_OPTION_TYPE, pid); break;
                                }
                            }
                            break;

                        case EPrintItemCode.PAYMENT_METHOD: DrawItem_PaymentMethod(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.MEMO: DrawItem_Memo(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.FOOTER: DrawItem_Footer(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.SHOP_INFO: DrawItem_ShopInfo(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.SHOP_TABLE_INFO: DrawItem_ShopTableInfo(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.ORIGIN: DrawItem_Origin(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.APP_ORDER_NO: DrawItem_AppOrderNo(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.ORDERED_STORE_NAME: DrawItem_AppOrderShopName(order, ePRINT_OPTION_TYPE, pid); break;
                        // GOODS_LIST and PAYMENT_INFO are the only slots that use the separately
                        // supplied lists and the partial flag.
                        case EPrintItemCode.PAYMENT_INFO: DrawItem_PaymentInfo(ref order, ref payments, ref rewardsUse, ref rewardsEarn, partial, ePRINT_OPTION_TYPE, pid, printEP); break;
                        case EPrintItemCode.ORDER_WAITING_NO: DrawItem_OrderWaitingNo(order, ePRINT_OPTION_TYPE, pid); break;
                        case EPrintItemCode.ORDER_PAGER_NO: DrawItem_OrderPagerNo(order, ePRINT_OPTION_TYPE, pid); break;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the order number line for the given option type. Statements, delivery receipts
        /// and DELIVERY_ORDER show just the number. Shop bill, shop order, shop receipt and kiosk
        /// order append a bracket with the history list's m_iModifyNo, or 전체 when no list is given.
        /// Option types not listed print nothing.
        /// </summary>
        private void DrawItem_OrderNo(Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData, CODHList ODHList = null)
        {
            PrintDeviceData pdd = Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData pod = pdd.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];

            switch (ePRINT_OPTION_TYPE)
            {
                // 전표별 개별 출력부분 draw
                case EPRINT_OPTION_TYPE.DELIVERY_STATEMENT:
                case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"주문번호: {getOrderNumber(order)}", itemData.ITEM_FONT_DATA);
                        break;
                    }

                case EPRINT_OPTION_TYPE.DELIVERY_ORDER: //모두 모주문번호와 함께 출력되면 나눠서 출력할필요없음. 2023.11.27
                    {
                        {
                            T_DrawText(EPRINT_ALIGN.LEFT, $"주문번호: {getOrderNumber(order)}", itemData.ITEM_FONT_DATA);
                        }
                        break;
                    }

                case EPRINT_OPTION_TYPE.SHOP_BILL:
                case EPRINT_OPTION_TYPE.SHOP_ORDER:
                case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                case EPRINT_OPTION_TYPE.KIOSK_ORDER: //모두 모주문번호와 함께 출력되면 나눠서 출력할필요없음. 2023.11.27
                    {
                        // Example: with no history list the line reads "주문번호: <number>-[전체]", and
                        // with a list whose m_iModifyNo is 2 it ends in -[2].
                        if (ODHList == null)
                        {
                            T_DrawText(EPRINT_ALIGN.LEFT, $"주문번호: {getOrderNumber(order)}-[전체]", itemData.ITEM_FONT_DATA);
                            break;
                        }
                        T_DrawText(EPRINT_ALIGN.LEFT, $"주문번호: {getOrderNumber(order)}-[{ODHList.m_iModifyNo}]", itemData.ITEM_FONT_DATA);
                        break;
                    }
            }
        }

        /// <summary>
        /// The option type is not used; the waiting number prints in the slot's font on every slip
        /// type.
        /// </summary>
        private void DrawItem_OrderWaitingNo(Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            printOrderWaitingNo(order, itemData.ITEM_FONT_DATA);
        }

        /// <summary>
        /// The option type is not used; the pager number prints in the slot's font on every slip
        /// type.
        /// </summary>
        private void DrawItem_OrderPagerNo(Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            printOrderPagerNo(order, itemData.ITEM_FONT_DATA);
        }

        // 대기번호가 있는 주문만 출력한다.
        private void printOrderWaitingNo(Order order, PrintFontData printFontData)
        {
            // A null order is treated like an order without a waiting number because of the
            // null-conditional access.
            if (string.IsNullOrEmpty(order?.ORDER_WAITING_NO)) return;
            T_DrawText(EPRINT_ALIGN.LEFT, $"대기번호: {order.ORDER_WAITING_NO}", printFontData);
        }

        // 진동벨 번호가 있는 주문만 출력한다.
        private void printOrderPagerNo(Order order, PrintFontData printFontData)
        {
            // A null order is skipped the same way, through the null-conditional access.
            if (string.IsNullOrEmpty(order?.PAGER_NO)) return;
            T_DrawText(EPRINT_ALIGN.LEFT, $"진동벨번호: {order.PAGER_NO}", printFontData);
        }
    }
}
