/*
 * Groups a board kind, a tab name and tab text, a Type, and an untyped data object.
 */
using System;

namespace DeliveryAgency.Model
{
    public class DataBoardInformation
    {
        public DeliveryBoard type { get; set; }
        public string tabName { get; set; }
        public string tabText { get; set; }
        public Type typeForm { get; set; }
        public object data { get; set; }
    }
}
