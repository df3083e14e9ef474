/*
 * Sets up the main order-list screen and keeps its lists, icons, caption and order counts current.
 * On load it embeds the All, Togo and Kiosk sub-forms, configures the delivery and shop list views
 * with their icon image lists, and fills the screen. Delivery icons go into imageListOrderDelivery
 * and mListViewExtenderDelivery in the same order, so one index selects the same icon in both;
 * platform icons from OrderPlatform are appended after the fixed ones and looked up by name
 * through _orderSheetFromIcon. FillScreenData draws the list that matches m_mybellMode, then
 * reloads dashboard counts from _dao and pushes them to the buttons and sub-forms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.control;
using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.Payment;

namespace MELTETIX.ModooPos.App.ui.main
{
    public partial class FormMainOrderList : FormMainBase, ISubMain, IPaymentMgr
    {
        /// <summary>
        /// Rebuilds the platform-name-to-icon-index map and appends each loaded platform icon to
        /// both delivery image stores. Each index is the image count just before the add; with the
        /// 13 fixed icons loaded first, the first platform icon gets 13, the next 14. On a later
        /// call only the map is cleared, so new indexes continue after the images already in the
        /// list.
        /// </summary>
        public void invalidateOrderSheetOrderIcon()
        {
            // The image list and list view are UI controls, so a call from another thread is
            // re-run on the UI thread; Invoke waits for it, and the return keeps the body from
            // also running on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new invalidateOrderSheetOrderIconDelegate(invalidateOrderSheetOrderIcon));
                return;
            }
            
            // With no platform list, the existing map and images stay as they are and no redraw
            // happens, but the sub-forms below still refresh their own icons.
            if (OrderPlatform.ServiceOrderCompanies != null)
            {
                _orderSheetFromIcon.Clear();
                OrderPlatform.ServiceOrderCompanies.ForEach(t =>
                {
                    if (!String.IsNullOrEmpty(t.OrderIconFilePathName))
                    {
                        // A missing or unreadable icon file gives null, so such a platform is
                        // skipped and the rest of the loop and the redraw below still run.
                        Image tIconImage = TRControls.TRControlUtils.loadImage(t.OrderIconFilePathName);

                        if (tIconImage != null)
                        {
                            // The index is read before the image is added, so it equals the
                            // position the image is about to take.
                            _orderSheetFromIcon.Add(t.Name, imageListOrderDelivery.Images.Count);
                            imageListOrderDelivery.Images.Add(tIconImage);
                            // The extender gets the same image in the same step, so its index
                            // stays aligned with imageListOrderDelivery.
                            mListViewExtenderDelivery.addImage(tIconImage);
                        }
                    }
                });

                // Redraws the delivery list so rows can pick up the newly mapped icons.
                ISM_Show_OrderDelivery();
            }

            // The null checks matter because InitCustomizingComponent calls this method before
            // FormMain_Smart_Load creates the sub-forms.
            _formMainAll?.invalidateOrderSheetOrderIcon();
            _formMainTogo?.invalidateOrderSheetOrderIcon();
            _formMainKiosk?.invalidateOrderSheetOrderIcon();
        }

        /// <summary>
        /// Configures both list views and their icons. Each extender is created before its addImage
        /// calls, and the fixed delivery icons are added before the platform icons so the platform
        /// indexes start after them.
        /// </summary>
        private void InitCustomizingComponent()
        {
            updateDeliveryOrderListFilterButton(mDeliveryOrderListFilter);

            listViewOrderDelivery.Items.Clear();
            SetDoubleBuffering(listViewOrderDelivery, true);

            listViewOrderDelivery.HeaderStyle = ColumnHeaderStyle.None;
            listViewOrderDelivery.FullRowSelect = true;
            mListViewExtenderDelivery = new ListViewExtenderForSmartPro(listViewOrderDelivery, ListViewExtenderForSmartPro.MODE_DELIVERY, false);

            // The trailing numbers are the image indexes used by the rows. Image.FromFile throws
            // if a file is missing, which stops the rest of this setup.
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_phone.png")));               // 0 
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_mobile.png")));              // 1
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_baemin.png")));               // 2
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_yogiyo.png")));               // 3
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_bdtong.png")));               // 4
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_Kakao.png")));                // 5
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_wmpo.png")));                 // 6
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_coupangeats.png")));          // 7
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_baemin1.png")));              // 8
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_yogiyo_express.png")));        // 9
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_specialdelivery.png")));       //10
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_foodnet24.png")));             //11
            imageListOrderDelivery.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_ddangyo.png")));               //12

            // Same files in the same order as the image list above, so indexes 0 to 12 match in
            // both.
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_phone.png"));                                //0
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_mobile.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_baemin.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_yogiyo.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_bdtong.png"));                                //4
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_Kakao.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_wmpo.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_coupangeats.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_baemin1.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_yogiyo_express.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_specialdelivery.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_foodnet24.png"));
            mListViewExtenderDelivery.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_ddangyo.png"));

            // Runs only after the fixed delivery icons exist, so platform icons are numbered from
            // 13.
            invalidateOrderSheetOrderIcon();

            listViewOrderShop.Items.Clear();
            SetDoubleBuffering(listViewOrderShop, true);

            listViewOrderShop.HeaderStyle = ColumnHeaderStyle.None;
            listViewOrderShop.FullRowSelect = true;
            mListViewExtenderShop = new ListViewExtenderForSmartPro(listViewOrderShop, ListViewExtenderForSmartPro.MODE_SHOP, false);
            
            // Shop icons: index 0 is a table order, 1 a to-go order, in both the image list and
            // the extender.
            imageListOrderShop.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_table.png")));                  // 0
            imageListOrderShop.Images.Add(Image.FromFile(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_togo.png")));   // 1

            mListViewExtenderShop.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_table.png"));
            mListViewExtenderShop.addImage(System.IO.Path.Combine(Program.mAppPath, "images/v3.0/order_togo.png"));

            updateShopOrderListFilterButton(mShopOrderListFilter);
            InitCustomizingComponentShopOrder();

            // When the POS interworking setting is "astems", the delivery, to-go, change, delivery
            // and plate-recovery buttons are hidden.
            if (!String.IsNullOrEmpty(Program.gPosInterworking) && Program.gPosInterworking == "astems")
            {
                buttonOrderDelivery.Visible = false;
                buttonOrderTogo.Visible = false;
                btnDelivery.Visible = false;
                btnMoneyChange.Visible = false;              
                btnRecoveryPlate.Visible = false;
            }

            invalidateUserButton();
        }

        /// <summary>
        /// Load handler. TopLevel = false lets each sub-form be hosted inside its panel. The panel
        /// color is rebuilt from R, G and B with full alpha because a Form rejects a transparent
        /// background. The mode is set before FillScreenData, which reads m_mybellMode to choose
        /// the list to draw.
        /// </summary>
        private void FormMain_Smart_Load(object sender, EventArgs e)
        {
            ShowMyVersion();

            _formMainAll = new FormMainAll(_formMain, this, _dao) { FormBorderStyle = FormBorderStyle.None, BackColor = Color.FromArgb(panelAll.BackColor.R, panelAll.BackColor.G, panelAll.BackColor.B), TopLevel = false, Visible = true };
            panelAll.Controls.Add(_formMainAll);

            _formMainTogo = new FormMainTogo(_formMain, this, _dao) { FormBorderStyle = FormBorderStyle.None, BackColor = Color.FromArgb(panelTogo.BackColor.R, panelTogo.BackColor.G, panelTogo.BackColor.B), TopLevel = false, Visible = true };
            panelTogo.Controls.Add(_formMainTogo);

            _formMainKiosk = new FormMainKiosk(_formMain, this, _dao) { FormBorderStyle = FormBorderStyle.None, BackColor = Color.FromArgb(panelKiosk.BackColor.R, panelKiosk.BackColor.G, panelKiosk.BackColor.B), TopLevel = false, Visible = true };
            panelKiosk.Controls.Add(_formMainKiosk);

            buttonDisplayTableDuration.setImage(
               Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check,
               Images.Chk_btn_none, Images.Chk_btn_check);
            // The check button starts in the same state as the table control's duration display.
            buttonDisplayTableDuration.Checked = ctrlShopTable.TableDuration;

            updateMybellMode();
            invalidateDeliverListViewMode();
            FillScreenData();

            MELTETIX.ModooPos.App.events.MainFormEvents.RelocationReSizeAdjuster();
            invalidateOrderListMode();
        }

        private void FormMain_Smart_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the caption text and hands it to the main form; does nothing when there is no
        /// main form. The device label prefers the delivery-only label, then the main-POS label,
        /// then DeviceName, with "" if that is null.
        /// </summary>
        private void ShowMyVersion()
        {
            if (_formMain == null)
                return;

            // With no profile data the label ends with just a trailing space.
            string strCustom = "고객센터 " + GlobalValue.ProfileData?.customer_center_tel;

            string device = (GlobalValue.IsDeliveryOnlyMode ? "배달포스" : GlobalValue.IsMainPosMode ? "메인포스" : GlobalValue.DeviceName) ?? "";

            var pCaption = $"[{device}(V{System.Reflection.Assembly.GetExecutingAssembly().GetName().Version})] {strCustom}";
            var pShopTitle = GlobalValue.ProfileData?.store_name;
            // A delivery title appears only when agency use is allowed and the first configured
            // delivery company has a brand; its suffix shows whether the default agency link is in
            // use.
            var pDeliveryBrand = GlobalValue.IsCanUseDeliveryAgency
                ? GlobalValue.UserDeliveryCompanies?.FirstOrDefault()?.BRAND
                : String.Empty;
            var pDeliveryTitle = String.IsNullOrEmpty(pDeliveryBrand)
                ? String.Empty
                : $" 배달대행사 : {pDeliveryBrand}-{(Settings.DefaultDeliveryAgencyUse ? "연동" : "미연동")}";

            _formMain.updateMyBellVersionInformation(pCaption, pShopTitle, device, pDeliveryTitle);
        }

        private void ShowMyService()
        {
            ShowMyVersion();
        }

        /// <summary>
        /// Draws the list for the current mode; nothing happens when no user is logged in. With
        /// updateMode it first passes NONE to updateMybellMode, and that happens before
        /// m_mybellMode is read below.
        /// </summary>
        public void FillScreenData(bool updateMode = false)
        {
            if (updateMode)
            {
                updateMybellMode(ORDER_LIST_MODE.NONE);
            }

            if (GlobalValue.IsLogin)
            {
                if (m_mybellMode == ORDER_LIST_MODE.DELIVERY)
                {
                    ShowOrderDelivery();
                    listViewOrderDelivery.Invalidate();
                }
                else if (m_mybellMode == ORDER_LIST_MODE.TOGO)
                {
                    if (_formMainTogo != null)
                    {
                        _formMainTogo.invalidateOrderList();
                    }
                }
                else if (m_mybellMode == ORDER_LIST_MODE.KIOSK)
                {
                    if (_formMainKiosk != null)
                    {
                        _formMainKiosk.invalidateOrderList();
                    }
                }
                else if (m_mybellMode == ORDER_LIST_MODE.ALL)
                {
                    _formMainAll?.invalidateOrderList();
                }
                else
                {
                    // Any mode other than delivery, to-go, kiosk or all shows the shop order list.
                    ShowOrderShop();
                }

                // In every logged-in mode the counts and caption are refreshed after the list.
                refreshDashboardOrderCount();
                ShowMyService();
            }
        }

        /// <summary>
        /// Copies GlobalValue.DashboardOrder into the mode buttons and the delivery and shop
        /// counters, then asks the sub-forms to update theirs. A missing section shows "0"; counts
        /// use "#,##0", so 1234 shows as "1,234".
        /// </summary>
        public void invalidateDashboardCountEnhance()
        {
            // These pass a null section when DashboardOrder is null, and that helper handles a
            // null section.
            buttonOrderModeAll.Text2 = OrderUtils.getDiplayTextDashboardOrderCount1(GlobalValue.DashboardOrder?.All);
            buttonOrderModeTable.Text2 = OrderUtils.getDiplayTextDashboardOrderCount1(GlobalValue.DashboardOrder?.Table);
            buttonOrderModeDelivery.Text2 = OrderUtils.getDiplayTextDashboardOrderCount1(GlobalValue.DashboardOrder?.Delivery);
            buttonOrderModeTogo.Text2 = OrderUtils.getDiplayTextDashboardOrderCount1(GlobalValue.DashboardOrder?.Togo);
            buttonOrderModeKiosk.Text2 = OrderUtils.getDiplayTextDashboardOrderCount1(GlobalValue.DashboardOrder?.Kiosk);

            imageTextButtonDeliveryOrderAll.Text = "전체 : " + (GlobalValue.DashboardOrder?.Delivery?.All.ToString("#,##0") ?? "0");
            imageTextButtonDeliveryOrderInProgress.Text = "진행중 : " + (GlobalValue.DashboardOrder?.Delivery?.InProcess.ToString("#,##0") ?? "0");
            imageTextButtonDeliveryOrderDone.Text = "완료 : " + (GlobalValue.DashboardOrder?.Delivery?.Completed.ToString("#,##0") ?? "0");

            // With prepayment orders the three shop buttons show the table section's all,
            // in-progress and completed counts; the texts set here differ from the control names,
            // since ...Done shows in-progress and ...Togo shows completed.
            if (Settings.Data.operation_management.use_prepayment_order)
            {
                imageTextButtonShopOrderTable.Text = "전체 : " + (GlobalValue.DashboardOrder?.Table?.All.ToString("#,##0") ?? "0");
                imageTextButtonShopOrderDone.Text = "진행중 : " + (GlobalValue.DashboardOrder?.Table?.InProcess.ToString("#,##0") ?? "0");
                imageTextButtonShopOrderTogo.Text = "완료 : " + (GlobalValue.DashboardOrder?.Table?.Completed.ToString("#,##0") ?? "0");
            }
            else
            {
                // Without prepayment only two buttons are updated, and
                // imageTextButtonShopOrderTogo keeps whatever text it already had.
                imageTextButtonShopOrderTable.Text = "테이블 : " + (GlobalValue.DashboardOrder?.Table?.InProcess.ToString("#,##0") ?? "0");
                imageTextButtonShopOrderDone.Text = "완료 : " + (GlobalValue.DashboardOrder?.Table?.Completed.ToString("#,##0") ?? "0");
            }

            _formMainAll?.invalidateOrderCount();
            _formMainTogo?.invalidateOrderCount();
            _formMainKiosk?.invalidateOrderCount();
        }
        /// <summary>
        /// Skips the query until GlobalValue.IsShown is set. Otherwise it loads the counts for
        /// GlobalValue.SalesDate from _dao into the shared DashboardOrder and then redraws every
        /// counter from it.
        /// </summary>
        public void refreshDashboardOrderCount()
        {
            if (!GlobalValue.IsShown)
                return;

            GlobalValue.DashboardOrder = _dao.getDashboardOrderCount(GlobalValue.SalesDate);
            invalidateDashboardCountEnhance();
        }
    }
}
