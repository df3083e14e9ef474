using static MELTETIX.ModooPos.App.events.MainFormEvents;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// Returns the number of orders that were loaded.
    /// </summary>
    internal interface InterfaceOrderMain
    {
        /// <summary>
        /// 주문리스트 업데이트
        /// </summary>
        /// <returns>업데이트 주문리스트 개수</returns>
        int updateOrderList();
    }
}
