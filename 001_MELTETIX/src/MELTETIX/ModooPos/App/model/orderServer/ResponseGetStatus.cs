/*
 * Status reply holding goods and option stock lists, orders, numbered orders and raw orders; the
 * createResponseGetStatus overloads never leave goods, option or orders null, but order_numbers
 * and order_raws can stay null, depending on the overload.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELTETIX.ModooPos.App.common;


namespace MELTETIX.ModooPos.App.model.orderServer
{
    public class ResponseGetStatus : Response
    {
        public List<UpdateGoodsData> goods { get; set; }
        public List<UpdateGoodsOptionData> option { get; set; }
        public List<PlaceOrderData> orders { get; set; }
        public List<NumberOrderData> order_numbers {  get; set; }

        public List<PlaceOrderRawData> order_raws { get; set; }

    }
}
