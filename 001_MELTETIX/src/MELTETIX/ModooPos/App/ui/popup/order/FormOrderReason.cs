/*
 * Collects a reason and a writer name for an order action such as a cancellation. Picking a preset
 * reason from the list fills the reason box. OK copies the trimmed texts into Writer and Reason
 * and closes with DialogResult.OK. If forceInput is set and the reason is blank, OK shows a toast
 * and leaves the dialog open. After Cancel both properties remain null, so callers should read
 * them only after an OK result.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 취소 등의 사유와 작성자를 입력 받는 창. 입력한 값은 Writer / Reason 으로 돌려준다.
    /// </summary>
    public partial class FormOrderReason : FormBase
    {
        private static readonly string[] _defaultReasons = new string[] { "고객 요청", "재료 소진", "배달 불가 지역", "주문 실수", "중복 주문" };

        private readonly bool _forceInput;

        public string Writer { get; private set; }
        public string Reason { get; private set; }

        /// <param name="forceInput">사유를 반드시 입력해야 확인 할 수 있다.</param>
        public FormOrderReason(string title, bool forceInput)
        {
            InitializeComponent();

            _forceInput = forceInput;
            labelTitle.Text = title;
            listBoxReason.Items.AddRange(_defaultReasons);
            // 작성자는 로그인한 직원으로 시작한다.
            textBoxWriter.Text = GlobalValue.Employee ?? string.Empty;
        }

        private void listBoxReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxReason.SelectedItem != null)
            {
                // Choosing a preset replaces whatever was typed rather than appending to it, and
                // clearing the selection leaves the text unchanged.
                textBoxReason.Text = listBoxReason.SelectedItem.ToString();
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string reason = textBoxReason.Text.Trim();
            // The reason is trimmed first, so a reason of only spaces counts as empty. Without
            // forceInput an empty reason is accepted and returned as an empty string.
            if (_forceInput && string.IsNullOrEmpty(reason))
            {
                ToastsManager.toastsInformation("사유를 입력 하십시오.", 3000);
                textBoxReason.Focus();
                return;
            }

            Writer = textBoxWriter.Text.Trim();
            Reason = reason;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
