/*
 * One vault-cash entry for a sales date: item, employee, deposit and withdrawal amounts, balance,
 * detail text and raw data.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TVaultCash
    {
        public string sales_date { get; set; }
        public string item { get; set; }
        public string employee { get; set; }
        public int deposit { get; set; }
        public int withdraw { get; set; }
        public int balance { get; set; }
        public string detail { get; set; }
        public string raw_data { get; set; }
        public DateTime create_date { get; set; }
    }
}
