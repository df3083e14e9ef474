/*
 * Reprints the order sheet, bill or receipt for an order chosen from the order list. The
 * constructor reloads the order by number through the DAO and decides once whether it is a
 * delivery order. onLoad fills the labels and renames the buttons for delivery orders. onShown
 * closes with an error toast when no order was loaded; otherwise, if printImmediately is set, it
 * prints the order sheet at once. Each print button picks a delivery or shop print mode, prints,
 * and closes the dialog with OK, so one opening prints one document.
 */
using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 목록에서 고른 주문의 주문서 / 계산서 / 영수증을 다시 인쇄하는 창.
    /// 배달 주문이면 배달 전표, 그 밖에는 매장 양식으로 인쇄한다.
    /// </summary>
    public partial class FormOrderShopPrint : FormBase
    {
        private readonly DaoBaseCRM _dao;
        private readonly Order _order;
        private readonly bool _printImmediately;
        private readonly bool _isDelivery;

        /// <param name="printImmediately">창을 열자마자 주문서를 인쇄하고 닫는다.</param>
        public FormOrderShopPrint(DaoBaseCRM dao, OrderListViewItem orderListViewItem, bool printImmediately)
        {
            InitializeComponent();

            _dao = dao;
            _printImmediately = printImmediately;
            // A null list item or a failed lookup leaves _order null; onShown checks this before
            // any print can run.
            _order = orderListViewItem == null ? null : OrderUtils.getOrder(_dao, orderListViewItem.ORDER_NO);
            // This is worked out once here, and the button captions and all three print modes
            // depend on it.
            _isDelivery = OrderUtils.isDeliveryOrder(_order);
        }

        public override void onLoad(object sender, EventArgs e)
        {
            if (_order == null)
            {
                // The labels stay empty here; reporting the missing order and closing are left to
                // onShown, which runs once the form is visible.
                return;
            }

            labelOrderNoValue.Text = _order.ORDER_NO;
            labelAmountValue.Text = string.Format("{0:#,##0} 원", _order.AMOUNT);
            buttonOrder.Text = _isDelivery ? "배달 전표" : "주문서";
            buttonBill.Text = _isDelivery ? "배달 계산서" : "계산서";
        }

        public override void onShown(object sender, EventArgs e)
        {
            if (_order == null)
            {
                ToastsManager.toastsError("인쇄할 주문 정보를 확인 할 수 없습니다.", 5000);
                close(DialogResult.Cancel);
                return;
            }

            if (_printImmediately)
            {
                // This reuses the order button handler, so the immediate print follows the same
                // delivery or shop choice and also closes the form with OK.
                buttonOrder_Click(sender, e);
            }
        }

        private void print(EPRINT_PROCESS_MODE mode)
        {
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(mode, _order.ORDER_UUID, _order.ORDER_NO, null);
            // Closing after every print means printing another document needs the dialog to be
            // opened again.
            close(DialogResult.OK);
        }

        private void buttonOrder_Click(object sender, EventArgs e)
        {
            print(_isDelivery ? EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER : EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER);
        }

        private void buttonBill_Click(object sender, EventArgs e)
        {
            print(_isDelivery ? EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT : EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_BILL);
        }

        private void buttonReceipt_Click(object sender, EventArgs e)
        {
            print(_isDelivery ? EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT : EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
