/*
 * Edits the three order-popup display flags in Settings.Data.ShowPopup. onLoad fills the check
 * boxes from the stored values. OK writes them back into the shared settings object and calls
 * Settings.save, closing only when the save result is not negative.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    /// <summary>
    /// 주문 알림 팝업 표시 설정 (설정 파일의 ShowPopup 항목)
    /// </summary>
    public partial class FormPopUpSetting : MELTETIX.Library.UIControls.form.FormBase
    {
        public FormPopUpSetting()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            var data = Settings.Data.ShowPopup;
            checkBoxShowOrderReceive.Checked = data.show_order_receive;
            checkBoxShowMateConnectOrder.Checked = data.show_mate_connect_order;
            checkBoxShowBmagent.Checked = data.show_bmagent;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The same settings instance read in onLoad is changed in place before saving, so
            // in-memory values change even when the save fails.
            var data = Settings.Data.ShowPopup;
            data.show_order_receive = checkBoxShowOrderReceive.Checked;
            data.show_mate_connect_order = checkBoxShowMateConnectOrder.Checked;
            data.show_bmagent = checkBoxShowBmagent.Checked;

            // 저장에 실패하면 화면을 닫지 않는다.
            if (Settings.save() < 0)
            {
                return;
            }
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing to Settings.
            close(DialogResult.Cancel);
        }
    }
}
