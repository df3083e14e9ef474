/*
 * Pairs an option id with an out-of-stock marker kept as a string, not a bool.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class UpdateGoodsOptionData
    {
        public string option_id { get; set; }
        public string option_out_of_stock { get; set; }
    }
}
