/*
 * Asks for one line of text under a given title and message, and returns it in InputItem when the
 * dialog is closed with OK. Pressing Enter in the text box goes through the same check as the OK
 * button.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 한 줄 문자열을 입력 받는 창. 입력한 값은 InputItem 으로 돌려준다.
    /// </summary>
    public partial class FormInputTextSingleLine : FormBase
    {
        private readonly bool _allowEmpty;

        public string InputItem { get; private set; }

        /// <param name="allowEmpty">빈 문자열로 확인 할 수 있는지</param>
        public FormInputTextSingleLine(string title, string message, string text, bool allowEmpty)
        {
            InitializeComponent();

            _allowEmpty = allowEmpty;
            labelTitle.Text = title;
            labelMessage.Text = message;
            textBoxInput.Text = text ?? string.Empty;
            // InputItem starts as the initial text, with null turned into empty, so after Cancel
            // it still holds that text.
            InputItem = textBoxInput.Text;
        }

        public override void onShown(object sender, EventArgs e)
        {
            textBoxInput.Focus();
            // Places the caret after any preset text.
            textBoxInput.SelectionStart = textBoxInput.TextLength;
        }

        private void textBoxInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                buttonOk_Click(sender, e);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a whitespace-only entry counts as empty. Unless
            // allowEmpty is set, an empty entry shows a 3-second toast and keeps the dialog open.
            string text = textBoxInput.Text.Trim();
            if (!_allowEmpty && string.IsNullOrEmpty(text))
            {
                ToastsManager.toastsInformation("내용을 입력 하십시오.", 3000);
                return;
            }

            InputItem = text;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
