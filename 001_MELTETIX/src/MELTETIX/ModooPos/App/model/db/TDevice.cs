/*
 * Row describing one registered device: its id and number, product code and subcode, description,
 * use flag, and creation and update times.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TDevice
    {
        public DateTime create_date { get; set; }
        public string device_explain { get; set; }
        public string device_id { get; set; }
        public string device_no { get; set; }
        public string product_code { get; set; }
        public string product_subcode { get; set; }
        public int seq { get; set; }
        public DateTime update_date { get; set; }
        public string use_flag { get; set; }
    }
}
