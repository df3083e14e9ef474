/*
 * Declares the only board tab the agency offers, a deposit list shown through
 * FormDeliveryAgencyBoardDeposit.
 */
using System.Collections.Generic;
using DeliveryAgency.Model;

namespace DeliveryAgency.TurtleTool
{
    /// <summary>
    /// 배달대행사 게시판 탭 목록 (getBoards 가 같은 목록을 돌려줍니다)
    /// </summary>
    public class TurtleToolBoard
    {
        /// <summary>
        /// The list and its entry are static and mutable, so every reader shares the same
        /// instances.
        /// </summary>
        public static List<DataBoardInformation> boards = new List<DataBoardInformation>()
        {
            new DataBoardInformation()
            {
                type = DeliveryBoard.Deposit,
                tabName = "tabPageDeliveryAgencyDeposit",
                tabText = "입금내역",
                typeForm = typeof(FormDeliveryAgencyBoardDeposit),
                data = null,
            },
        };
    }
}
