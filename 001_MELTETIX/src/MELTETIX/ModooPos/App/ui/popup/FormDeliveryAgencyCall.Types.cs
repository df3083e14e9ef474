/*
 * Declares nested types for the delivery-agency call form: a value row for a menu list view, two
 * enums naming an edit mode and a sub-information choice, and three private delegate signatures
 * that return an int.
 */
using MELTETIX.ModooPos.App.model;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.popup
{
    public partial class FormDeliveryAgencyCall : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// Being a struct, each copy is independent, and a default instance holds a null name and
        /// zero count and amount.
        /// </summary>
        public struct MenuListViewData
        {
            public string menuName  {set;get;}
            public int    count     {set;get;}
            public long   amount    {set;get;}

        }
        public enum EditMode
        {
            NEW,
            MODIFY
        }
        public enum SubInfomation 
        { 
            PROGRESS_STATUS,
            MAP
        }
        /// <summary>
        /// The three delegates differ only in their single parameter: an order number string, or
        /// one of two call model types.
        /// </summary>
        private delegate int  refreshOrderDeliveryCallDelegate(string ORDER_NO);
        private delegate int  updateOrderDeliveryCallDelegate(DeliveryAgencyCallV2 deliveryAgencyCallV2);
        private delegate int  saveOrderDeliveryCallDelegate(DeliveryAgencyCall deliveryAgencyCall);
    }
}
