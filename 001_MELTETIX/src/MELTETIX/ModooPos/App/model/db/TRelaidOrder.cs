/*
 * Row tracking an order by sales date and id, with its place_order value, product code, a notice
 * count and creation time.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TRelaidOrder
    {
        public string sales_date { get; set; }
        public string order_id { get; set; }
        public string place_order { get; set; }
        public string product_code { get; set; }
        public int notice_count { get; set; }
        public DateTime create_datetime { get; set; }
    }
}
