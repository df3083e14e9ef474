/*
 * Sales aggregate rows: amount and count per hour label, and per menu code and name.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class SalesHour
    {
        /// <summary>
        /// SALES_HOUR is a string label, not a number.
        /// </summary>
        public string SALES_HOUR { get; set; }
        public int SALES_AMOUNT { get; set; }
        public int SALES_COUNT { get; set; }
    }

    public class SalesPerMenu
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
        public int SALES_AMOUNT { get; set; }
        public int SALES_COUNT { get; set; }
    }
}
