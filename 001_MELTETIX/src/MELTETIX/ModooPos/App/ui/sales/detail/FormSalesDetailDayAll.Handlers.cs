/*
 * Handles the daily sales detail screen's events: order-type filter buttons, day and month
 * navigation, paging through the order list, searching by approval number, reprinting from the
 * list, and exporting to Excel. Every filter, date or search change first clears the
 * approval-number search and resets the page, then reloads through fillOrderList or setDate.
 * showOrderPerPage draws only the current page from _orders, using the shared _pageInfo. Each list
 * row's Tag holds an OrderListViewItem, and getSelectedOrder reads the order back from that Tag
 * for the detail, reprint and selection logic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.excel;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.extender;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.sales.detail
{
    /// <summary>
    /// 일별 매출 상세 : 주문 종류 필터, 날짜 이동, 주문 목록 페이지, 승인번호 검색, 엑셀 내보내기
    /// </summary>
    public partial class FormSalesDetailDayAll : Form, IMainFormChildFrm
    {
        public void onClickHome()
        {
            try
            {
                // When called from a non-UI thread, the call is re-posted to the form's thread
                // with Invoke and this invocation returns, so the home click always runs on the UI
                // thread.
                if (InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }
                imgBtnHome_Click(null, null);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        #region 주문 종류
        /// <summary>
        /// 주문 종류 버튼을 선택하고 목록을 다시 읽는다.
        /// </summary>
        private void updateOrderType(ORDER_TYPE orderType)
        {
            // Exactly one filter button ends up selected, the one matching orderType; ALL is a
            // button of its own.
            buttonFilterOrderAll.Selected = orderType == ORDER_TYPE.ALL;
            buttonFilterOrderShop.Selected = orderType == ORDER_TYPE.SHOP;
            buttonFilterOrderDelivery.Selected = orderType == ORDER_TYPE.DELIVERY;
            buttonFilterOrderTogo.Selected = orderType == ORDER_TYPE.TOGO;
            buttonFilterOrderKiosk.Selected = orderType == ORDER_TYPE.KIOSK;

            // 배달원 필터는 배달 주문에서만 쓴다.
            panelDeliveryMan.Visible = orderType == ORDER_TYPE.DELIVERY;
            // When leaving the delivery filter, the chosen delivery man is cleared so a hidden
            // delivery-man filter cannot keep narrowing other order types.
            if (orderType != ORDER_TYPE.DELIVERY)
            {
                _deliveryMan = null;
            }

            _filterOrderType = orderType;
            fillOrderList();
        }

        private void changeOrderType(ORDER_TYPE orderType)
        {
            // Clicking the already active type does nothing, unless an approval-number search is
            // showing; then the click still runs and clears that search.
            if (_filterOrderType == orderType && !_showSearchApprovalNo)
            {
                return;
            }
            // The search is cleared and the page reset before updateOrderType reloads, so the new
            // list starts at page 1 without the search result.
            resetSearchApprovalNo();
            resetOrderPage();
            updateOrderType(orderType);
        }

        private void buttonFilterOrderAll_Click(object sender, EventArgs e)
        {
            changeOrderType(ORDER_TYPE.ALL);
        }

        private void buttonFilterOrderShop_Click(object sender, EventArgs e)
        {
            changeOrderType(ORDER_TYPE.SHOP);
        }

        private void buttonFilterOrderDelivery_Click(object sender, EventArgs e)
        {
            changeOrderType(ORDER_TYPE.DELIVERY);
        }

        private void buttonFilterOrderTogo_Click(object sender, EventArgs e)
        {
            changeOrderType(ORDER_TYPE.TOGO);
        }

        private void buttonFilterOrderKiosk_Click(object sender, EventArgs e)
        {
            changeOrderType(ORDER_TYPE.KIOSK);
        }
        #endregion

        #region 날짜
        private void moveDate(DateTime dateTime)
        {
            // Dates before MIN_DATE are rejected with a message naming MIN_DATE, and no state
            // changes.
            if (DateTime.Compare(dateTime, MIN_DATE) < 0)
            {
                MessageBox.Inform(this, string.Format("날짜를 확인해 주세요.\n{0} 이후 날짜로 선택해주세요!", MIN_DATE.ToString("yyyy-MM-dd")));
                return;
            }
            resetSearchApprovalNo();
            resetOrderPage();
            // Only the date part is passed on. For example, the Today button at 14:30 sets
            // midnight of the current day.
            setDate(dateTime.Date);
        }

        private void buttonMonthPrevious_Click(object sender, EventArgs e)
        {
            // AddMonths clamps to the last valid day. For example, March 31 minus one month gives
            // the last day of February.
            moveDate(_dateTimeSales.AddMonths(-1));
        }

        private void buttonMonthNext_Click(object sender, EventArgs e)
        {
            moveDate(_dateTimeSales.AddMonths(1));
        }

        private void buttonDayPrevious_Click(object sender, EventArgs e)
        {
            moveDate(_dateTimeSales.AddDays(-1));
        }

        private void buttonDayNext_Click(object sender, EventArgs e)
        {
            moveDate(_dateTimeSales.AddDays(1));
        }

        private void buttonToday_Click(object sender, EventArgs e)
        {
            moveDate(DateTime.Now);
        }

        private void dateTimePickerOrderDate_CloseUp(object sender, EventArgs e)
        {
            moveDate(dateTimePickerOrderDate.Value);
        }
        #endregion

        #region 주문 목록
        private void resetOrderPage()
        {
            if (_pageInfo != null)
            {
                // The page is 1 when there are items and 0 when the list is empty. Page 0 is what
                // the paging buttons treat as "nothing to page".
                _pageInfo.mCurPage = _pageInfo.mItemCnt > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// 현재 페이지의 주문을 목록에 보인다. keepSelection 이면 선택한 주문을 다시 선택한다.
        /// </summary>
        private void showOrderPerPage(bool keepSelection)
        {
            // The selected order number is captured before the list is cleared, because clearing
            // drops the selection.
            string selectedOrderNo = keepSelection ? ((listViewOrder.SelectedItems.Count > 0 ? listViewOrder.SelectedItems[0].Tag as OrderListViewItem : null)?.order?.ORDER_NO) : null;

            listViewOrder.BeginUpdate();
            try
            {
                listViewOrder.Items.Clear();

                int count = _orders?.Count ?? 0;
                // totalPages stays 0 when there is no page info or no orders. That keeps the label
                // at "x / 0" and disables every paging button.
                int totalPages = (_pageInfo == null || count < 1) ? 0 : _pageInfo.GetTotalPages();
                if (_pageInfo != null && count > 0)
                {
                    // The current page is clamped into 1..totalPages. For example, with 3 total
                    // pages a stored page of 5 becomes 3.
                    _pageInfo.mCurPage = Math.Max(1, Math.Min(_pageInfo.mCurPage, totalPages));

                    // Row range for the page. For example, with 45 orders, 20 per page and page 3,
                    // start is 40 and end is min(45, 60) = 45, so rows 40 to 44 are shown.
                    int start = (_pageInfo.mCurPage - 1) * _pageInfo.mItemPerPage;
                    int end = Math.Min(count, _pageInfo.mCurPage * _pageInfo.mItemPerPage);
                    for (int i = start; i < end; i++)
                    {
                        Order order = _orders[i];
                        ListViewItem item = new ListViewItem(string.Empty) { ImageIndex = getOrderIcon(order) };
                        item.SubItems.Add(order.ORDER_NO);
                        item.SubItems.Add(order.ORDER_DATE.ToString("HH:mm:ss"));
                        item.SubItems.Add(order.AMOUNT.ToString("#,##0"));
                        item.SubItems.Add(StringUtils.getOrderMenuSummary(order, 3, Environment.NewLine));
                        item.SubItems.Add(OrderUtils.getOrderPaymentMethodDisplayName(order));
                        item.SubItems.Add(OrderUtils.getDisplayOrderStatus(order));
                        // This is the last sub-item, the print column; listViewOrder_Click
                        // reprints only when this last column is hit.
                        item.SubItems.Add("인쇄");
                        // The Tag keeps the Order and its display values; getSelectedOrder and the
                        // reselect logic read the order back from here.
                        item.Tag = new OrderListViewItem(order)
                        {
                            displayOrderFrom = getOrderIcon(order),
                            displayOrderTime = order.ORDER_DATE.ToString("MM-dd HH:mm"),
                            displayAmount = order.AMOUNT.ToString("#,##0"),
                            displayOrderer = OrderUtils.isShopOrder(order) ? string.Format("{0} {1}", order.FLOOR_NAME, order.TABLE_NAME).Trim() : StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM?.TrimEnd()),
                            displayOrderMenuSummary = StringUtils.getOrderMenuSummary(order, 3, Environment.NewLine),
                            displayPayment = OrderUtils.getOrderPaymentMethodDisplayName(order),
                            isPaymentCompleted = OrderUtils.isStatusInCompletePayment(order),
                            isOrderCompleted = OrderUtils.isCompletedOrder(order),
                        };
                        item.UseItemStyleForSubItems = true;
                        listViewOrder.Items.Add(item);

                        // The row for the previously selected order number is selected again, if
                        // that order is still on this page.
                        if (selectedOrderNo != null && string.Compare(selectedOrderNo, order.ORDER_NO) == 0)
                        {
                            item.Selected = true;
                        }
                    }
                }

                labelPage.Text = string.Format("{0} / {1}", _pageInfo?.mCurPage ?? 0, totalPages);
                // Home and Up are enabled only above page 1. End and Down are enabled only below
                // the last page.
                buttonOrderPageHome.Enabled = buttonOrderPageUp.Enabled = totalPages > 0 && _pageInfo.mCurPage > 1;
                buttonOrderPageEnd.Enabled = buttonOrderPageDown.Enabled = totalPages > 0 && _pageInfo.mCurPage < totalPages;
            }
            finally
            {
                listViewOrder.EndUpdate();
            }
        }

        private void buttonOrderPageHome_Click(object sender, EventArgs e)
        {
            // Does nothing when there is no page info or the page is 0, meaning the list is empty.
            if ((_pageInfo?.mCurPage ?? 0) <= 0) return;
            _pageInfo.mCurPage = 1;
            showOrderPerPage(false);
        }

        private void buttonOrderPageEnd_Click(object sender, EventArgs e)
        {
            if ((_pageInfo?.mCurPage ?? 0) <= 0) return;
            // Jumps to the last page; showOrderPerPage then clamps it into range.
            _pageInfo.mCurPage = _pageInfo.GetTotalPages();
            showOrderPerPage(false);
        }

        private void imageButtonOrderShopPagegUp_Click(object sender, EventArgs e)
        {
            if ((_pageInfo?.mCurPage ?? 0) <= 0) return;
            _pageInfo.PagePrev();
            showOrderPerPage(false);
        }

        private void imageButtonOrderShopPagegDown_Click(object sender, EventArgs e)
        {
            if ((_pageInfo?.mCurPage ?? 0) <= 0) return;
            _pageInfo.PageNext();
            showOrderPerPage(false);
        }

        private Order getSelectedOrder()
        {
            return (listViewOrder.SelectedItems.Count > 0 ? listViewOrder.SelectedItems[0].Tag as OrderListViewItem : null)?.order;
        }

        /// <summary>
        /// 선택한 주문의 상세를 보이고, 닫으면 목록과 합계를 다시 읽는다.
        /// </summary>
        private void showSelectedOrderDetail()
        {
            try
            {
                Order order = getSelectedOrder();
                if (order == null)
                {
                    return;
                }
                // The delivery man's name is looked up by employee number in _deliveryMans. It is
                // null when the order has no delivery man or no employee matches.
                string deliverManName = string.IsNullOrEmpty(order.DELIVERY_MAN) ? null : _deliveryMans?.Find(o => o.EMPLOYEE_NO == order.DELIVERY_MAN)?.EMPLOYEE_NAME;
                OrderUtils.showOrderDetial(order, this, deliverManName);
                // The list is reloaded after the detail view returns, so changes made there show
                // up.
                fillOrderList();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void listViewOrder_Click(object sender, EventArgs e)
        {
            // 인쇄 칸(마지막 칸)을 누르면 주문서를 다시 인쇄한다.
            Order order = getSelectedOrder();
            if (order == null)
            {
                return;
            }
            // The current mouse position is converted to list coordinates to find which row and
            // column were clicked.
            ListViewHitTestInfo hit = listViewOrder.HitTest(listViewOrder.PointToClient(Control.MousePosition));
            // Only a hit on the last sub-item, the print column, triggers the reprint; clicks
            // elsewhere only select the row.
            if (hit.Item != null && hit.SubItem != null && hit.Item.SubItems.IndexOf(hit.SubItem) == hit.Item.SubItems.Count - 1)
            {
                // Reprints the order's papers in the all-print, order-approval mode, identified by
                // UUID and order number.
                CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO, null);
            }
        }

        private void listViewOrder_DoubleClick(object sender, EventArgs e)
        {
            showSelectedOrderDetail();
        }

        private void listViewOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                showSelectedOrderDetail();
            }
        }
        #endregion

        #region 승인번호 검색
        private void resetSearchApprovalNo()
        {
            // Turns off search mode and forgets the matched order number; the callers reset the
            // page and reload afterwards.
            _showSearchApprovalNo = false;
            _searchApprovalOrderNo = null;
        }

        private void buttonSearchApprovalNum_Click(object sender, EventArgs e)
        {
            // The entry is trimmed, so input that is only spaces counts as empty and gets a
            // prompt.
            string approvalNo = textboxApprovalNum.Text?.Trim();
            if (string.IsNullOrEmpty(approvalNo))
            {
                MessageBox.Inform(this, "승인 번호를 입력해 주세요.");
                return;
            }

            // Finds the order number for the approval number. An empty result shows "no results"
            // and leaves the current list and search state as they are.
            string orderNo = _dao.SelectOrderIDByApprovalNo(approvalNo);
            if (string.IsNullOrEmpty(orderNo))
            {
                MessageBox.Inform(this, "검색 결과가 없습니다.");
                return;
            }

            // The search flag and the matched order number are set before the reload, so
            // fillOrderList can use them.
            _showSearchApprovalNo = true;
            _searchApprovalOrderNo = orderNo;
            resetOrderPage();
            fillOrderList();
        }

        private void buttonApprovalNoReset_Click(object sender, EventArgs e)
        {
            // Clears the text box as well as the search state, then reloads from page 1.
            textboxApprovalNum.Text = string.Empty;
            resetSearchApprovalNo();
            resetOrderPage();
            fillOrderList();
        }
        #endregion

        private void buttonExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Export is refused when the list is empty or not loaded.
                if ((_orders?.Count ?? 0) < 1)
                {
                    MessageBox.Inform(this, "내보낼 주문이 없습니다.");
                    return;
                }

                using (SaveFileDialog dialog = new SaveFileDialog()
                {
                    Filter = "Excel (*.xlsx)|*.xlsx",
                    FileName = string.Format("주문리스트_{0}.xlsx", _dateTimeSales.ToString("yyyyMMdd")),
                })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // Works on a copy of the list, loading each order's details from the DAO
                    // before the export.
                    List<Order> orders = _orders.ToList();
                    orders.ForEach(o => OrderManager.GetOrderDetails(_dao, ref o));
                    // The selected day is passed as both the start and end date. A negative result
                    // is an error code, shown in the error toast.
                    int result = new ExcelExports().exportOrderList(dialog.FileName, _dateTimeSales, _dateTimeSales, orders, true);
                    if (result < 0)
                    {
                        ToastsManager.toastsError(string.Format("엑셀 파일을 만들 수 없습니다.({0})", result), 10000);
                        return;
                    }
                    ToastsManager.toastsInformation("엑셀 파일로 내보냈습니다.\r\n" + dialog.FileName, 5000);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including dialog or file errors, is logged and shown as an error
                // toast, so the form stays open.
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
            }
        }

        private void m_ctrlCancelPaymentOnAnotherDevice_Click(object sender, EventArgs e)
        {
            using (FormCancelAnotherDeviceCardPayment form = new FormCancelAnotherDeviceCardPayment())
            {
                form.ShowDialog(this);
            }
            // The list is reloaded after the dialog closes, whatever it returned, so any
            // cancellation done there shows up.
            fillOrderList();
        }
    }
}
