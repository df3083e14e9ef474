/*
 * Order list cards implement this to redraw, with a given order or with no argument.
 */
using log4net;
using MELTETIX.ModooPos.App.model.db;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.control
{
    interface IOrderListItemCard
    {
        void invalidateOrder(OrderListViewItem order);
        void invalidateOrder();
    }
}
