/*
 * Sole screen option, waiting_no_display_mode, an integer defaulting to 1.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class RequestOrderListScreenSettingData
    {
        public int waiting_no_display_mode { get; set; } = 1;
    }
}
