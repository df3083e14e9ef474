/*
 * Shows, refreshes, saves, prints and cancels a dine-in table order, and leaves the order form
 * afterwards. fillOrderList rebuilds the list view from _order.OrderGoodsList. Each goods row is
 * followed by its option rows and an optional memo row, and every row is tagged with an
 * OrderGoodsListItem whose ListViewItemOrderGoods links child rows back to their goods row. The
 * invalidateListViewItem overloads and updateRequiredOrderOptionQuantitySync rely on that layout
 * to update cells in place. doShopOrder either cancels a change-mode order whose goods were all
 * removed, or runs OrderGoods, which calls SaveOrderInfoShop and then PrintOrderPaperCalacPaper.
 * goHome then leaves the form. Form fields such as _order, _table, _isChangeOrder,
 * _isModifiedOrder and _isPrintedOrderSheet carry each step's outcome into the next.
 */
using Ionic.Zip;
using log4net;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using static MELTETIX.ModooPos.App.common.Define;
using static MELTETIX.ModooPos.App.ui.order.FormOrder;
using static QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption;

namespace MELTETIX.ModooPos.App.ui.order
{
    public partial class FormOrder : FormBase
    {
        /// <summary>
        /// Rebuilds every row from the current order and then selects one row. The three parameters
        /// pick the target: a goods alone targets its goods row, goods plus option targets that
        /// option row, and goods with the memo flag set targets its memo row. Matching uses
        /// isSameOrderWithoutOrderNo. When nothing matches, the last row is selected.
        /// </summary>
        private void fillOrderList(
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoods ensureVisiblevOrderGoods,
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption ensureVisiblevOrderGoodsOption,
            bool ensureVisiblevOrderGoodsMemo)
        {
            // BeginUpdate holds repainting while the list is cleared and refilled. The finally
            // block calls EndUpdate even after a caught exception, so the two calls stay paired.
            listViewOrder.BeginUpdate();
            listViewOrder.Items.Clear();

            // -1 means no requested row was found. The selection step below then falls back to the
            // last row.
            var ensureVisibleIndex = -1;
            try
            {
                if (null != _order?.OrderGoodsList)
                {
                    // Select pairs each goods with its position so the first column shows a
                    // 1-based number: the third goods shows "3". Option and memo rows between them
                    // don't use up numbers.
                    foreach (var item in _order?.OrderGoodsList?.Select((value, index) => new { value, index }))
                    {
                        ListViewItem listViewItemOrderGoods = null;
                        var index = item.index;
                        var orderGoods = item.value;
                        if (null != orderGoods)
                        {
                            listViewItemOrderGoods = null;
                            // listViewItemOrderGoods is still null here, so a goods row's own tag
                            // has a null parent link. Only option and memo rows point back to a
                            // goods row. updateRequiredOrderOptionQuantitySync relies on this null
                            // to stop at the next goods row.
                            var listItem1 = new OrderGoodsListItem
                            {
                                Type = OrderListItemType.Goods,
                                OrderGoods = orderGoods,
                                Data = orderGoods,
                                Text = orderGoods.NAME,

                                ListViewItemOrderGoods = listViewItemOrderGoods,
                            };

                            // Every row gets seven cells: number, name, price, quantity, discount,
                            // payable amount and status. The invalidateListViewItem overloads
                            // update cells by index 1, 3, 4 and 5, so this order must not change.
                            var listViewItem1 = new ListViewItem((index + 1).ToString("#,##0"));
                            // A goods whose ORDER_TYPE_SUB is T gets PACKAGE_STRING appended to
                            // its name.
                            listViewItem1.SubItems.Add(orderGoods.NAME
                                + (orderGoods.ORDER_TYPE_SUB == EORDER_TYPE_SUB.T.ToString()
                                    ? QUADARIO.CydeNia.App.PackageOrder.PackageOrderDefine.PACKAGE_STRING
                                    : ""));
                            listViewItem1.SubItems.Add(orderGoods.PRICE.ToString("#,##0"));
                            listViewItem1.SubItems.Add(orderGoods.QUANTITY.ToString("#,##0"));
                            // The discount cell is TOTAL_AMOUNT minus DISCOUNTED_TOTAL_AMOUNT:
                            // 12,000 - 10,800 shows "1,200". The "#,##0" format groups thousands
                            // and shows no decimals.
                            listViewItem1.SubItems.Add((orderGoods.TOTAL_AMOUNT - orderGoods.DISCOUNTED_TOTAL_AMOUNT).ToString("#,##0"));
                            listViewItem1.SubItems.Add(orderGoods.DISCOUNTED_TOTAL_AMOUNT.ToString("#,##0"));
                            var subItem = listViewItem1.SubItems.Add(OrderUtils.getDisplayOrderGoodsItemStatus2(orderGoods));
                            subItem.Font = _fontOrderListSmall;
                            listViewItem1.Tag = listItem1;
                            listViewOrder.Items.Add(listViewItem1);

                            // This is set after the goods row is added, so the option and memo
                            // rows created below link to it.
                            listViewItemOrderGoods = listViewItem1;

                            // The goods row is the target only when neither an option nor the memo
                            // was requested.
                            if (null != ensureVisiblevOrderGoods && null == ensureVisiblevOrderGoodsOption && !ensureVisiblevOrderGoodsMemo && orderGoods.isSameOrderWithoutOrderNo(ensureVisiblevOrderGoods))
                                ensureVisibleIndex = listViewOrder.Items.Count - 1;

                            orderGoods.options?.ForEach(o =>
                            {
                                #region 편집 옵션 항목 주문 목록 표시
                                var listItem2 = new OrderGoodsListItem
                                {
                                    Type = OrderListItemType.GoodsOption,
                                    OrderGoods = orderGoods,
                                    Data = o,
                                    Text = o.NAME,

                                    ListViewItemOrderGoods = listViewItemOrderGoods,
                                };

                                // An option row leaves the number and discount cells empty,
                                // prefixes the name with _goodsOptionPrefix, and puts AMOUNT at
                                // index 5, keeping the seven-cell layout.
                                var listViewItem2 = new ListViewItem(string.Empty);
                                listViewItem2.SubItems.Add(_goodsOptionPrefix + o.NAME);
                                listViewItem2.SubItems.Add(o.PRICE.ToString("#,##0"));
                                listViewItem2.SubItems.Add(o.QUANTITY.ToString("#,##0"));
                                listViewItem2.SubItems.Add(string.Empty);
                                listViewItem2.SubItems.Add(o.AMOUNT.ToString("#,##0"));
                                var subItem2 = listViewItem2.SubItems.Add(OrderUtils.getDisplayOrderGoodsOptionItemStatus2(o));
                                subItem2.Font = _fontOrderListSmall;

                                listViewItem2.Tag = listItem2;
                                listViewOrder.Items.Add(listViewItem2);

                                if (null != ensureVisiblevOrderGoods && null != ensureVisiblevOrderGoodsOption && !ensureVisiblevOrderGoodsMemo && o.isSameOrderWithoutOrderNo(ensureVisiblevOrderGoodsOption))
                                    ensureVisibleIndex = listViewOrder.Items.Count - 1;
                                #endregion
                            });

                            // A memo row is added only for a non-empty memo. It shows the text in
                            // the name cell (index 1) and leaves the other five cells blank.
                            if (!string.IsNullOrEmpty(orderGoods.ORDER_GOODS_MEMO))
                            {
                                var listItem2 = new OrderGoodsListItem
                                {
                                    Type = OrderListItemType.GoodsMemo,
                                    OrderGoods = orderGoods,
                                    Data = null,
                                    Text = orderGoods.ORDER_GOODS_MEMO,

                                    ListViewItemOrderGoods = listViewItemOrderGoods,
                                };

                                var listViewItem2 = new ListViewItem(string.Empty);
                                listViewItem2.SubItems.Add(orderGoods.ORDER_GOODS_MEMO);
                                listViewItem2.SubItems.Add(string.Empty);
                                listViewItem2.SubItems.Add(string.Empty);
                                listViewItem2.SubItems.Add(string.Empty);
                                listViewItem2.SubItems.Add(string.Empty);
                                listViewItem2.SubItems.Add(string.Empty);

                                listViewItem2.Tag = listItem2;
                                listViewOrder.Items.Add(listViewItem2);

                                if (null != ensureVisiblevOrderGoods && null == ensureVisiblevOrderGoodsOption && ensureVisiblevOrderGoodsMemo && orderGoods.isSameOrderWithoutOrderNo(ensureVisiblevOrderGoods))
                                    ensureVisibleIndex = listViewOrder.Items.Count - 1;
                            }
                        }
                    }

                    // Scrolling to and selecting a row happens only when at least one row exists.
                    // The list was just cleared, so only the chosen row ends up selected.
                    if (listViewOrder.Items.Count > 0)
                    {
                        var ensureVisible = ensureVisibleIndex < 0
                            ? listViewOrder.Items.Count - 1
                            : ensureVisibleIndex;
                        listViewOrder.EnsureVisible(ensureVisible);
                        listViewOrder.Items[ensureVisible].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Whatever rows were added still get EndUpdate and are
                // sent to the customer display.
                Log.Error(ex);
            }
            finally
            {
                listViewOrder.EndUpdate();
                // The customer display is refreshed after every rebuild, including one that failed
                // partway.
                sendToCustomerDisplay();
            }
        }

        /// <summary>
        /// Updates the quantity (3), discount (4) and payable (5) cells of a goods row from the
        /// model without rebuilding the list. It does nothing unless the row's tag is a Goods item,
        /// and it skips any cell index the row doesn't have. Name, price and status are left as
        /// they are.
        /// </summary>
        private void invalidateListViewItem(
            ListViewItem listViewItem,
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods)
        {
            try
            {
                if (null == listViewItem || null == orderGoods) return;
                if (!(listViewItem.Tag is OrderGoodsListItem) || ((OrderGoodsListItem)listViewItem.Tag).Type != OrderListItemType.Goods) return;

                var listViewSubItem1 = listViewItem.SubItems.Count > 3 ? listViewItem.SubItems[3] : null;
                if (null != listViewSubItem1) listViewSubItem1.Text = orderGoods.QUANTITY.ToString("#,##0");
                var listViewSubItem2 = listViewItem.SubItems.Count > 4 ? listViewItem.SubItems[4] : null;
                if (null != listViewSubItem2) listViewSubItem2.Text = (orderGoods.TOTAL_AMOUNT - orderGoods.DISCOUNTED_TOTAL_AMOUNT).ToString("#,##0");
                var listViewSubItem3 = listViewItem.SubItems.Count > 5 ? listViewItem.SubItems[5] : null;
                if (null != listViewSubItem3) listViewSubItem3.Text = orderGoods.DISCOUNTED_TOTAL_AMOUNT.ToString("#,##0");
            }
            catch (Exception ex) { Log.Error(ex); }
        }

        /// <summary>
        /// The option form updates only quantity (3) and AMOUNT (5); cell 4 stays empty for
        /// options, as fillOrderList built it.
        /// </summary>
        private void invalidateListViewItem(
            ListViewItem listViewItem,
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption orderGoodsOption)
        {
            try
            {
                if (null == listViewItem || null == orderGoodsOption) return;
                if (!(listViewItem.Tag is OrderGoodsListItem) || ((OrderGoodsListItem)listViewItem.Tag).Type != OrderListItemType.GoodsOption) return;

                var listViewSubItem1 = listViewItem.SubItems.Count > 3 ? listViewItem.SubItems[3] : null;
                if (null != listViewSubItem1) listViewSubItem1.Text = orderGoodsOption.QUANTITY.ToString("#,##0");
                var listViewSubItem3 = listViewItem.SubItems.Count > 5 ? listViewItem.SubItems[5] : null;
                if (null != listViewSubItem3) listViewSubItem3.Text = orderGoodsOption.AMOUNT.ToString("#,##0");
            }
            catch (Exception ex) { Log.Error(ex); }
        }

        /// <summary>
        /// Replaces the name cell (index 1) of a memo row. A null memo is not checked and is
        /// written as given.
        /// </summary>
        private void invalidateListViewItem(
            ListViewItem listViewItem,
            string orderGoodsMemo)
        {
            try
            {
                if (null == listViewItem) return;
                if (!(listViewItem.Tag is OrderGoodsListItem) || ((OrderGoodsListItem)listViewItem.Tag).Type != OrderListItemType.GoodsMemo) return;

                var listViewSubItem = listViewItem.SubItems.Count > 1 ? listViewItem.SubItems[1] : null;
                if (null != listViewSubItem) listViewSubItem.Text = orderGoodsMemo;
            }
            catch (Exception ex) { Log.Error(ex); }
        }

        /// <summary>
        /// After a goods quantity changes, copies that quantity into each option whose
        /// GOODS_OPTION_REQUIRED passes StringUtils.isUse, then recalculates it with calcuate. For
        /// example, a goods raised to 3 makes each required option 3, while other options keep
        /// their own quantities. The option rows shown under the goods row are then refreshed.
        /// </summary>
        private void updateRequiredOrderOptionQuantitySync(
            OrderGoodsListItem orderGoodsListItem,
            ListViewItem listViewItem)
        {
            try
            {
                orderGoodsListItem.OrderGoods.options?.ForEach(o =>
                {
                    if (StringUtils.isUse(o.GOODS_OPTION_REQUIRED, false))
                    {
                        o.QUANTITY = orderGoodsListItem.OrderGoods.QUANTITY;
                        o.calcuate();
                    }
                });

                // 새로 고치기
                for (var i = listViewItem.Index + 1; i < listViewOrder.Items.Count; i++)
                {
                    var item = listViewOrder.Items[i];

                    var tag = item?.Tag as OrderGoodsListItem;
                    // The scan covers the rows right after the goods row and stops at the first
                    // row not linked to it. That includes the next goods row, whose parent link is
                    // null. This works because fillOrderList places child rows directly after
                    // their goods row.
                    if (null == tag?.ListViewItemOrderGoods || tag.ListViewItemOrderGoods != listViewItem) break;
                    // Memo rows in the run are passed over; only option rows get new cell text.
                    if (tag.Type == OrderListItemType.GoodsOption) invalidateListViewItem(item, tag.Data as QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption);
                }
            }
            catch (Exception ex)
            {
                // Failures show a 10-second toast and are logged. Option quantities already
                // changed in the model stay changed.
                ToastsManager.toastsError(ex.Message, 10000);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Picks the order list mode to return to from the order kind, checking togo first, then
        /// shop, delivery and kiosk. If none matches, _orderListMode keeps its previous value. The
        /// form then closes through the order tab by its Text, or closes itself when there is no
        /// tab.
        /// </summary>
        private void goHome()
        {
            if (IsTogoOrder)
                _orderListMode = ORDER_LIST_MODE.TOGO;
            else if (OrderUtils.isShopOrder(_order))
                _orderListMode = ORDER_LIST_MODE.SHOP;
            else if (OrderUtils.isDeliveryOrder(_order))
                _orderListMode = ORDER_LIST_MODE.DELIVERY;
            else if (OrderUtils.isKioskOrder(_order))
                _orderListMode = ORDER_LIST_MODE.KIOSK;

            if (null != _orderTab)
                _orderTab.CloseOrder(Text);
            else
                Close();
        }

        #region PRINT ORDER / PAPER / RECEIPT
        /// <summary>
        /// Prints the order sheet only when the order was modified and no sheet has been printed
        /// since. Two more conditions must hold: the history list from GetOderDetailHistory_Calc is
        /// non-empty and Print_Check_PayMethod returns true. _isPrintedOrderSheet is then set so a
        /// second call doesn't print again. Exceptions are only logged.
        /// </summary>
        private void PrintOrderPaperCalacPaper(bool printHistory)
        {
            try
            {
                if (_isModifiedOrder && !_isPrintedOrderSheet)
                {
                    _order.TABLE_NAME = _table?.table_name;

                    var orderHistoryList = OrderManager.GetOderDetailHistory_Calc(_dao, _order.ORDER_NO);
                    if (null != orderHistoryList && 0 < orderHistoryList.Count && PrinterMgr.Print_Check_PayMethod(_order))
                    {
                        CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(
                            EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL,
                            _order.ORDER_UUID,
                            _order.ORDER_NO,
                            printHistory ? orderHistoryList[orderHistoryList.Count] : null,
                            -1,
                            true);

                        _isPrintedOrderSheet = true;
                    }
                }
            }
            catch (Exception ex) { Log.Error(ex); }
        }
        #endregion

        /// <summary>
        /// Loads the open order for a table so the form continues it. When the order is not
        /// prepaid, it reloads _order by number if its CUSTOMER_TEL_NUM equals the form table's id,
        /// which SaveOrderInfoShop stores there. Otherwise it takes the table's latest shop order
        /// for today's sales date. With a prepaid order the lookup is skipped and nothing changes.
        /// </summary>
        private void CheckOrderStatus(TTable table)
        {
            if (null == table) return;

            QUADARIO.CydeNia.App.Model.Order order = null;
            if (!_isPrepaymentOrder)
            {
                if (null != _order && string.Compare(_order.CUSTOMER_TEL_NUM, _table.table_id) == 0)
                    order = OrderUtils.getOrder(_dao, _order.ORDER_NO);
                else
                {
                    // Status S is looked up first; status D is tried only when no S order exists.
                    order = _dao.SelectLastOrderData(table.table_id, EORDER_TYPE.S.ToString(), GlobalValue.SalesDate, false, EORDER_STATUS.S.ToString());
                    if (null == order)
                        order = _dao.SelectLastOrderData(table.table_id, EORDER_TYPE.S.ToString(), GlobalValue.SalesDate, false, EORDER_STATUS.D.ToString());
                }
            }

            if (null != order)
            {
                // Only an order with status S or D is taken over; any other order found leaves the
                // form state unchanged.
                if (order.ORDER_STATUS == EORDER_STATUS.S.ToString() || order.ORDER_STATUS == EORDER_STATUS.D.ToString())
                {
                    // Details are loaded through ref only when the goods list is null, so an order
                    // already holding goods is not reloaded.
                    if (null == order.OrderGoodsList) OrderManager.GetOrderDetails(_dao, ref order);

                    _order = order;

                    // Setting both flags makes the next SaveOrderInfoShop treat the save as an
                    // update and skip new-order setup.
                    _isModifyOrder = _isChangeOrder = true;

                    _orderFrom = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(_order?.ORDER_FROM ?? string.Empty);
                    _orderTypeSub = DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(_order?.ORDER_TYPE_SUB ?? string.Empty);
                }
            }
        }

        /// <summary>
        /// Saves _order as a shop order. It validates, decides between a new and an existing order,
        /// and writes the header. It then rewrites the detail rows, records goods history and can
        /// send the order place. modifyNo returns the history modify number of the last successful
        /// history insert, or 0 if there was none. It returns false only on a failed check or when
        /// SaveOrderInfor fails; detail and history errors only show toasts.
        /// </summary>
        private bool SaveOrderInfoShop(bool doSendOrderPlace, out int modifyNo)
        {
            modifyNo = 0;

            // The lifted comparison gives false when _order or its list is null, so the negation
            // rejects a null order, a null list and an empty list alike.
            if (!(_order?.OrderGoodsList?.Count > 0))
            {
                ToastsManager.toastsInformation("주문 정보가 없습니다. 주문 내역을 확인해 주세요.", 5000);
                return false;
            }

            if (null == _table)
            {
                ToastsManager.toastsInformation("주문한 테이블 번호가 없습니다. \n주문시 꼭 필요한 항목입니다.", 5000);
                return false;
            }

            // isChanged starts from _isChangeOrder. It becomes true when an open order already
            // exists for the table. The two flags are OR-ed together as the update flag below.
            var isChanged = _isChangeOrder;
            if (!_isChangeOrder)
            {
                QUADARIO.CydeNia.App.Model.Order order = null;
                if (!_isPrepaymentOrder)
                {
                    order = _dao.SelectLastOrderData(_table.table_id, EORDER_TYPE.S.ToString(), GlobalValue.SalesDate, false, EORDER_STATUS.S.ToString());
                    if (null == order)
                        order = _dao.SelectLastOrderData(_table.table_id, EORDER_TYPE.S.ToString(), GlobalValue.SalesDate, false, EORDER_STATUS.D.ToString());
                }

                // An existing open order found here only switches isChanged on; its data is not
                // copied into _order.
                if (null == order)
                {
                    // A new order gets a 21-character Nanoid UUID over the 64-symbol alphabet
                    // shown and an order number from generateOrderNo with prefix "S". It also gets
                    // the current time. SALES_DATE is filled only when empty.
                    _order.ORDER_UUID = Nanoid.Nanoid.Generate(alphabet: "_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", size: 21);
                    _order.ORDER_NO = OrderUtils.generateOrderNo(_dao, "S");
                    _order.ORDER_DATE = DateTime.Now;
                    if (string.IsNullOrEmpty(_order.SALES_DATE)) _order.SALES_DATE = GlobalValue.SalesDate;
                    _order.PRODUCT_CODE = GlobalValue.ProductCode;
                    _order.DEVICE_ID = GlobalValue.DEVICE_ID;
                    _order.ORDER_PAY_TYPE = _isPrepaymentOrder ? "prepay" : "afterpay";
                }
                else isChanged = true;

                // Floor name and table name go into the customer address fields. The table id goes
                // into CUSTOMER_TEL_NUM below, which CheckOrderStatus compares against the table
                // id.
                _order.CUSTOMER_ADDRESS_1 = QUADARIO.CydeNia.App.PackageOrder.CPackageOrderMgr.GetFloorName(_table, _dao);
                _order.CUSTOMER_ADDRESS_2 = _table.table_name;
            }

            // 기존 상품 정보
            var V2OrderGoodsList = _dao.V2SelectOrderGoods(_order);

            _order.ORDER_MEMO = this.textBoxOrderMemo.Text.Trim();
            _order.CUSTOMER_TEL_NUM = _table.table_id;

            // The total is recomputed from the goods list on every save. Payment is the goods'
            // total after their automatic discounts minus discount and used points, for example
            // 20,000 - 2,000 - 500 = 17,500.
            RecalacPayment();

            _order.ORDER_TYPE = "S";
            // An existing status is kept; S is filled in only when the status is empty.
            _order.ORDER_STATUS = string.IsNullOrEmpty(_order.ORDER_STATUS) ? EORDER_STATUS.S.ToString() : _order.ORDER_STATUS;

            #region 데이터 초기화
            // Prepaid card fields are reset to their defaults on every save.
            _order.PREPAIDCMPID = 0;        // 선불카드 구매 상품권 번호     INT [DEFAULT 0]
            _order.PREPAIDCMPCODE = "";     // 선불카드 구매 시 상품권코드 유니크 값  TEXT[DEFAULT '']
            #endregion

            // The | on two bools evaluates both sides and gives the same result as a logical OR
            // here.
            if (_dao.SaveOrderInfor(ref _order, _isChangeOrder | isChanged))
            {
                if (GlobalValue.IsOrderPosMode)
                    _dao.saveOrderPosOrder(_order, _isChangeOrder | isChanged);

                // On an update, the stored detail rows are deleted by order number before every
                // goods is inserted again, so storage mirrors the current list. A negative result
                // only shows a toast, and saving continues.
                if (_isChangeOrder | isChanged)
                {
                    // 기존 정보 제거 후 저장
                    var result = _dao.V2ResetOrderDetailByOrderNo(_order.ORDER_NO);
                    if (0 > result) ToastsManager.toastsError("기존 주문 정보를 제거 할 수 없습니다.", 10000);

                    if (GlobalValue.IsOrderPosMode)
                        _dao.resetOrderPosOrderGoods(_order.ORDER_NO);
                }

                #region 포스 주문 상품 정보 저장
                foreach (var orderGoods in _order.OrderGoodsList)
                {
                    if (null != orderGoods)
                    {
                        // Each goods and its options are stamped with the order number. A new
                        // order only got its number above.
                        orderGoods.ORDER_NO = _order.ORDER_NO;
                        orderGoods.options?.ForEach(option => { option.ORDER_NO = orderGoods.ORDER_NO; });

                        var result = _dao.V2SaveOrderGoods(orderGoods);
                        if (0 > result) ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, result), 10000);

                        if (GlobalValue.IsOrderPosMode)
                            _dao.saveOrderPosOrderGoods(orderGoods);
                    }
                }
                #endregion

                #region 포스 주문 이력 정보 저장
                // V2OrderGoodsList was read before the reset, so it holds the goods stored before
                // this save. When it is empty, every goods gets history under modify number 1.
                // Otherwise only the goods returned by V2GetChangeOrderGoods are written under the
                // next number. If V2GetNextOrderDetailHistoryModifyNo returns 3, each changed
                // goods is written under 3 and modifyNo becomes 3.
                if (null == V2OrderGoodsList || V2OrderGoodsList.Count < 1)
                {
                    foreach (var orderGoods in _order.OrderGoodsList)
                    {
                        if (null != orderGoods)
                        {
                            var result = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                            if (0 > result) ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, result), 10000);
                            else modifyNo = 1;

                            if (GlobalValue.IsOrderPosMode)
                                _dao.insertOrderPosOrderGoodsHistory(orderGoods, 1);
                        }
                    }
                    // Set regardless of how many history inserts succeeded. This is one of the
                    // conditions PrintOrderPaperCalacPaper checks before printing.
                    _isModifiedOrder = true;
                }
                else
                {
                    var modifiedOrderGoods = OrderManager.V2GetChangeOrderGoods(V2OrderGoodsList, _order.OrderGoodsList, 0);

                    var modifyNo2 = _dao.V2GetNextOrderDetailHistoryModifyNo(_order.ORDER_NO);
                    foreach (var orderGoods in modifiedOrderGoods)
                    {
                        if (null != orderGoods)
                        {
                            var result = _dao.V2InsertOrderGoodsHistory(orderGoods, modifyNo2);
                            if (0 > result) ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, result), 10000);
                            else modifyNo = modifyNo2;

                            if (GlobalValue.IsOrderPosMode)
                                _dao.insertOrderPosOrderGoodsHistory(orderGoods, modifyNo2);
                        }
                    }
                    // When goods changed, cooking status is set to inProcess and serving status to
                    // inBefore, unless both already hold those values. The nulls passed to the
                    // status update are the other statuses, which are left unchanged. Failures are
                    // only logged.
                    if (modifiedOrderGoods.Count > 0)
                    {
                        _isModifiedOrder = true;
                        try
                        {
                            if (!OrderUtils.isStatusInProcess(_order.COOKING_STATUS) || !OrderUtils.isStatusInBefore(_order.SERVING_STATUS))
                            {
                                _order.COOKING_STATUS = ECOOKING_STATUS.inProcess.ToString();
                                _order.SERVING_STATUS = ESERVING_STATUS.inBefore.ToString();

                                _dao.updateOrderStatusAll(_order.ORDER_NO, null, _order.COOKING_STATUS, _order.SERVING_STATUS, null);
                                if (GlobalValue.IsOrderPosMode)
                                    _dao.updateOrderPosStatusAll(_order.ORDER_NO, null, _order.COOKING_STATUS, _order.SERVING_STATUS, null);
                            }
                        }
                        catch (Exception ex) { Log.Error("조리/서빙 상태 업데이트를 할 수 없습니다.\r\n" + ex.Message); }
                    }
                }
                #endregion

                #region 보너스 적립 등 주문 전송....................
                // The update flag and modifyNo from the history step are passed on to
                // sendOrderPlace.
                if (doSendOrderPlace)
                    sendOrderPlace(_isChangeOrder | isChanged, modifyNo, true, true);
                #endregion

                #region 선불 모드가 설정되어 있으면 무조건 결제까지 진행해야 함
                if (Settings.Data.operation_management.use_prepayment_order && !_isChangeOrder) _isChangeOrder = true;     // 추가 주문 처리, 단 완전 등록 상태에서 재진입할 경우에는 갱신 처리, isChanged를 통해 판단, 여기서 True로 변경하면 값이 이어져서 하지 않음
                #endregion

                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves first and prints only after a successful save. Printing runs when
        /// _isPrintAfterPayment is off or doPrint is true, with _isModifyOrder as the printHistory
        /// flag. modifyNo comes straight from SaveOrderInfoShop.
        /// </summary>
        private bool OrderGoods(bool doPrint, bool doSendOrderPlace, out int modifyNo)
        {
            modifyNo = 0;

            if (SaveOrderInfoShop(doSendOrderPlace, out modifyNo))
            {
                if (!_isPrintAfterPayment || doPrint) PrintOrderPaperCalacPaper(_isModifyOrder);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Entry point for a dine-in order. It stops with a toast when there is no order, and it
        /// stops when CheckPaymentSplit(true) returns true.
        /// </summary>
        private void doShopOrder(bool doSendOrderPlace)
        {
            if (null == _order)
            {
                ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                return;
            }

            #region SPLIT?
            if (CheckPaymentSplit(true)) return;
            #endregion

            // Cancellation applies only to a change-mode order whose goods list is null or empty.
            // A new order with no goods goes to OrderGoods instead, where SaveOrderInfoShop
            // rejects it with a toast.
            var cancelOrder = _isChangeOrder ? null == _order.OrderGoodsList || _order.OrderGoodsList.Count == 0 ? true : false : false;
            if (cancelOrder)
            {
                #region 주문 취소 처리
                // 주문 사유 입력
                if (Settings.Data.operation_management.use_order_cancel_reason)
                {
                    using (var orderReason = new FormOrderReason("주문 취소 사유", true))
                    {
                        // Closing the reason dialog without OK ends the cancellation. The reason
                        // is stored with code "C" before cancelling, and a failed insert also ends
                        // it.
                        if (DialogResult.OK != orderReason.ShowDialog(this)) return;

                        var isOrderReason = _dao.InsertOrderReason(_order.ORDER_NO, "C", orderReason.Writer, orderReason.Reason);
                        if (!isOrderReason)
                        {
                            ToastsManager.toastsError("주문 취소 사유를 저장할 수 없습니다.", 10000);
                            return;
                        }
                    }
                }

                _order.TABLE_NAME = _table?.table_name;

                var cancelResult = OrderManager.CancelOrder(_dao, _order, true);
                // The form leaves only when CancelOrder returns 0; any other result keeps it open.
                if (0 == cancelResult) goHome();
                #endregion
            }
            else
            {
                #region 주문 처리
                var result2 = OrderGoods(true, doSendOrderPlace, out int modifyNo);
                if (result2)
                {
                    // The form leaves only after a successful save; a failed save keeps the order
                    // open for correction.
                    goHome();
                }
                #endregion
            }
        }
        /// <summary>
        /// Maps the stored payment codes C, S, P and M to card, cash, prepaid and multi buttons.
        /// PACKAGE applies only when none of these codes is set, the subtype is T and the package
        /// flag is P. A null order or an unknown code gives CASH. The codes match those returned by
        /// GetPaymentMethodByOrderBtn.
        /// </summary>
        private EOrderButtonType GetButonTypeByOrder(QUADARIO.CydeNia.App.Model.Order order)
        {
            if (null == order) return EOrderButtonType.CASH;

            if (order.PAYMENT_METHOD == "C")
                return EOrderButtonType.CARD;
            else if (order.PAYMENT_METHOD == "S")
                return EOrderButtonType.CASH;
            else if (order.PAYMENT_METHOD == "P")
                return EOrderButtonType.PREPAID;
            else if (order.PAYMENT_METHOD == "M")
                return EOrderButtonType.MULTI;
            else if (order.ORDER_TYPE_SUB == EORDER_TYPE_SUB.T.ToString() && order.ORDER_PACKAGE_FLAG == EORDER_PACKAGE_FLAG.P.ToString())
                return EOrderButtonType.PACKAGE;

            else
                return EOrderButtonType.CASH;
        }

        /// <summary>
        /// Reverse mapping from the selected button to a payment code, checked in the order card,
        /// cash, prepaid, multi, then togo. Togo gives the EORDER_PAY_METHOD2.T text, and no
        /// selection gives an empty string.
        /// </summary>
        private string GetPaymentMethodByOrderBtn()
        {
            if (buttonPaymentCard.Selected)
                return "C";
            else if (buttonPaymentCash.Selected)
                return "S";
            else if (buttonPaymentPrePaid.Selected)
                return "P";
            else if (buttonPaymentMulti.Selected)
                return "M";
            else if (buttonTogoOrder.Checked)
                return EORDER_PAY_METHOD2.T.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Same priority as GetPaymentMethodByOrderBtn, but returns the button type. With nothing
        /// selected it defaults to CARD, unlike the CASH default of GetButonTypeByOrder.
        /// </summary>
        private EOrderButtonType GetPaymentMethodByOrderBtn2()
        {
            if (buttonPaymentCard.Selected)
                return EOrderButtonType.CARD;
            else if (buttonPaymentCash.Selected)
                return EOrderButtonType.CASH;
            else if (buttonPaymentPrePaid.Selected)
                return EOrderButtonType.PREPAID;
            else if (buttonPaymentMulti.Selected)
                return EOrderButtonType.MULTI;
            else if (buttonTogoOrder.Checked)
                return EOrderButtonType.PACKAGE;
            else
                return EOrderButtonType.CARD;
        }

        /// <summary>
        /// Without a caller-ID number, asks for one in a dialog and stores it with dashes removed.
        /// An empty entry returns false without searching. Otherwise it searches customers by phone
        /// and pushes a number to the order tab: the input form's tbPhoneNo when it is filled, else
        /// _cidPhoneNumber.
        /// </summary>
        private bool searchNUpdatePhoneNum()
        {
            if (string.IsNullOrEmpty(_cidPhoneNumber))
            {
                using (var pn = new FormPhoneNumberInput(null, null, null, false))
                {
                    pn.ShowDialog(this);
                    if (string.IsNullOrEmpty(pn.PhoneNumber)) return false;
                    else _cidPhoneNumber = StringUtils.RemoveDash(pn.PhoneNumber);
                }
            }
            if (!string.IsNullOrEmpty(_cidPhoneNumber))
                searchCustomer(_cidPhoneNumber, SEARCH_TYPE.PHONE_NUM);

            _orderTab?.UpdateCID(_inputFrm != null && !string.IsNullOrEmpty(_inputFrm.tbPhoneNo) ? _inputFrm.tbPhoneNo : _cidPhoneNumber);

            return true;
        }

        /// <summary>
        /// Links the caller-ID history entry to an order through the mapped statement
        /// "CydeNia.UpdateCIDHistoryOrderNo", and does nothing when either value is empty. The
        /// Hashtable keys must match the statement's parameter names.
        /// </summary>
        private void updateCIDHistory(string phoneNumber, string orderNo)
        {
            if (string.IsNullOrEmpty(phoneNumber) || string.IsNullOrEmpty(orderNo)) return;

            _dao.UpdateData("CydeNia.UpdateCIDHistoryOrderNo",
                new Hashtable
                {
                    { "CUSTOMER_TEL_NUM", phoneNumber },
                    { "ORDER_NO", orderNo },
                });
        }
    }
}
