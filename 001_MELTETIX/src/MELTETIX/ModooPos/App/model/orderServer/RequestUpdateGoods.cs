/*
 * Request carrying lists of UpdateGoodsData and UpdateGoodsOptionData, the same element types
 * ResponseGetStatus returns.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class RequestUpdateGoods : Request
    {
        public List<UpdateGoodsData> goods { get; set; }
        public List<UpdateGoodsOptionData> option { get; set; }
    }
}
