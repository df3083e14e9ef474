/*
 * Collects a payment barcode from a reader or the keyboard and hands back the trimmed value
 * through BarCode. The constructor seeds the text box, and onShown focuses and selects it so the
 * first scan replaces the seed. Enter (when auto-close is on) and the OK button both go through
 * confirm. confirm refuses empty input and only then sets BarCode and closes with OK.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 바코드 리더(또는 키보드)로 결제 바코드를 읽는 창. 읽은 값은 BarCode 로 돌려준다.
    /// </summary>
    public partial class FormBarCodeRead : FormBase
    {
        private readonly bool _autoClose;
        private readonly bool _numberOnly;

        public string BarCode { get; private set; }

        /// <param name="barCode">처음 보여줄 바코드</param>
        /// <param name="autoClose">리더가 보내는 Enter 로 바로 확인 처리</param>
        /// <param name="numberOnly">숫자만 입력 허용</param>
        public FormBarCodeRead(string barCode, bool autoClose, bool numberOnly)
        {
            InitializeComponent();

            _autoClose = autoClose;
            _numberOnly = numberOnly;
            textBoxBarCode.Text = barCode ?? string.Empty;
        }

        public override void onShown(object sender, EventArgs e)
        {
            textBoxBarCode.Focus();
            textBoxBarCode.SelectAll();
        }

        private void textBoxBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is always swallowed, so it never reaches the text box. Without autoClose it
            // does nothing, and the user must press OK.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                if (_autoClose)
                {
                    confirm();
                }
                return;
            }

            // Control characters such as Backspace still pass in number-only mode, so typing '7'
            // is kept while 'A' is dropped.
            if (_numberOnly && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            confirm();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }

        private void confirm()
        {
            // Input that is only whitespace counts as empty, so "  " brings back the prompt and
            // leaves BarCode at its earlier value, which is null on first use.
            string barCode = textBoxBarCode.Text.Trim();
            if (string.IsNullOrEmpty(barCode))
            {
                labelMessage.Text = "바코드를 읽어 주십시오.";
                textBoxBarCode.Focus();
                return;
            }

            BarCode = barCode;
            close(DialogResult.OK);
        }
    }
}
