/*
 * Contract for a POS link: reading and creating goods and categories, sending per-order sales and
 * day-end adjustment data, and querying printer-per-goods settings.
 */
using System;
using System.Collections.Generic;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.POS
{
    public interface IPosInterface
    {
        V2GoodsCategory getGoodsCategory(DaoBaseCRM dao, string SHOP_ID = "", bool create = true);

        List<V2Goods> getAllGoods(string shopId, Dictionary<string, object> args);

        V2Goods registerGoods(string shopId, string name, long price, Dictionary<string, object> args);

        int sendSalesInformation(DateTime salesDate, Order order, int status);

        int sendToMopoDayAdjustment(SalesClosePos salesClosePos, DateTime dtOpen, DateTime dtClose);

        /// <summary>
        /// Besides the list, a message code and text come back through the two ref parameters.
        /// </summary>
        List<V2Goods> inquiryPrinterPerGoods(string shopId, ref string refMsgCd, ref string refMessage);
    }
}
