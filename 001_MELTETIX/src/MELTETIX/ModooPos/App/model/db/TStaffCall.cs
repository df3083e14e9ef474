/*
 * One staff call from a table. It records the message, floor and table ids with a joined table
 * name, the sender's product code and device, a read flag, and the call, creation and update
 * times.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TStaffCall
    {
        public string staff_call_id { get; set; }
        public string sales_date { get; set; }
        public string message { get; set; }
        public string floor_id { get; set; }
        public string table_id { get; set; }
        public string floor_table_name { get; set; } // 확장항목 (tblTable->tblFloor)
        public string product_code { get; set; } //product code (sender)
        public string device_id { get; set; }

        // 확장 항목 (확인 여부)
        public bool read_flag { get; set; }

        public DateTime callstaff_datetime { get; set; }
        public DateTime create_datetime { get; set; }
        public DateTime update_datetime { get; set; }
    }
}
