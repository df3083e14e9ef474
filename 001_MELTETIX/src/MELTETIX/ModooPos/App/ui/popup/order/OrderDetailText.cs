/*
 * Builds the multi-line receipt text for an order: header fields, goods between dashed lines,
 * amount totals and, optionally, non-canceled payment approvals. Optional header and total lines
 * appear only when their value is present or positive. Goods are loaded through dao only when none
 * are attached, and payment lines need a non-null dao. A null order yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 확인 화면들이 보여 주는 영수증 모양의 주문 내용 (주문 정보, 상품, 금액, 결제 내역)
    /// </summary>
    internal static class OrderDetailText
    {
        /// <summary>
        /// Separator line written between the header, goods, totals and payment sections.
        /// </summary>
        private const string LINE = "------------------------------------------";

        public static string build(DaoBaseCRM dao, Order order, bool includePayments)
        {
            if (order == null)
            {
                return string.Empty;
            }

            // Only a null list triggers the query; an empty list counts as loaded, so callers
            // wanting fresh goods set the list first.
            if (order.OrderGoodsList == null && dao != null)
            {
                order.OrderGoodsList = dao.V2SelectOrderGoods(order);
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("주문번호 : " + order.ORDER_NO);
            sb.AppendLine("주문일시 : " + order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("주문구분 : " + OrderUtils.getOrderTypeDisplayNameIncludeTogo(order));
            sb.AppendLine("주문상태 : " + OrderUtils.getDisplayOrderStatus(order));
            if (!string.IsNullOrEmpty(order.TABLE_NAME))
            {
                // The floor name is prefixed when present, e.g. floor "2F" and table "5" give "2F
                // 5".
                sb.AppendLine("테이블   : " + (string.IsNullOrEmpty(order.FLOOR_NAME) ? order.TABLE_NAME : order.FLOOR_NAME + " " + order.TABLE_NAME));
            }
            if (!string.IsNullOrEmpty(order.ORDER_WAITING_NO))
            {
                sb.AppendLine("대기번호 : " + order.ORDER_WAITING_NO);
            }
            // 매장(테이블)·키오스크 주문의 CUSTOMER_TEL_NUM 에는 테이블/기기 ID 가 들어 있다.
            string tel = OrderUtils.isDeliveryOrder(order) ? QUADARIO.CydeNia.App.Utils.StringUtil.getOrderTelNumber(order) : null;
            if (!string.IsNullOrEmpty(tel))
            {
                sb.AppendLine("전화번호 : " + tel);
            }
            // The address is trimmed, and a whitespace-only address adds no line.
            string address = order.GetFullAddressText(true);
            if (!string.IsNullOrWhiteSpace(address))
            {
                sb.AppendLine("주소     : " + address.Trim());
            }
            if (!string.IsNullOrEmpty(order.ORDER_MEMO))
            {
                sb.AppendLine("요청사항 : " + order.ORDER_MEMO);
            }

            sb.AppendLine(LINE);
            // A null goods list is treated as empty, and null entries are skipped.
            foreach (V2OrderGoods goods in (order.OrderGoodsList ?? new List<V2OrderGoods>()).Where(o => o != null))
            {
                // A zero TOTAL_AMOUNT falls back to price times quantity, e.g. PRICE 4500 and
                // QUANTITY 2 give 9000, printed "9,000".
                int amount = goods.TOTAL_AMOUNT != 0 ? goods.TOTAL_AMOUNT : goods.PRICE * goods.QUANTITY;
                sb.AppendLine(string.Format("{0} x {1}  {2:#,##0}", goods.NAME, goods.QUANTITY, amount));
                // 옵션(V2_Order_Goods_Option)이 있으면 옵션 줄을, 없으면 SUB_MENU_NOTE 를 보여 준다 (주문서 인쇄와 같음).
                if (goods.HasOptionMenu)
                {
                    // Each option gets its own indented "+" line with name, quantity and amount.
                    goods.options.ForEach(o => sb.AppendLine(string.Format("  + {0} x {1}  {2:#,##0}", o.NAME, o.QUANTITY, o.AMOUNT)));
                }
                else if (!string.IsNullOrEmpty(goods.SUB_MENU_NOTE))
                {
                    sb.AppendLine("  " + goods.SUB_MENU_NOTE);
                }
                if (!string.IsNullOrEmpty(goods.ORDER_GOODS_MEMO))
                {
                    sb.AppendLine("  (" + goods.ORDER_GOODS_MEMO + ")");
                }
            }
            sb.AppendLine(LINE);
            sb.AppendLine(string.Format("주문금액 : {0:#,##0}원", order.AMOUNT));
            // The discount line appears only for a positive discount, and the remaining-amount
            // line below only for a positive remainder.
            if (order.DiscountTotalAmount > 0)
            {
                sb.AppendLine(string.Format("할인금액 : {0:#,##0}원", order.DiscountTotalAmount));
            }
            sb.AppendLine(string.Format("결제금액 : {0:#,##0}원", order.PAYMENT));
            sb.AppendLine(string.Format("받은금액 : {0:#,##0}원", order.PaidAmount));
            if (order.RemainAmount > 0)
            {
                sb.AppendLine(string.Format("남은금액 : {0:#,##0}원", order.RemainAmount));
            }
            // "미결제" is passed as the text to use for the payment method.
            sb.AppendLine("결제수단 : " + StringUtils.convPayMethodStr(order.PAYMENT_METHOD, "미결제"));

            if (includePayments && dao != null)
            {
                // Canceled payments are left out, and the section with its separator is written
                // only when at least one payment remains.
                IList<PaymentDetail> payments = dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO);
                if (payments != null && payments.Count > 0)
                {
                    sb.AppendLine(LINE);
                    foreach (PaymentDetail payment in payments)
                    {
                        sb.AppendLine(string.Format("{0} 승인번호 {1}  {2}원", payment.APPROVAL_COMPANY_NAME, payment.APPROVAL_NO, payment.APPROVAL_AMOUNT));
                    }
                }
            }

            return sb.ToString();
        }
    }
}
