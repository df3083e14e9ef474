/*
 * Handles the delivery-order and item-editing actions of the order form. All of them work on the
 * shared `_order` and its `OrderGoodsList` through `_dao`. `doDeliveryOrder` validates the order
 * and saves it. It then optionally prints, updates or places a delivery-agency call, and closes
 * the form or its tab. `onFormAddress` copies an address chosen in a popup into the address text
 * boxes. `doOrderCancel` cancels an edited order once all its goods are gone. The menu-panel
 * handlers and button handlers add, change or remove goods, options and memos. They set
 * `_isModifiedOrder` and redraw the goods list after each change.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.mateConnect;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.ui.order
{
    public partial class FormOrder : MELTETIX.Library.UIControls.form.FormBase
    {
        /// <summary>
        /// Runs as a chain of guards and then the post-save steps. If any guard fails, or
        /// `SaveOrderInfoDelivery` returns false, the method returns early: nothing later runs and
        /// the form stays open. After a successful save it stores the customer and memo, may print,
        /// and handles the agency call. It then picks the list mode, clears the absence phone entry
        /// and closes.
        /// </summary>
        private void doDeliveryOrder()
        {
            DeliveryAgencyCall deliveryAgencyCall;
            string empty;
            // Only edits of an existing order are checked here. The out message from
            // `isPossibleChangeOrder` is shown when it is non-empty; otherwise the fixed fallback
            // text is shown.
            if (this._isChangeOrder && !OrderUtils.isPossibleChangeOrder(this._order, out empty))
            {
                ToastsManager.toastsWarning((!string.IsNullOrEmpty(empty) ? empty : "\uC218\uC815 \uD560 \uC218 \uC5C6\uB294 \uC8FC\uBB38\uC785\uB2C8\uB2E4."), 10000);
                return;
            }
            // A null `_order` or a null goods list gives a null count. `GetValueOrDefault` turns
            // that into 0, so null, missing and empty lists are all rejected by the same test.
            int? count = this._order?.OrderGoodsList?.Count;
            if (count.GetValueOrDefault() < 1)
            {
                ToastsManager.toastsWarning("\uC120\uD0DD\uD55C \uC0C1\uD488\uC744 \uD655\uC778 \uD560 \uC218 \uC5C8\uC2B5\uB2C8\uB2E4.\r\n\uC8FC\uBB38\uD560 \uC0C1\uD488\uC744 \uC120\uD0DD \uD558\uC2ED\uC2DC\uC624.", 10000);
                return;
            }
            // A false result from `SetPaymentMethodData` stops the order before anything is
            // written to the database.
            if (!this.SetPaymentMethodData())
            {
                return;
            }
            // The road-name conversion runs before the save, so the save sees whatever this call
            // updates in the address fields.
            this.ConvertRoad_Address1();
            if (this.SaveOrderInfoDelivery())
            {
                this.SaveCustomerInfo();
                this.SaveCustomerMemo();
                // Set only after a successful save, marking that the order was completed through
                // this button.
                this._isClickOrderCompleteButton = true;
                bool flag = true;
                // Printing is on by default. It is skipped only when a reprint question is
                // required and the user answers No.
                if (this._isRequireAskPrint && MessageBox.AskYesNo(this, "\uC218\uC815\uB41C \uC8FC\uBB38\uC744 \uC778\uC1C4 \uD560\uAE4C\uC694?") == DialogResult.No)
                {
                    flag = false;
                }
                if (flag)
                {
                    // Printing needs a non-empty detail history and a passing payment-method
                    // check. The entry passed to the printer is the one keyed by the dictionary's
                    // count. For example, three entries keyed 1, 2 and 3 pass entry 3, so the keys
                    // must include that number.
                    Dictionary<int, QUADARIO.CydeNia.App.Model.CODHList> oderDetailHistory_Calc = OrderManager.GetOderDetailHistory_Calc(this._dao, this._order.ORDER_NO);
                    if (oderDetailHistory_Calc != null && oderDetailHistory_Calc.Count > 0 && PrinterMgr.Print_Check_PayMethod(this._order))
                    {
                        CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, this._order.ORDER_UUID, this._order.ORDER_NO, oderDetailHistory_Calc[oderDetailHistory_Calc.Count], -1, true);
                    }
                }
                // An edited order adjusts the agency call it already has. A new order may place a
                // fresh call through the combo box further down.
                if (this._isChangeOrder)
                {
                    if (!GlobalValue.UseMateConnect)
                    {
                        // A missing call maps to `Unknown`. Only calls in `Register`, `Assign` or
                        // `Pickup` status are sent a modification; any other status leaves the
                        // agency untouched.
                        deliveryAgencyCall = this._dao.SelectDeliveryAgencyCallByOrderNo(this._order.ORDER_NO);
                        DeliveryAgencyCall.Status deliveryAgencyCallStatu = (deliveryAgencyCall != null ? deliveryAgencyCall.getDeliveryAgencyCallStatus() : DeliveryAgencyCall.Status.Unknown);
                        if (deliveryAgencyCall != null && (deliveryAgencyCallStatu == DeliveryAgencyCall.Status.Register || deliveryAgencyCallStatu == DeliveryAgencyCall.Status.Assign || deliveryAgencyCallStatu == DeliveryAgencyCall.Status.Pickup))
                        {
                            // The agency request runs on a `BackgroundWorker` so the network call
                            // does not block the UI. The form goes on to close without waiting for
                            // it.
                            BackgroundWorker backgroundWorker = new BackgroundWorker();
                            backgroundWorker.DoWork += (object s, DoWorkEventArgs a) => {
                                try
                                {
                                    // The argument is the two-item list built at `RunWorkerAsync`:
                                    // the order at index 0 and the call at index 1. The count
                                    // check guards both index reads.
                                    List<object> objs = a.Argument as List<object>;
                                    if (objs != null && objs.Count > 1)
                                    {
                                        QUADARIO.CydeNia.App.Model.Order order = objs.ElementAt<object>(0) as QUADARIO.CydeNia.App.Model.Order;
                                        DeliveryAgencyCall deliveryAgencyCall1 = objs.ElementAt<object>(1) as DeliveryAgencyCall;
                                        if (order != null && deliveryAgencyCall1 != null)
                                        {
                                            // Two address strings are built, each joining part 1
                                            // and part 2 with a space. The first is the lot-number
                                            // address and the second is the road-name address.
                                            string str = string.Concat(order.CUSTOMER_ADDRESS_1, " ", order.CUSTOMER_ADDRESS_2);
                                            string str1 = string.Concat(order.ROAD_NAME_ADDRESS_1, " ", order.ROAD_NAME_ADDRESS_2);
                                            // The order phone is preferred and the customer phone
                                            // is the fallback. Hyphens are stripped, so "12-34"
                                            // becomes "1234". The same value is passed as both
                                            // phone arguments of `call_modify`.
                                            string oRDERTEL = (string.IsNullOrEmpty(order.ORDER_TEL_NUM) ? order.CUSTOMER_TEL_NUM : order.ORDER_TEL_NUM).Replace("-", string.Empty);
                                            DeliveryAgency.Model.ApiResult apiResult = null;
                                            // The comparison ignores case. Any version other than
                                            // "V1" (for example "v1" still counts as V1, "V2" does
                                            // not) takes the V2 path, which adds geocoding and the
                                            // menu list.
                                            if (string.Compare(GlobalValue.DeliveryAgencyManager.Version, "V1", true) != 0)
                                            {
                                                DeliveryAgencyCallV2 deliveryAgencyCallV2 = null;
                                                GeocodeAddress geocodeAddress = null;
                                                string str2 = null;
                                                // A negative geocode result only raises an error
                                                // toast. The modification is still sent, with
                                                // whatever `geocodeAddress` holds after the call.
                                                int result = MapUtils.updateOrderGeocode(order, _dao, true, out geocodeAddress, out str2);
                                                if (result < 0)
                                                {
                                                    string str3 = string.Format("\uC8FC\uBB38\uBC88\uD638({0})\uC758 \uC8FC\uC18C \uC815\uBCF4\uB97C \uD655\uC778 \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.({1})", order.ORDER_NO, result);
                                                    ToastsManager.toastsError(str3, 10000);
                                                }
                                                List<DeliveryAgency.Model.DataMenu> dataMenus = null;
                                                // Menus are sent only when the agency and its
                                                // settings exist and menu sending is enabled. In
                                                // every other case `dataMenus` stays null.
                                                if (GlobalValue.DeliveryAgencyManager.Agency != null && GlobalValue.DeliveryAgencyManager.Agency.settings != null && GlobalValue.DeliveryAgencyManager.Agency.settings.isEnabedMenu())
                                                {
                                                    List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> vOrderGoods = this._dao.V2SelectOrderGoods(order);
                                                    if (vOrderGoods != null)
                                                    {
                                                        dataMenus = DeliveryAgency.Util.DeliveryAgencyCommon.convertToMenu(vOrderGoods);
                                                    }
                                                }
                                                // `CALL_NO` is read from the captured outer
                                                // `deliveryAgencyCall`, while memo and cooking time
                                                // come from the unpacked copy. Both refer to the
                                                // object passed in at `RunWorkerAsync`. The returned
                                                // V2 call in the out argument is not used
                                                // afterwards.
                                                apiResult = GlobalValue.DeliveryAgencyManager.call_modify<DeliveryAgencyCallV2>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, deliveryAgencyCall.CALL_NO, str, str1, null, null, deliveryAgencyCall1.MEMO, deliveryAgencyCall1.COOKING_TIME, GlobalValue.DeliveryAgencyManager.getPayType(order.PAYMENT_METHOD), order.AMOUNT, new int?(order.MPAIDCARD), new int?(order.MPAIDCASH), oRDERTEL, oRDERTEL, order.LATITUDE, order.LONGITUDE, geocodeAddress, dataMenus, out deliveryAgencyCallV2);
                                            }
                                            else
                                            {
                                                DeliveryAgencyCall deliveryAgencyCall2 = null;
                                                // The V1 request sends null in place of the
                                                // coordinates, geocode data and menu list.
                                                apiResult = GlobalValue.DeliveryAgencyManager.call_modify<DeliveryAgencyCall>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, deliveryAgencyCall.CALL_NO, str, str1, null, null, deliveryAgencyCall1.MEMO, deliveryAgencyCall1.COOKING_TIME, GlobalValue.DeliveryAgencyManager.getPayType(order.PAYMENT_METHOD), order.AMOUNT, new int?(order.MPAIDCARD), new int?(order.MPAIDCASH), oRDERTEL, oRDERTEL, null, null, null, null, out deliveryAgencyCall2);
                                            }
                                            // A negative result ends the work with an error toast.
                                            // The toast carries the order number, the result code,
                                            // the message and `valueString`.
                                            if (apiResult.result < 0)
                                            {
                                                ToastsManager.toastsError(string.Format("{0} - \uBC30\uB2EC\uB300\uD589 \uD638\uCD9C\uC744 \uC218\uC815\uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.({1})\r\n{2} - {3}", new object[] { order.ORDER_NO, apiResult.result, apiResult.message, apiResult.valueString }), 10000);
                                                return;
                                            }
                                            if (deliveryAgencyCall1 != null)
                                            {
                                                string resultText = string.Empty;
                                                int num = apiResult.result;
                                                // Only a positive result with a non-empty
                                                // `valueString` adds a suffix. For example, result 1
                                                // with "A1" appends "(A1)"; a result of 0 appends
                                                // nothing.
                                                if (num > 0 && !string.IsNullOrEmpty(apiResult.valueString))
                                                {
                                                    resultText = string.Concat("(", apiResult.valueString, ")");
                                                }
                                                ToastsManager.toastsNotice(string.Format("{0} - \uBC30\uB2EC\uB300\uD589 \uD638\uCD9C\uC744 \uC218\uC815 \uD558\uC600\uC2B5\uB2C8\uB2E4.{1}", order.ORDER_NO, resultText), 5000);
                                                return;
                                            }
                                            else
                                            {
                                                ToastsManager.toastsError(string.Format("{0} - \uBC30\uB2EC\uB300\uD589 \uD638\uCD9C\uC744 \uC218\uC815\uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", order.ORDER_NO), 10000);
                                                return;
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // Any exception inside the worker is logged and shown as an
                                    // error toast with the fixed code -99. It never reaches the UI
                                    // thread as an exception.
                                    Log.Error(exception);
                                    ToastsManager.toastsError("\uBC30\uB2EC\uB300\uD589 \uD638\uCD9C\uC744 \uC218\uC815\uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.(-99)", 10000);
                                }
                                return;
                            };
                            // The completion handler does nothing, so results are reported only by
                            // the toasts raised inside `DoWork`.
                            backgroundWorker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs a) => {
                                return;
                            };
                            backgroundWorker.RunWorkerAsync(new List<object>()
                            {
                                this._order,
                                deliveryAgencyCall
                            });
                        }
                    }
                    else
                    {
                        // With MateConnect enabled, the call is resent only for pure delivery
                        // orders whose stored agency call is a MateConnect call.
                        if (OrderUtils.isPureDeliveryOrder(this._order) && OrderUtils.isMateConnectDeliveryCall(this._dao.SelectDeliveryAgencyCallByOrderNo(this._order.ORDER_NO)))
                        {
                            MateConnect.orderDelivery(this._dao, this._order.ORDER_NO, null);
                        }
                    }
                }
                else if (!GlobalValue.UseMateConnect)
                {
                    // Index 0 of the combo box means no call. Any higher index is passed to
                    // `callDeliveryAgencyCallAfterOrder` to place a call for the new order.
                    int selectedIndex = this.comboBoxCallDeliveryAgencyAfterOrder.SelectedIndex;
                    if (selectedIndex > 0)
                    {
                        DeliveryUtils.callDeliveryAgencyCallAfterOrder(selectedIndex, this, this._dao, this._order);
                    }
                }
                if (this._order != null)
                {
                    // Sub-type "T" switches the list to takeout orders; anything else, including
                    // empty, goes to delivery orders.
                    this._orderListMode = (!string.IsNullOrEmpty(this._order.ORDER_TYPE_SUB) && string.Compare("T", this._order.ORDER_TYPE_SUB) == 0 ? ORDER_LIST_MODE.TOGO : ORDER_LIST_MODE.DELIVERY);
                }
                // Clears the caller-ID absence entry for this phone number once the order is
                // saved.
                GlobalValue.FormMain?.RemoveAbsenceTelInfo(this._cidPhoneNumber);
                // When the form is hosted in an order tab, the tab closes it by the form's `Text`.
                // Otherwise the form closes itself.
                if (this._orderTab != null)
                {
                    this._orderTab.CloseOrder(this.Text);
                    return;
                }
                else
                {
                    this.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the address popup on `_inputFrm` in the given start mode. Only an OK result
        /// changes anything. The branch taken depends on the mode the user ended in, and each
        /// branch fills the display address, `tbAddress1`, `tbAddress2` and possibly `_zipcode`.
        /// `_isModifiedOrder` is set only when an address was applied.
        /// </summary>
        private void onFormAddress(MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode defaultMode = MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode.Search)
        {
            try
            {
                MELTETIX.ModooPos.App.ui.popup.address.FormAddress formAddres = new MELTETIX.ModooPos.App.ui.popup.address.FormAddress(this._inputFrm, defaultMode, false);
                if (formAddres.ShowDialog(this) == DialogResult.OK)
                {
                    // Search, favorite and recent picks all return the same search-result data, so
                    // they share one branch.
                    if (formAddres.SelectMode == MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode.Search || formAddres.SelectMode == MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode.Favorite || formAddres.SelectMode == MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode.Recent)
                    {
                        MELTETIX.ModooPos.App.model.juso.AddressSearchData searchSelectedAddressListViewData = formAddres.SearchSelectedAddressListViewData;
                        if (searchSelectedAddressListViewData == null)
                        {
                            ToastsManager.toastsWarning("\uC120\uD0DD\uD55C \uC8FC\uC18C \uC815\uBCF4\uB97C \uD655\uC778 \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                            return;
                        }
                        else
                        {
                            // The address type is "R" for a road-name pick and "D" for anything
                            // else.
                            this.setAddressType((searchSelectedAddressListViewData.isRoadNameAddress ? "R" : "D"));
                            this.tbDispAddress1.Text = searchSelectedAddressListViewData.juso.emdNm;
                            if (searchSelectedAddressListViewData.isRoadNameAddress)
                            {
                                // The road address is split at the start of the road name. For
                                // example, "City Dist Main-ro 12" with road name "Main-ro" gives
                                // "City Dist" in box 1 and "Main-ro 12" in box 2, plus any detail
                                // address. If the road name is not in the string, `IndexOf`
                                // returns -1, `Substring` throws, and the catch below shows the
                                // message.
                                int num = searchSelectedAddressListViewData.juso.roadAddr.IndexOf(searchSelectedAddressListViewData.juso.rn);
                                this.tbAddress1.Text = searchSelectedAddressListViewData.juso.roadAddr.Substring(0, num).Trim();
                                this.tbAddress2.Text = string.Concat(searchSelectedAddressListViewData.juso.roadAddr.Substring(num).Trim(), (string.IsNullOrEmpty(formAddres.SearchSelectedAddressListViewData.detailAddress) ? string.Empty : string.Concat(" ", formAddres.SearchSelectedAddressListViewData.detailAddress)));
                            }
                            else
                            {
                                // The lot-number address is split just after the town name. For
                                // example, "City Dist Aa-dong 123" with "Aa-dong" gives "City Dist
                                // Aa-dong" and "123", with the detail address appended after a
                                // space.
                                int num1 = searchSelectedAddressListViewData.juso.jibunAddr.IndexOf(searchSelectedAddressListViewData.juso.emdNm) + searchSelectedAddressListViewData.juso.emdNm.Length;
                                this.tbAddress1.Text = searchSelectedAddressListViewData.juso.jibunAddr.Substring(0, num1).Trim();
                                this.tbAddress2.Text = string.Concat(searchSelectedAddressListViewData.juso.jibunAddr.Substring(num1).Trim(), (string.IsNullOrEmpty(formAddres.SearchSelectedAddressListViewData.detailAddress) ? string.Empty : string.Concat(" ", formAddres.SearchSelectedAddressListViewData.detailAddress)));
                                // `_zipcode` is updated only for lot-number picks in this branch;
                                // a road-name pick keeps the previous value.
                                this._zipcode = searchSelectedAddressListViewData.juso.zipNo;
                            }
                            this._isModifiedOrder = true;
                        }
                    }
                    else if (formAddres.SelectMode == MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode.DeliveryArea)
                    {
                        // Registered delivery-area addresses carry ready-made fields. The delivery
                        // area is stored in the display box's `Tag` for later use.
                        MELTETIX.ModooPos.App.model.juso.RegistrationAddressData registrationAddress = formAddres.RegistrationAddress;
                        if (registrationAddress == null)
                        {
                            ToastsManager.toastsWarning("\uC120\uD0DD\uD55C \uC8FC\uC18C \uC815\uBCF4\uB97C \uD655\uC778 \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                            return;
                        }
                        else
                        {
                            this.setAddressType(registrationAddress.AddressType);
                            this.tbDispAddress1.Text = registrationAddress.DisplayAddress1;
                            this.tbDispAddress1.Tag = registrationAddress.DeliveryArea;
                            this.tbAddress1.Text = registrationAddress.Address1;
                            this.tbAddress2.Text = registrationAddress.Address2;
                            this._zipcode = registrationAddress.Zipcode;
                            // For road-name types, `ConvertRoad_Address1` runs after the boxes are
                            // filled, so it sees the new values.
                            if (AddressUtils.isRoadNameAddress(registrationAddress.AddressType))
                            {
                                this.ConvertRoad_Address1();
                            }
                            this._isModifiedOrder = true;
                        }
                    }
                    else if (formAddres.SelectMode == MELTETIX.ModooPos.App.ui.popup.address.FormAddress.Mode.DeliveryBuilding)
                    {
                        // Same handling as the delivery-area branch, but the data comes from the
                        // registered building.
                        MELTETIX.ModooPos.App.model.juso.RegistrationAddressData registrationBuilding = formAddres.RegistrationBuilding;
                        if (registrationBuilding == null)
                        {
                            ToastsManager.toastsWarning("\uC120\uD0DD\uD55C \uC8FC\uC18C \uC815\uBCF4\uB97C \uD655\uC778 \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                            return;
                        }
                        else
                        {
                            this.setAddressType(registrationBuilding.AddressType);
                            this.tbDispAddress1.Text = registrationBuilding.DisplayAddress1;
                            this.tbDispAddress1.Tag = registrationBuilding.DeliveryArea;
                            this.tbAddress1.Text = registrationBuilding.Address1;
                            this.tbAddress2.Text = registrationBuilding.Address2;
                            this._zipcode = registrationBuilding.Zipcode;
                            if (AddressUtils.isRoadNameAddress(registrationBuilding.AddressType))
                            {
                                this.ConvertRoad_Address1();
                            }
                            this._isModifiedOrder = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure while filling the fields is logged and its message shown. Fields
                // already set before the failure keep their new values.
                Log.Error(exception);
                ToastsManager.toastsError(exception.Message, 10000);
            }
        }

        /// <summary>
        /// Acts only on an edited order whose goods list is empty, or on a null order or list,
        /// since those also count as 0. The stored order is reloaded from the database and checked
        /// before cancelling. Delivery orders close the form after cancelling; other orders return
        /// home.
        /// </summary>
        private void doOrderCancel()
        {
            try
            {
                if (this._isChangeOrder)
                {
                    int? count = this._order?.OrderGoodsList?.Count;
                    if (count.GetValueOrDefault() == 0)
                    {
                        // The status check uses the order as stored in the database rather than
                        // the in-memory copy.
                        QUADARIO.CydeNia.App.Model.Order errOrder = OrderUtils.getOrder(this._dao, this._order.ORDER_NO);
                        if (OrderUtils.isCompletedOrder(errOrder.ORDER_STATUS))
                        {
                            ToastsManager.toastsWarning("'\uACB0\uC81C \uC644\uB8CC'\uB41C \uC8FC\uBB38\uC740 \uCDE8\uC18C \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                            return;
                        }
                        else if (errOrder.PAYMENT_SUB_METHOD == "SP")
                        {
                            ToastsManager.toastsWarning("\uBD80\uBD84 \uACB0\uC81C \uC9C4\uD589 \uC911\uC778 \uC8FC\uBB38\uC740 \uCDE8\uC18C \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                            return;
                        }
                        else if (MessageBox.AskYesNo(this, "\uC8FC\uBB38\uC744 \uCDE8\uC18C \uD558\uC2DC\uACA0\uC2B5\uB2C8\uAE4C?") != DialogResult.No)
                        {
                            // When cancel reasons are required, the reason dialog must return OK
                            // and the reason must be saved with code "C". Otherwise the cancel
                            // stops before `CancelOrder` runs.
                            if (Settings.Data.operation_management.use_order_cancel_reason)
                            {
                                using (MELTETIX.ModooPos.App.ui.popup.order.FormOrderReason formOrderReason = new MELTETIX.ModooPos.App.ui.popup.order.FormOrderReason("\uC8FC\uBB38 \uCDE8\uC18C \uC0AC\uC720", true))
                                {
                                    if (formOrderReason.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    if (!this._dao.InsertOrderReason(this._order.ORDER_NO, "C", formOrderReason.Writer, formOrderReason.Reason))
                                    {
                                        ToastsManager.toastsError("\uC8FC\uBB38 \uCDE8\uC18C \uC0AC\uC720\uB97C \uC800\uC7A5\uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                                        return;
                                    }
                                }
                            }
                            // Non-delivery orders record the table name, which is null when there
                            // is no table, before cancelling. On success the form goes home.
                            if (this._receiptOfOrderType != FormOrder.ReceiptOfOrderType.DELIVERY)
                            {
                                this._order.TABLE_NAME = (this._table != null ? this._table.table_name : null);
                                if (OrderManager.CancelOrder(this._dao, this._order, true) >= 0)
                                {
                                    this.goHome();
                                    return;
                                }
                                else
                                {
                                    ToastsManager.toastsError("\uC8FC\uBB38\uC744 \uCDE8\uC18C \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                                    return;
                                }
                            }
                            else
                            {
                                // For delivery orders the absence phone entry is cleared before
                                // the cancel is tried, so it is removed even if the cancel fails.
                                GlobalValue.FormMain?.RemoveAbsenceTelInfo(this._cidPhoneNumber);
                                if (OrderManager.CancelOrder(this._dao, this._order, true) >= 0)
                                {
                                    if (this._orderTab != null)
                                    {
                                        this._orderTab.CloseOrder(this.Text);
                                        return;
                                    }
                                    else
                                    {
                                        this.Close();
                                        return;
                                    }
                                }
                                else
                                {
                                    ToastsManager.toastsError("\uC8FC\uBB38\uC744 \uCDE8\uC18C \uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.", 10000);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are only logged; the user sees no toast from this path.
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Hands the display categories to the menu panel and redraws the goods list with the first
        /// order goods selected, or none. The first category is preselected only when the form is
        /// not modifying an existing order.
        /// </summary>
        private void FormOrder_Shown(object sender, EventArgs e)
        {
            this.orderMenuPanel.OrderDisplayCategories = this._orderDisplayCategories;
            QUADARIO.CydeNia.App.Model.Order order = this._order;
            this.updateOrderGoodsList((order == null ? null : order.OrderGoodsList?.FirstOrDefault<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods>()), null, false);
            if (!this._isModifyOrder)
            {
                this.orderMenuPanel.selectFirstGoodsCategory();
            }
        }

        private void orderMenuPanel_OnGoodsCategoryClick(object sender, GoodsCategoryClickArgs e)
        {
        }

        /// <summary>
        /// Only clicks flagged `fireAdd` add goods. The new order goods is returned to the panel
        /// through `e.orderGoods` so the panel can refresh its option buttons for it.
        /// </summary>
        private void orderMenuPanel_OnGoodsClick(object sender, GoodsClickArgs e)
        {
            if (e.fireAdd)
            {
                TOrderDisplayGoods goods = e?.goods;
                QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGood = this.doAddOrderMenu(goods);
                e.orderGoods = orderGood;
                this.orderMenuPanel.invalidateSelectedGoodsOptionButtons(orderGood);
            }
        }

        /// <summary>
        /// Tells the panel which order goods is selected in the list, so option buttons apply to
        /// it. The value is null when no row is selected.
        /// </summary>
        private void orderMenuPanel_OnGoodsOptionCategoryClick(object sender, GoodsOptionCategoryClickArgs e)
        {
            FormOrder.OrderGoodsListItem orderGoodsListItem;
            ListViewItem selectedListViewItem = this.getSelectedListViewItem(out orderGoodsListItem);
            e.orderGoods = (orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null);
        }

        /// <summary>
        /// Applies an option click to the selected order goods. An option already on the goods gets
        /// its quantity raised by one. This happens only when click-to-increase is on, and is
        /// blocked when the category is required and already at its max choice. A new option beyond
        /// the max choice replaces the first option of that category. For example, with max 1 and
        /// option A chosen, clicking B removes A and adds B.
        /// </summary>
        private void orderMenuPanel_OnGoodsOptionClick(object sender, GoodsOptionClickArgs e)
        {
            TGoodsOptionCategoryExtend goodsOptionCategory = e?.goodsOptionCategory;
            TGoodsOptionExtend goodsOption = e?.goodsOption;
            FormOrder.OrderGoodsListItem selectedOrderGoodsListItem = this.getSelectedOrderGoodsListItem();
            if (goodsOption != null && selectedOrderGoodsListItem != null)
            {
                // A true result from `CheckPaymentSplit` blocks option changes while a split
                // payment applies.
                if (this.CheckPaymentSplit(true))
                {
                    return;
                }
                QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGood = selectedOrderGoodsListItem?.OrderGoods;
                QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption = null;
                if (orderGood.options == null)
                {
                    orderGood.options = new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>();
                }
                // `required` comes from the category flag, and the max choice defaults to 0 (no
                // limit) when the category is null.
                bool flag = StringUtils.isUse(goodsOptionCategory?.goods_option_category_required, false);
                int nums = goodsOptionCategory?.goods_option_category_max_choice ?? 0;
                // First the options in the clicked category are collected; then the clicked option
                // itself is looked for among them.
                var goods_option_category_id = from o in orderGood.options
                where o.GOODS_OPTION_CATEGORY_ID.Equals(goodsOptionCategory.goods_option_category_id)
                select o;
                List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> v2OrderGoodsOptions = (goods_option_category_id != null ? goods_option_category_id.ToList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>() : null);
                goods_option_category_id = from o in v2OrderGoodsOptions
                where o.GOODS_OPTION_ID.Equals(goodsOption.goods_option_id)
                select o;
                QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption1 = (v2OrderGoodsOptions != null ? goods_option_category_id.FirstOrDefault<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>() : null);
                if (v2OrderGoodsOption1 != null)
                {
                    if (!Settings.UseMenuClickToIncreaseOrderMenu)
                    {
                        return;
                    }
                    if (nums > 0)
                    {
                        int? count = v2OrderGoodsOptions?.Count;
                        if (count.GetValueOrDefault() >= nums && flag)
                        {
                            return;
                        }
                    }
                    // The quantity is raised in place and the option recalculates its own amount
                    // before the goods total is recalculated below.
                    v2OrderGoodsOption1.QUANTITY++;
                    v2OrderGoodsOption1.calcuate();
                }
                else
                {
                    if (nums > 0)
                    {
                        int? nullable1 = v2OrderGoodsOptions?.Count;
                        // `Count` here is the number of options already chosen in this category.
                        // Reaching the max evicts the first one before the new option is added.
                        if (nullable1.GetValueOrDefault() >= nums)
                        {
                            QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption2 = v2OrderGoodsOptions.FirstOrDefault<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>();
                            if (v2OrderGoodsOption2 != null)
                            {
                                orderGood.options.Remove(v2OrderGoodsOption2);
                            }
                        }
                    }
                    // The new option copies the goods quantity. `PRICE` and `AMOUNT` are both the
                    // unit option price. `OPTION_DISPLAY_ORDER` takes the highest existing value,
                    // not one more: existing 0 and 2 give 2, and no options give 0.
                    QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption vInsertOrderGoodsOption = new QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption()
                    {
                        ORDER_NO = orderGood.ORDER_NO,
                        ORDER_ITEM_ID = orderGood.ORDER_ITEM_ID,
                        GOODS_ID = orderGood.GOODS_ID,
                        GOODS_OPTION_ID = goodsOption.goods_option_id,
                        LINK_GOODS_ID = goodsOption.goods_option_goods_link_id,
                        RELATION_CODE = string.Empty,
                        DISPLAY_ORDER = orderGood.DISPLAY_ORDER,
                        OPTION_DISPLAY_ORDER = (orderGood.options.Count > 0 ? orderGood.options.Max<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>((QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption o) => o.OPTION_DISPLAY_ORDER) : 0),
                        NAME = goodsOption.goods_option_name,
                        QUANTITY = orderGood.QUANTITY,
                        PRICE = goodsOption.goods_option_price,
                        AMOUNT = goodsOption.goods_option_price,
                        GOODS_OPTION_CATEGORY_ID = goodsOptionCategory.goods_option_category_id,
                        GOODS_OPTION_REQUIRED = goodsOptionCategory.goods_option_category_required,
                        T_GOODS_OPTION_DISPLAY_ORDER = goodsOption.display_order,
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore"
                    };
                    // Finds the display goods by category id and goods id so its option categories
                    // can be passed to `addOrderGoods` for validation and sorting.
                    TOrderDisplayCategory orderDisplayCategory = this._orderDisplayCategories?.Where((TOrderDisplayCategory o) => o.Category != null && string.Compare(o.Category.goods_category_id, orderGood.goods.goods_category_id) == 0).FirstOrDefault();
                    TOrderDisplayGoods orderDisplayGood = orderDisplayCategory?.GoodsList?.Where((TOrderDisplayGoods o) => o.Goods != null && string.Compare(o.Goods.goods_id, orderGood.goods.goods_id) == 0).FirstOrDefault();
                    string str = null;
                    // A negative result from `addOrderGoods` leaves the option unadded and shows
                    // the returned text under the warning.
                    if (OrderUtils.addOrderGoods<TGoodsOptionCategoryExtend>(orderGood, orderDisplayGood.GoodsOptionCategories, vInsertOrderGoodsOption, Settings.Data.operation_management.use_sort_order_goods_option, out str) < 0)
                    {
                        ToastsManager.toastsWarning(string.Concat("\uC635\uC158 \uCD94\uAC00\uD560 \uC218 \uC5C6\uC2B5\uB2C8\uB2E4.\r\n", str), 10000);
                        return;
                    }
                }
                // The goods total is recalculated after either path and the list is redrawn. The
                // second argument stays null here, so no option row is passed for selection.
                orderGood.calculate(true);
                this.updateOrderGoodsList(orderGood, v2OrderGoodsOption, false);
                e.orderGoods = orderGood;
            }
        }

        /// <summary>
        /// Works only when the order is not split and its status can be modified. A missing order
        /// is created with initial statuses and with sub-type "T" for takeout. The memo dialog
        /// starts from the delivery input memo or the memo text box. The dialog's OK result is
        /// written to both.
        /// </summary>
        private void buttonOrderMemo_Click(object sender, EventArgs e)
        {
            if (!this.CheckSplitOrder_Modify())
            {
                if (this.canModifyOrderStatus())
                {
                    if (this._order == null)
                    {
                        this._order = new QUADARIO.CydeNia.App.Model.Order()
                        {
                            ORDER_TYPE_SUB = (this.IsTogoOrder ? "T" : string.Empty),
                            COOKING_STATUS = "inProcess",
                            SERVING_STATUS = "inBefore",
                            PAYMENT_STATUS = "inBefore"
                        };
                    }
                    string oRDERMEMO = (this._receiptOfOrderType != FormOrder.ReceiptOfOrderType.DELIVERY ? this.textBoxOrderMemo.Text : this._inputFrm.tbOrderMemo);
                    // An empty delivery memo is prefilled from the last order of the caller-ID
                    // number. The fourth argument is true only when the number is non-empty and
                    // the last-memo setting is on; otherwise it is false. An empty number still
                    // queries with false.
                    if (this._receiptOfOrderType == FormOrder.ReceiptOfOrderType.DELIVERY && string.IsNullOrEmpty(this._inputFrm.tbOrderMemo))
                    {
                        if (!string.IsNullOrEmpty(this._cidPhoneNumber) && Settings.Data.operation_management.use_last_memo)
                        {
                            QUADARIO.CydeNia.App.Model.Order orderMemo = this._dao.SelectLastOrderData(this._cidPhoneNumber, string.Empty, null, true, "");
                            if (orderMemo != null)
                            {
                                oRDERMEMO = orderMemo.ORDER_MEMO;
                            }
                        }
                        else
                        {
                            QUADARIO.CydeNia.App.Model.Order orderMemo1 = this._dao.SelectLastOrderData(this._cidPhoneNumber, string.Empty, null, false, "");
                            if (orderMemo1 != null)
                            {
                                oRDERMEMO = orderMemo1.ORDER_MEMO;
                            }
                        }
                    }
                    using (MELTETIX.ModooPos.App.ui.popup.order.FormOrderMemo formOrderMemo = new MELTETIX.ModooPos.App.ui.popup.order.FormOrderMemo())
                    {
                        formOrderMemo.SetInitData(this._registeredMemo, oRDERMEMO);
                        if (formOrderMemo.ShowDialog(this) == DialogResult.OK)
                        {
                            this._inputFrm.tbOrderMemo = formOrderMemo.Memo;
                            oRDERMEMO = this._inputFrm.tbOrderMemo;
                            this.textBoxOrderMemo.Text = oRDERMEMO;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Editing needs a selected row that has order goods and whose goods status allows changes.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (!this.CheckSplitOrder_Modify())
            {
                FormOrder.OrderGoodsListItem orderGoodsListItem;
                ListViewItem selectedListViewItem = this.getSelectedListViewItem(out orderGoodsListItem);
                if (selectedListViewItem != null && (orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null) != null && this.canModifyOrderGoodsStatus(orderGoodsListItem.OrderGoods))
                {
                    this.modifyOrderGoods((orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null));
                }
            }
        }

        /// <summary>
        /// Removes every goods item without asking for confirmation. It then marks the order
        /// modified, redraws an empty list and clears the option button state.
        /// </summary>
        private void buttonAllOrderGoodsCancel_Click(object sender, EventArgs e)
        {
            if (this._order != null)
            {
                if (!this.CheckSplitOrder_Modify())
                {
                    if (this.canModifyOrderStatus())
                    {
                        this._order.OrderGoodsList?.Clear();
                        this._isModifiedOrder = true;
                        this.updateOrderGoodsList(null, null, false);
                        this.orderMenuPanel.invalidateSelectedGoodsOptionButtons(null);
                    }
                }
            }
        }

        /// <summary>
        /// Removes what the selected row stands for: the whole goods item, one option or the goods
        /// memo. Each case has its own status check. For an option row the check runs only when the
        /// row data is an option. The order is marked modified after any of the three types.
        /// </summary>
        private void buttonOrderGoodsCancel_Click(object sender, EventArgs e)
        {
            if (!this.CheckSplitOrder_Modify())
            {
                FormOrder.OrderGoodsListItem orderGoodsListItem;
                ListViewItem selectedListViewItem = this.getSelectedListViewItem(out orderGoodsListItem);
                if ((orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null) != null)
                {
                    if (orderGoodsListItem.Type == FormOrder.OrderListItemType.Goods)
                    {
                        if (!this.canModifyOrderGoodsStatus(orderGoodsListItem.OrderGoods))
                        {
                            return;
                        }
                        this.removeOrderGoods((orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null));
                    }
                    else if (orderGoodsListItem.Type == FormOrder.OrderListItemType.GoodsOption)
                    {
                        QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption data = (orderGoodsListItem != null ? orderGoodsListItem.Data : null) as QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption;
                        if (data != null && !this.canModifyOrderGoodsOptionStatus(data))
                        {
                            return;
                        }
                        this.removeOrderGoodsOption((orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null), data);
                    }
                    else if (orderGoodsListItem.Type == FormOrder.OrderListItemType.GoodsMemo)
                    {
                        if (!this.canModifyOrderGoodsStatus(orderGoodsListItem.OrderGoods))
                        {
                            return;
                        }
                        this.removeOrderGoodsMemo((orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null));
                    }
                    this._isModifiedOrder = true;
                    this.orderMenuPanel.invalidateSelectedGoodsOptionButtons((orderGoodsListItem != null ? orderGoodsListItem.OrderGoods : null));
                }
            }
        }
    }
}
