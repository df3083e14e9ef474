/*
 * Plain data model of a single goods item with its category, shop, price, flags and timestamps.
 * The two clone methods copy every property one by one, and the second replaces only the price.
 */
using System;
using TR;

namespace QUADARIO.CydeNia.App.V2.Model
{
    public class V2Goods
    {
        public string GOODS_ID { get; set; }
        public string CATEGORY_ID { get; set; }
        public string SHOP_ID { get; set; }
        public string GOODS_NAME { get; set; }
        /// <summary>
        /// A real bool, while USE_YN and GOODS_ADD_TAXATION are kept as strings.
        /// </summary>
        public bool GOODS_DISCOUNT { get; set; }
        public int GOODS_PRICE { get; set; }
        public string GOODS_PIDS { get; set; }
        public string GOODS_ADD_TAXATION { get; set; }
        public string GOODS_MARKET_PRICE { get; set; }
        public bool GOODS_TOGO_DELIVERY { get; set; }
        public int DISPLAY_ORDER { get; set; }
        public string RELATION_CODE { get; set; }
        public string USE_YN { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
        /// <summary>
        /// An int count kept on the item, separate from any option records.
        /// </summary>
        public int OPTION_COUNT { get; set; }

        /// <summary>
        /// Every property is either an immutable string or a value type, so the copy shares no
        /// mutable state with the original.
        /// </summary>
        public V2Goods Clone()
        {
            V2Goods goodsInfo = new V2Goods();

            goodsInfo.GOODS_ID = GOODS_ID;
            goodsInfo.CATEGORY_ID = CATEGORY_ID;
            goodsInfo.SHOP_ID = SHOP_ID;
            goodsInfo.GOODS_NAME = GOODS_NAME;
            goodsInfo.GOODS_DISCOUNT = GOODS_DISCOUNT;
            goodsInfo.GOODS_PRICE = GOODS_PRICE;
            goodsInfo.GOODS_PIDS = GOODS_PIDS;
            goodsInfo.GOODS_ADD_TAXATION = GOODS_ADD_TAXATION;
            goodsInfo.GOODS_MARKET_PRICE = GOODS_MARKET_PRICE;
            goodsInfo.GOODS_TOGO_DELIVERY = GOODS_TOGO_DELIVERY;
            goodsInfo.DISPLAY_ORDER = DISPLAY_ORDER;
            goodsInfo.RELATION_CODE = RELATION_CODE;
            goodsInfo.USE_YN = USE_YN;
            goodsInfo.CREATE_DATE = CREATE_DATE;
            goodsInfo.UPDATE_DATE = UPDATE_DATE;
            goodsInfo.OPTION_COUNT = OPTION_COUNT;

            return goodsInfo;
        }

        /// <summary>
        /// Produces an independent copy like Clone with only GOODS_PRICE changed; for example, an
        /// item at 5000 cloned with 4500 gives a copy at 4500 and leaves the original at 5000.
        /// </summary>
        public V2Goods CloneWithNewPrice(int price)
        {
            V2Goods goodsInfo = new V2Goods();

            goodsInfo.GOODS_ID = GOODS_ID;
            goodsInfo.CATEGORY_ID = CATEGORY_ID;
            goodsInfo.SHOP_ID = SHOP_ID;
            goodsInfo.GOODS_NAME = GOODS_NAME;
            goodsInfo.GOODS_DISCOUNT = GOODS_DISCOUNT;
            // The only line that differs from Clone; any property added later must be copied in
            // both methods.
            goodsInfo.GOODS_PRICE = price;
            goodsInfo.GOODS_PIDS = GOODS_PIDS;
            goodsInfo.GOODS_ADD_TAXATION = GOODS_ADD_TAXATION;
            goodsInfo.GOODS_MARKET_PRICE = GOODS_MARKET_PRICE;
            goodsInfo.GOODS_TOGO_DELIVERY = GOODS_TOGO_DELIVERY;
            goodsInfo.DISPLAY_ORDER = DISPLAY_ORDER;
            goodsInfo.RELATION_CODE = RELATION_CODE;
            goodsInfo.USE_YN = USE_YN;
            goodsInfo.CREATE_DATE = CREATE_DATE;
            goodsInfo.UPDATE_DATE = UPDATE_DATE;
            goodsInfo.OPTION_COUNT = OPTION_COUNT;

            return goodsInfo;
        }
    }
}
