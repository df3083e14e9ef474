using System;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 질문과 기존 값을 보여 주고 텍스트를 입력 받는 화면. 확인(OK) 후 mValue 에 입력값이 남는다.
    /// </summary>
    public partial class FormInputText : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// 여러 줄 입력 여부 (표시 전에 지정)
        /// </summary>
        public bool mMutiLineInput = true;

        /// <summary>
        /// 입력한 값
        /// </summary>
        public string mValue = string.Empty;

        public FormInputText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 질문과 입력란에 채워 둘 기존 값을 지정한다.
        /// </summary>
        public void SetQuestion(string question, string value)
        {
            labelQuestion.Text = question;
            mValue = value ?? string.Empty;
            textBoxValue.Text = mValue;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            textBoxValue.Multiline = mMutiLineInput;
            if (mMutiLineInput)
            {
                textBoxValue.AcceptsReturn = true;
                textBoxValue.ScrollBars = ScrollBars.Vertical;
                textBoxValue.Height = 100;
            }
        }

        public override void onShown(object sender, EventArgs e)
        {
            base.onShown(sender, e);
            textBoxValue.Focus();
            textBoxValue.SelectAll();
        }

        private void textBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !mMutiLineInput)
            {
                e.SuppressKeyPress = true;
                buttonOk_Click(sender, e);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            mValue = textBoxValue.Text.Trim();
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
