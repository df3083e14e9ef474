/*
 * Handles the delivery list's context menu and buttons; each acts on the first selected row that
 * getSelectedDeliveryOrder finds. Actions that change an order refresh the screen with
 * FillScreenData(false) only when their call reports success. Print actions pass the order number
 * to the main form. Exceptions show in full as error toasts.
 */
using System;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.ui.main
{
    /// <summary>
    /// 디자이너가 연결한 배달 주문 목록의 메뉴와 버튼 이벤트.
    /// </summary>
    public partial class FormMainOrderList
    {
        private OrderListViewItem getSelectedDeliveryOrder()
        {
            // Null when nothing is selected or the row's Tag is not an OrderListViewItem; every
            // handler here then does nothing.
            return listViewOrderDelivery.SelectedItems.Count > 0 ? listViewOrderDelivery.SelectedItems[0].Tag as OrderListViewItem : null;
        }

        private void toolStripMenuItemOrderComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // Without the main form no completion can be sent, so the user gets a warning
                // instead.
                if (_formMain == null)
                {
                    ToastsManager.toastsWarning("요청을 처리 할 수 없습니다.(-98)");
                    return;
                }
                OrderListViewItem o = getSelectedDeliveryOrder();
                // Only a result of 0 counts as success and refreshes the list.
                if (o != null && _formMain.orderComplete(o.ORDER_NO, false) == 0)
                {
                    FillScreenData(false);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString());
            }
        }

        // 배달 출발 취소, 결제가 취소 가능한 주문은 결제 취소
        private void toolStripMenuItemDeliveryCancel_Click(object sender, EventArgs e)
        {
            try
            {
                OrderListViewItem o = getSelectedDeliveryOrder();
                if (o == null)
                {
                    return;
                }
                // Each cancel stores a new payment manager bound to this form in m_PaymentMgr; a
                // result above 0 means something was cancelled, and the list is refreshed.
                m_PaymentMgr = new CPaymentMgr(this, false);
                if (CPaymentMgr.CancelDeliveryOrderOrPayment(o.ORDER_NO, _dao, m_PaymentMgr) > 0)
                {
                    FillScreenData(false);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.ToString());
            }
        }

        private void toolStripMenuItemPrintDeliverySheet_Click(object sender, EventArgs e)
        {
            OrderListViewItem o = getSelectedDeliveryOrder();
            if (o != null)
            {
                // Nothing is printed when no main form is attached.
                _formMain?.PrintDeliveryStatement(o.ORDER_NO);
            }
        }

        private void toolStripMenuItemPrintDeliveryOrderSheet_Click(object sender, EventArgs e)
        {
            OrderListViewItem o = getSelectedDeliveryOrder();
            if (o != null)
            {
                _formMain?.PrintDeliveryOrder(o.ORDER_NO);
            }
        }

        private void toolStripMenuItemPrintReceipt_Click(object sender, EventArgs e)
        {
            OrderListViewItem o = getSelectedDeliveryOrder();
            if (o != null)
            {
                _formMain?.PrintDeliveryReceipt(o.ORDER_NO);
            }
        }

        // 배달 목록 기본보기/작게보기 전환 (설정에 저장)
        private void buttonDeliverListViewMode_Click(object sender, EventArgs e)
        {
            // The flag is flipped in memory before saving. If save returns a negative value, the
            // layout is not redrawn, but the in-memory flag stays flipped.
            Settings.Data.Layout.LayoutDeliverySmallView = !Settings.Data.Layout.LayoutDeliverySmallView;
            if (Settings.save() < 0)
            {
                return;
            }
            invalidateDeliverListViewMode();
        }

        // 페이지 표시를 누르면 현재 페이지를 다시 읽는다.
        private void labelDeliveryOderPage_Click(object sender, EventArgs e)
        {
            ShowOrderDelivery();
        }
    }
}
