using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 대기표(TWaitingNumber) 번호 표시
    /// </summary>
    public static class WaitingNumberManager
    {
        /// <summary>
        /// 주문 대기번호와 같이 기기번호 뒤에 주문 번호 표시 형식(OrderDisplayNumber.NumberFormat)으로 붙인다.
        /// </summary>
        public static string getDisplayWaitingNumber(TWaitingNumber waitingNumber)
        {
            if (waitingNumber == null)
            {
                return string.Empty;
            }
            return string.Format("{0}{1}", waitingNumber.device_no, waitingNumber.number.ToString(Settings.Data.OrderDisplayNumber.NumberFormat));
        }
    }
}
