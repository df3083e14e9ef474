/*
 * Runs a postal code lookup dialog: the user picks a search condition and types a keyword,
 * FillZipcodeList asks the zipcode DAO for matches and lists them, and choosing a row copies its
 * code and address parts into the public fields before closing. Callers read mResult and the
 * sZipcode, sAddr1 and sAddr2 fields after the form closes, and mResult stays Cancel unless a row
 * was chosen. InitControls rebuilds the combo box and the list at load and again after an empty
 * search, replacing what the designer set up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    public partial class FormSearchZip2 : Form
    {
        /// <summary>
        /// Dashed postal code of the chosen row, such as "123-45", copied from the list's second
        /// column.
        /// </summary>
        public string sZipcode = string.Empty;
        /// <summary>
        /// Region text built from SIDO, SIGUNGU and EUPMYEONDONG joined by single spaces, read back
        /// from the hidden fourth column.
        /// </summary>
        public string sAddr1 = string.Empty;
        /// <summary>
        /// Building name from APT_BLG, read back from the hidden fifth column; empty when the
        /// record has none.
        /// </summary>
        public string sAddr2 = string.Empty;
        /// <summary>
        /// Result the caller checks after closing; only btnSel_Click and the double-click handler
        /// set it to OK.
        /// </summary>
        public DialogResult mResult = DialogResult.Cancel;

        public FormSearchZip2()
        {
            this.InitializeComponent();
            this.mDao = new DaoBaseZipcode();
        }

        private void FormSearchZip2_Load(object sender, EventArgs e)
        {
            // The outputs are reset on every load, so a form closed without a pick returns empty
            // strings.
            sZipcode = string.Empty;
            sAddr1 = string.Empty;
            sAddr2 = string.Empty;

            InitControls();
        }

        private void InitControls()
        {
            // 검색 조건
            cboSrhCondition.Items.Clear();
            // The designer's combo items are discarded and replaced here, and index 0 makes "지번"
            // the default condition.
            cboSrhCondition.Items.Add("지번");
            cboSrhCondition.Items.Add("우편번호");
            cboSrhCondition.SelectedIndex = 0;
            txtSrhWord.Text = "";

            // 주소 리스트
            this.listViewZipcode.Clear();
            // ListView.Clear removes columns as well as items, so the visible columns must be
            // added again.
            this.listViewZipcode.Columns.Add("No.", 40, HorizontalAlignment.Right);
            this.listViewZipcode.Columns.Add("우편번호", 90, HorizontalAlignment.Center);
            this.listViewZipcode.Columns.Add("주소", 370, HorizontalAlignment.Left);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.mResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSrh_Click(object sender, EventArgs e)
        {
            if (txtSrhWord.Text.Length < 1)
            {
                MessageBox.Show("검색어를 입력해주세요!");
                txtSrhWord.Focus();
                return;
            }

            FillZipcodeList();
        }

        private void txtSrhWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is Enter, which runs the same search as the button after the same empty
            // check.
            if (e.KeyChar == (char)13)
            {
                if (txtSrhWord.Text.Length < 1)
                {
                    MessageBox.Show("검색어를 입력해주세요!");
                    return;
                }

                FillZipcodeList();
            }
        }

        private void FillZipcodeList()
        {
            // 리스뷰 초기화
            this.listViewZipcode.Clear();
            // All five columns are re-added after Clear; the last two have width 0, so they stay
            // hidden while carrying the region and building name that the selection handlers read
            // as SubItems[3] and [4].
            this.listViewZipcode.Columns.Add("No.", 40, HorizontalAlignment.Right);
            this.listViewZipcode.Columns.Add("우편번호", 90, HorizontalAlignment.Center);
            this.listViewZipcode.Columns.Add("주소", 370, HorizontalAlignment.Left);
            this.listViewZipcode.Columns.Add("동", 0, HorizontalAlignment.Left);
            this.listViewZipcode.Columns.Add("건물명", 0, HorizontalAlignment.Left);

            IList<Zipcode> zipcodeList = null;
            Hashtable ht = new Hashtable();
            // The trimmed keyword is wrapped in '%' on both sides and passed to the DAO under the
            // key KEYWORD.
            ht.Add("KEYWORD", "%" + txtSrhWord.Text.Trim() + "%");

            if (cboSrhCondition.Text == "지번")
            {
                zipcodeList = this.mDao.GetLotNoZipCodeList(ht);
            }
            else if (cboSrhCondition.Text == "도로명")
            {
                MessageBox.Show("다른 검색조건으로");
            }
            // 우편번호
            else if (cboSrhCondition.Text == "우편번호")
            {
                // A new Hashtable replaces the first because Hashtable.Add throws when KEYWORD is
                // already present; here the keyword goes through StringUtil.RemoveDash first.
                ht = new Hashtable();
                ht.Add("KEYWORD", "%" + StringUtil.RemoveDash(txtSrhWord.Text.Trim()) + "%");
                zipcodeList = this.mDao.GetPostalZipCodeList(ht);
            }

            // A null or empty result shows a message, and InitControls then resets the condition,
            // keyword and list so the user starts over.
            if (zipcodeList == null || zipcodeList.Count < 1)
            {
                MessageBox.Show("검색 결과가 없습니다!");
                InitControls();
                return;
            }

            // Row numbers in the first column start at 1.
            int i = 1;
            foreach (Zipcode zipcode in zipcodeList)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                // The stored code is split after its third character for display, so "12345"
                // becomes "123-45"; this dashed text is what sZipcode later receives.
                item.SubItems.Add(zipcode.ZIPCODE.Substring(0, 3) + "-" + zipcode.ZIPCODE.Substring(3));
                item.SubItems.Add(zipcode.ADDRESS.TrimEnd());

                // Null region parts become empty strings, so a record with only SIDO "A" yields "A
                // ", which TrimEnd turns back into "A" when the row is chosen.
                string strSido = zipcode.SIDO == null ? string.Empty : zipcode.SIDO.TrimEnd();
                string strSigungu = zipcode.SIGUNGU == null ? string.Empty : zipcode.SIGUNGU.TrimEnd();
                string strEmd = zipcode.EUPMYEONDONG == null ? string.Empty : zipcode.EUPMYEONDONG.TrimEnd();
                item.SubItems.Add(strSido + " " + strSigungu + " " + strEmd);

                string strApt = zipcode.APT_BLG == null ? string.Empty : zipcode.APT_BLG.TrimEnd();
                item.SubItems.Add(strApt);

                i++;

                listViewZipcode.Items.Add(item);
            }

            // The returned list is cleared once its data has been copied into the list items.
            zipcodeList.Clear();
        }

        private void btnSel_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and SelectedItems[0] is the pick;
            // with none, the outputs are cleared and the dialog stays open.
            if (listViewZipcode.SelectedItems.Count < 1)
            {
                MessageBox.Show("주소를 선택해주세요!");
                sZipcode = string.Empty;
                sAddr1 = string.Empty;
                sAddr2 = string.Empty;
                listViewZipcode.Focus();
                return;
            }

            int nIdx = listViewZipcode.SelectedItems[0].Index;
            // The column order matters: index 1 is the dashed code, and 3 and 4 are the hidden
            // region and building columns added in FillZipcodeList.
            sZipcode = listViewZipcode.Items[nIdx].SubItems[1].Text.TrimEnd();
            sAddr1 = listViewZipcode.Items[nIdx].SubItems[3].Text.TrimEnd();
            sAddr2 = listViewZipcode.Items[nIdx].SubItems[4].Text.TrimEnd();
            mResult = DialogResult.OK;
            this.Close();
        }

        private void listViewZipcode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same steps as btnSel_Click, so a double-click on empty space with no selected row
            // shows the prompt and clears the outputs.
            if (listViewZipcode.SelectedItems.Count < 1)
            {
                MessageBox.Show("주소를 선택해주세요!");
                sZipcode = string.Empty;
                sAddr1 = string.Empty;
                sAddr2 = string.Empty;
                listViewZipcode.Focus();
                return;
            }

            int nIdx = listViewZipcode.SelectedItems[0].Index;
            sZipcode = listViewZipcode.Items[nIdx].SubItems[1].Text.TrimEnd();
            sAddr1 = listViewZipcode.Items[nIdx].SubItems[3].Text.TrimEnd();
            sAddr2 = listViewZipcode.Items[nIdx].SubItems[4].Text.TrimEnd();
            mResult = DialogResult.OK;
            this.Close();
        }
    }
}
