/*
 * Draws the order-specific sections of a printed slip: order method, order time, contact number,
 * delivery address, the priced goods list with delivery fees and total, and a kitchen-style goods
 * list with change remarks and a serial number. Each method writes its lines in sequence through
 * T_DrawText and T_DrawLine, so the order in which a caller invokes them is the order on paper.
 * The shared m_ePrinterIndex field selects the printer settings and the kitchen filter location.
 * Goods come from the order, from a caller-supplied subset, or from order-goods history records.
 * Every item line is followed by its options or sub-menus and then its memo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.orderServer;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// Printer Manager Class
    /// </summary>
    public partial class PrinterMgr
    {
        #region Private Functions

        //EPRINT_OPTION_TYPE option 의 주문방법 항목 출력
        private void DrawItem_OrderMethod(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            PrintDeviceData printer = MELTETIX.ModooPos.App.common.Settings.getPrinterDataByIndex(m_ePrinterIndex);
            // 메이트커넥트 주문은 연동 주문 정보를 출력한다.
            if (OrderUtils.isMateConnectOrder(order))
            {
                DeliveryAppOrderPaper.OrderType orderType = OrderServerOrderManager.getOrderType(order.ORDER_TYPE);
                DeliveryAppOrderPaper.OrderTypeSub orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB);

                // For a mate-connect order, the lines come from linkedOrderInfo and the method
                // returns before the option-type switch, so the per-output labels below never
                // apply. The method line prints linkedOrderInfo.name but is gated on its order_no
                // being non-empty, while the store line depends on store_name alone.
                if (!string.IsNullOrEmpty(order.linkedOrderInfo.order_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문방법 : {0}", order.linkedOrderInfo.name), itemData.ITEM_FONT_DATA);
                }
                if (!string.IsNullOrEmpty(order.linkedOrderInfo.store_name))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문매장 : {0}", order.linkedOrderInfo.store_name), itemData.ITEM_FONT_DATA);
                }
                // Returning here also skips the ORDERED_STORE_NAME line that the delivery-app
                // branch below would otherwise print.
                return;
            }
            // Option types outside both case groups print no order-method line at all.
            switch (ePRINT_OPTION_TYPE)
            {
                case EPRINT_OPTION_TYPE.ON_KITCHEN:
                case EPRINT_OPTION_TYPE.ON_BAR:
                case EPRINT_OPTION_TYPE.ON_BOTTOM:
                    {

                        // ORDER_FROM is mapped to a numeric source code. Only sources accepted by
                        // OrderFrom.isDeliveryApp get a store line and their named source; every
                        // other order on these three outputs is labelled as a phone order.
                        int orderFrom = OrderFrom.getFrom(order.ORDER_FROM);
                        if (OrderFrom.isDeliveryApp(orderFrom))
                        {
                            string orderFromString = OrderFrom.getFromString(orderFrom);
                            string storeName = order == null ? null : order.ORDERED_STORE_NAME;
                            // The store line comes before the method line and is dropped when
                            // ORDERED_STORE_NAME is null or empty.
                            if (string.IsNullOrEmpty(storeName) == false)
                            {
                                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문매장 : {0}", storeName), itemData.ITEM_FONT_DATA);
                            }
                            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문 방법: {0:g}", orderFromString), itemData.ITEM_FONT_DATA);
                        }
                        else
                        {
                            T_DrawText(EPRINT_ALIGN.LEFT, string.Format($"주문 방법: 전화주문"), itemData.ITEM_FONT_DATA);
                        }
                    }
                    break;
                case EPRINT_OPTION_TYPE.ON_COUNTER:
                case EPRINT_OPTION_TYPE.ON_COOKING_COMPLETE:
                case EPRINT_OPTION_TYPE.ON_DELIVER:
                case EPRINT_OPTION_TYPE.ON_TAKEOUT:
                    {
                        // These four outputs always show the fixed in-store label, whatever
                        // ORDER_FROM holds.
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format($"주문 방법: 매장주문"), itemData.ITEM_FONT_DATA);
                    }
                    break;
            }
        }

        //EPRINT_OPTION_TYPE option 의 주문시간 항목 출력
        private void DrawItem_OrderTime(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            // The option type is not consulted, so every output prints the same line, with
            // ORDER_DATE formatted by the g specifier.
            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("주문시간: {0:g}", order.ORDER_DATE), itemData.ITEM_FONT_DATA);
        }

        //EPRINT_OPTION_TYPE option 의 고객 연락처 항목 출력
        private void DrawItem_Contact(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            PrintDeviceData printer = MELTETIX.ModooPos.App.common.Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData printOption = printer.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];
            bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
            // Masking can only turn on for mate-connect orders; for any other order
            // privacyProtection stays false and the number is shown.
            bool privacyProtection = isMateConnectOrder ? OrderUtils.isPrivacyProtection(order, 3) : false;

            // ORDER_TEL_NUM wins when present and CUSTOMER_TEL_NUM is the fallback; when both are
            // empty nothing is printed.
            string phoneNumber = string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.CUSTOMER_TEL_NUM : order.ORDER_TEL_NUM;
            if (string.IsNullOrEmpty(phoneNumber) == false)
            {
                bool encryptedPhoneNumber = StringUtils.isEncryptedPhoneNumber(phoneNumber);
                // The masked branch is checked first, so an encrypted number on a protected order
                // is still hidden and the validity note is not printed.
                if (privacyProtection)          // 안심번호 숨김
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format($"연락처: {"***-****-****"}"), itemData.ITEM_FONT_DATA);
                }
                else if (encryptedPhoneNumber)           // 안심번호 표시
                {
                    // An encrypted number gets a label prefix plus a second line saying it stays
                    // valid for at most two hours after the order is received.
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("연락처: (안심번호){0}", StringUtils.toPhoneNumFormat(phoneNumber)), itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format($"*안심번호는 주문접수 후 최대 2시간 유효*"), itemData.ITEM_FONT_DATA);
                }
                else
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("연락처: {0}", StringUtils.toPhoneNumFormat(phoneNumber)), itemData.ITEM_FONT_DATA);
                }
            }
        }

        //EPRINT_OPTION_TYPE option 의 배송지 항목 출력
        private void DrawItem_DeliveryAddress(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            // 픽업 주문은 주소를 출력하지 않는다
            if (string.Compare("T", order.ORDER_TYPE_SUB) == 0)
                return;

            PrintDeviceData printer = MELTETIX.ModooPos.App.common.Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData printOption = printer.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];

            // orderFrom is compared with 101 below to choose how the lot-based address is built.
            int orderFrom = OrderFrom.getFrom(order.ORDER_FROM);

            // 메이트커넥트 주문은 주소 숨김 여부를 확인한다
            bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
            // When protection is on, every address line below is replaced by seven asterisks; the
            // DISPLAY_ADDR line is never masked.
            bool privacyProtection = isMateConnectOrder ? OrderUtils.isPrivacyProtection(order, 3) : false;

            if (string.IsNullOrEmpty(order.DISPLAY_ADDR) == false)
            {
                // The delivery-course line prints before any address and does not depend on the
                // lot or road checks.
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("배달코스: {0}", order.DISPLAY_ADDR), itemData.ITEM_FONT_DATA);
            }

            // The lot-based line is gated on CUSTOMER_ADDRESS_2, not on the lot address itself. An
            // order with an empty CUSTOMER_ADDRESS_2 therefore prints no lot line, even if one
            // could be built.
            if (string.IsNullOrEmpty(order.CUSTOMER_ADDRESS_2) == false)
            {
                // string.Compare with ignoreCase false is case-sensitive. Only an upper-case R
                // together with source 101 takes the LAND_LOT_BASED_ADDRESS path; any other
                // combination uses the order's own type D text.
                if (orderFrom == 101 && string.Compare(order.ADDRESS_GUBUN, "R", false) == 0)
                {
                    string landLotBasedAddress = AddressUtils.makeFullAddress(order.LAND_LOT_BASED_ADDRESS);
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("지번 주소: {0}", (privacyProtection ? "*******" : landLotBasedAddress)), itemData.ITEM_FONT_DATA);
                }
                else
                {
                    string landLotBasedAddress2 = order.GetFullAddressTextByType("D", false);
                    // When the type D text is empty, a non-mate-connect order still prints the
                    // label with nothing after it, while a mate-connect order prints no lot line.
                    if (String.IsNullOrEmpty(landLotBasedAddress2))
                    {
                        if (isMateConnectOrder == false)
                        {
                            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("지번 주소: {0}", landLotBasedAddress2), itemData.ITEM_FONT_DATA);
                        }
                    }
                    else
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, string.Format("지번 주소: {0}", (privacyProtection ? "*******" : landLotBasedAddress2)), itemData.ITEM_FONT_DATA);
                    }

                }
            }
            // The road-name line has its own gate on ROAD_NAME_ADDRESS_2, so an order can print a
            // lot line, a road line, both or neither.
            if (string.IsNullOrEmpty(order.ROAD_NAME_ADDRESS_2) == false)
            {
                string roadNameBasedAddress = order.GetFullAddressTextByType("R", false);
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("도로명 주소: {0}", (privacyProtection ? "*******" : roadNameBasedAddress)), itemData.ITEM_FONT_DATA);
            }
        }

        //EPRINT_OPTION_TYPE option 의 상품 목록 항목 출력
        private void DrawItem_GoodsList(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            PrintDeviceData printer = MELTETIX.ModooPos.App.common.Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData printOption = printer.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];
            int orderFrom = OrderFrom.getFrom(order.ORDER_FROM);

            bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
            bool isShopOrder = OrderUtils.isShopOrder(order);


            bool isLimitedQuantityPrinter = false;
            bool isTotalAmount = false;

            // 주문기능 항목 출력
            T_DrawText(EPRINT_ALIGN.LEFT, $"상품명                 수량          금액 ", itemData.ITEM_FONT_DATA);

            // Separator lines take their font from a newly created PrintItemData, not from the
            // caller's itemData, so their style does not follow the item text.
            PrintItemData itemData2 = new PrintItemData();
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

            var indentLength = StringUtils.GetTextLength($"상품명");
            // A null OrderGoodsList skips only the item rows; the fee block, separators and total
            // still print.
            if (order.OrderGoodsList != null)
            {
                foreach (V2OrderGoods goods in order.OrderGoodsList)
                {
                    String goodsName = goods.NAME;

                    // The packing mark follows the order-level ORDER_PACKAGE_FLAG. With P, every
                    // row gets it unless the order is both mate-connect and a shop order.
                    if (order.ORDER_PACKAGE_FLAG == "P" && !(isMateConnectOrder && isShopOrder))
                    {
                        goodsName += " (*포장)";
                    }

                    // Rows have three columns: the name padded to 24, the quantity right-aligned
                    // in 6 and the price right-aligned in 11, ending at column 41 when the name
                    // fits.
                    int nameLeftMargin = 24;
                    int nameRightMargin = 6;
                    int priceRightMargin = 11;
                    int paddingRightSize = 0;
                    string nextlineGoodsName = null;
                    // The padding loop below treats paddingRightSize as the width the returned
                    // name already occupies, and nextlineGoodsName is appended as text for the
                    // following line or lines.
                    string name = CPrinterStaticFunction.getStringByByte(goodsName, nameLeftMargin, out paddingRightSize, out nextlineGoodsName);
                    // 출력 양식에 맞게 정렬
                    string quantity = (orderFrom == 101 && goods.QUANTITY == 1 && OrderUtils.isDeliveryFeeMenu(goods.NAME)) ? "      " : goods.QUANTITY.ToString("#,##0");
                    string price = isTotalAmount ? goods.DISCOUNTED_TOTAL_AMOUNT.ToString("#,##0") : goods.DISCOUNTED_AMOUNT.ToString("#,##0");
                    string body = name;

                    // Worked example: with paddingRightSize 10, 14 spaces follow the name. A
                    // quantity of 2 then gets 5 spaces, and a price of 12,000 (6 characters) gets
                    // 5 spaces, so the row ends at column 41.
                    for (int i = paddingRightSize; i < nameLeftMargin; i++)
                        body += " ";

                    for (int i = quantity.Length; i < nameRightMargin; i++)
                        body += " ";

                    body += quantity;

                    // When a formatted value is already as wide as its column, its loop adds no
                    // spaces, so a price of 11 or more characters sits directly against the
                    // quantity.
                    for (int i = price.Length; i < priceRightMargin; ++i)
                        body += " ";
                    body += price;

                    if (!string.IsNullOrEmpty(nextlineGoodsName))
                    {
                        // Line breaks in the overflow are normalised to CRLF. CRLF is first folded
                        // to LF so that it does not become CR CR LF; for example, a\r\nb\nc
                        // becomes a\r\nb\r\nc.
                        body += "\r\n" + (nextlineGoodsName.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                    }

                    // 주문기능 항목 출력
                    T_DrawText(EPRINT_ALIGN.LEFT, body, itemData.ITEM_FONT_DATA);

                    // Structured options take priority; SUB_MENU_NOTE is split and printed only
                    // when the item has no options.
                    if (goods.options != null && goods.options.Count > 0)
                    {
                        // Each item waits 100 ms before its sub-menu lines, so a 20-item order
                        // adds at least two seconds to this method.
                        Thread.Sleep(100);

                        //for ordergoodsOptionhistory
                        printSubMenus2(itemData,
                            goods,
                            isLimitedQuantityPrinter,
                            isTotalAmount,
                            " + ",
                            nameLeftMargin,
                            nameRightMargin,
                            priceRightMargin

                        );
                    }
                    else
                    {
                        // 해당 서브메뉴를 각 줄에 출력해줌
                        string[] subMenus = getSubMenus(goods.SUB_MENU_NOTE);

                        Thread.Sleep(100);

                        printSubMenus(itemData, subMenus);
                    }

                    // The memo comes last for each item, after its options or sub-menus.
                    PrintOrderGoodsMemo(itemData, goods,true);

                }
            }

            // 배달주문이고 상품에서 계산된 배달료를 포함한 기본배달료 + 추가배달료가 있다면 출력해준다.
            if (OrderUtils.isPureDeliveryOrder(order))
            {
                // The fee block appears only for orders that isPureDeliveryOrder accepts and only
                // when getTotalDeliveryFee returns a value; otherwise no extra separator is drawn.
                int? totalDeliveryFee = OrderUtils.getTotalDeliveryFee(order);
                if (totalDeliveryFee.HasValue)
                {
                    int feeIndentLength = 28;
                    int totalDeliveryFeeValue = totalDeliveryFee.Value;
                    int baseDeliveryFee = OrderUtils.getBaselDeliveryFee(order, 0);
                    int extraDeliveryFee = OrderUtils.getExtraDeliveryFee(order, 0);

                    // 출력 구분 항목
                    T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

                    // The base fee prints only when it differs from the total, the extra fee only
                    // when positive, and the total always. Base 3,000 with total 3,000 and no
                    // extra prints only the total; base 3,000, extra 1,000 and total 4,000 prints
                    // all three.
                    if (baseDeliveryFee != totalDeliveryFeeValue)
                    {
                        // PadLeft(28) right-aligns the formatted amount within 28 characters after
                        // the label.
                        T_DrawText(EPRINT_ALIGN.LEFT, "기본배달료 : " + baseDeliveryFee.ToString("#,##0").PadLeft(feeIndentLength), itemData.ITEM_FONT_DATA);
                    }

                    if (extraDeliveryFee > 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, "추가배달료 : " + extraDeliveryFee.ToString("#,##0").PadLeft(feeIndentLength), itemData.ITEM_FONT_DATA);
                    }
                    T_DrawText(EPRINT_ALIGN.LEFT, "총  배달료 : " + totalDeliveryFeeValue.ToString("#,##0").PadLeft(feeIndentLength), itemData.ITEM_FONT_DATA);
                }
            }

            // 출력 구분 항목
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

            // The total line uses order.AMOUNT as stored; the goods rows above are not summed.
            int amount = order.AMOUNT;
            int discountAmount = order.DISCOUNT_AMOUNT;
            int payment = order.PAYMENT;
            string orderCancelMsg = "";
            // Status C negates the amount and appends the cancel label, so 15000 prints as
            // -15,000원(주문 취소).
            if (order.ORDER_STATUS == "C")
            {
                amount *= -1;
                discountAmount *= -1;
                payment *= -1;
                orderCancelMsg = "(주문 취소)";
            }
            T_DrawText(EPRINT_ALIGN.LEFT, "합계 금액 : " + amount.ToString("#,##0") + "원" + orderCancelMsg, itemData.ITEM_FONT_DATA);
        }

        //EPRINT_OPTION_TYPE option 의 상품 목록 항목 출력
        private void DrawItem_GoodsList(ref QUADARIO.CydeNia.App.Model.Order order, List<V2OrderGoods> orderGoods, bool partial, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            PrintDeviceData printer = MELTETIX.ModooPos.App.common.Settings.getPrinterDataByIndex(m_ePrinterIndex);
            PrintOptionData printOption = printer.PRINT_OPTION_LIST[(int)ePRINT_OPTION_TYPE];
            int orderFrom = OrderFrom.getFrom(order.ORDER_FROM);
            bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
            bool isShopOrder = OrderUtils.isShopOrder(order);

            bool isLimitedQuantityPrinter = false;
            bool isTotalAmount = false;

            // 주문기능 항목 출력
            T_DrawText(EPRINT_ALIGN.LEFT, $"상품명                 수량          금액 ", itemData.ITEM_FONT_DATA);

            PrintItemData itemData2 = new PrintItemData();
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

            var indentLength = StringUtils.GetTextLength($"상품명");

            // orderGoods replaces order.OrderGoodsList as the row source. A null or empty list
            // skips the rows but keeps the fee block and the total.
            int totalFeeCountIgnoreGoods = (orderGoods?.Count ?? 0);
            if (totalFeeCountIgnoreGoods > 0)
            {
                foreach (V2OrderGoods goodsHistory in orderGoods)
                {
                    String goodsName = goodsHistory.NAME;

                    if (order.ORDER_PACKAGE_FLAG == "P" && !(isMateConnectOrder && isShopOrder))
                    {
                        goodsName += " (*포장)";
                    }

                    // The columns use the same 24/6/11 layout as the whole-order overload, so both
                    // render identical rows for the same goods.
                    int nameLeftMargin = 24;
                    int nameRightMargin = 6;
                    int priceRightMargin = 11;
                    int paddingRightSize = 0;
                    string nextlineGoodsName = null;
                    string name = CPrinterStaticFunction.getStringByByte(goodsName, nameLeftMargin, out paddingRightSize, out nextlineGoodsName);
                    // 출력 양식에 맞게 정렬
                    string quantity = (orderFrom == 101 && goodsHistory.QUANTITY == 1 && OrderUtils.isDeliveryFeeMenu(goodsHistory.NAME)) ? "      " : goodsHistory.QUANTITY.ToString("#,##0");
                    string price = isTotalAmount ? goodsHistory.DISCOUNTED_TOTAL_AMOUNT.ToString("#,##0") : goodsHistory.DISCOUNTED_AMOUNT.ToString("#,##0");
                    string body = name;
                    for (int i = paddingRightSize; i < nameLeftMargin; i++)
                        body += " ";
                    for (int i = quantity.Length; i < nameRightMargin; i++)
                        body += " ";

                    body += quantity;
                    for (int i = price.Length; i < priceRightMargin; ++i)
                        body += " ";
                    body += price;

                    if (!string.IsNullOrEmpty(nextlineGoodsName))
                    {
                        body += "\r\n" + (nextlineGoodsName.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                    }

                    // 주문기능 항목 출력
                    T_DrawText(EPRINT_ALIGN.LEFT, body, itemData.ITEM_FONT_DATA);

                    // As in the whole-order overload, options win over SUB_MENU_NOTE, and a 100 ms
                    // pause precedes the sub-menu lines.
                    if (goodsHistory.options != null && goodsHistory.options.Count > 0)
                    {
                        Thread.Sleep(100);

                        //for ordergoodsOptionhistory
                        printSubMenus2(itemData,
                            goodsHistory,
                            isLimitedQuantityPrinter,
                            isTotalAmount,
                            " + ",
                            nameLeftMargin,
                            nameRightMargin,
                            priceRightMargin

                        );
                    }
                    else
                    {
                        // 해당 서브메뉴를 각 줄에 출력해줌
                        string[] subMenus = getSubMenus(goodsHistory.SUB_MENU_NOTE);
                        Thread.Sleep(100);

                        printSubMenus(itemData, subMenus);
                    }

                    PrintOrderGoodsMemo(itemData, goodsHistory, true);
                }
            }

            // 배달주문이고 상품에서 계산된 배달료를 포함한 기본배달료 + 추가배달료가 있다면 출력해준다.
            if (OrderUtils.isPureDeliveryOrder(order))
            {
                // The delivery-fee block is computed from the whole order, even when only a subset
                // of goods is printed.
                int? totalDeliveryFee = OrderUtils.getTotalDeliveryFee(order);
                if (totalDeliveryFee.HasValue)
                {
                    int feeIndentLength = 28;
                    int totalDeliveryFeeValue = totalDeliveryFee.Value;
                    int baseDeliveryFee = OrderUtils.getBaselDeliveryFee(order, 0);
                    int extraDeliveryFee = OrderUtils.getExtraDeliveryFee(order, 0);

                    // 출력 구분 항목
                    T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

                    if (baseDeliveryFee != totalDeliveryFeeValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, "기본배달료 : " + baseDeliveryFee.ToString("#,##0").PadLeft(feeIndentLength), itemData.ITEM_FONT_DATA);
                    }

                    if (extraDeliveryFee > 0)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, "추가배달료 : " + extraDeliveryFee.ToString("#,##0").PadLeft(feeIndentLength), itemData.ITEM_FONT_DATA);
                    }
                    T_DrawText(EPRINT_ALIGN.LEFT, "총  배달료 : " + totalDeliveryFeeValue.ToString("#,##0").PadLeft(feeIndentLength), itemData.ITEM_FONT_DATA);
                }
            }

            // 출력 구분 항목
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

            // When partial is set and the list is non-empty, the total is the sum of TOTAL_AMOUNT
            // over the given goods; for example, 8,000 and 2,000 give 10,000. Otherwise
            // order.AMOUNT is used.
            int amount = totalFeeCountIgnoreGoods > 0 & partial ? orderGoods.Sum(o => o.TOTAL_AMOUNT) : order.AMOUNT;
            int discountAmount = order.DISCOUNT_AMOUNT;
            int payment = order.PAYMENT;
            string orderCancelMsg = "";
            // Cancellation negates whichever total was chosen, including a partial sum.
            if (order.ORDER_STATUS == "C")
            {
                amount *= -1;
                discountAmount *= -1;
                payment *= -1;
                orderCancelMsg = "(주문 취소)";
            }
            T_DrawText(EPRINT_ALIGN.LEFT, "합계 금액 : " + amount.ToString("#,##0") + "원" + orderCancelMsg, itemData.ITEM_FONT_DATA);
        }

        //EPRINT_OPTION_TYPE option 의 상품 목록 항목 출력
        private void DrawItem_GoodsList_Order(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData, CODHList ODHList, bool filterGoods)
        {
            // A null order, an empty GlobalValue.Goods catalogue or a filter result with no goods
            // ends the method before the header, so nothing at all is printed.
            if (order == null)
            {
                return;
            }

            // 주방주문 출력물에서 품절처리한 품목은 프린트에서 제외한다
            int printerLocation = (int)m_ePrinterIndex + 1;
            // The data-access object is used only in the history branch, to load option history
            // for each record.
            var dao = new DaoBaseCRM();
            var goods = GlobalValue.Goods;
            // GoodsUtils.filterPrintOrderGoods below receives this catalogue and printerLocation,
            // which is the printer index plus one (index 0 gives 1).
            if ((goods?.Count ?? 0) < 1)
            {
                return;
            }

            // 메뉴 주방이름과 업무형태(출력물)를 이용해 품절처리한 품목 제거
            var filterOrder = filterGoods ? GoodsUtils.filterPrintOrderGoods(order, goods, printerLocation) : order;
            // With filterGoods false the order itself is checked, so an order without goods still
            // prints nothing.
            if ((filterOrder?.OrderGoodsList?.Count ?? 0) < 1)
                return;

            bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
            bool isShopOrder = OrderUtils.isShopOrder(order);

            // 주문기능 항목 출력
            T_DrawText(EPRINT_ALIGN.LEFT, $"상품명                          수량  비고", itemData.ITEM_FONT_DATA);

            PrintItemData itemData2 = new PrintItemData();
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

            // A null ODHList prints every filtered item. Otherwise the rows come from the history
            // list, and filterOrder only serves the emptiness check above and the serial number
            // below.
            if (ODHList == null)
            {
                // 전체 상품을 출력한다.
                if (goods != null && filterOrder.OrderGoodsList != null)
                {
                    foreach (V2OrderGoods goodsHistory in filterOrder.OrderGoodsList)
                    {
                        if (goodsHistory != null)
                        {
                            String goodsName = goodsHistory.NAME;

                            // Here the packing mark is per item, taken from the item's own
                            // ORDER_TYPE_SUB of T rather than from the order's package flag.
                            if (goodsHistory.ORDER_TYPE_SUB == "T" && !(isMateConnectOrder && isShopOrder))
                            {
                                goodsName += " (*포장)";
                            }

                            // Kitchen rows have no price: the name is padded to 30 and the
                            // quantity right-aligned in 6, ending at column 36 when the name fits.
                            // For example, paddingRightSize 12 gives 18 spaces, then a quantity of
                            // 3 gets 5 spaces.
                            int nameLeftMargin = 30;
                            int nameRightMargin = 6;
                            int paddingRightSize = 0;
                            string nextlineGoodsName = null;
                            string name = CPrinterStaticFunction.getStringByByte(goodsName, nameLeftMargin, out paddingRightSize, out nextlineGoodsName);

                            // 출력 양식에 맞게 정렬
                            string quantity = goodsHistory.QUANTITY.ToString("#,##0");

                            string body = name;
                            for (int i = paddingRightSize; i < nameLeftMargin; i++)
                                body += " ";
                            for (int i = quantity.Length; i < nameRightMargin; i++)
                                body += " ";
                            body += quantity;
                            if (!string.IsNullOrEmpty(nextlineGoodsName))
                            {
                                body += "\r\n" + (nextlineGoodsName.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                            }
                            // 주문기능 항목 출력
                            T_DrawText(EPRINT_ALIGN.LEFT, body, itemData.ITEM_FONT_DATA);

                            // Options are printed with a trailing width argument of 6 and without
                            // the 100 ms pause used in the priced lists.
                            if (goodsHistory.options != null && goodsHistory.options.Count > 0)
                            {
                                //for ordergoodsOptionhistory
                                printSubMenusOrderInformation2(
                                    itemData,
                                    goodsHistory.options,
                                    " + ",
                                    nameLeftMargin,
                                    nameRightMargin,
                                    6
                                    );
                            }
                            else
                            {
                                // 해당 서브메뉴를 각 줄에 출력해줌
                                string[] subMenus = getSubMenus(goodsHistory.SUB_MENU_NOTE);
                                printSubMenus(itemData, subMenus);
                            }
                            PrintOrderGoodsMemo(itemData, goodsHistory, true);
                        }
                    }
                }
            }
            else
            {
                // 주문상품히스토리 리스트를 출력한다.
                for (int i = ODHList.m_ListV2.Count - 1; i >= 0; i--)
                {
                    V2OrderGoodsHistory orderGoodsHistory = ODHList.m_ListV2.ElementAtOrDefault<V2OrderGoodsHistory>(i);

                    if (orderGoodsHistory != null)
                    {
                        // Options are loaded for each record by ORDER_NO, MODIFY_NO and
                        // ORDER_ITEM_ID, then filtered for this printer together with the record.
                        var options = dao?.V2SelectOrderGoodsOptionHistory(orderGoodsHistory.ORDER_NO, orderGoodsHistory.MODIFY_NO, orderGoodsHistory.ORDER_ITEM_ID)?.ToList();
                        List<V2OrderGoodsOptionHistory> filteredOptions;
                        var filteredList = GoodsUtils.filterPrintOrderGoodsHistory(orderGoodsHistory, options, GlobalValue.Goods, printerLocation, out filteredOptions);

                        // A null result from the history filter skips the record entirely;
                        // filteredOptions is what later reaches the option printer.
                        if (filteredList != null)
                        {
                            String goodsName = orderGoodsHistory.NAME;

                            if (orderGoodsHistory.ORDER_TYPE_SUB == "T" && !(isMateConnectOrder && isShopOrder))
                            {
                                goodsName += " (*포장)";
                            }

                            int nameLeftMargin = 30;
                            int nameRightMargin = 6;
                            int paddingRightSize = 0;
                            string nextlineGoodsName = null;
                            string name = CPrinterStaticFunction.getStringByByte(goodsName, nameLeftMargin, out paddingRightSize, out nextlineGoodsName);

                            // 출력 양식에 맞게 정렬
                            string quantity = orderGoodsHistory.QUANTITY.ToString("#,##0");

                            string body = name;
                            for (int a = paddingRightSize; a < nameLeftMargin; a++)
                                body += " ";
                            for (int c = quantity.Length; c < nameRightMargin; c++)
                                body += " ";
                            body += quantity;
                            // The remark column is filled only when the list's modify number is
                            // not 1. Quantity 0 marks a change, a negative quantity a cancellation
                            // and a positive one an addition; for example, -2 prints -2, two
                            // spaces and the cancel word.
                            if (ODHList.m_iModifyNo != 1)
                            {
                                if (orderGoodsHistory.QUANTITY == 0)
                                {
                                    body += "  변경";
                                }
                                else if (orderGoodsHistory.QUANTITY < 0)
                                {
                                    body += "  취소";
                                }
                                else
                                {
                                    body += "  추가";
                                }
                            }

                            if (!string.IsNullOrEmpty(nextlineGoodsName))
                            {
                                body += "\r\n" + (nextlineGoodsName.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                            }

                            // 주문기능 항목 출력
                            T_DrawText(EPRINT_ALIGN.LEFT, body, itemData.ITEM_FONT_DATA);

                            // 주방프린터 내역변경시 하위메뉴 출력
                            printSubMenusOrderInformation2(
                                itemData,
                                ODHList.m_iModifyNo,
                                orderGoodsHistory,
                                filteredOptions,
                                " + ",
                                nameLeftMargin,
                                nameRightMargin,
                                6
                                );

                            // History rows always go through the option printer with the modify
                            // number, and the memo is passed as the ORDER_GOODS_MEMO string rather
                            // than the goods object.
                            PrintOrderGoodsMemo(itemData, orderGoodsHistory.ORDER_GOODS_MEMO, true);
                        }
                    }
                }
            }


            // 주문번호 끝 4자리를 일련번호로 출력
            if (filterOrder.ORDER_NO.Length > 4)
            {
                // The serial needs an order number longer than four characters whose last four
                // characters parse as an int. For example, a number ending in 0042 yields seq 42.
                int seq;
                if (int.TryParse(filterOrder.ORDER_NO.Substring(filterOrder.ORDER_NO.Length - 4), out seq))
                {
                    // An empty text line separates the goods from the serial.
                    T_DrawText(EPRINT_ALIGN.LEFT, $"", itemData.ITEM_FONT_DATA);
                    // {seq,4} pads with spaces, not zeros, so 42 appears as two spaces and 42, and
                    // the whole label is right-aligned in 38 columns.
                    T_DrawText(EPRINT_ALIGN.LEFT, $"{string.Format("{0,38}", $"일련번호: {seq,4}")}", itemData.ITEM_FONT_DATA);
                }
            }
        }

        //상품 목록 항목 출력
        private void DrawItem_GoodsList_Order(ref QUADARIO.CydeNia.App.Model.Order order, List<V2OrderGoods> orderGoods, bool partial, PrintItemData itemData, CODHList odhList, bool filterGoods)
        {
            // Nothing is printed when the given goods list or the GlobalValue.Goods catalogue is
            // empty.
            if ((orderGoods?.Count ?? 0) < 1)
            {
                return;
            }
            var goods = GlobalValue.Goods;
            if ((goods?.Count ?? 0) < 1)
            {
                return;
            }

            // 주방주문 출력물에서 품절처리한 품목은 프린트에서 제외한다
            int printerLocation = (int)m_ePrinterIndex + 1;
            // As in the other overload, the printer location is the index plus one and the
            // data-access object serves only the history branch.
            var dao = new DaoBaseCRM();

            // 메뉴 주방이름과 업무형태(출력물)를 이용해 품절처리한 품목 제거
            var filterOrderGoodsList = filterGoods ? GoodsUtils.filterPrintOrderGoods(orderGoods, goods, printerLocation) : orderGoods;

            // This overload uses the list form of filterPrintOrderGoods; with filterGoods false,
            // the caller's list is printed as given.
            if ((filterOrderGoodsList?.Count ?? 0) < 1)
                return;

            bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
            bool isShopOrder = OrderUtils.isShopOrder(order);

            // 주문기능 항목 출력
            T_DrawText(EPRINT_ALIGN.LEFT, $"상품명                          수량  비고", itemData.ITEM_FONT_DATA);

            PrintItemData itemData2 = new PrintItemData();
            T_DrawLine(EDRAW_LINE_TYPE.DASH_0, itemData2.ITEM_FONT_DATA);

            // A null odhList prints the filtered subset. Otherwise the history list is printed,
            // and the subset only decides whether anything prints.
            if (odhList == null)
            {
                // 전체 상품을 출력한다.
                if (goods != null && filterOrderGoodsList != null)
                {
                    foreach (V2OrderGoods goods1 in filterOrderGoodsList)
                    {
                        if (goods1 != null)
                        {
                            String goodsName = goods1.NAME;

                            // The packing mark is per item, from the item's ORDER_TYPE_SUB of T,
                            // and is suppressed for mate-connect shop orders.
                            if (goods1.ORDER_TYPE_SUB == "T" && !(isMateConnectOrder && isShopOrder))
                            {
                                goodsName += " (*포장)";
                            }

                            // The layout is the same 30/6 kitchen row as the other overload, with
                            // no price column.
                            int nameLeftMargin = 30;
                            int nameRightMargin = 6;
                            int paddingRightSize = 0;
                            string nextlineGoodsName = null;
                            string name = CPrinterStaticFunction.getStringByByte(goodsName, nameLeftMargin, out paddingRightSize, out nextlineGoodsName);

                            // 출력 양식에 맞게 정렬
                            string quantity = goods1.QUANTITY.ToString("#,##0");

                            string body = name;
                            for (int a = paddingRightSize; a < nameLeftMargin; a++)
                                body += " ";
                            for (int c = quantity.Length; c < nameRightMargin; c++)
                                body += " ";
                            body += quantity;

                            if (!string.IsNullOrEmpty(nextlineGoodsName))
                            {
                                body += "\r\n" + (nextlineGoodsName.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                            }
                            // 주문기능 항목 출력
                            T_DrawText(EPRINT_ALIGN.LEFT, body, itemData.ITEM_FONT_DATA);

                            if (goods1.options != null && goods1.options.Count > 0)
                            {
                                //for ordergoodsOptionhistory
                                printSubMenusOrderInformation2(
                                    itemData,
                                    goods1.options,
                                    " + ",
                                    nameLeftMargin,
                                    nameRightMargin,
                                    6
                                );
                            }
                            else
                            {
                                // 해당 서브메뉴를 각 줄에 출력해줌
                                string[] subMenus = getSubMenus(goods1.SUB_MENU_NOTE);
                                printSubMenus(itemData, subMenus);
                            }
                            PrintOrderGoodsMemo(itemData, goods1, true);
                        }
                    }
                }
            }
            else
            {
                // 주문상품히스토리 리스트를 출력한다.
                for (int i = odhList.m_ListV2.Count - 1; i >= 0; i--)
                {
                    V2OrderGoodsHistory orderGoodsHistory = odhList.m_ListV2.ElementAtOrDefault<V2OrderGoodsHistory>(i);
                    if (orderGoodsHistory != null)
                    {
                        var options = dao?.V2SelectOrderGoodsOptionHistory(orderGoodsHistory.ORDER_NO, orderGoodsHistory.MODIFY_NO, orderGoodsHistory.ORDER_ITEM_ID)?.ToList();
                        List<V2OrderGoodsOptionHistory> filteredOptions;
                        var filteredList = GoodsUtils.filterPrintOrderGoodsHistory(orderGoodsHistory, options, GlobalValue.Goods, printerLocation, out filteredOptions);

                        // Records rejected by the history filter are skipped, and only their
                        // filtered options are printed.
                        if (filteredList != null)
                        {
                            String goodsName = orderGoodsHistory.NAME;

                            if (orderGoodsHistory.ORDER_TYPE_SUB == "T" && !(isMateConnectOrder && isShopOrder))
                            {
                                goodsName += " (*포장)";
                            }

                            int nameLeftMargin = 30;
                            int nameRightMargin = 6;
                            int paddingRightSize = 0;
                            string nextlineGoodsName = null;
                            string name = CPrinterStaticFunction.getStringByByte(goodsName, nameLeftMargin, out paddingRightSize, out nextlineGoodsName);

                            // 출력 양식에 맞게 정렬
                            string quantity = orderGoodsHistory.QUANTITY.ToString("#,##0");

                            string body = name;
                            for (int a = paddingRightSize; a < nameLeftMargin; a++)
                                body += " ";
                            for (int c = quantity.Length; c < nameRightMargin; c++)
                                body += " ";
                            body += quantity;
                            // Remarks appear only when the modify number is not 1: 0 gives the
                            // change word, negative the cancel word and positive the add word.
                            if (odhList.m_iModifyNo != 1)
                            {
                                if (orderGoodsHistory.QUANTITY == 0)
                                {
                                    body += "  변경";
                                }
                                else if (orderGoodsHistory.QUANTITY < 0)
                                {
                                    body += "  취소";
                                }
                                else
                                {
                                    body += "  추가";
                                }
                            }

                            if (!string.IsNullOrEmpty(nextlineGoodsName))
                            {
                                body += "\r\n" + (nextlineGoodsName.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                            }
                            // 주문기능 항목 출력
                            T_DrawText(EPRINT_ALIGN.LEFT, body, itemData.ITEM_FONT_DATA);

                            // 주방프린터 내역변경시 하위메뉴 출력
                            printSubMenusOrderInformation2(
                                itemData,
                                odhList.m_iModifyNo,
                                orderGoodsHistory,
                                filteredOptions,
                                " + ",
                                nameLeftMargin,
                                nameRightMargin,
                                6
                            );

                            // The memo is taken from the history record's ORDER_GOODS_MEMO string.
                            PrintOrderGoodsMemo(itemData, orderGoodsHistory.ORDER_GOODS_MEMO, true);
                        }
                    }
                }
            }

            // 주문번호 끝 4자리를 일련번호로 출력
            if (order.ORDER_NO.Length > 4)
            {
                // The serial here comes from order.ORDER_NO under the same rule: more than four
                // characters with the last four parsed, so a number ending in 1234 prints 1234.
                int seq;
                if (int.TryParse(order.ORDER_NO.Substring(order.ORDER_NO.Length - 4), out seq))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"", itemData.ITEM_FONT_DATA);
                    T_DrawText(EPRINT_ALIGN.LEFT, $"{string.Format("{0,38}", $"일련번호: {seq,4}")}", itemData.ITEM_FONT_DATA);
                }
            }
        }
        #endregion
    }
}
