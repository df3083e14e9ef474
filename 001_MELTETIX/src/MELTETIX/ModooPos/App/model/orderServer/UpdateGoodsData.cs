/*
 * Pairs a goods id with an out-of-stock marker kept as a string, not a bool.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class UpdateGoodsData
    {
        public string goods_id { get; set; }
        public string goods_out_of_stock { get; set; }
    }
}
