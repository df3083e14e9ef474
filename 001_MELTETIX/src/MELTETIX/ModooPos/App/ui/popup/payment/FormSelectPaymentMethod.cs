/*
 * Lets the user change an order's payment method and returns the outcome as a PayChange. On load,
 * the radio buttons are set from the order's current method. Each radio change enables only the
 * control that method uses: the amount box for unpaid, or the company button for prepaid.
 * _prepaidCode is shared by load, the company picker and OK. If prepaid is chosen with no code, OK
 * opens the picker itself. PaymentMethod is assigned only when OK closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 배달 주문의 결제 수단 변경. 카드 / 현금 / 선불(회사 선택) / 미수(받은 금액 입력) 중 하나를 고르면
    /// 바뀐 결제 수단과 결제 / 미수 금액을 PaymentMethod 로 돌려준다.
    /// </summary>
    public partial class FormSelectPaymentMethod : FormBase
    {
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private readonly Order _order;
        /// <summary>
        /// Seeded from the order's PREPAIDCMPCODE and replaced only when the picker returns OK.
        /// </summary>
        private string _prepaidCode;

        /// <summary>
        /// 고른 결제 수단. 확인 전에는 null.
        /// </summary>
        public PayChange PaymentMethod { get; private set; }

        public FormSelectPaymentMethod(Order order)
        {
            InitializeComponent();

            _order = order;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            // With no order, labels stay blank and no radio is checked. OK then closes with
            // Cancel.
            if (_order == null)
            {
                return;
            }

            labelOrderNoValue.Text = _order.ORDER_NO;
            // For example, a PAYMENT of 15000 shows as "15,000원".
            labelPaymentValue.Text = string.Format("{0:#,##0}원", _order.PAYMENT);
            labelCurrentValue.Text = StringUtils.convPayMethodStr(_order.PAYMENT_METHOD, "미결제");
            textBoxPaid.Text = _order.PAID.ToString();
            _prepaidCode = _order.PREPAIDCMPCODE;

            // Card and unpaid are tested first. Both "P" and "O" select prepaid, but OK always
            // writes "P". Any other code falls to cash.
            if (OrderUtils.isPaymentMethodCard(_order))
            {
                radioButtonCard.Checked = true;
            }
            else if (OrderUtils.isPaymentMethodUnpaid(_order))
            {
                radioButtonUnpaid.Checked = true;
            }
            else if (string.Compare(_order.PAYMENT_METHOD, "P") == 0 || string.Compare(_order.PAYMENT_METHOD, "O") == 0)
            {
                radioButtonPrepaid.Checked = true;
            }
            else
            {
                radioButtonCash.Checked = true;
            }
            updateControls();
        }

        private void updateControls()
        {
            // Only unpaid lets the received amount be edited. Every other method records PAID
            // equal to PAYMENT.
            textBoxPaid.Enabled = radioButtonUnpaid.Checked;
            buttonPrepaidCompany.Enabled = radioButtonPrepaid.Checked;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
        }

        private void buttonPrepaidCompany_Click(object sender, EventArgs e)
        {
            selectPrepaidCompany();
        }

        private bool selectPrepaidCompany()
        {
            // With a null or empty list, a notice is shown and false is returned without opening
            // the picker, so _prepaidCode keeps its value.
            IList<CommonCode> preList = _dao.SelectCommonCodeByGroup("PREPAIDCOMPANY", "CODE");
            if ((preList?.Count ?? 0) < 1)
            {
                MessageBox.Inform(this, "등록된 선불 회사가 없습니다.");
                return false;
            }

            using (FormSelectPrepaidPayment form = new FormSelectPrepaidPayment(_prepaidCode))
            {
                form.SetPrepaidCompanyList(preList);
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // Read inside the using block, before the picker is disposed.
                _prepaidCode = form.SelectedItemCODE;
            }
            return true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (_order == null)
            {
                close(DialogResult.Cancel);
                return;
            }

            // These defaults describe a fully paid order with no company. Each branch overrides
            // only what differs.
            PayChange payChange = new PayChange
            {
                PAYMENT = _order.PAYMENT,
                PAID = _order.PAYMENT,
                UNPAID = 0,
                PREPAIDCMPCODE = string.Empty,
            };

            if (radioButtonCard.Checked)
            {
                payChange.PAYMENT_METHOD = "C";
            }
            else if (radioButtonCash.Checked)
            {
                payChange.PAYMENT_METHOD = "S";
            }
            else if (radioButtonPrepaid.Checked)
            {
                // Because of short-circuiting, the picker opens only when no code is held yet. If
                // it is cancelled or has no companies, the dialog stays open with no result.
                if (string.IsNullOrEmpty(_prepaidCode) && !selectPrepaidCompany())
                {
                    return;
                }
                payChange.PAYMENT_METHOD = "P";
                payChange.PREPAIDCMPCODE = _prepaidCode;
            }
            else
            {
                // 미수 : 받은 금액을 뺀 나머지가 미수금이다. 받은 금액이 결제금액 이상이면 현금으로 본다.
                int paid;
                // Commas are stripped so "12,000" parses. Text that is not numeric or is negative
                // is rejected, and focus returns to the box. With PAYMENT 20000: PAID 5000 gives
                // UNPAID 15000 and "N"; PAID 20000 gives 0 and "S"; PAID 25000 gives -5000 and
                // "S".
                if (!int.TryParse(textBoxPaid.Text.Replace(",", string.Empty).Trim(), out paid) || paid < 0)
                {
                    MessageBox.Inform(this, "실제 결제한 금액을 입력해주세요!");
                    textBoxPaid.Focus();
                    return;
                }
                payChange.PAID = paid;
                payChange.UNPAID = _order.PAYMENT - paid;
                payChange.PAYMENT_METHOD = payChange.UNPAID > 0 ? "N" : "S";
            }

            // Set just before closing with OK, so a caller finds it null after cancel.
            PaymentMethod = payChange;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
