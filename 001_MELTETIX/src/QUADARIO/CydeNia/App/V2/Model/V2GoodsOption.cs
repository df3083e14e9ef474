/*
 * Plain data model of an option attached to one goods item, linked by GOODS_ID and CATEGORY_ID,
 * with its own price, flags and display order.
 */
using System;
using TR;

namespace QUADARIO.CydeNia.App.V2.Model
{
    public class V2GoodsOption
    {
        public string GOODS_OPTION_ID { get; set; }
        public string SHOP_ID { get; set; }
        public string CATEGORY_ID { get; set; }
        public string GOODS_ID { get; set; }
        public string GOODS_OPTION_NAME { get; set; }
        /// <summary>
        /// Kept as text, unlike GOODS_OPTION_DISCOUNT, which is a bool.
        /// </summary>
        public string GOODS_OPTION_REQUIRED { get; set; }
        public bool GOODS_OPTION_DISCOUNT { get; set; }
        /// <summary>
        /// The option's price as a whole-number amount, like GOODS_PRICE on the goods item.
        /// </summary>
        public int GOODS_OPTION_PRICE { get; set; }
        public string GOODS_OPTION_PIDS { get; set; }
        public string GOODS_OPTION_ADD_TAXATION { get; set; }
        public string GOODS_OPTION_MARKET_PRICE { get; set; }
        public int DISPLAY_ORDER { get; set; }
        public string RELATION_CODE { get; set; }
        public string USE_YN { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
    }
}
