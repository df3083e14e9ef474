/*
 * Shared types for main form callbacks and panel toggling: a four-slot untyped argument bag, order
 * list modes, missed-call records, callback kinds and delegate signatures.
 */
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui
{
    /// <summary>
    /// All slots are object, so receivers must cast; in a default struct every slot is null.
    /// </summary>
    public struct SCallBackMainFormFuction
    {
        public object param0;
        public object param1;
        public object param2;
        public object param3;
    }

    public enum ORDER_LIST_MODE
    {
        NONE = 0,
        ALL = 1,
        SHOP = 2,
        DELIVERY = 3,
        TOGO = 4,
        KIOSK = 5
    }


    public struct S_ABSENCE_TEL_INFO
    {
        public string strTelNo;
        public System.DateTime sCallTime;
        public int iOrderNo;
    }


    /// <summary>
    /// MAX_COUNT follows the last real kind, so it equals the number of kinds, 2.
    /// </summary>
    public enum ECALL_BACK_MF_FUNCTION
    {
        SET_MAIN_FORM_FOCUS = 0,
        SHOW_FORM_NOTIFY,

        MAX_COUNT
    }

    public delegate void CallBack_MainForm_Function(ECALL_BACK_MF_FUNCTION eType, SCallBackMainFormFuction sData);

    internal delegate void ShowHidePanel(Panel P, bool bShow);

    internal delegate void ShowHidePanelWithMode(Panel P, bool bShow, ORDER_LIST_MODE? mybellMode);

    public delegate void ShowNotificationHandler(string sTitle, string sMsg, int nShowTime);

    internal delegate void delgCallDeliveryMan();
 
}
