/*
 * Lets the user enter a positive integer with an on-screen keypad or the keyboard, and returns it
 * in Number. The starting value is shown selected, so the first digit press replaces it. Keypad
 * digits append up to six characters, back removes the last one and clear empties the box. OK
 * accepts only values of 1 or more and otherwise keeps the dialog open. Cancel leaves Number at
 * the value given to the constructor.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 숫자 키패드로 수량 등의 숫자를 입력 받는 창. 입력한 값은 Number 로 돌려준다.
    /// </summary>
    public partial class FormInputNumber : FormBase
    {
        public int Number { get; private set; }

        public FormInputNumber(string title, string message, int number)
        {
            InitializeComponent();

            labelTitle.Text = title;
            labelMessage.Text = message;
            Number = number;
            textBoxNumber.Text = number.ToString();
        }

        public override void onShown(object sender, EventArgs e)
        {
            textBoxNumber.Focus();
            textBoxNumber.SelectAll();
        }

        private void buttonNumber_Click(object sender, EventArgs e)
        {
            string digit = ((Button)sender).Text;
            // 처음 누르면 기존 값을 지우고 새로 입력한다.
            if (textBoxNumber.SelectionLength == textBoxNumber.TextLength || textBoxNumber.Text == "0")
            {
                // This runs when the whole text is selected (as right after showing) or is "0", so
                // pressing 5 on "0" gives "5" and not "05"; empty text also matches, which is
                // harmless.
                textBoxNumber.Text = string.Empty;
            }
            // This six-digit cap applies only to keypad presses; longer typed text that exceeds
            // the int range fails TryParse at OK.
            if (textBoxNumber.TextLength < 6)
            {
                textBoxNumber.Text += digit;
            }
            // The caret moves to the end with no selection, so the next press appends instead of
            // replacing everything.
            textBoxNumber.SelectionStart = textBoxNumber.TextLength;
            textBoxNumber.SelectionLength = 0;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (textBoxNumber.TextLength > 0)
            {
                // On empty text nothing happens, so Substring never gets a negative length.
                textBoxNumber.Text = textBoxNumber.Text.Substring(0, textBoxNumber.TextLength - 1);
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxNumber.Text = string.Empty;
        }

        private void textBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                buttonOk_Click(sender, e);
                return;
            }
            // Control characters such as Backspace pass through; any other non-digit is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int number;
            // "" or "0" is rejected with a toast, while "12" sets Number to 12.
            if (!int.TryParse(textBoxNumber.Text, out number) || number < 1)
            {
                ToastsManager.toastsInformation("1 이상의 숫자를 입력 하십시오.", 3000);
                return;
            }

            Number = number;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
