/*
 * Closing summary for one sales date. It holds amount-and-count pairs for totals and cancels and
 * for each payment kind: cash, card, simple, fintech, prepaid and unpaid. It also holds pairs for
 * discounts, point earn and point use, plus the vault cash at open and at close. Amounts are int,
 * so they hold whole units only.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TSalesClose
    {
        public string sales_close_date { get; set; }

        public string sales_close_flag { get; set; }

        public DateTime sales_begin_date { get; set; }

        /// <summary>
        /// Nullable, unlike sales_begin_date, so a summary row can exist before an end time is
        /// known.
        /// </summary>
        public DateTime? sales_end_date { get; set; }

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

        /// <summary>
        /// The vault-cash fields have no count partner and do not appear in TSalesCloseDetail.
        /// </summary>
        public int sales_vault_cash_open { get; set; }

        public int sales_vault_cash_close { get; set; }

        public DateTime create_date { get; set; }

        public DateTime update_date { get; set; }
    }
}
