/*
 * Edits the sales_related settings and the automatic sales-close option in a popup dialog. onLoad
 * copies the three stored flags into checkboxes and reads the auto-close option from the shared
 * manager. OK writes the flags back, saves the settings, and only then applies the auto-close
 * option and closes.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.AutoSalesClose;

namespace MELTETIX.ModooPos.App.ui.popup.setting
{
    /// <summary>
    /// 매출/정산 설정 (설정 파일의 sales_related 항목)
    /// </summary>
    public partial class FormSalesSetting : MELTETIX.Library.UIControls.form.FormBase
    {
        public FormSalesSetting()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            var data = Settings.Data.operation_management.sales_related;
            checkBoxPrintSaleCloseEmptyItem.Checked = data.print_sale_close_empty_item;
            checkBoxPrintSaleCloseDetailEmptyItem.Checked = data.print_sale_close_detail_empty_item;
            checkBoxCancelOrderToSalesDate.Checked = data.cancel_order_to_sales_date;
            // 자동 영업마감 설정은 로그인 때 만든 자동 마감 관리자가 가지고 있다.
            checkBoxAutoSalesClose.Enabled = Program.g_AutoSalesCloseMgr != null;
            // When the manager is null, the ?. yields null, the comparison is false, and the box
            // stays unchecked as well as disabled.
            checkBoxAutoSalesClose.Checked = Program.g_AutoSalesCloseMgr?.Option == EAutoSalesColseOption.AUTO;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            var data = Settings.Data.operation_management.sales_related;
            data.print_sale_close_empty_item = checkBoxPrintSaleCloseEmptyItem.Checked;
            data.print_sale_close_detail_empty_item = checkBoxPrintSaleCloseDetailEmptyItem.Checked;
            data.cancel_order_to_sales_date = checkBoxCancelOrderToSalesDate.Checked;

            // 저장에 실패하면 화면을 닫지 않는다.
            if (Settings.save() < 0)
            {
                return;
            }
            // The option is changed only after a successful save, so a failed save leaves both the
            // dialog open and the current option untouched.
            if (Program.g_AutoSalesCloseMgr != null)
            {
                // A checked box maps to AUTO and an unchecked one to MANUAL. This option is set on
                // the manager, not written into the settings data saved above.
                Program.g_AutoSalesCloseMgr.Option = checkBoxAutoSalesClose.Checked ? EAutoSalesColseOption.AUTO : EAutoSalesColseOption.MANUAL;
            }
            close(DialogResult.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing toggled on screen is written back; the settings data changes only in
            // buttonOk_Click.
            close(DialogResult.Cancel);
        }
    }
}
