/*
 * Plain data model of a goods category belonging to one shop.
 */
using System;
using TR;

namespace QUADARIO.CydeNia.App.V2.Model
{
    public class V2GoodsCategory
    {
        public string CATEGORY_ID { get; set; }
        public string SHOP_ID { get; set; }
        public string CATEGORY_NAME { get; set; }

        public string USE_YN { get; set; }

        public DateTime? CREATE_DATE { get; set; }
        public DateTime? UPDATE_DATE { get; set; }

        /// <summary>
        /// List controls that display items via ToString show the category name.
        /// </summary>
        public override string ToString()
        {
            return CATEGORY_NAME;
        }
    }
}
