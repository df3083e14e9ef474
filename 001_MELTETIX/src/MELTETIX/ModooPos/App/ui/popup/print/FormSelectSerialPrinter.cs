/*
 * Lets the user pick a serial port and baud rate for printing the original order sheet. The
 * constructor stores the current setting and the ports already used elsewhere. onLoad builds the
 * port list from the machine's ports, leaving out unavailable ones, and keeps only the fixed
 * baud-rate choices. OK writes the choices back into PortName and PortBaudRate. Cancel leaves the
 * values passed to the constructor unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.print
{
    /// <summary>
    /// 원본 주문서를 인쇄할 시리얼 프린터(포트, 통신속도) 선택 화면
    /// </summary>
    public partial class FormSelectSerialPrinter : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// The only selectable rates. onLoad replaces any other configured rate with 9600, for
        /// example 14400 becomes 9600.
        /// </summary>
        private static readonly int[] _baudRates = new int[] { 9600, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// Matched case-insensitively against the system port names in onLoad.
        /// </summary>
        private readonly List<string> _notAvailablePorts;

        /// <summary>
        /// 선택한 포트 이름
        /// </summary>
        public string PortName { get; private set; }

        /// <summary>
        /// 선택한 통신 속도
        /// </summary>
        public int PortBaudRate { get; private set; }

        /// <param name="portName">현재 설정된 포트</param>
        /// <param name="baudRate">현재 설정된 통신 속도</param>
        /// <param name="notAvailablePorts">다른 용도로 사용 중이라 선택할 수 없는 포트</param>
        /// <param name="headName">제목에 표시할 이름</param>
        public FormSelectSerialPrinter(string portName, int baudRate, List<string> notAvailablePorts, string headName = null)
        {
            InitializeComponent();

            PortName = portName;
            PortBaudRate = baudRate;
            // A null list is treated as "no port is blocked".
            _notAvailablePorts = notAvailablePorts ?? new List<string>();

            if (!string.IsNullOrEmpty(headName))
            {
                labelTitle.Text = headName + " 원본 주문서 인쇄 프린터";
            }
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            // 다른 용도로 사용 중인 포트는 목록에서 제외하되, 현재 설정된 포트는 남긴다.
            var ports = SerialPort.GetPortNames()
                .Where(o => string.Compare(o, PortName, true) == 0 || !_notAvailablePorts.Any(n => string.Compare(n, o, true) == 0))
                .Distinct()
                .OrderBy(o => o.Length).ThenBy(o => o)
                .ToList();
            // The list is sorted by length, then by text, so COM9 comes before COM10. A configured
            // port that is no longer present on the machine is inserted first so the existing
            // setting can still be selected.
            if (!string.IsNullOrEmpty(PortName) && !ports.Contains(PortName))
            {
                ports.Insert(0, PortName);
            }

            comboBoxPort.Items.Clear();
            comboBoxPort.Items.AddRange(ports.ToArray());
            // If PortName is null or not in the list, SelectedIndex stays -1 and the next step
            // falls back to the first port.
            comboBoxPort.SelectedItem = PortName;
            if (comboBoxPort.SelectedIndex < 0 && comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.SelectedIndex = 0;
            }

            comboBoxBaudRate.Items.Clear();
            foreach (int baudRate in _baudRates)
            {
                comboBoxBaudRate.Items.Add(baudRate);
            }
            // Items are boxed ints, so SelectedItem must also be set with an int to match.
            comboBoxBaudRate.SelectedItem = _baudRates.Contains(PortBaudRate) ? PortBaudRate : 9600;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Null when the machine has no ports and none were configured, which leaves the combo
            // box empty.
            string port = comboBoxPort.SelectedItem as string;
            if (string.IsNullOrEmpty(port))
            {
                ToastsManager.toastsInformation("포트를 선택 하십시오.", 5000);
                return;
            }

            PortName = port;
            // onLoad always selects one of _baudRates, so SelectedItem holds a boxed int here.
            PortBaudRate = (int)comboBoxBaudRate.SelectedItem;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
