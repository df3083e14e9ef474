/*
 * Breakdown row for a sales close. It carries the same amount-and-count pairs as TSalesClose,
 * split by order category and order source for one close date. SalesCloseItem keeps a list of
 * these next to the summary. Unlike the summary, it has no begin or end time and no vault-cash
 * fields.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TSalesCloseDetail
    {
        public string sales_close_date { get; set; }

        /// <summary>
        /// Each row is one combination of this order category and order_from within the close date.
        /// </summary>
        public string order_category { get; set; }

        public string order_from { get; set; }

        public int sales_total_amount { get; set; }

        public int sales_total_count { get; set; }

        public int sales_amount { get; set; }

        public int sales_count { get; set; }

        public int sales_cancel_amount { get; set; }

        public int sales_cancel_count { get; set; }

        public int sales_cash_amount { get; set; }

        public int sales_cash_count { get; set; }

        public int sales_card_amount { get; set; }

        public int sales_card_count { get; set; }

        public int sales_simple_amount { get; set; }

        public int sales_simple_count { get; set; }

        public int sales_fintech_amount { get; set; }

        public int sales_fintech_count { get; set; }

        public int sales_prepaid_amount { get; set; }

        public int sales_prepaid_count { get; set; }

        public int sales_unpaid_amount { get; set; }

        public int sales_unpaid_count { get; set; }

        public int sales_discount_amount { get; set; }

        public int sales_discount_count { get; set; }

        public int sales_point_earn_amount { get; set; }

        public int sales_point_earn_count { get; set; }

        public int sales_point_use_amount { get; set; }

        public int sales_point_use_count { get; set; }

        public DateTime create_date { get; set; }

        public DateTime update_date { get; set; }
    }
}
