/*
 * Shows one day's sales orders in an owner-drawn list view, with exclusive filter buttons for
 * order status and type, a paged row of ten delivery-man buttons, and approval-number search
 * controls. Load runs InitUIControls first, which sets the date and list view extender, fills the
 * icon lists, loads active delivery men from the database and sets up paging. Load then adds
 * further icons, marks the form initialized and applies the current order-type filter.
 * getOrderIcon turns an order into an index in imageListOrder, and _orderSheetFromIcon holds the
 * indices of order-sheet company icons appended after the built-in ones. Status filter clicks
 * update _filterOrderStatus and then call fillOrderList.
 */
using log4net;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.extender;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.OrderSheetProcess;
using QUADARIO.CydeNia.App.Payment;
using DocumentFormat.OpenXml;
using System.Data.SQLite;
using DocumentFormat.OpenXml.Spreadsheet;

namespace MELTETIX.ModooPos.App.ui.sales.detail
{
    public partial class FormSalesDetailDayAll : Form, IMainFormChildFrm
    {

        private Panel _parentPanel;

        private DaoBaseCRM _dao;
        private List<Order>   _ordersAll;
        private List<Order>   _ordersInProgressing;
        private List<Order>   _ordersCompleted;
        private List<Order>   _ordersCanceled;
        private List<Order>   _orders;
        private List<TVaultCash>   _vaultCashes;
        private ListViewExtenderOrderSalesDay _listViewExtender;
        private PageInfo      _pageInfo;
        private PageInfo      _pageInfoDeliveryMan;


        /// <summary>
        /// Number of delivery men shown per page, taken from the button list, so it is 10 once the
        /// constructor has built that list and 0 while the list is null.
        /// </summary>
        private int _pagePerDeliveryManItemCount => _buttonDeliveryMans?.Count ?? 0;

        /// <summary>
        /// Sales day being viewed, starting at midnight of the day the form is created; InitDate
        /// copies it into the date picker.
        /// </summary>
        private DateTime _dateTimeSales = DateTime.Now.Date;
        private List<DeliveryMan> _deliveryMans;
        private DeliveryMan _deliveryMan;
        private String _searchApprovalOrderNo;

        private ORDER_TYPE _filterOrderType;
        private ORDER_STATUS _filterOrderStatus;
        private bool       _showSearchApprovalNo;

        /// <summary>
        /// Maps an order-sheet company Name to that company's icon index in imageListOrder;
        /// getOrderIcon looks it up with an order's ORDER_FROM when no fixed source code matches.
        /// </summary>
        private Dictionary<String, int> _orderSheetFromIcon = new Dictionary<string, int>();

        /// <summary>
        /// Delivery-man buttons in slot order 1 to 10; their count also sets the page size for
        /// delivery-man paging.
        /// </summary>
        private List<ColorButtonImage> _buttonDeliveryMans;

        /// <summary>
        /// Set only at the end of Load, after all icons have been added and before the first
        /// updateOrderType call.
        /// </summary>
        private bool _initialized;

        private IContainer components;
        private ColorButtonImage buttonDeliveryMan10;
        private ColorButtonImage buttonDeliveryMan9;
        private ColorButtonImage buttonDeliveryMan8;
        private ColorButtonImage buttonDeliveryMan7;
        private ColorButtonImage buttonDeliveryMan6;
        private ColorButtonImage buttonDeliveryMan5;
        private ColorButtonImage buttonDeliveryMan4;
        private ColorButtonImage buttonDeliveryMan3;
        private ColorButtonImage buttonDeliveryMan2;
        private ColorButtonImage buttonDeliveryMan1;
        private Label label3;
        private ColorButtonImage buttonFilterOrderStatusCompleted;
        private ColorButtonImage buttonFilterOrderStatusInProcessing;
        private ColorButtonImage buttonFilterOrderStatusAll;
        private Label label2;
        private Panel panelDeliveryMan;
        private Label labelType;
        private Panel panelOrderShopData;
        private Panel panelShopOrderDataTitle;
        private RoundPanel panelShopOrderDataStatus;
        private Panel panelShopOrderDataScroll;
        private RoundPanel panelShopOrderDataHeader;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private ExtendListView listViewOrder;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Label label6;
        private ImageList imageListOrderShop;
        private Panel m_panelSearchApprovalNum;
        private Label label1;
        private ColorButton buttonSearchApprovalNum;
        private MoneyTextBox textboxApprovalNum;
        private Label label5;
        private ColorButtonImage buttonFilterOrderAll;
        private ColorButtonImage buttonFilterOrderShop;
        private ColorButtonImage buttonFilterOrderDelivery;
        private ColorButtonImage buttonFilterOrderTogo;
        private ColorButtonImage buttonFilterOrderKiosk;
        private ImageList imageListOrder;
        private DateTimePicker dateTimePickerOrderDate;
        private ColorButton buttonExportToExcel;
        private ColorButton m_ctrlCancelPaymentOnAnotherDevice;
        private ColorButton buttonDeliveryManPageDown;
        private ColorButton buttonDeliveryManPageUp;
        private Panel panelDeliveryManList;
        private RoundPanel panelLeftSide;
        private ColorButtonImage buttonFilterOrderStatusCanceled;
        private ColorButton buttonOrderPageEnd;
        private ColorButton buttonOrderPageHome;
        private ColorButton buttonOrderPageUp;
        private ColorButton buttonOrderPageDown;
        private Panel panelSalesTotal;
        private Label labelSalesTotalAmount;
        private Label labelSalesTotalTitle;
        private Panel panelSales;
        private Label labelSalesAmount;
        private Label labelSalesTitle;
        private Panel panelSalesUnpaid;
        private Label labelSalesUnpaidAmount;
        private Label labelSalesUnpaidTitle;
        private Panel panelSalesInPorcessing;
        private Label labelSalesInPorcessingAmount;
        private Label labelSalesInPorcessingTitle;
        private Panel panelSalesCancel;
        private Label labelSalesCancelAmount;
        private Label labelSalesCancelTitle;
        private PictureBox pictureBoxSalesLine1;
        private Panel panel5;
        private PictureBox pictureBoxSalesLine7;
        private Panel panelSalesDiscount;
        private PictureBox pictureBoxSalesLine5;
        private Label labelSalesDiscountAmount;
        private Label labelSalesDiscountTitle;
        private PictureBox pictureBoxSalesLine2;
        private PictureBox pictureBoxSalesLine4;
        private PictureBox pictureBoxSalesLine3;
        private Panel panelPaymentCash;
        private PictureBox pictureBox1;
        private Label labelPaymentCashAmount;
        private Label labelPaymentCashTitle;
        private Panel panelPaymentFintech;
        private PictureBox pictureBox4;
        private Label labelPaymentFintechAmount;
        private Label labelPaymentFintechTitle;
        private Panel panelPaymentPrepaid;
        private PictureBox pictureBox3;
        private Label labelPaymentPrepaidAmount;
        private Label labelPaymentPrepaidTitle;
        private Panel panelPaymentCard;
        private PictureBox pictureBox2;
        private Label labelPaymentCardAmount;
        private Label labelPaymentCardTitle;
        private Label labelPage;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeaderDummy;
        private ColorButton buttonApprovalNoReset;
        private ColorButtonImage buttonMonthNext;
        private ColorButtonImage buttonDayNext;
        private ColorButtonImage buttonDayPrevious;
        private ColorButtonImage buttonMonthPrevious;
        private ColorButtonImage buttonToday;
        private Panel panelPaymentSimple;
        private PictureBox pictureBox5;
        private Label labelPaymentSimpleAmount;
        private Label labelPaymentSimpleTitle;
        private Panel panel1;
        private PictureBox pictureBox6;
        private Label labelVaultCashAmount;
        private Label labelVaultCashTitle;
        private Label label4;

        
        
        
        public FormSalesDetailDayAll()
        {
            // Must run first, because the designer fields used just below are null until
            // InitializeComponent creates them, and the button list would then hold nulls.
            InitializeComponent();

            _dao = new DaoBaseCRM();
            _buttonDeliveryMans = new List<ColorButtonImage>()
            {
                buttonDeliveryMan1,
                buttonDeliveryMan2,
                buttonDeliveryMan3,
                buttonDeliveryMan4,
                buttonDeliveryMan5,
                buttonDeliveryMan6,
                buttonDeliveryMan7,
                buttonDeliveryMan8,
                buttonDeliveryMan9,
                buttonDeliveryMan10
            };
        }

        public void SetParentPanel(Panel P)
        {
            this._parentPanel = P;
        }

        /// <summary>
        /// Rebuilds the icon map for order-sheet companies and re-applies the current order-type
        /// filter; it can be called from any thread.
        /// </summary>
        public void invalidateOrderSheetOrderIcon()
        {
            // When called from a worker thread, the call is re-sent to the UI thread through
            // Invoke and this pass returns, since the image list and controls must be changed on
            // the thread that owns them.
            if (this.InvokeRequired)
            {
                this.Invoke(new invalidateOrderSheetOrderIconDelegate(invalidateOrderSheetOrderIcon));
                return;
            }

            // With no company list, nothing is mapped, but the order-type filter is still
            // re-applied below.
            if (OrderPlatform.ServiceOrderCompanies != null)
            {
                // Only the name-to-index map is cleared; images already in imageListOrder stay
                // where they are, and new ones are appended after them.
                _orderSheetFromIcon.Clear();

                OrderPlatform.ServiceOrderCompanies.ForEach(o =>
                {
                    // Companies without an icon path, or whose image fails to load (null), get no
                    // entry, so their orders fall back to the default delivery icon in
                    // getOrderIcon.
                    if (string.IsNullOrEmpty(o.OrderIconFilePathName) == false)
                    {
                        System.Drawing.Image OrderFormImage = TRControls.TRControlUtils.loadImage(o.OrderIconFilePathName);
                        if (OrderFormImage !=  null)
                        {
                            // The index is read before the image is added, so it equals the
                            // position the new image takes; with 17 images present, the first
                            // company icon gets 17. A repeated company Name would make
                            // Dictionary.Add throw.
                            _orderSheetFromIcon.Add(o.Name, imageListOrder.Images.Count);
                            imageListOrder.Images.Add(OrderFormImage);
                        }
                    }
                });
            }

            updateOrderType(_filterOrderType);
        }

        /// <summary>
        /// Picks an icon index by checking ORDER_TYPE_SUB first, then ORDER_TYPE, and for delivery
        /// orders the numeric source code returned by OrderFrom.getFrom. The numbers match the
        /// index comments in InitUIControls. Other order types give -1, and so does any exception,
        /// which is logged.
        /// </summary>
        private int getOrderIcon(Order order)
        {
            try
            {
                // The sub-type test comes first, so an order with ORDER_TYPE_SUB "T" gets icon 2
                // whatever its ORDER_TYPE is.
                if (String.Compare(order.ORDER_TYPE_SUB, "T") == 0)
                {   // Togo
                    return 2;
                }
                else if (String.Compare(order.ORDER_TYPE, "S") == 0)
                {   //table
                    return 0;
                }
                else if (String.Compare(order.ORDER_TYPE, "D") == 0)
                {
                    // Example: a "D" order whose ORDER_FROM maps to 103 returns 8, and one that
                    // maps to 101 returns 10 if its sub-type converts to the matching togo
                    // variant, otherwise 4.
                    int order_from = OrderFrom.getFrom(order.ORDER_FROM);
                    switch (order_from)
                    {
                        case 101:
                            return DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB) == DeliveryAppOrderPaper.OrderTypeSub.D_BAEMIN_Togo ? 10 : 4;
                        case 102:
                            return DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB) == DeliveryAppOrderPaper.OrderTypeSub.D_YOGIYO_Togo ? 11 : 5;
                        case 103:
                            return 8;
                        case 104:
                            return 9;
                        case 105:
                            return 12;
                        case 106:
                            return 7;
                        case 108:
                            return 14;   
                        case 20:
                            return 15;
                        case 21:
                            return 16;
                        default:
                            // For any other source code, an order-sheet company icon registered
                            // under the raw ORDER_FROM string is used, and 1 is the fallback.
                            int index;

                            // 주문 시트 추가
                            if (string.IsNullOrEmpty(order.ORDER_FROM) == false && _orderSheetFromIcon.TryGetValue(order.ORDER_FROM, out index))
                            {
                                return index;
                            }

                            return 1;
                    }
                }
                else if (String.Compare(order.ORDER_TYPE, "K") == 0)
                {
                    // Kiosk orders share index 15 with source code 20.
                    return 15;
                }

            }
            catch (Exception ex)
            {
                Log.Error("FormMain_SmartPro_Togo", ex);
            }
            return -1;
        }

        /// <summary>
        /// Hides the host panel through the main form's ShowHidePanel delegate, then disposes and
        /// closes this form.
        /// </summary>
        private void imgBtnHome_Click(object sender, EventArgs e)
        {
            ShowHidePanel showHidePanel = new ShowHidePanel(GlobalValue.FormMain.ShowHidePanel);
            showHidePanel( _parentPanel, false);
            this.Dispose();
            Close();
        }

        /// <summary>
        /// Order matters here: InitUIControls builds the list view extender and the first icons,
        /// the images below are appended after them, and _initialized is set before the first
        /// updateOrderType call.
        /// </summary>
        private void FormOrderDeliveryStatus_Load(object sender, EventArgs e)
        {
            InitUIControls();

            // Appends a second set of built-in icons, read from the application folder, after
            // everything InitUIControls added; Image.FromFile throws if a file is missing.
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_table.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_phone.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_togo.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_mobile.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_baemin.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_yogiyo.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_bdtong.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_Kakao.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_wmpo.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_coupangeats.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_baemin1.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_yogiyo_express.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_specialdelivery.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_foodnet24.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_kiosk.png")));
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(Path.Combine(Program.mAppPath, "images/v3.0/order_tab.png")));

            #region 주문 시트 외부 채널 주문 아이콘 추가

            invalidateOrderSheetOrderIcon();

            #endregion

            _initialized = true;

            updateOrderType(_filterOrderType);

            // In delivery-only mode the kiosk type filter is hidden.
            if (GlobalValue.IsDeliveryOnlyMode)
            {
                buttonFilterOrderKiosk.Visible = false;
            }
        }
        private void InitUIControls()
        {
            // Excel export is enabled only in main-POS mode.
            this.buttonExportToExcel.Enabled = GlobalValue.IsMainPosMode;

            this.buttonFilterOrderAll.setImage(null, Images.sub_icn, Images.sub_icn, null, Images.sub_icn);
            this.buttonFilterOrderShop.setImage(null, Images.sub_icn, Images.sub_icn, null, Images.sub_icn);
            this.buttonFilterOrderDelivery.setImage(null, Images.sub_icn, Images.sub_icn, null, Images.sub_icn);
            this.buttonFilterOrderTogo.setImage(null, Images.sub_icn, Images.sub_icn, null, Images.sub_icn);
            this.buttonFilterOrderKiosk.setImage(null, Images.sub_icn, Images.sub_icn, null, Images.sub_icn);

            InitDate();
            // The extender wraps listViewOrder and must exist before the addImage calls below.
            _listViewExtender = new ListViewExtenderOrderSalesDay(this.listViewOrder, false, null);

            // 0
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_table.png"))));
            // 1
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_phone.png"))));
            // 2
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_togo.png"))));
            // 3
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_mobile.png"))));
            // 4
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_baemin.png"))));
            // 5
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_yogiyo.png"))));
            // 6
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_bdtong.png"))));
            // 7
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_Kakao.png"))));
            // 8
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_wmpo.png"))));
            // 9
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_coupangeats.png"))));
            // 10
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_baemin1.png"))));
            // 11
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_yogiyo_express.png"))));
            // 12
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_specialdelivery.png"))));
            // 13
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_foodnet24.png"))));
            // 14
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_ddangyo.png"))));
            // 15
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_kiosk.png"))));
            // 16
            imageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getLegacyImageFile(("v3.0/order_tab.png"))));

            // Registers the same 17 files with the list view extender, in the same order as
            // imageListOrder above, so positions 0 to 16 agree in both.
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_table.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_phone.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_togo.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_mobile.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_baemin.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_yogiyo.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_bdtong.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_Kakao.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_wmpo.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_coupangeats.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_baemin1.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_yogiyo_express.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_specialdelivery.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_foodnet24.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_ddangyo.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_kiosk.png")));
            this._listViewExtender.addImage(PathUtils.getLegacyImageFile(("v3.0/order_tab.png")));

            #region 주문 시트 외부 채널 주문 아이콘 추가

            invalidateOrderSheetOrderIcon();

            #endregion

            // The "All" status button starts checked.
            this.buttonFilterOrderStatusAll.Checked = true;

            #region 주문상태 선택
            this.buttonFilterOrderStatusAll.setImage(Images.Chk_btn_none      , Images.Chk_btn_check     , Images.Chk_btn_check     , Images.Chk_btn_none      , Images.Chk_btn_check);
            this.buttonFilterOrderStatusInProcessing.setImage(Images.Chk_btn_none      , Images.Chk_btn_check     , Images.Chk_btn_check     , Images.Chk_btn_none      , Images.Chk_btn_check);
            this.buttonFilterOrderStatusCompleted.setImage(Images.Chk_btn_none      , Images.Chk_btn_check     , Images.Chk_btn_check     , Images.Chk_btn_none      , Images.Chk_btn_check);
            #endregion

            #region 배달원별 조회
            _buttonDeliveryMans?.ForEach(o =>
            {
                o.setImage(null, Images.Chk_btn_check, Images.Chk_btn_check, null, Images.Chk_btn_check);
            });
            // Runs after the button images are set, since it reads the active delivery men from
            // the database and pages them onto these buttons.
            this.InitDeliveryManButtons();
            #endregion

            // 당일 확인 번호
            this.textboxApprovalNum.ChangeMoneyFormat = false;
            // Approval-number input is limited to 12 characters, and money formatting is switched
            // off on the line above.
            this.textboxApprovalNum.MaxLength = 12;

            // The cancel-on-another-device button is shown only when the configured payment device
            // index is 7 and the current device company's external code equals the listed string;
            // otherwise it keeps its designer visibility.
            SPAYMENT_DEVICE_COMPANY spaymentDeviceCompany = CPaymentMgr.GetCurrentSPAYMENT_DEVICE_COMPANY();
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == 7 && spaymentDeviceCompany.strExtCode == "KICC_DEAMON")
            {
                this.m_ctrlCancelPaymentOnAnotherDevice.Visible = true;
            }
        }
        /// <summary>
        /// Puts the sales day into the date picker and passes it to UpdateDateLabel.
        /// </summary>
        private void InitDate()
        {
            dateTimePickerOrderDate.Value= _dateTimeSales;
            UpdateDateLabel(_dateTimeSales);
        }

        private void UpdateDateLabel(DateTime dateIn)
        {
            DateTime date = dateIn;
            String dateMon = String.Format("{0}년 {1:00}월", date.Year, date.Month);
            String dateDay = String.Format("{0:00} 일", date.Day);
        }
        /// <summary>
        /// Generic handlers that leave all item and sub-item drawing to the default renderer.
        /// </summary>
        private void lv_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        private void lv_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }


        /// <summary>
        /// Columns 1 and 2 are drawn here with text centred both ways, in the sub-item's own font
        /// and colour; every other column uses default drawing.
        /// </summary>
        private void listViewOrder_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, e.Bounds, e.SubItem.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    e.DrawDefault = true;
                }
            }

        /// <summary>
        /// Unselected rows get their background filled with the item's BackColor. DrawDefault is
        /// set to false so the item is not drawn by default; the cell contents come from the
        /// DrawSubItem handler. Selected rows are not filled here.
        /// </summary>
        private void listViewOrder_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if ((e.State & ListViewItemStates.Selected) == 0)
            {
                using (SolidBrush brush = new SolidBrush(e.Item.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
            e.DrawDefault = false;
        }


        #region 필터
        /// <summary>
        /// The four status buttons act as one exclusive group: each click checks only its own
        /// button, stores the matching ORDER_STATUS and reloads the list through fillOrderList.
        /// </summary>
        private void buttonFilterOrderStatusAll_Click(object sender, EventArgs e)
        {
            this.buttonFilterOrderStatusAll.Checked = true;
            this.buttonFilterOrderStatusInProcessing.Checked = false;
            this.buttonFilterOrderStatusCompleted.Checked = false;
            this.buttonFilterOrderStatusCanceled.Checked = false;
            this._filterOrderStatus = ORDER_STATUS.ALL;
            fillOrderList();
        }

        private void buttonFilterOrderStatusInProcessing_Click(object sender, EventArgs e)
        {
            this.buttonFilterOrderStatusAll.Checked = false;
            this.buttonFilterOrderStatusInProcessing.Checked = true;
            this.buttonFilterOrderStatusCompleted.Checked = false;
            this.buttonFilterOrderStatusCanceled.Checked = false;
            this._filterOrderStatus = ORDER_STATUS.INPROGRESSING;
            fillOrderList();
        }
        private void buttonFilterOrderStatusCompleted_Click(object sender, EventArgs e)
        {
            this.buttonFilterOrderStatusAll.Checked = false;
            this.buttonFilterOrderStatusInProcessing.Checked = false;
            this.buttonFilterOrderStatusCompleted.Checked = true;
            this.buttonFilterOrderStatusCanceled.Checked = false;
            this._filterOrderStatus = ORDER_STATUS.COMPLETED;
            fillOrderList();
        }

        private void buttonFilterOrderStatusCanceled_Click(object sender, EventArgs e)
        {
            this.buttonFilterOrderStatusAll.Checked = false;
            this.buttonFilterOrderStatusInProcessing.Checked = false;
            this.buttonFilterOrderStatusCompleted.Checked = false;
            this.buttonFilterOrderStatusCanceled.Checked = true;
            this._filterOrderStatus = ORDER_STATUS.CANCELED;
            fillOrderList();
        }
        #endregion

        #region 배달원별 조회

        /// <summary>
        /// Reloads the active delivery men (STATUS = "Y") and refreshes delivery-man paging before
        /// showing the current page.
        /// </summary>
        private void InitDeliveryManButtons()
        {
            _deliveryMans?.Clear();

            // If the DAO returns null, the list stays null and the counts below use 0.
            _deliveryMans = _dao.getDeliveryManList(new Hashtable{ { "STATUS", "Y" } })?.ToList();

            // PageInfo is created once, using the button count as the page size; later calls only
            // update its item count. Example: 23 active delivery men and 10 buttons give
            // PageInfo(23, 10).
            if (this._pageInfoDeliveryMan == null)
            {
                this._pageInfoDeliveryMan = new PageInfo(_deliveryMans?.Count ?? 0, this._pagePerDeliveryManItemCount);
            }
            else
            {
                this._pageInfoDeliveryMan.mItemCnt = _deliveryMans?.Count ?? 0;
            }
            ShowDeliveryManPerPage(_deliveryMans);
        }
        #endregion
    }
}
