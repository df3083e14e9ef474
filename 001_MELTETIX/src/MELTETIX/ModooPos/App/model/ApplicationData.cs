/*
 * Single application option for automatic startup, false unless set.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class ApplicationData
    {
        public bool UseAutoStartup { get; set; }
    }
}
