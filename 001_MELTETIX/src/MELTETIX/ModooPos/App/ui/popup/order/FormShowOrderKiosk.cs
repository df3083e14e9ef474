using System;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 키오스크 주문 확인 화면. 주문 확인 화면과 같고, 주문 취소는 키오스크 주문의 취소 규칙(결제 완료된 주문만)을 따른다.
    /// </summary>
    public class FormShowOrderKiosk : FormShowReceiptDetail
    {
        public FormShowOrderKiosk(Order order)
            : base(order)
        {
            Text = "키오스크 주문 확인";
            Name = "FormShowOrderKiosk";
        }

        protected override void buttonCancelOrder_Click(object sender, EventArgs e)
        {
            if (_order == null)
            {
                return;
            }
            OrderUtils.doCancelPaymentWithOrder(this, _dao, _order.ORDER_NO);
            if (!IsDisposed)
            {
                refreshOrder();
            }
        }
    }
}
