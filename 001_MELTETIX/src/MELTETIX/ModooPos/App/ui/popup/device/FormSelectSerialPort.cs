/*
 * Lists the given port names with the first one preselected. OK or a double-click returns the
 * selected name through Port and closes with DialogResult.OK. Cancel sets Port to null and closes
 * with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.device
{
    /// <summary>
    /// 찾은 시리얼 포트가 여러 개일 때 연결할 포트를 고르는 화면
    /// </summary>
    public partial class FormSelectSerialPort : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// 선택한 포트 (취소 시 null)
        /// </summary>
        public string Port { get; private set; }

        public FormSelectSerialPort(List<string> ports)
        {
            InitializeComponent();

            // A null list leaves the box empty, so OK can then only show the toast.
            if (ports != null)
            {
                listBoxPort.Items.AddRange(ports.ToArray());
            }
            if (listBoxPort.Items.Count > 0)
            {
                listBoxPort.SelectedIndex = 0;
            }
        }

        private void listBoxPort_DoubleClick(object sender, EventArgs e)
        {
            buttonOk_Click(sender, e);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With nothing selected, a toast is shown for 5000 ms and the dialog stays open.
            if (listBoxPort.SelectedItem == null)
            {
                ToastsManager.toastsInformation("포트를 선택 하십시오.", 5000);
                return;
            }

            Port = listBoxPort.SelectedItem as string;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Port = null;
            close(DialogResult.Cancel);
        }
    }
}
