/*
 * Wraps a list of SxOrderFrom entries with shared check_delete_today_data, open-time, product and
 * device fields; the constructor makes the list empty rather than null.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class SxOrderFromEx
    {
        public int check_delete_today_data;
        public string shop_open_time = "";
        public string product_code = "";
        public string device_id = "";
        public List<SxOrderFrom> order_from_list = null;
        public SxOrderFromEx() { 
            order_from_list = new List<SxOrderFrom>();
        }
    }
}
