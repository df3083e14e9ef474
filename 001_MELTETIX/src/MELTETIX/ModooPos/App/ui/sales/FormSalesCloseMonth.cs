/*
 * Lists the sales-close rows of one month, with a running count of business days and the sum of
 * sales_amount. _yearMonth holds the shown month; the previous and next buttons shift it and
 * reload the list through updateList. Each row keeps its TSalesClose in Tag, and a double-click
 * opens that day in FormSalesCloseDetail in view-only mode. Home hides the parent panel and closes
 * the form, and onClickHome lets other threads trigger it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.ui.sales
{
    /// <summary>
    /// 월별 정산 내역. 영업일을 두 번 누르면 그 날의 정산 내역을 보여 준다.
    /// </summary>
    public partial class FormSalesCloseMonth : Form, IMainFormChildFrm
    {
        private delegate void onClickHomeDelegate();

        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private readonly Panel _parentPanel;
        /// <summary>
        /// Pinned to day 1 so AddMonths never has to clamp the day. For example, January 1 minus
        /// one month gives December 1 of the previous year.
        /// </summary>
        private DateTime _yearMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

        public FormSalesCloseMonth(Panel parentPanel)
        {
            InitializeComponent();

            _parentPanel = parentPanel;
            Dock = DockStyle.Fill;
            updateList();
        }

        private void updateList()
        {
            labelYearMonth.Text = _yearMonth.ToString("yyyy년 MM월");

            var list = _dao.selectSalesCloseYearMonth(_yearMonth.Year, _yearMonth.Month);
            listViewSalesClose.BeginUpdate();
            listViewSalesClose.Items.Clear();
            // A null list adds no rows, and the total label then reads 0 days and 0 won.
            list?.ToList().ForEach(o =>
            {
                var item = new ListViewItem(new string[]
                {
                    StringUtils.getDisplayYYYYMMDD(o.sales_close_date),
                    o.sales_begin_date.ToString("yyyy-MM-dd HH:mm"),
                    o.sales_end_date.HasValue ? o.sales_end_date.Value.ToString("yyyy-MM-dd HH:mm") : string.Empty,
                    o.sales_total_amount.ToString("N0"),
                    o.sales_amount.ToString("N0"),
                    o.sales_cancel_amount.ToString("N0"),
                    o.sales_cash_amount.ToString("N0"),
                    o.sales_card_amount.ToString("N0"),
                    string.Compare(o.sales_close_flag, "Y", true) == 0 ? "완료" : "영업중"
                });
                item.Tag = o;
                listViewSalesClose.Items.Add(item);
            });
            listViewSalesClose.EndUpdate();

            // The total adds sales_amount, not sales_total_amount, so it matches the 매출 column
            // rather than 총매출.
            labelTotal.Text = string.Format("영업일 {0}일, 매출 합계 {1:N0}원", list?.Count ?? 0, list?.Sum(o => o.sales_amount) ?? 0);
        }

        private void buttonPrevMonth_Click(object sender, EventArgs e)
        {
            _yearMonth = _yearMonth.AddMonths(-1);
            updateList();
        }

        private void buttonNextMonth_Click(object sender, EventArgs e)
        {
            _yearMonth = _yearMonth.AddMonths(1);
            updateList();
        }

        private void listViewSalesClose_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var salesClose = listViewSalesClose.SelectedItems.Count > 0 ? listViewSalesClose.SelectedItems[0].Tag as TSalesClose : null;
            if (salesClose == null)
            {
                return;
            }
            // Passing false for both flags hides the close button and disables auto-finishing, so
            // the dialog only displays and prints. It is disposed when the modal dialog returns.
            using (var form = new FormSalesCloseDetail(salesClose.sales_close_date, false, false))
            {
                form.ShowDialog(this);
            }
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
                // Calls from another thread are re-posted to the UI thread through Invoke. Any
                // exception is logged and not rethrown to the caller.
                if (InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                buttonHome_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
