/*
 * Link option on by default; alwaysRequestOrderInfo starts false.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class MateConnectSettingData
    {
        public bool use { get; set; } = true;

        public bool alwaysRequestOrderInfo { get; set; }
    }
}
