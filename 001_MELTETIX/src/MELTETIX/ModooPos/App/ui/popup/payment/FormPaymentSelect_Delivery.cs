/*
 * Splits a delivery order's payment between card and cash. It starts from the card and cash
 * amounts already stored on the order and keeps the two boxes summing to PAYMENT while the user
 * types. On OK it checks the amounts and stores them in mMultiCard and mMultiCash for the caller.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    /// <summary>
    /// 배달 주문의 복합 결제(카드 + 현금) 금액을 나누어 입력 받는 창. 결과는 mMultiCard / mMultiCash 로 돌려준다.
    /// </summary>
    public partial class FormPaymentSelect_Delivery : FormBase
    {
        public int mMultiCard { get; private set; }
        public int mMultiCash { get; private set; }

        private readonly Order _order;

        public FormPaymentSelect_Delivery(Order order)
        {
            InitializeComponent();

            _order = order;
            mMultiCard = order.MPAIDCARD;
            mMultiCash = order.MPAIDCASH;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelAmountValue.Text = string.Format("{0:#,##0} 원", _order.PAYMENT);
            // 이전에 나눈 금액이 없으면 모두 현금으로 시작한다.
            if (mMultiCard + mMultiCash != _order.PAYMENT)
            {
                mMultiCard = 0;
                mMultiCash = _order.PAYMENT;
            }
            textBoxCard.Text = mMultiCard.ToString();
            textBoxCash.Text = mMultiCash.ToString();
        }

        private void textBoxCard_TextChanged(object sender, EventArgs e)
        {
            int card;
            // The Focused check stops the two handlers from feeding each other: the box written
            // from code is not the focused one, so its handler does nothing.
            if (textBoxCard.Focused && int.TryParse(textBoxCard.Text.Replace(",", ""), out card))
            {
                // Cash is the remainder floored at 0: with PAYMENT 20000, typing 25000 as card
                // sets cash to 0, and OK then rejects the 25000 total.
                textBoxCash.Text = Math.Max(0, _order.PAYMENT - card).ToString();
            }
        }

        private void textBoxCash_TextChanged(object sender, EventArgs e)
        {
            int cash;
            if (textBoxCash.Focused && int.TryParse(textBoxCash.Text.Replace(",", ""), out cash))
            {
                textBoxCard.Text = Math.Max(0, _order.PAYMENT - cash).ToString();
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int card, cash;
            if (!int.TryParse(textBoxCard.Text.Replace(",", ""), out card) || !int.TryParse(textBoxCash.Text.Replace(",", ""), out cash) || card < 0 || cash < 0)
            {
                ToastsManager.toastsInformation("카드와 현금 금액을 입력 하십시오.", 3000);
                return;
            }

            // On any rejection the properties keep their earlier values, which onLoad may have
            // reset to all cash.
            if (card + cash != _order.PAYMENT)
            {
                ToastsManager.toastsInformation(string.Format("카드와 현금의 합이 결제 금액({0:#,##0}원)과 같아야 합니다.", _order.PAYMENT), 5000);
                return;
            }

            mMultiCard = card;
            mMultiCash = cash;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
