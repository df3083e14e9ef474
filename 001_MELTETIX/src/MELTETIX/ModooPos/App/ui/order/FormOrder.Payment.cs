/*
 * Drives the payment side of the order screen. It switches the controls between delivery and shop
 * orders, works out whether a multi-paid order is fully paid, and mirrors the order onto the
 * customer screen. It also checks goods before saving and writes order details with their change
 * history, and it looks up customers to fill the delivery form. Most methods share the form's
 * fields (_order, _dao, _customer, _table and several flags) and catch exceptions into the log
 * instead of rethrowing. saveOrderDetail sets _isRequireAskPrint, and doPayment reads it later to
 * decide whether printing asks about changed goods. doPayment saves the goods, recalculates, then
 * runs a payment dialog or a local completion, and finally notifies, prints and returns home.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.common;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.payment;
using MELTETIX.ModooPos.App.ui.setting;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Model.customerScreen;
using QUADARIO.CydeNia.App.PackageOrder;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;
using Newtonsoft.Json;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using QUADARIO.CydeNia.App;

namespace MELTETIX.ModooPos.App.ui.order
{
    public partial class FormOrder : FormBase
    {

        /// <summary>
        /// Shows exactly one of the two order panels and gives them opposite button sets. Delivery
        /// orders enable the multi, card, cash and prepaid buttons and disable single and split
        /// payment. Every other receipt type does the reverse. An exception is only logged, so the
        /// controls can be left partly switched.
        /// </summary>
        private void inializeReceiptOfOrderTypeControls()
        {
            try
            {
                if (_receiptOfOrderType == FormOrder.ReceiptOfOrderType.DELIVERY)
                {
                    this.panelDeliveryOrder.Visible = true;
                    this.panelShopOrder.Visible = false;
                    this.buttonPayment.Enabled = this.buttonPaymentSplit.Enabled = false;
                    this.buttonPaymentMulti.Enabled = true;
                    this.buttonPaymentCard.Enabled = this.buttonPaymentCash.Enabled = this.buttonPaymentPrePaid.Enabled = true;

                    // The recovery-plate toggle starts selected when the "always" setting is on,
                    // but it is only shown when the feature itself is enabled.
                    buttonNeedRecoveryPlate.Selected = Settings.Data.operation_management.use_retrieve_bowl_always;
                    buttonNeedRecoveryPlate.Visible = Settings.Data.operation_management.use_retrieve_bowl;

                    // Setting SelectedIndex on an empty combo box would throw, so the default is
                    // only applied when there are items.
                    if(comboBoxCallDeliveryAgencyAfterOrder.Items.Count > 0)
                    {
                        int lDefaultIndex = Settings.DefaultDeliveryAgencyUseCallAfterOrdered;
                        // An out-of-range stored default falls back to the first item. With 2
                        // items, a stored value of 3 or -1 both give index 0, while 1 is kept.
                        comboBoxCallDeliveryAgencyAfterOrder.SelectedIndex = lDefaultIndex < 0 || comboBoxCallDeliveryAgencyAfterOrder.Items.Count <= lDefaultIndex ? 0 : lDefaultIndex;
                    }

                    if(GlobalValue.UseMateConnect)
                    {
                        // Inside this branch UseMateConnect is true, so the negation is false and
                        // the label, combo box and fee-inquiry button are all disabled.
                        labelTitleCallDeliveryAgencyAfterOrder.Enabled = comboBoxCallDeliveryAgencyAfterOrder.Enabled = buttonDeliveryFeeInquiry.Enabled = !GlobalValue.UseMateConnect;
                    }

                    // For now, refreshing the delivery controls only means redrawing the memo for
                    // the current _customer, which may be null.
                    invalidateDeliveryControls();
                }
                else
                {
                    this.panelDeliveryOrder.Visible = false;
                    // The shop panel is moved onto the delivery panel's position, so both order
                    // types use the same screen area.
                    this.panelShopOrder.Location = this.panelDeliveryOrder.Location;
                    this.panelShopOrder.Visible = true;
                    this.buttonPayment.Enabled = this.buttonPaymentSplit.Enabled = true;
                    this.buttonPaymentMulti.Enabled = false;
                    this.buttonPaymentCard.Enabled = this.buttonPaymentCash.Enabled = this.buttonPaymentPrePaid.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void invalidateDeliveryControls()
        {
            UpdatenCustomerMemo(_customer);
        }

        /// <summary>
        /// Both flags are cleared first, so a new order or a non-multi order leaves them false and
        /// the buttons untouched. For a changed multi-paid order, it counts as complete when
        /// PAYMENT equals PAID, equals the approved payment-detail total, or equals that total plus
        /// approved reward points. Example: PAYMENT 30000, approvals 25000, reward points 5000
        /// fails the first two checks and matches the third.
        /// </summary>
        private void invalidateMultiPaidOrder()
        {
            try
            {
                _isMultiPayment = false;
                _isMultiPaymentCompleted = false;

                if (_isChangeOrder && OrderUtils.isPaymentMethodMulti(_order))
                {
                    _isMultiPayment = true;

                    // Cancelled details are excluded by the query. If the DAO returns null, the
                    // null-conditional passes null on to getApprovalAmount.
                    List<PaymentDetail> lPaymentDetail = _dao.SelectPaymentDetailList_ExcludeCancel(_order.ORDER_NO)?.ToList();
                    List<TReward> lRewardList = RewardUtils.getApprovalOnlyRewardUse(RewardUtils.getApprovalOnlyReward(_dao, _order.ORDER_NO));

                    int lApprovalAmount = OrderUtils.getApprovalAmount(lPaymentDetail);
                    // A null reward list counts as zero points, so only the card or cash approvals
                    // are compared.
                    int lApprovalRewardAmount = lRewardList != null ? lRewardList.Sum(r => r.point) : 0;

                    if (_order.PAYMENT == _order.PAID || _order.PAYMENT == lApprovalAmount || _order.PAYMENT == lApprovalAmount + lApprovalRewardAmount)
                    {
                        // A fully paid multi-payment order offers only completion or cancellation
                        // of the paid order. Payment and re-ordering are hidden.
                        this.buttonOrderComplete.Visible = this.buttonOrderComplete.Enabled = true;

                        this.buttonMultiPaidOrderCancel.Visible = this.buttonMultiPaidOrderCancel.Enabled = true;

                        this.buttonPayment.Visible = this.buttonPayment.Enabled = false;
                        this.buttonOrder.Visible = this.buttonOrder.Enabled = false;

                        _isMultiPaymentCompleted = true;
                    }
                    else
                    {
                        this.buttonOrderComplete.Visible = this.buttonOrderComplete.Enabled = false;
                        this.buttonMultiPaidOrderCancel.Visible = this.buttonMultiPaidOrderCancel.Enabled = false;

                        // With money still outstanding, the payment button stays visible but
                        // disabled, and the order button stays usable.
                        this.buttonPayment.Visible = true;
                        this.buttonPayment.Enabled = false;
                        this.buttonOrder.Visible = true;
                        this.buttonOrder.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private OrderGoodsListItem getSelectedOrderGoodsListItem()
        {
            try
            {
                // Returns null when nothing is selected or when the first selected row's Tag is
                // not an OrderGoodsListItem. Only the first selected row is considered.
                return (this.listViewOrder.SelectedItems.Count > 0 ? this.listViewOrder.SelectedItems[0]?.Tag : null) as OrderGoodsListItem;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        private ListViewItem getSelectedListViewItem()
        {
            try
            {
                return this.listViewOrder.SelectedItems.Count > 0 ? this.listViewOrder.SelectedItems[0] : null;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the selected row and hands back its Tag through the out parameter. Both are null
        /// when no row is selected.
        /// </summary>
        private ListViewItem getSelectedListViewItem(out OrderGoodsListItem orderGoodsListItem)
        {
            orderGoodsListItem = null;

            try
            {
                ListViewItem lListViewItem = getSelectedListViewItem();

                orderGoodsListItem = lListViewItem?.Tag as OrderGoodsListItem;
                return lListViewItem;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// Builds a CustomerScreenOrder only when the customer screen is enabled and an order
        /// exists. Line discounts are derived as gross minus discounted amounts. Example: AMOUNT
        /// 10000 and DISCOUNTED_AMOUNT 9000 give a discount of 1000 per unit. TOTAL_AMOUNT 20000
        /// and DISCOUNTED_TOTAL_AMOUNT 18000 give a total discount of 2000.
        /// </summary>
        private void sendToCustomerDisplay()
        {
            try
            {
                if (_order != null && Settings.Data.operation_management.use_customer_screen)
                {
                    CustomerScreenOrder lCustomerScreenOrder = new CustomerScreenOrder();

                    // The goods list is left null for an order with no goods. The ForEach below
                    // runs under the same condition, so Add is never called on a null list.
                    lCustomerScreenOrder.orderGoods = (_order.OrderGoodsList != null && _order.OrderGoodsList.Count > 0) ? new List<CustomerScreenOrderGoods>() : null;

                    lCustomerScreenOrder.amount = _order.PAYMENT;
                    // The order-level discount is sent as DISCOUNT_AMOUNT only when DISCOUNT is
                    // positive. Otherwise the screen shows 0.
                    lCustomerScreenOrder.discount = _order.DISCOUNT > 0 ? _order.DISCOUNT_AMOUNT : 0;
                    lCustomerScreenOrder.payment = StringUtils.convPayMethodStr(_order.PAYMENT_METHOD, string.Empty);

                    if (_order.OrderGoodsList != null && _order.OrderGoodsList.Count > 0)
                    {
                        _order.OrderGoodsList.ForEach(o =>
                        {
                            CustomerScreenOrderGoods lCustomerScreenOrderGoods = new CustomerScreenOrderGoods();

                            lCustomerScreenOrderGoods.name = o.NAME;
                            lCustomerScreenOrderGoods.price = o.PRICE;
                            lCustomerScreenOrderGoods.quantity = o.QUANTITY;
                            lCustomerScreenOrderGoods.amount = o.DISCOUNTED_AMOUNT;
                            lCustomerScreenOrderGoods.totalAmount = o.DISCOUNTED_TOTAL_AMOUNT;
                            lCustomerScreenOrderGoods.discount = o.AMOUNT - o.DISCOUNTED_AMOUNT;
                            lCustomerScreenOrderGoods.totalDiscount = o.TOTAL_AMOUNT - o.DISCOUNTED_TOTAL_AMOUNT;
                            // The options list is created under the same condition as the loop
                            // below, so options without entries stay null rather than empty.
                            lCustomerScreenOrderGoods.options = (o.options != null && o.options.Count > 0) ? new List<CustomerScreenOrderGoodsOption>() : null;

                            if (o.options != null && o.options.Count > 0)
                            {
                                o.options.ForEach(s =>
                                {
                                    lCustomerScreenOrderGoods.options.Add(new CustomerScreenOrderGoodsOption() { name = s.NAME, quantity = s.QUANTITY, price = s.PRICE, amount = s.DISCOUNTED_AMOUNT, discount = s.AMOUNT - s.DISCOUNTED_AMOUNT });
                                });
                            }

                            lCustomerScreenOrder.orderGoods.Add(lCustomerScreenOrderGoods);
                        });
                    }

                    // The filled bill is handed to the customer-screen socket client. Exceptions
                    // from building or sending it are only logged.
                    sockets.CustomerScreenClient.showBillInvalidate(lCustomerScreenOrder);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private long calculateTotalAmount(List<V2OrderGoods> v2OrderGoodsList)
        {
            // Gross total of all lines. A null or empty list gives 0.
            if ((v2OrderGoodsList?.Count ?? 0) < 1) return 0;
            return v2OrderGoodsList.Sum(o => o.TOTAL_AMOUNT);
        }

        private long calculateTotalDiscount(List<V2OrderGoods> v2OrderGoodsList)
        {
            if ((v2OrderGoodsList?.Count ?? 0) < 1) return 0;
            return v2OrderGoodsList.Sum(o => (o.TOTAL_AMOUNT - o.DISCOUNTED_TOTAL_AMOUNT));
        }

        /// <summary>
        /// Payable total from the discounted line totals, static so it can be used without a form.
        /// For the same two lines it gives 14000, so gross 15000 = payable 14000 + discount 1000.
        /// </summary>
        public static long calculateTotalPayment(List<V2OrderGoods> v2OrderGoodsList)
        {
            if (v2OrderGoodsList == null || v2OrderGoodsList.Count < 1) return 0;
            return v2OrderGoodsList.Sum(o => o.DISCOUNTED_TOTAL_AMOUNT);
        }

        private void initializeRegisteredMemo()
        {
            try
            {
                // Loads the preset order memos and goods memos from settings. A failure is only
                // logged, leaving the previous values.
                _registeredMemo = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.memos;
                _registeredOrderGoodsMemo = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.order_goods_memos;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
        }

        /// <summary>
        /// Checks every order line against the product's current state. A missing product, a
        /// runFlag other than 'R', or a non-zero CANCEL_CLASSIFICATION (after 1 is cleared) fails
        /// the check. The loop does not stop at the first failure: validation stays false once set,
        /// and message holds the text for the last failing line. An exception returns false with
        /// the exception text as message.
        /// </summary>
        private bool validationOrderGoods(out string message)
        {
            message = string.Empty;

            try
            {
                bool validation = true;
                string errorMessage = string.Empty;

                _order?.OrderGoodsList?.ForEach(orderGoods =>
                {
                    // Each product lookup and its change to the goods line run under
                    // _lockerValidate, so they are serialized with any other code holding the same
                    // lock.
                    lock (_lockerValidate)
                    {
                        TProductinfo productInfo = OrderUtils.checkGoodsTimeValidation(_dao, orderGoods.PRODUCT_ID);
                        if(productInfo == null)
                        {
                            validation = false;
                            errorMessage = string.Format("{0}은 폐기되어 판매 할 수 없습니다.", orderGoods.NAME);
                        }
                        else
                        {
                            if (productInfo.runFlag != 'R')
                            {
                                validation = false;
                                errorMessage = string.Format("{0}은 판매 할 수 없습니다.", orderGoods.NAME);
                            }
                            else
                            {
                                // The goods line is changed here: a value of 1 is reset to 0 and
                                // passes, while any other non-zero value (for example 2) stays and
                                // fails.
                                orderGoods.CANCEL_CLASSIFICATION = orderGoods.CANCEL_CLASSIFICATION == 1 ? 0 : orderGoods.CANCEL_CLASSIFICATION;
                                if (orderGoods.CANCEL_CLASSIFICATION != 0)
                                {
                                    validation = false;
                                    errorMessage = string.Format("{0}은 판매 할 수 없습니다.\n다시 담아주세요.", orderGoods.NAME);
                                }
                            }
                        }
                    }
                });

                message = errorMessage;
                return validation;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Writes the current goods as the order's details, then records history rows. On a changed
        /// order the stored details are reset first, so the save below replaces them. Failures do
        /// not throw; each one shows a 10-second error toast and the loop continues. modifyNo stays
        /// 0 when no history row was written.
        /// </summary>
        private void saveOrderDetail(IList<V2OrderGoods> previousV2OrderGoodsList, out int modifyNo)
        {
            modifyNo = 0;

            if(_isChangeOrder)
            {
                long lTotalOrderDetailHistory = _dao.V2ResetOrderDetailByOrderNo(_order.ORDER_NO);
                // A negative count is treated as failure, but saving continues with the new
                // details.
                if (lTotalOrderDetailHistory < 0)
                {
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("기존 주문 정보를 제거 할 수 없습니다."), 10000);
                }
            }

            foreach (V2OrderGoods orderGoods in _order?.OrderGoodsList)
            {
                if (orderGoods != null)
                {
                    // The order number is stamped on each line and its options before saving, so
                    // all rows link to this order.
                    orderGoods.ORDER_NO = _order.ORDER_NO;

                    orderGoods.options?.ForEach(option => { option.ORDER_NO = orderGoods.ORDER_NO; });

                    long lAffectedOrderDetail  = _dao.V2SaveOrderGoods(orderGoods);
                    if (lAffectedOrderDetail < 0)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, lAffectedOrderDetail), 10000);
                    }
                }
            }

            // No previous goods means a new order. Every line goes into history under modify
            // number 1, and kitchen-print asking is switched off.
            if (previousV2OrderGoodsList == null || previousV2OrderGoodsList.Count < 1)
            {
                foreach (V2OrderGoods orderGoods in _order?.OrderGoodsList)
                {
                    if (orderGoods != null)
                    {
                        long lAffectH_V2OrderDetail = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                        if (lAffectH_V2OrderDetail < 0)
                        {
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, lAffectH_V2OrderDetail), 10000);
                        }
                        else
                        {
                            // modifyNo only reports a number once at least one history insert has
                            // succeeded.
                            modifyNo = 1;
                        }
                    }
                }
                _isRequireAskPrint = false; // 신규일 때는 주방 출력 하지 않는다.
            }
            else
            {
                // Compares the earlier goods with the current ones for this order source. Only the
                // returned changed lines are written to history.
                IList<V2OrderGoods> result = OrderManager.V2GetChangeOrderGoods(previousV2OrderGoodsList, _order?.OrderGoodsList, _orderFrom);

                // The modify number is fetched once, so every changed line in this save shares it.
                int lOrderDetailModifyNo = _dao.V2GetNextOrderDetailHistoryModifyNo(_order?.ORDER_NO);

                foreach (V2OrderGoods orderGoods in result)
                {
                    if (orderGoods != null)
                    {
                        long lAffectH_V2OrderDetail = _dao.V2InsertOrderGoodsHistory(orderGoods, lOrderDetailModifyNo);
                        if (lAffectH_V2OrderDetail < 0)
                        {
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, lAffectH_V2OrderDetail), 10000);
                        }
                        else
                        {
                            modifyNo = lOrderDetailModifyNo;
                        }
                    }
                }

                // Asking about kitchen printing is enabled only when the comparison found at least
                // one change.
                if (result.Count > 0)
                {
                    _isRequireAskPrint = true;
                }
            }
        }

        public void enablePrepaymentOrder(bool isPrepaymentOrder)
        {
            _isPrepaymentOrder = isPrepaymentOrder;
        }

        /// <summary>
        /// A package order's title is just the table name. Otherwise the floor name is added in
        /// front, and Trim removes the leading space when the floor name is empty.
        /// </summary>
        public void setOrderTable(TTable table)
        {
            _table = table;
            if (_table != null)
            {
                if(isPackageOrder())
                {
                    this.Title = _table.table_name;
                }
                else
                {
                    string sFloorName = CPackageOrderMgr.GetFloorName(_table, _dao);
                    this.Title = String.Format("{0} {1}", sFloorName, _table.table_name).Trim();
                }
            }
        }

        /// <summary>
        /// Before an order exists, the table decides: its floor_id is compared as a string with the
        /// package-order floor constant. Once an order exists, only ORDER_TYPE_SUB "T" counts and
        /// the table is ignored.
        /// </summary>
        private bool isPackageOrder()
        {
            if (_order == null)
            {
                if (_table != null)
                {
                    if (_table.floor_id == MELTETIX.ModooPos.App.model.db.ETableConst.PACKAGE_ORDER_FLOOR_ID.ToString())
                    {
                        return true;
                    }
                }

                return false;
            }

            if (_order.ORDER_TYPE_SUB == "T")
            {
                return true;
            }

            return false;
        }

        public void togglePackageMode()
        {
            _isPackageMode = !_isPackageMode;
        }

        /// <summary>
        /// Does nothing without a customer or without a caller-ID number. Otherwise it fills the
        /// delivery input form, sets the address type and refreshes the history, memo, family and
        /// customer-memo buttons for that customer.
        /// </summary>
        private void fillCustomerInformation(Customer customer)
        {
            if (customer == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(_cidPhoneNumber))
            {
                return;
            }

            // Trailing padding is removed from the stored phone number before it is shown,
            // searched or kept as the caller ID.
            string customerTelNum = customer.CUSTOMER_TEL_NUM.TrimEnd();

            if (_inputFrm != null)
            {
                _inputFrm.tbPhoneNo = customerTelNum;
                _inputFrm.tbName = customer.CUSTOMER_NAME;
                _inputFrm.isPickAptBlg = customer.BLD_ADDR_FLAG;
                #region "인터넷 주문 전화 검색 시 3사 배정된 건에 대해서 저장된 주소 data 사용"
                // For a changed order from source 101, the address stored on the order replaces
                // the customer's saved address in the form.
                if (_order != null && _isChangeOrder && _orderFrom == 101) // 인터넷주문
                {
                    _inputFrm.tbZipcode = _order.ZIPCODE;
                    _inputFrm.tbJibunAddr1 = _order.CUSTOMER_ADDRESS_1;
                    _inputFrm.tbJibunAddr2 = _order.CUSTOMER_ADDRESS_2;
                    _inputFrm.tbNewZipcode = _order.NEW_ZIPCODE;
                    _inputFrm.tbRoadAddr1 = _order.ROAD_NAME_ADDRESS_1;
                    _inputFrm.tbRoadAddr2 = _order.ROAD_NAME_ADDRESS_2;
                    _inputFrm.PREPAIDCMPCODE = _order.PREPAIDCMPCODE;
                }
                #endregion
                // The caller-ID number is replaced by the trimmed customer number only when the
                // input form exists.
                _cidPhoneNumber = customerTelNum;
            }

            string gubun = customer.ADDRESS_GUBUN;

            // The address type follows the same rule as the form fields above: source-101 changed
            // orders use the order's ADDRESS_GUBUN.
            if (_order != null && _isChangeOrder && _orderFrom == 101)
            {
                gubun = _order.ADDRESS_GUBUN;
            }

            setAddressType(gubun);

            UpdateOrderHistoryButton(customerTelNum, customer.REFERID, true);
            UpdateOrderMemoButton(customerTelNum);
            UpdatenOrderFamilyButton(customer);
            UpdatenCustomerMemo(customer);
        }

        /// <summary>
        /// An empty keyword only shows a toast and keeps the current customer. No match clears
        /// _customer and skips filling. Several matches open a picker. If it is not confirmed, the
        /// previous _customer stays and is filled again. A single match is taken directly.
        /// </summary>
        private void searchCustomer(string keyword, MELTETIX.ModooPos.App.db.SEARCH_TYPE searchType = MELTETIX.ModooPos.App.db.SEARCH_TYPE.PHONE_NUM)
        {
            if (string.IsNullOrEmpty(keyword))
            {
                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("검색할 문자열이 비어 있습니다.\n검색할 내용을 입력해 주세요", 5000);
                return;
            }

            IList<Customer> customers = _dao.SearchCustomer(keyword, searchType);

            if ((customers?.Count ?? 0) < 1)
            {
                _customer = null;
                return;
            }

            if (customers.Count > 1)
            {
                using (popup.customer.FormSelectCustomer customerFrm = new popup.customer.FormSelectCustomer())
                {
                    customerFrm.SetCustmerList(ref customers);
                    customerFrm.ShowDialog(this);

                    if (customerFrm.DialogResult == DialogResult.OK)
                    {
                        _customer = customerFrm.SelectedCustomer;
                    }
                }
            }
            else
            {
                this._customer = customers.FirstOrDefault();
            }

            fillCustomerInformation(_customer);
        }

        /// <summary>
        /// Entry point for single (false) and split (true) payment. It resolves split state and
        /// clears conflicts, decides whether this is a normal payment method, saves the goods and
        /// recalculates. It then either runs without a selected payment device (split dialog or
        /// local completion) or with one (zero-balance completion, split dialog or single payment
        /// dialog). Successful paths notify other parties, print and go home. Unfinished paths
        /// refresh the totals.
        /// </summary>
        private void doPayment(bool isSplitPayment)
        {
            if (_order == null)
            {
                return;
            }

            // Split state is read from the database before anything changes. It also stops the
            // order paper from being printed again once a split has already started.
            bool lbIsSplitPayment = CPaymentMgr.IsPaymentSplit(_dao, _order.ORDER_NO);

            if (isSplitPayment)
            {
                // A split cannot start on top of a discount or points set during normal payment.
                // The user must agree to remove them first.
                if (lbIsSplitPayment == false && (_order.DISCOUNT != 0 || _order.MPAIDPOINT != 0))
                {
                    if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "일반 결제에서 할인 가격 또는 포인트 사용을 설정 했습니다. 모두 삭제 후 분할 결제를 시작 하시겠습니까?") != DialogResult.Yes)
                    {
                        return;
                    }

                    // The in-memory order is reset to an undiscounted "W" state only when the
                    // database update succeeds. Otherwise the split goes ahead with the values
                    // unchanged.
                    if(_dao.UpdateOrderInitDiscountAndPoint(_order.ORDER_NO))
                    {
                        _order.PAYMENT = _order.AMOUNT;
                        _order.DISCOUNT = 0;
                        _order.DISCOUNT_TYPE = "W";
                        _order.DISCOUNT_AMOUNT = 0;
                        _order.MPAIDPOINT = 0;                        
                    }
                }
                
            }
            else
            {
                // While a split is in progress, normal payment is refused and the user is sent
                // back to the split button.
                if (lbIsSplitPayment == true)
                {
                    ToastsManager.toastsInformation("분할 결제 진행중 입니다. 분할 결제를 클릭 해 주세요.", 3000);
                    return;
                }
            }

            // Payment counts as non-normal when prepayment ordering is on, or when a pure shop
            // order sits at a table with a registered tablet device. Example: prepayment off, and
            // table "T1" is listed in TableDevices. isNormalPaymentMethod becomes false, so
            // sendOrderPlace and sendUpdateOrder run after payment.
            bool isNormalPaymentMethod = !Settings.Data.operation_management.use_prepayment_order;
            if (isNormalPaymentMethod && OrderUtils.isPureShopOrder(_order) && _table != null)
            {
                var tablet = MELTETIX.ModooPos.App.common.GlobalValue.TableDevices?.Where(t => string.Compare(t.table_id, _table.table_id) == 0).FirstOrDefault();
                if (tablet != null)
                {
                    isNormalPaymentMethod = false;
                }
            }
            
            int modifyNo = 0;
            // The first argument is true when printing is not deferred until after payment.
            // modifyNo comes back from the goods save and is later sent with the order placement.
            if (!OrderGoods(_isPrintAfterPayment == false, isNormalPaymentMethod, out modifyNo))
            {
                return;
            }

            RecalacPayment();

            // Only a negative balance stops here. A zero balance continues, and in the device
            // branch it completes without a dialog.
            if (_order.PAYMENT < 0)
            {
                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("주문 내역이 없습니다.\n주문 진행 후 결제를 해 주세요", 3000);
                return;
            }

            // Without a selected payment device, payment is either split through the dialog or
            // completed locally.
            if (CPaymentMgr.IsSelectedPaymentDevice() == false)
            {
                if (isSplitPayment)
                {
                    // The order is passed by ref, so the dialog can change the very object this
                    // form holds.
                    FormPaymentSplit payment = new FormPaymentSplit(_title, ref _order, isNormalPaymentMethod);
                    payment.ShowDialog(this);

                    // After changes made in the dialog, the order is reloaded from the database.
                    // If it turns out to be cancelled, the form goes home at once.
                    if (payment.OrderNeedRefresh)
                    {
                        _order = OrderUtils.getOrder(_dao, _order.ORDER_NO);

                        if (OrderUtils.isCanceledOrder(_order))
                        {
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("주문이 취소 되었습니다.", 5000);
                            this.goHome();

                            return;
                        }

                        _isModifiedOrder = true;

                        updateOrderGoodsList();

                        orderMenuPanel.invalidateSelectedGoodsOptionButtons(null);
                    }

                    if (payment.m_PaymentSplitData.m_eApprovalResult != PAYMENT_TYPE.NONE)
                    {
                        // An approval with no amount paid only refreshes the totals and ends
                        // without printing or notifying.
                        if (payment.m_PaymentSplitData.m_iPaidAmount <= 0)
                        {
                            updateOrderTotal(_order);

                            return;
                        }

                        updateOrderTotal(_order);

                        // The order paper is printed only when this call started the split, not on
                        // later split rounds.
                        if (_isPrintAfterPayment && lbIsSplitPayment == false)
                        {
                            PrintOrderPaperCalacPaper(_isRequireAskPrint == true && _isChangeOrder == true);
                        }


						// The order is finished only once its status is completed. Completion is
						// not reported when prepayment ordering is on.
						if (OrderUtils.isCompletedOrder(_order.ORDER_STATUS))
                        {
                            if(!isNormalPaymentMethod)
                            {
                                sendOrderPlace(_isChangeOrder && _isModifyOrder, modifyNo, true, true);
                                sendUpdateOrder();
                            }

                            if (!Settings.Data.operation_management.use_prepayment_order)
                            {
                                OrderUtils.sendOrderCompleted(_dao, _order);
                            }

                            goHome();
                        }
                    }
                }
                else
                {
                    // Completes the payment locally without a device. If completion fails, the
                    // screen only refreshes its totals and stays on the order.
                    if (CPaymentMgr.DoPaymentLocalComplete(this._dao, _order, null, isNormalPaymentMethod))
                    {
                        if (!isNormalPaymentMethod)
                        {
                            sendOrderPlace(_isChangeOrder && _isModifyOrder, modifyNo, true, true);

                            sendUpdateOrder();
                        }

                        if (_isPrintAfterPayment)
                        {
                            PrintOrderPaperCalacPaper(_isRequireAskPrint == true && _isChangeOrder == true);
                        }

                        if (!Settings.Data.operation_management.use_prepayment_order && OrderUtils.isCompletedOrder(_order) && !isNormalPaymentMethod)
                        {
                            OrderUtils.sendOrderCompleted(_dao, _order);
                        }

                        goHome();
                    }
                    else
                    {
                        updateOrderTotal(_order);
                    }
                }
            }
            else
            {
                bool isTabOrder = OrderUtils.isOrderTabOrder(_order);

                // A non-tab order with nothing left to pay is completed locally without a payment
                // dialog, and both the order paper and the payment receipt are printed. Tab orders
                // always go through a dialog.
                if (!isTabOrder && _order.PAYMENT == 0) // 선불 주문인데 잔액이 없는 경우...
                {
                    if (CPaymentMgr.DoPaymentLocalComplete(this._dao, _order, null, isNormalPaymentMethod))
                    {
                        if (!isNormalPaymentMethod)
                        {
                            sendOrderPlace(_isChangeOrder && _isModifyOrder, modifyNo, true, true);

                            sendUpdateOrder();
                        }

                        if (_isPrintAfterPayment)
                        {
                            PrintOrderPaperCalacPaper(_isRequireAskPrint == true && _isChangeOrder == true);

                            CPaymentMgr.PrintPaymentReceipt(_dao, _order.ORDER_UUID, _order.ORDER_NO, _order.DISCOUNT_TYPE, _order.DISCOUNT, _order.DISCOUNT_AMOUNT, this);
                        }

                        if (!Settings.Data.operation_management.use_prepayment_order && OrderUtils.isCompletedOrder(_order) && !isNormalPaymentMethod)
                        {
                            OrderUtils.sendOrderCompleted(_dao, _order);
                        }

                        goHome();
                    }
                    else
                    {
                        updateOrderTotal(_order);
                    }

                    return;
                }
                else
                {
                    // If the tax-free amount calculation fails, payment stops before any dialog
                    // opens.
                    if(!_order.Calc_PAYMENT_NONE_TAX(_dao))
                    {
                        return;
                    }
                    
                    if (isSplitPayment)
                    {
                        // 연동결제기에서 현금영수증이 실패할 경우에 주문이 취소되므로 결제정보를 갱신해 준다.
                        bool lberefreshOrderData = false;
                        // As in the device-less branch, the split dialog receives the order by ref
                        // and may make it stale.
                        FormPaymentSplit payment = new FormPaymentSplit(_title, ref _order, isNormalPaymentMethod);
                        payment.ShowDialog(this);

                        if (payment.OrderNeedRefresh)
                        {
                            _order = OrderUtils.getOrder(_dao, _order.ORDER_NO);

                            if (OrderUtils.isCanceledOrder(_order))
                            {
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("주문이 취소 되었습니다.", 5000);
                                this.goHome();

                                return;
                            }

                            _isModifiedOrder = true;
                            updateOrderGoodsList();

                            orderMenuPanel.invalidateSelectedGoodsOptionButtons(null);

                            // After a reload, the multi-payment buttons are recomputed, because
                            // the reloaded order may now be fully paid.
                            invalidateMultiPaidOrder();
                        }

                        // Any approval result other than NONE reloads the order, so the status
                        // checks below see what the dialog stored.
                        if (payment.m_PaymentSplitData.m_eApprovalResult != PAYMENT_TYPE.NONE)
                        {
                            lberefreshOrderData = true;

                            _order = OrderUtils.getOrder(_dao, _order.ORDER_NO);
                        }

                        updateOrderTotal(_order);

                        if (lberefreshOrderData && _isPrintAfterPayment && lbIsSplitPayment == false)
                        {
                            PrintOrderPaperCalacPaper(_isRequireAskPrint == true && _isChangeOrder == true);
                        }

                        
                        // With prepayment ordering, the form leaves once isStatusInComplete is
                        // true for PAYMENT_STATUS. Otherwise it leaves only on a completed
                        // ORDER_STATUS, after reporting completion.
                        if (Settings.Data.operation_management.use_prepayment_order)
                        {
                            if (OrderUtils.isStatusInComplete(_order.PAYMENT_STATUS))
                            {
                                if (!isNormalPaymentMethod)
                                {
                                    sendOrderPlace(_isChangeOrder && _isModifyOrder, modifyNo, true, true);

                                    sendUpdateOrder();
                                }

                                goHome();
                            }
                        }
                        else
                        {
                            if (OrderUtils.isCompletedOrder(_order.ORDER_STATUS))
                            {
                                if (!isNormalPaymentMethod)
                                {
                                    sendOrderPlace(_isChangeOrder && _isModifyOrder, modifyNo, true, true);

                                    sendUpdateOrder();
                                }

                                OrderUtils.sendOrderCompleted(_dao, _order);

                                goHome();
                            }
                        }

                        // After an approval, the other POS is kept in sync. A main POS pushes the
                        // order number only when an order POS exists, and an order POS calls
                        // sendUpdateOrder.
                        if (lberefreshOrderData)
                        {
                            if (GlobalValue.IsMainPosMode)
                            {
                                if (GlobalValue.HasOrderPos)
                                {
                                    OrderUtils.sendUpdatedOrder(_order.ORDER_NO);
                                }
                            }
                            else if (GlobalValue.IsOrderPosMode)
                            {
                                sendUpdateOrder();
                            }
                        }
                    }
                    else
                    {
                        // The single-payment dialog is disposed by the using block. Totals are
                        // refreshed even when the dialog closes without approval.
                        using (FormPayment payment = new FormPayment(_title, _order, false, null, isNormalPaymentMethod))
                        {
                            payment.ShowDialog(this);

                            updateOrderTotal(_order);

                            if (payment.m_PaymentData.m_eApprovalResult != PAYMENT_TYPE.NONE)
                            {
                                
                                if (!isNormalPaymentMethod)
                                {
                                    sendOrderPlace(_isChangeOrder && _isModifyOrder, modifyNo, true, true);

                                    sendUpdateOrder();
                                }

                                if (_isPrintAfterPayment)
                                {
                                    // Unlike the other branches, this print asks about changes
                                    // when either printing was flagged or the order is a modified
                                    // change.
                                    PrintOrderPaperCalacPaper((_isRequireAskPrint == true || (_isChangeOrder == true && _isModifyOrder == true)));
                                }

                                if (!Settings.Data.operation_management.use_prepayment_order && OrderUtils.isCompletedOrder(_order) && !isNormalPaymentMethod)
                                {
                                    OrderUtils.sendOrderCompleted(_dao, _order);
                                }

                                goHome();
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reports true, with a toast, when the stored order has a split payment in progress, so
        /// callers can refuse edits. A tab order whose multi-payment is complete gets the message
        /// that paid prepayment orders cannot be edited. Otherwise the message refers to the split
        /// in progress.
        /// </summary>
        private bool CheckPaymentSplit(bool bShowMessage)
        {
            if (_order != null && CPaymentMgr.IsPaymentSplit(_dao, _order.ORDER_NO))
            {
                bool isTabOrder = OrderUtils.isOrderTabOrder(_order);
                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(((isTabOrder == true) && (_isMultiPaymentCompleted == true)) ? "결제 완료된 '선결제' 주문은 수정할 수 없습니다." : "분할 결제 진행 중에는 주문을 수정할 수 없습니다.", 5000);
                return true;
            }

            return false;
        }
    }
}
