using System;
using System.Globalization;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 숫자만 받는 입력 상자. m_bChangeMoneyFormat이 true(기본)이면 세 자리마다 쉼표를 넣은 금액으로 보여준다.
    /// 화면 숫자 버튼은 InputNum_TextBox로 글자를 넣는다.
    /// </summary>
    public class InputMoneyTextBox : TextBox
    {
        public bool m_bChangeMoneyFormat = true;

        /// <summary>
        /// 숫자 글자를 끝에 덧붙이고 형식을 다시 맞춘다. MaxLength(쉼표 제외)를 넘으면 무시한다.
        /// </summary>
        public void InputNum_TextBox(string number)
        {
            if (string.IsNullOrEmpty(number)) return;

            string digits = onlyDigits(Text) + onlyDigits(number);
            if (MaxLength > 0 && digits.Length > MaxLength) return;

            setDigits(digits);
        }

        private static string onlyDigits(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            System.Text.StringBuilder builder = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (char.IsDigit(c)) builder.Append(c);
            }
            return builder.ToString();
        }

        private void setDigits(string digits)
        {
            if (m_bChangeMoneyFormat)
            {
                decimal amount;
                Text = decimal.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out amount)
                    ? amount.ToString("#,##0", CultureInfo.InvariantCulture)
                    : string.Empty;
            }
            else
            {
                Text = digits;
            }
            SelectionStart = Text.Length;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 숫자와 지우기 외의 글자는 받지 않는다.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (m_bChangeMoneyFormat && !ReadOnly && Focused)
            {
                string digits = onlyDigits(Text);
                decimal amount;
                string formatted = digits.Length == 0 ? string.Empty
                    : decimal.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out amount) ? amount.ToString("#,##0", CultureInfo.InvariantCulture) : Text;
                if (formatted != Text)
                {
                    Text = formatted;
                    SelectionStart = Text.Length;
                    return;
                }
            }
            base.OnTextChanged(e);
        }
    }
}
