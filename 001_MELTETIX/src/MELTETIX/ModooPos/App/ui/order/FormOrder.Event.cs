/*
 * Handles the order form's button and list events: editing discounts, goods and option quantities
 * and memos, moving the list selection, choosing a payment type, and the address, map, delivery
 * charge and customer-history buttons. Most edit handlers follow one order of steps: refuse when
 * the order is locked for split or multi-payment, find the selected row and its
 * OrderGoodsListItem, change the shared _order model, set _isModifiedOrder, redraw the affected
 * rows, and finally call updateOrderTotal and sendToCustomerDisplay so the totals and the customer
 * display match the model. The map and delivery-charge handlers both copy the address controls
 * into _order, geocode it, and then either show the map or query the default delivery agency.
 */
using System;
using System.Drawing;
using System.Management;
using System.Net.Mail;
using System.Windows.Forms;
using System.Xml.Serialization;
using DeliveryAgency.Model;
using Ionic.Zip;
using log4net;
using Microsoft.Win32;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.ui.control;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.address;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.popup.payment;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2;
using QUADARIO.CydeNia.App.V2.Model;
using TRControls;
using System.Net.NetworkInformation;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using System.Windows.Forms.VisualStyles;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.Library.UIControls.control;

namespace MELTETIX.ModooPos.App.ui.order
{
    partial class FormOrder
    {
        /// <summary>
        /// Opens the discount and point dialog for the current order and, on OK, writes its
        /// discount type, discount value and used points back to _order before the total is
        /// recalculated.
        /// </summary>
        private void buttonDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                // Once a multi-payment has been completed the order is frozen; the message differs
                // only by whether OrderUtils treats the order as an order-tab (prepaid) order.
                if (_isMultiPaymentCompleted)
                {
                    bool isOrderTabOrder = OrderUtils.isOrderTabOrder( _order );
                    ToastsManager.toastsInformation( ( isOrderTabOrder && _isMultiPaymentCompleted ) ? "결제 완료된 '선결제' 주문은 수정할 수 없습니다." : "분할 결제 진행 중에는 주문을 수정할 수 없습니다.", 5000 );
                    return;
                }

                // An order with no goods (or no order at all) has nothing to discount, so the user
                // is told and the dialog is not opened.
                if( ( _order?.OrderGoodsList?.Count ?? 0 ) < 1 )
                {
                    ToastsManager.toastsInformation("주문이 없습니다.\n할인, 포인트를 사용할 수 없습니다.", 5000);
                    return;
                }

                long totalPayment;
                // A payable total below 1 ends the handler silently, with no message, so a
                // zero-value order never reaches the dialog.
                if( ( totalPayment = calculateTotalPayment( _order.OrderGoodsList ) ) < 1 )
                {
                    return;
                }

                // Stays 0 when no customer is attached; otherwise it holds the reward-point sum
                // looked up by the customer's phone number, and that value is handed to the
                // dialog.
                int UsedPoint = 0;        // 기본포인트
                if( _customer != null )
                {
                    UsedPoint = MypointMgr.SUM_RewardPoint( _dao, _customer.CUSTOMER_TEL_NUM, false );
                }

              
                // The alcohol amount is passed into the dialog separately from the total.
                int AlcoholAmount = OrderUtils.getAlcoholAmount(_order.OrderGoodsList);

                FormInputDiscount frm = new FormInputDiscount( totalPayment, AlcoholAmount, _order.DISCOUNT, _order.DISCOUNT_TYPE, UsedPoint, _order.MPAIDPOINT );
                if( frm.ShowDialog(this) == DialogResult.OK )
                {
                    _order.DISCOUNT_TYPE = frm.mDISCOUNT_TYPE;
                    _order.DISCOUNT = frm.mDiscout;                            //할인 
                    // The stored discount amount is reset to zero here, and updateOrderTotal then
                    // runs with the new DISCOUNT and DISCOUNT_TYPE.
                    _order.DISCOUNT_AMOUNT = 0;                             //할인금액 
                    _order.MPAIDPOINT = frm.mUsePoint;

                    _isModifiedOrder = true;
                    updateOrderTotal( _order );
                    // Push the new totals to the customer-facing display only after the model has
                    // been recalculated.
                    sendToCustomerDisplay();
                }
            }
            catch (Exception except)
            {
                Log.Error(except);
            }
        }

        /// <summary>
        /// Sets an exact quantity from a number-pad dialog for the selected goods row or option
        /// row; any other row type returns without touching the totals.
        /// </summary>
        private void buttonOrderGoodsQuantity_Click(object sender, EventArgs e)
        {
            if (CheckSplitOrder_Modify())
                return;

            OrderGoodsListItem item;
            ListViewItem lvItem = getSelectedListViewItem(out item);
            if (item?.OrderGoods == null)
            {
                ToastsManager.toastsInformation("선택된 상품 정보를 확인 할 수 없습니다.\r\n수량을 변경할 상품을 선택하십시오.", 5000);
                return;
            }

            if (item.Type == OrderListItemType.Goods)
            {
                if (!canModifyOrderGoodsStatus(item.OrderGoods))
                    return;

                // The dialog opens pre-filled with the current quantity, and nothing changes
                // unless the user confirms with OK.
                FormInputNumber frm = new FormInputNumber("상품 수량","상품의 수량을 입력하십시오.", item.OrderGoods.QUANTITY);
                if (DialogResult.OK == frm.ShowDialog(this))
                {
                    item.OrderGoods.QUANTITY = frm.Number;
                    // Required options are synced to the new goods quantity before calculate()
                    // runs, so the goods total is recomputed after its options have changed.
                    updateRequiredOrderOptionQuantitySync(item, lvItem);
                    item.OrderGoods.calculate();
                    _isModifiedOrder = true;
                    invalidateListViewItem(lvItem, item.OrderGoods);
                }
            }
            else if (item.Type == OrderListItemType.GoodsOption)
            {
                // For an option row the option object is held in item.Data, while item.OrderGoods
                // points to its parent goods.
                V2OrderGoodsOption orderGoodsOption = item.Data as V2OrderGoodsOption;
                if (orderGoodsOption == null)
                {
                    ToastsManager.toastsInformation("선택된 옵션상품 정보를 확인 할 수 없습니다.\r\n수량을 변경할 옵션상품을 선택하십시오.", 5000);
                    return;
                }

                if (!canModifyOrderGoodsOptionStatus(orderGoodsOption))
                    return;

                FormInputNumber frm = new FormInputNumber("옵션상품 수량", "옵션상품의 수량을 입력하십시오.", orderGoodsOption.QUANTITY);
                if (DialogResult.OK == frm.ShowDialog(this))
                {
                    orderGoodsOption.QUANTITY = frm.Number;
                    // The option is recalculated first, then its parent goods via calculate(true),
                    // and both the option row and the parent row (ListViewItemOrderGoods) are
                    // redrawn because both amounts change.
                    orderGoodsOption.calcuate();
                    item.OrderGoods?.calculate(true);
                    _isModifiedOrder = true;
                    invalidateListViewItem(lvItem, orderGoodsOption);
                    invalidateListViewItem(item.ListViewItemOrderGoods, item.OrderGoods);
                }
            }
            else
                return;

            // Only the Goods and GoodsOption branches reach this point; the else branch above
            // returns before the order total is touched.
            updateOrderTotal(_order);
            sendToCustomerDisplay();
        }

        /// <summary>
        /// Edits the memo of the selected goods; the dialog is seeded with the registered memo list
        /// and the goods' current memo.
        /// </summary>
        private void buttonOrderGoodsMemo_Click(object sender, EventArgs e)
        {
            if (CheckSplitOrder_Modify())
                return;

            OrderGoodsListItem item;
            ListViewItem lvItem = getSelectedListViewItem(out item);
            // Unlike the quantity handlers, this one also requires a ListViewItem to be selected,
            // not just an item with goods.
            if (lvItem == null || item?.OrderGoods == null)
            {
                ToastsManager.toastsInformation("선택된 상품 정보를 확인 할 수 없습니다.\r\n메모를 변경할 상품을 선택하십시오.", 5000);
                return;
            }

            if (!canModifyOrderGoodsStatus(item.OrderGoods))
                return;

            using (FormOrderGoodsMemo frm = new FormOrderGoodsMemo())
            {
                frm.SetInitData(_registeredOrderGoodsMemo, item.OrderGoods.ORDER_GOODS_MEMO);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    item.OrderGoods.ORDER_GOODS_MEMO = frm.Memo;
                    _isModifiedOrder = true;
                    // The goods row is rebuilt through updateOrderGoodsList instead of being
                    // redrawn, and no order total update follows because a memo does not change
                    // any amount.
                    updateOrderGoodsList(item.OrderGoods, null, true);
                }
            }
        }

        /// <summary>
        /// Adds one to the selected goods or option; the same structure is mirrored in
        /// buttonQuantityDecrease_Click.
        /// </summary>
        private void buttonQuantityIncrease_Click(object sender, EventArgs e)
        {
            if (CheckSplitOrder_Modify())
                return;

            OrderGoodsListItem item;
            ListViewItem lvItem = getSelectedListViewItem(out item);
            if (item?.OrderGoods == null)
            {
                ToastsManager.toastsInformation("선택된 상품 정보를 확인 할 수 없습니다.\r\n수량을 변경할 상품을 선택하십시오.", 5000);
                return;
            }

            //modify
            //decrease,increase 동일
            if (item.Type == OrderListItemType.Goods)
            {
                if (!canModifyOrderGoodsStatus(item.OrderGoods))
                    return;

                // Example: a goods at quantity 2 becomes 3, its required options are synced to
                // that quantity, and then the goods is recalculated and redrawn.
                item.OrderGoods.QUANTITY++;
                updateRequiredOrderOptionQuantitySync(item, lvItem);
                item.OrderGoods.calculate();
                _isModifiedOrder = true;
                invalidateListViewItem(lvItem, item.OrderGoods);
            }
            else if (item.Type == OrderListItemType.GoodsOption)
            {
                V2OrderGoodsOption orderGoodsOption = item.Data as V2OrderGoodsOption;

                if (orderGoodsOption == null)
                {
                    ToastsManager.toastsInformation("선택된 옵션상품 정보를 확인 할 수 없습니다.\r\n수량을 변경할 옵션상품을 선택하십시오.", 5000);
                    return;
                }

                if (!canModifyOrderGoodsOptionStatus(orderGoodsOption))
                    return;

                // A required option cannot change on its own: pressing + on it is redirected to
                // the parent goods row, whose quantity is raised, and the sync then carries the
                // option along with it.
                if (StringUtils.isUse(orderGoodsOption.GOODS_OPTION_REQUIRED) && item.ListViewItemOrderGoods != null)
                {
                    lvItem = item.ListViewItemOrderGoods;
                    // The parent row's Tag holds its own OrderGoodsListItem; if either the row or
                    // the tag is missing, the increment is skipped but totals are still refreshed.
                    item = item.ListViewItemOrderGoods?.Tag as OrderGoodsListItem;
                    if (lvItem != null && item != null)
                    {
                        item.OrderGoods.QUANTITY++;
                        updateRequiredOrderOptionQuantitySync(item, lvItem);
                        item.OrderGoods.calculate();
                        _isModifiedOrder = true;
                        invalidateListViewItem(lvItem, item.OrderGoods);
                    }
                    updateOrderTotal(_order);
                    sendToCustomerDisplay();
                    // Returns early because the parent-row path has already refreshed the totals
                    // and the display, and the generic option path below must not run as well.
                    return;
                }

                // Only optional options reach this point, and they change independently of their
                // parent goods.
                orderGoodsOption.QUANTITY++;
                orderGoodsOption.calcuate();
                item.OrderGoods?.calculate(true);
                _isModifiedOrder = true;
                invalidateListViewItem(lvItem, orderGoodsOption);
                invalidateListViewItem(item.ListViewItemOrderGoods, item.OrderGoods);
            }
            else
                return;

            updateOrderTotal(_order);
            sendToCustomerDisplay();
        }

        /// <summary>
        /// Subtracts one from the selected goods or option, removing it when it would drop below 1,
        /// and removes the memo when a memo row is selected.
        /// </summary>
        private void buttonQuantityDecrease_Click(object sender, EventArgs e)
        {
            if (CheckSplitOrder_Modify())
                return;

            OrderGoodsListItem item;
            ListViewItem lvItem = getSelectedListViewItem(out item);
            if (item?.OrderGoods == null)
            {
                ToastsManager.toastsInformation("선택된 상품 정보를 확인 할 수 없습니다.\r\n수량을 변경할 상품을 선택하십시오.", 5000);
                return;
            }

            //modify
            //decrease,increase 동일
            if (item.Type == OrderListItemType.Goods)
            {
                if (!canModifyOrderGoodsStatus(item.OrderGoods))
                    return;

                // A quantity of 1 is never decremented to 0; the goods is removed from the order
                // instead, together with its options and count.
                if (item.OrderGoods.QUANTITY > 1)
                {
                    item.OrderGoods.QUANTITY--;
                    updateRequiredOrderOptionQuantitySync(item, lvItem);
                    item.OrderGoods.calculate();
                }
                else
                {
                    removeOrderGoods(item?.OrderGoods);                  //상품 ,옵션 ,갯수 호출시 제거
                    // The menu panel's option buttons are refreshed so they no longer show the
                    // removed goods as selected.
                    orderMenuPanel.invalidateSelectedGoodsOptionButtons(item?.OrderGoods);
                }
                _isModifiedOrder = true;
                invalidateListViewItem(lvItem, item.OrderGoods);
            }
            else if (item.Type == OrderListItemType.GoodsOption)
            {
                V2OrderGoodsOption orderGoodsOption = item.Data as V2OrderGoodsOption;

                if (orderGoodsOption == null)
                {
                    ToastsManager.toastsInformation("선택된 옵션상품 정보를 확인 할 수 없습니다.\r\n수량을 변경할 옵션상품을 선택하십시오.", 5000);
                    return;
                }

                if (!canModifyOrderGoodsOptionStatus(orderGoodsOption))
                    return;

                // As with increase, a required option is reduced through its parent goods; when
                // the parent is at quantity 1 the whole goods is removed.
                if (StringUtils.isUse(orderGoodsOption.GOODS_OPTION_REQUIRED) && item.ListViewItemOrderGoods != null)
                {
                    lvItem = item.ListViewItemOrderGoods;
                    item = item.ListViewItemOrderGoods?.Tag as OrderGoodsListItem;
                    if (lvItem != null && item != null)
                    {
                        if (item.OrderGoods.QUANTITY > 1)
                        {
                            item.OrderGoods.QUANTITY--;
                            updateRequiredOrderOptionQuantitySync(item, lvItem);
                            item.OrderGoods.calculate();
                        }
                        else
                        {
                            removeOrderGoods(item?.OrderGoods);
                            orderMenuPanel.invalidateSelectedGoodsOptionButtons(item?.OrderGoods);
                        }
                        _isModifiedOrder = true;
                        invalidateListViewItem(lvItem, item.OrderGoods);
                    }

                    updateOrderTotal(_order);
                    sendToCustomerDisplay();
                    return;
                }

                // Example: an optional option at 2 becomes 1; an optional option already at 1 is
                // removed from its parent goods instead.
                if (orderGoodsOption.QUANTITY > 1)
                {
                    orderGoodsOption.QUANTITY--;
                    orderGoodsOption.calcuate();
                }
                else
                {
                    removeOrderGoodsOption(item?.OrderGoods, orderGoodsOption);
                    orderMenuPanel.invalidateSelectedGoodsOptionButtons(item?.OrderGoods);
                }
                _isModifiedOrder = true;
                // The parent goods is recalculated after either branch so its amount reflects the
                // changed or removed option.
                item.OrderGoods?.calculate(true);
                invalidateListViewItem(lvItem, orderGoodsOption);
                invalidateListViewItem(item.ListViewItemOrderGoods, item.OrderGoods);
            }
            else if (item.Type == OrderListItemType.GoodsMemo)
            {
                // A memo row has no quantity, so decreasing it removes the goods memo outright.
                removeOrderGoodsMemo(item.OrderGoods);
                invalidateListViewItem(lvItem, item.OrderGoods);
            }
            else
                return;

            updateOrderTotal(_order);
            sendToCustomerDisplay();
        }

        /// <summary>
        /// Moves the list selection one row up; when nothing is selected it selects the first row
        /// instead of moving.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckSplitOrder_Modify())
                    return;

                if (listViewOrder.Items.Count < 1)
                {
                    return;
                }

                ListViewItem lvItem = getSelectedListViewItem();
                if (lvItem == null)
                {
                    listViewOrder.Items[0].Selected = true;
                    return;
                }

                // Example: with row 0 selected, n is -1 and the selection stays where it is, so
                // the move stops at the top of the list.
                int n = lvItem.Index - 1;
                if (n >= 0)
                {
                    listViewOrder.Items[n].Selected = true;
                    listViewOrder.EnsureVisible(n);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Moves the list selection one row down; when nothing is selected it selects the first
        /// row.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckSplitOrder_Modify())
                    return;

                if (listViewOrder.Items.Count < 1)
                {
                    return;
                }

                ListViewItem lvItem = getSelectedListViewItem();
                if (lvItem == null)
                {
                    listViewOrder.Items[0].Selected = true;
                    return;
                }

                // Example: in a list of 5 rows with row 4 selected, n is 5, which is not less than
                // Count, so the selection stays on the last row.
                int n = lvItem.Index + 1;
                if (listViewOrder.Items.Count > n)
                {
                    listViewOrder.Items[n].Selected = true;
                    listViewOrder.EnsureVisible(n);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void listViewOrder_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Draws each cell by hand: selected rows get a fixed highlight background and white text,
        /// and other rows keep the item's own BackColor and ForeColor.
        /// </summary>
        private void listViewOrder_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;

            // Columns 0 and 2–5 are right-aligned; column 1 is left-aligned with path ellipsis,
            // and column 6 is centred with path ellipsis.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5)
                flags |= TextFormatFlags.Right;
            if (e.ColumnIndex == 1 || e.ColumnIndex == 6)
                flags |= TextFormatFlags.PathEllipsis;
            if (e.ColumnIndex == 6)
                flags |= TextFormatFlags.HorizontalCenter;    

            using (SolidBrush backBrush = new SolidBrush(e.Item.Selected ? DefinedColor.OrderListBackgroundColor03 : e.Item.BackColor))
            {
                // The background is filled over the whole cell before the text is drawn, so the
                // text sits on top of the fill.
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, e.Bounds, e.Item.Selected ?  Color.White : e.Item.ForeColor, flags);
            }
        }

        private void listViewOrder_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Opens the goods editor for the double-clicked row unless a completed multi-payment has
        /// locked the order.
        /// </summary>
        private void listViewOrder_DoubleClick(object sender, EventArgs e)
        {
            if (_isMultiPaymentCompleted)
            {
                bool isOrderTabOrder = OrderUtils.isOrderTabOrder( _order );
                ToastsManager.toastsInformation( ( isOrderTabOrder && _isMultiPaymentCompleted ) ? "결제 완료된 '선결제' 주문은 수정할 수 없습니다." : "분할 결제 진행 중에는 주문을 수정할 수 없습니다.", 5000 );
                return;
            }

            var lvItem = getSelectedListViewItem(out var item);
            //상품, 옵션상품
            modifyOrderGoods(item?.OrderGoods);
        }

        /// <summary>
        /// Keeps the menu panel in step with the list by selecting the goods of the chosen row, or
        /// null when the selection is cleared.
        /// </summary>
        private void listViewOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            OrderGoodsListItem item;
            var lvItem = getSelectedListViewItem(out item);
            orderMenuPanel.selectGoods(item?.OrderGoods?.goods);
        }

        /// <summary>
        /// Starts a normal, non-split payment, except for one case handled as a cancellation
        /// instead.
        /// </summary>
        private void buttonPayment_Click(object sender, EventArgs e)
        {
            // 선결제 설정 활성화 + 주문 변경 + 결제상품 없는 경우 => '선결제' => '결제대기'로 변경 시 주문 삭제금
            if( Settings.Data.operation_management.use_prepayment_order && _isChangeOrder )
            {
                // When prepayment is enabled and an existing order is being changed, an order
                // emptied of all goods whose payment status is still in-before is cancelled
                // instead of being sent to payment.
                if( ( _order?.OrderGoodsList?.Count ?? 0 ) == 0 && OrderUtils.isStatusInBefore( _order?.PAYMENT_STATUS ) )
                {
                    doOrderCancel();
                    return;
                }
            }
            doPayment(false);
        }   

        /// <summary>
        /// Same payment flow as buttonPayment_Click but split, and without the empty-order
        /// cancellation check.
        /// </summary>
        private void buttonPaymentSplit_Click(object sender, EventArgs e)
        {
            doPayment(true);
        }

        /// <summary>
        /// Lets the user split the payment between card and cash; the two amounts are stored on the
        /// order only when the dialog returns OK.
        /// </summary>
        private void buttonPaymentMulti_Click(object sender, EventArgs e)
        {
            if (_order == null) { return; }

            FormPaymentSelect_Delivery frm = new FormPaymentSelect_Delivery(_order) ;

            if ( frm.ShowDialog(this) == DialogResult.OK)
            {
                _order.MPAIDCARD= frm.mMultiCard;
                _order.MPAIDCASH = frm.mMultiCash;

                _isModifiedOrder = true;
                // Marks the multi-payment button as the selected payment type.
                InvalidatePaidButton(EOrderButtonType.MULTI);
            }
        }

        private void buttonPaymentCard_Click(object sender, EventArgs e)
        {
            // Pressing an already selected payment button does nothing, so the order is not marked
            // as modified again.
            if (buttonPaymentCard.Selected != true)
            {
                _isModifiedOrder = true;
                InvalidatePaidButton(EOrderButtonType.CARD);
            }
        }

        private void buttonPaymentCash_Click(object sender, EventArgs e)
        {
            if (buttonPaymentCash.Selected != true)
            {
                _isModifiedOrder = true;
                InvalidatePaidButton(EOrderButtonType.CASH);
            }
        }

        private void buttonPaymentPrePaid_Click(object sender, EventArgs e)
        {
            if (buttonPaymentPrePaid.Selected != true)
            {
                _isModifiedOrder = true;
                InvalidatePaidButton(EOrderButtonType.PREPAID);

                // Choosing prepaid also asks for the prepaid company straight away.
                selectPrepaidCompany();
            }
        }

        /// <summary>
        /// The four address buttons each open the same address form and differ only in the mode
        /// they pass.
        /// </summary>
        private void buttonSearchAddress_Click(object sender, EventArgs e)
        {
            onFormAddress(FormAddress.Mode.Search);
        }

        private void buttonSearchRegistered_Click(object sender, EventArgs e)
        {
            onFormAddress(FormAddress.Mode.DeliveryArea);
        }

        private void buttonFavoriteAddress_Click(object sender, EventArgs e)
        {
            onFormAddress(FormAddress.Mode.Favorite);
        }

        private void buttonSearchRecent_Click(object sender, EventArgs e)
        {
            onFormAddress(FormAddress.Mode.Recent);
        }

        /// <summary>
        /// Geocodes the address currently entered on the form and shows it on a map.
        /// </summary>
        private void buttonViewMap_Click(object sender, EventArgs e)
        {
            // Creates a blank order when none exists yet, with a type-sub of "T" for take-out and
            // statuses in-process / in-before, so the address fields below have somewhere to be
            // written.
            if (_order == null)
                _order = new Order() { ORDER_TYPE_SUB = IsTogoOrder ? "T" : string.Empty, COOKING_STATUS = "inProcess", SERVING_STATUS = "inBefore", PAYMENT_STATUS = "inBefore" };

            // Geocoding needs a network, so the handler stops here when no network interface is
            // available.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                ToastsManager.toastsInformation("인터넷 연결 상태를 확인 해주세요.", 5000);
                return;
            }

            _order.DISPLAY_ADDR = tbDispAddress1.Text;
            _order.ADDRESS_GUBUN = _addressType;
            // The recovery-plate toggle is saved as "R" when selected and as "N" otherwise.
            _order.RECOVERY_STATUS = buttonNeedRecoveryPlate.Selected ? "R" : "N"; 

            string InvalidOrderMesage;
            // New orders always take the form's address; for an order being changed the address is
            // copied only when OrderUtils allows the change, otherwise its reason is shown and the
            // stored address is geocoded as it is.
            if ( !_isChangeOrder || OrderUtils.isPossibleChangeOrder( _order, out InvalidOrderMesage ) )
            {
                if (string.IsNullOrEmpty(_order.DISPLAY_ADDR))
                {
                    ToastsManager.toastsInformation("주소를 입력하십시오.", 5000);
                    return;
                }

                // For a lot-number address the form's text boxes are the lot-number address and
                // the road-name fields come from _inputFrm; road-name addresses swap these roles.
                // Without _inputFrm the borrowed fields become empty strings.
                if (AddressUtils.isLotNumberAddress(_addressType))
                {
                    // The zipcode prefers _zipcode, and otherwise falls back to the input form's
                    // zipcode with dashes removed.
                    _order.ZIPCODE = string.IsNullOrEmpty( _zipcode ) ? ( _inputFrm == null ? "" : StringUtils.RemoveDash( _inputFrm.tbZipcode ) ) : _zipcode;
                    _order.CUSTOMER_ADDRESS_1 = tbAddress1.Text;
                    _order.CUSTOMER_ADDRESS_2 = tbAddress2.Text;
                    _order.NEW_ZIPCODE = _inputFrm == null ? "" : _inputFrm.tbNewZipcode;
                    _order.ROAD_NAME_ADDRESS_1 = _inputFrm == null ? "" : _inputFrm.tbRoadAddr1;
                    _order.ROAD_NAME_ADDRESS_2 = _inputFrm == null ? "" : _inputFrm.tbRoadAddr2;
                }
                else if (AddressUtils.isRoadNameAddress(_addressType))
                {
                    _order.NEW_ZIPCODE = !string.IsNullOrEmpty( _zipcode ) ? _zipcode : ( _inputFrm == null ? string.Empty : _inputFrm.tbNewZipcode );
                    _order.CUSTOMER_ADDRESS_1 = _inputFrm == null ? "" : ( string.IsNullOrEmpty( _inputFrm.tbJibunAddr1 ) ? "" : _inputFrm.tbJibunAddr1 );
                    _order.CUSTOMER_ADDRESS_2 = _inputFrm == null ? "" : ( string.IsNullOrEmpty( _inputFrm.tbJibunAddr2 ) ? "" : _inputFrm.tbJibunAddr2 );
                    _order.ZIPCODE = _inputFrm == null ? "" : _inputFrm.tbZipcode;
                    _order.ROAD_NAME_ADDRESS_1 = tbAddress1.Text;
                    _order.ROAD_NAME_ADDRESS_2 = tbAddress2.Text;
                }
            }
            else
            {
                if( !string.IsNullOrEmpty( InvalidOrderMesage ) )
                {
                    ToastsManager.toastsWarning( InvalidOrderMesage, 10000 );
                }
            }

            string geocodeMessage;
            string geocodeMessageToHtml;
            // Geocoding fills two messages: a plain one used in the coordinate error below and an
            // HTML one shown when no address comes back at all.
            GeocodeAddress geocode = MapUtils.getOrderGeocode(_order, out geocodeMessage, out geocodeMessageToHtml);
            if (geocode == null)
            {
                ToastsManager.toastsError((string.IsNullOrEmpty(geocodeMessageToHtml) ? "네이버에서 주소정보를 확인 할 수 없습니다." : geocodeMessageToHtml), 10000);
                return;
            }

            _order.LATITUDE = geocode.latitude;
            _order.LONGITUDE = geocode.longitude;
            // A geocode result can still lack coordinates, which are needed for the map, so that
            // case is reported together with the order number.
            if (!_order.LATITUDE.HasValue || !_order.LONGITUDE.HasValue)
            {
                geocodeMessageToHtml = string.Format("주문번호({0})의 위도/경보 정보를 확인 할 수 없습니다.\r\n{1}", _order.ORDER_NO, geocodeMessage);
                ToastsManager.toastsError(geocodeMessageToHtml, 10000);
                return;
            }

            FormMap frm = new FormMap(_order.ORDER_NO, geocode);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Geocodes the entered address and asks the default delivery agency for the delivery
        /// charge, showing the result in a message box.
        /// </summary>
        private void buttonDeliveryFeeInquiry_Click(object sender, EventArgs e)
        {
            if (_order == null)
                _order = new Order() { ORDER_TYPE_SUB = IsTogoOrder ? "T" : string.Empty, COOKING_STATUS = "inProcess", SERVING_STATUS = "inBefore", PAYMENT_STATUS = "inBefore" };

            // Without a linked delivery agency there is nobody to ask, so the handler stops before
            // touching the address.
            if (GlobalValue.DeliveryAgencyManager == null)
            {
                ToastsManager.toastsError("연동된 배달대행사가 없습니다.", 10000);
                return;
            }

            _order.DISPLAY_ADDR = tbDispAddress1.Text;
            _order.ADDRESS_GUBUN = _addressType;
            _order.RECOVERY_STATUS = buttonNeedRecoveryPlate.Selected ? "R" : "N";

            string InvalidOrderMesage;
            if ( !_isChangeOrder || OrderUtils.isPossibleChangeOrder( _order, out InvalidOrderMesage ) )
            {
                if (string.IsNullOrEmpty(_order.DISPLAY_ADDR))
                {
                    ToastsManager.toastsInformation("주소를 입력하십시오.", 5000);
                    return;
                }

                // 주문 저장 때처럼 도로명 주소와 지번 주소를 함께 구한 뒤 조회합니다. (도로명으로 고른 주소는 저장 전까지 지번 주소가 비어 있습니다)
                getRoadAddr(true);

                // The address fields are filled from the form after getRoadAddr(true), with the
                // same per-type rules as the map handler.
                if (AddressUtils.isLotNumberAddress( _addressType ) )
                {
                    _order.ZIPCODE = string.IsNullOrEmpty( _zipcode ) ? ( _inputFrm == null ? string.Empty : StringUtils.RemoveDash( _inputFrm.tbZipcode ) ) : _zipcode;
                    _order.CUSTOMER_ADDRESS_1 = tbAddress1.Text;
                    _order.CUSTOMER_ADDRESS_2 = tbAddress2.Text;
                    _order.NEW_ZIPCODE = _inputFrm == null ? "" : _inputFrm.tbNewZipcode;
                    _order.ROAD_NAME_ADDRESS_1 = _inputFrm == null ? "" : _inputFrm.tbRoadAddr1;
                    _order.ROAD_NAME_ADDRESS_2 = _inputFrm == null ? "" : _inputFrm.tbRoadAddr2;
                }
                else if (AddressUtils.isRoadNameAddress(_addressType))
                {
                    _order.NEW_ZIPCODE = !string.IsNullOrEmpty( _zipcode ) ? _zipcode : ( _inputFrm == null ? string.Empty : _inputFrm.tbNewZipcode );
                    _order.CUSTOMER_ADDRESS_1 = _inputFrm == null ? "" : ( string.IsNullOrEmpty( _inputFrm.tbJibunAddr1 ) ? "" : _inputFrm.tbJibunAddr1 );
                    _order.CUSTOMER_ADDRESS_2 = _inputFrm == null ? "" : ( string.IsNullOrEmpty( _inputFrm.tbJibunAddr2 ) ? "" : _inputFrm.tbJibunAddr2 );
                    _order.ZIPCODE = _inputFrm == null ? "" : _inputFrm.tbZipcode;
                    _order.ROAD_NAME_ADDRESS_1 = tbAddress1.Text;
                    _order.ROAD_NAME_ADDRESS_2 = tbAddress2.Text;
                }
            }
            else
            {
                if( !string.IsNullOrEmpty( InvalidOrderMesage ) )
                {
                    ToastsManager.toastsWarning( InvalidOrderMesage, 10000 );
                }
            }

            string geocodeMessage;
            string geocodeMessageToHtml;
            GeocodeAddress geocode = MapUtils.getOrderGeocode(_order, out geocodeMessage, out geocodeMessageToHtml);
            if (geocode == null)
            {
                ToastsManager.toastsError((string.IsNullOrEmpty(geocodeMessageToHtml) ? "네이버에서 주소정보를 확인 할 수 없습니다." : geocodeMessageToHtml), 10000);
                return;
            }

            _order.LATITUDE = geocode.latitude;
            _order.LONGITUDE = geocode.longitude;
            if (!_order.LATITUDE.HasValue || !_order.LONGITUDE.HasValue)
            {
                geocodeMessageToHtml = string.Format("주문번호({0})의 위도/경보 정보를 확인 할 수 없습니다.\r\n{1}", _order.ORDER_NO, geocodeMessage);
                ToastsManager.toastsError(geocodeMessageToHtml, 10000);
                return;
            }

            // Both addresses are joined with a single space, so empty parts give a string of just
            // " " rather than null.
            string customerAddress = _order.CUSTOMER_ADDRESS_1 + " " + _order.CUSTOMER_ADDRESS_2;
            string roadNameAddress = _order.ROAD_NAME_ADDRESS_1 + " " + _order.ROAD_NAME_ADDRESS_2;


            DeliveryAgencyRateCheckV2 deliveryAgencyRateChk = null;
            ApiResult result = DeliveryUtils.getDeliveryCharge(_order, Settings.DefaultDeliveryAgencyID, customerAddress, roadNameAddress, geocode, out deliveryAgencyRateChk);
            // A negative result code is treated as failure, and both the code and the message are
            // shown.
            if (result.result < 0)
            {
                ToastsManager.toastsError(string.Format("배달료 정보를 조회 할 수 없습니다.({0})\r\n{1}", result.result, result.message), 10000);
                return;
            }

            // The charge is the base charge plus the extra charge only when both are known;
            // example 3000 + 500 gives 3500. If either is missing, -1 is passed to the display
            // helper.
            var DeliveryCharge = (deliveryAgencyRateChk != null && deliveryAgencyRateChk.charge.HasValue && deliveryAgencyRateChk.extraCharge.HasValue) ? (deliveryAgencyRateChk.charge.Value + deliveryAgencyRateChk.extraCharge.Value) : -1;
            MELTETIX.ModooPos.App.common.MessageBox.Inform(this, string.Format("조회된 배달료는 {0}원 입니다.", CommonUtil.getDeliveryChargeDisplayText(DeliveryCharge)));
        }

        /// <summary>
        /// Opens the favorite-order list for the caller-ID number, and does nothing when no number
        /// has been captured.
        /// </summary>
        private void buttonOrderFavorite_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_cidPhoneNumber))
            {
                using (FormOrderFavorite frm = new FormOrderFavorite(_cidPhoneNumber))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        private void buttonOrderHistory_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_cidPhoneNumber))
            {
                // The history form is told whether this form has a border, as UserControl is true
                // for any FormBorderStyle other than None.
                bool UserControl = false;
                if(this.FormBorderStyle != FormBorderStyle.None)
                {
                    UserControl = true;
                }

                using ( var frm = new FormOrderHistory( _cidPhoneNumber , UserControl) )
                {
                    frm.ShowDialog( this );
                    // Choosing an order in the history loads it into this form for modification,
                    // and closing without a choice leaves the current order as it is.
                    if( frm.SelectedOrder != null )
                    {
                        SetModifyOrder(  frm.SelectedOrder ) ;
                    }
                }
            }
        }

        private void buttonOrderPoint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the memo label is updated here, and only on OK; the customer record is not written
        /// by this handler.
        /// </summary>
        private void buttonCustomerMemo_Click(object sender, EventArgs e)
        {
            FormInputTextSingleLine frm = new FormInputTextSingleLine("고객메모", "고객메모를 입력 하십시오.", labelCustomerMemo.Text, true);
            if (DialogResult.OK == frm.ShowDialog(this))
            {
                labelCustomerMemo.Text = frm.InputItem;
            }
        }

        private void buttonOrderFamily_Click(object sender, EventArgs e)
        {
            FormGroupFamilyInfo fm = new FormGroupFamilyInfo(_customer);
            // Any result other than Cancel reloads the customer by phone number to pick up a
            // changed REFERID, then refreshes the family and order-history buttons with it.
            if (fm.ShowDialog(this) != DialogResult.Cancel)
            {
                var cust = _dao.GetCustomInfo(_customer.CUSTOMER_TEL_NUM);
                if (cust != null)
                {
                    _customer.REFERID = cust.REFERID;
                }
                UpdatenOrderFamilyButton(_customer);
                UpdateOrderHistoryButton(_customer.CUSTOMER_TEL_NUM, _customer.REFERID, false);
            }
        }
    }
}
