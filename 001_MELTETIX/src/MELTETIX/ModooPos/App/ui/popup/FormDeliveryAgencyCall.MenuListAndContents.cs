/*
 * Flattens the order's goods into a paged menu list, asks the delivery agency for a rate, creates,
 * modifies or fetches delivery calls, and draws the order and call state onto the form.
 * initMenuList builds _menuListVewDatas and the page bounds that fillMenuListView reads. The
 * wait-job callbacks doCheckRate and doGetCallInformation fetch data through the API wrappers and
 * store it in _deliveryAgencyRateCheckV2 or _deliveryAgencyCallV2. They then call updateContents,
 * which moves onto the UI thread and redraws everything from Order and those two fields. For
 * agency version "V1", V1 models are converted to V2, so the display code reads only V2 types.
 */
using DeliveryAgency.Model;
using DeliveryAgency.Util;
using Newtonsoft.Json;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.Properties;
using Settings = MELTETIX.ModooPos.App.common.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui.popup
{
    public partial class FormDeliveryAgencyCall : FormBase
    {
        #region 메뉴리스트뷰

        /// <summary>
        /// Rebuilds the flat list of display rows from Order.OrderGoodsList and resets paging to
        /// the first page. It must run before fillMenuListView, which reads the list and
        /// _menuListMaxPage.
        /// </summary>
        private void initMenuList() {
            try
            {
                // A fresh list replaces any earlier one, so calling this again after the order
                // changes does not duplicate rows.
                _menuListVewDatas = new List<MenuListViewData>();
                foreach (V2OrderGoods item in Order.OrderGoodsList) { 

                    MenuListViewData vData = new MenuListViewData
                    {
                        menuName = item.NAME,
                        count = item.QUANTITY,
                        amount = item.DISCOUNTED_AMOUNT
                    };
                    _menuListVewDatas.Add(vData);

                    // Options follow their parent item directly, so a page can split an item from
                    // some of its options.
                    if (item.options != null)
                    {
                        foreach (V2OrderGoodsOption option in item.options)
                        {
                            // The " + " prefix and the trimmed name are the only marks that set an
                            // option row apart from a goods row in the list view.
                            string menuName = " + " + option.NAME.Trim();

                            MenuListViewData vDataOption = new MenuListViewData
                            {
                                menuName = menuName,
                                count = option.QUANTITY,
                                amount = option.DISCOUNTED_AMOUNT,
                            };
                            _menuListVewDatas.Add(vDataOption);
                        }
                    }                    
                }

                // An empty list gets page -1, which fillMenuListView treats as nothing to draw
                // because its count check returns first.
                _menuListCurrentPage = _menuListVewDatas.Count > 0 ? 0 : -1;
                // This is the last page index, found by ceiling division minus one. With 7 rows
                // and 5 per page, (7 + 4) / 5 = 2, so the max page is 1. With no rows it is 0 - 1
                // = -1.
                _menuListMaxPage = (_menuListVewDatas.Count > 0 ? ((_menuListVewDatas.Count + _meulistPagePerItem - 1) / _meulistPagePerItem) : 0) - 1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws one page of menu rows and always leaves the list view holding exactly
        /// _meulistPagePerItem rows, so the visible row count does not change between pages.
        /// </summary>
        private void fillMenuListView(int page)
        {
            try
            {
                // Clearing first means an empty or null list still leaves a blank view rather than
                // the rows from the previous page.
                listViewOrderMenu.Items.Clear();
                if (_menuListVewDatas == null || _menuListVewDatas.Count < 1) return;

                int startIndex = page * _meulistPagePerItem;
                int endIndex = startIndex + _meulistPagePerItem;

                // BeginUpdate and EndUpdate bracket the row inserts so the list repaints once
                // rather than once per row.
                listViewOrderMenu.BeginUpdate();
                for (int i = startIndex; i < endIndex; i++)
                {
                    // The last page can be short. With 7 rows, page 1 starts at 5 and stops after
                    // index 6.
                    if (i >= _menuListVewDatas.Count) break;
                    MenuListViewData item = _menuListVewDatas.ElementAt(i);
                    ListViewItem viewItem = new ListViewItem(item.menuName);
                    // A count of zero or less is shown as blank rather than "0". Counts are
                    // formatted with thousands separators.
                    ListViewItem.ListViewSubItem viewSubItemCount = new ListViewItem.ListViewSubItem(viewItem, (item.count > 0) ? item.count.ToString("#,##0") : string.Empty, listViewOrderMenu.ForeColor, listViewOrderMenu.BackColor, listViewOrderMenu.Font);
                    viewItem.SubItems.Add(viewSubItemCount);
                    // The amount column uses a fixed foreground colour instead of the list's
                    // colour, and zero or negative amounts are left blank.
                    ListViewItem.ListViewSubItem viewSubItemAmount = new ListViewItem.ListViewSubItem(viewItem, (item.amount > 0) ? item.amount.ToString("#,##0") : string.Empty, System.Drawing.Color.FromArgb(224, 77, 30), listViewOrderMenu.BackColor, listViewOrderMenu.Font);
                    viewItem.SubItems.Add(viewSubItemAmount);
                    listViewOrderMenu.Items.Add(viewItem);
                }

                // Pads the page with empty rows. For the short page above, 2 real rows plus 3
                // blank ones make 5.
                int fillViewCount = _meulistPagePerItem - listViewOrderMenu.Items.Count;
                for (int i = 0; i < fillViewCount; i++)
                {
                    ListViewItem viewItem = new ListViewItem(string.Empty);
                    listViewOrderMenu.Items.Add(viewItem);
                }
                listViewOrderMenu.EndUpdate();

                // Paging buttons are enabled only when there is more than one page. Up needs a
                // page before this one, and down needs a page after it.
                buttonOrderListUp.Enabled = _menuListMaxPage > 0 && page > 0;
                buttonOrderListDown.Enabled = _menuListMaxPage > 0 && page < _menuListMaxPage;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 배달료/호출

        /// <summary>
        /// Asks the agency for the delivery charge to the order's address and returns it as a V2
        /// model through the out parameter. A negative ApiResult.result signals failure, and -99
        /// means an exception, with its text placed in message.
        /// </summary>
        private ApiResult getDeliveryCharge(out DeliveryAgencyRateCheckV2 deliveryAgencyRateCheckV2)
        {
            // The out value starts as null, so every failure path leaves the caller with null.
            deliveryAgencyRateCheckV2 = null;

            try
            {
                // The version compare ignores case. Only the "V1" agency takes the conversion
                // path, and every other version receives V2 data directly.
                if (String.Compare(GlobalValue.DeliveryAgencyManager.Version, "V1", true) == 0)
                {
                    DeliveryAgencyRateCheck deliveryAgencyRateCheck = null;
                    ApiResult apiResult = GlobalValue.DeliveryAgencyManager.call_checkCharge(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, _landLotNamAddress, _roladNameAddress, Order.CUSTOMER_ADDRESS_1, Order.CUSTOMER_ADDRESS_2, string.Empty, Order.LATITUDE, Order.LONGITUDE, _geocodeAddress, Order.ORDER_TEL_NUM, Order.AMOUNT, out deliveryAgencyRateCheck);
                    // Conversion happens only for a non-negative result with data. Otherwise the
                    // V1 result is returned and the out value stays null.
                    if ((apiResult.result < 0) || (deliveryAgencyRateCheck == null)) { return apiResult; }

                    deliveryAgencyRateCheckV2 = DeliveryAgencyCommon.convertToV2(deliveryAgencyRateCheck);
                    return apiResult;
                }

                return GlobalValue.DeliveryAgencyManager.call_checkCharge(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, _landLotNamAddress, _roladNameAddress, Order.CUSTOMER_ADDRESS_1, Order.CUSTOMER_ADDRESS_2, string.Empty, Order.LATITUDE, Order.LONGITUDE, _geocodeAddress, Order.ORDER_TEL_NUM, Order.AMOUNT, out deliveryAgencyRateCheckV2);
            }
            catch (Exception ex)
            {
                ApiResult result = new ApiResult { result = -99, message = ex.ToString() };
                return result;
            }
        }

        /// <summary>
        /// Registers a new delivery call for Order and returns the agency's response through
        /// deliveryAgencyCall as type T. On an exception it returns -99 with message "error" and
        /// puts the exception text in valueString, not in message.
        /// </summary>
        private ApiResult newDeliveryCall<T>(string phone, string orderPhone, string memo, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                int orderFrom = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(Order.ORDER_FROM);
                // When the order-source code is 102, the lot-number address is rebuilt from the
                // two customer address lines by YogiyoOrderParser.getValidateAddress. Any other
                // source uses the cached _landLotNamAddress.
                string landLotNamAddress = ((orderFrom == 102) ? MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoOrderParser.getValidateAddress(Order.CUSTOMER_ADDRESS_1, Order.CUSTOMER_ADDRESS_2, MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoOrderParser.mParttenAddress2Filter, true) : _landLotNamAddress);

                // LINKED_ORDER_INFO is parsed from JSON only once and cached on
                // Order.linkedOrderInfo, so later calls reuse the parsed object.
                if (!string.IsNullOrEmpty(Order.LINKED_ORDER_INFO) && (Order.linkedOrderInfo == null)) { Order.linkedOrderInfo = JsonUtils.getJsonObject<LinkedOrderInfo>(Order.LINKED_ORDER_INFO); }
                // Menu lines are sent only when the agency's settings enable menus. Otherwise null
                // is passed, and the same rule applies when modifying a call.
                var deliveryAgencyMenus = (Agency != null && Agency.settings != null && Agency.settings.isEnabedMenu() == true) ? DeliveryAgencyCommon.convertToMenu(Order) : null;
                // A missing sub order number or partner id is sent as an empty string. The store
                // id is passed as is and may be null.
                ApiResult apiResult = GlobalValue.DeliveryAgencyManager.call_new(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, Order.ORDER_NO, landLotNamAddress, _roladNameAddress, null, null, memo, mCookingTime, GlobalValue.DeliveryAgencyManager.getPayType(Order.PAYMENT_METHOD), Order.AMOUNT, Order.MPAIDCARD, Order.MPAIDCASH, phone, orderPhone, Order.LATITUDE, Order.LONGITUDE, _geocodeAddress, deliveryAgencyMenus, Order.ORDER_NO_SUB ?? string.Empty, Order.linkedOrderInfo?.partner_id ?? string.Empty, Order.linkedOrderInfo?.store_id, out deliveryAgencyCall);
                return apiResult;
            }
            catch (Exception ex)
            {
                return new ApiResult { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// Sends changed phone, memo, cooking time, payment and address data for the existing call.
        /// It reads _deliveryAgencyCallV2.CALL_NO, so a null current call raises an exception that
        /// returns -99. Unlike newDeliveryCall, it always uses _landLotNamAddress without the
        /// order-source check.
        /// </summary>
        private ApiResult updateDeliveryCallInfomation<T>(string phone, string orderPhone, string memo, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                var deliveryAgencyMenus = (Agency != null && Agency.settings != null && Agency.settings.isEnabedMenu() == true) ? DeliveryAgencyCommon.convertToMenu(Order) : null;
                ApiResult apiResult = GlobalValue.DeliveryAgencyManager.call_modify(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, Order.ORDER_NO, _deliveryAgencyCallV2.CALL_NO, _landLotNamAddress, _roladNameAddress, null, null, memo, mCookingTime, GlobalValue.DeliveryAgencyManager.getPayType(Order.PAYMENT_METHOD), Order.AMOUNT, Order.MPAIDCARD, Order.MPAIDCASH, phone, orderPhone, Order.LATITUDE, Order.LONGITUDE, _geocodeAddress, deliveryAgencyMenus, out deliveryAgencyCall);
                return apiResult;
            }
            catch (Exception ex)
            {
                return new ApiResult { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// Fetches a call by order number and call number and deserializes it into T. Both this and
        /// the parameterless overload put exception text in message with result -99.
        /// </summary>
        private ApiResult getDeliveryCallInfomation<T>(string ORDER_NO, string CALL_NO, string end, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                ApiResult apiResult = GlobalValue.DeliveryAgencyManager.call_get(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, ORDER_NO, CALL_NO, end, out deliveryAgencyCall);
                return apiResult;
            }
            catch (Exception ex)
            {
                ApiResult result = new ApiResult { result = -99, message = ex.ToString() };
                return result;
            }
        }


        /// <summary>
        /// Refreshes the call currently on the form, using its stored ORDER_NO and CALL_NO and
        /// passing null for end. A null _deliveryAgencyCallV2 throws inside the try and returns
        /// -99.
        /// </summary>
        private ApiResult getDeliveryCallInfomation<T>(out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                return getDeliveryCallInfomation<T>(_deliveryAgencyCallV2.ORDER_NO, _deliveryAgencyCallV2.CALL_NO, null, out deliveryAgencyCall);
            }
            catch (Exception ex)
            {
                ApiResult result = new ApiResult { result = -99, message = ex.ToString() };
                return result;
            }
        }

        #endregion

        #region 컨트롤 출력

        private delegate void updateContentsDelegate();
        /// <summary>
        /// Redraws every label, text box, cooking-time button and action button from Order,
        /// _deliveryAgencyRateCheckV2 and _deliveryAgencyCallV2. It can be called from any thread
        /// because it re-invokes itself on the UI thread.
        /// </summary>
        private void updateContents()
        {
            try
            {
                // A call from a worker thread is handed to the UI thread with the blocking Invoke,
                // so the caller continues only after the redraw is done.
                if (InvokeRequired)
                {
                    Invoke(new updateContentsDelegate(updateContents));
                    return;
                }

                // ADDRESS_GUBUN "D", compared without case, selects the lot-number address. Any
                // other value, including null, selects the road-name address.
                labelAddress.Text = (string.Compare(Order.ADDRESS_GUBUN, "D", true) == 0) ? _landLotNamAddress : _roladNameAddress;

                // The order phone is preferred, and the customer phone is used only when the order
                // phone is null or empty.
                string formatPhoneOrder = StringUtils.toPhoneNumFormat(string.IsNullOrEmpty(Order.ORDER_TEL_NUM) ? Order.CUSTOMER_TEL_NUM : Order.ORDER_TEL_NUM);
                labelPhoneOrder.Text = formatPhoneOrder;

                labelAmount.Text = Order.AMOUNT.ToString("#,##0");
                labelPaymentMethod.Text = toStringPaymentMethod(Order);

                fillMenuListView(_menuListCurrentPage);

                // The charge stays -1 in modes other than MODIFY and NEW, and the charge labels
                // are then left unchanged.
                int deliveryCharge = -1;
                if (Mode == EditMode.MODIFY)
                {
                    // In MODIFY mode the charge shown is the existing call's TOTAL_CHARGE. When it
                    // is missing, -1 hides the currency unit label.
                    deliveryCharge = (_deliveryAgencyCallV2 != null && _deliveryAgencyCallV2.TOTAL_CHARGE != null) ? _deliveryAgencyCallV2.TOTAL_CHARGE.Value : -1;
                    labelDeliveryCharge.Text = QUADARIO.CydeNia.App.Utils.CommonUtil.getDeliveryChargeDisplayText(deliveryCharge);
                    labelDeliveryChargeUnit.Visible = (deliveryCharge < 0) ? false : true;
                }
                else if (Mode == EditMode.NEW)
                {
                    // A new call shows the quoted charge plus the extra charge, for example 3000 +
                    // 500 = 3500. If either part is null the total becomes -1 and the unit label
                    // is hidden.
                    deliveryCharge = (_deliveryAgencyRateCheckV2 != null && _deliveryAgencyRateCheckV2.charge != null && _deliveryAgencyRateCheckV2.extraCharge != null) ? _deliveryAgencyRateCheckV2.charge.Value + _deliveryAgencyRateCheckV2.extraCharge.Value : -1;
                    labelDeliveryCharge.Text = QUADARIO.CydeNia.App.Utils.CommonUtil.getDeliveryChargeDisplayText(deliveryCharge);
                    labelDeliveryChargeUnit.Visible = (deliveryCharge < 0) ? false : true;
                }

                if (Mode == EditMode.NEW)
                {
                    // The rider status panel appears only when the relevant source has a non-empty
                    // status text. In NEW mode that is the rate check, and in other modes it is
                    // the call.
                    panelDeliveryRriderStatus.Visible = ((_deliveryAgencyRateCheckV2 != null) && !string.IsNullOrEmpty(_deliveryAgencyRateCheckV2.deliveryRriderStatus));
                    labelDeliveryRriderStatus.Text = (_deliveryAgencyRateCheckV2 == null || string.IsNullOrEmpty(_deliveryAgencyRateCheckV2.deliveryRriderStatus)) ? string.Empty : _deliveryAgencyRateCheckV2.deliveryRriderStatus;
                }
                else
                {
                    panelDeliveryRriderStatus.Visible = ((_deliveryAgencyCallV2 != null) && !string.IsNullOrEmpty(_deliveryAgencyCallV2.DELIVERY_RIDER_STATUS));
                    labelDeliveryRriderStatus.Text = (_deliveryAgencyCallV2 == null || string.IsNullOrEmpty(_deliveryAgencyCallV2.DELIVERY_RIDER_STATUS)) ? string.Empty : _deliveryAgencyCallV2.DELIVERY_RIDER_STATUS;
                }

                if (Mode == EditMode.NEW)
                {
                    if ((_deliveryAgencyRateCheckV2 != null) && (_deliveryAgencyRateCheckV2.availableCookingTimes != null) && (_deliveryAgencyRateCheckV2.availableCookingTimes.Count > 0))
                    {
                        initializeCookingTimeButton(_deliveryAgencyRateCheckV2.availableCookingTimes);
                    }
                }
                else
                {
                    // Outside NEW mode the available cooking times are stored on the call as a
                    // JSON integer array, such as "[10,20]". A parse failure is caught here so
                    // that the rest of the redraw still runs.
                    if ((_deliveryAgencyCallV2 != null) && !string.IsNullOrEmpty(_deliveryAgencyCallV2.AVAILABLE_COOKING_TIMES))
                    {
                        try
                        {
                            List<int> availableCookingTimes = JsonConvert.DeserializeObject<List<int>>(_deliveryAgencyCallV2.AVAILABLE_COOKING_TIMES);
                            if ((availableCookingTimes != null) && (availableCookingTimes.Count > 0))
                            {
                                initializeCookingTimeButton(availableCookingTimes);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Runs whether or not the buttons were just rebuilt, so the selection state is
                // refreshed on every redraw.
                updateCookingTimeButton();

                string formatPhone = StringUtils.toPhoneNumFormat(string.IsNullOrEmpty(Order.ORDER_TEL_NUM) ? Order.CUSTOMER_TEL_NUM : Order.ORDER_TEL_NUM);
                // The call's own phone takes priority over the order phone. If formatting yields
                // an empty string, the order phone is shown instead.
                string formatCallPhone = (_deliveryAgencyCallV2 != null && !string.IsNullOrEmpty(_deliveryAgencyCallV2.PHONE)) ? StringUtils.toPhoneNumFormat(_deliveryAgencyCallV2.PHONE) : formatPhone;
                textBoxDeliveryCallPhone.Text = string.IsNullOrEmpty(formatCallPhone) ? formatPhone : formatCallPhone;

                // Once a call exists, its MEMO is shown even if empty. The order memo is used only
                // before a call has been made.
                string callMemo = _deliveryAgencyCallV2 != null ? _deliveryAgencyCallV2.MEMO : Order.ORDER_MEMO;
                textBoxDeliveryCallMemo.Text = callMemo;

                labelOrderNo.Text = Order.ORDER_NO;
                labelDeliveryCallNo.Text = _deliveryAgencyCallV2 != null ? _deliveryAgencyCallV2.CALL_NO : string.Empty;
                if ((_deliveryAgencyCallV2 != null) && !string.IsNullOrEmpty(_deliveryAgencyCallV2.CALL_NO_SUB))
                {
                    // A sub call number is shown in parentheses after the call number.
                    labelDeliveryCallNo.Text += ("(" + _deliveryAgencyCallV2.CALL_NO_SUB + ")");
                }

                // Repeats the charge rule above for the second charge label pair, so both displays
                // always show the same value.
                int tmpCharge = -1;
                if (Mode == EditMode.MODIFY)
                {
                    tmpCharge = (_deliveryAgencyCallV2 != null && _deliveryAgencyCallV2.TOTAL_CHARGE != null) ? _deliveryAgencyCallV2.TOTAL_CHARGE.Value : -1;
                    labelDeliveryCharge2.Text = QUADARIO.CydeNia.App.Utils.CommonUtil.getDeliveryChargeDisplayText(tmpCharge);
                    labelDeliveryChargeUnit2.Visible = (tmpCharge < 0) ? false : true;
                }
                else if (Mode == EditMode.NEW)
                {
                    tmpCharge = (_deliveryAgencyRateCheckV2 != null && _deliveryAgencyRateCheckV2.charge != null && _deliveryAgencyRateCheckV2.extraCharge != null) ? _deliveryAgencyRateCheckV2.charge.Value + _deliveryAgencyRateCheckV2.extraCharge.Value : -1;
                    labelDeliveryCharge2.Text = QUADARIO.CydeNia.App.Utils.CommonUtil.getDeliveryChargeDisplayText(tmpCharge);
                    labelDeliveryChargeUnit2.Visible = (tmpCharge < 0) ? false : true;
                }

                labelDeliveryManName.Text = (_deliveryAgencyCallV2 != null ? _deliveryAgencyCallV2.DELIVERY_MAN_NAME : string.Empty);
                string formatDeliveryManPhone = (_deliveryAgencyCallV2 != null) ? StringUtils.toPhoneNumFormat(_deliveryAgencyCallV2.DELIVERY_MAN_PHONE) : null;
                labelDeliveryManPhone.Text = formatDeliveryManPhone;

                labelDeliveryCallStatusRegister.Text = (_deliveryAgencyCallV2 != null) ? _deliveryAgencyCallV2.REGISTER_TIME : string.Empty;
                labelDeliveryCallStatusAssign.Text = (_deliveryAgencyCallV2 != null) ? _deliveryAgencyCallV2.ASSIGN_TIME : string.Empty;
                labelDeliveryCallStatusPickup.Text = (_deliveryAgencyCallV2 != null) ? _deliveryAgencyCallV2.PICKUP_TIME : string.Empty;
                labelDeliveryCallStatusComplete.Text = (_deliveryAgencyCallV2 != null) ? _deliveryAgencyCallV2.COMPLETE_TIME : string.Empty;
                // The status compare here is case-sensitive, unlike the version and address
                // checks.
                labelDeliveryCallStatusCancel.Text = (_deliveryAgencyCallV2 != null && string.Compare(_deliveryAgencyCallV2.STATUS, "cancel") == 0) ? "호출 취소됨" : string.Empty;

                // Action buttons are only ever hidden here and never shown again. Visibility set
                // by earlier code or by an earlier status stays in place for statuses the switch
                // does not list.
                if (_deliveryAgencyCallV2 != null)
                {
                    DeliveryAgencyCall.Status status = DeliveryAgencyCall.getDeliveryAgencyCallStatus(_deliveryAgencyCallV2);
                    switch (status)
                    {
                        // Cancelled, SMS and completed calls become fully read-only: all action
                        // buttons are hidden, both text boxes are locked, and every cooking-time
                        // button is disabled.
                        case DeliveryAgencyCall.Status.Cancel:
                        case DeliveryAgencyCall.Status.Sms:
                        case DeliveryAgencyCall.Status.Complete:
                        {
                            buttonDeliveryAgencyCall.Visible = false;
                            buttonDeliveryAgencyCancel.Visible = false;
                            buttonDeliveryAgencyReCall.Visible = false;
                            buttonDeliveryAgencyCallModify.Visible = false;
                            buttonMemoClear.Visible = false;
                            textBoxDeliveryCallPhone.ReadOnly = true;
                            textBoxDeliveryCallMemo.ReadOnly = true;
                            foreach (ColorButton cookingTimeButton in _cookingTimeButtons)
                            {
                                cookingTimeButton.Enabled = false;
                            }
                        }
                        break;

                        // Once a rider is assigned or has picked up, calling, cancelling and
                        // re-calling are hidden. Modify, memo clear and editing stay available.
                        case DeliveryAgencyCall.Status.Assign:
                        case DeliveryAgencyCall.Status.Pickup:
                        {
                            buttonDeliveryAgencyCall.Visible = false;
                            buttonDeliveryAgencyCancel.Visible = false;
                            buttonDeliveryAgencyReCall.Visible = false;
                        }
                        break;
                    }

                    // With no call, cancel or re-call button left, Close is centred horizontally
                    // on the form.
                    if (!buttonDeliveryAgencyCall.Visible && !buttonDeliveryAgencyCancel.Visible && !buttonDeliveryAgencyReCall.Visible)
                    {
                        buttonClose.Left = (Width - buttonClose.Width) / 2;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows one geocoded point in the embedded browser map page, using the configured map base
        /// address and a centre point computed by FormMap. Any exception shows an error toast
        /// instead of a map, including a null geocodeAddress or an ORDER_NO shorter than four
        /// characters.
        /// </summary>
        private void browseMap(string ORDER_NO, GeocodeAddress geocodeAddress)
        {
            try
            {
                // The variable named store holds the coordinates from geocodeAddress, given to
                // CoordString as longitude then latitude.
                FormMap.CoordString store = new FormMap.CoordString(geocodeAddress.longitude.ToString(), geocodeAddress.latitude.ToString());
                List<FormMap.CoordString> deliveryOrdinates = new List<FormMap.CoordString>();
                deliveryOrdinates.Add(store);
                string centerPoint = FormMap.GetMyInfoLocation(deliveryOrdinates);

                // The map page receives the order number with its first four characters removed.
                string mapUrl = ProvisionManager.Provision.map + "/naver_map_delivery.html" + "?CenterPoint=" + centerPoint + "&No=" + ORDER_NO.Substring(4) + "&loc0=" + store.sY + "," + store.sX;
                webBrowserMap.Navigate(mapUrl);
            }
            catch (Exception)
            {
                ToastsManager.toastsError("지도에 표시할 주소가 정확하지 않습니다.\n주소를 확인해주세요!", 10000);
            }
        }

        private delegate void setControlVisibleDelegate(Control control, bool visible);
        /// <summary>
        /// Sets a control's visibility from any thread by re-invoking itself on the UI thread.
        /// doCheckRate relies on this helper for the call button.
        /// </summary>
        private void setControlVisible(Control control, bool visible)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new setControlVisibleDelegate(setControlVisible), new object[] { control, visible });
                    return;
                }
                control.Visible = visible;
            }
            catch (Exception)
            {
            }
        }

        private delegate void setControlTextDelegate(Control control, string text);
        /// <summary>
        /// Sets a control's text from any thread, using the same UI-thread re-invoke pattern as
        /// setControlVisible.
        /// </summary>
        private void setControlText(Control control, string text)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new setControlTextDelegate(setControlText), new object[] { control, text });
                    return;
                }
                control.Text = text;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 배달료 조회

        /// <summary>
        /// Wait-job callback that fetches the delivery rate, stores it in
        /// _deliveryAgencyRateCheckV2 and shows or hides the call button. It touches controls only
        /// through the Invoke-based helpers and updateContents. It returns 0 on success, -1 when
        /// the rate cannot be read, -2 when delivery is not possible and -99 on an exception.
        /// </summary>
        private int doCheckRate(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;
            try
            {
                DeliveryAgencyRateCheckV2 deliveryAgencyRateCheckV2 = null;
                ApiResult deliveryCharge = getDeliveryCharge(out deliveryAgencyRateCheckV2);
                // A failed query hides the call button, so a call cannot be placed without a valid
                // quote.
                if (deliveryCharge.result < 0)
                {
                    setControlVisible(buttonDeliveryAgencyCall, false);
                    ToastsManager.toastsError(string.Format("배달료 정보를 조회 할 수 없습니다.({0})\r\n{1}", deliveryCharge.result, deliveryCharge.message), 10000);
                    return -1;
                }

                // The field is assigned before the null check, so an empty response also wipes out
                // any earlier quote.
                _deliveryAgencyRateCheckV2 = deliveryAgencyRateCheckV2;
                if (_deliveryAgencyRateCheckV2 == null)
                {
                    setControlVisible(buttonDeliveryAgencyCall, false);
                    ToastsManager.toastsError("배달료 정보를 조회 할 수 없습니다.", 10000);
                    return -1;
                }

                if (_deliveryAgencyRateCheckV2.statusDelivery == StatusDelivery.Undeliverable)
                {
                    setControlVisible(buttonDeliveryAgencyCall, false);
                    // The message depends on what the agency returned. With no message, a plain
                    // warning is shown. With a message but no rider status, the message is added.
                    // With a rider status, the form is redrawn first so its panel shows, and then
                    // the status is toasted.
                    if (string.IsNullOrEmpty(deliveryCharge.message))
                    {
                        ToastsManager.toastsError("배달 불가능 지역입니다.", 10000);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(_deliveryAgencyRateCheckV2.deliveryRriderStatus))
                        {
                            ToastsManager.toastsError(string.Format("배달 불가능 지역입니다.\r\n{0}", deliveryCharge.message), 10000);
                        }
                        else
                        {
                            updateContents();
                            ToastsManager.toastsError(string.Format("배달 불가능 합니다.\r\n기사상태 : {0}", _deliveryAgencyRateCheckV2.deliveryRriderStatus), 10000);
                        }
                    }
                    return -2;
                }

                // The button is shown again only after a deliverable quote, which undoes a hide
                // from an earlier failed check.
                setControlVisible(buttonDeliveryAgencyCall, true);
                updateContents();
            }
            catch (Exception)
            {
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Wait-job callback that refreshes the current call from the agency, saves it and redraws
        /// the form. It returns -1 when there is no current call, -2 when the query fails, -3 or -5
        /// when saving fails, and -99 on an exception. A V1 refresh returns 1, a V2 refresh returns
        /// 0, and a V2 query that returns no data returns 10.
        /// </summary>
        private int doGetCallInformation(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult)
        {
            error = string.Empty;
            objectResult = null;

            try
            {
                if (_deliveryAgencyCallV2 == null)
                {
                    ToastsManager.toastsError("배달대행 정보를 가져올 수 없습니다.", 10000);
                    return -1;
                }

                if (String.Compare(GlobalValue.DeliveryAgencyManager.Version, "V1", true) == 0)
                {
                    DeliveryAgencyCall deliveryAgencyCall;
                    ApiResult apiResult = getDeliveryCallInfomation(out deliveryAgencyCall);
                    if (apiResult.result < 0)
                    {
                        ToastsManager.toastsError(string.Format("배달대행 정보를 가져올 수 없습니다.({0})\r\n{1}", apiResult.result, apiResult.message), 10000);
                        return -2;
                    }

                    // Only a result of exactly 0 with data replaces the stored call and saves it.
                    // A positive result or empty data skips that step, but the form is still
                    // redrawn and 1 is returned.
                    if (apiResult.result == 0 && deliveryAgencyCall != null)
                    {
                        // The V1 model is converted for display, but the unconverted V1 object is
                        // what gets saved.
                        _deliveryAgencyCallV2 = DeliveryAgencyCommon.convertToV2(deliveryAgencyCall);
                        int saveResult = saveOrderDeliveryCall(deliveryAgencyCall);
                        if (saveResult < 0)
                        {
                            ToastsManager.toastsError("배달대행 정보를 업데이트 할 수 없습니다.(-3)", 10000);
                            return -3;
                        }
                    }
                    updateContents();
                    return 1;
                }

                DeliveryAgencyCallV2 v2;
                ApiResult result = getDeliveryCallInfomation(out v2);
                if (result.result < 0)
                {
                    ToastsManager.toastsError(string.Format("배달대행 정보를 가져올 수 없습니다.({0})\r\n{1}", result.result, result.message), 10000);
                    return -2;
                }

                // Empty V2 data returns 10 at once, leaving both the stored call and the display
                // unchanged.
                if (v2 == null) return 10;

                // This branch does not assign _deliveryAgencyCallV2 itself. It updates the stored
                // order call and then calls refreshOrderDeliveryCall with the order number before
                // redrawing.
                int updateResult = updateOrderDeliveryCall(v2);
                if (updateResult < 0)
                {
                    ToastsManager.toastsError("배달대행 정보를 업데이트 할 수 없습니다.(-5)", 10000);
                    return -5;
                }
                refreshOrderDeliveryCall(v2.ORDER_NO);
                updateContents();
                return 0;
            }
            catch (Exception)
            {
                return -99;
            }
        }

        #endregion
    }
}
