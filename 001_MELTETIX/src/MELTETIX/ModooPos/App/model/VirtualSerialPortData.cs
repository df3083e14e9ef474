/*
 * Virtual serial port mode strings, with defaults "com0com" and "app".
 */
namespace MELTETIX.ModooPos.App.model
{
    public class VirtualSerialPortData
    {
        public string Mode { get; set; } =
            "com0com";

        public string SubMode { get; set; } =
            "app";
    }
}
