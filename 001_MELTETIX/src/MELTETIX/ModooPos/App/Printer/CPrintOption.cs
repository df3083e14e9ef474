/*
 * Per-item print layout data: each PrintItemData pairs an item code with a font size and a bold
 * flag, and CopyData copies another item's values into this one.
 */
namespace MELTETIX.ModooPos.App.Printer
{
    internal class CExchangeBoxStatic
    {
        public static string STR_NOT_USE_EXCHANGE_BOX = "환전함 사용 안함";
    }

    public class PrintFontData
    {
        public EPRINT_REGION_FONT_SIZE FONT_SIZE { get; set; }
        public bool FONT_BOLD { get; set; }
    }

    public class PrintItemData
    {
        public EPrintItemCode ITEM_CODE { get; set; }
        public PrintFontData ITEM_FONT_DATA { get; set; } = new PrintFontData();

        public void CopyData(PrintItemData srcPrintItemData)
        {
            ITEM_CODE = srcPrintItemData.ITEM_CODE;
            // A new font object is built, so later edits to either item's font never reach the
            // other item.
            ITEM_FONT_DATA = new PrintFontData()
            {
                FONT_SIZE = srcPrintItemData.ITEM_FONT_DATA.FONT_SIZE,
                FONT_BOLD = srcPrintItemData.ITEM_FONT_DATA.FONT_BOLD
            };
        }
    }
}
