/*
 * Lists the agency shops it is given and lets the user pick one. OK stores the chosen shop in
 * DeliveryAgencyShopV2 and closes with DialogResult.OK, while cancel closes with that property
 * still null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 배달대행사에서 찾은 매장이 여러 곳일 때 연동할 매장을 고르는 화면
    /// </summary>
    public partial class FormDeliveryAgencyShopSelect : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// 선택한 매장 (취소 시 null)
        /// </summary>
        public DeliveryAgencyShopInformationV2 DeliveryAgencyShopV2 { get; private set; }

        public FormDeliveryAgencyShopSelect(DeliveryCompany deliveryCompany, List<DeliveryAgencyShopInformationV2> shops)
        {
            InitializeComponent();

            // The title keeps its designer text when the company or its name is missing.
            if (!string.IsNullOrEmpty(deliveryCompany?.NAME))
            {
                labelTitle.Text = deliveryCompany.NAME + " 매장 선택";
            }

            listViewShop.BeginUpdate();
            // A null list leaves the view empty. Each row shows the phone, falling back to the
            // mobile number, and the road address, falling back to the lot-based address, whenever
            // the first value is empty.
            shops?.ForEach(o =>
            {
                var item = new ListViewItem(new string[]
                {
                    o.name,
                    string.IsNullOrEmpty(o.phone) ? o.phoneMobile : o.phone,
                    string.IsNullOrEmpty(o.addressRoad) ? o.addressLandLotBased : o.addressRoad,
                    o.branchOffice
                });
                // The row keeps the shop object so buttonOk_Click can read it back from the
                // selection.
                item.Tag = o;
                listViewShop.Items.Add(item);
            });
            listViewShop.EndUpdate();
        }

        private void listViewShop_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click acts as OK, including the toast when nothing is selected.
            buttonOk_Click(sender, e);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (listViewShop.SelectedItems.Count < 1)
            {
                ToastsManager.toastsInformation("매장을 선택 하십시오.", 5000);
                return;
            }

            DeliveryAgencyShopV2 = listViewShop.SelectedItems[0].Tag as DeliveryAgencyShopInformationV2;
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
