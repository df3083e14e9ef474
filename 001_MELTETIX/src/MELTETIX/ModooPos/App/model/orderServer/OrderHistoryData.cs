/*
 * Groups OrderGoodsHistoryData entries under an integer no and an update time kept as a string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class OrderHistoryData
    {
		public int no { get; set; } // 차수
		public string order_update_time { get; set; }

		public List<OrderGoodsHistoryData> goods { get; set; }
	}
}
