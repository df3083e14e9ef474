/*
 * Declares two private, parameterless, void-returning delegate types in the order-list form's
 * partial class, visible to all its partial files.
 */
using MELTETIX.Library.UIControls.extender;
using MELTETIX.ModooPos.App.model;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.ui.main
{
    public partial class FormMainOrderList : FormMainBase, ISubMain, IPaymentMgr
    {
        #region :::::::::::::::::::::::::::::::: 상품목록 dim :::::::::::::::::::::::::::::::
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        private delegate void invalidateOrderSheetOrderIconDelegate();
        private delegate void invalidateUserButtonDelegate();
        #endregion :::::::::: 상품목록 라인 dim :::::::::
    }
}
