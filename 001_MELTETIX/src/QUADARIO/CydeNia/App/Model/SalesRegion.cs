/*
 * Sales per region and date string: amount, count and payment totals.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class SalesRegion
    {
        public string SALES_REGION { get; set; }
        public string SALES_DATE { get; set; }
        public int SALES_AMOUNT { get; set; }
        public int SALES_COUNT { get; set; }
        public int SALES_PAYMENT { get; set; }
    }
}
