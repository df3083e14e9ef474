/*
 * Fills a list view with one row per customer (name, phone, address), keeps each Customer in its
 * row's Tag and preselects the first row. OK or a double-click hands the selected row's Customer
 * out through SelectedCustomer and closes with DialogResult.OK. Calling SetCustmerList again
 * replaces the rows, because the list is cleared first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.customer
{
    /// <summary>
    /// 검색된 고객이 여럿일 때 한 명을 고르는 창. 고른 고객은 SelectedCustomer 로 돌려준다.
    /// </summary>
    public partial class FormSelectCustomer : FormBase
    {
        public Customer SelectedCustomer { get; private set; }

        public FormSelectCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ref parameter is only read. A null list leaves the view empty.
        /// </summary>
        public void SetCustmerList(ref IList<Customer> customers)
        {
            listViewCustomer.BeginUpdate();
            listViewCustomer.Items.Clear();
            if (customers != null)
            {
                foreach (Customer customer in customers)
                {
                    ListViewItem item = new ListViewItem(customer.CUSTOMER_NAME ?? string.Empty);
                    item.SubItems.Add(customer.CUSTOMER_TEL_NUM ?? string.Empty);
                    // ADDRESS_GUBUN "R", in either letter case, picks the road-name address
                    // fields. Any other value, null included, picks the CUSTOMER_ADDRESS fields.
                    bool isRoadName = string.Compare(customer.ADDRESS_GUBUN, "R", true) == 0;
                    // A null part formats as empty, and Trim removes the joining space. For
                    // example, parts "Seoul" and null give "Seoul " and then "Seoul".
                    item.SubItems.Add(string.Format("{0} {1}", isRoadName ? customer.ROAD_NAME_ADDRESS_1 : customer.CUSTOMER_ADDRESS_1,
                                                                isRoadName ? customer.ROAD_NAME_ADDRESS_2 : customer.CUSTOMER_ADDRESS_2).Trim());
                    // Tag carries the Customer so buttonOk_Click can return it without a lookup.
                    item.Tag = customer;
                    listViewCustomer.Items.Add(item);
                }
            }
            listViewCustomer.EndUpdate();

            if (listViewCustomer.Items.Count > 0)
            {
                // Preselecting the first row lets OK succeed without a click.
                listViewCustomer.Items[0].Selected = true;
            }
        }

        private void listViewCustomer_DoubleClick(object sender, EventArgs e)
        {
            buttonOk_Click(sender, e);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing and the dialog stays open.
            if (listViewCustomer.SelectedItems.Count < 1)
            {
                return;
            }

            SelectedCustomer = (Customer)listViewCustomer.SelectedItems[0].Tag;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves SelectedCustomer unchanged, which is null if nothing was picked
            // before.
            close(DialogResult.Cancel);
        }
    }
}
