/*
 * Shows one order line, lets the user pick a quantity and which options to keep, and on OK builds
 * a new goods entry from those choices. onLoad fills the labels and a checked option list from
 * selectedGoods. The minus and plus buttons change _quantity and refresh its display through
 * updateQuantity. buttonOk_Click copies the goods, applies the quantity to it and to each checked
 * option, then puts the copy in selectedGoods. The caller sets order and selectedGoods before
 * showing the form and reads selectedGoods after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// 주문 목록에서 고른 메뉴 한 줄을 다시 주문하는 창. 수량과 남길 옵션을 고르면 확인 시
    /// selectedGoods 가 그 값으로 만든 새 주문 상품(원래 상품의 복사본)으로 바뀐다.
    /// </summary>
    public partial class OrderMenu : FormBase
    {
        /// <summary>
        /// Used only to show ORDER_NO. It may be null, in which case the order-number label is set
        /// to null.
        /// </summary>
        public Order order;
        /// <summary>
        /// Serves as both input and result. After OK it refers to the object built from DeepCopy,
        /// not to the one the caller passed in.
        /// </summary>
        public V2OrderGoods selectedGoods;

        /// <summary>
        /// Starts at 1 and never drops below 1. There is no upper limit.
        /// </summary>
        private int _quantity = 1;

        public OrderMenu()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            // With no goods, the labels and the option list stay empty, and OK closes with Cancel.
            if (selectedGoods == null)
            {
                return;
            }

            labelGoodsName.Text = selectedGoods.NAME;
            // For example, a PRICE of 12000 shows as "12,000 원".
            labelPriceValue.Text = string.Format("{0:#,##0} 원", selectedGoods.PRICE);
            labelOrderNoValue.Text = order?.ORDER_NO;

            listViewOption.BeginUpdate();
            listViewOption.Items.Clear();
            // Null options are treated as an empty list. Every option starts checked, so pressing
            // OK without changes keeps all of them.
            foreach (V2OrderGoodsOption option in selectedGoods.options ?? new List<V2OrderGoodsOption>())
            {
                ListViewItem item = new ListViewItem(option.NAME);
                item.SubItems.Add(option.PRICE.ToString("#,##0"));
                item.Checked = true;
                // The Tag holds the source option so that OK can clone it.
                item.Tag = option;
                listViewOption.Items.Add(item);
            }
            listViewOption.EndUpdate();

            updateQuantity();
        }

        private void updateQuantity()
        {
            labelQuantityValue.Text = _quantity.ToString();
            // The minus button is disabled at 1, so the quantity cannot go lower from the UI.
            buttonDecrease.Enabled = _quantity > 1;
        }

        private void buttonDecrease_Click(object sender, EventArgs e)
        {
            if (_quantity > 1)
            {
                _quantity--;
                updateQuantity();
            }
        }

        private void buttonIncrease_Click(object sender, EventArgs e)
        {
            _quantity++;
            updateQuantity();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (selectedGoods == null)
            {
                close(DialogResult.Cancel);
                return;
            }

            V2OrderGoods orderGoods = selectedGoods.DeepCopy();
            orderGoods.QUANTITY = _quantity;
            // Unchecked options are dropped. For example, with quantity 3 and one of two options
            // unchecked, the list ends up with one clone whose QUANTITY is 3.
            orderGoods.options = new List<V2OrderGoodsOption>();
            foreach (ListViewItem item in listViewOption.Items)
            {
                if (item.Checked)
                {
                    V2OrderGoodsOption option = (V2OrderGoodsOption)((V2OrderGoodsOption)item.Tag).Clone();
                    option.QUANTITY = _quantity;
                    option.calcuate();
                    orderGoods.options.Add(option);
                }
            }
            // Called only after every kept option has been added and calculated.
            orderGoods.calculate();

            selectedGoods = orderGoods;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
