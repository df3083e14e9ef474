using MELTETIX.Library.UIControls.form;
using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.ui.popup.order
{
    /// <summary>
    /// 주문 상세 창들의 공통 부분. 결제 취소(CPaymentMgr)의 부모 창이 되어, 취소 작업이 주문을 다시 읽으면
    /// 화면을 갱신하고 작업이 끝나면 결제 장치를 놓아 준다.
    /// </summary>
    public abstract class FormOrderDetailBase : FormBase, IPaymentMgr
    {
        /// <summary>
        /// 주문을 DB 에서 다시 읽어 화면에 보인다.
        /// </summary>
        protected abstract void refreshOrder();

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
                    break;
            }
        }
    }
}
