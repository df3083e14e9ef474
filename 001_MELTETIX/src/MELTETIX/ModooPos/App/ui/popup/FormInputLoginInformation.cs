/*
 * Collects an id and password for an external service in a borderless popup; the caller reads Id
 * and Password after the dialog closes with OK. Both the OK button and Enter in the password box
 * run one check: the trimmed id and the password must be non-empty, or a toast appears and focus
 * returns to the empty box. Cancel leaves both properties as empty strings.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 외부 서비스(KT OPEN API, LGU+ OPEN API ...) 로그인 아이디와 비밀번호 입력 화면
    /// </summary>
    public partial class FormInputLoginInformation : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// 입력한 아이디
        /// </summary>
        public string Id { get; private set; } = string.Empty;

        /// <summary>
        /// 입력한 비밀번호
        /// </summary>
        public string Password { get; private set; } = string.Empty;

        /// <param name="serviceName">로그인할 서비스 이름 (제목에 표시)</param>
        public FormInputLoginInformation(string serviceName)
        {
            InitializeComponent();

            // A null or empty service name gives the plain title without a prefix.
            labelTitle.Text = string.IsNullOrEmpty(serviceName) ? "로그인 정보 입력" : serviceName + " 로그인 정보 입력";
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);
            textBoxId.Focus();
        }

        private void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from also reaching the text box after OK
                // runs.
                e.SuppressKeyPress = true;
                buttonOk_Click(sender, e);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Only the id is trimmed; the password is used exactly as typed, so spaces count
            // toward it.
            string id = textBoxId.Text.Trim();
            if (string.IsNullOrEmpty(id))
            {
                ToastsManager.toastsInformation("아이디를 입력 하십시오.", 5000);
                textBoxId.Focus();
                return;
            }
            if (string.IsNullOrEmpty(textBoxPassword.Text))
            {
                ToastsManager.toastsInformation("비밀번호를 입력 하십시오.", 5000);
                textBoxPassword.Focus();
                return;
            }

            // Both values are set only after both checks pass.
            Id = id;
            Password = textBoxPassword.Text;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
