/*
 * Holds one ordered menu item and its options as plain settable properties, with ToString methods
 * that render them as indented text. MainMenu.ToString draws a dashed rule, one comma-separated
 * line of the item's fields, then, when options is set, a header followed by each
 * OptionMenu.ToString line, and a closing rule. Both renderers catch every exception and return
 * whatever text was built by then.
 */
using System;
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.OrderSheetProcess.Model
{
    public class MainMenu
    {
        public string order_item_id { get; set; }
        public string goods_id { get; set; }
        public string goods_category_id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// quantity, price and amount are stored as given; nothing here computes amount from the
        /// other two.
        /// </summary>
        public int quantity { get; set; }
        public int price { get; set; }
        public int amount { get; set; }
        public string order_item_cooking_status { get; set; }
        public string order_item_serving_status { get; set; }
        public string goods_cooking_status { get; set; }
        public string goods_serving_status { get; set; }
        public string request { get; set; }
        public string goods_update_time { get; set; }
        /// <summary>
        /// May be null, in which case ToString leaves out the option header; an empty list still
        /// prints the header with no lines under it.
        /// </summary>
        public List<OptionMenu> options { get; set; }

        /// <summary>
        /// Null string fields concatenate as empty text, so a missing name or status leaves just
        /// its label and the separator.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;

            // If anything throws, the empty catch returns the text appended up to that point
            // instead of propagating the exception.
            try
            {
                result += "---------------------------------------------------\r\n";
                result += "\t\tID : " + goods_id + ", ";
                result += "상품 그룹 ID : " + (goods_category_id ?? string.Empty) + ", ";
                result += "주문아이템 아이디 : " + (order_item_id == null ? string.Empty : order_item_id) + ", ";
                result += "상품명 : " + name + ", ";
                result += "수량 : " + quantity.ToString() + ", ";
                result += "단가 : " + price.ToString() + ", ";
                result += "조리상태 : " + order_item_cooking_status + ", ";
                result += "서빙상태 : " + order_item_serving_status + ", ";
                result += "상품조리상태 : " + goods_cooking_status + ", ";
                result += "상품서빙상태 : " + goods_serving_status + ", ";
                result += "금액 : " + amount.ToString();
                result += "\r\n";

                if (options != null)
                {
                    result += "\t\t옵션 : \r\n";
                    foreach (OptionMenu option in options)
                    {
                        // Each option adds its own CRLF-terminated line, indented one tab deeper
                        // than the item line above it.
                        result += option.ToString();
                    }
                }

                result += "\t\t---------------------------------------------------\r\n";
            }
            catch (Exception)
            {

            }

            return result;
        }
    }

    /// <summary>
    /// One option attached to a MainMenu through its options list, rendered inside
    /// MainMenu.ToString by the loop over that list.
    /// </summary>
    public class OptionMenu
    {
        public string goods_option_id { get; set; }
        public string name { get; set; }
        public int quantity { get; set; }
        public int quantity2 { get; set; }
        public int price { get; set; }
        public int amount { get; set; }
        public int amount2 { get; set; }
        public string option_cooking_status { get; set; }
        public string option_serving_status { get; set; }
        public string option_update_time { get; set; }

        /// <summary>
        /// Builds a single line per option, with three leading tabs so it nests under the parent
        /// item's lines.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;

            try
            {
                result += "\t\t\tID : " + goods_option_id + ", ";
                result += "옵션명 : " + name + ", ";
                result += "수량 : " + quantity.ToString() + ", ";
                result += "단가 : " + price.ToString();
                result += "금액 : " + amount.ToString();
                result += "조리상태 : " + option_cooking_status;
                result += "서빙상태 : " + option_serving_status;
                result += "\r\n";
            }
            catch (Exception)
            {

            }

            return result;
        }
    }
}
