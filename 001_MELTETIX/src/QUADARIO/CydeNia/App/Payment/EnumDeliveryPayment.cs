/*
 * Action kinds for two delivery detail buttons; UNKNOWN is 0, each one's default.
 */
namespace QUADARIO.CydeNia.App.Payment
{
    public enum EDELIVERY_DETAIL_BUTTON_TYPE1
    {
        UNKNOWN = 0,
        CANCEL_DELIVERY = 1,
        CANCEL_PAYMENT = 2
    }

    public enum EDELIVERY_DETAIL_BUTTON_TYPE2
    {
        UNKNOWN = 0,
        CHANGE_PAYMENT = 1,
        COMPLETE_PAYMENT = 2,
        COMPLETE_DELIVERY = 3
    }
}
