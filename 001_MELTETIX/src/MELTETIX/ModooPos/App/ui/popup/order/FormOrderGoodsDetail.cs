/*
 * Edits one order line in a popup, changing its quantity and memo and showing its price and
 * options. The constructor copies QUANTITY into a working value that the -/+ buttons change, and
 * updateQuantity redraws the quantity, the amount and the minus button after every step. The order
 * line is written only by OK, and only when something changed, followed by calculate; Delete
 * writes quantity 0; Cancel writes nothing. NeedRefresh is true only after one of those writes.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 상품 한 줄의 상세(가격, 옵션)를 보여주고 수량과 메모를 고치는 창.
    /// 확인하면 상품에 반영하고 NeedRefresh 가 true 가 된다. 삭제는 수량을 0 으로 반영한다.
    /// </summary>
    public partial class FormOrderGoodsDetail : FormBase
    {
        private readonly V2OrderGoods _orderGoods;
        /// <summary>
        /// Working quantity, so that Cancel drops any -/+ steps.
        /// </summary>
        private int _quantity;

        public bool NeedRefresh { get; private set; }

        public FormOrderGoodsDetail(V2OrderGoods orderGoods)
        {
            InitializeComponent();

            _orderGoods = orderGoods;
            _quantity = orderGoods.QUANTITY;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelGoodsName.Text = _orderGoods.NAME;
            labelPriceValue.Text = string.Format("{0:#,##0} 원", _orderGoods.PRICE);
            // A null memo is shown as empty text, the same way buttonOk_Click treats it when
            // comparing.
            textBoxMemo.Text = _orderGoods.ORDER_GOODS_MEMO ?? string.Empty;

            listViewOption.BeginUpdate();
            listViewOption.Items.Clear();
            if (_orderGoods.options != null)
            {
                foreach (V2OrderGoodsOption option in _orderGoods.options)
                {
                    ListViewItem item = new ListViewItem(option.NAME);
                    item.SubItems.Add(option.QUANTITY.ToString());
                    item.SubItems.Add(option.AMOUNT.ToString("#,##0"));
                    listViewOption.Items.Add(item);
                }
            }
            listViewOption.EndUpdate();

            updateQuantity();
        }

        private void updateQuantity()
        {
            labelQuantityValue.Text = _quantity.ToString();
            // The amount is computed as long; for example, price 4,500 and quantity 3 give "13,500
            // 원".
            labelAmountValue.Text = string.Format("{0:#,##0} 원", (long)_orderGoods.PRICE * _quantity);
            // At quantity 1 the minus button is disabled, so 0 can only be reached through Delete.
            buttonDecrease.Enabled = _quantity > 1;
        }

        private void buttonDecrease_Click(object sender, EventArgs e)
        {
            // Repeats the button rule so _quantity never drops below 1 here.
            if (_quantity > 1)
            {
                _quantity--;
                updateQuantity();
            }
        }

        private void buttonIncrease_Click(object sender, EventArgs e)
        {
            // There is no upper limit on the quantity.
            _quantity++;
            updateQuantity();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Sets quantity 0 directly; calculate is not called and the memo is kept.
            _orderGoods.QUANTITY = 0;
            NeedRefresh = true;
            close(DialogResult.OK);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string memo = textBoxMemo.Text.Trim();
            // Compares the trimmed text with the stored memo, treating null as empty. With a null
            // memo and "  " typed, both are "", so nothing is written.
            if (_quantity != _orderGoods.QUANTITY || memo != (_orderGoods.ORDER_GOODS_MEMO ?? string.Empty))
            {
                _orderGoods.QUANTITY = _quantity;
                _orderGoods.ORDER_GOODS_MEMO = memo;
                _orderGoods.calculate();
                NeedRefresh = true;
            }
            // Returns OK even without changes; NeedRefresh tells the two cases apart.
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
