/*
 * Shows and edits the five ShowToast flags in a popup dialog. onLoad copies each flag into its
 * checkbox. OK copies them back with the same flag-to-checkbox pairing, saves, and closes with OK.
 * Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    /// <summary>
    /// 알림 메시지 표시 설정 (설정 파일의 ShowToast 항목)
    /// </summary>
    public partial class FormToastShowSetting : MELTETIX.Library.UIControls.form.FormBase
    {
        public FormToastShowSetting()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            var data = Settings.Data.ShowToast;
            checkBoxShowCookStatus.Checked = data.show_cook_status;
            checkBoxShowServeStatus.Checked = data.show_serve_status;
            checkBoxShowOrderComplete.Checked = data.show_order_complete;
            checkBoxShowMateConnect.Checked = data.show_mate_connect;
            checkBoxShowBmagent.Checked = data.show_bmagent;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            var data = Settings.Data.ShowToast;
            // These five assignments mirror onLoad one for one, so a new flag needs a line in both
            // places.
            data.show_cook_status = checkBoxShowCookStatus.Checked;
            data.show_serve_status = checkBoxShowServeStatus.Checked;
            data.show_order_complete = checkBoxShowOrderComplete.Checked;
            data.show_mate_connect = checkBoxShowMateConnect.Checked;
            data.show_bmagent = checkBoxShowBmagent.Checked;

            // 저장에 실패하면 화면을 닫지 않는다.
            if (Settings.save() < 0)
            {
                return;
            }
            // This is reached only when Settings.save() returns zero or more. A negative result
            // returns early and keeps the dialog open for another try.
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The checkbox states are discarded, and the settings keep the values onLoad
            // displayed.
            close(DialogResult.Cancel);
        }
    }
}
