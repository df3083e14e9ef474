/*
 * A TextBox that keeps Text2 in step with its text. When an IME character message arrives, it
 * first sets Text2 to the text as it will read once that character is inserted at the caret, and
 * only then lets base handling apply it.
 */
using System;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    public class TRTextBox : TextBox
    {
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set 
            {
                base.Text = value;
                this.Text2 = value;
            }
        }

        public string Text2 { get; private set; }

        private const int WM_IME_SETCONTEXT = 0x0281;
        private const int WM_IME_CHAR = 0x0286;
        private const int WM_IME_STARTCOMPOSITION = 0x010D;
        private const int WM_IME_COMPOSITION = 0x010F;
        private const int WM_IME_ENDCOMPOSITION = 0x010E;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Text2 = this.Text;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_IME_CHAR)
            {
                // The message's WParam carries the character code; the character is inserted at
                // SelectionStart.
                string text = Convert.ToString((char)m.WParam.ToInt32());
                this.Text2 = this.SelectionStart < 0 ? this.Text + text : this.Text.Insert(this.SelectionStart, text);
            }

            base.WndProc(ref m);
        }
    }
}
