/*
 * Edits the printer settings for one printer slot at a time. Every handler reads and writes the
 * settings object that Settings returns for the selected slot index. Selecting a slot copies that
 * object into the controls, and updateEnabled then turns controls on or off by printer model. Save
 * writes the controls back into the same object and calls Settings.save. Test print sends a small
 * title/body dictionary to the selected slot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;

namespace MELTETIX.ModooPos.App.ui.settings.device.printDevice
{
    /// <summary>
    /// 프린터 슬롯(EPRINTER_INDEX)별 프린터 장치와 출력물 설정 (설정 화면의 프린터 탭)
    /// </summary>
    public partial class FormPrinterDeviceSetting : Form
    {
        /// <summary>
        /// EPRINT_OPTION_TYPE 순서의 출력물 이름
        /// </summary>
        private static readonly string[] _optionNames = { "배달 전표", "배달 주문서", "배달 영수증", "매장 계산서", "매장 주문서", "매장 영수증", "키오스크 주문서" };

        public FormPrinterDeviceSetting()
        {
            InitializeComponent();

            CPrinterStaticFunction.SetSelectPrinterComboBox(comboBoxPrinter);
            CPrinterStaticFunction.SetSelectPrinterComportComboBox(comboBoxPort);
            CPrinterStaticFunction.SetSelectPrinterBaudRateComboBox(comboBoxBaudRate);
            for (int index = 0; index < (int)EPRINT_OPTION_TYPE.MAX_COUNT; index++)
            {
                // The enum name is used when the option enum has more members than _optionNames,
                // so checklist item i always matches option type i.
                checkedListBoxOptions.Items.Add(index < _optionNames.Length ? _optionNames[index] : ((EPRINT_OPTION_TYPE)index).ToString());
            }
            for (int index = 0; index < (int)EPRINTER_INDEX.MAX_COUNT; index++)
            {
                // Slot index 0 with display name "A" becomes "1. A"; buttonSave_Click rebuilds
                // labels in the same format.
                comboBoxPrinterIndex.Items.Add(string.Format("{0}. {1}", index + 1, Settings.getPrinterDataByIndex(index).PRINTER_DISPLAY_STRING));
            }
            // Setting SelectedIndex raises SelectedIndexChanged, and it needs the items added
            // above, since index 0 on an empty list throws.
            comboBoxPrinterIndex.SelectedIndex = 0;
        }

        /// <summary>
        /// This returns the stored settings object itself, so any assignment to it changes the
        /// in-memory settings even before Settings.save.
        /// </summary>
        private PrintDeviceData CurrentPrinter => Settings.getPrinterDataByIndex(comboBoxPrinterIndex.SelectedIndex);

        private static void selectItem(ComboBox comboBox, string value)
        {
            // A null or empty value gives -1, which clears the selection instead of adding a blank
            // entry.
            int index = string.IsNullOrEmpty(value) ? -1 : comboBox.Items.IndexOf(value);
            if (index < 0 && !string.IsNullOrEmpty(value))
            {
                // 지금 없는 장치(포트, 프린터)도 설정값 그대로 보여 준다.
                index = comboBox.Items.Add(value);
            }
            comboBox.SelectedIndex = index;
        }

        private void comboBoxPrinterIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrintDeviceData printer = CurrentPrinter;
            textBoxDisplayName.Text = printer.PRINTER_DISPLAY_STRING;
            // A null model name is shown as PRINTER_NONE.
            selectItem(comboBoxPrinter, printer.PRINTER_SELECT_NAME ?? CPrinterStatic.PRINTER_NONE);
            selectItem(comboBoxPort, printer.PRINTER_PORT);
            selectItem(comboBoxBaudRate, printer.PRINTER_BITRATE);
            textBoxNetworkServer.Text = printer.SERIAL_NETWOROK_PRINTER_SERVER;
            textBoxNetworkPort.Text = printer.SERIAL_NETWOROK_PRINTER_PORT;
            for (int index = 0; index < checkedListBoxOptions.Items.Count; index++)
            {
                // This relies on PRINT_OPTION_LIST having the same order as the checklist; a
                // missing list or entry shows the box as unchecked.
                checkedListBoxOptions.SetItemChecked(index, printer.PRINT_OPTION_LIST?[index]?.ON_OFF ?? false);
            }
            updateEnabled();
        }

        private void comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateEnabled();
        }

        /// <summary>
        /// 시리얼 프린터는 포트/속도를, 시리얼 네트워크 프린터는 주소/포트를 쓴다.
        /// </summary>
        private void updateEnabled()
        {
            string name = comboBoxPrinter.SelectedItem as string;
            // string.Compare ranks null below any string, so with nothing selected both flags are
            // false.
            bool isSerial = string.Compare(name, CPrinterStatic.PRINTER_SUPORTED[(int)EPRINTER_SUPPORTED_INDEX.INDEX_1_TRP300_DEF]) == 0;
            bool isNetwork = string.Compare(name, CPrinterStatic.PRINTER_SUPORTED[(int)EPRINTER_SUPPORTED_INDEX.INDEX_4_SPP_N300_LAN]) == 0;
            comboBoxPort.Enabled = comboBoxBaudRate.Enabled = isSerial;
            textBoxNetworkServer.Enabled = textBoxNetworkPort.Enabled = isNetwork;
            // A null name also differs from PRINTER_NONE, so the options stay enabled when no
            // printer is selected.
            checkedListBoxOptions.Enabled = string.Compare(name, CPrinterStatic.PRINTER_NONE) != 0;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            PrintDeviceData printer = CurrentPrinter;
            string displayName = textBoxDisplayName.Text.Trim();
            // A blank name falls back to a numbered default; slot index 2 gives number 3.
            printer.PRINTER_DISPLAY_STRING = string.IsNullOrEmpty(displayName) ? string.Format("프린터 {0}", comboBoxPrinterIndex.SelectedIndex + 1) : displayName;
            printer.PRINTER_SELECT_NAME = comboBoxPrinter.SelectedItem as string ?? CPrinterStatic.PRINTER_NONE;
            // An empty port selection is stored as null, while an empty baud rate selection keeps
            // the previous value.
            printer.PRINTER_PORT = comboBoxPort.SelectedItem as string;
            printer.PRINTER_BITRATE = comboBoxBaudRate.SelectedItem as string ?? printer.PRINTER_BITRATE;
            printer.SERIAL_NETWOROK_PRINTER_SERVER = textBoxNetworkServer.Text.Trim();
            printer.SERIAL_NETWOROK_PRINTER_PORT = textBoxNetworkPort.Text.Trim();
            for (int index = 0; index < checkedListBoxOptions.Items.Count; index++)
            {
                // Null entries are skipped; the list is never created here.
                if (printer.PRINT_OPTION_LIST?[index] != null)
                {
                    printer.PRINT_OPTION_LIST[index].ON_OFF = checkedListBoxOptions.GetItemChecked(index);
                }
            }

            // A negative result skips the label refresh and the toast, but the object above
            // already holds the new values.
            if (Settings.save() < 0)
            {
                return;
            }

            int selected = comboBoxPrinterIndex.SelectedIndex;
            comboBoxPrinterIndex.Items[selected] = string.Format("{0}. {1}", selected + 1, printer.PRINTER_DISPLAY_STRING);
            ToastsManager.toastsInformation("프린터 설정을 저장 하였습니다.", 5000);
        }

        private void buttonTestPrint_Click(object sender, EventArgs e)
        {
            PrintDeviceData printer = CurrentPrinter;
            // This checks the saved model name, not the combo box, so a model chosen but not yet
            // saved is not tested.
            if (string.Compare(printer.PRINTER_SELECT_NAME, CPrinterStatic.PRINTER_NONE) == 0)
            {
                ToastsManager.toastsInformation("저장된 프린터가 없습니다. 프린터를 선택하고 저장 하십시오.", 5000);
                return;
            }

            CPrintParamDic cpd = new CPrintParamDic();
            cpd.Add("title", "테스트 인쇄");
            cpd.Add("body", new List<string>()
            {
                printer.PRINTER_DISPLAY_STRING,
                printer.PRINTER_SELECT_NAME,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            });
            // The combo box index is passed as the printer slot index.
            CPrinterStaticFunction.PrintAtIndexDevice(EPRINT_PROCESS_MODE.FIRST_PRINT_NO_PREVIEW__TEST, comboBoxPrinterIndex.SelectedIndex, cpd);
        }
    }
}
