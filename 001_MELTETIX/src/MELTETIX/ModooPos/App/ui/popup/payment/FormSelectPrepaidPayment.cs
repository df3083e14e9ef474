/*
 * Shows prepaid payment companies in a list box and returns the chosen company's CODE through
 * SelectedItemCODE when the dialog closes with OK. The caller passes the customer's last-used code
 * to the constructor, then calls SetPrepaidCompanyList before showing the form. That call fills
 * the list, selects the entry matching the last code, and otherwise selects the first entry.
 * Double-clicking an entry goes through the same path as the OK button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 선불 결제 회사를 고르는 창. 고객이 지난번에 쓴 회사가 있으면 먼저 선택해 둔다. 고른 회사 코드는 SelectedItemCODE 로 돌려준다.
    /// </summary>
    public partial class FormSelectPrepaidPayment : FormBase
    {
        /// <summary>
        /// Read only in SetPrepaidCompanyList to choose the initial selection; null or empty means
        /// nothing is preselected.
        /// </summary>
        private readonly string _lastPrepaidCode;

        /// <summary>
        /// Assigned only in buttonOk_Click, so it stays null when the dialog is cancelled.
        /// </summary>
        public string SelectedItemCODE { get; private set; }

        /// <param name="lastPrepaidCode">고객이 지난 선불 주문에 쓴 회사 코드 (없으면 빈 문자열)</param>
        public FormSelectPrepaidPayment(string lastPrepaidCode)
        {
            InitializeComponent();

            _lastPrepaidCode = lastPrepaidCode;
        }

        public void SetPrepaidCompanyList(IList<CommonCode> prepaidCompanies)
        {
            listBoxCompany.Items.Clear();
            if (prepaidCompanies == null)
            {
                return;
            }

            foreach (CommonCode code in prepaidCompanies)
            {
                // Add returns the new item's index so it can be selected directly. If several
                // codes match, the last one wins because each match overwrites SelectedIndex.
                int index = listBoxCompany.Items.Add(new PrepaidCompanyItem(code));
                if (!string.IsNullOrEmpty(_lastPrepaidCode) && string.Compare(code.CODE, _lastPrepaidCode) == 0)
                {
                    listBoxCompany.SelectedIndex = index;
                }
            }

            // Example: three companies and no match gives index 0; an empty list leaves nothing
            // selected, so OK does nothing.
            if (listBoxCompany.SelectedIndex < 0 && listBoxCompany.Items.Count > 0)
            {
                listBoxCompany.SelectedIndex = 0;
            }
        }

        private void listBoxCompany_DoubleClick(object sender, EventArgs e)
        {
            buttonOk_Click(sender, e);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            PrepaidCompanyItem item = listBoxCompany.SelectedItem as PrepaidCompanyItem;
            // Reached when the list is empty; the dialog stays open.
            if (item == null)
            {
                return;
            }

            SelectedItemCODE = item.Code.CODE;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }

        /// <summary>
        /// Wraps a CommonCode so the list box shows CODE_NAME through ToString while the full code
        /// stays available to buttonOk_Click.
        /// </summary>
        private class PrepaidCompanyItem
        {
            public CommonCode Code { get; private set; }

            public PrepaidCompanyItem(CommonCode code)
            {
                Code = code;
            }

            public override string ToString()
            {
                return Code.CODE_NAME;
            }
        }
    }
}
