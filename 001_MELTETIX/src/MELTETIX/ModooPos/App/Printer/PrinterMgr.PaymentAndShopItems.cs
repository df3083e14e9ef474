/*
 * Prints the payment, memo, footer, shop, table, origin, app order number and option-row parts of
 * an order slip, mostly as left-aligned lines through T_DrawText in the item's font. Every
 * DrawItem_ method takes at least the order, the print option type and the item data. Each one
 * picks its lines from order fields, GlobalValue labels, shop info or settings. The payment
 * methods read payment splits and details through a new DaoBaseCRM and first decide whether the
 * slip reads as an approval or a cancellation. They then print amounts, signed to match, before
 * handing off to PrintPaymentRECEIPT_PAYMENT. printSubMenus2 lays out option rows in fixed-width
 * name, count and amount columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;

using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;

using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.Printer
{
    public partial class PrinterMgr
    {

        /// <summary>
        /// Prints the payment-method line. With a negative split number (the default) it describes
        /// the whole order. With a split number it describes that one payment split, shown as an
        /// approval or a cancellation according to bApprovalReceipt.
        /// </summary>
        private void DrawItem_PaymentMethod(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE,
            PrintItemData itemData, int iPaymentSplit_SplitNo = -1, bool bApprovalReceipt = true)
        {
            if (iPaymentSplit_SplitNo < 0)
            {
                // An empty display name means nothing is printed for the whole-order case.
                string strPMethodDisp = MELTETIX.ModooPos.App.common.OrderUtils.getOrderPaymentMethodDisplayName(order);

                if (strPMethodDisp != "")
                {
                    string strPaymentSub = "";
                    // Both composite labels show the cash and card parts, e.g. MPAIDCASH 10000 and
                    // MPAIDCARD 5500 give "현금10,000원,카드5,500원".
                    if (strPMethodDisp == "복합" || strPMethodDisp == "복합결제")
                    {
                        strPaymentSub = string.Format("현금{0}원,카드{1}원", order.MPAIDCASH.ToString("#,##0"), order.MPAIDCARD.ToString("#,##0"));
                        T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법: " + strPaymentSub, itemData.ITEM_FONT_DATA);
                    }
                    else
                    {
                        // Only the prepaid method looks up a company name. If that lookup returns
                        // an empty string, the line falls through to the ORDER_FROM form below.
                        if (strPMethodDisp == "선결제")
                        {
                            strPaymentSub = CPrinterStaticFunction.GetPrepaidCompany(order);
                        }

                        if (strPaymentSub != "")
                        {
                            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("결제 방법: {0}({1})", strPMethodDisp, strPaymentSub), itemData.ITEM_FONT_DATA);
                        }
                        else
                        {
                            // The order source is appended in parentheses only when set, so
                            // otherwise the line carries just the display name.
                            strPaymentSub = string.IsNullOrEmpty(order.ORDER_FROM) ? string.Empty : "(" + order.ORDER_FROM + ")";
                            T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법: " + strPMethodDisp + strPaymentSub, itemData.ITEM_FONT_DATA);
                        }
                    }
                }
            }
            else
            {
                MELTETIX.ModooPos.App.db.DaoBaseCRM commonDao = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
                if (commonDao == null)
                {
                    return;
                }

                // The split is looked up by order number and split number. When none is found, the
                // method prints nothing.
                QUADARIO.CydeNia.App.Model.PaymentSplit ps = commonDao.SelectPaymentSplit_BySplitNo(order.ORDER_NO, iPaymentSplit_SplitNo);
                if (ps == null)
                {
                    return;
                }

                string strPaymentNameKOR = CPrinterStaticFunction.Get_CPaymentSplit_PaymentType_String(ps.SPLIT_PAYMENT_TYPE);
                string strPaymentAmount = ps.AMOUNT.ToString("#,##0");

                // An approval prints the formatted amount and then the type name. A cancellation
                // prefixes a minus sign and appends the cancel label in parentheses.
                if (bApprovalReceipt == true)
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "결제 방법 : " + strPaymentAmount + "원 " + strPaymentNameKOR, itemData.ITEM_FONT_DATA);
                }
                else
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, string.Format("결제 방법 : -{0}원 {1}({2})", strPaymentAmount, strPaymentNameKOR,
                        QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL), itemData.ITEM_FONT_DATA);
                }
            }
        }



        /// <summary>
        /// Orders matched by isBmagentOrder or isMateConnectOrder use separate store and rider memo
        /// fields, each printed only when non-empty. Every other order always gets one general memo
        /// line.
        /// </summary>
        private void DrawItem_Memo(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            if (OrderUtils.isBmagentOrder(order) || OrderUtils.isMateConnectOrder(order))
            {
                if (!string.IsNullOrEmpty(order.ORDER_MEMO_STORE))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "매장메모: " + (order.ORDER_MEMO_STORE ?? string.Empty), itemData.ITEM_FONT_DATA);
                }

                // The rider memo is shown only for orders that isPureDeliveryOrder accepts.
                if (OrderUtils.isPureDeliveryOrder(order) && !string.IsNullOrEmpty(order.ORDER_MEMO_RIDER))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "배달메모: " + order.ORDER_MEMO_RIDER, itemData.ITEM_FONT_DATA);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(order.ORDER_MEMO))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, "메모: " + order.ORDER_MEMO, itemData.ITEM_FONT_DATA);
                }
                else
                {
                    // The label is printed with no text, so these orders always carry a memo line
                    // even when ORDER_MEMO is null or empty.
                    T_DrawText(EPRINT_ALIGN.LEFT, "메모: ", itemData.ITEM_FONT_DATA);
                }
            }
        }

        /// <summary>
        /// Prints the configured footer text, or nothing when GlobalValue.FooterLabeling is null or
        /// empty.
        /// </summary>
        private void DrawItem_Footer(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            if (!string.IsNullOrEmpty(GlobalValue.FooterLabeling))
            {
                T_DrawText(EPRINT_ALIGN.LEFT, GlobalValue.FooterLabeling, itemData.ITEM_FONT_DATA);
            }
        }

        /// <summary>
        /// Prints five shop lines in fixed order: name, representative, business number, phone and
        /// address, all read through Program.GetMyInfoString. The representative line takes its
        /// label from the print settings rather than a fixed string.
        /// </summary>
        private void DrawItem_ShopInfo(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            T_DrawText(EPRINT_ALIGN.LEFT, "상호: " + Program.GetMyInfoString(EMyInfoType.COMP_NAME), itemData.ITEM_FONT_DATA);
            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("{0}: {1}", App.common.Settings.Data.Print.REPRESENTATIVE, Program.GetMyInfoString(EMyInfoType.REPRESENTATIVE)), itemData.ITEM_FONT_DATA);
            T_DrawText(EPRINT_ALIGN.LEFT, string.Format("사업자No: {0}", Program.GetMyInfoString(EMyInfoType.COMP_REG_NUM)), itemData.ITEM_FONT_DATA);

            string strText = "";
            // Phone formatting runs only on a non-empty value. An empty number still prints the
            // label alone.
            if (Program.GetMyInfoString(EMyInfoType.PHONE1) != "")
            {
                strText = string.Format("전화: {0}", Program.GetMyInfoString(EMyInfoType.PHONE1).toPhoneNumFormat());
            }
            else
            {
                strText = string.Format("전화: {0}", string.Empty);
            }
            T_DrawText(EPRINT_ALIGN.LEFT, strText, itemData.ITEM_FONT_DATA);

            // The two address parts are joined with one space, so two empty parts still leave the
            // label followed by a space.
            strText = string.Format("주소: {0}", Program.GetMyInfoString(EMyInfoType.ADDRESS1) + " " + Program.GetMyInfoString(EMyInfoType.ADDRESS2));
            T_DrawText(EPRINT_ALIGN.LEFT, strText, itemData.ITEM_FONT_DATA);
        }


        /// <summary>
        /// The first matching case wins: kiosk orders (ORDER_TYPE "K"), then MateConnect orders
        /// that carry linked order info, then a table line with the floor name when one exists, and
        /// otherwise the table name alone.
        /// </summary>
        private void DrawItem_ShopTableInfo(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            // The floor name is read before the branch, but only the last two branches use it.
            string floorNm = CPrinterStaticFunction.GetFloorName(null, order);
            if (order.ORDER_TYPE == "K")
            {
                // For kiosk orders the value printed after the label is CUSTOMER_TEL_NUM, not a
                // table name.
                T_DrawText(EPRINT_ALIGN.LEFT, $"키오스크: {order.CUSTOMER_TEL_NUM}", itemData.ITEM_FONT_DATA);
            }
            else if (order.linkedOrderInfo != null && MELTETIX.ModooPos.App.common.OrderUtils.isMateConnectOrder(order))
            {
                bool privacyProtection = MELTETIX.ModooPos.App.common.OrderUtils.isPrivacyProtection(order, 3);
                // ORDER_TEL_NUM is preferred, and CUSTOMER_TEL_NUM is the fallback when it is null
                // or empty.
                string phoneNumber = string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.CUSTOMER_TEL_NUM : order.ORDER_TEL_NUM;

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.order_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"푸드테크 번호: {order.linkedOrderInfo.order_no}", itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.waiting_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"채널 주문번호: {order.linkedOrderInfo.waiting_no}", itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.receipt_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"채널 접수번호: {order.linkedOrderInfo.receipt_no}", itemData.ITEM_FONT_DATA);
                }

                // A waiting time prints only when positive, and only for take-out or delivery
                // orders. Any other order type skips it even when a time is set.
                // getMinuteToDisplayText turns the minute count into display text.
                if (order.linkedOrderInfo.waiting_time > 0)
                {
                    if (MELTETIX.ModooPos.App.common.OrderUtils.isTogoOrder(order))
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"픽업시간: {order.linkedOrderInfo.waiting_time.getMinuteToDisplayText()}", itemData.ITEM_FONT_DATA);
                    }
                    else if (MELTETIX.ModooPos.App.common.OrderUtils.isDeliveryOrder(order))
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"배달예상 시간: {order.linkedOrderInfo.waiting_time.getMinuteToDisplayText()}", itemData.ITEM_FONT_DATA);
                    }
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.reserve_datetime))
                {
                    // The reservation value is parsed with the exact pattern yyyyMMddHHmmss and
                    // shown in the current culture's short "g" date-time form. A value that does
                    // not parse is printed raw instead of being dropped.
                    DateTime? prsdVal = order.linkedOrderInfo.reserve_datetime.parseDateTime("yyyyMMddHHmmss");
                    if (prsdVal.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"예약시간: {prsdVal.Value:g}", itemData.ITEM_FONT_DATA);
                    }
                    else
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"예약시간: {order.linkedOrderInfo.reserve_datetime}", itemData.ITEM_FONT_DATA);
                    }
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.significant))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"특이사항: {order.linkedOrderInfo.significant}", itemData.ITEM_FONT_DATA);
                }

                // Masking takes priority: when isPrivacyProtection returns true, a fixed mask is
                // printed even for an encrypted number. Otherwise an encrypted number gets its own
                // prefix plus a note line, and a plain number is formatted.
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    if (privacyProtection)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"연락처: {"***-****-****"}", itemData.ITEM_FONT_DATA);
                    }
                    else if (phoneNumber.isEncryptedPhoneNumber())
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"연락처: (안심번호){phoneNumber.toPhoneNumFormat()}", itemData.ITEM_FONT_DATA);
                        T_DrawText(EPRINT_ALIGN.LEFT, $"*안심번호는 주문접수 후 최대 2시간 유효*", itemData.ITEM_FONT_DATA);
                    }
                    else
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"연락처: {phoneNumber.toPhoneNumFormat()}", itemData.ITEM_FONT_DATA);
                    }
                }
                
                // The dashed line closes only the linked-order block. Kiosk and table lines get no
                // separator here.
                T_DrawLine(EDRAW_LINE_TYPE.DASH_0);
            }
            else if (floorNm != "")
            {
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("테이블: {0} {1}", floorNm, order.TABLE_NAME), itemData.ITEM_FONT_DATA);
            }
            else
            {
                T_DrawText(EPRINT_ALIGN.LEFT, string.Format("테이블: {0}", order.TABLE_NAME), itemData.ITEM_FONT_DATA);
            }
        }

        /// <summary>
        /// Prints the configured country-of-origin text, or just the bare label when none is set,
        /// so the line always appears.
        /// </summary>
        private void DrawItem_Origin(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            if (string.IsNullOrEmpty(GlobalValue.CountryOfOriginLabeling))
            {
                T_DrawText(EPRINT_ALIGN.LEFT, "원산지:", itemData.ITEM_FONT_DATA);
            }
            else
            {
                T_DrawText(EPRINT_ALIGN.LEFT, GlobalValue.CountryOfOriginLabeling, itemData.ITEM_FONT_DATA);
            }
        }

        /// <summary>
        /// MateConnect orders with linked info print the same channel fields as the table block,
        /// without the contact lines and separator. Other orders print according to the print
        /// option type.
        /// </summary>
        private void DrawItem_AppOrderNo(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            if (order.linkedOrderInfo != null && MELTETIX.ModooPos.App.common.OrderUtils.isMateConnectOrder(order))
            {
                if (!string.IsNullOrEmpty(order.linkedOrderInfo.order_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"푸드테크 번호: {order.linkedOrderInfo.order_no}", itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.waiting_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"채널 주문번호: {order.linkedOrderInfo.waiting_no}", itemData.ITEM_FONT_DATA);
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.receipt_no))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"채널 접수번호: {order.linkedOrderInfo.receipt_no}", itemData.ITEM_FONT_DATA);
                }

                if (order.linkedOrderInfo.waiting_time > 0)
                {
                    if (MELTETIX.ModooPos.App.common.OrderUtils.isTogoOrder(order))
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"픽업시간: {order.linkedOrderInfo.waiting_time.getMinuteToDisplayText()}", itemData.ITEM_FONT_DATA);
                    }
                    else if (MELTETIX.ModooPos.App.common.OrderUtils.isDeliveryOrder(order))
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"배달예상 시간: {order.linkedOrderInfo.waiting_time.getMinuteToDisplayText()}", itemData.ITEM_FONT_DATA);
                    }
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.reserve_datetime))
                {
                    DateTime? prsdVal = order.linkedOrderInfo.reserve_datetime.parseDateTime("yyyyMMddHHmmss");
                    if (prsdVal.HasValue)
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"예약시간: {prsdVal.Value:g}", itemData.ITEM_FONT_DATA);
                    }
                    else
                    {
                        T_DrawText(EPRINT_ALIGN.LEFT, $"예약시간: {order.linkedOrderInfo.reserve_datetime}", itemData.ITEM_FONT_DATA);
                    }
                }

                if (!string.IsNullOrEmpty(order.linkedOrderInfo.significant))
                {
                    T_DrawText(EPRINT_ALIGN.LEFT, $"특이사항: {order.linkedOrderInfo.significant}", itemData.ITEM_FONT_DATA);
                }
            }
            else
            {
                // Delivery print types show delivery-app numbers and shop or kiosk types show a
                // fixed store-order label. Any other type prints nothing.
                switch (ePRINT_OPTION_TYPE)
                {
                    case EPRINT_OPTION_TYPE.DELIVERY_STATMENT:
                    case EPRINT_OPTION_TYPE.DELIVERY_ORDER:
                    case EPRINT_OPTION_TYPE.DELIVERY_RECEIPT:
                        {
                            // ORDER_FROM is mapped to a source code, and only sources that
                            // isDeliveryApp accepts print app numbers. Other delivery-type prints
                            // write nothing here.
                            int OrderFrom = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(order.ORDER_FROM);
                            if (QUADARIO.CydeNia.App.Model.OrderFrom.isDeliveryApp(OrderFrom))
                            {
                                T_DrawText(EPRINT_ALIGN.LEFT, $@"배달앱 주문번호: {order.ORDER_NO_SUB:g}", itemData.ITEM_FONT_DATA);

                                // The second number prints only when present. It is labelled as a
                                // packing number for take-out orders (checked through
                                // CommonUtil.isTogoOrder here) and as another order number
                                // otherwise.
                                if (!string.IsNullOrEmpty(order.ORDER_NO_SUB2))
                                {
                                    if (QUADARIO.CydeNia.App.Utils.CommonUtil.isTogoOrder(order))
                                    {
                                        T_DrawText(EPRINT_ALIGN.LEFT, $@"배달앱 포장번호: {order.ORDER_NO_SUB2:g}", itemData.ITEM_FONT_DATA);
                                    }
                                    else
                                    {
                                        T_DrawText(EPRINT_ALIGN.LEFT, $@"배달앱 주문번호: {order.ORDER_NO_SUB2:g}", itemData.ITEM_FONT_DATA);
                                    }
                                }
                            }
                        }
                        break;

                    case EPRINT_OPTION_TYPE.SHOP_BILL:
                    case EPRINT_OPTION_TYPE.SHOP_ORDER:
                    case EPRINT_OPTION_TYPE.SHOP_RECEIPT:
                    case EPRINT_OPTION_TYPE.KIOSK_ORDER:
                        {
                            T_DrawText(EPRINT_ALIGN.LEFT, $"주문 방법: {"매장주문"}", itemData.ITEM_FONT_DATA);
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The null-conditional read lets a null order print nothing instead of throwing.
        /// </summary>
        private void DrawItem_AppOrderShopName(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData)
        {
            var orderedStoreName = order?.ORDERED_STORE_NAME;
            if(!string.IsNullOrEmpty(orderedStoreName))
            {
                T_DrawText(EPRINT_ALIGN.LEFT, $"주문매장 : {orderedStoreName}", itemData.ITEM_FONT_DATA);
            }
        }

        /// <summary>
        /// First fixes whether the slip reads as approval or cancellation. It then prints discount,
        /// points and total for the whole order or for one split, and finally passes the sign and a
        /// newly created PrintReceiptOption to PrintPaymentRECEIPT_PAYMENT.
        /// </summary>
        private void DrawItem_PaymentInfo(QUADARIO.CydeNia.App.Model.Order order, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData, PrintEtcParam printEP)
        {
            MELTETIX.ModooPos.App.db.DaoBaseCRM DaoCrm = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
            bool bApprovalReceipt = true; // 승인/취소 표시 - 'true' 승인, 'false' 취소

            // Approval and cancel modes set the sign directly and single-option print modes infer
            // it from stored payments. Any other mode keeps the approval default.
            switch (printEP.m_eProcessMode)
            {
                case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT:
                    bApprovalReceipt = true;
                    break;

                case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT:
                    bApprovalReceipt = false;
                    break;

                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__KIOSK_ORDER:
                    // For the whole order, a payment history that exists but has nothing left once
                    // cancelled records are excluded means cancellation, e.g. one card payment
                    // that was later cancelled. With no payment records at all, isCanceledOrder on
                    // the order decides.
                    if (printEP.m_iPaymentSplit_SplitNo < 0)
                    {
                        var paymentDetails = DaoCrm.SelectPaymentDetailList_IncludingCancel(order.ORDER_NO);
                        if ((paymentDetails?.Count ?? 0) > 0)
                        {
                            var pdrs = DaoCrm.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                            if (pdrs == null || pdrs.Count <= 0)
                            {
                                bApprovalReceipt = false;
                            }
                        }
                        else if (OrderUtils.isCanceledOrder(order))
                        {
                            bApprovalReceipt = false;
                        }
                    }
                    else
                    {
                        // For a split, a missing record ends the method before anything is
                        // printed, and a STATUS of 999 switches the slip to cancellation.
                        PaymentSplit ps = DaoCrm.SelectPaymentSplit_BySplitNo(order.ORDER_NO, printEP.m_iPaymentSplit_SplitNo);
                        if (ps == null)
                            return;

                        if (ps.STATUS == 999)
                        {
                            bApprovalReceipt = false;
                        }
                    }
                    break;
            }

            // The split is read again below because the switch only looks it up in single-option
            // modes.
            if (printEP.m_iPaymentSplit_SplitNo < 0)
            {
                if (order.DISCOUNT_AMOUNT > 0)
                {
                    string paymentSub = "할인 금액 : " + order.DISCOUNT_AMOUNT.ToString("#,##0") + "원";
                    if (bApprovalReceipt == false)
                    {
                        paymentSub = paymentSub + " (" + QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL + ")";
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, paymentSub, itemData.ITEM_FONT_DATA);
                }

                if (order.MPAIDPOINT > 0)
                {
                    string paymentSub = "포인트    : " + order.MPAIDPOINT.ToString("#,##0") + "포인트";
                    if (bApprovalReceipt == false)
                    {
                        paymentSub = paymentSub + " (" + QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL + ")";
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, paymentSub, itemData.ITEM_FONT_DATA);
                }

                // A cancellation negates the total, e.g. PAYMENT 12000 prints as "-12,000원".
                int nPayment = bApprovalReceipt ? order.PAYMENT : (order.PAYMENT * -1);
                T_DrawText(EPRINT_ALIGN.LEFT, "결제 금액 : " + nPayment.ToString("#,##0") + "원", itemData.ITEM_FONT_DATA);
            }
            else
            {
                PaymentSplit ps = DaoCrm.SelectPaymentSplit_BySplitNo(order.ORDER_NO, printEP.m_iPaymentSplit_SplitNo);
                if (ps == null)
                    return;

                string nPayment = ps.AMOUNT.ToString("#,##0");
                string paymentSub = "";
                if (bApprovalReceipt)
                {
                    paymentSub = "결제 금액 : " + nPayment + "원";
                }
                else
                {
                    paymentSub = "결제 금액 : -" + nPayment + "원 (" + QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL + ")";
                }

                // The split discount is appended without number formatting, e.g. DISCOUNT_MONEY
                // 1500 gives " (할인:1500원)" with no thousands separator.
                if (ps.DISCOUNT_MONEY > 0)
                {
                    paymentSub += string.Format(" (할인:{0}원)", ps.DISCOUNT_MONEY);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, paymentSub, itemData.ITEM_FONT_DATA);
            }

            PrintReceiptOption pro = new PrintReceiptOption();
            PrintPaymentRECEIPT_PAYMENT(itemData, order, bApprovalReceipt, pro, printEP.m_iPaymentSplit_SplitNo);
        }
        /// <summary>
        /// Follows the same flow as the overload above. When partial is true, points and total come
        /// from the passed lists instead of the order totals, while the discount line still uses
        /// the order's DISCOUNT_AMOUNT. The ref lists are not reassigned here and are passed on by
        /// ref to PrintPaymentRECEIPT_PAYMENT.
        /// </summary>
        private void DrawItem_PaymentInfo(ref QUADARIO.CydeNia.App.Model.Order order,
            ref List<QUADARIO.CydeNia.App.Model.PaymentDetail> payments, ref List<TReward> rewardsUse, ref List<TReward> rewardsEarn,
            bool partial, EPRINT_OPTION_TYPE ePRINT_OPTION_TYPE, PrintItemData itemData, PrintEtcParam printEP)
        {
            MELTETIX.ModooPos.App.db.DaoBaseCRM DaoCrm = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
            bool bApprovalReceipt = true; // 승인/취소 표시 - 'true' 승인, 'false' 취소

            // Uses the same sign decision as the other overload: explicit approval or cancel
            // modes, stored payments or split STATUS for single-option modes, and approval for
            // anything else.
            switch (printEP.m_eProcessMode)
            {
                case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT:
                    bApprovalReceipt = true;
                    break;

                case EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT:
                    bApprovalReceipt = false;
                    break;

                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT:
                case EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__KIOSK_ORDER:
                    if (printEP.m_iPaymentSplit_SplitNo < 0)
                    {
                        var paymentDetails = DaoCrm.SelectPaymentDetailList_IncludingCancel(order.ORDER_NO);
                        if ((paymentDetails?.Count ?? 0) > 0)
                        {
                            var pdrs = DaoCrm.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                            if (pdrs == null || pdrs.Count <= 0)
                            {
                                bApprovalReceipt = false;
                            }
                        }
                        else if (OrderUtils.isCanceledOrder(order))
                        {
                            bApprovalReceipt = false;
                        }
                    }
                    else
                    {
                        PaymentSplit ps = DaoCrm.SelectPaymentSplit_BySplitNo(order.ORDER_NO, printEP.m_iPaymentSplit_SplitNo);
                        if (ps == null)
                            return;

                        if (ps.STATUS == 999)
                        {
                            bApprovalReceipt = false;
                        }
                    }
                    break;
            }

            // For a partial print the points are the sum of rewardsUse points, e.g. 300 and 200
            // give 500. A null list gives 0, which hides the points line.
            int iUsedPoint = !partial ? order.MPAIDPOINT : ((rewardsUse == null) ? 0 : rewardsUse.Sum(o => o.point));
            if (printEP.m_iPaymentSplit_SplitNo < 0)
            {
                if (order.DISCOUNT_AMOUNT > 0)
                {
                    string strPaymentSub = "할인 금액 : " + order.DISCOUNT_AMOUNT.ToString("#,##0") + "원";
                    if (bApprovalReceipt == false)
                    {
                        strPaymentSub = strPaymentSub + " (" + QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL + ")";
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, strPaymentSub, itemData.ITEM_FONT_DATA);
                }

                if (iUsedPoint > 0)
                {
                    string strPaymentSub = "포인트    : " + iUsedPoint.ToString("#,##0") + "포인트";
                    if (bApprovalReceipt == false)
                    {
                        strPaymentSub = strPaymentSub + " (" + QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL + ")";
                    }

                    T_DrawText(EPRINT_ALIGN.LEFT, strPaymentSub, itemData.ITEM_FONT_DATA);
                }

                // For a partial print the total sums each payment's APPROVAL_AMOUNT string as
                // converted by StringToIntWithoutExcept. For example, "5000" and "3000" give 8000,
                // printed as -8,000 on a cancellation. A null list gives 0.
                int nPayment = (!partial) ? order.PAYMENT :
                    (payments == null) ? 0 :
                    payments.Sum(p => MELTETIX.ModooPos.App.common.StringUtils.StringToIntWithoutExcept(p.APPROVAL_AMOUNT));
                if (!bApprovalReceipt)
                {
                    nPayment = 0 - nPayment;
                }
                T_DrawText(EPRINT_ALIGN.LEFT, "결제 금액 : " + nPayment.ToString("#,##0") + "원", itemData.ITEM_FONT_DATA);
            }
            else
            {
                PaymentSplit ps = DaoCrm.SelectPaymentSplit_BySplitNo(order.ORDER_NO, printEP.m_iPaymentSplit_SplitNo);
                if (ps == null)
                    return;

                string nPayment = ps.AMOUNT.ToString("#,##0");
                string paymentSub = "";
                if (bApprovalReceipt)
                {
                    paymentSub = "결제 금액 : " + nPayment + "원";
                }
                else
                {
                    paymentSub = "결제 금액 : -" + nPayment + "원 (" + QUADARIO.CydeNia.App.Payment.CPaymentStatic.STR_APPROVAL_CANCEL + ")";
                }

                if (ps.DISCOUNT_MONEY > 0)
                {
                    paymentSub += string.Format(" (할인:{0}원)", ps.DISCOUNT_MONEY);
                }

                T_DrawText(EPRINT_ALIGN.LEFT, paymentSub, itemData.ITEM_FONT_DATA);
            }

            PrintReceiptOption pro = new PrintReceiptOption();
            PrintPaymentRECEIPT_PAYMENT(itemData, ref order, ref payments, ref rewardsUse, ref rewardsEarn, bApprovalReceipt, pro, printEP.m_iPaymentSplit_SplitNo);
        }

        /// <summary>
        /// Prints one row per option of the goods line by passing each option's name, quantity and
        /// amount to the per-option overload. A null goods line, null options or an empty list
        /// print nothing, and exceptions thrown here are caught and ignored.
        /// </summary>
        private void printSubMenus2(PrintItemData itemData, V2OrderGoods orderGoods,
            bool correctOptionAmount, bool useTotalAmount, string prefixSub = " + ", int nameSubMax = 24, int countSubMax = 6, int amountSubMax = 11)
        {
            try
            {
                if (orderGoods?.options?.Count > 0)
                {
                    List<V2OrderGoodsOption> options = orderGoods.options;
                    options.ForEach(o =>
                    {
                        printSubMenus2(itemData, orderGoods, o.NAME, o.QUANTITY, o.AMOUNT, correctOptionAmount, useTotalAmount, prefixSub, nameSubMax, countSubMax, amountSubMax);
                    });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With useTotalAmount and a positive quantity and amount, prints the name followed by
        /// "(+amount)" with no padding. Otherwise it lays the row out in three fixed columns of
        /// nameSubMax, countSubMax and amountSubMax width, 24 + 6 + 11 = 41 by default.
        /// </summary>
        private void printSubMenus2(PrintItemData itemData, V2OrderGoods orderGoods, string NAME, int QUANTITY, Int32 AMOUNT,
            bool correctOptionAmount, bool useTotalAmount, string prefixSub = " + ", int nameSubMax = 24, int countSubMax = 6, int amountSubMax = 11)
        {
            try
            {
                string menuNameSub = prefixSub + NAME;
                string buffer = string.Empty;

                if (useTotalAmount == true && QUANTITY > 0 && AMOUNT > 0)
                    buffer = menuNameSub + string.Format("(+{0})", AMOUNT.ToString("#,##0"));
                else
                {
                    int getQty = QUANTITY;
                    Int32 getAmt = AMOUNT;
                    string corrects = string.Empty;

                    // With correctOptionAmount and a goods quantity above 1, the option is shown
                    // as one unit priced for all goods. For example, 3 goods with a 500 option
                    // give count 1 and amount 1,500, so the count column stays blank.
                    if (correctOptionAmount && orderGoods.QUANTITY > 1)
                    {
                        getQty = 1;
                        getAmt = orderGoods.QUANTITY * AMOUNT;
                    }
                    // A zero or negative quantity prints the prefixed name alone, with no count or
                    // amount columns.
                    if(getQty > 0)
                    {
                        int byCnt;
                        string overFlow;

                        // getStringByByte hands back the part of the name that fits nameSubMax,
                        // its size in byCnt and the remainder in overFlow. The padding below
                        // counts from byCnt rather than from the string length.
                        string nameText = CPrinterStaticFunction.getStringByByte(menuNameSub + corrects, nameSubMax, out byCnt, out overFlow);
                        // A count of 1 and an amount of 0 both print as blank columns.
                        string countText = (getQty == 1) ? string.Empty : $@"{getQty:#,##0}";
                        string oamountText = (getAmt == 0) ? string.Empty : $@"{(getAmt):#,##0}";

                        buffer = nameText;

                        // Worked layout: the name " + Cheese" with byCnt 9 gets 15 spaces, count
                        // "2" is right-aligned after 5 spaces, and amount "500" follows 8 spaces.
                        for (int iL = byCnt; iL < nameSubMax; ++iL)
                            buffer += " ";


                        for (int iL = countText.Length; iL < countSubMax; ++iL)
                            buffer += " ";

                        buffer += countText;


                        for (int iL = oamountText.Length; iL < amountSubMax; ++iL)
                            buffer += " ";

                        buffer += oamountText;

                        if (!string.IsNullOrEmpty(overFlow))
                        {
                            // Overflow text goes on following lines. Turning CRLF into LF first
                            // and then LF into CRLF makes every break CRLF without doubling
                            // existing ones.
                            buffer += "\r\n" + overFlow.Replace("\r\n", "\n").Replace("\n", "\r\n");
                        }
                    }
                    else
                    {
                        buffer += menuNameSub;
                    }
                }
                T_DrawText(EPRINT_ALIGN.LEFT, buffer, itemData.ITEM_FONT_DATA);
            }
            catch (Exception)
            {
            }
        }

    }
}
