/*
 * Kiosk-only order list that reuses all paging, filtering and drawing from FormMainAll and changes
 * only the order query and the dashboard count shown on the filter buttons.
 */
using System.Collections.Generic;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 주문목록 - 키오스크 주문
    /// </summary>
    public class FormMainKiosk : FormMainAll
    {
        public FormMainKiosk(FormMain mainForm, FormMainOrderList orderList, DaoBaseCRM dao)
            : base(mainForm, orderList, dao)
        {
            Name = "FormMainKiosk";
            Text = "FormMainKiosk";
        }

        protected override IList<Order> selectOrderList(string salesDate, int status)
        {
            return _dao.selectMainOrderListKiosk(salesDate, status);
        }

        /// <summary>
        /// Kiosk counts feed the filter buttons; if the dashboard data is null, they show 0.
        /// </summary>
        protected override DashboardOrderCountData getOrderCount()
        {
            return GlobalValue.DashboardOrder?.Kiosk;
        }
    }
}
