/*
 * Timing constants for approval info: 2000 in general, 1000 on success.
 */
namespace QUADARIO.CydeNia.App.Payment
{
    public enum EPAYMENT_ETC
    {
        PAYMENT_APPROVAL_INFO_TIME = 2000,
        PAYMENT_APPROVAL_SUCCESS_INFO_TIME = 1000,
    }
}
