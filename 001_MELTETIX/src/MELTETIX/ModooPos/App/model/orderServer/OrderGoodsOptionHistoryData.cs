/*
 * Option-level entry nested in OrderGoodsHistoryData.options; quantity, price and amount are
 * independent integers with no relation enforced here.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class OrderGoodsOptionHistoryData
    {
		public string order_option_item_update_time { get; set; }
		public string order_option_item_status { get; set; }

		public string goods_option_id { get; set; }
		public string name { get; set; }
		public int quantity { get; set; }
		public int price { get; set; }
		public int amount { get; set; }
	}
}
