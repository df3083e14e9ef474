using System;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 상세 창들의 공통 부분: 주문 다시 읽기, 주문 완료, 결제와 함께 주문 취소, 닫기.
    /// 결제 취소(CPaymentMgr)의 부모 창이 되어, 취소 작업이 주문을 다시 읽으면 화면을 갱신하고
    /// 작업이 끝나면 결제 장치를 놓아 준다.
    /// </summary>
    public abstract class FormOrderDetailBase : FormBase, IPaymentMgr
    {
        protected readonly DaoBaseCRM _dao = new DaoBaseCRM();
        protected Order _order;
        private bool _cancelOrderAfterPayment;

        /// <summary>
        /// 주문을 DB 에서 다시 읽어 화면에 보인다.
        /// </summary>
        protected abstract void refreshOrder();

        public override void onLoad(object sender, EventArgs e)
        {
            refreshOrder();
        }

        /// <summary>
        /// 주문 종류에 맞게 완료(배달 완료 / 결제 수단 변경 포함) 처리한다.
        /// </summary>
        protected void completeOrder(bool closeParent)
        {
            if (_order == null)
            {
                return;
            }
            OrderUtils.contextOrderComplete(this, _dao, ref _order, closeParent);
            if (!IsDisposed)
            {
                refreshOrder();
            }
        }

        /// <summary>
        /// 결제를 취소하고 주문을 취소한다. 주문까지 취소되면 창을 닫는다.
        /// 키오스크 / 오더탭 주문은 결제와 함께 주문을 취소하고, 포스 주문은 남은 결제를 먼저 취소한 뒤
        /// (단말기 취소는 작업이 끝난 뒤) 메인 화면의 주문 취소로 주문을 취소한다.
        /// </summary>
        protected void cancelOrderWithPayment()
        {
            if (_order == null)
            {
                return;
            }
            if (OrderUtils.isKioskOrder(_order) || OrderUtils.isOrderTabOrder(_order))
            {
                new CPaymentMgr(this, true).CancelPaymentWithOrder(_dao, _order.ORDER_NO);
            }
            else if (hasPayment())
            {
                _cancelOrderAfterPayment = true;
                new CPaymentMgr(this, false).CancelPayment(_dao, _order.ORDER_NO);
                if (!hasPayment())
                {
                    cancelOrder();
                    return;
                }
            }
            else
            {
                cancelOrder();
                return;
            }
            if (!IsDisposed)
            {
                refreshOrder();
            }
        }

        private bool hasPayment()
        {
            return (_dao.SelectPaymentDetailList_ExcludeCancel(_order.ORDER_NO)?.Count ?? 0) > 0;
        }

        private void cancelOrder()
        {
            _cancelOrderAfterPayment = false;
            if (IsDisposed || GlobalValue.FormMain == null)
            {
                return;
            }
            // 단말기 없이 취소한 결제(현금)는 주문도 함께 취소되어 있다.
            if (OrderUtils.isCanceledOrder(OrderUtils.getOrder(_dao, _order.ORDER_NO))
                || GlobalValue.FormMain.orderCancel(_order.ORDER_NO, true, true) == 0)
            {
                close(DialogResult.OK);
                return;
            }
            refreshOrder();
        }

        protected void buttonClose_Click(object sender, EventArgs e)
        {
            close(DialogResult.OK);
        }

        public void ICallBackPaymentMgr(EPaymentCallBack eData)
        {
            switch (eData)
            {
                case EPaymentCallBack.UPDATE_UI:
                    if (!IsDisposed)
                    {
                        refreshOrder();
                    }
                    break;

                case EPaymentCallBack.CANCEL_WORKER_THREAD_COMPLETED:
                    CPaymentMgr.SetDoNotRelease(false);
                    CPaymentMgr.ReleaseDeviceModule();
                    if (_cancelOrderAfterPayment && !hasPayment())
                    {
                        cancelOrder();
                    }
                    break;
            }
        }
    }
}
