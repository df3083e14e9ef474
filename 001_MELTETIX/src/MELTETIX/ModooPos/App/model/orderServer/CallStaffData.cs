/*
 * Plain property bag carried as the call_staff payload of RequestCallStaff; its timestamp is a
 * nullable DateTime, so it can be left unset.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class CallStaffData
    {
        public string floor_table_name { get; set; }
        public string message { get; set; }
        public DateTime? callstaff_datetime { get; set; }
        public bool read_flag { get; set; }
    }
}
