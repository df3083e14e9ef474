/*
 * Shows the store's order lists on one main-screen panel and switches between modes: all, table
 * (shop), delivery, togo and kiosk. m_mybellMode picks the mode. Delivery and shop lists are
 * rebuilt here, while togo, kiosk and all are passed to child forms that may be null. The hosting
 * main form drives the panel through the ISubMain methods, and the payment manager calls back
 * through ICallBackPaymentMgr. Delivery agency notifications are re-raised as events so an open
 * agency-call dialog can listen. Clicks on delivery rows lead to map display, delivery agency or
 * MateConnect calls, and clipboard copies of order or address data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.ui;
using System.Drawing;
using MELTETIX.ModooPos.App.ui.popup;
using System.Net.NetworkInformation;
using MELTETIX.ModooPos.App.ui.control;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.GUIControl;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using System.Media;
using MELTETIX.ModooPos.App.mateConnect;
using ToastsManager = MELTETIX.ModooPos.App.common.ToastsManager;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.ModooPos.App.ui.main
{
  public partial class FormMainOrderList : FormMainBase, ISubMain, QUADARIO.CydeNia.App.Payment.IPaymentMgr
  {
    /// <summary>
    /// Cleared only in the cancel-completed branch of ICallBackPaymentMgr, where a non-null value
    /// is what causes the device module to be released.
    /// </summary>
    private CPaymentMgr m_PaymentMgr = null;

    /// <summary>
    /// Set by ISM_Show_All to the delivery men queried with STATUS "Y", or to null when the query
    /// returns nothing.
    /// </summary>
    private List<DeliveryMan> mLstDeliveryMan;
    /// <summary>
    /// The delivery extender's SmallView flag is kept in step with the layout setting by
    /// invalidateDeliverListViewMode.
    /// </summary>
    private ListViewExtenderForSmartPro mListViewExtenderDelivery;
    private ListViewExtenderForSmartPro mListViewExtenderShop;
    /// <summary>
    /// The child mode forms are always called with the null-conditional operator, so a null form
    /// just skips that mode's refresh.
    /// </summary>
    private FormMainAll _formMainAll;
    private FormMainTogo _formMainTogo;
    private FormMainKiosk _formMainKiosk;
    private int mShopOrderListFilter;
    private TFloor m_TFloor;
    private List<Order> m_listShopOrder;
    private List<TTable> m_listShopTables;
    private List<ShopTableSummary> m_listShopTableSummarys;
    private List<TFloor> m_listTFloor;
    /// <summary>
    /// The delivery filter starts at 1 rather than 0.
    /// </summary>
    private int mDeliveryOrderListFilter = 1;
    private Dictionary<string, int> _orderSheetFromIcon = new Dictionary<string, int>();
    /// <summary>
    /// Starts at -1, which is below any valid list index.
    /// </summary>
    private int m_nCurFloorIndex = -1;

    /// <summary>
    /// Designer-held controls. InitializeComponent in the constructor creates them, so none may be
    /// touched before it runs.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelAll;
    private System.Windows.Forms.Panel panelShop;
    private System.Windows.Forms.Panel panelDelivery;
    private System.Windows.Forms.Panel panelTogo;
    private System.Windows.Forms.Panel panelKiosk;
    private System.Windows.Forms.PictureBox picOderlistHeader;
    private System.Windows.Forms.ListView listViewOrderDelivery;
    private System.Windows.Forms.ColumnHeader columnHeaderDummy;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.Panel panelBackDMan;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderDeliveryPgUp;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderDeliveryPgDn;
    private MELTETIX.Library.UIControls.control.ColorButton btnDelivery;
    private MELTETIX.Library.UIControls.control.ColorButton btnManager;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderDelivery;
    private MELTETIX.Library.UIControls.control.ColorButton buttonDetailsOfSales;
    private System.Windows.Forms.ImageList imageListOrderDelivery;
    private System.Windows.Forms.ImageList imageListOrderShop;
    private TRControls.TRNinePatchPanel panelDeliveryHeader;
    private MELTETIX.Library.UIControls.control.ColorButton btnRecoveryPlate;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader1;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader6;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader4;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader3;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private TRControls.TRNinePatchPanel panelShopHeader;
    private MELTETIX.Library.UIControls.control.ColorButton btnNextFloor;
    private MELTETIX.Library.UIControls.control.ColorButton btnPrevFloor;
    private MELTETIX.Library.UIControls.control.ColorButton imageButtonShopTableMerge;
    private System.Windows.Forms.Label lblFloor;
    private MELTETIX.Library.UIControls.control.ColorButton imageButtonShopTableMove;
    private ShopTableControl ctrlShopTable;
    private System.Windows.Forms.ListView listViewOrderShop;
    private System.Windows.Forms.ColumnHeader columnShopHeaderDummy;
    private System.Windows.Forms.ColumnHeader columnShopHeader1;
    private System.Windows.Forms.ColumnHeader columnShopHeader2;
    private System.Windows.Forms.ColumnHeader columnShopHeader3;
    private System.Windows.Forms.ColumnHeader columnShopHeader4;
    private System.Windows.Forms.ColumnHeader columnShopHeader5;
    private System.Windows.Forms.ColumnHeader columnShopHeader6;
    private MELTETIX.Library.UIControls.control.ColorButton btnMoneyChange;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.PictureBox pictureBox5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.PictureBox pictureBox13;
    private System.Windows.Forms.PictureBox pictureBox12;
    private System.Windows.Forms.PictureBox pictureBox10;
    private System.Windows.Forms.PictureBox pictureBox9;
    private System.Windows.Forms.PictureBox pictureBox8;
    private System.Windows.Forms.PictureBox pictureBox7;
    private System.Windows.Forms.PictureBox pictureBox6;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.Label labelDeliveryOderPage;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripDeliveryOrder;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderModify;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderCancel;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeliveryCancel;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOrderComplete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeliverySheet;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintDeliveryOrderSheet;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintReceipt;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.PictureBox pictureBox21;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader8;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lblOrderDeliveryListHeader5;
    private MELTETIX.Library.UIControls.control.ColorButton imageButtonPackageOrder;
    private System.Windows.Forms.Panel panelHeaderShopListView;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.PictureBox pictureBox22;
    private System.Windows.Forms.PictureBox pictureBox23;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.PictureBox pictureBox28;
    private System.Windows.Forms.PictureBox pictureBox29;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.PictureBox pictureBox30;
    private System.Windows.Forms.PictureBox pictureBox31;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.PictureBox pictureBox32;
    private System.Windows.Forms.Panel panelShopListViewPage;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderShopPgUp;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderShopPgDn;
    private System.Windows.Forms.Label labelShopOrderPage;
    private MELTETIX.Library.UIControls.control.ColorButton imageButtonCouponOrder;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderTogo;
    private MELTETIX.Library.UIControls.control.ColorButton2Line buttonOrderModeAll;
    private MELTETIX.Library.UIControls.control.ColorButton2Line buttonOrderModeTable;
    private MELTETIX.Library.UIControls.control.ColorButton2Line buttonOrderModeDelivery;
    private MELTETIX.Library.UIControls.control.ColorButton2Line buttonOrderModeTogo;
    private MELTETIX.Library.UIControls.control.ColorButton2Line buttonOrderModeKiosk;
    private MELTETIX.Library.UIControls.control.ImageTextButton imageTextButtonDeliveryOrderInProgress;
    private MELTETIX.Library.UIControls.control.ImageTextButton imageTextButtonDeliveryOrderDone;
    private MELTETIX.Library.UIControls.control.ImageTextButton imageTextButtonDeliveryOrderAll;
    private MELTETIX.Library.UIControls.control.ColorButton buttonDeliverListViewMode;
    private MELTETIX.Library.UIControls.control.ImageTextButton imageTextButtonShopOrderTogo;
    private MELTETIX.Library.UIControls.control.ImageTextButton imageTextButtonShopOrderTable;
    private MELTETIX.Library.UIControls.control.ImageTextButton imageTextButtonShopOrderDone;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderDeliveryPageEnd;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderDeliveryPageHome;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderShopPageEnd;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderShopPageHome;
    private MELTETIX.Library.UIControls.control.ColorButton buttonOrderShop;
    private MELTETIX.Library.UIControls.control.ColorButtonImage buttonDisplayTableDuration;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.ColumnHeader columnShopHeader7;
    private System.Windows.Forms.ColumnHeader columnShopHeader8;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.PictureBox pictureBox2;

    /// <summary>
    /// Both ratios default to 1, meaning no scaling. UpdateResizeAdjusterratioRatio sets them, and
    /// invalidateOrderListMode reads the width ratio to space the mode buttons.
    /// </summary>
    private double _resizeAdjusterratioRatioWidth { get; set; } = 1;
    private double _resizeAdjusterratioRatioHeight { get; set; } = 1;

    /// <summary>
    /// Both mainForm and dao default to null and are passed unchanged to the base form.
    /// </summary>
    public FormMainOrderList(FormMain mainForm = null, DaoBaseCRM dao = null)
      : base(mainForm, dao)
    {
      InitializeComponent();
      // Runs only after InitializeComponent, because it works on the designer controls just
      // created.
      InitCustomizingComponent();

      // Overrides the field initializer's Normal row count when the small delivery view is on, so
      // paging matches the row height chosen on the next line.
      m_nPagePerDeliveryCount = Settings.Data.Layout.LayoutDeliverySmallView ?
                                model.LayoutData.Small.Rows : model.LayoutData.Normal.Rows;
      // A 1-pixel-wide image list is used only to set row height. A WinForms ListView makes its
      // rows as tall as its SmallImageList images, so a taller image gives taller rows. The shop
      // list always uses the Normal height.
      imageListOrderDelivery.ImageSize = new System.Drawing.Size(1, Settings.Data.Layout.LayoutDeliverySmallView ? model.LayoutData.Small.Height : model.LayoutData.Normal.Height);
      imageListOrderShop.ImageSize = new System.Drawing.Size(1, model.LayoutData.Normal.Height);
    }

    /// <summary>
    /// Finalizer that drops the page info objects and empties and releases both cached order lists.
    /// Each list is null-checked because it may never have been loaded.
    /// </summary>
    ~FormMainOrderList()
    {
      _pageInfoDelivery = null;
      _pageInfoShop = null;

      if (_deliveryOrders != null)
      {
        _deliveryOrders.Clear();
        _deliveryOrders = null;
      }

      if (_storeOrders != null)
      {
        _storeOrders.Clear();
        _storeOrders = null;
      }
    }


    #region ICallBackPaymentMgr
    /// <summary>
    /// UPDATE_UI redraws the screen with updateMode false. CANCEL_WORKER_THREAD_COMPLETED releases
    /// the payment device, but only when a payment manager is still held. Other callback values are
    /// ignored.
    /// </summary>
    public void ICallBackPaymentMgr(QUADARIO.CydeNia.App.Payment.EPaymentCallBack eData)
    {
      switch (eData)
      {
        case QUADARIO.CydeNia.App.Payment.EPaymentCallBack.UPDATE_UI:
          {
            FillScreenData(false);
          }
          break;


        case QUADARIO.CydeNia.App.Payment.EPaymentCallBack.CANCEL_WORKER_THREAD_COMPLETED:
          {
            if (m_PaymentMgr != null)
            {
              // The static do-not-release flag is turned off before ReleaseDeviceModule, so the
              // release runs with that flag cleared. Then the reference is dropped, so a repeated
              // callback does nothing.
              QUADARIO.CydeNia.App.Payment.CPaymentMgr.SetDoNotRelease(false);
              QUADARIO.CydeNia.App.Payment.CPaymentMgr.ReleaseDeviceModule();

              m_PaymentMgr = null;
            }
          }
          break;
      }
    }
    #endregion

    #region ISubMain - implements
    /// <summary>
    /// Rows per page for each list. The delivery count changes with the small or normal view, while
    /// the shop count stays at the Normal row count.
    /// </summary>
    private int m_nPagePerDeliveryCount = MELTETIX.ModooPos.App.model.LayoutData.Normal.Rows;
    private int m_nPagePerShopCount = MELTETIX.ModooPos.App.model.LayoutData.Normal.Rows;

    /// <summary>
    /// A null page info tells ShowOrderDelivery (and ShowOrderShop for the shop list) to build
    /// paging again. invalidateDeliverListViewMode depends on this when the row count changes.
    /// </summary>
    private MELTETIX.ModooPos.App.common.PageInfo _pageInfoDelivery = null;
    private MELTETIX.ModooPos.App.common.PageInfo _pageInfoShop = null;
    /// <summary>
    /// Starts in DELIVERY mode. ISM_Show_OrderDelivery and invalidateOrderList both branch on this
    /// value to decide which list to refresh.
    /// </summary>
    private ORDER_LIST_MODE m_mybellMode = ORDER_LIST_MODE.DELIVERY;
    /// <summary>
    /// Forwards the nullable mode as is to updateMybellMode, which handles a null value.
    /// </summary>
    public void ISM_UpdateMode(ORDER_LIST_MODE? mybellMode)
    {
      updateMybellMode(mybellMode);
    }
    private IList<Order> _deliveryOrders = null;
    private IList<Order> _storeOrders = null;
    /// <summary>
    /// Redraws the screen first. It then shows the bowl-retrieval button only when that option is
    /// on, and reloads the list of active delivery men.
    /// </summary>
    public void ISM_Show_All(bool updateMode)
    {
      FillScreenData(updateMode);

      btnRecoveryPlate.Visible = Settings.Data.operation_management.use_retrieve_bowl;

      Hashtable dhParams = new Hashtable();
      dhParams.Add("STATUS", "Y");
      // The result is kept only when it has at least one entry. The `as` cast also gives null if
      // the returned IList is not a List<DeliveryMan>.
      IList<DeliveryMan> tmp = _dao.getDeliveryManList(dhParams);

      // null이면 리스트에 추가되지 않음
      mLstDeliveryMan = tmp != null && tmp.Count > 0 ? tmp as List<DeliveryMan> : null;
    }

    public void ISM_Show_Customer()
    {
    }

    public void ISM_Show_Time()
    {
    }

    /// <summary>
    /// Does nothing unless logged in. Delivery mode rebuilds the rows through ShowOrderDelivery and
    /// then repaints. Shop mode calls ShowOrderShop, and the other modes ask their child form to
    /// repaint. After any branch the dashboard order count is refreshed, even when no mode matched.
    /// </summary>
    public void ISM_Show_OrderDelivery()
    {

      if (GlobalValue.IsLogin)
      {
        if(m_mybellMode == ORDER_LIST_MODE.DELIVERY)
        {
          ShowOrderDelivery();
          listViewOrderDelivery.Invalidate();
        }
        else if (m_mybellMode == ORDER_LIST_MODE.TOGO)
        {
          _formMainTogo?.invalidateOrderList();
        }
        else if (m_mybellMode == ORDER_LIST_MODE.KIOSK)
        {
          _formMainKiosk?.invalidateOrderList();
        }
        else if(m_mybellMode == ORDER_LIST_MODE.ALL)
        {
          _formMainAll?.invalidateOrderList();
        }
        else if(m_mybellMode == ORDER_LIST_MODE.SHOP)
        {
          ShowOrderShop();
        }
        refreshDashboardOrderCount();
      }
    }

    public void ISM_Show_MyVersion()
    {
      ShowMyVersion();
    }
    #endregion

    /// <summary>
    /// A lighter refresh than ISM_Show_OrderDelivery. Delivery mode only repaints the existing
    /// rows, and the dashboard count is not refreshed. Any mode not matched above, SHOP included,
    /// falls through to ShowOrderShop.
    /// </summary>
    public void invalidateOrderList()
    {
      if (GlobalValue.IsLogin)
      {
        if (m_mybellMode == ORDER_LIST_MODE.DELIVERY)
        {
          listViewOrderDelivery.Invalidate();
          return;
        }
        else if (m_mybellMode == ORDER_LIST_MODE.TOGO)
        {
          _formMainTogo?.invalidateOrderList();
          return;
        }
        else if (m_mybellMode == ORDER_LIST_MODE.KIOSK)
        {
          _formMainKiosk?.invalidateOrderList();
          return;
        }
        else if (m_mybellMode == ORDER_LIST_MODE.ALL)
        {
          _formMainAll?.invalidateOrderList();
          return;
        }
        ShowOrderShop();
        return;
      }
    }

    /// <summary>
    /// Every exception thrown by the event subscribers is swallowed, so a failing listener never
    /// reaches the caller that delivered the notification.
    /// </summary>
    public void ISM_OnDeliveryAgencyNotification(DeliveryAgency.Model.DataNotification dataNotification)
    {
      try
      {
        fireEventDeliveryAgencyNotification(dataNotification);
      }
      catch (Exception) { }
    }

    public void ISM_OnDeliveryAgencyNotificationV2(DeliveryAgency.Model.DataNotificationV2 dataNotificationV2)
    {
      try
      {
        fireEventDeliveryAgencyNotificationV2(dataNotificationV2);
      }
      catch (Exception) { }
    }


    /// <summary>
    /// Only stores the ratios. Button spacing changes at the next invalidateOrderListMode call.
    /// </summary>
    public void UpdateResizeAdjusterratioRatio(double ratioWidth, double ratioHeight)
    {
      _resizeAdjusterratioRatioWidth = ratioWidth;
      _resizeAdjusterratioRatioHeight = ratioHeight;
    }
    /// <summary>
    /// Shows a modal map for one order. It stops with an error box when the order is null or no
    /// network is available, and it needs a geocode before the map can open.
    /// </summary>
    private void OnViewMap(Order order)
    {
      if (order == null)
      {
        App.common.MessageBox.Error(this, "주문 정보를 확인 할 수 없습니다."); return;

      }

      if (NetworkInterface.GetIsNetworkAvailable() == false)
      {
        App.common.MessageBox.Error(this, "인터넷 연결 상태를 확인 해주세요."); return;
      }

      //geocode 정보가 없으면 조회 또는 재조회 한다...
      TOrderAddress address = _dao.getTOrderAddress(order.ORDER_NO, order.ORDER_UUID);
      // A null address row or an empty geocode_address string both lead to a null geocode, which
      // causes a fresh lookup below.
      GeocodeAddress geocode = string.IsNullOrEmpty(address?.geocode_address) ? null : JsonUtils.getJsonObject<GeocodeAddress>(address.geocode_address);

      if (geocode == null)
      {
        // db에서 geocode정보를 갱신하고 갱신된 정보를 out으로 거네준다 
        string message;
        // Looks up the geocode again, stores it and returns it through geocode. A negative return
        // code is a failure and appears in the error toast, for example "(-1)".
        int nGetGeocoding = MapUtils.updateOrderGeocode(order, _dao, true, out geocode, out message);

        if (nGetGeocoding < 0)
        {
          string message_
            = string.Format("주문번호({0})의 주소 정보를 확인 할 수 없습니다.({1})", order.ORDER_NO, nGetGeocoding);

          ToastsManager.toastsError(message_, 10000);
          return;
        }

        // The latitude/longitude check runs only after a fresh lookup. A geocode already stored
        // skips it and goes straight to the map.
        if (!order.LATITUDE.HasValue || !order.LONGITUDE.HasValue)
        {
          string message_
            = string.Format("주문번호({0})의 위도/경보 정보를 확인 할 수 없습니다.\r\n{1}", order.ORDER_NO, message);

          ToastsManager.toastsError(message_, 10000);
          return;
        }
      }

      // The using block disposes the map form once its modal dialog closes.
      using (FormMap frm = new FormMap(order.ORDER_NO, geocode))
      {
        frm.ShowDialog(this);
      }
    }
    /// <summary>
    /// Shows each mode button, with its panel, only when its list option is enabled. It then lines
    /// up the visible buttons to the right of the All button with no gaps.
    /// </summary>
    public void invalidateOrderListMode()
    {
      // Rounds the scaled 80-pixel step half up. A ratio of 1 gives (int)80.5 = 80, and 1.25 gives
      // (int)100.5 = 100.
      int nWidth = (int)(80f * _resizeAdjusterratioRatioWidth + 0.5f);

      int nIncrement = 1;

      #region 이 코드는 기본 리소스가 있어야 적용되므로 주의하여 조작하여 주셔야 합니다.      
      // Each button and its panel are assigned only when the button's visibility differs from the
      // setting. The panel always takes the same value as its button.
      if (buttonOrderModeTable.Visible != Settings.Data.operation_management.use_order_list_shop)
      {
        buttonOrderModeTable.Visible = panelShop.Visible = Settings.Data.operation_management.use_order_list_shop;
      }

      if (buttonOrderModeDelivery.Visible != Settings.Data.operation_management.use_order_list_delivery)
        buttonOrderModeDelivery.Visible = panelDelivery.Visible = Settings.Data.operation_management.use_order_list_delivery;

      if (buttonOrderModeTogo.Visible != Settings.Data.operation_management.use_order_list_togo)
        buttonOrderModeTogo.Visible = panelTogo.Visible = Settings.Data.operation_management.use_order_list_togo;

      if (buttonOrderModeKiosk.Visible != Settings.Data.operation_management.use_order_list_kiosk)
        buttonOrderModeKiosk.Visible = panelKiosk.Visible = Settings.Data.operation_management.use_order_list_kiosk;
      #endregion

      // nIncrement goes up only for visible buttons, so hidden ones leave no gap. With the table
      // button hidden and a step of 80, delivery sits at All.Left+80 and togo at All.Left+160.
      if (buttonOrderModeTable.Visible)
      {
        buttonOrderModeTable.Location = new Point(buttonOrderModeAll.Left + (nWidth * nIncrement++), buttonOrderModeAll.Top);
      }

      if (buttonOrderModeDelivery.Visible)
      {
        buttonOrderModeDelivery.Location = new Point(buttonOrderModeAll.Left + (nWidth * nIncrement++), buttonOrderModeAll.Top);
      }

      if (buttonOrderModeTogo.Visible)
      {
        buttonOrderModeTogo.Location = new Point(buttonOrderModeAll.Left + (nWidth * nIncrement++), buttonOrderModeAll.Top);
      }

      if (buttonOrderModeKiosk.Visible)
      {
        buttonOrderModeKiosk.Location = new Point(buttonOrderModeAll.Left + (nWidth * nIncrement++), buttonOrderModeAll.Top);
      }
    }

    /// <summary>
    /// Applies the small or normal delivery view setting. The steps run in order: button text, row
    /// height, rows per page, extender flag, layout adjustment, and then a rebuild with paging
    /// reset. Any failure is logged and the rest of the steps are skipped.
    /// </summary>
    private void invalidateDeliverListViewMode()
    {
      try
      {
        buttonDeliverListViewMode.Text = Settings.Data.Layout.LayoutDeliverySmallView ? "작게보기" : "기본보기";
        imageListOrderDelivery.ImageSize = new System.Drawing.Size(1, Settings.Data.Layout.LayoutDeliverySmallView ? model.LayoutData.Small.Height : model.LayoutData.Normal.Height);
        // The image list is assigned again after its ImageSize changes, so the list view picks up
        // the new row height.
        listViewOrderDelivery.SmallImageList = imageListOrderDelivery;
        m_nPagePerDeliveryCount = Settings.Data.Layout.LayoutDeliverySmallView ? model.LayoutData.Small.Rows : model.LayoutData.Normal.Rows;
        mListViewExtenderDelivery.SmallView = Settings.Data.Layout.LayoutDeliverySmallView;

        _formMain?.updateRelocationReSizeAdjusterListViewData(listViewOrderDelivery, true);

        // This has to come after m_nPagePerDeliveryCount changes. Otherwise the rebuild would use
        // paging built for the old row count.
        _pageInfoDelivery = null;  // ShowOrderDelivery에서 새로 다시 셋팅해줌.
        ShowOrderDelivery();
      }
      catch (Exception ex)
      {
        Log.Error(ex);
      }
    }

    /// <summary>
    /// Can be called from any thread. A call from a worker thread is passed to the UI thread
    /// through Invoke and runs this method again there. The user button starts hidden and is shown
    /// only for button codes 1 or 2.
    /// </summary>
    public void invalidateUserButton()
    {
      try
      {
        if (this.InvokeRequired)
        {
          this.Invoke(new invalidateUserButtonDelegate(invalidateUserButton));
        }
        else
        {
          //대기자
          btnDelivery.Visible = false;

          // Code 1 makes it the delivery-man button, enabled only when at least one delivery man
          // is counted. Code 2 makes it the waiting-list button, which is always enabled. Any
          // other code leaves it hidden.
          if (Settings.Data.operation_management.user_button_code == 1)
          {
            btnDelivery.Text = "배달원";
            btnDelivery.Enabled = GlobalValue.DeliveryManCount > 0;
            btnDelivery.Visible = true;
          }

          if (Settings.Data.operation_management.user_button_code == 2)
          {
            btnDelivery.Text = "대기자";
            btnDelivery.Enabled = true;
            btnDelivery.Visible = true;
          }

          // In delivery-only mode the buttons are packed leftward from the manager button with
          // 5-pixel gaps. For example, with the manager at X=900 and a delivery button 100 wide,
          // the delivery button moves to X=795.
          if (GlobalValue.IsDeliveryOnlyMode)
          {
            if (CommonUtil.isDeliveryAgencyEnable())
            {
              // When a delivery agency is enabled, the user button is hidden and the sales-details
              // button takes its place next to the manager button.
              btnDelivery.Visible = false;
              Point p = buttonDetailsOfSales.Location;
              p.X = btnManager.Location.X - buttonDetailsOfSales.Width - 5;
              buttonDetailsOfSales.Location = p;
            }
            else
            {
              // Without an agency, the user button is placed next to the manager button even when
              // a code other than 1 or 2 left it hidden, and sales details goes to its left.
              Point p = btnDelivery.Location;
              p.X = btnManager.Location.X - btnDelivery.Width - 5;
              btnDelivery.Location = p;

              p = buttonDetailsOfSales.Location;
              p.X = btnDelivery.Location.X - buttonDetailsOfSales.Width - 5;
              buttonDetailsOfSales.Location = p;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Log.Error(ex);
      }
    }

    private void OnlistViewOrderDeliveryMapClick(Order order)
    {
      OnViewMap(order);
    }

    /// <summary>
    /// Handles the delivery call for one row. The checks run in order: Baemin Lite orders, package
    /// orders, table or takeout orders, MateConnect, and finally the general path. Every exception
    /// is swallowed without a message.
    /// </summary>
    private void OnlistViewOrderDeliveryAgentClick(OrderListViewItem orderListViewItem)
    {
      try
      {
        if (OrderUtils.isBmagentOrder(orderListViewItem))
        {
          ToastsManager.toastsInformation("배민주문접수PC Lite주문은 배달대행사 호출을 사용하실 수 없습니다.\r\n배민주문접수PC Lite의 설정을 확인 하십시오.", 5000);
          return;
        }

        // orderFrom is compared with 104 below, which skips those orders like table orders, and
        // with 101, which needs the Baemin agency setting.
        int orderFrom = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(orderListViewItem.ORDER_FROM);
        DeliveryAppOrderPaper.OrderTypeSub orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(orderListViewItem.ORDER_TYPE_SUB);

        // 포장 주문.
        if(orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.PACKAGE)
        {
          // A package order opens the package payment UI only when its package flag is "P" and its
          // status is not "F". The list is rebuilt only when that payment call returns true. Any
          // other package order does nothing.
          if(orderListViewItem.ORDER_PACKAGE_FLAG == "P"
            && orderListViewItem.ORDER_STATUS != "F")
          {
            if (CPaymentMgr.CallPaymentUI_PackageOrder(orderListViewItem, this._dao, this, true))
            {
              ShowOrderDelivery();
            }
          }
        }
        else if(orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.USE_TABLE
                || orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.TAKEOUT
                || orderFrom == 104)
        {
          // 테이블 주문 접수는 처리 하지 않음.
          return;
        }
        else if (GlobalValue.UseMateConnect)
        {
          // When MateConnect is in use, an order that came from MateConnect must be called from
          // there. Only other orders are sent through MateConnect.orderDelivery.
          if(OrderUtils.isMateConnectOrder(orderListViewItem))
          {
            ToastsManager.toastsInformation("MATE CONNECT주문입니다.\r\nMATE CONNECT에서 배달요청 하십시오.", 5000);
            return;
          }
          MateConnect.orderDelivery(_dao, orderListViewItem?.ORDER_NO, null);
        }
        else // 일반 배달 호출.
        {
          // callDeliveryMan starts true only when no agency is enabled and the row has no agency
          // call record. If either exists, the agency path below decides instead.
          bool onlyCallDeliveryMan = CommonUtil.isDeliveryAgencyEnable();
          bool callDeliveryMan = (onlyCallDeliveryMan || (orderListViewItem.deliveryAgencyCall != null)) == false;

          if ((orderListViewItem.deliveryAgencyCall != null) || onlyCallDeliveryMan)
          {
            // 기사 지정 된 상태에서는 배달원 호출만 할수있다...
            if (string.IsNullOrEmpty(orderListViewItem.DELIVERY_MAN))
            {
              if (orderFrom == 101 && Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY == false)
              {
                ToastsManager.toastsInformation("배달대행사 호출 할 수 없는 주문 입니다.", 5000);
                return;
              }

              FormDeliveryAgencyCall frm = new FormDeliveryAgencyCall(orderListViewItem.ORDER_NO, GlobalValue.DeliveryAgencyManager.Agency, GlobalValue.DeliveryAgencyManager.ListCookingTime);
              // The dialog is subscribed to both notification events only while it is open.
              // Removing a new delegate instance still works because delegates compare equal by
              // target and method.
              EventDeliveryAgencyNotification += new FormMainBase.DeliveryAgencyNotificationHandler(frm.onDeliveryAgencyNotification);
              EventDeliveryAgencyNotificationV2 += new FormMainBase.DeliveryAgencyNotificationHandlerV2(frm.onDeliveryAgencyNotificationV2);

              DialogResult showResult = frm.ShowDialog(this);

              EventDeliveryAgencyNotification -= new FormMainBase.DeliveryAgencyNotificationHandler(frm.onDeliveryAgencyNotification);
              EventDeliveryAgencyNotificationV2 -= new FormMainBase.DeliveryAgencyNotificationHandlerV2(frm.onDeliveryAgencyNotificationV2);

              // Only an OK result has any effect. An SMS request leads to the delivery-man call
              // below, while a refresh request reloads the lists.
              if (showResult == DialogResult.OK)
              {
                if (frm.DeliveryManSMSCall)
                {
                  callDeliveryMan = true;
                }
                else if (frm.RequestRefresh)
                {
                  ISM_Show_OrderDelivery();
                }
              }
            }
            else
            {
              callDeliveryMan = true;
            }
          }

          // Example: with an agency enabled and DELIVERY_MAN already filled, no dialog opens,
          // callDeliveryMan becomes true, and the main form calls the delivery man.
          if (callDeliveryMan)
          {
            this._formMain.CallDeliveryMan();
          }
        }
      }
      catch (Exception)
      {

      }
    }

    /// <summary>
    /// Copies the order to the clipboard as JSON built from its export model. A failure in building
    /// the model, serializing or using the clipboard becomes an error toast.
    /// </summary>
    private void OnlistViewCopyOrderInformatonClick(Order order)
    {
      try
      {
        QUADARIO.CydeNia.App.Model.OrderExport orderExport = QUADARIO.CydeNia.App.Model.OrderExport.getOrderExport(order);
        string exportJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(orderExport);
        Clipboard.SetText(exportJsonString);

        ToastsManager.toastsInformation(order.ORDER_NO + "\r\n주문정보를 복사 하였습니다.", 5000);
      }
      catch (Exception)
      {
        ToastsManager.toastsError(order.ORDER_NO + "\r\n주문정보를 복사 할 수 없습니다.", 10000);
      }
    }

    private void OnlistViewCopyAddressInformationClick(Order order)
    {
      try
      {
        // An ADDRESS_GUBUN of "R", compared case-insensitively, selects the road-name address
        // lines. Any other value, null included, selects the customer address lines.
        string copyString =
          String.Compare(order.ADDRESS_GUBUN, "R", true) == 0 ?
            order.ROAD_NAME_ADDRESS_1 + " " + order.ROAD_NAME_ADDRESS_2
            :
            order.CUSTOMER_ADDRESS_1 + " " + order.CUSTOMER_ADDRESS_2
            ;

        // Both parts are joined with a space, so two empty parts give " ". Trimming turns that
        // into an empty string, and the method then returns without copying or showing a toast.
        copyString = copyString.Trim();
        if (string.IsNullOrEmpty(copyString))
          return;

        Clipboard.SetText(copyString);
        ToastsManager.toastsInformation(order.ORDER_NO + " 주소를 복사 하였습니다.\r\n" + copyString, 5000);
      }
      catch (Exception)
      {
        ToastsManager.toastsError(order.ORDER_NO + "\r\n주소를 복사 할 수 없습니다.", 10000);
      }
    }

    /// <summary>
    /// Control.DoubleBuffered is protected, so it is set through reflection with the NonPublic and
    /// Instance flags. This works on any control, including ones this form does not own.
    /// </summary>
    public static void SetDoubleBuffering(Control control, bool value)
    {
      var controlProperty = typeof(Control)
      .GetProperty(
         "DoubleBuffered",
         System.Reflection.BindingFlags.NonPublic
         | System.Reflection.BindingFlags.Instance
      );

      controlProperty.SetValue(control, value, null);
    }
  }
}
