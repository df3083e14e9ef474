/*
 * Flattens a V2 Order into a simple export shape of strings, ints and nested menu lists.
 * getOrderExport walks the order's goods into Menu entries, with each item's options as SubMenu
 * entries. It then copies the header fields, joining address parts and turning the payment method
 * and order date into text. Any exception during the copy yields null.
 */
using System;
using System.Collections.Generic;

using QUADARIO.CydeNia.App.V2.Model;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App.Model
{
    public class OrderExport
    {
        /// <summary>
        /// Menu and SubMenu hold the same four values; only Menu carries a nested list.
        /// </summary>
        public class Menu
        {
            public string name { get; set; }
            public int count { get; set; }
            public int price { get; set; }
            public int amount { get; set; }
            public List<SubMenu> subMenus { get; set; }
        }

        public class SubMenu
        {
            public string name { get; set; }
            public int count { get; set; }
            public int price { get; set; }
            public int amount { get; set; }
        }

        public string orderNumber { get; set; }
        public string phoneNumber { get; set; }
        public string zipCode { get; set; }
        public string landLotBasedAddress { get; set; }
        public string roaZipCode { get; set; }
        public string roadNameAddress { get; set; }
        public string paymentMethod { get; set; }
        public int amount { get; set; }
        public string orderDateTime { get; set; }
        public string orderMemo { get; set; }
        public List<Menu> menus { get; set; }

        public static OrderExport getOrderExport(Order order)
        {
            try
            {
                List<Menu> menus = new List<Menu>();
                // A null goods list still yields an export, with an empty, non-null menus list.
                if(order.OrderGoodsList != null)
                {
                    foreach(V2OrderGoods goods in order.OrderGoodsList)
                    {
                        // Null entries in the goods list are skipped rather than exported.
                        if(goods != null)
                        {
                            // subMenus stays null, not empty, when a goods item has no options, so
                            // such an item exports a null subMenus.
                            List<SubMenu> subMenus = null;
                            if(goods.options != null && goods.options.Count > 0)
                            {
                                subMenus = new List<SubMenu>();
                                goods.options.ForEach(o =>
                                {
                                    // amount takes the discounted amount, while price is copied
                                    // unchanged.
                                    subMenus.Add(new SubMenu
                                    {
                                        name = o.NAME,
                                        count = o.QUANTITY,
                                        price = o.PRICE,
                                        amount = o.DISCOUNTED_AMOUNT,
                                    });
                                });
                            }
                            Menu menu = new Menu
                            {
                                name = goods.NAME,
                                count = goods.QUANTITY,
                                price = goods.PRICE,
                                amount = goods.DISCOUNTED_AMOUNT,
                                subMenus = subMenus,
                            };
                            menus.Add(menu);
                        }
                    }
                }

                // Address parts are joined with one space and not trimmed, so a null second part
                // leaves a trailing space; for example "A" and null give "A ". The payment code
                // passes through StringUtil.convPayMethodStr. The date uses a 24-hour yyyy-MM-dd
                // HH:mm:ss pattern.
                OrderExport ret = new OrderExport
                {
                    orderNumber = order.ORDER_NO,
                    phoneNumber = order.CUSTOMER_TEL_NUM,
                    zipCode = order.ZIPCODE,
                    landLotBasedAddress = order.CUSTOMER_ADDRESS_1 + " " + order.CUSTOMER_ADDRESS_2,
                    roaZipCode = order.NEW_ZIPCODE,
                    roadNameAddress = order.ROAD_NAME_ADDRESS_1 + " " + order.ROAD_NAME_ADDRESS_2,
                    paymentMethod = StringUtil.convPayMethodStr(order.PAYMENT_METHOD),
                    amount = order.AMOUNT,
                    orderDateTime = order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm:ss"),
                    orderMemo = order.ORDER_MEMO,
                    menus = menus,
                };

                return ret;
            }
            catch(Exception e)
            {
            }

            // Reached only after an exception, such as one from a null order, was caught.
            return null;
        }
    }
}
