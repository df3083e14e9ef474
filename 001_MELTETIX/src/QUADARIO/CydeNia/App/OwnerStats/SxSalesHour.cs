/*
 * Hourly sales rows with count and sum, plus a wrapper carrying a date range,
 * check_delete_today_data and a list of rows that starts empty.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class SxSalesHour
    {
        public string mybell_id = "";
        public string sales_date = "";
        public int sales_count;
        public int sales_sum;
    }

    public class SxSalesHourEx
    {
        public int check_delete_today_data;
        public string start_sales_date = "";
        public string end_sales_date = "";
        /// <summary>
        /// The constructor replaces the null initializer, so new instances start with an empty,
        /// non-null list.
        /// </summary>
        public List<SxSalesHour> sales_hour_list = null;
        public SxSalesHourEx()
        {
            sales_hour_list = new List<SxSalesHour>();
        }
    }
}
