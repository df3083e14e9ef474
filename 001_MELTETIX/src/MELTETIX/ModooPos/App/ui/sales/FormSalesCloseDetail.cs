/*
 * Shows one business day's sales close: the summary and detail lists, point and cash-drawer rows,
 * and the business hours. When opened in close mode it can also run the close for that day. The
 * constructor fills the payment-method choices and the title, and onLoad decides whether that
 * choice is shown and fills the lists through updateSalesClose. A successful close calls the main
 * form's after-close step and closes the dialog with OK. A failed close reloads the lists and
 * leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.sales
{
    /// <summary>
    /// 영업일의 정산 내역. 정산 모드로 열면 정산(SalesUtils.doSalesClose)을 하고,
    /// 정산이 끝나면 메인 화면의 정산 후 처리(afterAalesClose)를 한다.
    /// </summary>
    public partial class FormSalesCloseDetail : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private readonly string _salesCloseDate;
        private readonly bool _doSalesClose;
        private readonly bool _autoFinishOrder;

        /// <param name="salesCloseDate">정산할 영업일 (yyyyMMdd)</param>
        /// <param name="doSalesClose">정산 버튼 표시</param>
        /// <param name="autoFinishOrder">결제되지 않은 주문을 선택한 결제수단으로 완료 처리 후 정산</param>
        public FormSalesCloseDetail(string salesCloseDate, bool doSalesClose, bool autoFinishOrder)
        {
            InitializeComponent();

            _salesCloseDate = salesCloseDate;
            _doSalesClose = doSalesClose;
            _autoFinishOrder = autoFinishOrder;

            comboBoxPaymentMethod.DisplayMember = "Value";
            comboBoxPaymentMethod.ValueMember = "Key";
            // The order of this array sets the default: SelectedIndex 0 below makes "S" the
            // selected method unless the user changes it.
            foreach (string method in new string[] { "S", "C", "N" })
            {
                comboBoxPaymentMethod.Items.Add(new KeyValue<string, string>(method, OrderUtils.getPaymentMethodDisplayName(method)));
            }
            comboBoxPaymentMethod.SelectedIndex = 0;

            labelTitle.Text = string.Format("{0} 정산", StringUtils.getDisplayYYYYMMDD(salesCloseDate));
            buttonSalesClose.Visible = doSalesClose;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);

            // The count is read only here at load. updateSalesClose does not re-evaluate it, so
            // the combo keeps its visibility after a failed close.
            bool hasNotFinished = _dao.getNotFinishedOrderCount(_salesCloseDate) > 0;
            // The payment-method choice appears only when all three hold: this is close mode,
            // unpaid orders are to be auto-finished, and at least one unfinished order exists for
            // the day.
            labelPaymentMethod.Visible = comboBoxPaymentMethod.Visible = _doSalesClose && _autoFinishOrder && hasNotFinished;
            updateSalesClose();
        }

        private void updateSalesClose()
        {
            // Both lists are cleared first, so a lookup failure below leaves them empty rather
            // than showing stale rows.
            listViewSummary.Items.Clear();
            listViewDetail.Items.Clear();

            string error;
            // The setting is negated before it is passed: turning
            // print_sale_close_detail_empty_item on passes false.
            SalesCloseItem item = SalesUtils.getSalesCloseItem(_dao, _salesCloseDate, !(Settings.Data.operation_management.sales_related.print_sale_close_detail_empty_item), out error);
            // Covers both a null item and an item without Data. The returned error text is shown
            // if there is one, otherwise a fixed message.
            if (item?.Data == null)
            {
                labelSalesPeriod.Text = string.IsNullOrEmpty(error) ? "정산 정보를 확인 할 수 없습니다." : error;
                return;
            }

            TSalesClose data = item.Data;
            // 정산된 영업일은 저장된 정산의 영업 시간을 보인다 (정산서 인쇄와 같이).
            TSalesClose closed = _dao.getSalesClosedItemBySalesCloseDate(_salesCloseDate)?.Data ?? data;
            // The end time is left blank while sales_end_date has no value.
            labelSalesPeriod.Text = string.Format("영업 시간 : {0:yyyy-MM-dd HH:mm} ~ {1}", closed.sales_begin_date,
                closed.sales_end_date.HasValue ? closed.sales_end_date.Value.ToString("yyyy-MM-dd HH:mm") : string.Empty);

            FormSalesDetail.fillSales(listViewSummary, listViewDetail, item);
            FormSalesDetail.addSummary(listViewSummary, "포인트 적립", data.sales_point_earn_count, data.sales_point_earn_amount);
            FormSalesDetail.addSummary(listViewSummary, "포인트 사용", data.sales_point_use_count, data.sales_point_use_amount);
            listViewSummary.Items.Add(new ListViewItem(new string[] { "시재(개점)", string.Empty, data.sales_vault_cash_open.ToString("N0") }));
            listViewSummary.Items.Add(new ListViewItem(new string[] { "시재(마감)", string.Empty, data.sales_vault_cash_close.ToString("N0") }));
        }

        private void buttonSalesClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.AskYesNo(this, string.Format("{0} 정산을 진행 하시겠습니까?", StringUtils.getDisplayYYYYMMDD(_salesCloseDate))) != DialogResult.Yes)
            {
                return;
            }

            // When the dialog was opened with autoFinishOrder false, the combo is hidden but still
            // holds its default, so "S" is normally passed. The ?? "S" covers a missing or
            // non-KeyValue selection.
            string paymentMethod = (comboBoxPaymentMethod.SelectedItem as KeyValue<string, string>)?.Key ?? "S";
            string error;
            Cursor.Current = Cursors.WaitCursor;
            int result = SalesUtils.doSalesClose(this, _dao, _salesCloseDate, _autoFinishOrder, paymentMethod, out error);
            Cursor.Current = Cursors.Default;
            // On a nonzero result the error is shown only if text came back. The lists are then
            // reloaded from the database before returning.
            if (result != 0)
            {
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Error(this, error, false);
                }
                updateSalesClose();
                return;
            }

            // Success path only: the main form's post-close handling runs, a 5000 ms toast
            // confirms the close, and the dialog returns OK to its caller.
            GlobalValue.FormMain?.afterAalesClose();
            ToastsManager.toastsInformation(string.Format("{0} 정산이 완료 되었습니다.", StringUtils.getDisplayYYYYMMDD(_salesCloseDate)), 5000);
            close(DialogResult.OK);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            string error;
            SalesClosePrint salesClosePrint = new SalesClosePrint(this, _salesCloseDate);
            // An error is toasted for 10000 ms only when printWait returns a negative value and
            // also supplies a message.
            if (salesClosePrint.printWait(this, out error) < 0 && !string.IsNullOrEmpty(error))
            {
                ToastsManager.toastsError(error, 10000);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
