using MELTETIX.Library.UIControls.extender;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui.main.adapter;
using MELTETIX.ModooPos.App.ui.main.model;
using MELTETIX.ModooPos.App.ui.main.popup;
using MELTETIX.ModooPos.App.ui.main.view.pos.adapter;
using MELTETIX.ModooPos.App.ui.main.view.shop;
using MELTETIX.ModooPos.App.ui.shop;
using MELTETIX.ModooPos.App.ui.shop.notice;
using MELTETIX.ModooPos.App.ui.shop.notify;
using MELTETIX.ModooPos.App.ui.shop.popup;
using MELTETIX.ModooPos.App.ui.shop.salarymanage;
using MELTETIX.ModooPos.App.ui.shop.shortcutSet;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Payment;
using static MELTETIX.ModooPos.App.ui.main.FormOrderEdit;

namespace MELTETIX.ModooPos.App.ui.main
{
    public partial class FormMainOrderList : FormMainBase, ISubMain, IPaymentMgr
    {
        #region :::::::::::::::::::::::::::::::: 상품목록 dim :::::::::::::::::::::::::::::::
        /// <summary>
        /// Signatures for callbacks that redraw the order sheet's order icon and the user button;
        /// matching delegate types let them be passed to Control.Invoke from a non-UI thread.
        /// </summary>
        private delegate void invalidateOrderSheetOrderIconDelegate();
        /// <summary>
        /// Takes no arguments, so it can be invoked with an empty argument array.
        /// </summary>
        private delegate void invalidateUserButtonDelegate();
        #endregion :::::::::: 상품목록 라인 dim :::::::::
    }
}
