/*
 * Shows, for one phone number, the menu items the DAO returns as that customer's favorites, in a
 * read-only ranked list. The constructor only stores the number. onLoad formats the number for
 * display, fetches the items, fills the list and decides whether the empty-list label shows.
 * Closing always returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 전화번호 고객이 자주 주문한 메뉴(취소 주문 제외, 수량 순 20개)를 보여주는 창.
    /// </summary>
    public partial class FormOrderFavorite : FormBase
    {
        private readonly string _phoneNumber;
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public FormOrderFavorite(string phoneNumber)
        {
            InitializeComponent();

            _phoneNumber = phoneNumber;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            labelPhoneValue.Text = StringUtils.toPhoneNumFormat(_phoneNumber);

            IList<OrderGood> favorites = _dao.SelectOrderedFavorite(_phoneNumber);
            listViewFavorite.BeginUpdate();
            listViewFavorite.Items.Clear();
            // A null result from the DAO is handled like an empty one: no rows are added and the
            // empty label shows.
            if (favorites != null)
            {
                // Rank starts at 1 and follows the order the DAO returned, so the third item shows
                // "3".
                int rank = 1;
                foreach (OrderGood goods in favorites)
                {
                    ListViewItem item = new ListViewItem((rank++).ToString());
                    item.SubItems.Add(goods.GOODS_NAME);
                    // "#,##0" groups thousands, so 1234 shows as "1,234" and 0 as "0".
                    item.SubItems.Add(goods.GOODS_QTY.ToString("#,##0"));
                    item.SubItems.Add(goods.GOODS_AMOUNT.ToString("#,##0"));
                    listViewFavorite.Items.Add(item);
                }
            }
            listViewFavorite.EndUpdate();

            // Tests the filled list rather than favorites, so a null result and an empty result
            // both show the label.
            labelEmpty.Visible = listViewFavorite.Items.Count < 1;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
