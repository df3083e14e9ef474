/*
 * Shows one delivery order, looked up by number through the base class's _dao. refreshOrder
 * reloads the order and its goods, fills the delivery labels and detail text, and sets which
 * buttons are enabled from the order's status. Completing and cancelling are delegated to the base
 * class's completeOrder and cancelOrderWithPayment. Print buttons send the order's UUID and number
 * to the printer helper with different print modes. After an edit, the order is reloaded so the
 * text matches the saved state.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 배달 주문 상세. 고객, 주소, 배달원, 배달 시간, 주문 상품과 결제 정보를 보여 주고
    /// 배달 완료(완료된 주문은 결제 수단 변경), 배달 전표 / 영수증 인쇄, 주문 수정, 주문(결제) 취소를 할 수 있다.
    /// </summary>
    public partial class FormOrderDeliveryDetail : FormOrderDetailBase
    {
        private readonly string _orderNo;
        private readonly string _deliveryManName;

        /// <param name="orderNo">주문번호</param>
        /// <param name="deliveryManName">배달원 이름 (빈 문자열이면 주문의 배달원으로 찾는다)</param>
        public FormOrderDeliveryDetail(string orderNo, string deliveryManName)
        {
            InitializeComponent();

            _orderNo = orderNo;
            _deliveryManName = deliveryManName;
        }

        protected override void refreshOrder()
        {
            // If the lookup fails, the text is cleared, a 5-second error toast appears, and every
            // action button but Close is disabled. Handlers that read _order therefore cannot run
            // on a null order.
            _order = OrderUtils.getOrder(_dao, _orderNo);
            if (_order == null)
            {
                textBoxOrder.Text = string.Empty;
                ToastsManager.toastsError(string.Format("주문 정보를 확인 할 수 없습니다.\r\n주문번호 : {0}", _orderNo), 5000);
                buttonComplete.Enabled = buttonPrintOrder.Enabled = buttonPrintReceipt.Enabled = buttonCancelOrder.Enabled = buttonModifyOrder.Enabled = false;
                return;
            }
            // Goods are loaded separately and attached before the text is built from them.
            _order.OrderGoodsList = _dao.V2SelectOrderGoods(_order);

            // A name passed in wins. Otherwise the employee is looked up from DELIVERY_MAN, and
            // "-" is shown when neither gives a name.
            string deliveryManName = _deliveryManName;
            if (string.IsNullOrEmpty(deliveryManName) && !string.IsNullOrEmpty(_order.DELIVERY_MAN))
            {
                deliveryManName = _dao.getDeliveryManInfo(_order.DELIVERY_MAN)?.EMPLOYEE_NAME;
            }
            labelDeliveryManValue.Text = string.IsNullOrEmpty(deliveryManName) ? "-" : deliveryManName;
            // DateTime.MinValue marks an unset time. A started but unfinished delivery shows
            // "14:05 ~ --:--".
            labelDeliveryTimeValue.Text = string.Format("{0} ~ {1}",
                _order.DELIVERY_START > DateTime.MinValue ? _order.DELIVERY_START.ToString("HH:mm") : "--:--",
                _order.DELIVERY_END > DateTime.MinValue ? _order.DELIVERY_END.ToString("HH:mm") : "--:--");
            textBoxOrder.Text = OrderDetailText.build(_dao, _order, true);

            bool canceled = OrderUtils.isCanceledOrder(_order);
            // Once completed, the same button changes the payment method. A canceled order
            // disables both completion and cancellation.
            buttonComplete.Text = OrderUtils.isCompletedOrder(_order) ? "결제수단 변경" : "배달 완료";
            buttonComplete.Enabled = !canceled;
            buttonCancelOrder.Enabled = !canceled;
            // Modify is re-enabled here because a failed load earlier may have disabled it.
            buttonModifyOrder.Enabled = true;
        }

        private void buttonComplete_Click(object sender, EventArgs e)
        {
            completeOrder(false);
        }

        private void buttonPrintOrder_Click(object sender, EventArgs e)
        {
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER, _order.ORDER_UUID, _order.ORDER_NO, null);
        }

        private void buttonPrintReceipt_Click(object sender, EventArgs e)
        {
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT, _order.ORDER_UUID, _order.ORDER_NO, null);
        }

        private void buttonModifyOrder_Click(object sender, EventArgs e)
        {
            OrderUtils.editOrder(this, _dao, _order.ORDER_NO, false);
            // Reloads after the edit so the labels and button states reflect the changed order.
            refreshOrder();
        }

        private void buttonCancelOrder_Click(object sender, EventArgs e)
        {
            cancelOrderWithPayment();
        }
    }
}
