/*
 * Carries a numeric result, a message, and one int and one string value, all settable.
 */
namespace QUADARIO.CydeNia.App.POS.Astems
{
    public class ApiResult
    {
        public int result { get; set; }
        public string message { get; set; }
        public int valueInt { get; set; }
        public string valueString { get; set; }
    }
}
