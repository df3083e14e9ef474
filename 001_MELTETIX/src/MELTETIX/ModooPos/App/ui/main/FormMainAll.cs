/*
 * Shows the business day's orders in a paged list of 12 rows, filtered to all, in-progress or done
 * orders, and puts the order counts on the filter buttons. invalidateOrderList is the only refresh
 * path. It queries through the virtual selectOrderList, keeps or rebuilds the PageInfo, clamps the
 * current page, then calls fillListView and invalidateOrderCount. The filter and page buttons
 * change _filter or _pageInfo first and then call it. Subclasses change only the query and the
 * count source, so paging and drawing are shared. The public refresh methods move themselves onto
 * the UI thread, so other threads may call them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 주문목록 - 전체 주문 (매장/배달/포장/키오스크)
    /// </summary>
    public partial class FormMainAll : FormMainBase
    {
        /// <summary>
        /// Rows per page, and the page size given to each new PageInfo.
        /// </summary>
        private const int _pagePerCount = 12;

        protected FormMainOrderList _orderList = null;
        /// <summary>
        /// Starts on in-progress orders; its enum value is cast to int and passed to the query as
        /// the status.
        /// </summary>
        private DeliveryOrderListFilter _filter = DeliveryOrderListFilter.IN_PROGRESS;
        /// <summary>
        /// Null while business is not open; fillListView treats that as an empty list.
        /// </summary>
        private IList<Order> _orders = null;
        private PageInfo _pageInfo = null;

        public FormMainAll()
        {
            InitializeComponent();
        }

        public FormMainAll(FormMain mainForm, FormMainOrderList orderList, DaoBaseCRM dao)
            : base(mainForm, dao)
        {
            InitializeComponent();
            _orderList = orderList;
            // A 1x40 image size makes the list rows 40 pixels tall once this image list serves as
            // the list view's small images.
            imageListRowHeight.ImageSize = new Size(1, 40);
            updateFilterButton();
        }

        /// <summary>
        /// 이 목록에 표시할 영업일 주문
        /// </summary>
        protected virtual IList<Order> selectOrderList(string salesDate, int status)
        {
            return _dao.selectMainOrderListAll(salesDate, status);
        }

        /// <summary>
        /// 이 목록의 주문 건수 (대시보드)
        /// </summary>
        protected virtual DashboardOrderCountData getOrderCount()
        {
            // Null when no dashboard data is loaded; invalidateOrderCount then shows 0 on every
            // button.
            return GlobalValue.DashboardOrder?.All;
        }

        /// <summary>
        /// 주문목록을 다시 읽어서 표시
        /// </summary>
        public void invalidateOrderList()
        {
            // Re-enters itself on the UI thread and returns; Invoke is synchronous, so a
            // background caller waits until the refresh ends.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(invalidateOrderList));
                return;
            }

            try
            {
                // Count before the new query; it is compared with the new count to decide whether
                // the page position is kept.
                int preCount = _orders?.Count ?? 0;
                // When business is not open, the list becomes null, no rows are shown and the page
                // label reads 0/0.
                _orders = GlobalValue.IsSalesOpened ? selectOrderList(GlobalValue.SalesDate, (int)_filter) : null;
                int count = _orders?.Count ?? 0;

                // 주문 건수가 바뀌면 첫 페이지부터
                if (_pageInfo == null || preCount != count)
                {
                    _pageInfo = new PageInfo(count, _pagePerCount);
                }
                // Keeps the item count in step with the data even when the existing PageInfo is
                // reused.
                _pageInfo.mItemCnt = count;
                // Clamps the page after PagePrev, PageNext or a shrinking list. If GetTotalPages
                // returns 0 for an empty list, the second clamp leaves mCurPage at 0, which
                // fillListView tolerates.
                if (_pageInfo.mCurPage < 1)
                {
                    _pageInfo.mCurPage = 1;
                }
                if (_pageInfo.mCurPage > _pageInfo.GetTotalPages())
                {
                    _pageInfo.mCurPage = _pageInfo.GetTotalPages();
                }

                fillListView();
                invalidateOrderCount();
            }
            catch (Exception ex)
            {
                // Errors are only logged and never shown to the user.
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 주문 플랫폼 아이콘이 바뀌면 목록을 다시 그림
        /// </summary>
        public void invalidateOrderSheetOrderIcon()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(invalidateOrderSheetOrderIcon));
                return;
            }
            // Only repaints; no data is read again.
            listViewOrder.Invalidate();
        }

        /// <summary>
        /// 필터 버튼의 주문 건수 표시
        /// </summary>
        public void invalidateOrderCount()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(invalidateOrderCount));
                return;
            }
            DashboardOrderCountData count = getOrderCount();
            // A null count shows 0; numbers get thousands separators, so 1234 shows as 1,234.
            buttonFilterAll.Text = "전체 : " + (count?.All.ToString("#,##0") ?? "0");
            buttonFilterInProgress.Text = "진행중 : " + (count?.InProcess.ToString("#,##0") ?? "0");
            buttonFilterDone.Text = "완료 : " + (count?.Completed.ToString("#,##0") ?? "0");
        }

        private void fillListView()
        {
            listViewOrder.BeginUpdate();
            listViewOrder.Items.Clear();

            int count = _orders?.Count ?? 0;
            // Takes the slice for the current page: with 30 orders on page 3, start is 24 and end
            // is min(30, 36) = 30, giving 6 rows. Math.Max keeps start at 0 if mCurPage was
            // clamped to 0.
            int start = Math.Max(0, (_pageInfo.mCurPage - 1) * _pageInfo.mItemPerPage);
            int end = Math.Min(count, start + _pageInfo.mItemPerPage);
            for (int i = start; i < end; i++)
            {
                Order order = _orders[i];
                // 매장 포장 주문의 CUSTOMER_TEL_NUM 은 만들어진 ID 이므로 매장 주문 목록처럼 "포장" 으로 보여 준다.
                string target = OrderUtils.isShopOrder(order) && order.IsPackageOrder() ? "포장"
                    : OrderUtils.isShopOrder(order) && !string.IsNullOrEmpty(order.TABLE_NAME)
                    ? string.Format("{0} {1}", order.FLOOR_NAME, order.TABLE_NAME).Trim()
                    : (OrderUtils.isDataProtectionOrder(order) ? "***-****-****" : StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM));

                // The first column shows the waiting number when there is one, else the order
                // number.
                ListViewItem item = new ListViewItem(string.IsNullOrEmpty(order.ORDER_WAITING_NO) ? order.ORDER_NO : order.ORDER_WAITING_NO);
                item.SubItems.Add(OrderUtils.getOrderTypeDisplayNameIncludeTogo(order));
                item.SubItems.Add(order.ORDER_DATE.ToString("MM-dd HH:mm"));
                item.SubItems.Add(target);
                item.SubItems.Add(order.PAYMENT.ToString("#,##0"));
                item.SubItems.Add(OrderUtils.getOrderStatusDisplayTextShort(order));
                // The Tag carries the Order so the double-click handler can open its detail.
                item.Tag = order;
                listViewOrder.Items.Add(item);
            }
            listViewOrder.EndUpdate();

            // An empty list shows 0/0 and disables both page buttons, whatever PageInfo reports.
            int totalPages = count > 0 ? _pageInfo.GetTotalPages() : 0;
            labelPage.Text = totalPages > 0 ? string.Format("{0}/{1}", _pageInfo.mCurPage, totalPages) : "0/0";
            buttonPageUp.Enabled = totalPages > 0 && _pageInfo.mCurPage > 1;
            buttonPageDown.Enabled = totalPages > 0 && _pageInfo.mCurPage < totalPages;
        }

        private void updateFilterButton()
        {
            buttonFilterAll.Selected = _filter == DeliveryOrderListFilter.ALL;
            buttonFilterInProgress.Selected = _filter == DeliveryOrderListFilter.IN_PROGRESS;
            buttonFilterDone.Selected = _filter == DeliveryOrderListFilter.DONE;
            buttonFilterAll.Invalidate();
            buttonFilterInProgress.Invalidate();
            buttonFilterDone.Invalidate();
        }

        private void changeFilter(DeliveryOrderListFilter filter)
        {
            _filter = filter;
            // Dropping PageInfo forces invalidateOrderList to rebuild it, so a new filter restarts
            // paging even when the count is unchanged.
            _pageInfo = null;
            updateFilterButton();
            invalidateOrderList();
        }

        private void buttonFilterAll_Click(object sender, EventArgs e)
        {
            changeFilter(DeliveryOrderListFilter.ALL);
        }

        private void buttonFilterInProgress_Click(object sender, EventArgs e)
        {
            changeFilter(DeliveryOrderListFilter.IN_PROGRESS);
        }

        private void buttonFilterDone_Click(object sender, EventArgs e)
        {
            changeFilter(DeliveryOrderListFilter.DONE);
        }

        private void buttonPageUp_Click(object sender, EventArgs e)
        {
            // Moves the page, then reads again; if the order count changed meanwhile,
            // invalidateOrderList replaces PageInfo and this move is lost.
            _pageInfo?.PagePrev();
            invalidateOrderList();
        }

        private void buttonPageDown_Click(object sender, EventArgs e)
        {
            _pageInfo?.PageNext();
            invalidateOrderList();
        }

        private void listViewOrder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (listViewOrder.SelectedItems.Count < 1)
                {
                    return;
                }
                Order order = listViewOrder.SelectedItems[0].Tag as Order;
                if (order == null)
                {
                    return;
                }
                // After the detail view, an embedded list refreshes the whole parent order screen;
                // a standalone list reloads only itself.
                OrderUtils.showOrderDetial(order, this);
                if (_orderList != null)
                {
                    _orderList.FillScreenData(false);
                }
                else
                {
                    invalidateOrderList();
                }
            }
            catch (Exception ex)
            {
                // Shows only the exception message, while the handlers in FormMainOrderList show
                // the full exception text.
                ToastsManager.toastsError(ex.Message);
            }
        }

        private void FormMainAll_Load(object sender, EventArgs e)
        {
            // 주문목록 패널 안에 넣어진 경우 패널을 채움
            if (!TopLevel)
            {
                Dock = DockStyle.Fill;
            }
            invalidateOrderList();
        }

        private void FormMainAll_Resize(object sender, EventArgs e)
        {
            // 마지막 컬럼이 남는 폭을 채움
            int width = listViewOrder.ClientSize.Width;
            // Subtracts every column but the last from the client width. With a width of 600 and
            // the first five columns summing to 440, the last column gets 160. A remainder of 60
            // or less leaves it unchanged.
            for (int i = 0; i < listViewOrder.Columns.Count - 1; i++)
            {
                width -= listViewOrder.Columns[i].Width;
            }
            if (listViewOrder.Columns.Count > 0 && width > 60)
            {
                listViewOrder.Columns[listViewOrder.Columns.Count - 1].Width = width;
            }
        }
    }
}
