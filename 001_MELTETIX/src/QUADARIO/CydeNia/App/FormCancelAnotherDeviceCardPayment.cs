/*
 * Cancels a card payment approved on another device and keeps a reprintable record of such
 * cancels. On load it fills the terminal ID from the current payment device and lists the last 30
 * days of cancels. The cancel button checks the amount, approval number and TID, asks the user to
 * confirm, and sends the request through CKICC_Deamon.Cancel_AnotherDeviceCardPayment. On success
 * it prints the latest cancel slip and rebuilds the list. Reprint looks up the selected row's
 * stored record by its seq.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.payment;
using QUADARIO.CydeNia.App.Payment;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 다른 기기에서 승인된 카드결제 취소 (KICC 데몬). 원거래의 승인금액, 승인번호, 승인일자, 할부개월을 넣어
    /// 결제 단말기로 취소하고, 취소 전표를 인쇄한다. 최근 30일의 취소 내역을 보여 주고 다시 인쇄할 수 있다.
    /// </summary>
    public partial class FormCancelAnotherDeviceCardPayment : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// Used only to read cancel history; the cancel itself goes through CKICC_Deamon and
        /// CPaymentMgr.
        /// </summary>
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();

        public FormCancelAnotherDeviceCardPayment()
        {
            InitializeComponent();

            // Index 0 is the lump-sum entry and index i (1 to 10) is i+1 months, so index 2 is
            // "3개월" and is sent as "3". The cancel handler relies on this order, so inserting an
            // entry would shift every mapping.
            comboBoxMonth.Items.Add("일시불");
            for (int i = 2; i <= 12; i++)
            {
                comboBoxMonth.Items.Add(string.Format("{0}개월", i));
            }
            comboBoxMonth.SelectedIndex = 0;
            // Defaults to today, so a payment approved on an earlier day needs the date changed
            // before cancelling.
            dateTimePickerApprovalDate.Value = DateTime.Today;
        }

        /// <summary>
        /// The prefilled TID stays editable, and the cancel handler reads whatever the box holds.
        /// </summary>
        public override void onLoad(object sender, EventArgs e)
        {
            textBoxTID.Text = CPaymentMgr.GetCurPaymentDeviceNo();
            fillHistory();
        }

        /// <summary>
        /// Rebuilds the list from scratch on load and after each successful cancel. A null result
        /// leaves the list empty, and each row's Tag keeps its record so reprint can reach its seq.
        /// </summary>
        private void fillHistory()
        {
            listViewHistory.BeginUpdate();
            listViewHistory.Items.Clear();
            IList<TCancelPaymentAnother> list = mDao.TCancelPaymentAnother_SelectDataLast30Days();
            if (list != null)
            {
                foreach (TCancelPaymentAnother cpa in list)
                {
                    // The timestamp is shown without a year, which is enough because the list
                    // covers only 30 days.
                    ListViewItem item = new ListViewItem(cpa.create_date.ToString("MM-dd HH:mm"));
                    item.SubItems.Add(cpa.cpa_approval_no);
                    item.SubItems.Add(cpa.cpa_approval_date);
                    item.SubItems.Add(cpa.cpa_amount.ToString("#,##0"));
                    item.SubItems.Add(cpa.cpa_card_corp_name);
                    item.Tag = cpa;
                    listViewHistory.Items.Add(item);
                }
            }
            listViewHistory.EndUpdate();
        }

        private void buttonCancelPayment_Click(object sender, EventArgs e)
        {
            // Thousands separators are stripped before parsing, so "12,000" becomes 12000.
            string amount = textBoxAmount.Text.Replace(",", string.Empty).Trim();
            string approvalNo = textBoxApprovalNo.Text.Trim();
            string tid = textBoxTID.Text.Trim();
            int iAmount;
            // Rejects non-numeric text, decimals, values beyond int range, zero and negatives.
            // Each check returns early and focuses the offending box.
            if (!int.TryParse(amount, out iAmount) || iAmount <= 0)
            {
                MessageBox.Inform(this, "승인금액을 확인해 주세요.");
                textBoxAmount.Focus();
                return;
            }
            if (string.IsNullOrEmpty(approvalNo))
            {
                MessageBox.Inform(this, "승인번호를 입력해 주세요.");
                textBoxApprovalNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(tid))
            {
                MessageBox.Inform(this, "단말기 번호(TID)를 입력해 주세요.");
                textBoxTID.Focus();
                return;
            }

            // 일시불은 0, 나머지는 콤보의 순서 + 1 이 할부개월이다.
            string month = comboBoxMonth.SelectedIndex <= 0 ? "0" : (comboBoxMonth.SelectedIndex + 1).ToString();
            // The device expects the original approval date as six digits: two-digit year, then
            // month, then day.
            string approvalDate = dateTimePickerApprovalDate.Value.ToString("yyMMdd");

            // Any answer other than Yes aborts before the device is contacted.
            if (MessageBox.AskYesNo(this, string.Format("승인번호 {0}, {1:#,##0}원 결제를 취소 하시겠습니까?", approvalNo, iAmount)) != DialogResult.Yes)
            {
                return;
            }

            string message = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            // The amount is re-serialized from the parsed int, so no separators are sent. The ref
            // message carries the device's text for the failure dialog.
            ECOMMON_PAYMENT_RETURN result = CKICC_Deamon.Cancel_AnotherDeviceCardPayment(iAmount.ToString(), approvalNo, approvalDate, month, tid, ref message);
            Cursor.Current = Cursors.Default;
            // Every result other than SUCCESS counts as failure, and the inputs are kept so the
            // user can retry.
            if (result != ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                MessageBox.Error(this, string.Format("결제 취소 실패 했습니다.\r\n{0}", message));
                return;
            }

            ToastsManager.toastsInformation("결제 취소 성공 했습니다.", 5000);
            // Prints through the "last" variant rather than by seq, so it depends on the cancel
            // just made being the latest record.
            CPaymentMgr.Print_CancelAnotherDevicePayment_last();

            // Only the amount and approval number are cleared; TID, date and installment stay for
            // the next cancel.
            textBoxAmount.Text = string.Empty;
            textBoxApprovalNo.Text = string.Empty;
            fillHistory();
        }

        private void buttonReprint_Click(object sender, EventArgs e)
        {
            if (listViewHistory.SelectedItems.Count < 1)
            {
                MessageBox.Inform(this, "다시 인쇄할 취소 내역을 선택해 주세요.");
                return;
            }
            // Only the first selected row is used, and a row whose Tag is not a record is silently
            // ignored.
            TCancelPaymentAnother cpa = listViewHistory.SelectedItems[0].Tag as TCancelPaymentAnother;
            if (cpa != null)
            {
                CPaymentMgr.Print_CancelAnotherDevicePayment_bySeq(cpa.seq);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
