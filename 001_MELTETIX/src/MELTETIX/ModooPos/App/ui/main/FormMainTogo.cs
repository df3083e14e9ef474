/*
 * Takeout-only order list that reuses all paging, filtering and drawing from FormMainAll and
 * changes only the order query and the dashboard count shown on the filter buttons.
 */
using System.Collections.Generic;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 주문목록 - 포장 주문
    /// </summary>
    public class FormMainTogo : FormMainAll
    {
        public FormMainTogo(FormMain mainForm, FormMainOrderList orderList, DaoBaseCRM dao)
            : base(mainForm, orderList, dao)
        {
            Name = "FormMainTogo";
            Text = "FormMainTogo";
        }

        protected override IList<Order> selectOrderList(string salesDate, int status)
        {
            return _dao.selectMainOrderListTogo(salesDate, status);
        }

        /// <summary>
        /// Takeout counts feed the filter buttons; if the dashboard data is null, they show 0.
        /// </summary>
        protected override DashboardOrderCountData getOrderCount()
        {
            return GlobalValue.DashboardOrder?.Togo;
        }
    }
}
