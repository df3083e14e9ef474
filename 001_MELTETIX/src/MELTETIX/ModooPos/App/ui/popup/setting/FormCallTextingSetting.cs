/*
 * Edits the four customer-call texting flags in Settings.Data.CallTexting. onLoad copies the
 * stored values into the check boxes. OK writes them back into the same shared settings object and
 * persists them with Settings.save, closing only when save returns zero or more.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    /// <summary>
    /// 고객 호출 문자 설정 (설정 파일의 CallTexting 항목)
    /// </summary>
    public partial class FormCallTextingSetting : MELTETIX.Library.UIControls.form.FormBase
    {
        public FormCallTextingSetting()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            var data = Settings.Data.CallTexting;
            checkBoxCallTextingCooked.Checked = data.call_texting_cooked;
            checkBoxCallTextingDelivery.Checked = data.call_txting_delivery;
            checkBoxCallTextingKakao.Checked = data.call_texting_kakao;
            checkBoxCallHistory.Checked = data.call_history;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Values go straight into the shared settings object before saving, so they stay
            // changed in memory even if the save fails and the form remains open.
            var data = Settings.Data.CallTexting;
            data.call_texting_cooked = checkBoxCallTextingCooked.Checked;
            data.call_txting_delivery = checkBoxCallTextingDelivery.Checked;
            data.call_texting_kakao = checkBoxCallTextingKakao.Checked;
            data.call_history = checkBoxCallHistory.Checked;

            // 저장에 실패하면 화면을 닫지 않는다.
            if (Settings.save() < 0)
            {
                return;
            }
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Settings are not touched, so the stored flags keep their previous values.
            close(DialogResult.Cancel);
        }
    }
}
