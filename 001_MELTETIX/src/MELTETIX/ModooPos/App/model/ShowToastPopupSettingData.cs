/*
 * Flags choosing which toast notices appear, covering cook, serve, completion and two link
 * sources; all default to off.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class ShowToastPopupSettingData
    {
        public bool show_cook_status { get; set; }

        public bool show_serve_status { get; set; }

        public bool show_order_complete { get; set; }

        public bool show_mate_connect { get; set; }

        public bool show_bmagent { get; set; }
    }
}
