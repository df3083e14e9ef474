/*
 * Collects a phone number from an on-screen keypad or the keyboard into one text box and checks it
 * on confirm. Key presses let only digits and control keys through, and Enter goes to the confirm
 * handler. Confirm refuses an empty entry unless allowed, and refuses fewer than 7 characters. It
 * then stores the formatted number in PhoneNumber and closes with OK. Cancel stores null and
 * closes with Cancel.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 전화번호를 키패드로 입력 받는 창. 확인하면 PhoneNumber 에 '-' 가 들어간 번호를, 취소하면 null 을 돌려준다.
    /// </summary>
    public partial class FormPhoneNumberInput : FormBase
    {
        /// <summary>
        /// Decides in buttonOk_Click whether an empty entry closes with PhoneNumber set to
        /// string.Empty or is refused with a toast.
        /// </summary>
        private readonly bool _allowEmpty;

        public string PhoneNumber { get; private set; }

        /// <param name="title">제목 (null 이면 기본 제목)</param>
        /// <param name="message">안내 문구 (null 이면 기본 문구)</param>
        /// <param name="phoneNumber">처음 보여줄 번호</param>
        /// <param name="allowEmpty">빈 번호로 확인 할 수 있는지</param>
        public FormPhoneNumberInput(string title, string message, string phoneNumber, bool allowEmpty)
        {
            InitializeComponent();

            _allowEmpty = allowEmpty;
            if (title != null) labelTitle.Text = title;
            if (message != null) labelMessage.Text = message;
            // The ?? turns a null starting number into an empty string before it reaches
            // RemoveDash.
            textBoxPhoneNumber.Text = StringUtils.RemoveDash(phoneNumber ?? string.Empty);
        }

        public override void onShown(object sender, EventArgs e)
        {
            textBoxPhoneNumber.Focus();
            // The caret moves to the end so that typed digits go after the preloaded number.
            textBoxPhoneNumber.SelectionStart = textBoxPhoneNumber.TextLength;
        }

        private void buttonNumber_Click(object sender, EventArgs e)
        {
            // Keypad input stops at 12 characters; with 12 already shown, a further press is
            // ignored.
            if (textBoxPhoneNumber.TextLength < 12)
            {
                textBoxPhoneNumber.Text += ((Button)sender).Text;
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // This guard is needed because on empty text Substring(0, -1) would throw
            // ArgumentOutOfRangeException.
            if (textBoxPhoneNumber.TextLength > 0)
            {
                textBoxPhoneNumber.Text = textBoxPhoneNumber.Text.Substring(0, textBoxPhoneNumber.TextLength - 1);
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxPhoneNumber.Text = string.Empty;
        }

        private void textBoxPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter is marked handled so the text box does not process it, then the form
                // confirms exactly as the OK button would.
                e.Handled = true;
                buttonOk_Click(sender, e);
                return;
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string number = StringUtils.RemoveDash(textBoxPhoneNumber.Text.Trim());
            if (string.IsNullOrEmpty(number))
            {
                if (!_allowEmpty)
                {
                    ToastsManager.toastsInformation("전화번호를 입력 하십시오.", 3000);
                    return;
                }
                PhoneNumber = string.Empty;
            }
            else
            {
                // A non-empty number shorter than 7 characters, such as "123456", keeps the form
                // open with a toast.
                if (number.Length < 7)
                {
                    ToastsManager.toastsInformation("전화번호를 확인 하십시오.", 3000);
                    return;
                }
                PhoneNumber = StringUtils.toPhoneNumFormat(number);
            }

            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Null here, against string.Empty for an allowed empty confirm, lets the caller tell a
            // cancel apart from an empty number.
            PhoneNumber = null;
            close(DialogResult.Cancel);
        }
    }
}
