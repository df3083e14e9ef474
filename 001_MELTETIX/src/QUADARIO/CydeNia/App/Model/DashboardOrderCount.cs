/*
 * Dashboard data shapes: one order's identifiers and status, a count triple of all, in-process and
 * completed orders, and a container holding one triple per channel.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class DashboardOrderItemData
    {
        public string ORDER_NO { get; set; }
        public string ORDER_WAITING_NO { get; set; }
        public string ORDER_STATUS { get; set; }
        public string ORDER_TYPE { get; set; }
        public string ORDER_TYPE_SUB { get; set; }
    }

    public class DashboardOrderCountData
    {
        public int All { get; set; }
        public int InProcess { get; set; }
        public int Completed { get; set; }
    }

    public class DashboardOrderCount
    {
        /// <summary>
        /// Each channel triple is null until assigned; this All is a separate triple from the All
        /// count inside each triple.
        /// </summary>
        public DashboardOrderCountData All { get; set; }
        public DashboardOrderCountData Delivery { get; set; }
        public DashboardOrderCountData Table { get; set; }
        public DashboardOrderCountData Togo { get; set; }
        public DashboardOrderCountData Kiosk { get; set; }
    }
}
