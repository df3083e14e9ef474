/*
 * Turns order data into lines for a receipt printer, at two levels. Private row helpers build one
 * fixed-width text row per option or sub-menu by padding the name, count and amount or
 * change-marker columns with spaces, and hand it to T_DrawText with the item's font. These row
 * helpers catch and discard exceptions, so a row that fails is just left off the slip. The order
 * slip methods check the order kind, then draw the title, a dashed rule and the items through
 * DrawAllItems, in that order. The table-move, waiting-ticket, staff-call and barcode methods draw
 * their own content. All public methods report a failure as an error toast and then rethrow it to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using QUADARIO.CydeNia.App.Common;
using QUADARIO.CydeNia.App.Model;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {
        /// <summary>
        /// Prints one option row of an order item: the prefixed name padded to nameSubMax, the
        /// count right-aligned in countSubMax characters and, when modifyNo is above 1, a change
        /// marker right-aligned in amountSubMax. Name text that getStringByByte returns as strSub
        /// goes on following lines, indented by one space. Both list overloads below feed this
        /// method. Any exception is caught and the row is skipped.
        /// </summary>
        private void printSubMenusOrderInformation2(PrintItemData itemData, int modifyNo, string NAME, int OPTION_QUANTITY, int ORDER_QUANTITY
                                                   , string prefixSub = " + ", int nameSubMax = 30, int countSubMax = 6, int amountSubMax = 6)
        {
            try
            {
                // A row with neither an option count nor an order count is not printed at all.
                if (OPTION_QUANTITY == 0 && ORDER_QUANTITY == 0) return;

                // The prefix is added before the width is measured, so the default " + " takes
                // three of the nameSubMax columns.
                var NAME2 = string.Format("{0}{1}", prefixSub, NAME);

                var str = string.Empty;

                int strSubLenB = 0;
                string strSub = null;
                // The padding loop counts from strSubLenB rather than subName.Length, so the name
                // column is filled out to nameSubMax on that function's own measure of width.
                var subName = CPrinterStaticFunction.getStringByByte(NAME2, nameSubMax, out strSubLenB, out strSub);
                // A count of 1 is left blank, and other counts get thousands separators. A
                // positive option count under a negative order count is shown negated. Example:
                // OPTION_QUANTITY 2 with ORDER_QUANTITY -1 gives "-2", 1500 with 3 gives "1,500",
                // and 1 gives "".
                var opt_qty = OPTION_QUANTITY == 1 ? "" : (ORDER_QUANTITY < 0 && OPTION_QUANTITY > 0 ? 0 - OPTION_QUANTITY : OPTION_QUANTITY).ToString("#,##0");
                // The marker appears only when modifyNo is above 1. A negative order count gives
                // "취소" (cancel); otherwise a positive option count gives "추가" (add), and anything
                // else gives "취소". Example: modifyNo 2 with ORDER 3 and OPTION 2 gives "추가"; ORDER
                // 3 with OPTION 0 gives "취소"; modifyNo 1 gives no marker.
                var modi = modifyNo <= 1 ? "" : ORDER_QUANTITY < 0 ? "취소" : OPTION_QUANTITY > 0 ? "추가" : "취소";

                str = str + subName;
                for (int k = strSubLenB; k < nameSubMax; k++)
                {
                    str += " ";
                }

                // Right-aligns the count by character length. With countSubMax 6, "2" gets five
                // leading spaces and "1,500" gets one. A blank count still yields six spaces,
                // which keeps the marker column in place.
                for (int k = opt_qty.Length; k < countSubMax; k++)
                {
                    str += " ";
                }
                str += opt_qty;

                if (!string.IsNullOrEmpty(modi))
                {
                    // The marker is padded by its Encoding.Default byte count, not its character
                    // count, so multi-byte characters take up more than one unit of the
                    // amountSubMax width.
                    for (int k = Encoding.Default.GetBytes(modi).Length; k < amountSubMax; k++)
                    {
                        str += " ";
                    }
                    str += modi;
                }


                // Overflow text starts on a new line after one space. Collapsing CRLF to LF first
                // stops the second Replace from turning an existing CRLF into CR CR LF, so every
                // break ends up as a single CRLF.
                if (!string.IsNullOrEmpty(strSub))
                {
                    str = str + "\r\n " + strSub.Replace("\r\n", "\n").Replace("\n", "\r\n");
                }

                T_DrawText(EPRINT_ALIGN.LEFT, str, itemData.ITEM_FONT_DATA);
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Prints plain option rows for a list of current options. modifyNo is fixed at 1, so no
        /// change marker appears. QUANTITY is passed as both counts, so the sign flip never applies
        /// and the count prints as stored: a quantity of 1 is blank and a quantity of 0 skips the
        /// row. A null list prints nothing, and a null entry is passed over.
        /// </summary>
        private void printSubMenusOrderInformation2(PrintItemData itemData, IList<V2OrderGoodsOption> v2OrderGoodsOptionList
                                                   , string prefixSub = " + ", int nameSubMax = 30, int countSubMax = 6, int amountSubMax = 6)
        {
            try
            {
                if (v2OrderGoodsOptionList == null) return;

                if (v2OrderGoodsOptionList != null && v2OrderGoodsOptionList.Count > 0)
                {
                    foreach (var v2OrderGoodsOption in v2OrderGoodsOptionList)
                    {
                        if (v2OrderGoodsOption != null)
                        {
                            printSubMenusOrderInformation2(itemData, 1, v2OrderGoodsOption.NAME, v2OrderGoodsOption.QUANTITY, v2OrderGoodsOption.QUANTITY
                                                                , prefixSub, nameSubMax, countSubMax, amountSubMax);
                        }
                    }
                }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Prints option rows for one history record of an order item. Each option's own QUANTITY
        /// is the option count, but the parent item's QUANTITY is the order count. A negative
        /// parent quantity therefore turns a positive option count negative and, with modifyNo
        /// above 1, marks the row as a cancel. Example: parent -1, option 2 and modifyNo 2 give
        /// "-2" with "취소". Nothing prints if either the record or the list is null.
        /// </summary>
        private void printSubMenusOrderInformation2(PrintItemData itemData, int modifyNo, V2OrderGoodsHistory v2OrderDetailHistory, List<V2OrderGoodsOptionHistory> v2OrderGoodsOptionHistoryList
                                                   , string prefixSub = " + ", int nameSubMax = 30, int countSubMax = 6, int amountSubMax = 6)
        {
            try
            {
                if (v2OrderDetailHistory == null || v2OrderGoodsOptionHistoryList == null) return;

                if (v2OrderGoodsOptionHistoryList != null && v2OrderGoodsOptionHistoryList.Count > 0)
                {
                    foreach (var v2OrderGoodsOptionHistory in v2OrderGoodsOptionHistoryList)
                    {
                        if (v2OrderGoodsOptionHistory != null)
                        {
                            printSubMenusOrderInformation2(itemData, modifyNo, v2OrderGoodsOptionHistory.NAME, v2OrderGoodsOptionHistory.QUANTITY, v2OrderDetailHistory.QUANTITY
                                                                , prefixSub, nameSubMax, countSubMax, amountSubMax);
                        }
                    }
                }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Prints each sub-menu string on its own line as " + " followed by the text, with no
        /// column padding. A null or empty array prints nothing, and a thrown exception silently
        /// ends the loop.
        /// </summary>
        private void printSubMenus(PrintItemData itemData, string[] subMenus)
        {
            try
            {
                if (subMenus != null && subMenus.Length > 0)
                {
                    foreach (var subMenu in subMenus)
                    {
                        var str = string.Format(" + {0}", subMenu);
                        T_DrawText(EPRINT_ALIGN.LEFT, str, itemData.ITEM_FONT_DATA);
                    }
                }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// 서브메뉴 메모(SUB_MENU_NOTE, 서브메뉴마다 한 줄)를 줄 단위 서브메뉴 목록으로 나눈다.
        /// </summary>
        private static string[] getSubMenus(string subMenuNote)
        {
            // A null or empty memo yields an empty array rather than null, so the result can be
            // iterated without a null check.
            if (string.IsNullOrEmpty(subMenuNote))
            {
                return new string[0];
            }
            List<string> subMenus = new List<string>();
            // Splitting on CR and LF separately with RemoveEmptyEntries keeps a CRLF pair from
            // producing an empty entry. Whitespace-only lines are dropped by the check below, and
            // kept lines are trimmed. Example: "A\r\n  \r\n B " gives ["A", "B"].
            foreach (string line in subMenuNote.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Trim().Length > 0)
                {
                    subMenus.Add(line.Trim());
                }
            }
            return subMenus.ToArray();
        }

        /// <summary>
        /// Prints one sub-menu row with a price. With a positive QUANTITY, it lays out the prefixed
        /// name padded to nameSubMax, the count right-aligned in countSubMax and the amount
        /// right-aligned in amountSubMax, which is 41 columns with the defaults. An amount of 0
        /// leaves the amount column blank. With zero or negative QUANTITY, only the prefixed name
        /// is printed. Exceptions are caught and the row is skipped.
        /// </summary>
        private void printSubMenus(PrintItemData itemData, string NAME, int QUANTITY, int AMOUNT
                                    , string prefixSub = " + ", int nameSubMax = 21, int countSubMax = 6, int amountSubMax = 14)
        {
            try
            {
                var NAME2 = string.Format("{0}{1}", prefixSub, NAME);

                var str = string.Empty;

                if (QUANTITY > 0)
                {
                    int strSubLenB = 0;
                    string strSub = null;
                    var subName = CPrinterStaticFunction.getStringByByte(NAME2, nameSubMax, out strSubLenB, out strSub);
                    var QUANTITY2 = QUANTITY.ToString("#,##0");
                    var AMOUNT2 = AMOUNT == 0 ? "" : AMOUNT.ToString("#,##0");

                    str = str + subName;
                    for (int k = strSubLenB; k < nameSubMax; k++)
                    {
                        str += " ";
                    }

                    for (int k = QUANTITY2.Length; k < countSubMax; k++)
                    {
                        str += " ";
                    }
                    str += QUANTITY2;

                    // Example with the defaults: QUANTITY 2 and AMOUNT 1500 give the 21-column
                    // name field, five spaces and "2", then nine spaces and "1,500".
                    for (int k = AMOUNT2.Length; k < amountSubMax; k++)
                    {
                        str += " ";
                    }
                    str += AMOUNT2;

                    // Name text that did not fit goes on following lines, one space in, with line
                    // breaks normalised to CRLF as in the option row above.
                    if (!string.IsNullOrEmpty(strSub))
                    {
                        str = str + "\r\n " + strSub.Replace("\r\n", "\n").Replace("\n", "\r\n");
                    }
                }
                else
                {
                    // The name does not go through getStringByByte here, so it is neither cut nor
                    // padded, and no count or amount follows it.
                    str += NAME2;
                }

                T_DrawText(EPRINT_ALIGN.LEFT, str, itemData.ITEM_FONT_DATA);
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Prints "메모: " and the memo as one left-aligned line in the item font. The optional blank
        /// line is drawn only when a memo was printed, so an empty memo adds no space.
        /// </summary>
        private void PrintOrderGoodsMemo(PrintItemData itemData, string orderGoodsMemo, bool addBlankLine = false)
        {
            if (string.IsNullOrEmpty(orderGoodsMemo) == false)
            {
                T_DrawText(EPRINT_ALIGN.LEFT, "메모: " + orderGoodsMemo, itemData.ITEM_FONT_DATA);
                if (addBlankLine)
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "", itemData.ITEM_FONT_DATA);
                }
            }
        }

        /// <summary>
        /// Nothing is printed unless the order item exists and has a non-empty ORDER_GOODS_MEMO.
        /// The text is then handed to the string overload with the same blank-line choice.
        /// </summary>
        private void PrintOrderGoodsMemo(PrintItemData itemData, V2OrderGoods v2OrderGoods, bool addBlankLine = false)
        {
            if (v2OrderGoods != null && string.IsNullOrEmpty(v2OrderGoods.ORDER_GOODS_MEMO) == false)
            {
                PrintOrderGoodsMemo(itemData, v2OrderGoods.ORDER_GOODS_MEMO, addBlankLine);
            }
        }

        /// <summary>
        /// Prints a delivery statement: the title, a dashed rule, then all items through
        /// DrawAllItems. Only ORDER_TYPE "S" is rejected here, so any other type code goes through,
        /// not just "D".
        /// </summary>
        public void PrintDeliveryStatement(Order order, PrintEtcParam printEP)
        {
            try
            {
                if (order == null) return;
                if (order.ORDER_TYPE == "S") return;   //매장주문제외

                // The title, rule and item block are drawn in this sequence, which is the sequence
                // they take on the slip.
                DrawTitle(order, EPRINT_OPTION_TYPE.DELIVERY_STATEMENT, ERECEIPT_PRINT_TYPE.NONE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(order, EPRINT_OPTION_TYPE.DELIVERY_STATEMENT, printEP, true);
            }
            catch (System.Exception e)
            {
                // The error is shown as a toast and then rethrown, so the caller still receives
                // the failure after the user has been told.
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// Same layout as the delivery statement, but with the delivery-order option type for both
        /// the title and the items. Orders of type "S" are skipped.
        /// </summary>
        public void PrintDeliveryOrder(Order order, PrintEtcParam printEP)
        {
            try
            {
                if (order == null) return;
                if (order.ORDER_TYPE == "S") return;   //매장주문제외

                DrawTitle(order, EPRINT_OPTION_TYPE.DELIVERY_ORDER, ERECEIPT_PRINT_TYPE.NONE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(order, EPRINT_OPTION_TYPE.DELIVERY_ORDER, printEP, true);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// Unlike the two methods above, this one filters shop orders with
        /// OrderUtils.isPureShopOrder rather than a type code. It also passes the caller's receipt
        /// print type to DrawTitle.
        /// </summary>
        public void PrintDeliveryReceipt(Order order, PrintEtcParam printEP, ERECEIPT_PRINT_TYPE eRECEIPT_PRINT_TYPE)
        {
            try
            {
                if (order == null) return;
                if (OrderUtils.isPureShopOrder(order)) return;              //매장주문제외

                DrawTitle(order, EPRINT_OPTION_TYPE.DELIVERY_RECEIPT, eRECEIPT_PRINT_TYPE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(order, EPRINT_OPTION_TYPE.DELIVERY_RECEIPT, printEP, true);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// Shop bill: rejects delivery type "D" and otherwise prints the title, the rule and all
        /// items.
        /// </summary>
        public void PrintShopBill(Order order, PrintEtcParam printEP)
        {
            try
            {
                if (order == null) return;
                if (order.ORDER_TYPE == "D") return;   //배달주문제외

                DrawTitle(order, EPRINT_OPTION_TYPE.SHOP_BILL, ERECEIPT_PRINT_TYPE.NONE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(order, EPRINT_OPTION_TYPE.SHOP_BILL, printEP, true);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// The caller picks the option type, and it is used for both the title and the item block.
        /// Delivery type "D" is skipped.
        /// </summary>
        public void PrintShopOrder(Order order, PrintEtcParam printEP, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE)
        {
            try
            {
                if (order == null) return;
                if (order.ORDER_TYPE == "D") return;   //배달주문제외

                DrawTitle(order, ePRINT_OPTION_TYPE, ERECEIPT_PRINT_TYPE.NONE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(order, ePRINT_OPTION_TYPE, printEP, true);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// Accepts only orders that OrderUtils reports as shop or kiosk orders, and passes the
        /// receipt print type through to the title.
        /// </summary>
        public void PrintShopReceipt(Order order, PrintEtcParam printEP, ERECEIPT_PRINT_TYPE eRECEIPT_PRINT_TYPE)
        {
            try
            {
                if (order == null) return;

                if (!OrderUtils.isShopOrder(order) && !OrderUtils.isKioskOrder(order)) return;  //매장주문만

                DrawTitle(order, EPRINT_OPTION_TYPE.SHOP_RECEIPT, eRECEIPT_PRINT_TYPE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(order, EPRINT_OPTION_TYPE.SHOP_RECEIPT, printEP, true);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }



        /// <summary>
        /// Same receipt as the overload above, but DrawAllItems receives the caller's goods,
        /// payment and reward lists and the partial flag along with the order, all passed by
        /// reference.
        /// </summary>
        public void PrintShopReceipt(ref Order order, ref List<V2OrderGoods> orderGoods, ref List<PaymentDetail> payments, ref List<TReward> rewardsUse, ref List<TReward> rewardsEarn, bool partial, PrintEtcParam printEP, ERECEIPT_PRINT_TYPE eRECEIPT_PRINT_TYPE)
        {
            try
            {
                if (order == null) return;

                if (!OrderUtils.isShopOrder(order) && !OrderUtils.isKioskOrder(order)) return;  //매장주문만

                DrawTitle(order, EPRINT_OPTION_TYPE.SHOP_RECEIPT, eRECEIPT_PRINT_TYPE);
                var pfd = new PrintFontData();
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, pfd);

                DrawAllItems(ref order, ref orderGoods, ref payments, ref rewardsUse, ref rewardsEarn, partial, EPRINT_OPTION_TYPE.SHOP_RECEIPT, printEP, true);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }



        /// <summary>
        /// Prints an action slip for pure shop orders. It draws the title in bold double height, a
        /// rule, the source table, an arrow and the target table, another rule, and then the items.
        /// The items are drawn with the SHOP_ORDER option type, and false is passed as the last
        /// DrawAllItems argument where the other slips pass true.
        /// </summary>
        public void PrintTableAction(Order order, string title, string fromTable, string toTable, PrintEtcParam printEP, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE)
        {
            try
            {
                if (order == null) return;
                if (!OrderUtils.isPureShopOrder(order)) return;              //매장주문만

                T_DrawText(EPRINT_ALIGN.CENTER, title,
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, new PrintFontData());
                T_DrawText(EPRINT_ALIGN.CENTER, fromTable,
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                T_DrawText(EPRINT_ALIGN.CENTER, "-->",
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                T_DrawText(EPRINT_ALIGN.CENTER, toTable,
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, new PrintFontData());
                DrawAllItems(order, EPRINT_OPTION_TYPE.SHOP_ORDER, printEP, false);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// Prints a waiting ticket: a heading, a rule, the display number in double width and
        /// height, and then the date and time, phone, party counts and memo in double height. The
        /// phone and memo lines appear only when they are non-empty.
        /// </summary>
        public void PrintWaitingNumber(TWaitingNumber watingNumber)
        {
            try
            {
                if (watingNumber == null) return;

                T_DrawText(EPRINT_ALIGN.CENTER, "[대    기    표]",
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);
                T_DrawText(EPRINT_ALIGN.LEFT, "대기번호 : " + WaitingNumberManager.getDisplayWaitingNumber(watingNumber),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                T_DrawText(EPRINT_ALIGN.LEFT, "접수일시 : " + watingNumber.create_datetime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                if (!string.IsNullOrEmpty(watingNumber.phone))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "전화번호 : " + StringUtils.toPhoneNumFormat(watingNumber.phone),
                                                           new PrintFontData()
                                                           {
                                                               FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                               FONT_BOLD = true
                                                           });
                }

                // "{0,5:#,##0}" right-aligns each count in five characters with thousands
                // separators, so the four counts line up under each other. For example, 3 prints
                // as four spaces and "3", and 0 prints as "0" rather than blank.
                T_DrawText(EPRINT_ALIGN.LEFT, "총 인 원 : " + (string.Format("{0,5:#,##0}", watingNumber.persons)),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                T_DrawText(EPRINT_ALIGN.LEFT, " -  어른 : " + (string.Format("{0,5:#,##0}", watingNumber.adults)),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                T_DrawText(EPRINT_ALIGN.LEFT, " -  학생 : " + (string.Format("{0,5:#,##0}", watingNumber.students)),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                T_DrawText(EPRINT_ALIGN.LEFT, " -  유아 : " + (string.Format("{0,5:#,##0}", watingNumber.kids)),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });

                if (!string.IsNullOrEmpty(watingNumber.memo))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "메    모 : " + watingNumber.memo,
                                                           new PrintFontData()
                                                           {
                                                               FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                               FONT_BOLD = false
                                                           });
                }
                // Two single-space lines close the ticket, leaving blank space after the last
                // field.
                T_DrawText(EPRINT_ALIGN.LEFT, " ", new PrintFontData());
                T_DrawText(EPRINT_ALIGN.LEFT, " ", new PrintFontData());
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }

        /// <summary>
        /// Prints a staff-call slip: a heading, a rule, the request time, the table, a label line,
        /// and then the message in double width and height.
        /// </summary>
        public void PrintStaffCall(TStaffCall staffCall, string floor_name, string talbe_name)
        {
            try
            {
                if (staffCall == null) return;

                T_DrawText(EPRINT_ALIGN.CENTER, "[직원호출]",
                                                     new PrintFontData()
                                                     {
                                                         FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                         FONT_BOLD = true
                                                     });
                T_DrawLine(EDRAW_LINE_TYPE.DASH_1, null);
                T_DrawText(EPRINT_ALIGN.LEFT, "요청일시 : " + staffCall.callstaff_datetime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = false
                                                       });
                // The table line is chosen as follows. With no table name argument,
                // staffCall.floor_table_name is used. With a table name but no floor name, only
                // the table name is printed. With both, the line reads "floor - table".
                if (string.IsNullOrEmpty(talbe_name))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"테이블 : {staffCall.floor_table_name}",
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                }
                else if (string.IsNullOrEmpty(floor_name))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"테이블 : {talbe_name}",
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                }
                else
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"테이블 : {floor_name} - {talbe_name}",
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                }
                T_DrawText(EPRINT_ALIGN.LEFT, "요청내용 : \r\n",
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                // Each line of the message is indented by two spaces, because every LF is replaced
                // with LF plus two spaces. A null message leaves only the two-space indent, since
                // string concatenation treats null as empty.
                T_DrawText(EPRINT_ALIGN.LEFT, "  " + staffCall.message?.Replace("\n", "\n  "),
                                                       new PrintFontData()
                                                       {
                                                           FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT,
                                                           FONT_BOLD = true
                                                       });
                // Two single-space lines follow the message, as on the waiting ticket.
                T_DrawText(EPRINT_ALIGN.LEFT, " ", new PrintFontData());
                T_DrawText(EPRINT_ALIGN.LEFT, " ", new PrintFontData());
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }


        /// <summary>
        /// Hands the text to T_DrawBarcode unchanged. Any failure is shown as an error toast and
        /// then rethrown.
        /// </summary>
        public void PrintBarcode(string text)
        {
            try
            {
                T_DrawBarcode(text);
            }
            catch (System.Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);

                throw e;
            }
        }
    }
}
