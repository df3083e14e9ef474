/*
 * Shows one order as receipt-style text and lets staff print the order sheet or receipt, complete
 * the order or cancel it. It works with members of FormOrderDetailBase: _dao, _order, onLoad,
 * completeOrder and cancelOrderWithPayment. The constructor only stores the order. refreshOrder
 * re-reads the order and its goods, rebuilds the text and decides which buttons are enabled. The
 * two print buttons share one helper that chooses the delivery or shop print mode by order type.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 확인 화면 (선결제 매장 주문, 순수배달 QR 주문 등). 주문 내용과 결제 내역을 영수증 모양으로 보여 주고,
    /// 주문서 / 영수증 인쇄, 주문 완료, 주문 취소를 할 수 있다.
    /// </summary>
    public partial class FormShowReceiptDetail : FormOrderDetailBase
    {
        public FormShowReceiptDetail(Order order)
        {
            InitializeComponent();

            _order = order;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            // The form has no border, so its Text is copied into the custom title label before the
            // base load runs.
            labelTitle.Text = Text;
            base.onLoad(sender, e);
        }

        protected override void refreshOrder()
        {
            if (_order == null)
            {
                return;
            }

            // Re-reads the latest row by ORDER_NO; if none is found the old object is kept so the
            // screen still shows something.
            _order = OrderUtils.getOrder(_dao, _order.ORDER_NO) ?? _order;
            // Goods are set here so OrderDetailText.build, which queries only when the list is
            // null, shows current lines.
            _order.OrderGoodsList = _dao.V2SelectOrderGoods(_order);

            textBoxReceipt.Text = OrderDetailText.build(_dao, _order, true);
            bool canceled = OrderUtils.isCanceledOrder(_order);
            buttonCancelOrder.Enabled = !canceled;
            // Cancel is disabled only for canceled orders; complete also needs the order not yet
            // completed.
            buttonComplete.Enabled = !canceled && !OrderUtils.isCompletedOrder(_order);
        }

        private void print(EPRINT_PROCESS_MODE deliveryMode, EPRINT_PROCESS_MODE shopMode)
        {
            if (_order == null)
            {
                return;
            }
            // One helper serves both buttons; the mode is the delivery one for delivery orders,
            // otherwise the shop one.
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(OrderUtils.isDeliveryOrder(_order) ? deliveryMode : shopMode, _order.ORDER_UUID, _order.ORDER_NO, null);
        }

        private void buttonPrintOrder_Click(object sender, EventArgs e)
        {
            print(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER, EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER);
        }

        private void buttonPrintReceipt_Click(object sender, EventArgs e)
        {
            print(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT, EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT);
        }

        private void buttonComplete_Click(object sender, EventArgs e)
        {
            completeOrder(true);
        }

        /// <summary>
        /// Declared virtual so derived forms can replace the cancel step.
        /// </summary>
        protected virtual void buttonCancelOrder_Click(object sender, EventArgs e)
        {
            cancelOrderWithPayment();
        }
    }
}
