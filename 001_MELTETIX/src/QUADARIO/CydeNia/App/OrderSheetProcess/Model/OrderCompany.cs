/*
 * Plain property bag for one order company entry; OSPApi.orderSheetListOrderCo returns a list of
 * these, and nothing here validates or converts the values it holds.
 */
namespace QUADARIO.CydeNia.App.OrderSheetProcess.Model
{
    public class OrderCompany
    {
        public string order_accept_mode { get; set; }
        public string order_co_id { get; set; }
        public string order_co_name { get; set; }
        public string order_co_type { get; set; }
        public int order_receipt_count { get; set; }
        public int order_co_port { get; set; }
        public string order_co_description { get; set; }
        public string order_co_icon { get; set; }
        public string order_accept_sound { get; set; }
        public string use_flag { get; set; }
    }
}
