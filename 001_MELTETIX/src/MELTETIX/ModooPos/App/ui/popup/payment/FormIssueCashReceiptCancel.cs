/*
 * Shows the cash receipt issued for a payment and lets the cashier cancel it before the payment
 * itself is cancelled. onLoad fills the labels from the order and receipt given to the
 * constructor. The cancel button asks CPaymentMgr to cancel the approval on the current port and
 * reports any failure. It closes with OK only once the approval was cancelled, printing first.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 결제 취소 전에 그 결제로 발행된 현금영수증을 먼저 취소하는 창. 취소에 성공하면 OK 로 닫힌다.
    /// </summary>
    public partial class FormIssueCashReceiptCancel : FormBase
    {
        private readonly Order _order;
        private readonly PaymentDetail _paymentDetail;
        private readonly IssueCashReceipt _issueCashReceipt;

        public FormIssueCashReceiptCancel(Order order, PaymentDetail paymentDetail, IssueCashReceipt issueCashReceipt)
        {
            InitializeComponent();

            _order = order;
            _paymentDetail = paymentDetail;
            _issueCashReceipt = issueCashReceipt;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelOrderNoValue.Text = _order?.ORDER_NO;
            labelApprovalNoValue.Text = _issueCashReceipt?.APPROVAL_NO;
            // A null receipt or amount shows "0 원". Thousands get separators, so 1234567 reads
            // "1,234,567 원". The other labels stay blank when their source is null.
            labelAmountValue.Text = string.Format("{0:#,##0} 원", _issueCashReceipt?.APPROVAL_TOTAL_AMOUNT ?? 0);
            labelDealValue.Text = CPaymentMgr.getPaymentCashDealSeparationDisplayText(_issueCashReceipt?.APPROVAL_DEAL_SEPARATION);
            labelIdNoValue.Text = _issueCashReceipt?.APPROVAL_ID_NO;
            labelDateValue.Text = _issueCashReceipt?.APPROVAL_DATETIME;
        }

        private void buttonCancelReceipt_Click(object sender, EventArgs e)
        {
            int resultCancelApproval;
            bool bChangeDB;
            string strExplain = string.Empty;

            // The finally block restores the cursor on every path, including the early return
            // after an exception.
            Cursor = Cursors.WaitCursor;
            try
            {
                CPaymentMgr.CancelApprovalCashReceipt(_paymentDetail, _issueCashReceipt, CPaymentMgr.GetCurrentPort(), out resultCancelApproval, out bChangeDB, ref strExplain);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.Error(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // A nonzero result means the approval was not cancelled. The form stays open, so the
            // cashier can retry or close with Cancel.
            if (resultCancelApproval != 0)
            {
                MessageBox.Error(this, string.Format("현금영수증을 취소 할 수 없습니다.\r\n{0}", strExplain));
                return;
            }

            // If the approval was cancelled but bChangeDB is false, the error is shown without
            // returning. The flow still prints and closes with OK.
            if (!bChangeDB)
            {
                MessageBox.Error(this, string.Format("현금영수증은 취소 되었으나 취소 정보를 저장 할 수 없습니다.\r\n{0}", strExplain));
            }

            CPaymentMgr.PrintCashReceipt(_order, _paymentDetail, false);
            // OK tells the caller the receipt cancel went through, which the guide text names as
            // the condition for cancelling the payment.
            close(DialogResult.OK);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
