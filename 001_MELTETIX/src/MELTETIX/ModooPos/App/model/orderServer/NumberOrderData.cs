/*
 * String-only record for a numbered order; every field, the timestamps included, is kept as text,
 * and RequestNumberOrder and ResponseGetStatus both carry it.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class NumberOrderData
    {
        public string order_id { get; set; }
        public string order_no { get; set; }

        public string order_waiting_no { get; set; }

        public string order_status { get; set; }

        public string cooking_status { get; set; }
        
        public string serving_status { get; set; }
        public string order_datetime { get; set; }
        public string update_datetime {  get; set; }
    }
}
