/*
 * Payment managers report a UI update or a finished cancel thread through one callback.
 */
namespace QUADARIO.CydeNia.App.Payment
{
    public enum EPaymentCallBack
    {
        UPDATE_UI = 0,
        CANCEL_WORKER_THREAD_COMPLETED,
    }

    interface IPaymentMgr
    {
        void ICallBackPaymentMgr(EPaymentCallBack eData);
    }
}
