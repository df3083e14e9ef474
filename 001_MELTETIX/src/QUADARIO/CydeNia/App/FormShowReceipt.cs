using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup.order;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 주문전표 미리보기. 주문 전표에 찍히는 내용을 보여 주고, 인쇄 버튼으로 전표를 인쇄한다.
    /// </summary>
    public partial class FormShowReceipt : MELTETIX.Library.UIControls.form.FormBase
    {
        private readonly DaoBaseCRM mDao = new DaoBaseCRM();
        private readonly Order mOrder;

        public FormShowReceipt(Order order)
        {
            InitializeComponent();

            mOrder = order;
        }

        public override void onLoad(object sender, EventArgs e)
        {
            textBoxReceipt.Text = OrderDetailText.build(mDao, mOrder, false);
            buttonPrint.Enabled = mOrder != null;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            EPRINT_PROCESS_MODE mode = OrderUtils.isDeliveryOrder(mOrder) ? EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER
                                                                          : EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__SHOP_ORDER;
            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(mode, mOrder.ORDER_UUID, mOrder.ORDER_NO, null);
            close(DialogResult.OK);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.Cancel);
        }
    }
}
