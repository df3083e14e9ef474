/*
 * Shows a dine-in order with its items, payment amount and remaining balance, and lets staff pay,
 * print, complete or cancel it. _order, _dao, refreshOrder, completeOrder and
 * cancelOrderWithPayment come from FormOrderDetailBase. refreshOrder reloads the order and its
 * goods through _dao, rewrites the labels and decides which action buttons are enabled. The
 * payment button calls it again once the payment dialog closes, so the balance and buttons follow
 * the new state.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup.payment;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 매장 주문 상세 및 결제 창. 테이블, 주문 상품, 남은 금액을 보여 주고 결제, 주문서 / 계산서 인쇄,
    /// 주문 완료, 주문 취소를 할 수 있다.
    /// </summary>
    public partial class FormOrderShopDetail : FormOrderDetailBase
    {
        public FormOrderShopDetail(Order order)
        {
            InitializeComponent();

            _order = order;
        }

        protected override void refreshOrder()
        {
            if (_order == null)
            {
                return;
            }

            // If the reload by ORDER_NO returns null, the order already held is kept, and its
            // goods list is fetched for whichever object remains.
            _order = OrderUtils.getOrder(_dao, _order.ORDER_NO) ?? _order;
            _order.OrderGoodsList = _dao.V2SelectOrderGoods(_order);

            // Without a table name, the order type name is shown instead. Otherwise floor and
            // table names are joined and trimmed, so a missing floor leaves no leading space.
            labelTableValue.Text = string.IsNullOrEmpty(_order.TABLE_NAME) ? OrderUtils.getOrderTypeDisplayNameIncludeTogo(_order)
                                                                            : (_order.FLOOR_NAME + " " + _order.TABLE_NAME).Trim();
            textBoxOrder.Text = OrderDetailText.build(_dao, _order, true);
            labelAmountValue.Text = string.Format("{0:#,##0}원", _order.PAYMENT);
            // The balance is clamped at zero, so an overpaid order shows "0원" rather than a
            // negative amount. For example, -500 displays "0원" and 12000 displays "12,000원".
            labelRemainValue.Text = string.Format("{0:#,##0}원", Math.Max(0, _order.RemainAmount));

            bool canceled = OrderUtils.isCanceledOrder(_order);
            // A canceled order disables payment, completion and cancellation, leaving only
            // printing and closing. Payment also needs a positive remaining balance.
            buttonPayment.Enabled = !canceled && _order.RemainAmount > 0;
            buttonComplete.Enabled = !canceled && !OrderUtils.isCompletedOrder(_order);
            buttonCancelOrder.Enabled = !canceled;
        }

        private void buttonPayment_Click(object sender, EventArgs e)
        {
            using (FormPayment payment = new FormPayment("매장 주문 결제", _order, false, null, !Settings.Data.operation_management.use_prepayment_order))
            {
                payment.ShowDialog(this);
            }
            // The refresh runs whatever the payment dialog returned, so an abandoned payment still
            // reloads the order.
            refreshOrder();
        }

        private void buttonPrintOrder_Click(object sender, EventArgs e)
        {
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER, _order.ORDER_UUID, _order.ORDER_NO, null);
        }

        private void buttonPrintBill_Click(object sender, EventArgs e)
        {
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL, _order.ORDER_UUID, _order.ORDER_NO, null);
        }

        private void buttonComplete_Click(object sender, EventArgs e)
        {
            completeOrder(true);
        }

        private void buttonCancelOrder_Click(object sender, EventArgs e)
        {
            cancelOrderWithPayment();
        }
    }
}
