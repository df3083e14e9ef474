/*
 * Waiting-list entry for a sales date: number, customer name and phone, headcount split into
 * adults, students and kids, memo, device number, status, and creation and update times.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TWaitingNumber
    {
        public string sales_date { get; set; }
        public int number { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public int persons { get; set; }
        public int adults { get; set; }
        public int students { get; set; }
        public int kids { get; set; }
        public string memo { get; set; }
        public string device_no { get; set; }
        public string status { get; set; }
        public DateTime create_datetime { get; set; }
        public DateTime update_datetime { get; set; }
    }
}
