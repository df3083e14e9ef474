/*
 * Holds one product's code, name and printer number as public fields.
 */
namespace QUADARIO.CydeNia.App.POS.Astems
{
    public class AstemsPrintNoData
    {
        public string GoodsCode;
        public string GoodsName;
        public string PrinterNo;
    }
}
