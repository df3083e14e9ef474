/*
 * Per-goods sales rows, plus a wrapper that carries a list of them with check_delete_today_data
 * and shop_open_time. The wrapper's list starts empty rather than null.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class SxSalesGoods
    {
        public string mybell_id = "";
        public string sales_date = "";
        public string goods_code = "";
        public string goods_name = "";
        public int sales_count;
        public int sales_sum;
        public string sales_close = "";
    }

    public class SxSalesGoodsEx
    {
        public int check_delete_today_data;
        public string shop_open_time = "";
        /// <summary>
        /// The null initializer is immediately replaced by the constructor, so a newly built
        /// instance always has an empty list to add to.
        /// </summary>
        public List<SxSalesGoods> sales_goods_list = null;
        public SxSalesGoodsEx()
        {
            sales_goods_list = new List<SxSalesGoods>();
        }
    }
}
