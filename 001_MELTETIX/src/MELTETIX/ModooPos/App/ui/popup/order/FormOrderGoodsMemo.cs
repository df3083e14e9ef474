/*
 * Shows a memo text box beside a list of registered memos for one ordered item. The caller is
 * expected to call SetInitData before showing the form, which seeds both the text box and the
 * list. Clicking a list entry appends it to the box with one space. OK copies the trimmed box text
 * into Memo; Cancel leaves Memo as SetInitData set it, or null if SetInitData was never called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 상품 메모를 입력 받는 창. 등록된 메모를 누르면 메모에 덧붙인다. 입력한 메모는 Memo 로 돌려준다.
    /// </summary>
    public partial class FormOrderGoodsMemo : FormBase
    {
        public string Memo { get; private set; }

        public FormOrderGoodsMemo()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelTitle.Text = Text;
        }

        /// <param name="registeredMemos">설정에 등록된 메모</param>
        /// <param name="memo">현재 메모</param>
        public void SetInitData(List<KeyValue<int, string>> registeredMemos, string memo)
        {
            // A null memo becomes empty, so Memo is never null after this call, and Cancel returns
            // this value untrimmed.
            Memo = memo ?? string.Empty;
            textBoxMemo.Text = Memo;

            listBoxRegisteredMemo.Items.Clear();
            if (registeredMemos != null)
            {
                foreach (KeyValue<int, string> registeredMemo in registeredMemos)
                {
                    // Null entries and empty values are skipped; duplicate texts are kept as
                    // separate rows.
                    if (!string.IsNullOrEmpty(registeredMemo?.Value))
                    {
                        listBoxRegisteredMemo.Items.Add(registeredMemo.Value);
                    }
                }
            }
        }

        private void listBoxRegisteredMemo_Click(object sender, EventArgs e)
        {
            if (listBoxRegisteredMemo.SelectedItem == null)
            {
                return;
            }

            string registeredMemo = listBoxRegisteredMemo.SelectedItem.ToString();
            // The existing text is trimmed before joining: "  less ice " plus "no onion" gives
            // "less ice no onion", while blank text gives just "no onion".
            textBoxMemo.Text = string.IsNullOrEmpty(textBoxMemo.Text.Trim()) ? registeredMemo : string.Format("{0} {1}", textBoxMemo.Text.Trim(), registeredMemo);
            // Moves the caret to the end so further typing continues after the appended memo.
            textBoxMemo.SelectionStart = textBoxMemo.TextLength;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxMemo.Text = string.Empty;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Only OK writes back to Memo, and a whitespace-only box returns an empty string.
            Memo = textBoxMemo.Text.Trim();
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
