/*
 * Edits an order's discount and point use and shows the resulting payment as the operator types.
 * The constructor keeps the totals and the incoming values, `onLoad` copies them into the
 * controls, and every radio or text change calls `updateResult`. Both boxes are read through
 * `parse`, so the preview never fails on bad input. OK checks the percent cap, the discount
 * against the total, the point balance and the alcohol limit, in that order. The result properties
 * change only after every check passes, and Cancel closes without touching them.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 할인(원 / %)과 포인트 사용을 입력 받는 창. 결과는 mDISCOUNT_TYPE / mDiscout / mUsePoint 로 돌려준다.
    /// 주류 금액에는 포인트를 쓸 수 없다.
    /// </summary>
    public partial class FormInputDiscount : FormBase
    {
        /// <summary>
        /// Holds "W" or "%"; an empty or null type from the caller becomes "W".
        /// </summary>
        public string mDISCOUNT_TYPE { get; private set; }
        public int mDiscout { get; private set; }
        public int mUsePoint { get; private set; }

        private readonly long _totalPayment;
        private readonly int _alcoholAmount;
        private readonly int _availablePoint;

        /// <param name="totalPayment">할인 전 주문 금액</param>
        /// <param name="alcoholAmount">주류 금액</param>
        /// <param name="discount">현재 할인 값</param>
        /// <param name="discountType">현재 할인 구분 ("W" 원, "%" 율)</param>
        /// <param name="availablePoint">고객의 사용 가능 포인트</param>
        /// <param name="usedPoint">이 주문에 이미 사용한 포인트</param>
        public FormInputDiscount(long totalPayment, int alcoholAmount, int discount, string discountType, int availablePoint, int usedPoint)
        {
            InitializeComponent();

            _totalPayment = totalPayment;
            _alcoholAmount = alcoholAmount;
            _availablePoint = availablePoint;

            mDISCOUNT_TYPE = string.IsNullOrEmpty(discountType) ? "W" : discountType;
            mDiscout = discount;
            mUsePoint = usedPoint;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelTotalValue.Text = string.Format("{0:#,##0} 원", _totalPayment);
            labelPointValue.Text = string.Format("{0:#,##0} P", _availablePoint);
            // Any type other than "%" is shown as a won discount.
            radioButtonWon.Checked = mDISCOUNT_TYPE != "%";
            radioButtonPercent.Checked = mDISCOUNT_TYPE == "%";
            textBoxDiscount.Text = mDiscout.ToString();
            textBoxPoint.Text = mUsePoint.ToString();
            // The point box is disabled only when the customer has no points and none are already
            // used on this order.
            textBoxPoint.Enabled = _availablePoint > 0 || mUsePoint > 0;
            updateResult();
        }

        private void input_Changed(object sender, EventArgs e)
        {
            updateResult();
        }

        private int parse(TextBox textBox)
        {
            int value;
            // Commas are stripped, so "1,500" reads as 1500; text that is not a number, is out of
            // int range, is negative or is zero all read as 0.
            return int.TryParse(textBox.Text.Replace(",", ""), out value) && value > 0 ? value : 0;
        }

        private long calcDiscountAmount()
        {
            int discount = parse(textBoxDiscount);
            if (radioButtonPercent.Checked)
            {
                // The percent is capped at 100 for the preview; 10% of 12,345 is 1234.5, which
                // Math.Round's default to-even rounding turns into 1234.
                return (long)Math.Round(_totalPayment * Math.Min(discount, 100) / 100.0);
            }
            return discount;
        }

        private void updateResult()
        {
            // The preview can go negative, because limits are enforced only on OK.
            long payment = _totalPayment - calcDiscountAmount() - parse(textBoxPoint);
            labelPaymentValue.Text = string.Format("{0:#,##0} 원", payment);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int discount = parse(textBoxDiscount);
            int point = parse(textBoxPoint);

            if (radioButtonPercent.Checked && discount > 100)
            {
                ToastsManager.toastsInformation("할인율은 100% 를 넘을 수 없습니다.", 3000);
                return;
            }

            long discountAmount = calcDiscountAmount();
            if (discountAmount > _totalPayment)
            {
                ToastsManager.toastsInformation("할인 금액이 주문 금액보다 많습니다.", 3000);
                return;
            }

            // Points already used on this order count as available again, so a balance of 1,000 P
            // with 500 used allows up to 1,500.
            if (point > _availablePoint + mUsePoint)
            {
                ToastsManager.toastsInformation(string.Format("사용 가능한 포인트({0:#,##0}P)를 넘었습니다.", _availablePoint + mUsePoint), 3000);
                return;
            }

            // 주류 금액에는 포인트를 사용할 수 없다. (포인트를 쓸 때만 본다)
            if (point > 0 && point > _totalPayment - discountAmount - _alcoholAmount)
            {
                // For example, a total of 30,000 with a 5,000 discount and 10,000 of alcohol
                // allows at most 15,000 points.
                ToastsManager.toastsInformation(string.Format("포인트는 주류 금액({0:#,##0}원)을 뺀 금액까지 사용할 수 있습니다.", _alcoholAmount), 5000);
                return;
            }

            mDISCOUNT_TYPE = radioButtonPercent.Checked ? "%" : "W";
            // The stored discount is the entered number, either a won amount or a percent, not the
            // computed won amount.
            mDiscout = discount;
            mUsePoint = point;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
