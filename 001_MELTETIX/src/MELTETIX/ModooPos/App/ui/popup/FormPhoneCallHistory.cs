/*
 * Pages through recent caller-ID call history from the DAO, 14 rows per page. updateHistory is the
 * single refresh path: it recounts the total, recomputes the page count, clamps the current page,
 * reloads the rows and resets the pager controls. Load and the previous and next buttons only
 * adjust _curPage before calling it.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 전화(CID) 수신 내역. 최근 수신 순으로 한 페이지씩 보여 준다.
    /// </summary>
    public partial class FormPhoneCallHistory : MELTETIX.Library.UIControls.form.FormBase
    {
        private const int PAGE_PER_COUNT = 14;

        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private int _curPage = 1;
        private int _totalPage = 0;

        public FormPhoneCallHistory()
        {
            InitializeComponent();
        }

        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
            updateHistory();
        }

        private void updateHistory()
        {
            int total = _dao.SelecRecentCallHistoryCnt();
            // Ceiling division: 15 rows gives (15 + 13) / 14 = 2 pages, 14 rows gives 1, and 0
            // rows gives 0.
            _totalPage = (total + PAGE_PER_COUNT - 1) / PAGE_PER_COUNT;
            // Pulls the page back if the count shrank since the last refresh; with no rows
            // _curPage becomes 1, although the label shows 0.
            if (_curPage > _totalPage) _curPage = Math.Max(1, _totalPage);

            listViewHistory.BeginUpdate();
            listViewHistory.Items.Clear();
            // The page query runs only when there are rows to show.
            var list = total > 0 ? _dao.SelectRecentCallHistory(_curPage, PAGE_PER_COUNT) : null;
            if (list != null)
            {
                foreach (CID_History history in list)
                {
                    // A call with no linked order shows empty order and amount columns and the
                    // status "미주문".
                    listViewHistory.Items.Add(new ListViewItem(new string[]
                    {
                        history.CALL_DT.ToString("MM-dd HH:mm:ss"),
                        StringUtils.toPhoneNumFormat(history.CUSTOMER_TEL_NUM),
                        history.ORDER_NO ?? string.Empty,
                        string.IsNullOrEmpty(history.ORDER_NO) ? string.Empty : history.AMOUNT.ToString("N0"),
                        string.IsNullOrEmpty(history.ORDER_NO) ? "미주문" : QUADARIO.CydeNia.App.Utils.StringUtil.convOrderStatusStr(history.ORDER_STATUS)
                    }));
                }
            }
            listViewHistory.EndUpdate();

            labelTotalCount.Text = string.Format("전체 {0:N0}건", total);
            // Shows "0 / 0" when there is no history.
            labelPage.Text = string.Format("{0} / {1}", _totalPage > 0 ? _curPage : 0, _totalPage);
            // With zero pages both buttons are disabled, since _curPage 1 is neither above 1 nor
            // below 0.
            buttonPrev.Enabled = _curPage > 1;
            buttonNext.Enabled = _curPage < _totalPage;
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (_curPage > 1)
            {
                _curPage--;
                updateHistory();
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (_curPage < _totalPage)
            {
                _curPage++;
                updateHistory();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }
    }
}
