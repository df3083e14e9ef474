/*
 * One goods line in an order history, with integer quantity, price and amount stored side by side
 * rather than computed, plus a nested list of option entries; OrderHistoryData groups these.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class OrderGoodsHistoryData
    {
		public string order_item_id { get; set; }
		public string order_item_update_time { get; set; }
		public string order_item_status { get; set; }

		public string goods_id { get; set; }
		public string name { get; set; } 
		public int quantity { get; set; } 
		public int price { get; set; }
		public int amount { get; set; }

		public string request { get; set; }

		public List<OrderGoodsOptionHistoryData> options { get; set; }
	}
}
