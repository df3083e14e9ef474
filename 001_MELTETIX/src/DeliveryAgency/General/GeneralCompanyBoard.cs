/*
 * Holds one static list of board information that every mapper instance shares through getBoards.
 */
using System.Collections.Generic;
using DeliveryAgency.Model;

namespace DeliveryAgency.General
{
    public class GeneralCompanyBoard
    {
        public static List<DataBoardInformation> boards = new List<DataBoardInformation>();
    }
}
