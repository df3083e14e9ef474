/*
 * Displays one day's orders in a Windows Forms screen with two list modes. The delivery mode can
 * be filtered by rider or by delivery status, and the shop-list mode by order kind (all, shop,
 * delivery, takeout, kiosk) or by card approval number. The filter buttons and the date picker go
 * through updateOrderType, which calls FillOrderShopList or FillOrderDeliveryList. Those methods
 * send a Hashtable holding the day range and type keys to the DAO, store the rows in the shared
 * m_listOrder, and update a PageInfo. A Show...PerPage method then renders one ten-row page. The
 * Load handler must add the fixed icons before the external-source icons, because getOrderIcon
 * returns fixed image positions. Opening a row shows a modal dialog and then re-queries the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Library.UIControls.control;

using GUI_Windows.UIControl;

using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.OrderSheetProcess.Model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.PackageOrder;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.GUIControl;
using TRControls;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;

namespace QUADARIO.CydeNia.App
{
    #region using declaration

    using ImageButton = QUADARIO.CydeNia.App.GUIControl.ImageButton;

    #endregion

    /// <summary>
    /// A child screen shown inside a panel of the main form. The host calls SetParentPanel before
    /// Home is used, because imgBtnHome_Click hides that panel. The form keeps one DAO, one shared
    /// order list and three page trackers. Every list refresh replaces the shared list.
    /// </summary>
    public class FormOrderDeliveryStatus : Form, IMainFormChildFrm
    {
        #region constant declaration

        /// <summary>
        /// The lower bound for the date picker. dateTimePickerOrderDate_ValueChanged rejects any
        /// value at or before this instant and leaves the current view unchanged.
        /// </summary>
        readonly DateTime MIN_DATE = new DateTime(2014, 1, 1, 0, 0, 0);
        /// <summary>
        /// Evaluated once, when the form is constructed, so it is the midnight of that day and does
        /// not advance while the form stays open.
        /// </summary>
        readonly DateTime MAX_DATE = DateTime.Now.Date;

        #endregion
       
        #region members

        private Panel mParentPanel;
        /// <summary>
        /// The single data-access object used for every query, including the per-row split-payment
        /// check. It is created in the constructor and set to null by the private Dispose on Home
        /// or in the finalizer.
        /// </summary>
        private DaoBaseCRM mDao = null;
        private FormMain mMainFrm;
        private string mCalculateDate = String.Empty;
        /// <summary>
        /// The employee number of the selected rider. When it is empty, FillOrderDeliveryList runs
        /// the all-riders path with summary queries and the status radio filter. When it is set,
        /// the list is limited to that rider.
        /// </summary>
        private String sDeliveryManID = String.Empty;
        /// <summary>
        /// The number of rider buttons per page. ClearDeliveryManBtnText and ShowDeliveryManPerPage
        /// find buttons by the names imgBtnDelMan1 to imgBtnDelMan{this}, so the value must match
        /// the ten buttons in the layout.
        /// </summary>
        private int m_nDeliveryManPagePerCount = 10;
        /// <summary>
        /// One list shared by the delivery view, the shop view and the approval search. The page
        /// buttons re-render whichever fill wrote it last. Each fill first empties the previous
        /// list object and then replaces the reference.
        /// </summary>
        private List<Order> m_listOrder = null;
        /// <summary>
        /// The page tracker for the rider buttons. It is created on the first non-empty rider
        /// query, and a current page of 0 there means there is nothing to page.
        /// </summary>
        private PageInfo mDeliveryManPI = null;
        /// <summary>
        /// The page tracker for the delivery list, created on the first non-null fetch with ten
        /// rows per page. Later fetches update only the item count, so the current page is kept.
        /// </summary>
        private PageInfo mOrderDeliveryPI = null;
        /// <summary>
        /// The page tracker for the shop list, maintained by SetOrderShopPI in the same way as
        /// mOrderDeliveryPI.
        /// </summary>
        private PageInfo mOrderShopPI = null;
        /// <summary>
        /// The active riders, loaded once in InitUIControls. It is used to turn button text into an
        /// employee number, and to turn an order's DELIVERY_MAN back into a name in the detail
        /// views.
        /// </summary>
        private List<DeliveryMan> mLstDeliveryMan = null;
        /// <summary>
        /// The day being viewed. Queries cover the span from this value to the same time one day
        /// later.
        /// </summary>
        private DateTime mDtViewDate = DateTime.Now.Date;
        /// <summary>
        /// The order filter. ALL, SHOP, TOGO and KIOSK use the shop-list panel with the approval
        /// search. DELIVERY uses the delivery panel with the rider buttons.
        /// </summary>
        public enum ORDER_TYPE { ALL, SHOP, DELIVERY, TOGO, KIOSK };
        /// <summary>
        /// The filter in force. It is reapplied after a date change and after the external icons
        /// are reloaded, and ViewShopDetail reads it to choose how to refresh.
        /// </summary>
        private ORDER_TYPE m_orderType = ORDER_TYPE.ALL;
        /// <summary>
        /// True while the shop list shows a single approval-number search result. ViewShopDetail
        /// then redisplays only that reloaded order instead of reloading the whole day.
        /// </summary>
        private bool m_bSearchApprovalNo = false;
        /// <summary>
        /// 외부 연결 주문 아이콘 캐시
        /// </summary>
        Dictionary<string, int> _orderSheetFromIcon = new Dictionary<string, int>();

        #endregion

        #region initialize and dispose

        /// <summary>
        /// Builds the controls first, then creates the DAO. No query runs until the Load event.
        /// </summary>
        public FormOrderDeliveryStatus()
        {
            InitializeComponent();
            mDao = new DaoBaseCRM();
        }

        /// <summary>
        /// The finalizer only calls the private parameterless Dispose, which drops the DAO
        /// reference. Control resources are released through Dispose(bool).
        /// </summary>
        ~FormOrderDeliveryStatus()
        {
            Dispose();
        }

        /// <summary>
        /// Only clears the DAO reference. This is a separate method from the Dispose(bool) override
        /// that frees the components container.
        /// </summary>
        private void Dispose()
        {
            mDao = null;
        }

        /// <summary>
        /// Stores the host panel that imgBtnHome_Click hides when the user leaves this screen.
        /// </summary>
        public void SetParentPanel(Panel P)
        {
            mParentPanel = P;
        }

        internal void SetMainFrame(FormMain frmMain)
        {
            mMainFrm = frmMain;
        }

        #endregion

        #region Order Sheet Platform 연동

        /// <summary>
        /// The delegate type used to call invalidateOrderSheetOrderIcon again on the UI thread.
        /// </summary>
        delegate void invalidateOrderSheetOrderIconDelegate();

        /// <summary>
        /// Rebuilds the map from an external order-source name to an image position, then redraws
        /// the current list so rows use the new positions. It may be called from any thread. Images
        /// added by earlier calls stay in imageListOrder, and the cleared map then points only at
        /// the images added in this call.
        /// </summary>
        public void invalidateOrderSheetOrderIcon()
        {
            // Control.Invoke runs the same method synchronously on the thread that owns the form,
            // so the image list and the map are only changed on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new invalidateOrderSheetOrderIconDelegate(invalidateOrderSheetOrderIcon));
                return;
            }

            // When no service companies are configured, the previous map is kept, but the list is
            // still refreshed below.
            if (OrderPlatform.ServiceOrderCompanies != null)
            {
                _orderSheetFromIcon.Clear();

                OrderPlatform.ServiceOrderCompanies.ForEach(o =>
                {
                    if (!String.IsNullOrEmpty(o.OrderIconFilePathName))
                    {
                        // A company whose icon file cannot be loaded gets no map entry, so
                        // getOrderIcon falls back to position 1 for its orders.
                        Image image = TRControls.TRControlUtils.loadImage(o.OrderIconFilePathName);
                        if (image != null)
                        {
                            // The position is recorded before the image is added, so it equals the
                            // index the new image receives. With the sixteen fixed images, the
                            // first external icon gets 16. A second company with the same Name
                            // makes Dictionary.Add throw ArgumentException, which escapes ForEach
                            // and skips the refresh below.
                            _orderSheetFromIcon.Add(o.Name, imageListOrder.Images.Count);
                            imageListOrder.Images.Add(image);
                        }
                    }
                });
            }

            // Re-queries and redraws using the current filter, so the new icon positions take
            // effect immediately.
            updateOrderType(m_orderType);
        }

        /// <summary>
        /// 주문서 종류에 따른 주문 아이콘 결정
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private int getOrderIcon(Order order)
        {
            // Checks run in a fixed order: takeout sub type first, then S, D and K order types.
            // Any other combination, or an exception, returns -1, and drawSubItemShop draws no
            // icon for that value.
            try
            {
                // Takeout wins over the order type. A D order whose ORDER_TYPE_SUB is T gets
                // position 2, not a delivery icon.
                if (String.Compare(order.ORDER_TYPE_SUB, "T") == 0)
                    return 2;

                if (String.Compare(order.ORDER_TYPE, "S") == 0)
                    return 0;

                if (String.Compare(order.ORDER_TYPE, "D") == 0)
                {
                    // Delivery orders are mapped by the numeric source that OrderFrom.getFrom
                    // derives from ORDER_FROM. Each case returns a fixed image position added in
                    // the Load handler.
                    int from = OrderFrom.getFrom(order.ORDER_FROM);
                    switch (from)
                    {
                        case 101:
                            // This source has two icons, chosen by sub type: position 10 for the
                            // Dosi sub type, otherwise 4.
                            return DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB) == DeliveryAppOrderPaper.OrderTypeSub.Dosi ? 10 : 4;

                        case 102:
                            // The same two-icon choice: position 11 for the Express sub type,
                            // otherwise 5.
                            return DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB) == DeliveryAppOrderPaper.OrderTypeSub.Express ? 11 : 5;

                        case 103: return 8;
                        case 104: return 9;
                        case 105: return 12;
                        case 106: return 7;
                        case 20: return 14;
                        case 21: return 15;

                        default:
                            {
                                // Unknown sources are looked up by the raw ORDER_FROM string in
                                // the external-icon map filled by invalidateOrderSheetOrderIcon.
                                int icon = -1;
                                if (!String.IsNullOrEmpty(order.ORDER_FROM) &&
                                    _orderSheetFromIcon.TryGetValue(order.ORDER_FROM, out icon))
                                    return icon;

                                // A source that is neither a fixed code nor in the map gets
                                // position 1.
                                return 1;
                            }
                    }
                }

                // Kiosk orders share position 14 with source code 20.
                if (String.Compare(order.ORDER_TYPE, "K") == 0)
                    return 14;
            }
            catch (Exception e)
            {
                // Errors are logged, and the method falls through to return -1.
                Log.Error("FormMain_SmartPro_Togo", e);
            }
            
            return -1;
        }

        #endregion

        #region GUI 이벤트

        /// <summary>
        /// Leaves the screen. It hides the host panel through the main form's ShowHidePanel
        /// delegate, drops the DAO and closes the form. onClickHome also calls it with null
        /// arguments.
        /// </summary>
        private void imgBtnHome_Click(object sender, EventArgs e)
        {
            ShowHidePanel sh = new ShowHidePanel(
                GlobalValue.FormMain.ShowHidePanel);
            // This is a direct delegate call on the current thread, not Control.Invoke.
            sh.Invoke(mParentPanel, false);
            Dispose();
            Close();
        }

        /// <summary>
        /// Startup order matters here. InitUIControls loads the riders and the date. Then the
        /// sixteen fixed icons are added at positions 0 to 15, then the external icons are appended
        /// after them, and then the list is loaded.
        /// </summary>
        private void FormOrderDeliveryStatus_Load(object sender, EventArgs e)
        {
            // Must run before the images are added, because it also fills the rider buttons and
            // sets the picker from mDtViewDate.
            InitUIControls();

            // 0
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_table.png")));

            // 1
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_phone.png")));

            // 2
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_togo.png")));

            // 3
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_mobile.png")));

            // 4
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_baemin.png")));

            // 5
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_yogiyo.png")));

            // 6
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_bdtong.png")));

            // 7
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_Kakao.png")));

            // 8
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_wmpo.png")));

            // 9
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_coupangeats.png")));

            // 10
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_baemin1.png")));

            // 11
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_yogiyo_express.png")));

            // Position 12, returned by getOrderIcon for source code 105. Adding or removing any
            // image above this point shifts every later position that getOrderIcon returns.
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_specialdelivery.png")));

            // Position 13. No shown getOrderIcon branch returns this value.
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_foodnet24.png")));

            // Position 14, returned for kiosk orders and for source code 20.
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_kiosk.png")));

            // Position 15, returned for source code 21. External-source icons start right after
            // this image.
            imageListOrder.Images.Add(Image.FromFile(Path.Combine(Program.mAppPath,
                "images/v3.0/order_tab.png")));

            // 16번째부터 외부 연결 주문 시트 아이콘 이미지에 의해서 채움
            invalidateOrderSheetOrderIcon();

            // Applies the current filter, ALL on first load. invalidateOrderSheetOrderIcon above
            // has already called the same method once.
            updateOrderType(m_orderType);
        }

        #endregion

        #region Delivery control

        /// <summary>
        /// Sets colours and button images, loads the riders, hooks the draw handlers and decides
        /// whether the card-cancel button is shown. Image.FromFile throws FileNotFoundException for
        /// a missing file, which ends Load at that point.
        /// </summary>
        private void InitUIControls()
        {
            this.BackColor = Color.FromArgb(74, 108, 142);
            panelHeaderbar.BackColor = Color.FromArgb(236, 179, 27);
            panel3.BackColor = Color.FromArgb(42, 62, 87);

            pictureBoxLine1.Image = Image.FromFile(Program.mAppPath + "./images/line311.png");
            pictureBoxLine2.Image = Image.FromFile(Program.mAppPath + "./images/line279.png");
            pictureBoxLine3.Image = Image.FromFile(Program.mAppPath + "./images/line311.png");

            // The chained assignment gives all four panels one colour, and the next line then
            // overrides panelListStatus.
            panelListStatus.BackColor = panel1.BackColor = panel2.BackColor
                = panelListTitle.BackColor = Color.FromArgb(86, 127, 162);
            panelListStatus.BackColor = Color.FromArgb(65, 96, 127);
            panelListHeader.BackColor = Color.FromArgb(146, 161, 174);
            panelListFooter.BackColor = Color.FromArgb(215, 216, 216);
            panelScroll.BackColor = Color.FromArgb(250, 250, 250);

            // Puts mDtViewDate into the picker before any list is filled.
            InitDate();

            // The All status radio starts checked, so the first delivery fetch adds all four
            // status keys.
            imageRadioBtnAll.mChecked = true;

            SetImageRadioButton(ref imageRadioBtnAll, "./images/bu_audio01_n.png",
                "./images/bu_audio01_s.png", "./images/bu_audio01_f.png",
                "./images/bu_audio01_c.png");

            SetImageRadioButton(ref imageRadioBtnIng, "./images/bu_audio02_n.png",
                "./images/bu_audio02_s.png", "./images/bu_audio02_f.png",
                "./images/bu_audio02_c.png");

            SetImageRadioButton(ref imageRadioBtnFin, "./images/bu_audio03_n.png",
               "./images/bu_audio03_s.png", "./images/bu_audio03_f.png",
               "./images/bu_audio03_c.png");

            // An image list 1 pixel wide and 52 pixels tall makes the delivery list's detail rows
            // 52 pixels high without showing a visible icon.
            ImageList iL1 = new ImageList();
            iL1.ImageSize = new Size(1, 52);
            listViewOrderDelivery.SmallImageList = iL1;

            Image img311 = Image.FromFile(Program.mAppPath + "./images/bgimgline283.png");
            pictureBoxBgTable.Image = img311;

            // Resets the ten rider buttons to the unselected images, then queries the active
            // riders and writes the first page of names onto them.
            InitimgBtnDeliveryMan();
            InitDeliveryManButtons();

            SetImageButton(ref imgBtnDeliveryManPgUp, "./images/list02_up_f.png",
                "./images/list02_up_n.png", "./images/list02_up_s.png");
            SetImageButton(ref imgBtnDeliveryManPgDn, "./images/list02_down_f.png",
                "./images/list02_down_n.png", "./images/list02_down_s.png");


            SetImageButton(ref imgBtnOrderDeliveryPgUp, "./images/list_up_n.png",
             "./images/list_up_s.png", "./images/list_up_f.png");
            SetImageButton(ref imgBtnOrderDeliveryPgDn, "./images/list_down_n.png",
                "./images/list_down_s.png", "./images/list_down_f.png");

            panel7.BackColor = panel8.BackColor = panelShopOrderDataTitle.BackColor = Color.FromArgb(86, 127, 162);
            panelShopOrderDataStatus.BackColor = Color.FromArgb(65, 96, 127);
            panelShopOrderDataHeader.BackColor = Color.FromArgb(146, 161, 174);
            panelShopOrderDataFooter.BackColor = Color.FromArgb(215, 216, 216);
            panelShopOrderDataScroll.BackColor = Color.FromArgb(250, 250, 250);

            SetImageButton(ref imageButtonOrderShopPagegUp, "./images/list_up_n.png",
             "./images/list_up_s.png", "./images/list_up_f.png");
            SetImageButton(ref imageButtonOrderShopPagegDown, "./images/list_down_n.png",
                "./images/list_down_s.png", "./images/list_down_f.png");

            listViewOrderDelivery.DrawSubItem += lv_DrawSubItem;
            listViewOrderDelivery.DrawItem += lv_DrawItem;
            listViewOrderDelivery.SmallImageList = iL1;

            // listViewOrderShop is owner-drawn in the layout code, so these handlers paint every
            // shop row. drawSubItemShop paints the icon column itself.
            listViewOrderShop.DrawSubItem += drawSubItemShop;
            listViewOrderShop.DrawItem += drawItemShop;

            m_imgBtnSearchApprovalNum.setImage(CommonResources.button_4f89ad_n,
                                                CommonResources.button_d79728_s,
                                                CommonResources.button_5e9cc4_f,
                                                CommonResources.button_4f89ad_n);

            // Places the approval search panel exactly over the rider panel. updateOrderType shows
            // only one of the two at a time.
            m_panelSearchApprovalNum.Location = new Point(panelDeliveryMan.Location.X, panelDeliveryMan.Location.Y);

            // 결재번호의 경우 실 데이터 그대로 보여주여야 한다.
            m_imtbApprovalNum.m_bChangeMoneyFormat = false;
            // Approval numbers are shown as typed, without money formatting, and are limited to 12
            // characters.
            m_imtbApprovalNum.MaxLength = 12;

            // 결제 단말이 KICC 데몬인 경우에만 다른 기기에서 승인된 카드결제 취소 버튼을 노출한다.
            var deviceCompany = CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY();
            // The cancel-on-another-device button appears only when the configured device index is
            // 7 and the current device's external code also matches. Otherwise it stays hidden, as
            // set in the layout.
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == 7 &&
                deviceCompany.strExtCode == "KICC_DEAMON")
                m_ctrlCancelPaymentOnAnotherDevice.Visible = true;
        }

        /// <summary>
        /// 라벨 이미지 초기화
        /// </summary>
        private void InitimgBtnDeliveryMan()
        {
            SetImageButton(ref imgBtnDelMan1, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan2, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan3, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan4, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan5, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan6, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan7, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan8, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan9, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
            SetImageButton(ref imgBtnDelMan10, "./images/selectbar104_n.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_f.png");
        }

        /// <summary>
        /// 날짜 옆 문구 설정
        /// </summary>
        private void InitDate()
        {
            // Setting the picker value raises ValueChanged if the value differs, and that handler
            // reloads the current filter.
            dateTimePickerOrderDate.Value = mDtViewDate;
            UpdateDateLabel(mDtViewDate);
        }

        /// <summary>
        /// 날짜 라벨 변경
        /// </summary>
        private void UpdateDateLabel(DateTime dateIn)
        {
            DateTime dt = dateIn;
            string sYeasrMonth = string.Format("{0}년 {1:00}월", dt.Year, dt.Month);
            string sDay = string.Format("{0:00} 일", dt.Day);
        }
        private void lv_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lv_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Column 0 of a shop row is painted here as the order icon only, so the type text stored
        /// in that column is not drawn. Every other column uses default drawing.
        /// </summary>
        private void drawSubItemShop(object sender, DrawListViewSubItemEventArgs e)
        {
            // The background is painted first so the selection or alternate-row colour lies under
            // the icon.
            e.DrawBackground();
            if (e.ColumnIndex == 0)
            {
                try
                {
                    Rectangle rectImg = e.Bounds;
                    // The icon is drawn as a square half the row height, at the cell's top-left.
                    // With the 52-pixel rows of imageListOrder, that gives a 26 by 26 icon.
                    var size = e.Bounds.Height / 2;
                    // Guards against the -1 from getOrderIcon and against positions beyond the
                    // current image count.
                    var img = e.Item.ImageIndex >= 0 && imageListOrder.Images.Count > e.Item.ImageIndex ? imageListOrder.Images[e.Item.ImageIndex] : null;
                    if (img != null)
                    {
                        rectImg.Width = size;
                        rectImg.Height = size;
                        e.Graphics.DrawImage(img, rectImg);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("drawSubItemShop", ex);
                }
            }
            else
                e.DrawDefault = true;
        }

        private void drawItemShop(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// 버튼 이미지 세팅
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="sImagNormal"></param>
        /// <param name="sImagPress"></param>
        /// <param name="sImagHover"></param>
        private void SetImageButton(ref ImageButton btn, string sImagNormal,
            string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }
            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
        }

        /// <summary>
        /// 라디오 버튼 이미지 세팅
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="sImagNormal"></param>
        /// <param name="sImagPress"></param>
        /// <param name="sImagHover"></param>
        /// <param name="sImagChecked"></param>
        private void SetImageRadioButton(ref ImageRadioButton btn, string sImagNormal,
            string sImagPress = "", string sImagHover = "", string sImagChecked = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);
            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }
            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
            if (!string.IsNullOrEmpty(sImagChecked))
            {
                btn.CheckedImage = Image.FromFile(Program.mAppPath + sImagChecked);
            }
        }

        /// <summary>
        /// 라디오버튼 - 전체
        /// </summary>
        private void imageRadioBtnAll_Click(object sender, EventArgs e)
        {
            // The three status radios are kept exclusive by hand. Each click handler sets all
            // three flags and repaints them.
            imageRadioBtnAll.mChecked = true;
            imageRadioBtnIng.mChecked = false;
            imageRadioBtnFin.mChecked = false;

            imageRadioBtnAll.Invalidate();
            imageRadioBtnIng.Invalidate();
            imageRadioBtnFin.Invalidate();

            // Choosing a status drops any rider selection, both the button highlight and
            // sDeliveryManID, so the list takes the all-riders path.
            InitimgBtnDeliveryMan();

            sDeliveryManID = String.Empty;
            FillOrderDeliveryList();
        }

        /// <summary>
        /// 라디오버튼 - 진행
        /// </summary>
        private void imageRadioBtnIng_Click(object sender, EventArgs e)
        {
            // The in-progress radio makes FillOrderDeliveryList send D in all four status slots.
            imageRadioBtnAll.mChecked = false;
            imageRadioBtnIng.mChecked = true;
            imageRadioBtnFin.mChecked = false;

            imageRadioBtnAll.Invalidate();
            imageRadioBtnIng.Invalidate();
            imageRadioBtnFin.Invalidate();

            InitimgBtnDeliveryMan();

            sDeliveryManID = String.Empty;
            FillOrderDeliveryList();
        }

        /// <summary>
        /// 라디오버튼 - 완료
        /// </summary>
        private void imageRadioBtnFin_Click(object sender, EventArgs e)
        {
            // The finished radio makes FillOrderDeliveryList send F in all four status slots.
            imageRadioBtnAll.mChecked = false;
            imageRadioBtnIng.mChecked = false;
            imageRadioBtnFin.mChecked = true;

            imageRadioBtnAll.Invalidate();
            imageRadioBtnIng.Invalidate();
            imageRadioBtnFin.Invalidate();

            InitimgBtnDeliveryMan();

            sDeliveryManID = String.Empty;
            FillOrderDeliveryList();
        }

        #region Delivery Men List + Button

        /// <summary>
        /// 배달원 리스트 초기화
        /// </summary>
        private void InitDeliveryManButtons()
        {
            // Reloads the active-rider list and the first page of names. An empty or null result
            // leaves the buttons as they were and keeps the old page info.
            if (mLstDeliveryMan != null)
            {
                mLstDeliveryMan.Clear();
            }

            Hashtable ht = new Hashtable();
            // Only riders with STATUS Y are requested.
            ht.Add("STATUS", "Y");

            var obj = mDao.getDeliveryManList(ht);
            if ((obj != null) && (obj.Count > 0))
            {
                mLstDeliveryMan = obj as List<DeliveryMan>;
                if (mDeliveryManPI == null)
                {
                    // First load: a tracker with the rider count and ten per page. Later loads
                    // update the count only, so the current page is kept.
                    mDeliveryManPI = new PageInfo(mLstDeliveryMan.Count, m_nDeliveryManPagePerCount);
                }
                else
                {
                    mDeliveryManPI.mItemCnt = mLstDeliveryMan.Count;
                }
                ShowDeliveryManPerPage(mLstDeliveryMan);
            }
        }

        /// <summary>
        /// 배달원 이름 초기화
        /// </summary>
        private void ClearDeliveryManBtnText()
        {
            // Buttons are found by name in panelDeliveryMan. Names missing from the panel are
            // skipped, and renaming a button drops it from paging.
            for (int i = 1; i <= m_nDeliveryManPagePerCount; ++i)
            {
                string btnName = string.Format("imgBtnDelMan{0}", i);
                if (panelDeliveryMan.Controls[btnName] != null)
                {
                    panelDeliveryMan.Controls[btnName].Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// 페이지내 배달원 이름 설정
        /// </summary>            
        private void ShowDeliveryManPerPage(List<DeliveryMan> lstDeliveryMan)
        {
            // Fills the buttons with the rider names for the current page. Button 1 gets the first
            // rider on the page.
            if (mDeliveryManPI == null)
                return;

            //▒  페이지 정보참조
            int nStart = (mDeliveryManPI.mCurPage - 1) * mDeliveryManPI.mItemPerPage;
            // With 23 riders on page 3 of 10 per page, nStart is 20, and 30 is at least 23, so
            // nEnd is 23. Three buttons are filled and seven are left blank.
            int nEnd = (mDeliveryManPI.mCurPage * mDeliveryManPI.mItemPerPage >= mDeliveryManPI.mItemCnt) 
                        ? (mDeliveryManPI.mItemCnt) 
                        : (mDeliveryManPI.mCurPage * mDeliveryManPI.mItemPerPage);
                        
            // Blanks every button first, so unused buttons on a short last page show no stale
            // names.
            ClearDeliveryManBtnText();

            int cnt = 0;
            for (int i = nStart; i < nEnd; ++i)
            {
                DeliveryMan item = lstDeliveryMan[i]; 

                // cnt is the 1-based button number within the page, independent of the rider's
                // index in the list.
                cnt += 1;                
                string btnName = string.Format("imgBtnDelMan{0}", cnt);
                if (panelDeliveryMan.Controls[btnName] != null)
                {
                    panelDeliveryMan.Controls[btnName].ForeColor = Color.White;
                    panelDeliveryMan.Controls[btnName].Text = item.EMPLOYEE_NAME.TrimEnd();
                }
            }
        }

        /// <summary>
        /// 리스트 페이지 UP
        /// </summary>        
        private void imgBtnDeliveryManPgUp_Click(object sender, EventArgs e)
        {
            // A current page of 0 means nothing has been loaded, so paging does nothing. The
            // bounds of PagePrev and PageNext are handled by PageInfo.
            if (mDeliveryManPI == null || mDeliveryManPI.mCurPage==0)
                return;

            mDeliveryManPI.PagePrev();
            ShowDeliveryManPerPage(mLstDeliveryMan);
        }

        /// <summary>
        /// 리스트 페이지 DOWN
        /// </summary>            
        private void imgBtnDeliveryManPgDn_Click(object sender, EventArgs e)
        {
            if (mDeliveryManPI == null || mDeliveryManPI.mCurPage==0)
                return;

            mDeliveryManPI.PageNext();
            ShowDeliveryManPerPage(mLstDeliveryMan);
        }

        /// <summary>
        /// 배달원 버튼 클릭
        /// </summary>    
        private void imgBtnDelMan_Click(object sender, EventArgs e)
        {
            // Every button is reset first, so only the button clicked now keeps the selected
            // image.
            InitimgBtnDeliveryMan();

            ImageButton btn = sender as ImageButton;
            if (btn == null || string.IsNullOrEmpty(btn.Name))
                return;

            if (mLstDeliveryMan == null || mLstDeliveryMan.Count < 1)
                return;

            // The rider is resolved by matching the button text to the trimmed name. Two riders
            // with the same trimmed name both resolve to the first one in the list.
            DeliveryMan selDliMan = mLstDeliveryMan.Find(T => T.EMPLOYEE_NAME != null && T.EMPLOYEE_NAME.TrimEnd() == btn.Text);
            if (selDliMan == null)
                return;

            // A rider filter replaces the status filter, so all three radios are cleared.
            imageRadioBtnAll.mChecked = false;
            imageRadioBtnIng.mChecked = false;
            imageRadioBtnFin.mChecked = false;

            imageRadioBtnAll.Invalidate();
            imageRadioBtnIng.Invalidate();
            imageRadioBtnFin.Invalidate();

            // Normal, press and hover all use the selected image, so the highlight stays visible
            // under the mouse.
            SetImageButton(ref btn, "./images/selectbar104_s.png",
                 "./images/selectbar104_s.png", "./images/selectbar104_s.png");


            // Setting the employee number makes FillOrderDeliveryList take the per-rider path.
            sDeliveryManID = selDliMan.EMPLOYEE_NO;
            lblDeliveryMan.Text = selDliMan.EMPLOYEE_NAME + "     " + StringUtil.toPhoneNumFormat(selDliMan.EMPLOYEE_PHONE_NO);
            lblDeliveryMan.Visible = true;
            lblWait.Visible = false;
            FillOrderDeliveryList();
        }

        #endregion

        #endregion

        #region order delivery list

        /// <summary>
        /// 리스트 FILL
        /// </summary>         
        private void FillOrderDeliveryList()
        {
            // Fetches the delivery orders for mDtViewDate. The filter comes from either the
            // selected rider or the checked status radio. The method then updates the summary
            // labels and the page tracker and renders the current page.
            lblViewDate.Text = mDtViewDate.ToString("yyyy년 MM월 dd일");

            // Empties the previous list object in place. The shop view and the search may hold
            // that same object.
            if (m_listOrder != null)
            {
                m_listOrder.Clear();
            }

            IList<Order> iL = null;

            Hashtable ht = new Hashtable();
            // ORDER_DATE1 is the view date and ORDER_DATE2 is the same time one day later, both in
            // yyyy-MM-dd HH:mm:ss form.
            ht.Add("ORDER_DATE1", mDtViewDate.ToString("yyyy-MM-dd HH:mm:ss"));
            ht.Add("ORDER_DATE2", mDtViewDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));
            ht.Add("ORDER_TYPE", "D");
            ht.Add("TOGO_FILTER", true);

            int nTotalCnt = 0;
            int nFinCnt = 0;
            int nTotalPaid = 0;

            // All-riders path: three summary queries, each reading the first row's CNT column,
            // followed by the status-filtered list.
            if (String.IsNullOrEmpty(sDeliveryManID))
            {
                IList<Hashtable> ilTemp = mDao.SelectData("OrderDeliveryStatus.SelectDeliveryTotalCnt", ht);
                // Takes the first row without a count check, so the summary queries are expected
                // to return at least one row.
                Hashtable htTemp = ilTemp[0];
                if ((htTemp != null) && (htTemp.ContainsKey("CNT")) && (htTemp["CNT"] != null))
                {
                    string sCnt = htTemp["CNT"].ToString();
                    nTotalCnt = int.Parse(sCnt);
                }
                // The total order count goes to lblWait, which takes the place of the rider label
                // in this path.
                lblWait.Text = "주문 : " + nTotalCnt.ToString();
                lblDeliveryMan.Visible = false;
                lblWait.Visible = true;


                ilTemp = mDao.SelectData("OrderDeliveryStatus.SelectDeliveryFinCnt", ht);
                htTemp = ilTemp[0];
                if ((htTemp != null) && (htTemp.ContainsKey("CNT")) && (htTemp["CNT"] != null))
                {
                    string sCnt = htTemp["CNT"].ToString();
                    nFinCnt = int.Parse(sCnt);
                }
                lblFin.Text = "배달완료 : " + nFinCnt.ToString();

                ilTemp = mDao.SelectData("OrderDeliveryStatus.SelectDeliveryTotalPaid", ht);
                htTemp = ilTemp[0];
                if ((htTemp != null) && (htTemp.ContainsKey("CNT")) && (htTemp["CNT"] != null))
                {
                    string sCnt = htTemp["CNT"].ToString();
                    nTotalPaid = int.Parse(sCnt);
                }
                // In this path lblIng shows the total amount with thousands separators, for
                // example 1234500 becomes 1,234,500. In the rider path it shows the in-progress
                // count instead.
                lblIng.Text = "금액 : " + nTotalPaid.ToString("#,##0");

                // All four status slots are always filled. Ing and Fin repeat one code, so the
                // query sees a single status. If no radio is checked, as after picking a rider and
                // then switching filters, no ORDER_STATUS key is added.
                if (imageRadioBtnAll.mChecked)
                {
                    ht.Add("ORDER_STATUS1", "S");
                    ht.Add("ORDER_STATUS2", "D");
                    ht.Add("ORDER_STATUS3", "F");
                    ht.Add("ORDER_STATUS4", "C");
                }
                else if (imageRadioBtnIng.mChecked)
                {
                    ht.Add("ORDER_STATUS1", "D");
                    ht.Add("ORDER_STATUS2", "D");
                    ht.Add("ORDER_STATUS3", "D");
                    ht.Add("ORDER_STATUS4", "D");
                }
                else if (imageRadioBtnFin.mChecked)
                {
                    ht.Add("ORDER_STATUS1", "F");
                    ht.Add("ORDER_STATUS2", "F");
                    ht.Add("ORDER_STATUS3", "F");
                    ht.Add("ORDER_STATUS4", "F");
                }

                iL = mDao.GetOrderDeliveryStatusByStatus(ht);    
            }
            else
            {
                // Per-rider path: no summary queries, and no status keys.
                ht.Add("DELIVERY_MAN", sDeliveryManID);
                iL = mDao.GetSelectOrderDeliveryStatusByDeliveryMan(ht);
            }

            //▒  데이터 받은것 리스트에 저장
            m_listOrder = iL as List<Order>;

            if (iL != null)
            {
                //▒  배달원 선택시 배달중 갯수 / 배달완료 갯수 표시
                if (!String.IsNullOrEmpty(sDeliveryManID))
                {
                    
                    // The rider's counts are taken from the fetched rows: status D counts as in
                    // progress and F as finished. nTotalPaid is reused here to hold the
                    // in-progress count.
                    nTotalPaid = m_listOrder.Count(T => T.ORDER_STATUS.Equals("D"));
                    nFinCnt = m_listOrder.Count(T => T.ORDER_STATUS.Equals("F"));
                    lblIng.Text = "배달중 : " + nTotalPaid.ToString();
                    lblFin.Text = "배달완료 : " + nFinCnt.ToString();
                }

                // The tracker is created with ten rows per page on the first fetch. Later fetches
                // update only the count, so the current page is kept.
                if (mOrderDeliveryPI == null)
                {
                    mOrderDeliveryPI = new PageInfo(m_listOrder.Count, 10);
                }
                else
                {
                    mOrderDeliveryPI.mItemCnt = m_listOrder.Count;
                }

                // A page of 0 means the previous fetch was empty. It is moved to 1 so that paging
                // and rendering start at the first page.
                if (mOrderDeliveryPI.mCurPage == 0)
                {
                    mOrderDeliveryPI.mCurPage = 1;
                }
            }

            // Called even when iL is null; ShowOrderDeliveryPerPage then clears the rows and
            // stops.
            ShowOrderDeliveryPerPage(iL);
        }

        /// <summary>
        /// 리스트 페이지내 아이템 설정
        /// </summary>           
        private void ShowOrderDeliveryPerPage(IList<Order> lstOrderDeliveryData)
        {
            // Before the first non-null fetch there is no tracker, and the list is not even
            // cleared.
            if (mOrderDeliveryPI == null)
                return;
            listViewOrderDelivery.Items.Clear();

            if (lstOrderDeliveryData == null || lstOrderDeliveryData.Count < 1)
            {
                return;
            }

            //▒  Color
            Color color = Color.FromArgb(247, 247, 247);

            //▒  페이지 정보참조
            int nStart = (mOrderDeliveryPI.mCurPage - 1) * mOrderDeliveryPI.mItemPerPage;
            // Renders rows nStart to nEnd - 1 of the full list, using the same page arithmetic as
            // the rider buttons. With 14 orders on page 2, the rows shown are indices 10 to 13.
            int nEnd = (mOrderDeliveryPI.mCurPage * mOrderDeliveryPI.mItemPerPage >= mOrderDeliveryPI.mItemCnt) 
                        ? (mOrderDeliveryPI.mItemCnt) 
                        : (mOrderDeliveryPI.mCurPage * mOrderDeliveryPI.mItemPerPage);

            int nCount = 0;
            for (int i = nStart; i < nEnd; ++i)
            {
                Order item = lstOrderDeliveryData[i];
                // The first column holds the 1-based overall number, for example 15 on page 2.
                // columnHeader1 has width 0, so it is not visible.
                nCount = i + 1;
                ListViewItem lvi = new ListViewItem(nCount.ToString());

                // Drops the first four characters of the order number and shows the order time on
                // a second line.
                lvi.SubItems.Add(item.ORDER_NO.Substring(4) + "\r\n" + item.ORDER_DATE.ToString("HH:mm:ss"));
              
                // Only delivery orders get phone formatting. Other types show the raw number with
                // trailing spaces trimmed.
                if (item.ORDER_TYPE == "D")
                {
                    lvi.SubItems.Add(StringUtil.toPhoneNumFormat(item.CUSTOMER_TEL_NUM.TrimEnd()));
                }
                else
                {
                    lvi.SubItems.Add(item.CUSTOMER_TEL_NUM.TrimEnd());
                }

                // 주소 상세 설정
                lvi.SubItems.Add(item.GetAddressTextByType(item.ADDRESS_GUBUN, false));

                // 결제수단별 결제여부 리스트
                string str = StringUtil.convPayMethodStr(item.PAYMENT_METHOD);
                // Shows the payment-method text and, on a new line, the completion state. There is
                // no line break when the method text is empty.
                string status = getDisplayPaymentStatus(item);
                lvi.SubItems.Add(str + (String.IsNullOrEmpty(str) ? "" : "\r\n") + status);

                lvi.SubItems.Add(item.PAYMENT.ToString("#,##0"));

                // 주문상태
                string Order_Gubun = string.Empty;
                // Takeout rows use pickup labels. S and D share the waiting label, and package
                // orders (flag P) use the package prefix instead.
                if (!string.IsNullOrEmpty(item.ORDER_TYPE_SUB) && string.Compare("T", item.ORDER_TYPE_SUB) == 0)
                {
                    switch (item.ORDER_STATUS)
                    {
                        case "S":
                        case "D":
                            if (item.ORDER_PACKAGE_FLAG == "P")
                            {
                                Order_Gubun = PackageOrderDefine.D_PACKAGE_P_STRING + "대기";
                                break;
                            }
                            Order_Gubun = "포장(픽업)대기";
                            break;
                        case "F":
                            if (item.ORDER_PACKAGE_FLAG == "P")
                            {
                                Order_Gubun = PackageOrderDefine.D_PACKAGE_P_STRING + "완료";
                                break;
                            }
                            Order_Gubun = "포장(픽업)완료";
                            break;
                        case "C":
                            Order_Gubun = "주문취소";
                            break;
                    }
                }
                else
                {
                    // Delivery rows: S is waiting, D is on the way, F is delivered. F with
                    // RECOVERY_STATUS D is relabelled as dishes collected. An unknown status
                    // leaves the cell empty.
                    switch (item.ORDER_STATUS)
                    {
                        case "S":
                            Order_Gubun = "배달대기";                        
                            break;
                        case "D":
                            Order_Gubun = "배달중";
                            break;
                        case "F":
                            Order_Gubun = "배달완료";
                            if (item.RECOVERY_STATUS == "D")
                            {
                                Order_Gubun = "그릇회수완료";
                            }                          
                            break;
                        case "C":
                            Order_Gubun = "주문취소";
                            break;
                    }
                }
                lvi.SubItems.Add(Order_Gubun);

                if (!String.IsNullOrEmpty(item.SDELIVERY_END))
                {
                    // The parsed end time is written back into the order. Duration is truncated to
                    // whole minutes: a start at 12:10:00 and an end at 12:47:30 give 37.5 minutes,
                    // which shows as 37분. The chTime column has width 0.
                    item.DELIVERY_END = DateTime.Parse(item.SDELIVERY_END);
                    TimeSpan timeDiff = item.DELIVERY_END - item.DELIVERY_START;
                    lvi.SubItems.Add(((int)timeDiff.TotalMinutes).ToString() + "분");
                }
                else
                {
                    lvi.SubItems.Add(string.Empty);
                }                
                
                // The Order object is kept on the row so that ViewDetail can get it back.
                lvi.Tag = item;
                listViewOrderDelivery.Items.Add(lvi);

                // Odd overall indices get the light background. Pages start at multiples of ten,
                // so every page starts with a plain row.
                if (i % 2 == 1)
                {
                    lvi.BackColor = color;
                    lvi.UseItemStyleForSubItems = true;
                }
            }

            listViewOrderDelivery.Invalidate();
        }

        /// <summary>
        /// 리스트 페이지 UP
        /// </summary>        
        private void imgBtnOrderDeliveryPgUp_Click(object sender, EventArgs e)
        {
            // Re-renders from m_listOrder, the list the last fill or search wrote.
            mOrderDeliveryPI.PagePrev();
            ShowOrderDeliveryPerPage(m_listOrder);
        }

        /// <summary>
        /// 리스트 페이지 DOWN
        /// </summary>            
        private void imgBtnOrderDeliveryPgDn_Click(object sender, EventArgs e)
        {
            mOrderDeliveryPI.PageNext();            
            ShowOrderDeliveryPerPage(m_listOrder);
        }

        private void listViewOrderDelivery_DoubleClick(object sender, EventArgs e)
        {
            ViewDetail();
        }
        
        private void listViewOrderDelivery_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                ViewDetail();
            }
        }

        /// <summary>
        /// Opens the delivery detail for the selected row, passing the rider's name when the
        /// order's DELIVERY_MAN matches a loaded rider. After the dialog it re-queries the list.
        /// </summary>
        private void ViewDetail()
        {
            if (listViewOrderDelivery.SelectedItems.Count < 1)
                return; 

            int nIndex = listViewOrderDelivery.SelectedItems[0].Index;
            Order OrderItem = (Order)listViewOrderDelivery.Items[nIndex].Tag;             

            DeliveryMan dlvMan = null;
            if (!String.IsNullOrEmpty(OrderItem.DELIVERY_MAN))
            {
                // Riders not in the active list loaded at startup give no name, and an empty
                // string is passed.
                dlvMan = mLstDeliveryMan.Find(T => T.EMPLOYEE_NO == OrderItem.DELIVERY_MAN);
            }

            string deliveryMan = String.Empty;
            if (dlvMan != null)
            {
                deliveryMan = dlvMan.EMPLOYEE_NAME;
            }
                         
            FormOrderDeliveryDetail frm = new FormOrderDeliveryDetail(OrderItem.ORDER_NO, deliveryMan);
            frm.ShowDialog();
            // The re-query runs only if the form is still visible after the modal dialog, so
            // changes made in the detail appear in the list.
            if (Visible)
            {
                FillOrderDeliveryList();
            }
        }

        #endregion

        #region Order Shop List

        /// <summary>
        /// Fetches the day's orders for a shop-list filter, fills the three summary labels and
        /// renders the current page. The view date is read directly from the picker here.
        /// </summary>
        private void FillOrderShopList(ORDER_TYPE orderType)
        {
            mDtViewDate = dateTimePickerOrderDate.Value;
            labelOrderShopDataViewDate.Text = mDtViewDate.ToString("yyyy년 MM월 dd일");
            if (m_listOrder != null)
            {
                m_listOrder.Clear();
            }

            IList<Order> iL = null;

            Hashtable ht = new Hashtable();
            ht.Add("ORDER_DATE1", mDtViewDate.ToString("yyyy-MM-dd HH:mm:ss"));
            ht.Add("ORDER_DATE2", mDtViewDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));

            switch (orderType)
            {
                // ALL adds no type key, so the query receives only the date range.
                case ORDER_TYPE.ALL:
                    break;

                case ORDER_TYPE.SHOP:
                    ht.Add("ORDER_TYPE", "S");
                    ht.Add("TOGO_FILTER", true);
                    break;

                case ORDER_TYPE.DELIVERY:
                    ht.Add("ORDER_TYPE", "D");
                    ht.Add("TOGO_FILTER", true);
                    break;

                case ORDER_TYPE.TOGO:
                    // Takeout filters on the sub type alone, so takeout orders of any order type
                    // are included.
                    ht.Add("ORDER_TYPE_SUB", "T");
                    break;

                case ORDER_TYPE.KIOSK:
                    ht.Add("ORDER_TYPE", "K");
                    ht.Add("TOGO_FILTER", true);
                    break;
            }
            
            int nCnt = 0;

            IList<Hashtable> ilTemp = mDao.SelectData("OrderDeliveryStatus.SelectOrderTotalCount", ht);
            // As in the delivery view, each summary query is expected to return at least one row
            // with a CNT column.
            Hashtable htTemp = ilTemp[0];
            if ((htTemp != null) && (htTemp.ContainsKey("CNT")) && (htTemp["CNT"] != null))
            {
                string sCnt = htTemp["CNT"].ToString();
                nCnt = int.Parse(sCnt);
            }
            labelOrderTotalCount.Text = string.Format("유효주문 : {0}", nCnt.ToString("#,##0"));

            // The previous result objects are emptied before the variables point at the next
            // query's result.
            ilTemp.Clear();
            htTemp.Clear();
            nCnt = 0;
            ilTemp = mDao.SelectData("OrderDeliveryStatus.SelectOrderTotalFinCount", ht);
            htTemp = ilTemp[0];
            if ((htTemp != null) && (htTemp.ContainsKey("CNT")) && (htTemp["CNT"] != null))
            {
                string sCnt = htTemp["CNT"].ToString();
                nCnt = int.Parse(sCnt);
            }

            labelOrderPaidedCount.Text = string.Format("주문완료 : {0}", nCnt.ToString("#,##0"));

            ilTemp.Clear();
            htTemp.Clear();
            nCnt = 0;
            ilTemp = mDao.SelectData("OrderDeliveryStatus.SelectOrderTotalPaid", ht);
            htTemp = ilTemp[0];
            if ((htTemp != null) && (htTemp.ContainsKey("CNT")) && (htTemp["CNT"] != null))
            {
                string sCnt = htTemp["CNT"].ToString();
                nCnt = int.Parse(sCnt);
            }

            labelOrderTotalPaid.Text = string.Format("결제금액 : {0}", nCnt.ToString("#,##0"));

            // Uses the same DAO list method as the delivery view, with the type keys built above.
            iL = mDao.GetOrderDeliveryStatusByStatus(ht);
            m_listOrder = (iL as List<Order>);

            // m_listOrder is assigned before SetOrderShopPI runs, because SetOrderShopPI reads its
            // count from m_listOrder.
            SetOrderShopPI(iL);
            ShowOrderShopPerPage(iL);
        }

        /// <summary>
        /// Creates or updates the shop page tracker with ten rows per page. A null list leaves the
        /// tracker unchanged. The count comes from m_listOrder, so callers assign the same list to
        /// m_listOrder first.
        /// </summary>
        private void SetOrderShopPI(IList<Order> lData)
        {
            if (lData != null)
            {
                if (mOrderShopPI == null)
                {
                    mOrderShopPI = new PageInfo(m_listOrder.Count, 10);
                }
                else
                {
                    mOrderShopPI.mItemCnt = m_listOrder.Count;
                }

                if (mOrderShopPI.mCurPage == 0)
                {
                    mOrderShopPI.mCurPage = 1;
                }
            }
        }

        /// <summary>
        /// Renders one page of the shop list. bSearchApprovalNo records whether the rows come from
        /// an approval search.
        /// </summary>
        private void ShowOrderShopPerPage(IList<Order> listOrders, bool bSearchApprovalNo = false)
        {
            if (mOrderShopPI == null)
                return;
            listViewOrderShop.Items.Clear();

            // An empty or null list clears the rows and returns before m_bSearchApprovalNo is
            // updated, so the previous mode flag stays.
            if (listOrders == null || listOrders.Count < 1)
            {
                return;
            }

            Color color = Color.FromArgb(247, 247, 247);

            int nStart = (mOrderShopPI.mCurPage - 1) * mOrderShopPI.mItemPerPage;
            int nEnd = (mOrderShopPI.mCurPage * mOrderShopPI.mItemPerPage >= mOrderShopPI.mItemCnt) 
                        ? (mOrderShopPI.mItemCnt) 
                        : (mOrderShopPI.mCurPage * mOrderShopPI.mItemPerPage);

            int nCount = 0;
            for (int i = nStart; i < nEnd; ++i)
            {
                Order item = listOrders[i];

                DeliveryAppOrderPaper.OrderTypeSub orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(item.ORDER_TYPE_SUB);

                nCount = i + 1;

                string sOrderType = string.Empty;

                // The pickup sub type is labelled before the order type is checked, so a delivery
                // order with that sub type shows as takeout.
                if (orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.Pick)
                {
                    sOrderType = "포장";
                }
                else
                {
                    if (item.ORDER_TYPE == "D")
                    {
                        sOrderType = "배달";
                    }
                    else if (item.ORDER_TYPE == "S")
                    {
                        sOrderType = "매장";
                    }
                    else if (item.ORDER_TYPE == "K")
                    {
                        sOrderType = "KIOSK";
                    }
                    else
                    {
                        sOrderType = "알 수 없음";
                    }
                }

                // The image position is stored on the row. drawSubItemShop paints it in column 0
                // instead of the type text.
                int orderImageIndex = getOrderIcon(item); 

                // 주문구분
                ListViewItem Item = new ListViewItem(sOrderType);
                Item.ImageIndex = orderImageIndex;
                                
                // 주문번호
                Item.SubItems.Add(item.ORDER_NO.Substring(4) + "\r\n" + item.ORDER_DATE.ToString("HH:mm:ss"));
                // 주문자
                if (item.ORDER_TYPE == "D")
                {
                    Item.SubItems.Add(StringUtil.toPhoneNumFormat(item.CUSTOMER_TEL_NUM.TrimEnd()));
                }
                else if (item.ORDER_TYPE == "S")
                {
                    // Shop orders show floor and table trimmed together: a blank floor with table
                    // 5 formats as " 5" and displays as 5.
                    Item.SubItems.Add(string.Format("{0} {1}", item.FLOOR_NAME, item.TABLE_NAME).Trim());
                }
                else
                {
                    Item.SubItems.Add(item.CUSTOMER_TEL_NUM.TrimEnd());
                }
  
               
                // 금액                
                Item.SubItems.Add(item.PAYMENT.ToString("#,##0") + "원");
                
                // 결제
                string paymentMethod = string.Empty;
                string paymentStatus = getDisplayPaymentStatus(item);
                // Shop orders show a payment method only once finished (F). An unfinished,
                // uncancelled order with sub method SP runs a DAO check per row and shows
                // split-in-progress when a split is open.
                if (item.ORDER_TYPE == "S")
                {
                    if( item.ORDER_STATUS == "F")
                    {
                        if (item.PAYMENT_METHOD == "C") { paymentMethod = "카드"; }
                        else if (item.PAYMENT_METHOD == "S") { paymentMethod = "현금"; }
                        else if (item.PAYMENT_METHOD == "P") { paymentMethod = "선결제"; }
                        else if (item.PAYMENT_METHOD == "F") { paymentMethod = "간편결제"; }
                        else if (item.PAYMENT_METHOD == "N") { paymentMethod = "미수"; }
                        else if (item.PAYMENT_METHOD == "M") { paymentMethod = "복합"; }
                    }
                    else if (item.ORDER_STATUS != "C" && item.PAYMENT_SUB_METHOD == "SP")
                    {
                        bool bSplit = CPaymentMgr.IsPaymentSplit(this.mDao, item.ORDER_NO);
                        if( bSplit == true)
                        {
                            paymentMethod = "분할진행중";
                        }                        
                    }
                }
                else
                {
                    // Non-shop orders always show the method. An unrecognised code leaves only the
                    // completion state on the second line.
                    if (item.PAYMENT_METHOD == "C") { paymentMethod = "카드"; }
                    else if (item.PAYMENT_METHOD == "S") { paymentMethod = "현금"; }
                    else if (item.PAYMENT_METHOD == "P") { paymentMethod = "선결제"; }
                    else if (item.PAYMENT_METHOD == "F") { paymentMethod = "간편결제"; }
                    else if (item.PAYMENT_METHOD == "N") { paymentMethod = "미수"; }
                    else if (item.PAYMENT_METHOD == "M") { paymentMethod = "복합"; }
                }
                Item.SubItems.Add(paymentMethod + (String.IsNullOrEmpty(paymentMethod)? "" : "\r\n") + paymentStatus);

                // 주문상태
                string Order_Gubun = string.Empty;
                // The status label depends on order status, takeout sub type, package flag and
                // order type. Takeout sub type T and package flag P take priority within each
                // status.
                switch (item.ORDER_STATUS)
                {
                    case "S":
                        if (!string.IsNullOrEmpty(item.ORDER_TYPE_SUB) && string.Compare("T", item.ORDER_TYPE_SUB) == 0)
                        {
                            if (item.ORDER_PACKAGE_FLAG == "P")
                            {
                                Order_Gubun = "포장(결제)";
                            }
                            else
                            {
                                Order_Gubun = item.ORDER_TYPE == "D" ? "포장(픽업)" : "포장";
                            }
                        }
                        else
                        {
                            Order_Gubun = item.ORDER_TYPE == "D" ? "배달대기" : "주문";   
                        }
                            
                        break;
                    case "D":
                        if (!string.IsNullOrEmpty(item.ORDER_TYPE_SUB) && string.Compare("T", item.ORDER_TYPE_SUB) == 0)
                        {
                            if (item.ORDER_PACKAGE_FLAG == "P")
                            {
                                Order_Gubun = "포장(결제)대기";
                            }
                            else
                            {
                                Order_Gubun = item.ORDER_TYPE == "D" ? "포장(픽업)" : "포장";
                            }
                        }
                        else
                        {
                            Order_Gubun = item.ORDER_TYPE == "D" ? "배달중" : "결제대기중";   
                        }
                        break;
                    case "F":
                        // For F, takeout orders first get a pickup prefix, and then a suffix is
                        // added. Package takeout paid by split becomes 포장(결제) followed by 분할결제완료,
                        // and a plain shop order becomes 완료.
                        if (!string.IsNullOrEmpty(item.ORDER_TYPE_SUB) && string.Compare("T", item.ORDER_TYPE_SUB) == 0)
                        {
                            if (item.ORDER_PACKAGE_FLAG == "P")
                            {
                                Order_Gubun = "포장(결제)";
                            }
                            else
                            {
                                Order_Gubun = "포장";
                            }
                        }  

                        if (item.PAYMENT_SUB_METHOD == "SP")
                        {
                            Order_Gubun += "분할결제완료";
                        }
                        else
                        {
                            Order_Gubun += "완료";
                        }
                        break;
                    case "C":
                        Order_Gubun = "주문취소";
                        break;
                }
                Item.SubItems.Add(Order_Gubun);

                Item.Tag = item;
                listViewOrderShop.Items.Add(Item);

                if (i % 2 == 1)
                {
                    Item.BackColor = color;
                    Item.UseItemStyleForSubItems = true;
                }
            }

            // Only reached when at least one row was considered, so ViewShopDetail's refresh
            // choice follows the last non-empty render.
            m_bSearchApprovalNo = bSearchApprovalNo;
        }        

        /// <summary>
        /// Opens the dialog matching the selected order's type, reloads that order, and refreshes
        /// the view. Any exception is written to the console and otherwise ignored.
        /// </summary>
        private void ViewShopDetail()
        {
            try
            {
                if (listViewOrderShop.SelectedItems.Count < 1)
                    return;

                int nIndex = listViewOrderShop.SelectedItems[0].Index;
                Order orderItem = (Order)listViewOrderShop.Items[nIndex].Tag;
                if (orderItem == null) return;

                DeliveryMan dlvMan = null;
                if (!string.IsNullOrEmpty(orderItem.DELIVERY_MAN))
                {
                    dlvMan = mLstDeliveryMan.Find(T => T.EMPLOYEE_NO == orderItem.DELIVERY_MAN);
                }

                string deliveryMan = string.Empty;
                if (dlvMan != null)
                {
                    deliveryMan = dlvMan.EMPLOYEE_NAME;
                }

                // Type comparisons ignore case. For D, operation setting 0 opens the delivery
                // detail, 1 opens the receipt preview, and any other value opens nothing.
                if (string.Compare(orderItem.ORDER_TYPE, "D", true) == 0)
                {
                    if (Settings.Data.operation_management.home_order_dbclk_action == 0)
                    {
                        // 더블클릭시 배달상세
                        FormOrderDeliveryDetail frm = new FormOrderDeliveryDetail(orderItem.ORDER_NO, string.Empty);

                        frm.ShowDialog();
                    }
                    else if (Settings.Data.operation_management.home_order_dbclk_action == 1)
                    {
                        //▒ 더블클릭시 주문전표 미리보기창
                        FormShowReceipt frm = new FormShowReceipt(orderItem);

                        frm.ShowDialog();
                    }
                }
                else if (string.Compare(orderItem.ORDER_TYPE, "S", true) == 0)
                {
                    //▒ 매장전용 주문 및 결제 팝업
                    FormOrderShopDetail Frm = new FormOrderShopDetail(orderItem);
                    Frm.ShowDialog();
                }
                else if (string.Compare(orderItem.ORDER_TYPE, "K", true) == 0)
                {
                    FormShowOrderKiosk Frm = new FormShowOrderKiosk(orderItem);
                    Frm.ShowDialog();
                }

                // 주문에 대한 상태를 갱신한다.
                orderItem = mDao.SelectOrderByOrderID(orderItem.ORDER_NO);
                
                if (Visible)
                {
                    // The single-result search view redisplays only the reloaded order. Otherwise
                    // the list for the current filter is fetched again.
                    if (m_bSearchApprovalNo == true)
                    {
                        ShowSearchApprovalNoOrder2ListView(orderItem);
                    }
                    else if (m_orderType == ORDER_TYPE.DELIVERY)
                    {
                        FillOrderDeliveryList();
                    }
                    else
                    {
                        FillOrderShopList(m_orderType);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        #endregion       

        #region 필터링 주문 상태
        /// <summary>
        /// Hides all three panels and clears all five filter highlights, then shows the panels and
        /// highlight for the chosen filter and loads its list. m_orderType is stored only after the
        /// load.
        /// </summary>
        private void updateOrderType(ORDER_TYPE orderType)
        {
            panelOrderDeliveryData.Visible = false;   //▒  메인 리스트 숨김
            panelOrderShopData.Visible = false;
            panelDeliveryMan.Visible = false; //▒  배달기사 버튼 및 Delivery 선택 버튼 숨김

            m_panelSearchApprovalNum.Visible = false;
            
            {
                this.buttonFilterOrderAll.Selected = false;
                this.buttonFilterOrderShop.Selected = false;
                this.buttonFilterOrderDelivery.Selected = false;
                this.buttonFilterOrderTogo.Selected = false;
                this.buttonFilterOrderKiosk.Selected = false;
            }

            // ALL lists every order of the day in the shared list.
            if (orderType == ORDER_TYPE.ALL)
            {
                panelOrderShopData.Visible = true;
                m_panelSearchApprovalNum.Visible = true;
                buttonFilterOrderAll.Selected = true;
                FillOrderShopList(ORDER_TYPE.ALL);
            }
            else if (orderType == ORDER_TYPE.SHOP)
            {
                panelOrderShopData.Visible = true;
                m_panelSearchApprovalNum.Visible = true;
                buttonFilterOrderShop.Selected = true;
                FillOrderShopList(ORDER_TYPE.SHOP);
                
            }
            else if (orderType == ORDER_TYPE.DELIVERY)
            {
                // DELIVERY shows the rider panel instead of the approval search, because the two
                // occupy the same spot.
                panelOrderDeliveryData.Visible = true;     //▒  메인 리스트 출력 (배달 전용)
                panelDeliveryMan.Visible = true;   //▒  배달기사 버튼 및 Delivery 선택 버튼 출력
                buttonFilterOrderDelivery.Selected = true;

                // The rider selection is dropped, but the status radios keep their last state.
                InitimgBtnDeliveryMan();

                sDeliveryManID = String.Empty;
                FillOrderDeliveryList();
            }
            else if (orderType == ORDER_TYPE.TOGO)
            {
                panelOrderShopData.Visible = true;
                m_panelSearchApprovalNum.Visible = true;
                buttonFilterOrderTogo.Selected = true;
                FillOrderShopList(ORDER_TYPE.TOGO);
            }
            else if (orderType == ORDER_TYPE.KIOSK)
            {
                panelOrderShopData.Visible = true;
                m_panelSearchApprovalNum.Visible = true;
                buttonFilterOrderKiosk.Selected = true;
                FillOrderShopList(ORDER_TYPE.KIOSK);
            }

            m_orderType = orderType;
        }
        #endregion

        /// <summary>
        /// The guard skips paging before any data exists (current page 0). Otherwise the page is
        /// re-rendered from m_listOrder.
        /// </summary>
        private void imageButtonOrderShopPagegUp_Click(object sender, EventArgs e)
        {
            if (mOrderShopPI == null || mOrderShopPI.mCurPage == 0)
                return;

            mOrderShopPI.PagePrev();
            ShowOrderShopPerPage(m_listOrder);
        }

        private void imageButtonOrderShopPagegDown_Click(object sender, EventArgs e)
        {
            if (mOrderShopPI == null || mOrderShopPI.mCurPage==0)
                return;

            mOrderShopPI.PageNext();
            ShowOrderShopPerPage(m_listOrder);
        }

        private void listViewOrderShop_DoubleClick(object sender, EventArgs e)
        {
            ViewShopDetail();
        }

        private void listViewOrderShop_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ViewShopDetail();
            }
        }

        #region 승인 번호 검색 부분 - 소스 추가

        /// <summary>
        /// 승인번호 검색 버튼
        /// </summary>
        private void m_imgBtnSearchApprovalNum_Click(object sender, EventArgs e)
        {
            // An empty approval number is rejected with a message before any query runs.
            if (this.m_imtbApprovalNum.Text == "")
            {
                //승인번호를 입력해 주세요.
                MsgBox.Inform("승인 번호를 입력해 주세요.",false);
                return;
            }

            string strOrderID = this.mDao.SelectOrderIDByApprovalNo(
                this.m_imtbApprovalNum.Text);
            // The DAO's empty string means no order matched, and the current list stays as it is.
            if (strOrderID == "")
            {
                //검색 된 결과가 없습니다.
                MsgBox.Inform("검색 결과가 없습니다.",false);
                return;
            }

            Order order = mDao.SelectOrderByOrderID(strOrderID);
            ShowSearchApprovalNoOrder2ListView(order);
        }        

        /// <summary>
        /// Replaces the shop list with just this order and marks the view as search mode. A null
        /// order leaves everything unchanged.
        /// </summary>
        private void ShowSearchApprovalNoOrder2ListView(Order order)
        {
            if (order == null)
                return;

            if (m_listOrder != null)
            {
                m_listOrder.Clear();
            }

            List<Order> listOrder = new List<Order>();
            listOrder.Add(order);

            // m_listOrder must point at the one-item list before SetOrderShopPI reads its count,
            // which here is 1.
            this.m_listOrder = listOrder;

            SetOrderShopPI(listOrder);
            ShowOrderShopPerPage(listOrder, true);
        }
        #endregion

        /// <summary>
        /// 주문 결제 완료 여부 반환
        /// </summary>
        private string getDisplayPaymentStatus(Order order)
        {
            try
            {
                // The state is 완료 for method P, a zero AMOUNT, or PAYMENT equal to PAID plus
                // UNPAID. Otherwise it is 결제중 when something is paid and 결제전 when nothing is. For
                // example, 20000 with 5000 paid and 0 unpaid gives 결제중, and 15000 paid plus 5000
                // unpaid gives 완료.
                return String.Compare("P", order.PAYMENT_METHOD) == 0 || order.AMOUNT == 0 || (order.PAYMENT == (order.PAID + order.UNPAID)) ? "완료" : order.PAID > 0 ? "결제중" : "결제전";
            }
            catch (Exception ) { }

            // Any exception, such as a null order, yields an empty status text.
            return String.Empty;
        }

        #region 홈, 필터 버튼, 기타 이벤트

        delegate void onClickHomeDelegate();

        /// <summary>
        /// An entry point other code can call from any thread. It marshals onto the UI thread and
        /// then runs the Home handler. Exceptions are swallowed.
        /// </summary>
        public void onClickHome()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new onClickHomeDelegate(onClickHome));
                    return;
                }

                imgBtnHome_Click(null, null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 필터 변경 시 페이지 위치 초기화
        /// </summary>
        private void resetPageInfo()
        {
            if (mDeliveryManPI != null)
                mDeliveryManPI.mCurPage = mDeliveryManPI.mItemCnt > 0 ? 1 : 0;

            if (mOrderDeliveryPI != null)
                mOrderDeliveryPI.mCurPage = mOrderDeliveryPI.mItemCnt > 0 ? 1 : 0;

            if (mOrderShopPI != null)
                mOrderShopPI.mCurPage = mOrderShopPI.mItemCnt > 0 ? 1 : 0;
        }

        private void buttonFilterOrderAll_Click(object sender, EventArgs e)
        {
            // Clicking the filter that is already active does nothing and runs no query.
            if (buttonFilterOrderAll.Selected)
                return;

            // The pages are reset before updateOrderType loads, so the new list renders from page
            // 1.
            resetPageInfo();
            updateOrderType(ORDER_TYPE.ALL);
        }

        private void buttonFilterOrderShop_Click(object sender, EventArgs e)
        {
            if (buttonFilterOrderShop.Selected)
                return;

            resetPageInfo();
            updateOrderType(ORDER_TYPE.SHOP);
        }

        private void buttonFilterOrderDelivery_Click(object sender, EventArgs e)
        {
            if (buttonFilterOrderDelivery.Selected)
                return;

            resetPageInfo();
            updateOrderType(ORDER_TYPE.DELIVERY);
        }

        private void buttonFilterOrderTogo_Click(object sender, EventArgs e)
        {
            if (buttonFilterOrderTogo.Selected)
                return;

            resetPageInfo();
            updateOrderType(ORDER_TYPE.TOGO);
        }

        private void buttonFilterOrderKiosk_Click(object sender, EventArgs e)
        {
            if (buttonFilterOrderKiosk.Selected)
                return;

            resetPageInfo();
            updateOrderType(ORDER_TYPE.KIOSK);
        }

        private void buttonExportToExcel_Click(object sender, EventArgs e)
        {
            FormOrderExportToExcel frm = new FormOrderExportToExcel();
            frm.ShowDialog();
        }

        private void dateTimePickerOrderDate_ValueChanged(object sender, EventArgs e)
        {
            // A rejected date shows a message with the picked value. mDtViewDate and the list keep
            // the previous day while the picker displays the rejected date.
            if (DateTime.Compare(dateTimePickerOrderDate.Value, MIN_DATE) <= 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform(this,
                    string.Format("날짜를 확인해 주세요.\n{0} 이후 날짜로 선택해주세요!",
                        dateTimePickerOrderDate.Value.ToString("yyyy-MM-dd")));
                return;
            }

            mDtViewDate = dateTimePickerOrderDate.Value;
            UpdateDateLabel(mDtViewDate);
            // Re-runs the current filter for the new day, including its summary queries.
            updateOrderType(m_orderType);
        }

        private void m_ctrlCancelPaymentOnAnotherDevice_Click(object sender, EventArgs e)
        {
            FormCancelAnotherDeviceCardPayment frm = new FormCancelAnotherDeviceCardPayment();
            // Passing this form as owner keeps the cancel dialog modal over this screen.
            frm.ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// Frees the components container, which owns imageListOrder and imageListOrderShop, then
        /// lets the base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. panelOrderDeliveryData and panelOrderShopData share one position, and
        /// so do the rider panel and the approval search panel. The shop list is owner-drawn over
        /// imageListOrder's 30 by 52 images. The delivery list's first and duration columns have
        /// width 0. The rider buttons are named imgBtnDelMan1 to imgBtnDelMan10.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrderDeliveryStatus));
            this.panelHeaderbar = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBoxBgTable = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelListHeader = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panelListFooter = new System.Windows.Forms.Panel();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.imgBtnOrderDeliveryPgDn = new ImageButton();
            this.imgBtnOrderDeliveryPgUp = new ImageButton();
            this.listViewOrderDelivery = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.chOrderNo = new System.Windows.Forms.ColumnHeader();
            this.chOrder = new System.Windows.Forms.ColumnHeader();
            this.chdeliveryAddr = new System.Windows.Forms.ColumnHeader();
            this.chPayment = new System.Windows.Forms.ColumnHeader();
            this.chStarHour = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.panelListTitle = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelListStatus = new System.Windows.Forms.Panel();
            this.lblWait = new System.Windows.Forms.Label();
            this.lblDeliveryMan = new System.Windows.Forms.Label();
            this.lblIng = new System.Windows.Forms.Label();
            this.lblFin = new System.Windows.Forms.Label();
            this.lblViewDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBoxLine1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLine2 = new System.Windows.Forms.PictureBox();
            this.panelDeliveryMan = new System.Windows.Forms.Panel();
            this.imgBtnDelMan1 = new ImageButton();
            this.imgBtnDelMan2 = new ImageButton();
            this.imgBtnDelMan3 = new ImageButton();
            this.imgBtnDeliveryManPgDn = new ImageButton();
            this.imgBtnDelMan4 = new ImageButton();
            this.imgBtnDeliveryManPgUp = new ImageButton();
            this.imgBtnDelMan5 = new ImageButton();
            this.imgBtnDelMan10 = new ImageButton();
            this.imgBtnDelMan6 = new ImageButton();
            this.imageRadioBtnFin = new GUI_Windows.UIControl.ImageRadioButton();
            this.imgBtnDelMan9 = new ImageButton();
            this.imageRadioBtnIng = new GUI_Windows.UIControl.ImageRadioButton();
            this.imgBtnDelMan7 = new ImageButton();
            this.imageRadioBtnAll = new GUI_Windows.UIControl.ImageRadioButton();
            this.imgBtnDelMan8 = new ImageButton();
            this.labelType = new System.Windows.Forms.Label();
            this.pictureBoxLine3 = new System.Windows.Forms.PictureBox();
            this.panelOrderDeliveryData = new System.Windows.Forms.Panel();
            this.buttonExportToExcel = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelOrderShopData = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelShopOrderDataTitle = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelShopOrderDataStatus = new System.Windows.Forms.Panel();
            this.labelOrderTotalCount = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.labelOrderTotalPaid = new System.Windows.Forms.Label();
            this.labelOrderPaidedCount = new System.Windows.Forms.Label();
            this.labelOrderShopDataViewDate = new System.Windows.Forms.Label();
            this.panelShopOrderDataScroll = new System.Windows.Forms.Panel();
            this.imageButtonOrderShopPagegDown = new ImageButton();
            this.imageButtonOrderShopPagegUp = new ImageButton();
            this.panelShopOrderDataFooter = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panelShopOrderDataHeader = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.listViewOrderShop = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imageListOrder = new System.Windows.Forms.ImageList(this.components);
            this.imageListOrderShop = new System.Windows.Forms.ImageList(this.components);
            this.labelDeliveryStat = new System.Windows.Forms.Label();
            this.m_panelSearchApprovalNum = new System.Windows.Forms.Panel();
            this.m_ctrlCancelPaymentOnAnotherDevice = new TRControls.TRColorButton();
            this.label5 = new System.Windows.Forms.Label();
            this.m_imtbApprovalNum = new QUADARIO.CydeNia.App.GUIControl.InputMoneyTextBox();
            this.m_imgBtnSearchApprovalNum = new TRControls.TRNinePatchImageButtonWithImage();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonFilterOrderAll = new TRControls.TRColorButton();
            this.buttonFilterOrderShop = new TRControls.TRColorButton();
            this.buttonFilterOrderDelivery = new TRControls.TRColorButton();
            this.buttonFilterOrderTogo = new TRControls.TRColorButton();
            this.buttonFilterOrderKiosk = new TRControls.TRColorButton();
            this.dateTimePickerOrderDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBgTable)).BeginInit();
            this.panelListHeader.SuspendLayout();
            this.panelScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnOrderDeliveryPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnOrderDeliveryPgUp)).BeginInit();
            this.panelListTitle.SuspendLayout();
            this.panelListStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine2)).BeginInit();
            this.panelDeliveryMan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnFin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnIng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine3)).BeginInit();
            this.panelOrderDeliveryData.SuspendLayout();
            this.panelOrderShopData.SuspendLayout();
            this.panelShopOrderDataTitle.SuspendLayout();
            this.panelShopOrderDataStatus.SuspendLayout();
            this.panelShopOrderDataScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonOrderShopPagegDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonOrderShopPagegUp)).BeginInit();
            this.panelShopOrderDataFooter.SuspendLayout();
            this.panelShopOrderDataHeader.SuspendLayout();
            this.m_panelSearchApprovalNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imgBtnSearchApprovalNum)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeaderbar
            // 
            this.panelHeaderbar.Location = new System.Drawing.Point(1, 0);
            this.panelHeaderbar.Name = "panelHeaderbar";
            this.panelHeaderbar.Size = new System.Drawing.Size(1024, 5);
            this.panelHeaderbar.TabIndex = 41;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(1, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 665);
            this.panel3.TabIndex = 211;
            // 
            // pictureBoxBgTable
            // 
            this.pictureBoxBgTable.Location = new System.Drawing.Point(0, 133);
            this.pictureBoxBgTable.Name = "pictureBoxBgTable";
            this.pictureBoxBgTable.Size = new System.Drawing.Size(284, 254);
            this.pictureBoxBgTable.TabIndex = 191;
            this.pictureBoxBgTable.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(5, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 19);
            this.label3.TabIndex = 174;
            this.label3.Text = "배달원 배달 현황";
            // 
            // panelListHeader
            // 
            this.panelListHeader.Controls.Add(this.label8);
            this.panelListHeader.Controls.Add(this.label18);
            this.panelListHeader.Controls.Add(this.label19);
            this.panelListHeader.Controls.Add(this.label4);
            this.panelListHeader.Controls.Add(this.label21);
            this.panelListHeader.Controls.Add(this.label22);
            this.panelListHeader.Location = new System.Drawing.Point(2, 71);
            this.panelListHeader.Name = "panelListHeader";
            this.panelListHeader.Size = new System.Drawing.Size(694, 42);
            this.panelListHeader.TabIndex = 188;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(447, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 19);
            this.label8.TabIndex = 1;
            this.label8.Text = "결제";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(576, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 19);
            this.label18.TabIndex = 0;
            this.label18.Text = "상태";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(126, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 19);
            this.label19.TabIndex = 0;
            this.label19.Text = "주문자";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(11, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "주문번호";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(511, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 19);
            this.label21.TabIndex = 0;
            this.label21.Text = "금액";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(297, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 19);
            this.label22.TabIndex = 0;
            this.label22.Text = "배달지";
            // 
            // panelListFooter
            // 
            this.panelListFooter.Location = new System.Drawing.Point(1, 639);
            this.panelListFooter.Name = "panelListFooter";
            this.panelListFooter.Size = new System.Drawing.Size(695, 26);
            this.panelListFooter.TabIndex = 189;
            // 
            // panelScroll
            // 
            this.panelScroll.Controls.Add(this.imgBtnOrderDeliveryPgDn);
            this.panelScroll.Controls.Add(this.imgBtnOrderDeliveryPgUp);
            this.panelScroll.Location = new System.Drawing.Point(627, 113);
            this.panelScroll.Name = "panelScroll";
            this.panelScroll.Size = new System.Drawing.Size(69, 526);
            this.panelScroll.TabIndex = 187;
            // 
            // imgBtnOrderDeliveryPgDn
            // 
            this.imgBtnOrderDeliveryPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnOrderDeliveryPgDn.DownImage = null;
            this.imgBtnOrderDeliveryPgDn.HoverImage = null;
            this.imgBtnOrderDeliveryPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnOrderDeliveryPgDn.Location = new System.Drawing.Point(0, 232);
            this.imgBtnOrderDeliveryPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnOrderDeliveryPgDn.Name = "imgBtnOrderDeliveryPgDn";
            this.imgBtnOrderDeliveryPgDn.NormalImage = null;
            this.imgBtnOrderDeliveryPgDn.Size = new System.Drawing.Size(69, 81);
            this.imgBtnOrderDeliveryPgDn.TabIndex = 136;
            this.imgBtnOrderDeliveryPgDn.TabStop = false;
            this.imgBtnOrderDeliveryPgDn.Click += new System.EventHandler(this.imgBtnOrderDeliveryPgDn_Click);
            // 
            // imgBtnOrderDeliveryPgUp
            // 
            this.imgBtnOrderDeliveryPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnOrderDeliveryPgUp.DownImage = null;
            this.imgBtnOrderDeliveryPgUp.HoverImage = null;
            this.imgBtnOrderDeliveryPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnOrderDeliveryPgUp.Location = new System.Drawing.Point(0, 145);
            this.imgBtnOrderDeliveryPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnOrderDeliveryPgUp.Name = "imgBtnOrderDeliveryPgUp";
            this.imgBtnOrderDeliveryPgUp.NormalImage = null;
            this.imgBtnOrderDeliveryPgUp.Size = new System.Drawing.Size(69, 81);
            this.imgBtnOrderDeliveryPgUp.TabIndex = 135;
            this.imgBtnOrderDeliveryPgUp.TabStop = false;
            this.imgBtnOrderDeliveryPgUp.Click += new System.EventHandler(this.imgBtnOrderDeliveryPgUp_Click);
            // 
            // listViewOrderDelivery
            // 
            this.listViewOrderDelivery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOrderDelivery.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.chOrderNo,
            this.chOrder,
            this.chdeliveryAddr,
            this.chPayment,
            this.chStarHour,
            this.chStatus,
            this.chTime});
            this.listViewOrderDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewOrderDelivery.FullRowSelect = true;
            this.listViewOrderDelivery.GridLines = true;
            this.listViewOrderDelivery.HideSelection = false;
            this.listViewOrderDelivery.Location = new System.Drawing.Point(1, 89);
            this.listViewOrderDelivery.MultiSelect = false;
            this.listViewOrderDelivery.Name = "listViewOrderDelivery";
            this.listViewOrderDelivery.Scrollable = false;
            this.listViewOrderDelivery.Size = new System.Drawing.Size(639, 551);
            this.listViewOrderDelivery.TabIndex = 190;
            this.listViewOrderDelivery.UseCompatibleStateImageBehavior = false;
            this.listViewOrderDelivery.View = System.Windows.Forms.View.Details;
            this.listViewOrderDelivery.DoubleClick += new System.EventHandler(this.listViewOrderDelivery_DoubleClick);
            this.listViewOrderDelivery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOrderDelivery_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 0;
            // 
            // chOrderNo
            // 
            this.chOrderNo.Text = "주문번호";
            this.chOrderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chOrderNo.Width = 95;
            // 
            // chOrder
            // 
            this.chOrder.Text = "주문자";
            this.chOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chOrder.Width = 120;
            // 
            // chdeliveryAddr
            // 
            this.chdeliveryAddr.Text = "배달지";
            this.chdeliveryAddr.Width = 220;
            // 
            // chPayment
            // 
            this.chPayment.Text = "결제";
            this.chPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chStarHour
            // 
            this.chStarHour.Text = "출발일시";
            this.chStarHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chStarHour.Width = 65;
            // 
            // chStatus
            // 
            this.chStatus.Text = "상태";
            this.chStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chStatus.Width = 65;
            // 
            // chTime
            // 
            this.chTime.Text = "소요시간";
            this.chTime.Width = 0;
            // 
            // panelListTitle
            // 
            this.panelListTitle.Controls.Add(this.panel2);
            this.panelListTitle.Controls.Add(this.panel1);
            this.panelListTitle.Controls.Add(this.panelListStatus);
            this.panelListTitle.Controls.Add(this.lblViewDate);
            this.panelListTitle.Location = new System.Drawing.Point(2, 2);
            this.panelListTitle.Name = "panelListTitle";
            this.panelListTitle.Size = new System.Drawing.Size(694, 70);
            this.panelListTitle.TabIndex = 186;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(487, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 40);
            this.panel2.TabIndex = 138;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(230, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 40);
            this.panel1.TabIndex = 137;
            // 
            // panelListStatus
            // 
            this.panelListStatus.Controls.Add(this.lblWait);
            this.panelListStatus.Controls.Add(this.lblDeliveryMan);
            this.panelListStatus.Controls.Add(this.lblIng);
            this.panelListStatus.Controls.Add(this.lblFin);
            this.panelListStatus.Location = new System.Drawing.Point(0, 29);
            this.panelListStatus.Name = "panelListStatus";
            this.panelListStatus.Size = new System.Drawing.Size(694, 40);
            this.panelListStatus.TabIndex = 187;
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblWait.ForeColor = System.Drawing.Color.White;
            this.lblWait.Location = new System.Drawing.Point(70, 13);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(98, 19);
            this.lblWait.TabIndex = 36;
            this.lblWait.Text = "배달대기 : XX";
            // 
            // lblDeliveryMan
            // 
            this.lblDeliveryMan.AutoSize = true;
            this.lblDeliveryMan.Font = new System.Drawing.Font("NanumBarunGothic", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDeliveryMan.ForeColor = System.Drawing.Color.White;
            this.lblDeliveryMan.Location = new System.Drawing.Point(20, 11);
            this.lblDeliveryMan.Name = "lblDeliveryMan";
            this.lblDeliveryMan.Size = new System.Drawing.Size(188, 19);
            this.lblDeliveryMan.TabIndex = 35;
            this.lblDeliveryMan.Text = "배달원 XXX-XXXX-XXXX";
            this.lblDeliveryMan.Visible = false;
            // 
            // lblIng
            // 
            this.lblIng.AutoSize = true;
            this.lblIng.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblIng.ForeColor = System.Drawing.Color.White;
            this.lblIng.Location = new System.Drawing.Point(553, 13);
            this.lblIng.Name = "lblIng";
            this.lblIng.Size = new System.Drawing.Size(84, 19);
            this.lblIng.TabIndex = 34;
            this.lblIng.Text = "배달중 : XX";
            // 
            // lblFin
            // 
            this.lblFin.AutoSize = true;
            this.lblFin.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFin.ForeColor = System.Drawing.Color.White;
            this.lblFin.Location = new System.Drawing.Point(313, 13);
            this.lblFin.Name = "lblFin";
            this.lblFin.Size = new System.Drawing.Size(98, 19);
            this.lblFin.TabIndex = 33;
            this.lblFin.Text = "배달완료 : XX";
            // 
            // lblViewDate
            // 
            this.lblViewDate.AutoSize = true;
            this.lblViewDate.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblViewDate.ForeColor = System.Drawing.Color.White;
            this.lblViewDate.Location = new System.Drawing.Point(284, 6);
            this.lblViewDate.Name = "lblViewDate";
            this.lblViewDate.Size = new System.Drawing.Size(151, 19);
            this.lblViewDate.TabIndex = 28;
            this.lblViewDate.Text = "YYYY년 MM월 DD일";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 19);
            this.label2.TabIndex = 182;
            this.label2.Text = "주문 배달 현황";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(13, 147);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 19);
            this.label20.TabIndex = 175;
            this.label20.Text = "날짜 선택";
            // 
            // pictureBoxLine1
            // 
            this.pictureBoxLine1.Location = new System.Drawing.Point(-1, 270);
            this.pictureBoxLine1.Name = "pictureBoxLine1";
            this.pictureBoxLine1.Size = new System.Drawing.Size(311, 2);
            this.pictureBoxLine1.TabIndex = 212;
            this.pictureBoxLine1.TabStop = false;
            // 
            // pictureBoxLine2
            // 
            this.pictureBoxLine2.Location = new System.Drawing.Point(3, 99);
            this.pictureBoxLine2.Name = "pictureBoxLine2";
            this.pictureBoxLine2.Size = new System.Drawing.Size(279, 2);
            this.pictureBoxLine2.TabIndex = 213;
            this.pictureBoxLine2.TabStop = false;
            // 
            // panelDeliveryMan
            // 
            this.panelDeliveryMan.Controls.Add(this.pictureBoxLine2);
            this.panelDeliveryMan.Controls.Add(this.label3);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan1);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan2);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan3);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDeliveryManPgDn);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan4);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDeliveryManPgUp);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan5);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan10);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan6);
            this.panelDeliveryMan.Controls.Add(this.imageRadioBtnFin);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan9);
            this.panelDeliveryMan.Controls.Add(this.imageRadioBtnIng);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan7);
            this.panelDeliveryMan.Controls.Add(this.imageRadioBtnAll);
            this.panelDeliveryMan.Controls.Add(this.imgBtnDelMan8);
            this.panelDeliveryMan.Controls.Add(this.label2);
            this.panelDeliveryMan.Controls.Add(this.pictureBoxBgTable);
            this.panelDeliveryMan.Location = new System.Drawing.Point(11, 278);
            this.panelDeliveryMan.Name = "panelDeliveryMan";
            this.panelDeliveryMan.Size = new System.Drawing.Size(293, 390);
            this.panelDeliveryMan.TabIndex = 0;
            // 
            // imgBtnDelMan1
            // 
            this.imgBtnDelMan1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan1.DownImage = null;
            this.imgBtnDelMan1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan1.HoverImage = null;
            this.imgBtnDelMan1.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan1.Location = new System.Drawing.Point(2, 135);
            this.imgBtnDelMan1.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan1.Name = "imgBtnDelMan1";
            this.imgBtnDelMan1.NormalImage = null;
            this.imgBtnDelMan1.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan1.TabIndex = 194;
            this.imgBtnDelMan1.TabStop = false;
            this.imgBtnDelMan1.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan2
            // 
            this.imgBtnDelMan2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan2.DownImage = null;
            this.imgBtnDelMan2.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan2.HoverImage = null;
            this.imgBtnDelMan2.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan2.Location = new System.Drawing.Point(108, 135);
            this.imgBtnDelMan2.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan2.Name = "imgBtnDelMan2";
            this.imgBtnDelMan2.NormalImage = null;
            this.imgBtnDelMan2.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan2.TabIndex = 195;
            this.imgBtnDelMan2.TabStop = false;
            this.imgBtnDelMan2.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan3
            // 
            this.imgBtnDelMan3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan3.DownImage = null;
            this.imgBtnDelMan3.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan3.HoverImage = null;
            this.imgBtnDelMan3.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan3.Location = new System.Drawing.Point(2, 185);
            this.imgBtnDelMan3.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan3.Name = "imgBtnDelMan3";
            this.imgBtnDelMan3.NormalImage = null;
            this.imgBtnDelMan3.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan3.TabIndex = 196;
            this.imgBtnDelMan3.TabStop = false;
            this.imgBtnDelMan3.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDeliveryManPgDn
            // 
            this.imgBtnDeliveryManPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDeliveryManPgDn.DownImage = null;
            this.imgBtnDeliveryManPgDn.HoverImage = null;
            this.imgBtnDeliveryManPgDn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgDn.Location = new System.Drawing.Point(219, 264);
            this.imgBtnDeliveryManPgDn.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgDn.Name = "imgBtnDeliveryManPgDn";
            this.imgBtnDeliveryManPgDn.NormalImage = null;
            this.imgBtnDeliveryManPgDn.Size = new System.Drawing.Size(59, 81);
            this.imgBtnDeliveryManPgDn.TabIndex = 207;
            this.imgBtnDeliveryManPgDn.TabStop = false;
            this.imgBtnDeliveryManPgDn.Click += new System.EventHandler(this.imgBtnDeliveryManPgDn_Click);
            // 
            // imgBtnDelMan4
            // 
            this.imgBtnDelMan4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan4.DownImage = null;
            this.imgBtnDelMan4.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan4.HoverImage = null;
            this.imgBtnDelMan4.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan4.Location = new System.Drawing.Point(108, 185);
            this.imgBtnDelMan4.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan4.Name = "imgBtnDelMan4";
            this.imgBtnDelMan4.NormalImage = null;
            this.imgBtnDelMan4.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan4.TabIndex = 197;
            this.imgBtnDelMan4.TabStop = false;
            this.imgBtnDelMan4.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDeliveryManPgUp
            // 
            this.imgBtnDeliveryManPgUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDeliveryManPgUp.DownImage = null;
            this.imgBtnDeliveryManPgUp.HoverImage = null;
            this.imgBtnDeliveryManPgUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgUp.Location = new System.Drawing.Point(219, 174);
            this.imgBtnDeliveryManPgUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDeliveryManPgUp.Name = "imgBtnDeliveryManPgUp";
            this.imgBtnDeliveryManPgUp.NormalImage = null;
            this.imgBtnDeliveryManPgUp.Size = new System.Drawing.Size(59, 81);
            this.imgBtnDeliveryManPgUp.TabIndex = 206;
            this.imgBtnDeliveryManPgUp.TabStop = false;
            this.imgBtnDeliveryManPgUp.Click += new System.EventHandler(this.imgBtnDeliveryManPgUp_Click);
            // 
            // imgBtnDelMan5
            // 
            this.imgBtnDelMan5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan5.DownImage = null;
            this.imgBtnDelMan5.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan5.HoverImage = null;
            this.imgBtnDelMan5.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan5.Location = new System.Drawing.Point(2, 235);
            this.imgBtnDelMan5.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan5.Name = "imgBtnDelMan5";
            this.imgBtnDelMan5.NormalImage = null;
            this.imgBtnDelMan5.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan5.TabIndex = 198;
            this.imgBtnDelMan5.TabStop = false;
            this.imgBtnDelMan5.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan10
            // 
            this.imgBtnDelMan10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan10.DownImage = null;
            this.imgBtnDelMan10.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan10.HoverImage = null;
            this.imgBtnDelMan10.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan10.Location = new System.Drawing.Point(108, 335);
            this.imgBtnDelMan10.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan10.Name = "imgBtnDelMan10";
            this.imgBtnDelMan10.NormalImage = null;
            this.imgBtnDelMan10.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan10.TabIndex = 203;
            this.imgBtnDelMan10.TabStop = false;
            this.imgBtnDelMan10.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imgBtnDelMan6
            // 
            this.imgBtnDelMan6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan6.DownImage = null;
            this.imgBtnDelMan6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan6.HoverImage = null;
            this.imgBtnDelMan6.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan6.Location = new System.Drawing.Point(108, 235);
            this.imgBtnDelMan6.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan6.Name = "imgBtnDelMan6";
            this.imgBtnDelMan6.NormalImage = null;
            this.imgBtnDelMan6.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan6.TabIndex = 199;
            this.imgBtnDelMan6.TabStop = false;
            this.imgBtnDelMan6.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imageRadioBtnFin
            // 
            this.imageRadioBtnFin.CheckedImage = null;
            this.imageRadioBtnFin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageRadioBtnFin.DownImage = null;
            this.imageRadioBtnFin.HoverImage = null;
            this.imageRadioBtnFin.Location = new System.Drawing.Point(197, 26);
            this.imageRadioBtnFin.Name = "imageRadioBtnFin";
            this.imageRadioBtnFin.NormalImage = null;
            this.imageRadioBtnFin.Size = new System.Drawing.Size(93, 57);
            this.imageRadioBtnFin.TabIndex = 185;
            this.imageRadioBtnFin.TabStop = false;
            this.imageRadioBtnFin.Click += new System.EventHandler(this.imageRadioBtnFin_Click);
            // 
            // imgBtnDelMan9
            // 
            this.imgBtnDelMan9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan9.DownImage = null;
            this.imgBtnDelMan9.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan9.HoverImage = null;
            this.imgBtnDelMan9.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan9.Location = new System.Drawing.Point(2, 335);
            this.imgBtnDelMan9.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan9.Name = "imgBtnDelMan9";
            this.imgBtnDelMan9.NormalImage = null;
            this.imgBtnDelMan9.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan9.TabIndex = 202;
            this.imgBtnDelMan9.TabStop = false;
            this.imgBtnDelMan9.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imageRadioBtnIng
            // 
            this.imageRadioBtnIng.CheckedImage = null;
            this.imageRadioBtnIng.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageRadioBtnIng.DownImage = null;
            this.imageRadioBtnIng.HoverImage = null;
            this.imageRadioBtnIng.Location = new System.Drawing.Point(100, 26);
            this.imageRadioBtnIng.Name = "imageRadioBtnIng";
            this.imageRadioBtnIng.NormalImage = null;
            this.imageRadioBtnIng.Size = new System.Drawing.Size(93, 57);
            this.imageRadioBtnIng.TabIndex = 184;
            this.imageRadioBtnIng.TabStop = false;
            this.imageRadioBtnIng.Click += new System.EventHandler(this.imageRadioBtnIng_Click);
            // 
            // imgBtnDelMan7
            // 
            this.imgBtnDelMan7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan7.DownImage = null;
            this.imgBtnDelMan7.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan7.HoverImage = null;
            this.imgBtnDelMan7.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan7.Location = new System.Drawing.Point(2, 286);
            this.imgBtnDelMan7.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan7.Name = "imgBtnDelMan7";
            this.imgBtnDelMan7.NormalImage = null;
            this.imgBtnDelMan7.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan7.TabIndex = 200;
            this.imgBtnDelMan7.TabStop = false;
            this.imgBtnDelMan7.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // imageRadioBtnAll
            // 
            this.imageRadioBtnAll.CheckedImage = null;
            this.imageRadioBtnAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageRadioBtnAll.DownImage = null;
            this.imageRadioBtnAll.HoverImage = null;
            this.imageRadioBtnAll.Location = new System.Drawing.Point(3, 26);
            this.imageRadioBtnAll.Name = "imageRadioBtnAll";
            this.imageRadioBtnAll.NormalImage = null;
            this.imageRadioBtnAll.Size = new System.Drawing.Size(93, 57);
            this.imageRadioBtnAll.TabIndex = 183;
            this.imageRadioBtnAll.TabStop = false;
            this.imageRadioBtnAll.Click += new System.EventHandler(this.imageRadioBtnAll_Click);
            // 
            // imgBtnDelMan8
            // 
            this.imgBtnDelMan8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imgBtnDelMan8.DownImage = null;
            this.imgBtnDelMan8.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.imgBtnDelMan8.HoverImage = null;
            this.imgBtnDelMan8.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan8.Location = new System.Drawing.Point(108, 286);
            this.imgBtnDelMan8.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imgBtnDelMan8.Name = "imgBtnDelMan8";
            this.imgBtnDelMan8.NormalImage = null;
            this.imgBtnDelMan8.Size = new System.Drawing.Size(104, 48);
            this.imgBtnDelMan8.TabIndex = 201;
            this.imgBtnDelMan8.TabStop = false;
            this.imgBtnDelMan8.Click += new System.EventHandler(this.imgBtnDelMan_Click);
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelType.ForeColor = System.Drawing.Color.White;
            this.labelType.Location = new System.Drawing.Point(16, 11);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(69, 19);
            this.labelType.TabIndex = 214;
            this.labelType.Text = "주문 종류";
            // 
            // pictureBoxLine3
            // 
            this.pictureBoxLine3.Location = new System.Drawing.Point(1, 137);
            this.pictureBoxLine3.Name = "pictureBoxLine3";
            this.pictureBoxLine3.Size = new System.Drawing.Size(311, 2);
            this.pictureBoxLine3.TabIndex = 218;
            this.pictureBoxLine3.TabStop = false;
            // 
            // panelOrderDeliveryData
            // 
            this.panelOrderDeliveryData.Controls.Add(this.panel3);
            this.panelOrderDeliveryData.Controls.Add(this.panelListTitle);
            this.panelOrderDeliveryData.Controls.Add(this.panelScroll);
            this.panelOrderDeliveryData.Controls.Add(this.panelListFooter);
            this.panelOrderDeliveryData.Controls.Add(this.panelListHeader);
            this.panelOrderDeliveryData.Controls.Add(this.listViewOrderDelivery);
            this.panelOrderDeliveryData.Location = new System.Drawing.Point(309, 5);
            this.panelOrderDeliveryData.Name = "panelOrderDeliveryData";
            this.panelOrderDeliveryData.Size = new System.Drawing.Size(716, 664);
            this.panelOrderDeliveryData.TabIndex = 220;
            // 
            // buttonExportToExcel
            // 
            this.buttonExportToExcel.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonExportToExcel.DisableTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.FocusColor = System.Drawing.Color.FromArgb(89, 126, 247);
            this.buttonExportToExcel.FocusTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.buttonExportToExcel.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.HoverColor = System.Drawing.Color.FromArgb(14, 21, 63);
            this.buttonExportToExcel.HoverTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.Location = new System.Drawing.Point(11, 217);
            this.buttonExportToExcel.Name = "buttonExportToExcel";
            this.buttonExportToExcel.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonExportToExcel.NormalColor = System.Drawing.Color.FromArgb(89, 126, 247);
            this.buttonExportToExcel.NormalTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonExportToExcel.RoundBottomLeft = 0;
            this.buttonExportToExcel.RoundBottomRight = 0;
            this.buttonExportToExcel.RoundTopLeft = 0;
            this.buttonExportToExcel.RoundTopRight = 0;
            this.buttonExportToExcel.Selected = false;
            this.buttonExportToExcel.Size = new System.Drawing.Size(288, 47);
            this.buttonExportToExcel.TabIndex = 225;
            this.buttonExportToExcel.Text = "엑셀로 내보내기...";
            this.buttonExportToExcel.UseRound = false;
            this.buttonExportToExcel.UseVisualStyleBackColor = true;
            this.buttonExportToExcel.Click += new System.EventHandler(this.buttonExportToExcel_Click);
            // 
            // panelOrderShopData
            // 
            this.panelOrderShopData.Controls.Add(this.panel5);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataTitle);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataScroll);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataFooter);
            this.panelOrderShopData.Controls.Add(this.panelShopOrderDataHeader);
            this.panelOrderShopData.Controls.Add(this.listViewOrderShop);
            this.panelOrderShopData.Location = new System.Drawing.Point(309, 5);
            this.panelOrderShopData.Name = "panelOrderShopData";
            this.panelOrderShopData.Size = new System.Drawing.Size(716, 664);
            this.panelOrderShopData.TabIndex = 221;
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(1, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 665);
            this.panel5.TabIndex = 211;
            // 
            // panelShopOrderDataTitle
            // 
            this.panelShopOrderDataTitle.Controls.Add(this.panel7);
            this.panelShopOrderDataTitle.Controls.Add(this.panelShopOrderDataStatus);
            this.panelShopOrderDataTitle.Controls.Add(this.labelOrderShopDataViewDate);
            this.panelShopOrderDataTitle.Location = new System.Drawing.Point(2, 2);
            this.panelShopOrderDataTitle.Name = "panelShopOrderDataTitle";
            this.panelShopOrderDataTitle.Size = new System.Drawing.Size(715, 70);
            this.panelShopOrderDataTitle.TabIndex = 186;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(487, 29);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 40);
            this.panel7.TabIndex = 138;
            // 
            // panelShopOrderDataStatus
            // 
            this.panelShopOrderDataStatus.Controls.Add(this.labelOrderTotalCount);
            this.panelShopOrderDataStatus.Controls.Add(this.panel8);
            this.panelShopOrderDataStatus.Controls.Add(this.labelOrderTotalPaid);
            this.panelShopOrderDataStatus.Controls.Add(this.labelOrderPaidedCount);
            this.panelShopOrderDataStatus.Location = new System.Drawing.Point(0, 29);
            this.panelShopOrderDataStatus.Name = "panelShopOrderDataStatus";
            this.panelShopOrderDataStatus.Size = new System.Drawing.Size(714, 40);
            this.panelShopOrderDataStatus.TabIndex = 187;
            // 
            // labelOrderTotalCount
            // 
            this.labelOrderTotalCount.AutoSize = true;
            this.labelOrderTotalCount.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelOrderTotalCount.ForeColor = System.Drawing.Color.White;
            this.labelOrderTotalCount.Location = new System.Drawing.Point(70, 13);
            this.labelOrderTotalCount.Name = "labelOrderTotalCount";
            this.labelOrderTotalCount.Size = new System.Drawing.Size(70, 19);
            this.labelOrderTotalCount.TabIndex = 36;
            this.labelOrderTotalCount.Text = "주문 : XX";
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(230, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 40);
            this.panel8.TabIndex = 137;
            // 
            // labelOrderTotalPaid
            // 
            this.labelOrderTotalPaid.AutoSize = true;
            this.labelOrderTotalPaid.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelOrderTotalPaid.ForeColor = System.Drawing.Color.White;
            this.labelOrderTotalPaid.Location = new System.Drawing.Point(536, 13);
            this.labelOrderTotalPaid.Name = "labelOrderTotalPaid";
            this.labelOrderTotalPaid.Size = new System.Drawing.Size(70, 19);
            this.labelOrderTotalPaid.TabIndex = 33;
            this.labelOrderTotalPaid.Text = "결제 : XX";
            // 
            // labelOrderPaidedCount
            // 
            this.labelOrderPaidedCount.AutoSize = true;
            this.labelOrderPaidedCount.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelOrderPaidedCount.ForeColor = System.Drawing.Color.White;
            this.labelOrderPaidedCount.Location = new System.Drawing.Point(313, 13);
            this.labelOrderPaidedCount.Name = "labelOrderPaidedCount";
            this.labelOrderPaidedCount.Size = new System.Drawing.Size(98, 19);
            this.labelOrderPaidedCount.TabIndex = 33;
            this.labelOrderPaidedCount.Text = "결제완료 : XX";
            // 
            // labelOrderShopDataViewDate
            // 
            this.labelOrderShopDataViewDate.AutoSize = true;
            this.labelOrderShopDataViewDate.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelOrderShopDataViewDate.ForeColor = System.Drawing.Color.White;
            this.labelOrderShopDataViewDate.Location = new System.Drawing.Point(284, 6);
            this.labelOrderShopDataViewDate.Name = "labelOrderShopDataViewDate";
            this.labelOrderShopDataViewDate.Size = new System.Drawing.Size(151, 19);
            this.labelOrderShopDataViewDate.TabIndex = 28;
            this.labelOrderShopDataViewDate.Text = "YYYY년 MM월 DD일";
            // 
            // panelShopOrderDataScroll
            // 
            this.panelShopOrderDataScroll.Controls.Add(this.imageButtonOrderShopPagegDown);
            this.panelShopOrderDataScroll.Controls.Add(this.imageButtonOrderShopPagegUp);
            this.panelShopOrderDataScroll.Location = new System.Drawing.Point(627, 113);
            this.panelShopOrderDataScroll.Name = "panelShopOrderDataScroll";
            this.panelShopOrderDataScroll.Size = new System.Drawing.Size(90, 526);
            this.panelShopOrderDataScroll.TabIndex = 187;
            // 
            // imageButtonOrderShopPagegDown
            // 
            this.imageButtonOrderShopPagegDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButtonOrderShopPagegDown.DownImage = null;
            this.imageButtonOrderShopPagegDown.HoverImage = null;
            this.imageButtonOrderShopPagegDown.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageButtonOrderShopPagegDown.Location = new System.Drawing.Point(0, 232);
            this.imageButtonOrderShopPagegDown.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageButtonOrderShopPagegDown.Name = "imageButtonOrderShopPagegDown";
            this.imageButtonOrderShopPagegDown.NormalImage = null;
            this.imageButtonOrderShopPagegDown.Size = new System.Drawing.Size(69, 81);
            this.imageButtonOrderShopPagegDown.TabIndex = 136;
            this.imageButtonOrderShopPagegDown.TabStop = false;
            this.imageButtonOrderShopPagegDown.Click += new System.EventHandler(this.imageButtonOrderShopPagegDown_Click);
            // 
            // imageButtonOrderShopPagegUp
            // 
            this.imageButtonOrderShopPagegUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButtonOrderShopPagegUp.DownImage = null;
            this.imageButtonOrderShopPagegUp.HoverImage = null;
            this.imageButtonOrderShopPagegUp.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageButtonOrderShopPagegUp.Location = new System.Drawing.Point(0, 145);
            this.imageButtonOrderShopPagegUp.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageButtonOrderShopPagegUp.Name = "imageButtonOrderShopPagegUp";
            this.imageButtonOrderShopPagegUp.NormalImage = null;
            this.imageButtonOrderShopPagegUp.Size = new System.Drawing.Size(69, 81);
            this.imageButtonOrderShopPagegUp.TabIndex = 135;
            this.imageButtonOrderShopPagegUp.TabStop = false;
            this.imageButtonOrderShopPagegUp.Click += new System.EventHandler(this.imageButtonOrderShopPagegUp_Click);
            // 
            // panelShopOrderDataFooter
            // 
            this.panelShopOrderDataFooter.Controls.Add(this.label7);
            this.panelShopOrderDataFooter.Location = new System.Drawing.Point(1, 639);
            this.panelShopOrderDataFooter.Name = "panelShopOrderDataFooter";
            this.panelShopOrderDataFooter.Size = new System.Drawing.Size(716, 26);
            this.panelShopOrderDataFooter.TabIndex = 189;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(3, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(410, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "항목을 더블 클릭 하면 주문 관리 및 인쇄를 할 수 있는 상세 정보창이 뜹니다.";
            // 
            // panelShopOrderDataHeader
            // 
            this.panelShopOrderDataHeader.Controls.Add(this.label6);
            this.panelShopOrderDataHeader.Controls.Add(this.label11);
            this.panelShopOrderDataHeader.Controls.Add(this.label12);
            this.panelShopOrderDataHeader.Controls.Add(this.label13);
            this.panelShopOrderDataHeader.Controls.Add(this.label14);
            this.panelShopOrderDataHeader.Controls.Add(this.label15);
            this.panelShopOrderDataHeader.Location = new System.Drawing.Point(2, 71);
            this.panelShopOrderDataHeader.Name = "panelShopOrderDataHeader";
            this.panelShopOrderDataHeader.Size = new System.Drawing.Size(715, 42);
            this.panelShopOrderDataHeader.TabIndex = 188;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(20, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 19);
            this.label6.TabIndex = 1;
            this.label6.Text = "종류";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(556, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 19);
            this.label11.TabIndex = 0;
            this.label11.Text = "상태";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(235, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 19);
            this.label12.TabIndex = 0;
            this.label12.Text = "주문자";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(93, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 19);
            this.label13.TabIndex = 0;
            this.label13.Text = "주문번호";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(478, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "결제";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(388, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 19);
            this.label15.TabIndex = 0;
            this.label15.Text = "금액";
            // 
            // listViewOrderShop
            // 
            this.listViewOrderShop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOrderShop.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewOrderShop.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listViewOrderShop.FullRowSelect = true;
            this.listViewOrderShop.GridLines = true;
            this.listViewOrderShop.HideSelection = false;
            this.listViewOrderShop.Location = new System.Drawing.Point(1, 89);
            this.listViewOrderShop.MultiSelect = false;
            this.listViewOrderShop.Name = "listViewOrderShop";
            this.listViewOrderShop.OwnerDraw = true;
            this.listViewOrderShop.Scrollable = false;
            this.listViewOrderShop.Size = new System.Drawing.Size(630, 551);
            this.listViewOrderShop.SmallImageList = this.imageListOrder;
            this.listViewOrderShop.TabIndex = 190;
            this.listViewOrderShop.UseCompatibleStateImageBehavior = false;
            this.listViewOrderShop.View = System.Windows.Forms.View.Details;
            this.listViewOrderShop.DoubleClick += new System.EventHandler(this.listViewOrderShop_DoubleClick);
            this.listViewOrderShop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewOrderShop_KeyDown);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "종류";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 75;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "주문번호";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "주문자";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 130;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "금액";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 125;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "결제";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "상태";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader8.Width = 100;
            // 
            // imageListOrder
            // 
            this.imageListOrder.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListOrder.ImageSize = new System.Drawing.Size(30, 52);
            this.imageListOrder.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListOrderShop
            // 
            this.imageListOrderShop.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOrderShop.ImageStream")));
            this.imageListOrderShop.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOrderShop.Images.SetKeyName(0, "order_delivery.png");
            this.imageListOrderShop.Images.SetKeyName(1, "order_shop.png");
            // 
            // labelDeliveryStat
            // 
            this.labelDeliveryStat.AutoSize = true;
            this.labelDeliveryStat.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelDeliveryStat.ForeColor = System.Drawing.Color.White;
            this.labelDeliveryStat.Location = new System.Drawing.Point(37, 32);
            this.labelDeliveryStat.Name = "labelDeliveryStat";
            this.labelDeliveryStat.Size = new System.Drawing.Size(120, 22);
            this.labelDeliveryStat.TabIndex = 214;
            this.labelDeliveryStat.Text = "배달 주문 내역";
            this.labelDeliveryStat.Visible = false;
            // 
            // m_panelSearchApprovalNum
            // 
            this.m_panelSearchApprovalNum.Controls.Add(this.m_ctrlCancelPaymentOnAnotherDevice);
            this.m_panelSearchApprovalNum.Controls.Add(this.label5);
            this.m_panelSearchApprovalNum.Controls.Add(this.m_imtbApprovalNum);
            this.m_panelSearchApprovalNum.Controls.Add(this.m_imgBtnSearchApprovalNum);
            this.m_panelSearchApprovalNum.Controls.Add(this.label1);
            this.m_panelSearchApprovalNum.Location = new System.Drawing.Point(6, 282);
            this.m_panelSearchApprovalNum.Name = "m_panelSearchApprovalNum";
            this.m_panelSearchApprovalNum.Size = new System.Drawing.Size(293, 382);
            this.m_panelSearchApprovalNum.TabIndex = 212;
            // 
            // m_ctrlCancelPaymentOnAnotherDevice
            // 
            this.m_ctrlCancelPaymentOnAnotherDevice.DisableBorderColor = System.Drawing.Color.Transparent;
            this.m_ctrlCancelPaymentOnAnotherDevice.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.m_ctrlCancelPaymentOnAnotherDevice.DisableTextColor = System.Drawing.Color.White;
            this.m_ctrlCancelPaymentOnAnotherDevice.FocusBorderColor = System.Drawing.Color.Transparent;
            this.m_ctrlCancelPaymentOnAnotherDevice.FocusColor = System.Drawing.Color.FromArgb(215, 151, 40);
            this.m_ctrlCancelPaymentOnAnotherDevice.FocusTextColor = System.Drawing.Color.White;
            this.m_ctrlCancelPaymentOnAnotherDevice.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.m_ctrlCancelPaymentOnAnotherDevice.HoverBorderColor = System.Drawing.Color.Transparent;
            this.m_ctrlCancelPaymentOnAnotherDevice.HoverColor = System.Drawing.Color.FromArgb(119, 182, 202);
            this.m_ctrlCancelPaymentOnAnotherDevice.HoverTextColor = System.Drawing.Color.White;
            this.m_ctrlCancelPaymentOnAnotherDevice.Location = new System.Drawing.Point(10, 331);
            this.m_ctrlCancelPaymentOnAnotherDevice.Name = "m_ctrlCancelPaymentOnAnotherDevice";
            this.m_ctrlCancelPaymentOnAnotherDevice.NormalBorderColor = System.Drawing.Color.Transparent;
            this.m_ctrlCancelPaymentOnAnotherDevice.NormalColor = System.Drawing.Color.FromArgb(96, 150, 181);
            this.m_ctrlCancelPaymentOnAnotherDevice.NormalTextColor = System.Drawing.Color.White;
            this.m_ctrlCancelPaymentOnAnotherDevice.RoundRadius = new System.Windows.Forms.RoundConer(0);
            this.m_ctrlCancelPaymentOnAnotherDevice.Selected = false;
            this.m_ctrlCancelPaymentOnAnotherDevice.Size = new System.Drawing.Size(273, 42);
            this.m_ctrlCancelPaymentOnAnotherDevice.TabIndex = 231;
            this.m_ctrlCancelPaymentOnAnotherDevice.Text = "다른 기기에서 승인된 카드결제 취소";
            this.m_ctrlCancelPaymentOnAnotherDevice.UseVisualStyleBackColor = true;
            this.m_ctrlCancelPaymentOnAnotherDevice.Visible = false;
            this.m_ctrlCancelPaymentOnAnotherDevice.Click += new System.EventHandler(this.m_ctrlCancelPaymentOnAnotherDevice_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(3, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "승인 번호 :";
            // 
            // m_imtbApprovalNum
            // 
            this.m_imtbApprovalNum.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_imtbApprovalNum.Location = new System.Drawing.Point(94, 54);
            this.m_imtbApprovalNum.MaxLength = 12;
            this.m_imtbApprovalNum.Name = "m_imtbApprovalNum";
            this.m_imtbApprovalNum.Size = new System.Drawing.Size(193, 26);
            this.m_imtbApprovalNum.TabIndex = 3;
            // 
            // m_imgBtnSearchApprovalNum
            // 
            this.m_imgBtnSearchApprovalNum.Checked = false;
            this.m_imgBtnSearchApprovalNum.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_imgBtnSearchApprovalNum.DisabledImage = null;
            this.m_imgBtnSearchApprovalNum.DownImage = null;
            this.m_imgBtnSearchApprovalNum.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_imgBtnSearchApprovalNum.ForeColor = System.Drawing.Color.White;
            this.m_imgBtnSearchApprovalNum.HoverImage = null;
            this.m_imgBtnSearchApprovalNum.ImageButton = null;
            this.m_imgBtnSearchApprovalNum.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.m_imgBtnSearchApprovalNum.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_imgBtnSearchApprovalNum.InitialBounds = new System.Drawing.Rectangle(123, 103, 164, 55);
            this.m_imgBtnSearchApprovalNum.Location = new System.Drawing.Point(123, 103);
            this.m_imgBtnSearchApprovalNum.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_imgBtnSearchApprovalNum.Name = "m_imgBtnSearchApprovalNum";
            this.m_imgBtnSearchApprovalNum.NormalImage = null;
            this.m_imgBtnSearchApprovalNum.Size = new System.Drawing.Size(164, 55);
            this.m_imgBtnSearchApprovalNum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_imgBtnSearchApprovalNum.TabIndex = 2;
            this.m_imgBtnSearchApprovalNum.TabStop = false;
            this.m_imgBtnSearchApprovalNum.Text = "승인번호 검색";
            this.m_imgBtnSearchApprovalNum.TextMarginX = 0;
            this.m_imgBtnSearchApprovalNum.TextMarginY = 0;
            this.m_imgBtnSearchApprovalNum.Click += new System.EventHandler(this.m_imgBtnSearchApprovalNum_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "결제 내역 검색";
            // 
            // buttonFilterOrderAll
            // 
            this.buttonFilterOrderAll.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderAll.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderAll.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderAll.FocusColor = System.Drawing.Color.FromArgb(215, 151, 40);
            this.buttonFilterOrderAll.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonFilterOrderAll.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderAll.HoverColor = System.Drawing.Color.FromArgb(119, 182, 202);
            this.buttonFilterOrderAll.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.Location = new System.Drawing.Point(11, 35);
            this.buttonFilterOrderAll.Name = "buttonFilterOrderAll";
            this.buttonFilterOrderAll.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderAll.NormalColor = System.Drawing.Color.FromArgb(96, 150, 181);
            this.buttonFilterOrderAll.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderAll.RoundRadius = new System.Windows.Forms.RoundConer(0);
            this.buttonFilterOrderAll.Selected = false;
            this.buttonFilterOrderAll.Size = new System.Drawing.Size(92, 42);
            this.buttonFilterOrderAll.TabIndex = 222;
            this.buttonFilterOrderAll.Text = "전체";
            this.buttonFilterOrderAll.UseVisualStyleBackColor = true;
            this.buttonFilterOrderAll.Click += new System.EventHandler(this.buttonFilterOrderAll_Click);
            // 
            // buttonFilterOrderShop
            // 
            this.buttonFilterOrderShop.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderShop.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderShop.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderShop.FocusColor = System.Drawing.Color.FromArgb(215, 151, 40);
            this.buttonFilterOrderShop.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonFilterOrderShop.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderShop.HoverColor = System.Drawing.Color.FromArgb(119, 182, 202);
            this.buttonFilterOrderShop.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.Location = new System.Drawing.Point(109, 35);
            this.buttonFilterOrderShop.Name = "buttonFilterOrderShop";
            this.buttonFilterOrderShop.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderShop.NormalColor = System.Drawing.Color.FromArgb(96, 150, 181);
            this.buttonFilterOrderShop.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderShop.RoundRadius = new System.Windows.Forms.RoundConer(0);
            this.buttonFilterOrderShop.Selected = false;
            this.buttonFilterOrderShop.Size = new System.Drawing.Size(92, 42);
            this.buttonFilterOrderShop.TabIndex = 226;
            this.buttonFilterOrderShop.Text = "매장";
            this.buttonFilterOrderShop.UseVisualStyleBackColor = true;
            this.buttonFilterOrderShop.Click += new System.EventHandler(this.buttonFilterOrderShop_Click);
            // 
            // buttonFilterOrderDelivery
            // 
            this.buttonFilterOrderDelivery.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderDelivery.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderDelivery.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderDelivery.FocusColor = System.Drawing.Color.FromArgb(215, 151, 40);
            this.buttonFilterOrderDelivery.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonFilterOrderDelivery.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderDelivery.HoverColor = System.Drawing.Color.FromArgb(119, 182, 202);
            this.buttonFilterOrderDelivery.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.Location = new System.Drawing.Point(207, 35);
            this.buttonFilterOrderDelivery.Name = "buttonFilterOrderDelivery";
            this.buttonFilterOrderDelivery.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderDelivery.NormalColor = System.Drawing.Color.FromArgb(96, 150, 181);
            this.buttonFilterOrderDelivery.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderDelivery.RoundRadius = new System.Windows.Forms.RoundConer(0);
            this.buttonFilterOrderDelivery.Selected = false;
            this.buttonFilterOrderDelivery.Size = new System.Drawing.Size(92, 42);
            this.buttonFilterOrderDelivery.TabIndex = 227;
            this.buttonFilterOrderDelivery.Text = "배달";
            this.buttonFilterOrderDelivery.UseVisualStyleBackColor = true;
            this.buttonFilterOrderDelivery.Click += new System.EventHandler(this.buttonFilterOrderDelivery_Click);
            // 
            // buttonFilterOrderTogo
            // 
            this.buttonFilterOrderTogo.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderTogo.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderTogo.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderTogo.FocusColor = System.Drawing.Color.FromArgb(215, 151, 40);
            this.buttonFilterOrderTogo.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonFilterOrderTogo.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderTogo.HoverColor = System.Drawing.Color.FromArgb(119, 182, 202);
            this.buttonFilterOrderTogo.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.Location = new System.Drawing.Point(11, 83);
            this.buttonFilterOrderTogo.Name = "buttonFilterOrderTogo";
            this.buttonFilterOrderTogo.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderTogo.NormalColor = System.Drawing.Color.FromArgb(96, 150, 181);
            this.buttonFilterOrderTogo.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderTogo.RoundRadius = new System.Windows.Forms.RoundConer(0);
            this.buttonFilterOrderTogo.Selected = false;
            this.buttonFilterOrderTogo.Size = new System.Drawing.Size(92, 42);
            this.buttonFilterOrderTogo.TabIndex = 228;
            this.buttonFilterOrderTogo.Text = "포장";
            this.buttonFilterOrderTogo.UseVisualStyleBackColor = true;
            this.buttonFilterOrderTogo.Click += new System.EventHandler(this.buttonFilterOrderTogo_Click);
            // 
            // buttonFilterOrderKiosk
            // 
            this.buttonFilterOrderKiosk.DisableBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderKiosk.DisableColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.buttonFilterOrderKiosk.DisableTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.FocusBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderKiosk.FocusColor = System.Drawing.Color.FromArgb(215, 151, 40);
            this.buttonFilterOrderKiosk.FocusTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonFilterOrderKiosk.HoverBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderKiosk.HoverColor = System.Drawing.Color.FromArgb(119, 182, 202);
            this.buttonFilterOrderKiosk.HoverTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.Location = new System.Drawing.Point(110, 83);
            this.buttonFilterOrderKiosk.Name = "buttonFilterOrderKiosk";
            this.buttonFilterOrderKiosk.NormalBorderColor = System.Drawing.Color.Transparent;
            this.buttonFilterOrderKiosk.NormalColor = System.Drawing.Color.FromArgb(96, 150, 181);
            this.buttonFilterOrderKiosk.NormalTextColor = System.Drawing.Color.White;
            this.buttonFilterOrderKiosk.RoundRadius = new System.Windows.Forms.RoundConer(0);
            this.buttonFilterOrderKiosk.Selected = false;
            this.buttonFilterOrderKiosk.Size = new System.Drawing.Size(92, 42);
            this.buttonFilterOrderKiosk.TabIndex = 229;
            this.buttonFilterOrderKiosk.Text = "KIOSK";
            this.buttonFilterOrderKiosk.UseVisualStyleBackColor = true;
            this.buttonFilterOrderKiosk.Click += new System.EventHandler(this.buttonFilterOrderKiosk_Click);
            // 
            // dateTimePickerOrderDate
            // 
            this.dateTimePickerOrderDate.CalendarFont = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimePickerOrderDate.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimePickerOrderDate.Location = new System.Drawing.Point(11, 170);
            this.dateTimePickerOrderDate.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerOrderDate.Name = "dateTimePickerOrderDate";
            this.dateTimePickerOrderDate.Size = new System.Drawing.Size(288, 29);
            this.dateTimePickerOrderDate.TabIndex = 230;
            this.dateTimePickerOrderDate.ValueChanged += new System.EventHandler(this.dateTimePickerOrderDate_ValueChanged);
            // 
            // FormOrderDeliveryStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 673);
            this.Controls.Add(this.buttonExportToExcel);
            this.Controls.Add(this.dateTimePickerOrderDate);
            this.Controls.Add(this.buttonFilterOrderKiosk);
            this.Controls.Add(this.buttonFilterOrderTogo);
            this.Controls.Add(this.buttonFilterOrderDelivery);
            this.Controls.Add(this.buttonFilterOrderShop);
            this.Controls.Add(this.buttonFilterOrderAll);
            this.Controls.Add(this.panelOrderDeliveryData);
            this.Controls.Add(this.m_panelSearchApprovalNum);
            this.Controls.Add(this.panelOrderShopData);
            this.Controls.Add(this.pictureBoxLine3);
            this.Controls.Add(this.pictureBoxLine1);
            this.Controls.Add(this.labelDeliveryStat);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.panelHeaderbar);
            this.Controls.Add(this.panelDeliveryMan);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderDeliveryStatus";
            this.Text = "FormOrderDeliveryStatus";
            this.Load += new System.EventHandler(this.FormOrderDeliveryStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBgTable)).EndInit();
            this.panelListHeader.ResumeLayout(false);
            this.panelListHeader.PerformLayout();
            this.panelScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnOrderDeliveryPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnOrderDeliveryPgUp)).EndInit();
            this.panelListTitle.ResumeLayout(false);
            this.panelListTitle.PerformLayout();
            this.panelListStatus.ResumeLayout(false);
            this.panelListStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine2)).EndInit();
            this.panelDeliveryMan.ResumeLayout(false);
            this.panelDeliveryMan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDeliveryManPgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnFin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnIng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRadioBtnAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnDelMan8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine3)).EndInit();
            this.panelOrderDeliveryData.ResumeLayout(false);
            this.panelOrderShopData.ResumeLayout(false);
            this.panelShopOrderDataTitle.ResumeLayout(false);
            this.panelShopOrderDataTitle.PerformLayout();
            this.panelShopOrderDataStatus.ResumeLayout(false);
            this.panelShopOrderDataStatus.PerformLayout();
            this.panelShopOrderDataScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonOrderShopPagegDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonOrderShopPagegUp)).EndInit();
            this.panelShopOrderDataFooter.ResumeLayout(false);
            this.panelShopOrderDataFooter.PerformLayout();
            this.panelShopOrderDataHeader.ResumeLayout(false);
            this.panelShopOrderDataHeader.PerformLayout();
            this.m_panelSearchApprovalNum.ResumeLayout(false);
            this.m_panelSearchApprovalNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imgBtnSearchApprovalNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region controls

        /// <summary>
        /// Owns the two image lists and is disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelHeaderbar;
        /// <summary>
        /// The ten rider buttons are looked up by name at runtime, and all of them share
        /// imgBtnDelMan_Click.
        /// </summary>
        private ImageButton imgBtnDelMan10;
        private ImageButton imgBtnDelMan9;
        private ImageButton imgBtnDelMan8;
        private ImageButton imgBtnDelMan7;
        private ImageButton imgBtnDelMan6;
        private ImageButton imgBtnDelMan5;
        private ImageButton imgBtnDelMan4;
        private ImageButton imgBtnDelMan3;
        private ImageButton imgBtnDelMan2;
        private ImageButton imgBtnDelMan1;
        private System.Windows.Forms.PictureBox pictureBoxBgTable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelListHeader;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panelListFooter;
        private System.Windows.Forms.Panel panelScroll;
        private ImageButton imgBtnOrderDeliveryPgDn;
        private ImageButton imgBtnOrderDeliveryPgUp;
        /// <summary>
        /// Delivery rows; each row's Tag holds its Order for ViewDetail.
        /// </summary>
        private System.Windows.Forms.ListView listViewOrderDelivery;
        private System.Windows.Forms.ColumnHeader chOrderNo;
        private System.Windows.Forms.ColumnHeader chOrder;
        private System.Windows.Forms.ColumnHeader chdeliveryAddr;
        private System.Windows.Forms.ColumnHeader chStarHour;
        private System.Windows.Forms.ColumnHeader chTime;
        private System.Windows.Forms.Panel panelListTitle;
        private System.Windows.Forms.Label lblViewDate;
        private GUI_Windows.UIControl.ImageRadioButton imageRadioBtnFin;
        private GUI_Windows.UIControl.ImageRadioButton imageRadioBtnIng;
        private GUI_Windows.UIControl.ImageRadioButton imageRadioBtnAll;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private ImageButton imgBtnDeliveryManPgDn;
        private ImageButton imgBtnDeliveryManPgUp;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader chStatus;
        private System.Windows.Forms.Panel panelListStatus;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.Label lblDeliveryMan;
        private System.Windows.Forms.Label lblIng;
        private System.Windows.Forms.Label lblFin;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBoxLine1;
        private System.Windows.Forms.PictureBox pictureBoxLine2;
        private System.Windows.Forms.Panel panelDeliveryMan;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.PictureBox pictureBoxLine3;
        private System.Windows.Forms.Panel panelOrderDeliveryData;
        private System.Windows.Forms.Panel panelOrderShopData;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelShopOrderDataTitle;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panelShopOrderDataStatus;
        private System.Windows.Forms.Label labelOrderTotalCount;
        private System.Windows.Forms.Label labelOrderPaidedCount;
        private System.Windows.Forms.Label labelOrderShopDataViewDate;
        private System.Windows.Forms.Panel panelShopOrderDataScroll;
        private ImageButton imageButtonOrderShopPagegDown;
        private ImageButton imageButtonOrderShopPagegUp;
        private System.Windows.Forms.Panel panelShopOrderDataFooter;
        private System.Windows.Forms.Panel panelShopOrderDataHeader;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Shop rows, owner-drawn; each row's Tag holds its Order for ViewShopDetail.
        /// </summary>
        private System.Windows.Forms.ListView listViewOrderShop;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ImageList imageListOrderShop;
        private System.Windows.Forms.Label labelDeliveryStat;
        /// <summary>
        /// Holds the approval search and the card-cancel button. It is shown for every filter
        /// except DELIVERY.
        /// </summary>
        private System.Windows.Forms.Panel m_panelSearchApprovalNum;
        private System.Windows.Forms.Label label1;
        private TRControls.TRNinePatchImageButtonWithImage m_imgBtnSearchApprovalNum;
        private QUADARIO.CydeNia.App.GUIControl.InputMoneyTextBox m_imtbApprovalNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader chPayment;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelOrderTotalPaid;
        private TRControls.TRColorButton buttonFilterOrderAll;
        private TRControls.TRColorButton buttonFilterOrderShop;
        private TRControls.TRColorButton buttonFilterOrderDelivery;
        private TRControls.TRColorButton buttonFilterOrderTogo;
        private TRControls.TRColorButton buttonFilterOrderKiosk;
        /// <summary>
        /// Holds the fixed order icons at positions 0 to 15, followed by the external-source icons.
        /// It is the shop list's small image list, so its 52-pixel height sets the shop row height.
        /// </summary>
        private System.Windows.Forms.ImageList imageListOrder;
        private System.Windows.Forms.DateTimePicker dateTimePickerOrderDate;
        private MELTETIX.Library.UIControls.control.ColorButton buttonExportToExcel;
        private TRControls.TRColorButton m_ctrlCancelPaymentOnAnotherDevice;

        #endregion
    }
}
