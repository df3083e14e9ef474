/*
 * Holds one printer's settings and its per-output options, each with a fixed-size list of print
 * items. New instances get their defaults through the property initializers: a device gets one
 * option per EPRINT_OPTION_TYPE, and each option gets PRINT_ITEM_MAX_COUNT items seeded from the
 * defaults for its type. createList builds one default device per printer slot.
 */
using System;
using System.Linq;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 출력 옵션(배달전표, 주문서, 영수증 ...) 하나의 설정
    /// </summary>
    public class PrintOptionData
    {
        public bool ON_OFF { get; set; }
        public int PRINT_COUNT { get; set; } = 1;
        public bool PRINT_SHOP_RECEIPT { get; set; }
        public int PRINT_TOP_MARGINE { get; set; }
        /// <summary>
        /// An option created on its own starts with every item NONE. createOptionList replaces this
        /// with per-type defaults.
        /// </summary>
        public PrintItemData[] PRINT_ITEM_LIST { get; set; } = createItemList(null);

        /// <summary>
        /// 기본 항목으로 채운 PRINT_ITEM_MAX_COUNT 개의 항목 목록. 남는 자리는 NONE.
        /// </summary>
        public static PrintItemData[] createItemList(PrintItemData[] defaultItems)
        {
            PrintItemData[] items = new PrintItemData[(int)EPRINT_COMMON.PRINT_ITEM_MAX_COUNT];
            for (int index = 0; index < items.Length; index++)
            {
                items[index] = new PrintItemData() { ITEM_CODE = EPrintItemCode.NONE };
                // Every slot gets a fresh item first, so defaults shorter than the maximum leave
                // NONE in the rest and extra defaults are dropped. For example, 3 defaults with a
                // maximum of 10 give 3 copied items and 7 NONE.
                if (defaultItems != null && index < defaultItems.Length)
                {
                    items[index].CopyData(defaultItems[index]);
                }
            }
            return items;
        }
    }

    /// <summary>
    /// 프린터 한 대의 설정
    /// </summary>
    public class PrintDeviceData
    {
        public string PRINTER_SELECT_NAME { get; set; } = CPrinterStatic.PRINTER_NONE;
        public string PRINTER_DISPLAY_STRING { get; set; }
        public string PRINTER_PORT { get; set; }
        public string PRINTER_BITRATE { get; set; } = "9600";
        public string SERIAL_NETWOROK_PRINTER_SERVER { get; set; } = string.Empty;
        public string SERIAL_NETWOROK_PRINTER_PORT { get; set; } = string.Empty;
        public int PRINTING_METHOD { get; set; }
        public int CUT_PAPER_ADD_MARGINE { get; set; }
        public PrintOptionData[] PRINT_OPTION_LIST { get; set; } = createOptionList();

        /// <summary>
        /// 선택한 프린터 이름(CPrinterStatic.PRINTER_SUPORTED 순서)에 따른 프린터 종류
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public PRINTER_TYPE PRINTER_TYPE
        {
            // IndexOf gives -1 for an unknown name, so the +1 maps it to value 0 and the first
            // supported name to 1. Because it is marked JsonIgnore, the value is always derived
            // from PRINTER_SELECT_NAME and never stored.
            get { return (PRINTER_TYPE)(Array.IndexOf(CPrinterStatic.PRINTER_SUPORTED, PRINTER_SELECT_NAME) + 1); }
        }

        public bool IsExistEPrintItemCode(EPRINT_OPTION_TYPE optionType, EPrintItemCode itemCode)
        {
            // ElementAtOrDefault yields null for an option type past the end of the list, so
            // out-of-range types and null lists return false.
            PrintOptionData option = PRINT_OPTION_LIST?.ElementAtOrDefault((int)optionType);
            return option?.PRINT_ITEM_LIST?.Any(o => o != null && o.ITEM_CODE == itemCode) ?? false;
        }

        private static PrintOptionData[] createOptionList()
        {
            PrintOptionData[] options = new PrintOptionData[(int)EPRINT_OPTION_TYPE.MAX_COUNT];
            for (int index = 0; index < options.Length; index++)
            {
                options[index] = new PrintOptionData()
                {
                    PRINT_ITEM_LIST = PrintOptionData.createItemList(CPrinterStaticFunction.GetDefaultPrintItemDataDataByOptionType((EPRINT_OPTION_TYPE)index)),
                };
            }
            return options;
        }

        /// <summary>
        /// 프린터 슬롯(EPRINTER_INDEX) 수만큼의 기본 프린터 설정
        /// </summary>
        public static PrintDeviceData[] createList()
        {
            PrintDeviceData[] list = new PrintDeviceData[(int)EPRINTER_INDEX.MAX_COUNT];
            for (int index = 0; index < list.Length; index++)
            {
                // Display names are numbered from 1, one per slot.
                list[index] = new PrintDeviceData() { PRINTER_DISPLAY_STRING = string.Format("프린터 {0}", index + 1) };
            }
            return list;
        }
    }
}
