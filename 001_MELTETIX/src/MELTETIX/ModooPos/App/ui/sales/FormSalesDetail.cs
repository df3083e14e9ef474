/*
 * Shows the open business day's sales totals and per-order-source breakdown in two list views, and
 * lets the user swap the main form's child panel to the order list or monthly close screens. The
 * constructor loads data once through updateSales, which checks the sales-open flag, fetches a
 * SalesCloseItem and passes it to fillSales. The home path hides the hosting panel and closes the
 * form, and onClickHome makes that path callable from any thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.sales.detail;

namespace MELTETIX.ModooPos.App.ui.sales
{
    /// <summary>
    /// 매출 대쉬보드: 현재 영업일의 결제수단별/주문처별 매출. 주문별 매출과 월별 정산 내역 화면으로 넘어간다.
    /// </summary>
    public partial class FormSalesDetail : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Lets onClickHome pass itself to Invoke when called off the UI thread.
        /// </summary>
        private delegate void onClickHomeDelegate();

        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        /// <summary>
        /// Panel that hosts this form; buttonHome_Click hides it before closing.
        /// </summary>
        private readonly Panel _parentPanel;

        public FormSalesDetail(Panel parentPanel)
        {
            InitializeComponent();

            _parentPanel = parentPanel;
            Dock = DockStyle.Fill;
            // Data is loaded only here, so the figures reflect the moment the form was built.
            updateSales();
        }

        private void updateSales()
        {
            // Both lists are cleared before any early return, so a closed day or failed lookup
            // shows no stale rows.
            listViewSummary.Items.Clear();
            listViewDetail.Items.Clear();

            if (!GlobalValue.IsSalesOpened)
            {
                labelSalesDate.Text = "영업 중이 아닙니다.";
                return;
            }

            string error;
            SalesCloseItem item = SalesUtils.getSalesCloseItem(_dao, GlobalValue.SalesDate, true, out error);
            // A null item and an item with null Data are both treated as a failed lookup.
            if (item?.Data == null)
            {
                // The lookup's own error text takes priority; the generic message is used only
                // when it is null or empty.
                labelSalesDate.Text = string.IsNullOrEmpty(error) ? "매출 정보를 확인 할 수 없습니다." : error;
                return;
            }

            TSalesClose data = item.Data;
            labelSalesDate.Text = string.Format("영업일 {0} (영업 시작 {1:yyyy-MM-dd HH:mm})", StringUtils.getDisplayYYYYMMDD(GlobalValue.SalesDate), data.sales_begin_date);

            fillSales(listViewSummary, listViewDetail, item);
        }

        /// <summary>
        /// 매출 요약(총매출 ~ 할인)과 주문 구분별 매출을 목록에 채운다. 정산 상세(FormSalesCloseDetail)도 같이 쓴다.
        /// </summary>
        internal static void fillSales(ListView summary, ListView detail, SalesCloseItem item)
        {
            TSalesClose data = item.Data;
            // fillSales never clears the lists, so callers must clear them first or rows
            // accumulate; BeginUpdate/EndUpdate must stay paired.
            summary.BeginUpdate();
            addSummary(summary, "총매출", data.sales_total_count, data.sales_total_amount);
            addSummary(summary, "매출", data.sales_count, data.sales_amount);
            addSummary(summary, "취소", data.sales_cancel_count, data.sales_cancel_amount);
            addSummary(summary, "현금", data.sales_cash_count, data.sales_cash_amount);
            addSummary(summary, "카드", data.sales_card_count, data.sales_card_amount);
            addSummary(summary, "간편결제", data.sales_simple_count, data.sales_simple_amount);
            addSummary(summary, "핀테크", data.sales_fintech_count, data.sales_fintech_amount);
            addSummary(summary, "선결제", data.sales_prepaid_count, data.sales_prepaid_amount);
            addSummary(summary, "미수", data.sales_unpaid_count, data.sales_unpaid_amount);
            addSummary(summary, "할인", data.sales_discount_count, data.sales_discount_amount);
            summary.EndUpdate();

            detail.BeginUpdate();
            // A null DetailData leaves the detail list empty but still reaches EndUpdate.
            item.DetailData?.ForEach(o =>
            {
                detail.Items.Add(new ListViewItem(new string[] { SalesUtils.getOrderCategoryDisplayName(o.order_category), o.order_from, o.sales_count.ToString("N0"), o.sales_amount.ToString("N0") }));
            });
            detail.EndUpdate();
        }

        internal static void addSummary(ListView summary, string name, int count, int amount)
        {
            // "N0" adds group separators with no decimals, e.g. 1234567 becomes "1,234,567" under
            // a comma-grouping culture.
            summary.Items.Add(new ListViewItem(new string[] { name, count.ToString("N0"), amount.ToString("N0") }));
        }

        private void buttonOrderDetail_Click(object sender, EventArgs e)
        {
            FormMain formMain = GlobalValue.FormMain;
            if (formMain == null)
            {
                return;
            }
            // The child panel is emptied first so only the new screen remains in it.
            formMain.GetChildPanelForm().Controls.Clear();
            // TopLevel must be false for a Form to be hosted as a control inside a panel.
            var form = new FormSalesDetailDayAll()
            {
                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                Location = new Point(0, 0)
            };
            form.SetParentPanel(formMain.GetChildPanelForm());
            formMain.SetChildFormToPanel(form);
        }

        private void buttonSalesCloseMonth_Click(object sender, EventArgs e)
        {
            FormMain formMain = GlobalValue.FormMain;
            if (formMain == null)
            {
                return;
            }
            formMain.GetChildPanelForm().Controls.Clear();
            formMain.SetChildFormToPanel(new FormSalesCloseMonth(formMain.GetChildPanelForm()));
        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            GlobalValue.FormMain?.ShowHidePanel(_parentPanel, false);
            Close();
        }

        public void onClickHome()
        {
            try
            {
                // Invoke re-enters this method on the UI thread, where InvokeRequired is false and
                // the home click runs.
                if (InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                buttonHome_Click(null, null);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller gets no failure signal.
                Log.Error(ex);
            }
        }
    }
}
