/*
 * Public-field record of sales totals for one order_from value on a sales date, with count and
 * sum.
 */
namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class SxOrderFrom
    {
        public string mybell_id = "";
        public string sales_date = "";
        public string order_from = "";
        public string sales_close = "";
        public string product_code = "";
        public string device_id = "";
        public int sales_count;
        public int sales_sum;
    }
}
