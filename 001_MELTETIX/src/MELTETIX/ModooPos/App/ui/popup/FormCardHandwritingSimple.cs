/*
 * Collects the card company, approval number, optional card number, installment choice and deal
 * time for a card payment approved away from the terminal, and turns them into a PaymentDetail.
 * Pressing OK with both required fields filled stores the record in Payment and closes with OK.
 * Cancel closes without building anything, so callers read Payment only after an OK result. The
 * tax comes from CPaymentMgr.CalcTax, and the change number is one past the highest stored for the
 * order.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 카드 수기 결제 (간편). 결제 단말기 밖에서 승인한 카드 결제의 카드사, 승인번호, 할부, 승인일시를 입력받아
    /// 결제 내역(Payment)으로 돌려준다. 수기 결제는 DEVICE_NO 를 "handwriting" 으로 저장하는 것이 규약이다.
    /// </summary>
    public partial class FormCardHandwritingSimple : FormBase
    {
        /// <summary>
        /// Written to DEVICE_NO of every record built here. The logged-in device goes into
        /// APPROVAL_DEVICE_NO instead.
        /// </summary>
        private const string HANDWRITING_DEVICE_NO = "handwriting";

        private readonly string _orderNo;
        private readonly string _orderUuid;
        private readonly int _amount;

        /// <summary>
        /// 입력한 수기 결제 내역. 확인 전에는 null.
        /// </summary>
        public PaymentDetail Payment { get; private set; }

        public FormCardHandwritingSimple(string orderNo, string orderUuid, int amount)
        {
            InitializeComponent();

            _orderNo = orderNo;
            _orderUuid = orderUuid;
            _amount = amount;

            // Index 0 is lump sum and index k shows k+1 months, so index 1 is 2 months and index
            // 11 is 12; buttonOk_Click relies on this to turn the index back into a month count.
            comboBoxMonth.Items.Add("일시불");
            for (int i = 2; i <= 12; i++)
            {
                comboBoxMonth.Items.Add(string.Format("{0}개월", i));
            }
            comboBoxMonth.SelectedIndex = 0;
            dateTimePickerDealDate.Value = DateTime.Now;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelOrderNoValue.Text = _orderNo;
            labelAmountValue.Text = string.Format("{0:#,##0}원", _amount);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string companyName = textBoxCompany.Text.Trim();
            string approvalNo = textBoxApprovalNo.Text.Trim();
            // Company is checked before approval number. Focus moves to the first empty one, and
            // no Payment is built, so the dialog stays open.
            if (string.IsNullOrEmpty(companyName))
            {
                MessageBox.Inform(this, "카드사를 입력해 주세요.");
                textBoxCompany.Focus();
                return;
            }
            if (string.IsNullOrEmpty(approvalNo))
            {
                MessageBox.Inform(this, "승인번호를 입력해 주세요.");
                textBoxApprovalNo.Focus();
                return;
            }

            int supply = 0;
            int tax = 0;
            // Only tax is stored; supply is filled by the call but not used.
            CPaymentMgr.CalcTax(_amount, ref supply, ref tax);

            // 카드번호는 앞 6자리(BIN)만 남긴다.
            string cardNo = StringUtils.RemoveDash(textBoxCardNo.Text.Trim()).Replace(" ", string.Empty);
            // Only digits past the sixth are masked: "12345678901234" becomes "123456********",
            // while six or fewer characters, or an empty field, pass through unchanged.
            if (cardNo.Length > 6)
            {
                cardNo = cardNo.Substring(0, 6) + new string('*', cardNo.Length - 6);
            }

            int changeNo = new DaoBaseCRM().GetMaxPaymentChangeNum(_orderNo);
            // A negative stored maximum gives change number 0, otherwise maximum+1, e.g. 2 gives
            // 3. Month maps index 0 to 0 and index 3 to 4. DEAL_DATE is the 14-digit picker value.
            Payment = new PaymentDetail
            {
                ORDER_NO = _orderNo,
                ORDER_UUID = _orderUuid,
                ORDER_NO_SUB = string.Empty,
                PAYMENT_CHANGE_NO = changeNo < 0 ? 0 : changeNo + 1,
                DEAL_DATE = dateTimePickerDealDate.Value.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.APPROVAL_CREDIT_CARD,
                APPROVAL_CHANGE_TYPE = 0,
                APPROVAL_NO = approvalNo,
                APPROVAL_AMOUNT = _amount.ToString(),
                APPROVAL_COMPANY_NAME = companyName,
                APPROVAL_MONTH = comboBoxMonth.SelectedIndex <= 0 ? 0 : comboBoxMonth.SelectedIndex + 1,
                APPROVAL_CARD_NO = cardNo,
                APPROVAL_CASH_DEAL_SEPARATION = string.Empty,
                APPROVAL_TAX = tax.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                ISSUER_NAME = companyName,
                ACQUIRER_NAME = companyName,
                DEVICE_NO = HANDWRITING_DEVICE_NO,
                DEVICE_VAN_CODE = string.Empty,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
                HANDWRITING = "Y",
            };
            // Payment is assigned before closing so the caller sees it once ShowDialog returns OK.
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Payment keeps its previous value, null on a fresh form.
            close(DialogResult.Cancel);
        }
    }
}
