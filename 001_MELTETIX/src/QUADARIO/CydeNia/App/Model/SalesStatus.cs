/*
 * Holds flat sales totals for one day, month or year, produced by SalesClose.ConvertToSalesStatus.
 * STATUE_DT is the parsed period and SSTATUE_DT its display text.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class SalesStatus
    {
        public System.DateTime STATUE_DT { get; set; }

        /// <summary>
        /// Null when the close date had a length other than 4, 6 or 8.
        /// </summary>
        public string SSTATUE_DT { get; set; }

        public int DAY_MONTH { get; set; }

        public int SALES_CNT { get; set; }

        public long AMOUNT_CARD { get; set; }

        public long AMOUNT_CASH { get; set; }

        public long AMOUNT_FINTECH { get; set; }

        public long AMOUNT_PREPAID { get; set; }

        public long RECEIVABLES { get; set; }

        public long TOTAL { get; set; }
    }
}
