/*
 * Public-field record of one day's sales summary. String fields start as empty strings and counts
 * and sums start at 0. The overall totals by payment method are followed by the same breakdown for
 * delivery and for shop sales.
 */
namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class SxSalesDate
    {
        public string mybell_id = "";
        public string sales_date = "";
        public string sales_close = "";
        public int sales_count;
        public int sales_sum;
        public int customer_count;
        public int sales_before_pay_sum;
        public int sales_cash_sum;
        public int sales_card_sum;
        public int sales_prepaid_sum;
        public int sales_fintech_sum;
        public int sales_uncollected_sum;
        public string sales_begin_dt = "";
        public string sales_end_dt = "";

        /// <summary>
        /// The delivery group repeats the payment split of the overall totals. Nothing in this type
        /// keeps the groups consistent with each other or with the totals.
        /// </summary>
        public int sales_delivery_count;
        public int sales_delivery_cash_sum;
        public int sales_delivery_card_sum;
        public int sales_delivery_prepaid_sum;
        public int sales_delivery_fintech_sum;
        public int sales_delivery_uncollected_sum;

        public int sales_shop_count;
        public int sales_shop_cash_sum;
        public int sales_shop_card_sum;
        public int sales_shop_prepaid_sum;
        public int sales_shop_fintech_sum;
        public int sales_shop_uncollected_sum;
    }
}
