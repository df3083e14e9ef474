/*
 * Turns order lines into fixed-width receipt text and drives the connected receipt printer through
 * one of three back ends chosen by mConnectedPrinter: serial or serial-network printers through
 * mSerialPrinter, BIXOLON through BXLAPI, and DEFAULT through LKPrint. The four static formatters
 * return a list of padded lines for a menu or goods line and its options. A print job opens with
 * T_StartPrint, then uses T_DrawText, T_DrawLine, T_LineFeed, T_DrawBarcode and T_CutPaper, and
 * closes with T_EndPrint, as the PrintSalesClose methods do. For BIXOLON the drawing methods share
 * the vertical cursor, last text height and current alignment kept in m_PrintData.
 */
using MELTETIX.ModooPos.App.common;
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using log4net.Util;

namespace MELTETIX.ModooPos.App.Printer
{
    #region static
    public partial class PrinterMgr
    {
        #region PrintMenu
        /// <summary>
        /// Formats a delivery-app menu as receipt lines: one row with name, quantity and amount
        /// columns, then rows for each sub menu. Each column is built by appending spaces up to its
        /// width and then the value, so numbers end up right-aligned. The text is built with \r\n
        /// breaks and split at the end, so each list entry is one printed line. Any exception, such
        /// as a null menu, is swallowed and null is returned, so callers must check for null.
        /// </summary>
        public static List<string> getMenuStringToPrintAmount(Module.DeliveryAppOrderAnalysis.Model.DeliveryAppMenu menu,
            string prefixSub = " + ",
            int nameMax = 32, int countMax = 6, int amountMax = 12,
            int nameSubMax = 29, int countSubMax = 6, int amountSubMax = 12
            )
        {
            try
            {
                // The code below uses nameLen from getStringByByte as the printed width of the
                // name part, so nameLen, not the string length, decides where the count column
                // starts; restName holds whatever is printed on a continuation line.
                var orderStr = getStringByByte(menu.name, nameMax, out int nameLen, out var restName);
                // Quantity and amount use group separators with no decimals, so 12000 becomes
                // "12,000" and 0 becomes "0".
                var count = menu.quantity.ToString("#,##0");
                var amount = menu.amount.ToString("#,##0");
                // The main row starts with one space, so with every value fitting its width the
                // row is 1 + 32 + 6 + 12 = 51 columns under the default widths.
                var menuStr = " " + orderStr;
                // Pads the name to nameMax; if nameLen already reaches nameMax no space is added
                // and the count follows the name directly.
                for (int i = nameLen; i < nameMax; i++)
                {
                    menuStr += " ";
                }

                // Right-aligns the count: "2" in countMax 6 gets five leading spaces. A count
                // longer than countMax gets no padding and pushes the amount column to the right.
                for (int i = count.Length; i < countMax; i++)
                {
                    menuStr += " ";
                }
                menuStr += count;
                // Right-aligns the amount the same way: "12,000" in amountMax 12 gets six leading
                // spaces.
                for (int i = amount.Length; i < amountMax; i++)
                {
                    menuStr += " ";
                }
                menuStr += amount;
                // Leftover name text goes on a continuation line indented by one space. Its breaks
                // are folded to \n and then widened to \r\n, so any mix of \n and \r\n ends up as
                // \r\n, matching the separator used before the final split.
                if (!string.IsNullOrEmpty(restName))
                {
                    menuStr += "\r\n " + restName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                }
                // Sub menus are skipped when the list is null or empty; null entries inside it are
                // passed over.
                if (menu.subMenu != null && menu.subMenu.Count > 0)
                {
                    foreach (var sub in menu.subMenu)
                    {
                        if (sub != null)
                        {
                            var subName = prefixSub + sub.name;
                            // A sub menu gets the column layout only when its quantity or price is
                            // positive; otherwise the else branch prints just its prefixed name on
                            // its own line.
                            if (sub.quantity > 0 || sub.price > 0)
                            {
                                // Sub rows use the narrower nameSubMax and the prefix counts as
                                // part of the measured name, so with the defaults a fitting sub
                                // row is 29 + 6 + 12 = 47 columns with no leading space.
                                var subNameStr = getStringByByte(subName, nameSubMax, out int subNameLen, out var restSubName);
                                // A quantity of 1 or less leaves the count blank, and the amount
                                // is price times quantity, shown only when positive. Price 500
                                // with quantity 3 gives "3" and "1,500"; quantity 1 gives a blank
                                // count and "500"; price 0 with quantity 2 gives "2" and a blank
                                // amount.
                                var subCount = sub.quantity > 1 ? sub.quantity.ToString("#,##0") : string.Empty;
                                var subAmount = (sub.price * sub.quantity) > 0 ? (sub.price * sub.quantity).ToString("#,##0") : string.Empty;
                                menuStr += "\r\n" + subNameStr;
                                for (int i = subNameLen; i < nameSubMax; i++)
                                {
                                    menuStr += " ";
                                }

                                for (int i = subCount.Length; i < countSubMax; i++)
                                {
                                    menuStr += " ";
                                }
                                menuStr += subCount;

                                for (int i = subAmount.Length; i < amountSubMax; i++)
                                {
                                    menuStr += " ";
                                }
                                menuStr += subAmount;

                                // Leftover sub name text wraps like the main name, onto a line
                                // indented by one space.
                                if (!string.IsNullOrEmpty(restSubName))
                                {
                                    menuStr += "\r\n " + restSubName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                                }
                            }
                            else
                            {
                                // The name is appended as is, without getStringByByte, so a long
                                // name is not split to nameSubMax here.
                                menuStr += "\r\n" + subName;
                            }
                        }
                    }
                }
                // Folding \r\n to \n before splitting on '\n' leaves no trailing \r on any entry;
                // each entry is one receipt line.
                var ret = menuStr.Replace("\r\n", "\n").Split('\n').ToList();
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Formats an order-sheet main menu and its options with the same column layout and leading
        /// space as getMenuStringToPrintAmount. Options differ from sub menus there: only price
        /// decides the layout, the count is always printed (1 included), and the amount shown is
        /// the option price as given, not multiplied by quantity. Exceptions are swallowed and null
        /// is returned.
        /// </summary>
        public static List<string> getMenuStringToPrint(QUADARIO.CydeNia.App.OrderSheetProcess.Model.MainMenu mainMenu,
            string prefixSub = " + ",
            int nameMax = 32, int countMax = 6, int amountMax = 12,
            int nameSubMax = 29, int countSubMax = 6, int amountSubMax = 12
            )
        {
            try
            {
                var orderStr = getStringByByte(mainMenu.name, nameMax, out int nameLen, out var restName);
                var count = mainMenu.quantity.ToString("#,##0");
                var amount = mainMenu.amount.ToString("#,##0");
                var menuStr = " " + orderStr;
                for (int i = nameLen; i < nameMax; i++)
                {
                    menuStr += " ";
                }

                for (int i = count.Length; i < countMax; i++)
                {
                    menuStr += " ";
                }
                menuStr += count;
                for (int i = amount.Length; i < amountMax; i++)
                {
                    menuStr += " ";
                }
                menuStr += amount;
                if (!string.IsNullOrEmpty(restName))
                {
                    menuStr += "\r\n " + restName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                }

                // A null or empty options list skips the option rows. The lambda appends to the
                // captured menuStr, so options appear in list order; a null option makes o.name
                // throw, and the catch then turns the whole result into null.
                if ((mainMenu.options?.Count ?? 0) > 0)
                {
                    mainMenu.options.ForEach(o =>
                    {
                        var subName = prefixSub + o.name;
                        // An option whose price is zero or less is printed as its prefixed name
                        // alone, untruncated.
                        if (o.price > 0)
                        {
                            var subNameStr = getStringByByte(subName, nameSubMax, out int subNameLen, out var restSubName);
                            // Example: quantity 2 and price 1000 give "2" right-aligned in 6
                            // columns and "1,000" in 12 columns.
                            var subCount = o.quantity.ToString("#,##0");
                            var subAmount = (o.price).ToString("#,##0");
                            menuStr += "\r\n" + subNameStr;
                            for (int i = subNameLen; i < nameSubMax; i++)
                            {
                                menuStr += " ";
                            }

                            for (int i = subCount.Length; i < countSubMax; i++)
                            {
                                menuStr += " ";
                            }
                            menuStr += subCount;

                            for (int i = subAmount.Length; i < amountSubMax; i++)
                            {
                                menuStr += " ";
                            }
                            menuStr += subAmount;
                            if (!string.IsNullOrEmpty(restSubName))
                            {
                                menuStr += "\r\n " + restSubName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                            }
                        }
                        else
                        {
                            menuStr += "\r\n" + subName;
                        }
                    });
                    
                }
                var ret = menuStr.Replace("\r\n", "\n").Split('\n').ToList();
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Formats an order detail into receipt lines. Unlike the two menu overloads, the main row
        /// has no leading space, so a fitting row is 32 + 6 + 12 = 50 columns with the defaults,
        /// and the amount column shows DISCOUNTEDPRICE. Sub items use the column layout only when
        /// AMOUNT is positive, always print QUANTITY and print AMOUNT as given. Exceptions are
        /// swallowed and null is returned.
        /// </summary>
        public static List<string> getMenuStringToPrint(OrderDetail orderDetail,
            string prefixSub = " + ",
            int nameMax = 32, int countMax = 6, int amountMax = 12,
            int nameSubMax = 29, int countSubMax = 6, int amountSubMax = 12)
        {
            try
            {
                var orderName = getStringByByte(orderDetail.GOODS_NAME, nameMax, out int nameLen, out var restGoodName);
                var count = orderDetail.QTY.ToString("#,##0");
                var amount = orderDetail.DISCOUNTEDPRICE.ToString("#,##0");
                // The name starts at column 0, while continuation lines below still get a
                // one-space indent.
                var strMenu = orderName;
                for (int i = nameLen; i < nameMax; i++)
                {
                    strMenu += " ";
                }
                for (int i = count.Length; i < countMax; i++)
                {
                    strMenu += " ";
                }
                strMenu += count;
                for (int i = amount.Length; i < amountMax; i++)
                {
                    strMenu += " ";
                }
                strMenu += amount;
                if (!string.IsNullOrEmpty(restGoodName))
                {
                    strMenu += "\r\n " + restGoodName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                }
                // Null entries are skipped; a sub item whose AMOUNT is zero or less is printed as
                // its prefixed name only.
                if (orderDetail.ORDER_DETAIL_SUB != null && orderDetail.ORDER_DETAIL_SUB.Count > 0)
                {
                    foreach (var sub in orderDetail.ORDER_DETAIL_SUB)
                    {
                        if (sub != null)
                        {
                            var subName = prefixSub + sub.NAME;
                            // Example: AMOUNT 1500 with QUANTITY 1 prints "1" and "1,500"; AMOUNT
                            // 0 prints just " + " and the name with the default prefix.
                            if (sub.AMOUNT > 0)
                            {
                                var subNameStr = getStringByByte(subName, nameSubMax, out int subNameLen, out var restSubName);
                                var subCount = sub.QUANTITY.ToString("#,##0");
                                var subAmount = (sub.AMOUNT).ToString("#,##0");
                                strMenu += "\r\n" + subNameStr;
                                for (int i = subNameLen; i < nameSubMax; i++)
                                {
                                    strMenu += " ";
                                }

                                for (int i = subCount.Length; i < countSubMax; i++)
                                {
                                    strMenu += " ";
                                }
                                strMenu += subCount;

                                for (int i = subAmount.Length; i < amountSubMax; i++)
                                {
                                    strMenu += " ";
                                }
                                strMenu += subAmount;

                                if (!string.IsNullOrEmpty(restSubName))
                                {
                                    strMenu += "\r\n " + restSubName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                                }
                            }
                            else
                            {
                                strMenu += "\r\n" + subName;
                            }
                        }
                    }
                }
                else
                {
                    var subMenus = getSubMenus(orderDetail.SUB_MENU_NOTE);
                }
                // The \r\n breaks added above are the only separators, so each returned entry is
                // one receipt line.
                var ret = strMenu.Replace("\r\n", "\n").Split('\n').ToList();
                return ret;
            }catch(Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Formats a V2 order goods line and its options, with no leading space and
        /// DISCOUNTED_AMOUNT in the amount column. showZeroAmount also lays out options whose
        /// AMOUNT is zero or negative; otherwise those print as their name only.
        /// correctOptionAmount folds the goods quantity into each option amount. Exceptions are
        /// swallowed and null is returned.
        /// </summary>
        public static List<string> getMenuStringToPrint(V2OrderGoods v2OrderGoods,
            string prefixSub = " + ",
            int nameMax = 32, int countMax = 6, int amountMax = 12,
            int nameSubMax = 29, int countSubMax = 6, int amountSubMax = 12,
            bool correctOptionAmount = false, bool showZeroAmount = false
            )
        {
            try
            {
                var goodsName = getStringByByte(v2OrderGoods.NAME, nameMax, out int nameLen, out var restGoodName);
                var count = v2OrderGoods.QUANTITY.ToString("#,##0");
                var amount = v2OrderGoods.DISCOUNTED_AMOUNT.ToString("#,##0");
                var strMenu = goodsName;
                for (int i = nameLen; i < nameMax; i++)
                {
                    strMenu += " ";
                }
                for (int i = count.Length; i < countMax; i++)
                {
                    strMenu += " ";
                }
                strMenu += count;
                for (int i = amount.Length; i < amountMax; i++)
                {
                    strMenu += " ";
                }
                strMenu += amount;
                if (!string.IsNullOrEmpty(restGoodName))
                {
                    strMenu += "\r\n " + restGoodName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                }
                // Only a null options list is checked; an empty one loops zero times and null
                // entries are skipped.
                if (v2OrderGoods.options != null)
                {
                    foreach (var option in v2OrderGoods.options)
                    {
                        if (option != null)
                        {
                            var optionName = prefixSub + option.NAME;
                            if (showZeroAmount || option.AMOUNT > 0)
                            {
                                // Without correction the option keeps its own quantity and amount.
                                // With correctOptionAmount and a goods QUANTITY above 1, the
                                // option is shown as one unit priced at goods quantity times
                                // option amount: goods quantity 3 and option AMOUNT 500 give a
                                // blank count and "1,500". A goods quantity of 1 or less leaves
                                // the option values unchanged.
                                var subOptionQUANTITY = option.QUANTITY;
                                var subOptionAMOUNT = option.AMOUNT;
                                //수량 있을 시 옵션 금액 보정
                                if(correctOptionAmount && v2OrderGoods.QUANTITY > 1)
                                {
                                    subOptionQUANTITY = 1;
                                    subOptionAMOUNT = v2OrderGoods.QUANTITY * option.AMOUNT;
                                }
                                var subOptionNameStr = getStringByByte(optionName, nameSubMax, out int subNameLen, out var restSubName);
                                // A count of 1 or less is left blank, but the amount is always
                                // printed, so with showZeroAmount a zero amount shows as "0".
                                var subCount = subOptionQUANTITY > 1 ? subOptionQUANTITY.ToString("#,##0") : string.Empty;
                                var subAmount = subOptionAMOUNT.ToString("#,##0");
                                strMenu += "\r\n" + subOptionNameStr;
                                for (int i = subNameLen; i < nameSubMax; i++)
                                {
                                    strMenu += " ";
                                }

                                for (int i = subCount.Length; i < countSubMax; i++)
                                {
                                    strMenu += " ";
                                }
                                strMenu += subCount;

                                for (int i = subAmount.Length; i < amountSubMax; i++)
                                {
                                    strMenu += " ";
                                }
                                strMenu += subAmount;

                                if (!string.IsNullOrEmpty(restSubName))
                                {
                                    strMenu += "\r\n " + restSubName.Replace("\r\n", "\n").Replace("\n", "\r\n");
                                }
                            }
                            else
                            {
                                strMenu += "\r\n" + optionName;
                            }
                        }
                    }
                }
                // Each returned entry is a single receipt line.
                var ret = strMenu.Replace("\r\n", "\n").Split('\n').ToList();
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }
        #endregion

        #region PrintMgr 멤버함수
        /// <summary>
        /// Feeds blank lines and cuts the paper inside a job, between sections. DELIVERY_SHOP mode
        /// takes the feed count from the printer settings for m_ePrinterIndex; every other mode
        /// feeds 3 lines. A count of zero or less skips the feed, and printer types other than the
        /// three listed get the feed but no cut.
        /// </summary>
        public void T_CutPaper()
        {
            var cutPaperAddMargine = 0;
            switch (m_eMode)
            {
                case PRINTER_MGR_MODE.DELIVERY_SHOP:
                    cutPaperAddMargine = Settings.getPrinterDataByIndex(m_ePrinterIndex).CUT_PAPER_ADD_MARGINE;
                    break;
                default:
                    cutPaperAddMargine = 3;
                    break;
            }
            if (cutPaperAddMargine > 0)
            {
                // The feed goes through T_LineFeed, so on BIXOLON it also moves the shared cursor
                // down before the cut step.
                T_LineFeed(cutPaperAddMargine);                
            }
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    mSerialPrinter.CutOff();
                    break;
                case PRINTER_TYPE.BIXOLON:
                    // For BIXOLON the cut step is the "P" text printed with the FontControl device
                    // font at x 0, and the cursor moves down by the returned height like any other
                    // printed item.
                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(0, m_PrintData.iCurY, "FontControl", 0, "P", true);
                    m_PrintData.iCurY += m_PrintData.iTextHeight;
                    break;
                case PRINTER_TYPE.DEFAULT:
                    LKPrint.CutPaper();
                    break;
            }
        }

        /// <summary>
        /// Opens a print job on the connected back end and must run before any drawing method. It
        /// shows an error and returns false when no device is connected, and returns false after a
        /// toast when the back end cannot start or the printer type is not one of the three
        /// handled. An exception is toasted and rethrown.
        /// </summary>
        public bool T_StartPrint(bool bDeliveryAppStyle = false, bool bCallPaymentPrinterMgr = false)
        {
            if (!this.mIsConnected)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("단말기 연결을 확인해 주세요.");
                return false;
            }
            bool bRet = true;
            try
            {
                // Init is called on the shared m_PrintData at the start of every job, before the
                // back end is touched, even if that back end then fails to start.
                m_PrintData.Init();
                switch (mConnectedPrinter)
                {
                    case PRINTER_TYPE.SERIAL_PRT:
                    case PRINTER_TYPE.SERIAL_NETWORK:
                        // Serial printers are woken unless the PRINTING_METHOD setting for the
                        // mode's printer equals 1. Each mode reads a different setting: the
                        // DELIVERY_SHOP printer index, the payment printer index chosen in
                        // settings, or the exchange-box setting. Other modes skip the wake-up.
                        switch (m_eMode)
                        {
                            case PRINTER_MGR_MODE.DELIVERY_SHOP:
                                if (Settings.getPrinterDataByIndex(m_ePrinterIndex).PRINTING_METHOD != 1)
                                {
                                    mSerialPrinter.WakeUp();
                                }
                                break;
                            case PRINTER_MGR_MODE.PAYMENT:
                                if (Settings.getPrinterDataByIndex(Settings.Data.Payment.PAYMENT_PRINT_SELECT_INDEX).PRINTING_METHOD != 1)
                                {
                                    mSerialPrinter.WakeUp();
                                }
                                break;
                            case PRINTER_MGR_MODE.EXCHANGE_BOX:
                                if (Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTING_METHOD != 1)
                                {
                                    mSerialPrinter.WakeUp();
                                }
                                break;
                        }
                        break;
                    case PRINTER_TYPE.BIXOLON:
                        // BIXOLON needs both a document and a page open; if Start_Doc fails no
                        // page is started and the job reports failure.
                        if (!BXLAPI.Start_Doc("Print Receipt"))
                        {
                            bRet = false;
                        }
                        else
                        {
                            BXLAPI.Start_Page();
                        }
                        break;
                    case PRINTER_TYPE.DEFAULT:
                        // DEFAULT opens the port named mStrPrinterName; any nonzero result counts
                        // as failure and PrintStart is not called.
                        var nRes = LKPrint.OpenPort(this.mStrPrinterName, 1);
                        if (nRes != 0)
                        {
                            bRet = false;
                        }
                        else
                        {
                            LKPrint.PrintStart();
                        }
                        break;
                    default:
                        bRet = false;
                        break;
                }
            }
            catch (Exception Ex)
            {
              ToastsManager.toastsError(Ex.Message, 10000);
              bRet = false;
                throw Ex;
            }
            // Reached for every failure that did not throw, including an unhandled printer type,
            // so the user sees the start-error toast before false is returned.
            if (!bRet)
            {
              ToastsManager.toastsError("프린트 시작 에러", 10000);
              return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the job opened by T_StartPrint. Serial printers get a final feed and cut here,
        /// and DEFAULT cuts, stops and closes its port, so no T_CutPaper is needed at the end of a
        /// job. BIXOLON closes the page and document opened at start. Exceptions are rethrown to
        /// the caller.
        /// </summary>
        public void T_EndPrint()
        {
            try
            {
                switch (mConnectedPrinter)
                {
                    case PRINTER_TYPE.SERIAL_PRT:
                    case PRINTER_TYPE.SERIAL_NETWORK:
                        // DELIVERY_SHOP uses the configured margin; other modes feed 4 lines, one
                        // more than T_CutPaper uses.
                        int cutPaperAddMargine = 0;
                        switch (m_eMode)
                        {
                            case PRINTER_MGR_MODE.DELIVERY_SHOP:
                                cutPaperAddMargine = Settings.getPrinterDataByIndex(m_ePrinterIndex).CUT_PAPER_ADD_MARGINE;
                                break;
                            default:
                                cutPaperAddMargine = 4;
                                break;
                        }
                        if (cutPaperAddMargine > 0)
                            mSerialPrinter.LineFeed((byte)cutPaperAddMargine);
                        mSerialPrinter.CutOff();
                        break;
                    case PRINTER_TYPE.BIXOLON:
                        BXLAPI.End_Page();
                        BXLAPI.End_Doc();
                        break;
                    case PRINTER_TYPE.DEFAULT:
                        LKPrint.CutPaper();
                        LKPrint.PrintStop();
                        var closeRes = LKPrint.ClosePort();
                        break;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Prints a separator line whose text comes from CPrinterStatic.PRINT_LINE_DATA, indexed by
        /// the line type's enum value. A null printFontData is replaced by a default one, and only
        /// its bold flag is used, on the BIXOLON path. Line types other than DASH_0, DASH_1 and
        /// STAR_0 print nothing.
        /// </summary>
        protected void T_DrawLine(EDRAW_LINE_TYPE eLineType, PrintFontData printFontData = null)
        {
            if (printFontData == null)
            {
                printFontData = new PrintFontData();
            }
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    bool bFontBold = printFontData.FONT_BOLD;
                    // Separator lines are always left-aligned. On BIXOLON an alignment change is
                    // made by printing "w" with the FontControl device font, which also takes
                    // vertical space, and eCurAlign is updated so the next T_DrawText sees the
                    // change.
                    if (m_PrintData.eCurAlign != EPRINT_ALIGN.LEFT)
                    {
                        m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "w", bFontBold);
                        m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                        m_PrintData.eCurAlign = EPRINT_ALIGN.LEFT;
                    }
                    switch (eLineType)
                    {
                        case EDRAW_LINE_TYPE.DASH_0:
                            m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontA11", 0, CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.DASH_0], bFontBold);
                            m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                            break;
                        case EDRAW_LINE_TYPE.DASH_1:
                            m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontA11", 0, CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.DASH_1], bFontBold);
                            m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                            break;
                        case EDRAW_LINE_TYPE.STAR_0:
                            m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontA11", 0, CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.STAR_0], bFontBold);
                            m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                            break;
                    }
                    break;
                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    // Serial printers get style and alignment reset before every separator;
                    // eCurAlign is not touched on this path.
                    mSerialPrinter.SetStyleOff();
                    mSerialPrinter.SetAlignLeft();
                    switch (eLineType)
                    {
                        case EDRAW_LINE_TYPE.DASH_0:
                            mSerialPrinter.WriteLine(CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.DASH_0]);
                            break;
                        case EDRAW_LINE_TYPE.DASH_1:
                            mSerialPrinter.WriteLine(CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.DASH_1]);
                            break;
                        case EDRAW_LINE_TYPE.STAR_0:
                            mSerialPrinter.WriteLine(CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.STAR_0]);
                            break;
                    }
                    break;
                case PRINTER_TYPE.DEFAULT:
                    switch (eLineType)
                    {
                        case EDRAW_LINE_TYPE.DASH_0:
                            // DEFAULT appends \r\n to the pattern so each separator ends its own
                            // line.
                            LKPrint.PrintText(CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.DASH_0] + "\r\n", 0, 0, 0);
                            break;
                        case EDRAW_LINE_TYPE.DASH_1:
                            LKPrint.PrintText(CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.DASH_1] + "\r\n", 0, 0, 0);
                            break;
                        case EDRAW_LINE_TYPE.STAR_0:
                            LKPrint.PrintText(CPrinterStatic.PRINT_LINE_DATA[(int)EDRAW_LINE_TYPE.STAR_0] + "\r\n", 0, 0, 0);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Prints one text item at the given alignment, with size and style chosen by region eR;
        /// bold is always off on the BIXOLON path. eA is stored in eCurAlign at the end for every
        /// printer type, so the BIXOLON path only emits an alignment change when eA differs from
        /// the last call.
        /// </summary>
        protected void T_DrawText(EPRINT_ALIGN eA, string strText, EPRINT_REGION eR, bool bDeliveryAppStyle = false)
        {
            bool bFontBold = false;
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    // Alignment codes are "w" for LEFT, "x" for CENTER and "y" for RIGHT, each
                    // printed with FontControl and advancing the cursor. Example: a CENTER call
                    // after a LEFT call emits "x" once; a second CENTER call emits nothing.
                    if (m_PrintData.eCurAlign != eA)
                    {
                        switch (eA)
                        {
                            case EPRINT_ALIGN.LEFT:
                                {
                                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "w", bFontBold);
                                    m_PrintData.iCurY = (m_PrintData.iCurY + m_PrintData.iTextHeight);
                                    break;
                                }
                            case EPRINT_ALIGN.CENTER:
                                {
                                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "x", bFontBold);
                                    m_PrintData.iCurY = (m_PrintData.iCurY + m_PrintData.iTextHeight);
                                    break;
                                }
                            case EPRINT_ALIGN.RIGHT:
                                {
                                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "y", bFontBold);
                                    m_PrintData.iCurY = (m_PrintData.iCurY + m_PrintData.iTextHeight);
                                    break;
                                }
                        }
                    }
                    // Text longer than 42 by StringUtils.GetTextLength goes through
                    // PrintMultiLine_BIXOLON with the font size for the region, which gets the
                    // height and cursor by reference; the cursor is then advanced by the final
                    // text height. Shorter text is printed in one call by Print_ByRegion_BIXLON.
                    int iStrLen = MELTETIX.ModooPos.App.common.StringUtils.GetTextLength(strText);
                    if (iStrLen > 42)
                    {
                        EPRINT_REGION_FONT_SIZE eF = GetFontSize_ByRegion(eR);
                        PrintMultiLine_BIXOLON(strText, ref m_PrintData.iTextHeight, ref m_PrintData.iCurY, false, 0, eF);
                        m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                    }
                    else
                    {
                        m_PrintData.iTextHeight = Print_ByRegion_BIXLON(m_PrintData.iCurX, m_PrintData.iCurY, strText, eR);
                        m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                    }
                    break;
                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    // Serial and DEFAULT printers apply alignment and region styling inside their
                    // own helpers; only the serial one receives bDeliveryAppStyle.
                    Print_ByRegion_Serial(eA, strText, eR, bDeliveryAppStyle);
                    break;
                case PRINTER_TYPE.DEFAULT:
                    Print_ByRegion_Vendor(eA, strText, eR);
                    break;
            }
            m_PrintData.eCurAlign = eA;
        }

        /// <summary>
        /// Same flow as the region overload, but size and bold come from printFontData. Unlike
        /// T_DrawLine, no default is created, so printFontData must not be null; its FONT_BOLD is
        /// read first.
        /// </summary>
        protected void T_DrawText(EPRINT_ALIGN eA, string strText, PrintFontData printFontData)
        {
            bool bFontBold = printFontData.FONT_BOLD;
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    if (m_PrintData.eCurAlign != eA)
                    {
                        switch (eA)
                        {
                            case EPRINT_ALIGN.LEFT:
                                {
                                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "w", bFontBold);
                                    m_PrintData.iCurY = (m_PrintData.iCurY + m_PrintData.iTextHeight);
                                    break;
                                }
                            case EPRINT_ALIGN.CENTER:
                                {
                                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "x", bFontBold);
                                    m_PrintData.iCurY = (m_PrintData.iCurY + m_PrintData.iTextHeight);
                                    break;
                                }
                            case EPRINT_ALIGN.RIGHT:
                                {
                                    m_PrintData.iTextHeight = BXLAPI.PrintDeviceFont(m_PrintData.iCurX, m_PrintData.iCurY, "FontControl", 0, "y", bFontBold);
                                    m_PrintData.iCurY = (m_PrintData.iCurY + m_PrintData.iTextHeight);
                                    break;
                                }
                        }
                    }
                    // The same length threshold of 42 decides between multi-line and single-line
                    // printing, here with printFontData passed through.
                    int iStrLen = MELTETIX.ModooPos.App.common.StringUtils.GetTextLength(strText);
                    if (iStrLen > 42)
                    {
                        PrintMultiLine_BIXOLON(strText, ref m_PrintData.iTextHeight, ref m_PrintData.iCurY, false, 0, printFontData);
                        m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                    }
                    else
                    {
                        m_PrintData.iTextHeight = Print_ByRegion_BIXLON(m_PrintData.iCurX, m_PrintData.iCurY, strText, printFontData);
                        m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                    }
                    break;
                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    Print_ByRegion_Serial(eA, strText, printFontData);
                    break;
                case PRINTER_TYPE.DEFAULT:
                    Print_ByRegion_Vendor(eA, strText, printFontData);
                    break;
            }
            m_PrintData.eCurAlign = eA;
        }

        /// <summary>
        /// Advances the paper by iLine blank lines. BIXOLON prints a single space iLine times with
        /// a default PrintFontData and adds each returned height to the cursor, so the feed height
        /// follows that font. Serial passes the count as one byte. DEFAULT sends iLine \r\n pairs
        /// in one PrintText call, an empty string when iLine is zero or less.
        /// </summary>
        protected void T_LineFeed(int iLine)
        {
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    if (iLine > 0)
                    {
                        PrintFontData printFontData = new PrintFontData();
                        for (int i = 0; i < iLine; i++)
                        {
                            m_PrintData.iTextHeight = Print_ByRegion_BIXLON(m_PrintData.iCurX, m_PrintData.iCurY, " ", printFontData);
                            m_PrintData.iCurY = m_PrintData.iCurY + m_PrintData.iTextHeight;
                        }
                    }
                    break;
                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    mSerialPrinter.LineFeed((byte)iLine);
                    break;
                case PRINTER_TYPE.DEFAULT:
                    string sLF = "";
                    for (int i = 0; i < iLine; i++)
                    {
                        sLF += "\r\n";
                    }
                    LKPrint.PrintText(sLF, 0, 0, 0);
                    break;
            }
        }

        /// <summary>
        /// Prints text as a barcode on BIXOLON, with fixed numeric arguments, and on serial
        /// printers; DEFAULT printers print nothing.
        /// </summary>
        protected void T_DrawBarcode(string text)
        {
            switch (mConnectedPrinter)
            {
                case PRINTER_TYPE.BIXOLON:
                    BXLAPI.PrintBarcode(text, 111, 50, 2, 0, 2);
                    break;
                case PRINTER_TYPE.SERIAL_PRT:
                case PRINTER_TYPE.SERIAL_NETWORK:
                    mSerialPrinter.printBarcode(text);
                    break;
                case PRINTER_TYPE.DEFAULT:
                    break;
            }
        }
        #endregion

        #region  마감 프린트
        /// <summary>
        /// Prints a day-close slip for each delivery person with sales, each cut separately, and
        /// then the total report. It returns false only when SCE is null. Other failures are shown
        /// and rethrown. When T_StartPrint fails, nothing more is printed or ended and false is
        /// returned.
        /// </summary>
        public bool PrintSalesClose(SalesCloseEx SCE, List<SalesCloseDeliverMan> SCDMList)
        {
            if (SCE == null)
            {
                return false; 
            }
            try
            {
                // T_StartPrint has already shown its error toast when it fails, so false is
                // returned here without calling T_EndPrint.
                if (!T_StartPrint())
                {
                    return false;
                }

                //배달원 매출 프린트
                if (SCDMList != null)
                {
                    // Only entries with SALES_COUNT above zero get a slip, each followed by
                    // T_CutPaper so slips come out separately. A null list skips this part; a null
                    // entry throws and reaches the catch.
                    for (int i = 0; i < SCDMList.Count; i++)
                    {
                        if (SCDMList[i].SALES_COUNT > 0)
                        {
                            PrintSalesClose_DeliveryMan(SCDMList[i]);
                            T_CutPaper();
                        }
                    }
                }
                //BIXOLON BUG 때문에 페이지를 나눈다.
                if (mConnectedPrinter == PRINTER_TYPE.BIXOLON)
                {
                    // On BIXOLON the slips are closed as their own document and a new job is
                    // opened for the total; if that restart fails, the slips have already printed
                    // and false is returned.
                    T_EndPrint();
                    if (!T_StartPrint())
                    {
                        return false;
                    }
                }

                //매출프린트
                PrintSalesClose_Total(SCE);

                // On serial and DEFAULT printers T_EndPrint feeds and cuts, so no T_CutPaper
                // follows the total section.
                T_EndPrint();
            }
            catch (Exception Ex)
            {
                // Errors are shown to the user and then rethrown, so the caller sees the exception
                // rather than false.
                MessageBox.Error(Ex);
                throw Ex;
            }
            return true;
        }

        /// <summary>
        /// Same sequence as PrintSalesClose, with the total section printed by
        /// PrintSalesClose_Total2 instead.
        /// </summary>
        public bool PrintSalesClose2(SalesCloseEx SCE, List<SalesCloseDeliverMan> SCDMList)
        {
            if (SCE == null)
            {
                return false;
            }
            try
            {
                if (!T_StartPrint())
                {
                    return false;
                }

                //배달원 매출 프린트
                if (SCDMList != null)
                {
                    // Same per-person slip loop as PrintSalesClose: positive SALES_COUNT only, one
                    // cut per slip.
                    for (int i = 0; i < SCDMList.Count; i++)
                    {
                        if (SCDMList[i].SALES_COUNT > 0)
                        {
                            PrintSalesClose_DeliveryMan(SCDMList[i]);
                            T_CutPaper();
                        }
                    }
                }
                //BIXOLON BUG 때문에 페이지를 나눈다.
                if (mConnectedPrinter == PRINTER_TYPE.BIXOLON)
                {
                    // BIXOLON restarts the job between the slips and the total; a failed restart
                    // returns false after the slips are out.
                    T_EndPrint();
                    if (!T_StartPrint())
                    {
                        return false;
                    }
                }

                //매출프린트
                PrintSalesClose_Total2(SCE);

                T_EndPrint();
            }
            catch (Exception Ex)
            {
                MessageBox.Error(Ex);
                throw Ex;
            }
            return true;
        }

        /// <summary>
        /// Same sequence as PrintSalesClose, with the total section printed by
        /// PrintSalesClose_Total2Shop.
        /// </summary>
        public bool PrintSalesClose2Shop(SalesCloseEx SCE, List<SalesCloseDeliverMan> SCDMList)
        {
            if (SCE == null)
            {
                return false;
            }
            try
            {
                if (!T_StartPrint())
                {
                    return false;
                }

                //배달원 매출 프린트
                if (SCDMList != null)
                {
                    for (int i = 0; i < SCDMList.Count; i++)
                    {
                        if (SCDMList[i].SALES_COUNT > 0)
                        {
                            PrintSalesClose_DeliveryMan(SCDMList[i]);
                            T_CutPaper();
                        }
                    }
                }
                //BIXOLON BUG 때문에 페이지를 나눈다.
                if (mConnectedPrinter == PRINTER_TYPE.BIXOLON)
                {
                    // BIXOLON restarts the job between the slips and the total, as in
                    // PrintSalesClose.
                    T_EndPrint();
                    if (!T_StartPrint())
                    {
                        return false;
                    }
                }

                //매출프린트
                PrintSalesClose_Total2Shop(SCE);

                T_EndPrint();
            }
            catch (Exception Ex)
            {
                MessageBox.Error(Ex);
                throw Ex;
            }
            return true;
        }

        /// <summary>
        /// Same sequence as PrintSalesClose, with the total section printed by
        /// PrintSalesClose_Total2Delivery.
        /// </summary>
        public bool PrintSalesClose2Delivery(SalesCloseEx SCE, List<SalesCloseDeliverMan> SCDMList)
        {
            if (SCE == null)
            {
                return false;
            }
            try
            {
                if (!T_StartPrint())
                {
                    return false;
                }

                //배달원 매출 프린트
                if (SCDMList != null)
                {
                    for (int i = 0; i < SCDMList.Count; i++)
                    {
                        if (SCDMList[i].SALES_COUNT > 0)
                        {
                            PrintSalesClose_DeliveryMan(SCDMList[i]);
                            T_CutPaper();
                        }
                    }
                }
                //BIXOLON BUG 때문에 페이지를 나눈다.
                if (mConnectedPrinter == PRINTER_TYPE.BIXOLON)
                {
                    // BIXOLON restarts the job between the slips and the total, as in
                    // PrintSalesClose.
                    T_EndPrint();
                    if (!T_StartPrint())
                    {
                        return false;
                    }
                }

                //매출프린트
                PrintSalesClose_Total2Delivery(SCE);

                T_EndPrint();
            }
            catch (Exception Ex)
            {
                // Shown and rethrown as in PrintSalesClose, so false here only means a null SCE or
                // a job that could not start.
                MessageBox.Error(Ex);
                throw Ex;
            }
            return true;
        }
        #endregion
    }
    #endregion
}
