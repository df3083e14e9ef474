/*
 * Prints the order, delivery and receipt papers for an order once its detail history exists and
 * its payment method passes the printer check; errors are only logged.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using System;
using System.Collections.Generic;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.common
{
    public class PrintUtils
    {
        public static void printShopReceipt(DaoBaseCRM dao, Order order, bool history = false)
        {
            try
            {
                Dictionary<int, CODHList> cODHLists = OrderManager.GetOderDetailHistory_Calc(dao, order.ORDER_NO);

                if (cODHLists?.Count > 0 && PrinterMgr.Print_Check_PayMethod(order))
                {
                    // In history mode it passes the history entry whose key equals the number of
                    // entries; otherwise it passes null.
                    CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO, history ? cODHLists[cODHLists.Count] : null);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
