/*
 * Flags choosing which order-receive popups appear; all default to false.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class ShowPopupOrderReceiveSettingData
    {
        public bool show_order_receive { get; set; }

        public bool show_mate_connect_order { get; set; }

        public bool show_bmagent { get; set; }
    }
}
