/*
 * Shows a masked or plain text box with an on-screen keypad and hands the entered string to the
 * caller through Password once the dialog closes. Keypad buttons, typed keys, Enter and Escape all
 * act on the same text box, and only the OK path copies its text into _password.
 */
using System;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 비밀번호 입력 화면. 확인을 누르면 Password 에 입력값이 남고, 취소하면 비어 있습니다.
    /// </summary>
    public partial class FormInputPassword : MELTETIX.Library.UIControls.form.FormBase
    {
        private string _password = string.Empty;

        /// <summary>
        /// 입력한 비밀번호 (취소 시 빈 문자열)
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
        }

        /// <param name="showPassword">입력한 문자를 그대로 표시</param>
        public FormInputPassword(bool showPassword)
        {
            InitializeComponent();
            // This is turned off so that PasswordChar below decides masking: '\0' shows the
            // characters as typed, and '*' hides each one.
            textBoxPassword.UseSystemPasswordChar = false;
            textBoxPassword.PasswordChar = showPassword ? '\0' : '*';
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);
            textBoxPassword.Focus();
        }

        private void buttonKey_Click(object sender, EventArgs e)
        {
            // Each keypad button carries its key in Tag. "C" clears the text, "←" drops the last
            // character, and any other non-empty tag is appended only while the text is shorter
            // than MaxLength.
            string key = (sender as Control)?.Tag as string;
            if (key == "C")
            {
                textBoxPassword.Text = string.Empty;
            }
            else if (key == "←")
            {
                if (textBoxPassword.Text.Length > 0)
                {
                    textBoxPassword.Text = textBoxPassword.Text.Substring(0, textBoxPassword.Text.Length - 1);
                }
            }
            else if (!string.IsNullOrEmpty(key) && textBoxPassword.Text.Length < textBoxPassword.MaxLength)
            {
                textBoxPassword.Text += key;
            }
            // Focus and the caret go back to the end of the text so that physical typing continues
            // after the keypad input.
            textBoxPassword.Focus();
            textBoxPassword.SelectionStart = textBoxPassword.Text.Length;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            _password = textBoxPassword.Text;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _password = string.Empty;
            close(DialogResult.Cancel);
        }

        private void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the key from reaching the text box before the dialog closes.
                e.SuppressKeyPress = true;
                buttonOk_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                buttonCancel_Click(sender, e);
            }
        }
    }
}
