/*
 * Defines one region's sales record and a wrapper that holds many of them under a shared
 * check_delete_today_data value and shop open time.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class SxSalesRegion
    {
        public string mybell_id = "";
        public string sales_date = "";
        public string region_name = "";
        public int sales_count;
        public int sales_sum;
        public string sales_close = "";
    }
    public class SxSalesRegionEx{
        public int check_delete_today_data;
        public string shop_open_time = "";
        public List<SxSalesRegion> sales_region_list = null;
        /// <summary>
        /// The constructor replaces the null initializer with an empty list, so a new wrapper can
        /// take Add calls at once.
        /// </summary>
        public SxSalesRegionEx() {
            sales_region_list = new List<SxSalesRegion>();
        }
    }
}
