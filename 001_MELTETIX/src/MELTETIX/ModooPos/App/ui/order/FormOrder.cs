/*
 * Runs the order-entry screen for shop, takeout and delivery orders. The constructor stores the
 * tab host, receipt type, display categories and an optional existing order; a given order puts
 * the form into change mode and, for shop orders, resolves the table before the controls are
 * prepared. onLoad sets up the menu panel and button states, locks the table and registers a
 * barcode handler; onClosing removes the handler and then unlocks the table. Scanned barcodes are
 * matched against the display categories' goods. Customer addresses fill the address boxes in
 * jibun ("D") or road-name ("R") form.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.barcode;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.setting;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.order
{
    public partial class FormOrder : MELTETIX.Library.UIControls.form.FormBase
    {
        private const string _goodsOptionPrefix = " + ";
        /// <summary>
        /// Column indexes into listViewOrder for name, price, quantity, discount and amount. Index
        /// 0 has no constant here, and index 6 is the column that inializeControls may fold into
        /// column 1.
        /// </summary>
        private const int _orderListColumnName = 1;
        private const int _orderListColumnPrice = 2;
        private const int _orderListColumnQnantity = 3;
        private const int _orderListColumnDiscount = 4;
        private const int _orderListColumnAmount = 5;

        /// <summary>
        /// Chooses the receipt channel. The trailing comments give the default enum values 0, 1 and
        /// 2. SHOP triggers the table status check and button rules in onLoad. DELIVERY triggers
        /// the phone number lookup and the memo handling in onShown.
        /// </summary>
        public enum ReceiptOfOrderType
        {
            SHOP, //0
            TAKEOUT, //1
            DELIVERY //2
        };
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        /// <summary>
        /// Starts as SHOP and is exposed read-only through OrderListMode.
        /// </summary>
        private ORDER_LIST_MODE _orderListMode = ORDER_LIST_MODE.SHOP;
        /// <summary>
        /// Holds the order handed to the constructor. It is null when the form creates a new order,
        /// and non-null means change mode.
        /// </summary>
        public Order Order
        {
            get
            {
                return _order;
            }
        }
        public ORDER_LIST_MODE OrderListMode
        {
            get
            {
                return _orderListMode;
            }
        }
        /// <summary>
        /// Set by the constructor only for an existing shop order whose table lookup succeeds.
        /// lockTable and unlockTable do nothing while it is null.
        /// </summary>
        public TTable Table
        {
            get
            {
                return _table;
            }
        }
        /// <summary>
        /// Backs _cidPhoneNumber. In onShown, a non-empty value together with use_last_memo lets a
        /// new delivery order reuse that number's last order memo.
        /// </summary>
        public string CID
        {
            get
            {
                return _cidPhoneNumber;
            }
            set
            {
                _cidPhoneNumber = value;
            }
        }

        private string _title;
        private ReceiptOfOrderType _receiptOfOrderType;
        private IList<TOrderDisplayCategory> _orderDisplayCategories;
        private Order _order;
        private Customer _customer;
        /// <summary>
        /// Holds "D" for jibun or "R" for road-name, following the Korean comment in
        /// setAddressType. setAddressType only ever stores one of these two values, and
        /// toggleAddressType flips between them.
        /// </summary>
        private string _addressType = "D";
        private TTable _table;
        private bool _isPackageMode;
        /// <summary>
        /// The constructor sets this flag and _isChangeOrder together to true whenever it receives
        /// a non-null order.
        /// </summary>
        private bool _isModifyOrder;
        private bool _isChangeOrder;
        private bool _isPrepaymentOrder;

        /// <summary>
        /// Stays -1 only until the constructor derives it from the order's ORDER_FROM, using an
        /// empty string for a new order. The value 101 makes the address fillers read address lines
        /// and zip code from the order instead of the customer.
        /// </summary>
        private int _orderFrom = -1;
        private DaoBaseCRM _dao;
        private OrderTabInterface _orderTab;
        private Inputfrm _inputFrm;
        private string _cidPhoneNumber;
        /// <summary>
        /// Overwritten by both address fill methods with the zip code they selected: ZIPCODE for
        /// jibun, NEW_ZIPCODE for road-name.
        /// </summary>
        private string _zipcode = string.Empty;
        private bool _isPrintAfterPayment = true;
        private List<MELTETIX.ModooPos.App.model.KeyValue<int, string>> _registeredMemo;
        private List<MELTETIX.ModooPos.App.model.KeyValue<int, string>> _registeredOrderGoodsMemo;
        private DeliveryAppOrderPaper.OrderTypeSub _orderTypeSub;
        private List<DeliveryArea> _deliveryArea;
        private bool _isPickAptBlg;
        private bool _isRequireAskPrint;
        /// <summary>
        /// True when either isPackageOrder() reports a package order or package mode is on.
        /// inializeControls reads it to decide whether the takeout button is enabled.
        /// </summary>
        public bool IsTogoOrder
        {
            get
            {
                return isPackageOrder() || _isPackageMode;
            }
        }
        public bool RequireAskPrint
        {
            get
            {
                return _isRequireAskPrint;
            }
            set
            {
                _isRequireAskPrint = value;
            }
        }
        public bool IsModifedOrder
        {
            get
            {
                return _isModifiedOrder;
            }
        }
        private bool _isModifiedOrder;
        private bool _isPrintedOrderSheet;
        private bool _isClickOrderCompleteButton;
        private bool _isShown;
        /// <summary>
        /// Created in inializeControls at 70% of the list view's font size. For example, a 10pt
        /// list font gives a 7pt small font.
        /// </summary>
        private Font _fontOrderListSmall;
        private bool _isMultiPayment;
        private bool _isMultiPaymentCompleted;

        private System.ComponentModel.IContainer components;
        private MELTETIX.Library.UIControls.control.RoundPanel panelOrder;
        private MELTETIX.Library.UIControls.control.RoundPanel panelGoods;
        private MELTETIX.Library.UIControls.control.RoundPanel panelPayment;
        private MELTETIX.Library.UIControls.control.RoundPanel panelOrderList;
        private Panel panelOrderListFooter;
        private MELTETIX.Library.UIControls.control.ExtendListView listViewOrder;
        private Panel panelOrderListHeader;
        private MELTETIX.ModooPos.App.ui.control.OrderMenuPanel orderMenuPanel;
        private MELTETIX.Library.UIControls.control.ColorButtonImage buttonPaymentPrePaid;
        private MELTETIX.Library.UIControls.control.ColorButtonImage buttonPaymentCash;
        private MELTETIX.Library.UIControls.control.ColorButtonImage buttonPaymentCard;
        private MELTETIX.Library.UIControls.control.ColorButtonImage buttonPaymentMulti;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPaymentSplit;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPayment;
        private MELTETIX.Library.UIControls.control.ColorButton buttonMoveDown;
        private MELTETIX.Library.UIControls.control.ColorButton buttonMoveUp;
        private MELTETIX.Library.UIControls.control.ColorButton buttonQuantityIncrease;
        private MELTETIX.Library.UIControls.control.ColorButton buttonQuantityDecrease;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderGoodsQuantity;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDiscount;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderGoodsCancel;
        private MELTETIX.Library.UIControls.control.ColorButton buttonAllOrderGoodsCancel;
        private Label label1;
        private Label labelOrderListPayment;
        private Label labelOrderListDiscount;
        private Label labelOrderListQuantity;
        private Label 합계;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderMemo;
        private TextBox textBoxOrderMemo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderGoodsMemo;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private MELTETIX.Library.UIControls.control.RoundPanel panelOrderBottom;
        private Panel panelDeliveryOrder;
        private ComboBox comboBoxCallDeliveryAgencyAfterOrder;
        private Label labelTitleCallDeliveryAgencyAfterOrder;
        private MELTETIX.Library.UIControls.control.ColorButtonImage buttonNeedRecoveryPlate;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDeliveryFeeInquiry;
        private MELTETIX.Library.UIControls.control.ColorButton buttonViewMap;
        private MELTETIX.Library.UIControls.control.ColorButton buttonFavoriteAddress;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSearchRegistered;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderPoint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderFamily;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderHistory;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderFavorite;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSearchAddress;
        private MELTETIX.Library.UIControls.control.RoundPanel panelAddress2;
        private TextBox tbAddress2;
        private MELTETIX.Library.UIControls.control.RoundPanel panelAddress1;
        private TextBox tbAddress1;
        private TextBox tbDispAddress1;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrint;
        private MELTETIX.Library.UIControls.control.ColorButtonImage buttonTogoOrder;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrder;
        private Panel panelOrderInformation;
        private Panel panelSummary;
        private Label labelSummaryPayment;
        private Label labelTitleSummaryPayment;
        private Label labelSummaryAmountDue;
        private Label labelTitleSummaryAmountDue;
        private Label labelSummaryChange;
        private Label labelTitleSummaryChange;
        private Label labelSummaryDiscountType;
        private Label labelSummaryPoint;
        private Label labelTitleSummaryPoint;
        private Label labelSummaryDiscountAmount;
        private Label labelTitleSummaryDiscountAmount;
        private Label labelSummaryTotalAmount;
        private Label labelTitleSummaryTotalAmount;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCustomerInformation;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPaymentHistory;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPaymentInformation;
        private Panel panelShopOrder;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSearchRecent;
        private MELTETIX.Library.UIControls.control.ColorButton buttonEdit;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderCancel;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox1;
        private Label labelCustomerMemo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCustomerMemo;
        private PictureBox pictureBox2;
        private PictureBox pictureBox5;
        private Label labelAmount;
        private Label labelDiscount;
        private Label labelGoodsQuantity;
        private Label labelGoodsPrice;
        private Label labelGoodsName;
        private Label labelGoodsItemStatus;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOrderComplete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonMultiPaidOrderCancel;

        /// <summary>
        /// Assigns fields in a fixed order. InitializeComponent must run first because
        /// inializeControls, called last, touches the designer controls and reads _isChangeOrder
        /// through the togo button rule. The order source and sub-type are derived from empty
        /// strings when no order is given, so both helpers always receive a non-null string.
        /// </summary>
        public FormOrder(OrderTabInterface orderTabInterface, ReceiptOfOrderType receiptOfOrderType, IList<TOrderDisplayCategory> orderDisplayCategories, Order order)
        {
            InitializeComponent();
            _dao = new DaoBaseCRM();
            this._inputFrm = new Inputfrm();

            this._orderTab = orderTabInterface;
            this._receiptOfOrderType = receiptOfOrderType;
            this._orderDisplayCategories = orderDisplayCategories;
            this._order = order;

            if (_order != null)
            {
                _isModifyOrder = _isChangeOrder = true;
                if (OrderUtils.isShopOrder(_order))
                {
                    // For shop orders the table is looked up with the order's CUSTOMER_TEL_NUM
                    // value. A null result leaves _table null, which also disables table locking.
                    _table = TableUtils.getShopTable(_dao, _order.CUSTOMER_TEL_NUM);
                    if (_table != null)
                    {
                        // Replaces a null table name with an empty string, so later reads of
                        // table_name get a string.
                        _table.table_name = _table.table_name ?? string.Empty;
                    }
                }
            }
            _orderFrom = OrderFrom.getFrom(_order?.ORDER_FROM ?? string.Empty);
            _orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(_order?.ORDER_TYPE_SUB ?? string.Empty);

            inializeControls();
        }
        /// <summary>
        /// Runs the load-time setup in sequence. It lays out the menu panel from the
        /// order_processing settings and gives the six check-style buttons the same image set. It
        /// then applies the shop-only rules and the order button label. After that it initializes
        /// the receipt-type controls, memos and multi-payment state, locks the table last, and
        /// finally starts barcode listening if enabled.
        /// </summary>
        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
            orderMenuPanel.setMenuDisplayLayout(Settings.Data.operation_management.order_processing.use_order_menu_goods_options
                                , Settings.Data.operation_management.order_processing.order_menu_goods_option_category_lines, true);
            buttonTogoOrder.setImage(Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check, Images.Chk_btn_none, Images.Chk_btn_check);
            buttonPaymentCard.setImage(Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check, Images.Chk_btn_none, Images.Chk_btn_check);
            buttonPaymentCash.setImage(Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check, Images.Chk_btn_none, Images.Chk_btn_check);
            buttonPaymentPrePaid.setImage(Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check, Images.Chk_btn_none, Images.Chk_btn_check);
            buttonPaymentMulti.setImage(Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check, Images.Chk_btn_none, Images.Chk_btn_check);
            buttonNeedRecoveryPlate.setImage(Images.Chk_btn_none, Images.Chk_btn_check, Images.Chk_btn_check, Images.Chk_btn_none, Images.Chk_btn_check);

            // For shop receipts the table status is checked first. A package order then refreshes
            // the paid buttons as PACKAGE. Otherwise the takeout toggle is disabled, and the order
            // button is disabled whenever prepayment ordering is switched on.
            if (_receiptOfOrderType == ReceiptOfOrderType.SHOP)
            {
                CheckOrderStatus(_table);

                if (isPackageOrder())
                {
                    InvalidatePaidButton(EOrderButtonType.PACKAGE);
                }
                else
                {
                    buttonTogoOrder.Enabled = false;
                    buttonOrder.Enabled = !Settings.Data.operation_management.use_prepayment_order;
                }
            }

            // The button caption depends only on whether the form was opened with an existing
            // order.
            buttonOrder.Text = _isChangeOrder ? "주문수정" : "주문접수";
            // Delivery fee inquiry is only possible when a delivery agency manager has been
            // created globally.
            buttonDeliveryFeeInquiry.Enabled = GlobalValue.DeliveryAgencyManager != null;

            inializeReceiptOfOrderTypeControls();
            initializeRegisteredMemo();
            invalidateMultiPaidOrder();
            // Each lock taken here is released by unlockTable in onClosing.
            lockTable();

            // The same OnBarcode delegate is passed to BarcodeScannerManager.end in onClosing.
            // Start and end must use the same setting and handler, or the registration stays
            // active.
            if (Settings.Data.operation_management.order_processing.use_order_barcode)
            {
                BarcodeScannerManager.start(OnBarcode);
                Log.Debug("barcode scan : addHandler");
            }
        }
        public override void onMove(object sender, EventArgs e)
        {
            base.onMove(sender, e);
        }
        public override void onResize(object sender, EventArgs e)
        {
            base.onResize(sender, e);
        }
        /// <summary>
        /// Guarded by _isShown so the body runs once per form even if the shown event fires again.
        /// Change orders return early after refreshing the phone number (delivery only) and copying
        /// the saved order memo.
        /// </summary>
        public override void onShown(object sender, EventArgs e)
        {
            if (_isShown)
            {
                return;
            }
            _isShown = true;
            if (_isChangeOrder)
            {
                if (_receiptOfOrderType == ReceiptOfOrderType.DELIVERY)
                {
                    searchNUpdatePhoneNum();
                }
                textBoxOrderMemo.Text = _order?.ORDER_MEMO ?? string.Empty;
                return;
            }
            if (_receiptOfOrderType == ReceiptOfOrderType.DELIVERY)
            {
                // Posts searchNUpdatePhoneNum from a pool thread back to the UI thread with
                // Invoke. It can only run once the UI thread pumps messages again, so the lookup
                // happens after onShown finishes and the form is already visible.
                Task.Run(() =>
                {
                    Invoke((new MethodInvoker(() =>
                    {
                        searchNUpdatePhoneNum();
                    })));
                });
                if (FormBorderStyle != FormBorderStyle.None)
                {
                    this.Text = "주문 수정";
                    if (_order != null && _isChangeOrder)
                    {
                        if (!string.IsNullOrEmpty(_order.ORDER_FROM))
                        {
                            this.Text += "[" + _order.ORDER_FROM + "]";
                        }
                    }
                }

                // Fills the memo from the input form's tbOrderMemo. When that is empty, it falls
                // back to the memo of the last saved order for the caller number. If no such order
                // exists, the input form's empty value is kept.
                if (!string.IsNullOrEmpty(_cidPhoneNumber) && Settings.Data.operation_management.use_last_memo)
                {
                    string orderMemo = _inputFrm.tbOrderMemo;
                    if (string.IsNullOrEmpty(_inputFrm.tbOrderMemo))
                    {
                        Order tempOrder = _dao.SelectLastOrderData(_cidPhoneNumber, string.Empty, null, true, "");
                        if (tempOrder != null)
                        {
                            orderMemo = tempOrder.ORDER_MEMO;
                        }
                    }
                    textBoxOrderMemo.Text = orderMemo;
                }
            }
            else
            {
                // Shop and takeout receipts show the memo of the given order, or an empty memo for
                // a new order.
                textBoxOrderMemo.Text = _order?.ORDER_MEMO ?? string.Empty;
            }
        }

        public override void initialize()
        {
            base.initialize();
        }

        public override void drawBorder(PaintEventArgs e)
        {
        }
        /// <summary>
        /// Exceptions from removing the barcode handler are swallowed so that base.onClosing and
        /// unlockTable always get to run. unlockTable runs after the base handler.
        /// </summary>
        public override void onClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (Settings.Data.operation_management.order_processing.use_order_barcode)
                {
                    BarcodeScannerManager.end(OnBarcode);
                    Log.Debug("barcode scan : removeHandler");
                }
            }
            catch
            {

            }
            base.onClosing(sender, e);
            unlockTable();
        }
        /// <summary>
        /// Scans categories in list order and returns the first goods whose goods_barcode equals
        /// the scanned text, so a duplicate barcode resolves to the earliest category. A goods
        /// entry with a null barcode never matches, because CompareTo against null returns 1. The
        /// method returns null when nothing matches, when the categories are empty, or after a
        /// logged exception.
        /// </summary>
        private TOrderDisplayGoods findBarcodeGoods(string barcode)
        {
            try
            {
                if (_orderDisplayCategories?.Count > 0)
                {
                    foreach (TOrderDisplayCategory category in _orderDisplayCategories)
                    {
                        if (category.GoodsList?.Count > 0)
                        {
                            TOrderDisplayGoods display = category.GoodsList?.Where(o => barcode.CompareTo(o.Goods?.goods_barcode) == 0).FirstOrDefault();
                            if (display != null)
                            {
                                return display;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        /// <summary>
        /// Re-enters itself on the UI thread when called from the scanner's thread, then processes
        /// the scan there.
        /// </summary>
        private void OnBarcode(object sender, string barcode)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke((new MethodInvoker(() =>
                    {
                        OnBarcode(sender, barcode);
                    })));
                    return;
                }
                // Ignores scans unless this form is the tab's active order form. A form without a
                // tab interface processes every scan.
                if (_orderTab != null && _orderTab.ActiveOrderForm != this)
                {
                    Log.Debug(string.Format("바코드 입력 처리 무시 {0}: active된 주문화면 아님", this));
                    return;
                }
                Log.Debug("바코드 입력 : " + barcode);
                // Empty barcodes skip the lookup, and any unmatched scan passes null on to
                // doAddOrderMenu.
                TOrderDisplayGoods display = string.IsNullOrEmpty(barcode) ? null : findBarcodeGoods(barcode);
                doAddOrderMenu(display);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Normalizes the requested type by trimming and upper-casing; for example " r " becomes
        /// "R". Any other value falls back to "D". The address boxes are always refilled from
        /// _customer, even when the type did not change.
        /// </summary>
        private void setAddressType(string inType)
        {
            // inType : D - 지번, R - 도로명
            string type = inType.Trim().ToUpper();
            if (!(type == "D" || type == "R"))
            {
                type = "D";
            }

            if (type != _addressType)
            {
                if (type == "D" || type == "R")
                {
                    _addressType = type;
                }
            }

            FillOrderFormAddress(type, _customer);
        }

        /// <summary>
        /// Flips between "D" and "R". If _addressType held any other value nothing would happen,
        /// but setAddressType never stores one.
        /// </summary>
        private void toggleAddressType()
        {
            switch (_addressType)
            {
                case "D":
                    setAddressType("R");
                    break;
                case "R":
                    setAddressType("D");
                    break;
            }
        }

        private void ConvertRoad_Address1()
        {

        }

        /// <summary>
        /// Clears both address boxes and drops the delivery area held in tbDispAddress1.Tag.
        /// </summary>
        private void ResetOrderFormAddress1()
        {
            tbAddress1.Text = string.Empty;
            tbDispAddress1.Text = string.Empty;

            // 팝업 고객정보 중 배달앱 주소 문자열 만으로는 어떤 행정구역분류(읍면동, 아파트 등)를 선택해야 하는지 알 수 없으므로, 여기서 가공하지 않음
            tbDispAddress1.Tag = null;
        }

        /// <summary>
        /// Works on its Customer parameter, which shadows the field of the same name. It reads the
        /// jibun lines, display address and ZIPCODE. When _orderFrom is 101 and an order exists,
        /// the two address lines and the zip come from the order instead, while the display address
        /// still comes from the customer.
        /// </summary>
        private void FillOrderFormAddress_Jibun(string addressType, Customer _customer)
        {
            if (_customer == null)
            {
                return;
            }

            string customerAddress1 = _customer.CUSTOMER_ADDRESS_1;
            string customerAddress2 = _customer.CUSTOMER_ADDRESS_2;
            string dispAddress1 = _customer.getDisplayAddress(addressType);
            string zipCode = _customer.ZIPCODE;

            if (_orderFrom == 101 && _order != null)
            {
                customerAddress1 = _order.CUSTOMER_ADDRESS_1;
                customerAddress2 = _order.CUSTOMER_ADDRESS_2;
                zipCode = _order.ZIPCODE;
            }

            if (string.IsNullOrEmpty(customerAddress1))
            {
                tbAddress1.Text = string.Empty;
            }
            else
            {
                tbAddress1.Text = customerAddress1.TrimEnd();
            }

            tbDispAddress1.Text = dispAddress1;

            // Tags the display box with the delivery area whose title equals the display text
            // exactly, or with null if none matches. With an empty display text or no loaded
            // areas, the previous Tag is left as it was.
            if (tbDispAddress1.Text != "")
            {
                if (_deliveryArea?.Count > 0)
                {
                    DeliveryArea FDE = _deliveryArea.Find((T) => T.DELIVERY_AREA_TITLE == tbDispAddress1.Text);
                    tbDispAddress1.Tag = FDE;
                }
            }

            if (string.IsNullOrEmpty(customerAddress2))
            {
                tbAddress2.Text = string.Empty;
            }
            else
            {
                tbAddress2.Text = customerAddress2.TrimEnd();
            }

            _zipcode = zipCode;

        }
        /// <summary>
        /// Mirrors the jibun version using the road-name lines and NEW_ZIPCODE, including the same
        /// order override when _orderFrom is 101. One difference: with a non-empty display text,
        /// the Tag becomes null when _deliveryArea is null, because of the null-conditional Find.
        /// </summary>
        private void FillOrderFormAddress_Road(string addressType, Customer customer)
        {
            if (customer == null)
            {
                return;
            }

            string customerAddress1 = customer.ROAD_NAME_ADDRESS_1;
            string customerAddress2 = customer.ROAD_NAME_ADDRESS_2;
            string dispAddress1 = customer.getDisplayAddress(addressType);
            string zipCode = customer.NEW_ZIPCODE;

            if (_orderFrom == 101 && _order != null)
            {
                customerAddress1 = _order.ROAD_NAME_ADDRESS_1;
                customerAddress2 = _order.ROAD_NAME_ADDRESS_2;
                zipCode = _order.NEW_ZIPCODE;
            }

            if (string.IsNullOrEmpty(customerAddress1))
            {
                tbAddress1.Text = string.Empty;
            }
            else
            {
                tbAddress1.Text = customerAddress1.TrimEnd();
            }

            tbDispAddress1.Text = dispAddress1;

            if (tbDispAddress1.Text != "")
            {
                DeliveryArea FDE = _deliveryArea?.Find((T) => T.DELIVERY_AREA_TITLE == tbDispAddress1.Text);
                tbDispAddress1.Tag = FDE;
            }

            if (string.IsNullOrEmpty(customerAddress2))
            {
                tbAddress2.Text = string.Empty;
            }
            else
            {
                tbAddress2.Text = customerAddress2.TrimEnd();
            }

            _zipcode = zipCode;
        }
        /// <summary>
        /// A null customer clears the address boxes. Types other than "D" and "R" change nothing.
        /// </summary>
        private void FillOrderFormAddress(string addressType, Customer customer)
        {
            if (customer == null)
            {
                ResetOrderFormAddress1();
                return;
            }

            if (addressType == "D")
            {
                FillOrderFormAddress_Jibun(addressType, customer);
            }
            else if (addressType == "R")
            {
                FillOrderFormAddress_Road(addressType, customer);
            }
        }

        /// <summary>
        /// Charges reward points only when both the reward system setting and RD_REWARD_TARGET_D
        /// are true. It returns the manager's result, or false when either setting is off.
        /// </summary>
        private bool saveMyPoint(Order order, bool isChangeOrder)
        {
            if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM && MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET_D)
            {
                QUADARIO.CydeNia.App.MypointMgr mgr = new QUADARIO.CydeNia.App.MypointMgr(_dao);
                return mgr.ChargeMyPoint(order, isChangeOrder);
            }
            return false;
        }
        /// <summary>
        /// Returns false without touching settings for a null order or one whose paid points are
        /// below 1 (zero or negative). Otherwise it spends points under the same two setting checks
        /// as saveMyPoint.
        /// </summary>
        private bool useMyPoint(Order order)
        {
            if (order == null || order.MPAIDPOINT < 1)
            {
                return false;
            }
            if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM == true &&
                MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET_D == true)
            {
                QUADARIO.CydeNia.App.MypointMgr mgr = new QUADARIO.CydeNia.App.MypointMgr(_dao);
                return mgr.UseMyPoint(order);
            }
            return false;
        }
        /// <summary>
        /// Registers the lock under the table's floor and table ids with this product code, device
        /// id and the current time. Failures are only logged, so the form still opens.
        /// </summary>
        private void lockTable()
        {
            try
            {
                if (_table != null)
                {
                    LockTableManage.addLockTable(_table.floor_id, _table.table_id, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// In order-POS mode the lock is released through the main form. A negative result shows
        /// its error text as a 5-second toast, and a missing main form shows a toast instead.
        /// Otherwise the lock entry is removed locally. Errors are logged rather than thrown, so
        /// closing continues.
        /// </summary>
        private void unlockTable()
        {
            try
            {
                if (_table != null)
                {
                    if (GlobalValue.IsOrderPosMode)
                    {
                        if (GlobalValue.FormMain != null)
                        {
                            string errorString;
                            int result = GlobalValue.FormMain.unlockTalbe(_table, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out errorString);
                            if (result < 0)
                            {
                                ToastsManager.toastsInformation(errorString, 5000);
                            }
                        }
                        else
                        {
                            ToastsManager.toastsInformation("메인 Form을 확인 할 수 없습니다.", 5000);
                        }
                    }
                    else
                    {
                        LockTableManage.removeLockTable(_table.floor_id, _table.table_id);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// In order-POS mode a notice is sent with the order number, UUID and modify number only
        /// when MODIFY_NO is positive. For example, 0 sends nothing. Otherwise the placed order is
        /// sent through the DAO together with the change flag and the sendCallTexting choice.
        /// Exceptions are logged.
        /// </summary>
        private void sendOrderPlace(bool isChangeOrder, int MODIFY_NO, bool texting, bool sendCallTexting = true)
        {
            try
            {
                if (GlobalValue.IsOrderPosMode)
                {
                    if (MODIFY_NO > 0)
                    {
                        OrderUtils.sendPlaceOrder(_order.ORDER_NO, _order.ORDER_UUID, MODIFY_NO);
                    }
                }
                else
                {
                    OrderUtils.sendPlacedOrder(_dao, _order, isChangeOrder, sendCallTexting);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Sends an update notice with the optional message only in order-POS mode. In other modes
        /// it does nothing.
        /// </summary>
        private void sendUpdateOrder(string message = null)
        {
            try
            {
                if (GlobalValue.IsOrderPosMode)
                {
                    OrderUtils.sendUpdateOrder(_order.ORDER_NO, message);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        /// <summary>
        /// Re-reads the current order from the database by its ORDER_NO. It returns null when there
        /// is no DAO, no order or no order number, or when the read throws.
        /// </summary>
        public Order getSavedOrder()
        {
            try
            {
                if (_dao != null)
                {
                    if (!string.IsNullOrEmpty(_order?.ORDER_NO))
                    {
                        return OrderUtils.getOrder(_dao, _order.ORDER_NO);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        /// <summary>
        /// Resets the order list, totals and summary labels to "0", creates the small list font and
        /// hides the change labels. Any exception is logged, leaving the remaining steps of this
        /// method undone.
        /// </summary>
        private void inializeControls()
        {
            try
            {
                _fontOrderListSmall = new Font(listViewOrder.Font.FontFamily, (float)(listViewOrder.Font.Size * 0.7));

                labelOrderListQuantity.Text = labelOrderListDiscount.Text = labelOrderListPayment.Text = "0";

                labelSummaryTotalAmount.Text = labelSummaryDiscountAmount.Text = labelSummaryPoint.Text = labelSummaryAmountDue.Text = labelSummaryPayment.Text = labelSummaryChange.Text = "0";
                labelSummaryDiscountType.Text = string.Empty;

                labelTitleSummaryChange.Visible = labelSummaryChange.Visible = false;

                // When edit-menu status is off, column 6's width is moved into the name column and
                // column 6 collapses to zero width. The header labels shift right by the same
                // amount and the status label is hidden. For example, a 60 px column 6 widens
                // column 1 by 60 px and moves each label 60 px right.
                if (!Settings.Data.operation_management.order_processing.use_check_edit_menu_status)
                {
                    int width = listViewOrder.Columns[6].Width;
                    listViewOrder.Columns[1].Width += width;
                    listViewOrder.Columns[6].Width = 0;
                    labelGoodsName.Left += width;
                    labelGoodsPrice.Left += width;
                    labelGoodsQuantity.Left += width;
                    labelDiscount.Left += width;
                    labelAmount.Left += width;
                    labelGoodsItemStatus.Visible = false;
                }

                listViewOrder.Items.Clear();

                // A 1-pixel-wide image list with 24 px height sets each list row to 24 px high
                // without visibly drawing an image.
                ImageList imageList = new ImageList();
                imageList.ImageSize = new Size(1, 24);

                listViewOrder.SmallImageList = imageList;

                buttonPaymentInformation.Enabled = false;
                buttonPaymentHistory.Visible = buttonCustomerInformation.Visible = false;
                panelShopOrder.Visible = false;
                // The takeout toggle stays enabled for any new order. When changing an existing
                // order, it is enabled only if that order is already a takeout order.
                buttonTogoOrder.Enabled = IsTogoOrder || !_isChangeOrder;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
