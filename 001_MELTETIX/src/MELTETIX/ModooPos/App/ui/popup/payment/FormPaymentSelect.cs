/*
 * Lets the cashier settle an order without a terminal by choosing card, cash, simple pay, or a
 * card/cash mix. In a split payment the cashier can also give a discount on this split and a phone
 * number for points. Every button ends in select, which in split mode works out the discount with
 * calcDiscountAmount and writes it onto the shared Order. select then looks up the points
 * customer, stores the chosen type and closes with OK. The caller reads the public properties
 * afterwards; after a cancel mPaymentType stays NONE.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 결제기 없이 결제를 완료할 때 결제 수단을 고르는 창 (카드 / 현금 / 간편결제 / 복합).
    /// 분할 결제에서는 이번 분할 금액에 대한 할인도 입력 받는다. 선택 결과는 속성으로 돌려준다.
    /// </summary>
    public partial class FormPaymentSelect : FormBase
    {
        public FormPayment.ESUB_FORM mPaymentType { get; private set; } = FormPayment.ESUB_FORM.NONE;

        public FinTechPayment FinTechPayment { get; private set; }
        public FinTechPaymentApiResult FinTechPaymentApiResult { get; private set; }

        // 카드 수기 결제 정보
        public PaymentDetail CardHandwritingPayment { get; private set; }

        // 복합 결제 금액
        public int mMultiCard { get; private set; }
        public int mMultiCash { get; private set; }
        public int mMultifinTech { get; private set; }

        // 포인트 적립 고객
        public CCustomerSimpleInfo mPointUser { get; private set; }

        // 분할 결제 할인
        public string mDISCOUNT_TYPE { get; private set; } = string.Empty;
        /// <summary>
        /// mDiscout holds the raw input (won or percent) and m_DiscountAmount the resulting won
        /// amount; both are 0 when there is no split discount.
        /// </summary>
        public int mDiscout { get; private set; }
        public int m_DiscountAmount { get; private set; }

        private readonly Order _order;
        private readonly bool _isPaymentSplit;
        /// <summary>
        /// Used only for labelTotalValue; the amount to be paid and every check use _order.PAYMENT.
        /// </summary>
        private readonly int _totalPayment;

        /// <summary>
        /// The displayed total defaults to the order's own PAYMENT, or 0 when order is null; onLoad
        /// still reads order.PAYMENT, so order must be non-null.
        /// </summary>
        public FormPaymentSelect(Order order, bool isPaymentSplit)
            : this(order, isPaymentSplit, order?.PAYMENT ?? 0)
        {
        }

        public FormPaymentSelect(Order order, bool isPaymentSplit, int totalPayment)
        {
            InitializeComponent();

            _order = order;
            _isPaymentSplit = isPaymentSplit;
            _totalPayment = totalPayment;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelTotalValue.Text = string.Format("{0:#,##0} 원", _totalPayment);
            labelAmountValue.Text = string.Format("{0:#,##0} 원", _order.PAYMENT);
            panelDiscount.Visible = _isPaymentSplit;
            comboBoxDiscountType.Items.AddRange(new object[] { "원", "%" });
            comboBoxDiscountType.SelectedIndex = 0;
            textBoxMultiCard.Text = "0";
            // The mixed split starts as all cash for the full amount, before any discount.
            textBoxMultiCash.Text = _order.PAYMENT.ToString();
        }

        private void buttonCard_Click(object sender, EventArgs e)
        {
            select(FormPayment.ESUB_FORM.CARD);
        }

        private void buttonCash_Click(object sender, EventArgs e)
        {
            select(FormPayment.ESUB_FORM.CASH);
        }

        private void buttonSimple_Click(object sender, EventArgs e)
        {
            select(FormPayment.ESUB_FORM.SIMPLE);
        }

        private void buttonMulti_Click(object sender, EventArgs e)
        {
            int card, cash;
            if (!int.TryParse(textBoxMultiCard.Text.Replace(",", ""), out card) || !int.TryParse(textBoxMultiCash.Text.Replace(",", ""), out cash) || card < 0 || cash < 0)
            {
                ToastsManager.toastsInformation("카드와 현금 금액을 입력 하십시오.", 3000);
                return;
            }

            // The discount comes off first: with PAYMENT 30000 and 10% entered, card plus cash
            // must equal 27000.
            if (card + cash != _order.PAYMENT - calcDiscountAmount())
            {
                ToastsManager.toastsInformation(string.Format("카드와 현금의 합이 결제 금액({0:#,##0}원)과 같아야 합니다.", _order.PAYMENT - calcDiscountAmount()), 5000);
                return;
            }

            mMultiCard = card;
            mMultiCash = cash;
            mMultifinTech = 0;
            select(FormPayment.ESUB_FORM.MULTI);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }

        private void textBoxMultiCard_TextChanged(object sender, EventArgs e)
        {
            int card;
            if (int.TryParse(textBoxMultiCard.Text.Replace(",", ""), out card))
            {
                // Keeps cash as the remainder after discount and card, floored at 0; card text
                // that does not parse leaves cash as it was.
                textBoxMultiCash.Text = Math.Max(0, _order.PAYMENT - calcDiscountAmount() - card).ToString();
            }
        }

        /// <summary>
        /// 분할 결제 할인 금액 (원 / %)
        /// </summary>
        private int calcDiscountAmount()
        {
            int discount;
            // There is no discount outside split mode, or for blank, non-numeric, zero or negative
            // input.
            if (!_isPaymentSplit || !int.TryParse(textBoxDiscount.Text.Replace(",", ""), out discount) || discount <= 0)
            {
                return 0;
            }

            if (comboBoxDiscountType.SelectedIndex == 1)
            {
                // The percent is capped at 100 and rounded with Math.Round's default to-even rule:
                // 10% of 12345 is 1234.5, which becomes 1234.
                return Math.Min(_order.PAYMENT, (int)Math.Round(_order.PAYMENT * Math.Min(discount, 100) / 100.0));
            }
            // Won amounts are capped at the payment, so 5000 off 3000 gives 3000.
            return Math.Min(_order.PAYMENT, discount);
        }

        private void select(FormPayment.ESUB_FORM paymentType)
        {
            if (_isPaymentSplit)
            {
                int discount;
                int.TryParse(textBoxDiscount.Text.Replace(",", ""), out discount);
                m_DiscountAmount = calcDiscountAmount();
                mDiscout = m_DiscountAmount > 0 ? discount : 0;
                mDISCOUNT_TYPE = m_DiscountAmount > 0 ? (comboBoxDiscountType.SelectedIndex == 1 ? "%" : "W") : string.Empty;

                // Writes the discount onto the caller's Order before closing, whichever payment
                // type was chosen.
                _order.DISCOUNT_TYPE = mDISCOUNT_TYPE;
                _order.DISCOUNT = m_DiscountAmount;
            }

            // Dashes are removed before the lookup; an empty number leaves mPointUser unset.
            string tel = StringUtils.RemoveDash(textBoxPointPhone.Text.Trim());
            if (!string.IsNullOrEmpty(tel))
            {
                CustomerInfo customer = new DaoBaseCRM().GetCustomInfo(tel);
                // An unknown number still gives a points user, flagged IS_NEW with an empty name.
                mPointUser = new CCustomerSimpleInfo()
                {
                    CUSTOMER_TEL_NUM = tel,
                    CUSTOMER_NAME = customer?.CUSTOMER_NAME ?? string.Empty,
                    IS_NEW = customer == null,
                };
            }

            mPaymentType = paymentType;
            close(DialogResult.OK);
        }
    }
}
