/*
 * Lists one phone number's past orders and lets the user pick one. onLoad fills the order list
 * from DaoBaseCRM, with each row keeping its Order in Tag. It then selects the first row, which
 * raises the selection handler. That handler fetches the full order by ORDER_NO and shows its
 * goods and memo. It also replaces the row's Tag with the fetched order, which is what
 * buttonSelect later returns through SelectedOrder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 전화번호 고객의 지난 주문(취소 제외, 최근 100건)과 주문 메뉴를 보여주는 창.
    /// "주문 불러오기" 로 고른 주문은 SelectedOrder 로 돌려준다.
    /// </summary>
    public partial class FormOrderHistory : FormBase
    {
        private readonly string _phoneNumber;
        /// <summary>
        /// The same DAO serves both the history query and each per-row detail lookup.
        /// </summary>
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        /// <summary>
        /// Stays null unless the form closes through buttonSelect.
        /// </summary>
        public Order SelectedOrder { get; private set; }

        /// <param name="windowed">부르는 화면이 창 테두리를 가진 창이면 이 창도 테두리를 가진 창으로 띄운다.</param>
        public FormOrderHistory(string phoneNumber, bool windowed)
        {
            InitializeComponent();

            _phoneNumber = phoneNumber;
            // The designer sets no border, so without this flag the window has no frame; windowed
            // mode gives a fixed dialog frame without minimize or maximize buttons.
            if (windowed)
            {
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MinimizeBox = false;
                MaximizeBox = false;
            }
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelPhoneValue.Text = StringUtils.toPhoneNumFormat(_phoneNumber);

            IList<Order> orders = _dao.SelectOrderedHistory(_phoneNumber);
            listViewOrder.BeginUpdate();
            listViewOrder.Items.Clear();
            if (orders != null)
            {
                foreach (Order order in orders)
                {
                    ListViewItem item = new ListViewItem(order.ORDER_DATE.ToString("yyyy-MM-dd HH:mm"));
                    item.SubItems.Add(order.ORDER_NO);
                    // Thousands separators with no decimals: 12500 shows as "12,500".
                    item.SubItems.Add(order.AMOUNT.ToString("#,##0"));
                    item.SubItems.Add(StringUtils.convPayMethodStr(order.PAYMENT_METHOD));
                    item.Tag = order;
                    listViewOrder.Items.Add(item);
                }
            }
            listViewOrder.EndUpdate();

            // Starts disabled; selecting row 0 re-enables it through the selection handler, and an
            // empty history leaves it disabled.
            buttonSelect.Enabled = false;
            if (listViewOrder.Items.Count > 0)
            {
                listViewOrder.Items[0].Selected = true;
            }
        }

        private void listViewOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewGoods.Items.Clear();
            // This also runs when the selection is cleared, so the goods list is emptied and the
            // button disabled first.
            buttonSelect.Enabled = listViewOrder.SelectedItems.Count > 0;
            if (listViewOrder.SelectedItems.Count < 1)
            {
                return;
            }

            Order order = OrderUtils.getOrder(_dao, ((Order)listViewOrder.SelectedItems[0].Tag).ORDER_NO);
            // A failed lookup keeps the history row's Order, so OK still returns it, but the goods
            // list stays empty and the memo blank.
            listViewOrder.SelectedItems[0].Tag = order ?? listViewOrder.SelectedItems[0].Tag;
            labelMemoValue.Text = order?.ORDER_MEMO;

            listViewGoods.BeginUpdate();
            foreach (V2OrderGoods goods in order?.OrderGoodsList ?? new List<V2OrderGoods>())
            {
                ListViewItem item = new ListViewItem(goods.NAME);
                item.SubItems.Add(goods.QUANTITY.ToString());
                item.SubItems.Add(goods.TOTAL_AMOUNT.ToString("#,##0"));
                listViewGoods.Items.Add(item);
            }
            listViewGoods.EndUpdate();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (listViewOrder.SelectedItems.Count < 1)
            {
                return;
            }

            // This is the detailed order if the lookup succeeded for this row, otherwise the
            // summary from the history query.
            SelectedOrder = (Order)listViewOrder.SelectedItems[0].Tag;
            close(DialogResult.OK);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
