/*
 * Edits the POS Sync switch and address in Settings.Data.PosSyncServer. onLoad copies the stored
 * values into the controls, and the check box enables the address box. OK validates, saves only
 * when something differs and offers a restart, since the values apply after restarting.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup.laboratory
{
    /// <summary>
    /// 실험실: 시험 중인 기능(POS Sync 서버) 사용 설정
    /// </summary>
    public partial class FormLaboratory : MELTETIX.Library.UIControls.form.FormBase
    {
        public FormLaboratory()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            checkBoxUsePosSyncServer.Checked = Settings.Data.PosSyncServer.use;
            textBoxPosSyncServerUrl.Text = Settings.Data.PosSyncServer.sync_server_url;
            // Set here as well, because assigning an unchanged Checked value raises no
            // CheckedChanged.
            textBoxPosSyncServerUrl.Enabled = checkBoxUsePosSyncServer.Checked;
        }

        private void checkBoxUsePosSyncServer_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPosSyncServerUrl.Enabled = checkBoxUsePosSyncServer.Checked;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string url = textBoxPosSyncServerUrl.Text.Trim();
            // A blank address is refused only while the switch is on. When it is off, a blank
            // address is saved.
            if (checkBoxUsePosSyncServer.Checked && string.IsNullOrEmpty(url))
            {
                ToastsManager.toastsInformation("POS Sync 서버 주소를 입력 하십시오.", 5000);
                textBoxPosSyncServerUrl.Focus();
                return;
            }

            // The trimmed text is compared case-sensitively with the stored value, so stored
            // surrounding spaces or a letter-case difference count as a change.
            bool changed = Settings.Data.PosSyncServer.use != checkBoxUsePosSyncServer.Checked
                || string.Compare(Settings.Data.PosSyncServer.sync_server_url, url) != 0;
            if (changed)
            {
                Settings.Data.PosSyncServer.use = checkBoxUsePosSyncServer.Checked;
                Settings.Data.PosSyncServer.sync_server_url = url;
                // A negative result keeps the dialog open, with the new values already placed in
                // Settings.Data.
                if (Settings.save() < 0)
                {
                    return;
                }

                if (MessageBox.AskYesNo(this, "변경한 설정은 재시작 후 적용됩니다.\r\n지금 재시작 하시겠습니까?") == DialogResult.Yes)
                {
                    Program.restartApplication();
                }
            }
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
