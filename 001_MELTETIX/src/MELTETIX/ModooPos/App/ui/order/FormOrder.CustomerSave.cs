/*
 * Handles the customer and payment side of a delivery order on the order form. It maps the chosen
 * payment or takeout button onto the order's payment fields, refreshes the history, memo and
 * family buttons from the database, and writes customer records and the delivery order.
 * SaveOrderInfoDelivery is the main path: it checks the goods, phone and address, gives a new
 * order its identifiers, copies the form fields onto _order, saves the header, then saves the
 * details, call history and points and refreshes the history button. The methods share state
 * through _order, _customer, _inputFrm, _cidPhoneNumber, _addressType, _zipcode, _isChangeOrder
 * and _orderFrom. InvalidatePaidButton sets the button state before it calls SetPaymentMethodData,
 * which takes its type from GetPaymentMethodByOrderBtn2 rather than from an argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.ui.order {
    public partial class FormOrder : MELTETIX.Library.UIControls.form.FormBase{

        //결제 버튼 타입에 , 따른 주문 타입으로 변경.
        private bool SetPaymentMethodData() {
            // The type comes from GetPaymentMethodByOrderBtn2 and not from a parameter, so the
            // buttons must already reflect the choice when this runs. A null _order skips
            // everything and returns true.
            FormOrder.EOrderButtonType eOrderButtonType = GetPaymentMethodByOrderBtn2();
            if(_order != null) {
                //수정 주문일때는 변경하면 안됌
                if(_isChangeOrder && this._orderFrom > 100 && _orderFrom < 900) { //100이상은 배달의민족등의 배달대행 건이지만 800번은 포스(서버호출)이다.
                    return true;
                }
                switch(eOrderButtonType) {
                    // Card, cash and prepaid each clear the takeout sub-type and package flag and
                    // reset the card and cash split amounts to 0. They differ only in the
                    // PAYMENT_METHOD code they store.
                    case EOrderButtonType.CARD: {//신용카드
                            _order.ORDER_TYPE_SUB = "";
                            _order.ORDER_PACKAGE_FLAG = "";
                            _order.PAYMENT_METHOD = "C";
                            _order.MPAIDCARD = 0;
                            _order.MPAIDCASH = 0;
                            break;
                        }
                    case EOrderButtonType.CASH: {//현금
                            _order.ORDER_TYPE_SUB = "";
                            _order.ORDER_PACKAGE_FLAG = "";
                            _order.PAYMENT_METHOD = "S";
                            _order.MPAIDCARD = 0;
                            _order.MPAIDCASH = 0;
                            break;
                        }
                    case EOrderButtonType.PREPAID: {//선결제
                            _order.ORDER_TYPE_SUB = "";
                            _order.ORDER_PACKAGE_FLAG = "";
                            _order.PAYMENT_METHOD = "P";
                            _order.MPAIDCARD = 0;
                            _order.MPAIDCASH = 0;
                            break;
                        }
                    // Multi-payment leaves MPAIDCARD and MPAIDCASH as they are, because
                    // SaveOrderInfoDelivery writes those split amounts through
                    // UpdateOrderInfo_Delivery_MultiPayment when the method is "M".
                    case EOrderButtonType.MULTI: {//복합결제
                            _order.ORDER_TYPE_SUB = "";
                            _order.ORDER_PACKAGE_FLAG = "";
                            _order.PAYMENT_METHOD = "M"; 
                            break;
                        }
                    // Takeout clears PAYMENT_METHOD and marks the order with the pair sub-type "T"
                    // and package flag "P". SaveCustomerInfo and SaveOrderInfoDelivery test that
                    // pair to skip customer saving and the address check.
                    case EOrderButtonType.PACKAGE: {//포장
                            _order.PAYMENT_METHOD = "";
                            _order.MPAIDCARD = 0;
                            _order.MPAIDCASH = 0;
                            _order.ORDER_TYPE_SUB = "T";
                            _order.ORDER_PACKAGE_FLAG = "P";
                            break;
                        }
                    default: {
                            // Any other button type shows an error toast for 10 seconds and
                            // returns false, leaving the order fields unchanged.
                            ToastsManager.toastsError("알수 없는 에러", 10000);
                            return false;
                        }
                }
            }
            return true;
        }
        
        //버튼 display 갱신
        private void InvalidatePaidButton(EOrderButtonType ePaidType) {
            // Records the takeout state before it is reset, so the end of the method can tell
            // whether the order moved into or out of takeout.
            bool oldIsQuickOrder = this.buttonTogoOrder.Checked;
            //결제 방법에 따른 버튼 display 갱신
            this.buttonPaymentCard.Selected = false;
            this.buttonPaymentCash.Selected = false;
            this.buttonPaymentPrePaid.Selected = false;
            this.buttonPaymentMulti.Selected = false;
            this.buttonTogoOrder.Checked = false;

            switch(ePaidType) {
                case EOrderButtonType.CARD: //신용카드
                    this.buttonPaymentCard.Selected = true;
                    break;
                case EOrderButtonType.CASH: //현금
                    this.buttonPaymentCash.Selected = true;
                    break;
                case EOrderButtonType.PREPAID: //선결제
                    this.buttonPaymentPrePaid.Selected = true;
                    break;
                case EOrderButtonType.MULTI: //복합
                    this.buttonPaymentMulti.Selected = true;
                    break;
                case EOrderButtonType.PACKAGE: //포장
                    this.buttonTogoOrder.Checked = true;
                    break;
            }

            // The return value is ignored here, so the button state above stays applied even when
            // SetPaymentMethodData rejects the type.
            SetPaymentMethodData();
            // When IsTogoOrder is true, the takeout toggle is checked again whatever ePaidType was
            // passed.
            if(this.IsTogoOrder) {
                this.buttonTogoOrder.Checked = this.IsTogoOrder;
            }

            // Disables the delivery panel while takeout is checked. This matches
            // SaveOrderInfoDelivery, which skips the address requirement for takeout orders.
            panelDeliveryOrder.Enabled = !buttonTogoOrder.Checked;

            // Invalidate makes each button repaint with its new Selected or Checked value.
            buttonPaymentCard.Invalidate();
            buttonPaymentCash.Invalidate();
            buttonPaymentPrePaid.Invalidate();
            buttonPaymentMulti.Invalidate();
            buttonTogoOrder.Invalidate();

            //포장했다가 원래 주문 타입으로 전환시에 포장 추가한 금액을 빼줌.
            if(oldIsQuickOrder && ePaidType != EOrderButtonType.PACKAGE) {
                if(_order != null) {
                    OrderGoodsListItem selectedGoodsList;
                    ListViewItem selectedListItem = getSelectedListViewItem(out selectedGoodsList);

                    // Each rebuild passes the currently selected row's goods so the list can keep
                    // the selection. An option is passed only when the selected row is an option
                    // row; otherwise it is null.
                    QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods = selectedGoodsList != null ? selectedGoodsList.OrderGoods : null;
                    QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption orderGoodsOption = selectedGoodsList != null && selectedGoodsList.Type == OrderListItemType.GoodsOption ? selectedGoodsList?.Data as QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption : null;

                    //상품 메모를 리스트에 표시하지 않을 경우
                    bool isGoodsMemoremoved = selectedGoodsList != null && selectedGoodsList.Type == OrderListItemType.GoodsMemo ? string.IsNullOrEmpty(orderGoods?.ORDER_GOODS_MEMO) : false;

                    // Runs only when the order leaves takeout, so that updateOrderGoodsList
                    // recomputes the list without the takeout state. Staying on the same side of
                    // takeout skips both rebuilds.
                    updateOrderGoodsList(orderGoods, orderGoodsOption, isGoodsMemoremoved);
                }
            }
            else if(!oldIsQuickOrder && ePaidType == EOrderButtonType.PACKAGE) {
                if(_order != null) {
                    OrderGoodsListItem selectedGoodsList;
                    ListViewItem selectedListItem = getSelectedListViewItem(out selectedGoodsList);

                    QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods = selectedGoodsList != null ? selectedGoodsList.OrderGoods : null;
                    QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption orderGoodsOption = selectedGoodsList != null && selectedGoodsList.Type == OrderListItemType.GoodsOption ? selectedGoodsList?.Data as QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption : null;

                    //상품 메모를 리스트에 표시하지 않을 경우
                    bool isGoodsMemoremoved = selectedGoodsList != null && selectedGoodsList.Type == OrderListItemType.GoodsMemo ? string.IsNullOrEmpty(orderGoods?.ORDER_GOODS_MEMO) : false;

                    // Entering takeout from another payment type rebuilds the list in the same
                    // way.
                    updateOrderGoodsList(orderGoods, orderGoodsOption, isGoodsMemoremoved);
                }
            }
            // The customer display is refreshed on every call, whether or not the list was
            // rebuilt.
            sendToCustomerDisplay();
        }

        //주문 이력에 따른 버튼 display 갱신
        private void UpdateOrderHistoryButton(string phoneNumber, string sREFERID = "", bool bInitForm = false) {
            // The caption is reset to the plain label first, so an early return below leaves no
            // count showing.
            this.buttonOrderHistory.Text = "주문이력";

            Hashtable param = new Hashtable();
            IList<Hashtable> list = null;
            // With no family reference, only the given number is counted. With a reference, every
            // family member's number is collected and passed as one array to the second query.
            if(string.IsNullOrEmpty(sREFERID)) { //묶인가족이 없을때
                param.Add("CUSTOMER_TEL_NUM", phoneNumber.Trim());
                list = this._dao.SelectData("Order.SelectOrderedHistoryCnt", param);
            }
            else { //묶인가족이 있을때
                IList<CustomerFamily> alist = null;
                alist = this._dao.SelectFamilyCustomerList(sREFERID);

                List<string> pNums = new List<string>();
                foreach(CustomerFamily one in alist) {
                    pNums.Add(one.CUSTOMER_TEL_NUM);
                }

                param.Add("CUSTOMER_TEL_NUMS", pNums.ToArray());
                list = this._dao.SelectData("Order.SelectOrderedHistoryCnt2", param);
            }

            // An empty result returns with the plain caption and leaves Enabled as it was.
            if(list == null || list.Count < 1)
                return;

            Hashtable row = list[0];
            if(row != null && row.ContainsKey("CNT")) {
                // The count is compared as text: a CNT of "0" changes nothing, and any other value
                // shows the count and enables the button.
                string chkCnt = row["CNT"].ToString();
                if(chkCnt != "0") {
                    // Produces a two-line caption, with the label on top and the count followed by
                    // 건 below it, for example 주문이력 then 3건.
                    this.buttonOrderHistory.Text = string.Format("주문이력\n{0:#,##0}건", chkCnt);
                    this.buttonOrderHistory.Enabled = true;

                    // The latest "D" order for phoneNumber picks the payment button, so a repeat
                    // customer starts on their last payment type. This lookup uses the single
                    // number even when family numbers were counted.
                    QUADARIO.CydeNia.App.Model.Order order = this._dao.SelectLastOrderData(phoneNumber, "D", null, false);
                    if(order != null) {
                        EOrderButtonType eOrderButtonType = GetButonTypeByOrder(order);
                        if(bInitForm && eOrderButtonType == EOrderButtonType.MULTI) //초기화할때는 복합결제 안됌.
                            eOrderButtonType = EOrderButtonType.CASH;
                        // This call also runs SetPaymentMethodData, the possible list rebuild and
                        // the customer-display refresh inside InvalidatePaidButton.
                        InvalidatePaidButton(eOrderButtonType);
                    }
                }
            }
            else {
                // Only a missing row or a row without CNT disables the button. A count of "0"
                // leaves Enabled unchanged.
                this.buttonOrderHistory.Enabled = false;
            }
        }

        //주문 메모에 따른 버튼 display 갱신
        private void UpdateOrderMemoButton(string sPhoneNum) {
            //배달건은 고객별 최신 주문 최신 주문 메모 가져오기
            QUADARIO.CydeNia.App.Model.Order lastOrder = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_last_memo ? this._dao.SelectLastOrderData(this._cidPhoneNumber, string.Empty, null, true) : this._dao.SelectLastOrderData(this._cidPhoneNumber, string.Empty, null, false);
            // The memo button shows as selected when the last order found for _cidPhoneNumber has
            // a non-empty memo. The use_last_memo setting only changes the final flag passed to
            // SelectLastOrderData, and a null result leaves the button unselected.
            this.buttonOrderMemo.Selected = !string.IsNullOrEmpty(lastOrder?.ORDER_MEMO);
        }

        //묶인가족 버튼 display 갱신
        private void UpdatenOrderFamilyButton(QUADARIO.CydeNia.App.Model.Customer customer) {
            // A customer without a family reference sees the button only when HasSameAddress finds
            // others at the same address. A family member always sees it, captioned with the
            // family size.
            if(string.IsNullOrEmpty(customer.REFERID)) { //묶인 가족 아닌 사람
                this.buttonOrderFamily.Visible = HasSameAddress(customer);
            }
            else { //묶인 가족인 사람
                this.buttonOrderFamily.Visible = true;
                IList<CustomerFamily> alist = this._dao.SelectFamilyCustomerList(customer.REFERID);

                // For example, three members give "묶인가족\r\n3". A null or empty list leaves the
                // button visible with empty text.
                this.buttonOrderFamily.Text = alist != null && alist.Count > 0 ? string.Format("묶인가족\r\n{0}", alist.Count) : string.Empty;
            }
        }

        //고객 메모를 display
        private void UpdatenCustomerMemo(QUADARIO.CydeNia.App.Model.Customer customer) {
            // A null customer or a null memo clears the label.
            this.labelCustomerMemo.Text = customer?.CUSTOMER_MEMO ?? string.Empty;
        }
        
        /// <summary>
        /// Builds search patterns from the jibun and road addresses with all spaces removed. It
        /// reports true only when the lookup returns at least two customers, since the customer
        /// itself is counted among them.
        /// </summary>
        private bool HasSameAddress(QUADARIO.CydeNia.App.Model.Customer customer) {
            // String concatenation treats null parts as empty, so both joined addresses are
            // non-null strings.
            string destRadioAddress1 = customer.CUSTOMER_ADDRESS_1 + customer.CUSTOMER_ADDRESS_2;
            string destRoadAddr = customer.ROAD_NAME_ADDRESS_1 + customer.ROAD_NAME_ADDRESS_2;

            Hashtable param = new Hashtable();

            destRadioAddress1 = destRadioAddress1.Replace(" ", ""); //공백 모두 제거
            destRoadAddr = destRoadAddr.Replace(" ", ""); //공백 모두 제거

            if(!string.IsNullOrEmpty(destRadioAddress1)) {
                // A "%" is appended to the space-stripped text. For example, "Main St" joined with
                // " 12" becomes "MainSt12%".
                param.Add("SEARCHTEXT1", destRadioAddress1 + @"%");
            }

            if(!string.IsNullOrEmpty(destRoadAddr)) {
                param.Add("SEARCHTEXT2", destRoadAddr + @"%");
            }

            // When both addresses are empty, no search is made and the method returns false.
            if(param.Count < 1)
                return false;

            IList<CustomerFamily> alist = null;
            alist = this._dao.SelectFamilyCustomerListByAddress(param);

            if(alist != null && alist.Count > 1) //자기자신이 한명이상있어야함.
                return true;
            else
                return false;
        }
        
        //주문의 고객 정보를 추가 하거나 업데이트 한다.
        protected void SaveCustomerInfo() {

            #region 포장주문일때 SKIP
            // Takeout orders, marked by sub-type "T" together with package flag "P", never create
            // or update a customer record.
            if(this._order != null) {
                if(_order.ORDER_TYPE_SUB == "T"
                    && _order.ORDER_PACKAGE_FLAG == "P")
                    return;
            }
            #endregion

            bool isNew = false;

            // With no loaded customer, a record is built from the form and passed to the overload
            // with bAskOverwrite true, which may ask before overwriting a record with the same
            // number. _customer is set afterwards even if the user declines.
            if(null == this._customer) {

                #region 신규 인 경우
                QUADARIO.CydeNia.App.Model.Customer newCustomer = new QUADARIO.CydeNia.App.Model.Customer();

                // Each _inputFrm value falls back to an empty string, or "N" for the building
                // flag, when no input form exists.
                newCustomer.CUSTOMER_NAME = _inputFrm == null ? "" : _inputFrm.tbName;
                newCustomer.CUSTOMER_TEL_NUM = MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(this._cidPhoneNumber);
                newCustomer.ADDRESS_GUBUN = this._addressType;
                // For "D", the form's text boxes hold the jibun address and the road address comes
                // from _inputFrm. "R" swaps them: the text boxes become the road address and the
                // jibun parts come from _inputFrm.
                if("D" == this._addressType) {
                    // _zipcode wins when it is set; otherwise the input form's zip code is used
                    // with its dashes removed.
                    newCustomer.ZIPCODE = string.IsNullOrEmpty(_zipcode) ? (_inputFrm == null ? "" : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbZipcode)) : _zipcode;
                    newCustomer.CUSTOMER_ADDRESS_1 = this.tbAddress1.Text;
                    newCustomer.CUSTOMER_ADDRESS_2 = this.tbAddress2.Text;
                    newCustomer.NEW_ZIPCODE = _inputFrm == null ? string.Empty : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbNewZipcode);
                    newCustomer.ROAD_NAME_ADDRESS_1 = _inputFrm == null ? string.Empty : _inputFrm.tbRoadAddr1;
                    newCustomer.ROAD_NAME_ADDRESS_2 = _inputFrm == null ? string.Empty : _inputFrm.tbRoadAddr2;
                }
                else if("R" == this._addressType) {
                    newCustomer.ZIPCODE = _inputFrm == null ? string.Empty : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbZipcode);
                    newCustomer.CUSTOMER_ADDRESS_1 = _inputFrm == null ? string.Empty : _inputFrm.tbJibunAddr1;
                    newCustomer.CUSTOMER_ADDRESS_2 = _inputFrm == null ? string.Empty : _inputFrm.tbJibunAddr2;
                    newCustomer.NEW_ZIPCODE = _zipcode;
                    newCustomer.ROAD_NAME_ADDRESS_1 = this.tbAddress1.Text;
                    newCustomer.ROAD_NAME_ADDRESS_2 = this.tbAddress2.Text;
                }
                newCustomer.DISPLAY_ADDR = this.tbDispAddress1.Text;
                newCustomer.BLD_ADDR_FLAG = _inputFrm == null ? "N" : _inputFrm.isPickAptBlg;

                SaveCustomerInfo(newCustomer);
                this._customer = newCustomer;
                // Returning here skips the change checks and the point recalculation below.
                return;
                #endregion
            }
            else if(!string.IsNullOrEmpty(this._customer.CUSTOMER_TEL_NUM)) {
                //이름/ 주소가 변경된 경우에만 업데이트 한다.

                #region 이미 존재하는 고객인 경우
                if(this._customer.CUSTOMER_NAME != (_inputFrm == null ? "" : this._inputFrm.tbName))
                    isNew = true;

                // Any difference in name, dash-stripped number or the active address fields sets
                // isNew. Here isNew means "changed, so rewrite" and not a new record. A loaded
                // customer with an empty number skips all these checks.
                if(this._customer.CUSTOMER_TEL_NUM != MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(this._cidPhoneNumber))
                    isNew = true;

                // An empty first address box never counts as a change by itself. The second box is
                // always compared, so clearing it does count as a change.
                if("D" == this._addressType) {
                    if(!string.IsNullOrEmpty(this.tbAddress1.Text)) {
                        if(string.IsNullOrEmpty(this._customer.CUSTOMER_ADDRESS_1))
                            isNew = true;
                        else if(this._customer.CUSTOMER_ADDRESS_1 != this.tbAddress1.Text)
                            isNew = true;
                    }

                    if(this._customer.CUSTOMER_ADDRESS_2 != this.tbAddress2.Text)
                        isNew = true;
                }
                else if("R" == this._addressType) {
                    // The same rule applies to the road address fields when the address type is
                    // "R".
                    if(!string.IsNullOrEmpty(this.tbAddress1.Text)) {
                        if(string.IsNullOrEmpty(this._customer.ROAD_NAME_ADDRESS_1))
                            isNew = true;
                        else if(this._customer.ROAD_NAME_ADDRESS_1 != this.tbAddress1.Text)
                            isNew = true;
                    }

                    if(this._customer.ROAD_NAME_ADDRESS_2 != this.tbAddress2.Text)
                        isNew = true;
                }



                #endregion
            }

            // An order with source 101 never rewrites the customer, even when the fields differ.
            if(_orderFrom == 101) { //콜 수신건 저장 막음.
                isNew = false;
            }


            if(isNew) {
                // Rewrites every field from the form. Unlike the new-customer path, trailing
                // spaces are trimmed from the text boxes here.
                this._customer.CUSTOMER_NAME = _inputFrm == null ? "" : _inputFrm.tbName;
                this._customer.CUSTOMER_TEL_NUM = StringUtils.RemoveDash(this._cidPhoneNumber);
                this._customer.ADDRESS_GUBUN = this._addressType;
                if("D" == this._addressType) {
                    this._customer.ZIPCODE = string.IsNullOrEmpty(_zipcode) ? (_inputFrm == null ? string.Empty : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbZipcode)) : _zipcode;
                    this._customer.CUSTOMER_ADDRESS_1 = this.tbAddress1.Text.TrimEnd();
                    this._customer.CUSTOMER_ADDRESS_2 = this.tbAddress2.Text.TrimEnd();
                    this._customer.NEW_ZIPCODE = _inputFrm == null ? string.Empty : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbNewZipcode);
                    this._customer.ROAD_NAME_ADDRESS_1 = _inputFrm == null ? string.Empty : _inputFrm.tbRoadAddr1;
                    this._customer.ROAD_NAME_ADDRESS_2 = _inputFrm == null ? string.Empty : _inputFrm.tbRoadAddr2;
                }
                else if("R" == this._addressType) {
                    this._customer.ZIPCODE = _inputFrm == null ? string.Empty : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbZipcode);
                    this._customer.CUSTOMER_ADDRESS_1 = _inputFrm == null ? string.Empty : _inputFrm.tbJibunAddr1;
                    this._customer.CUSTOMER_ADDRESS_2 = _inputFrm == null ? string.Empty : _inputFrm.tbJibunAddr2;
                    // Unlike the new-customer "R" branch, NEW_ZIPCODE falls back to the input
                    // form's new zip code when _zipcode is empty.
                    this._customer.NEW_ZIPCODE = string.IsNullOrEmpty(_zipcode) ? (_inputFrm == null ? string.Empty : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbNewZipcode)) : _zipcode;
                    this._customer.ROAD_NAME_ADDRESS_1 = this.tbAddress1.Text.TrimEnd();
                    this._customer.ROAD_NAME_ADDRESS_2 = this.tbAddress2.Text.TrimEnd();
                }
                this._customer.BLD_ADDR_FLAG = _inputFrm == null ? "N" : this._inputFrm.isPickAptBlg;
                this._customer.DISPLAY_ADDR = this.tbDispAddress1.Text;

                // Passing false skips the duplicate prompt and goes straight to an update.
                SaveCustomerInfo(this._customer, false);
            }
            else { //정보 갱신 되지 않일경우 마이포인트만 갱신 
                // An unchanged customer only has points recalculated, and only when both reward
                // settings are on.
                if(Properties.Settings.Default.RD_USE_REWARD_SYSTEM && Properties.Settings.Default.RD_REWARD_TARGET_D) {
                    new QUADARIO.CydeNia.App.MypointMgr(_dao).RecalcMyPoint(_customer.CUSTOMER_TEL_NUM, false);
                }
            }
            
        }

        /// <summary>
        /// Writes a customer by insert or update. With bAskOverwrite, a phone-number search
        /// decides: no match inserts, and a match asks the user, where Yes updates and No returns
        /// without writing anything. Without bAskOverwrite, it always updates.
        /// </summary>
        private void SaveCustomerInfo(QUADARIO.CydeNia.App.Model.Customer pCustomer, bool bAskOverwrite = true) {
            bool bNewInsert = true;
            if(bAskOverwrite) {
                IList<QUADARIO.CydeNia.App.Model.Customer> lstCustomer = null;

                lstCustomer = _dao.SearchCustomer(pCustomer.CUSTOMER_TEL_NUM.TrimEnd(), SEARCH_TYPE.PHONE_NUM, true);

                if(lstCustomer != null && lstCustomer.Count > 0) {
                    if(MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "같은 전화 번호에 고객정보가 있습니다.\n덮어 쓸까요?") == DialogResult.Yes) { //수정
                        bNewInsert = false;
                    }
                    else {
                        return;
                    }
                }
            }
            else { //배달건은 덮어쓰기
                bNewInsert = false;
            }

            // CURRPOINT is replaced with the sum from SUM_RewardPoint for the number before the
            // write, so the stored balance is the one computed at save time.
            pCustomer.CURRPOINT = QUADARIO.CydeNia.App.MypointMgr.SUM_RewardPoint(_dao, pCustomer.CUSTOMER_TEL_NUM, false);   //배달DB의 전화번호 기준으로 마이포인트 조회

            Hashtable param = new Hashtable();

            param.Add("CUSTOMER_NAME", pCustomer.CUSTOMER_NAME);
            param.Add("CUSTOMER_TEL_NUM", pCustomer.CUSTOMER_TEL_NUM);
            param.Add("ZIPCODE", pCustomer.ZIPCODE);
            param.Add("CUSTOMER_ADDRESS_1", pCustomer.CUSTOMER_ADDRESS_1);
            param.Add("CUSTOMER_ADDRESS_2", pCustomer.CUSTOMER_ADDRESS_2);
            param.Add("NEW_ZIPCODE", pCustomer.NEW_ZIPCODE);
            param.Add("ROAD_NAME_ADDRESS_1", pCustomer.ROAD_NAME_ADDRESS_1);
            param.Add("ROAD_NAME_ADDRESS_2", pCustomer.ROAD_NAME_ADDRESS_2);
            param.Add("ADDRESS_GUBUN", pCustomer.ADDRESS_GUBUN);
            param.Add("BLD_ADDR_FLAG", pCustomer.BLD_ADDR_FLAG);
            param.Add("DISPLAY_ADDR", pCustomer.DISPLAY_ADDR);
            param.Add("CURRPOINT", pCustomer.CURRPOINT);

            // A new record goes through Order.InsertCustomer; every other path uses
            // Order.UpdateCustomer with the same parameter set.
            if(bNewInsert) {
                _dao.InsertData("Order.InsertCustomer", param);
            }
            else {
                _dao.UpdateData("Order.UpdateCustomer", param);
            }
        }

        //고객 메모 저장
        private void SaveCustomerMemo() {
            // Writes only when the label differs from the cached memo, with a null memo treated as
            // empty. A failed write shows a warning and keeps the old cached memo, so the next
            // call tries again.
            if(this._customer == null)
                return;

            string origentText = this._customer?.CUSTOMER_MEMO ?? string.Empty;
            string newText = this.labelCustomerMemo.Text;

            if(string.Compare(origentText, newText) == 0) {
                return;
            }

            if(!this._dao.updateCustomerMemo(this._customer.CUSTOMER_TEL_NUM, newText)) {
                ToastsManager.toastsWarning("고객메모를 저장할 수 없습니다.", 10000);
                return;
            }

            // Caching the saved text makes a repeat call with the same label return early.
            this._customer.CUSTOMER_MEMO = newText;
        }

        //기존 주문 편집 모드
        public void SetModifyOrder(QUADARIO.CydeNia.App.Model.Order order) {
            // Replacing an order in progress needs confirmation. Answering anything but Yes leaves
            // the form unchanged.
            if(this._order != null) {
                if(MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "현재 주문 중에 있다면 삭제되고 편집할 주문으로 대체 됩니다. \n계속하시겠습니까?") != DialogResult.Yes)
                    return;
            }

            this._order = order;
            // 새 주문으로 불러온 이력 주문은 받은 금액 없이 시작한다 (저장하면 새 주문번호의 미결제 주문)
            if(!this._isChangeOrder) {
                this._order.PAID = this._order.MPAIDCASH = this._order.MPAIDCARD = this._order.MPAIDPOINT = this._order.MPAIDFINTECH = this._order.MPAIDSIMPLE = 0;
            }
            // The source and sub-type are decoded from the loaded order, so SetPaymentMethodData
            // and the address rules in SaveOrderInfoDelivery follow the loaded order's origin.
            this._orderFrom = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(this._order.ORDER_FROM);
            _orderTypeSub = getORDER_TYPE_SUBToOrderType(_order.ORDER_TYPE_SUB);

            if(_inputFrm != null) {
                _inputFrm.tbOrderMemo = this._order.ORDER_MEMO;
            }

            // The payment buttons take the loaded order's type. That call also rebuilds the list
            // and refreshes the display before fillOrderList runs below.
            EOrderButtonType eOrderButtonType = GetButonTypeByOrder(this._order);

            //결제 버튼 갱신
            InvalidatePaidButton(eOrderButtonType);

            //수거 요청버튼
            this.buttonNeedRecoveryPlate.Selected = this._order.RECOVERY_STATUS == "N" ? false : true;

            // Only the first goods line is passed as the row to select. A null order or goods list
            // gives null.
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods = order?.OrderGoodsList?.FirstOrDefault();

            fillOrderList(orderGoods, null, false);
            updateOrderTotal(this._order);
        }

        private bool SaveOrderInfoDelivery() {
            // An order with no goods is rejected with an error box before any field is touched.
            if(this._order == null || (this._order?.OrderGoodsList?.Count ?? 0) < 1) {
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, "주문 정보가 없습니다. 주문 내역을 확인해 주세요.");
                return false;
            }

            // A missing number opens the phone search, and a false result aborts the save. The
            // memo label's earlier text is put back if it was non-empty.
            if(string.IsNullOrEmpty(this._cidPhoneNumber)) {
                ToastsManager.toastsError("주문 고객의 전화 번호가 없습니다.\n전화번호는 꼭 필요한 항목입니다.", 10000);
                string origen = labelCustomerMemo.Text;
                if(!this.searchNUpdatePhoneNum())
                    return false;
                // If the search still leaves no number, a fixed digit string is used so the save
                // can go on.
                if(string.IsNullOrEmpty(_cidPhoneNumber))
                    _cidPhoneNumber = string.Format("00000000");
                if(!string.IsNullOrEmpty(origen))
                    labelCustomerMemo.Text = origen;
            }

            // For prepaid orders without a company code, the user picks one. If none is picked,
            // the fixed code "PP999" is stored.
            if(this._order != null && this.buttonPaymentPrePaid.Selected) {
                if(string.IsNullOrEmpty(this._inputFrm.PREPAIDCMPCODE)) {
                    selectPrepaidCompany();
                    if(string.IsNullOrEmpty(this._inputFrm.PREPAIDCMPCODE))
                        this._inputFrm.PREPAIDCMPCODE = "PP999";
                }
            }

            // Any other payment type clears the code, so no prepaid company is saved with it.
            if(!this.buttonPaymentPrePaid.Selected)
                this._inputFrm.PREPAIDCMPCODE = string.Empty;


            // All three address boxes must be non-blank, except for takeout orders.
            if(string.IsNullOrEmpty(tbAddress1.Text.Trim()) || string.IsNullOrEmpty(tbAddress2.Text.Trim()) || string.IsNullOrEmpty(tbDispAddress1.Text.Trim())) {
                if(this._order.ORDER_TYPE_SUB == "T"
                && _order.ORDER_PACKAGE_FLAG == "P") {
                    //NULL Skip
                }
                else {
                    ToastsManager.toastsError("주문 고객의 주소 정보가 없습니다.\n배달할 주소 정보를 입력해 주세요", 10000);
                    return false;
                }
            }


            // Address conversion runs only when a network interface reports as available.
            // Otherwise the typed address is saved as it is.
            if(NetworkInterface.GetIsNetworkAvailable()) {
                //도로명이나 지번주소 변환
                getRoadAddr(true);
            }

            bool oldIsChangeOrder = this._isChangeOrder;

            #region 새로운 주문 시 
            // A new order gets a 21-character Nanoid UUID from the given alphabet and a "D" order
            // number. Every goods line and option is stamped with that number so the details match
            // the header.
            if(false == this._isChangeOrder) {
                //주문번호
                this._order.ORDER_UUID = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21);
                this._order.ORDER_NO = OrderUtils.generateOrderNo(this._dao, "D");
                this._order.OrderGoodsList?.ForEach(orderGoods => {
                    orderGoods.ORDER_NO = _order.ORDER_NO;
                    orderGoods.options?.ForEach(option => {
                        option.ORDER_NO = orderGoods.ORDER_NO;
                    });
                });
                //주문일시
                this._order.ORDER_DATE = DateTime.Now;

                //대기번호, 영업일자, 주문 상태는 새 주문의 것으로 (주문 이력에서 불러온 주문의 값을 쓰지 않는다)
                this._order.ORDER_WAITING_NO = this._order.SALES_DATE = this._order.ORDER_STATUS = null;
                // Status fields are cleared here and refilled later: ORDER_STATUS becomes "S"
                // below, because it is now empty.
                this._order.COOKING_STATUS = this._order.SERVING_STATUS = this._order.PAYMENT_STATUS = null;

                //영업일자
                if(string.IsNullOrEmpty(this._order.SALES_DATE)) {
                    // SALES_DATE was nulled just above, so a new order always takes the current
                    // GlobalValue.SalesDate.
                    this._order.SALES_DATE = GlobalValue.SalesDate;
                }

                //제품코드
                this._order.PRODUCT_CODE = GlobalValue.ProductCode;

                //DEVICE_ID
                this._order.DEVICE_ID = GlobalValue.DEVICE_ID;
            }
            #endregion

            #region 기본정보 갱신
            // These header fields are overwritten for both new and edited orders.
            this._order.ORDER_MEMO = this.textBoxOrderMemo.Text.Trim();
            this._order.CUSTOMER_TEL_NUM = StringUtils.RemoveDash(this._cidPhoneNumber);
            this._order.DISPLAY_ADDR = this.tbDispAddress1.Text;
            this._order.ADDRESS_GUBUN = this._addressType;
            // "R" is stored when the recovery button is selected; otherwise "N".
            this._order.RECOVERY_STATUS = this.buttonNeedRecoveryPlate.Selected == true ? "R" : "N";

            //수정주문이 아니거나 대행사 입력 주문이 아니면 주소 갱신. 
            if(this._isChangeOrder == false || this._orderFrom <= 100 || _orderFrom >= 900) {
                // Mirrors SaveCustomerInfo: for "D" the text boxes are the jibun address, and for
                // "R" they are the road address. An edited agency order (source 101 to 899) keeps
                // the address it was received with.
                if(this._addressType == "D") {
                    this._order.ZIPCODE = string.IsNullOrEmpty(_zipcode) ? (_inputFrm == null ? "" : MELTETIX.ModooPos.App.common.StringUtils.RemoveDash(_inputFrm.tbZipcode)) : _zipcode;
                    this._order.CUSTOMER_ADDRESS_1 = this.tbAddress1.Text;
                    this._order.CUSTOMER_ADDRESS_2 = this.tbAddress2.Text;
                    this._order.NEW_ZIPCODE = _inputFrm == null ? "" : _inputFrm.tbNewZipcode;
                    this._order.ROAD_NAME_ADDRESS_1 = _inputFrm == null ? "" : _inputFrm.tbRoadAddr1;
                    this._order.ROAD_NAME_ADDRESS_2 = _inputFrm == null ? "" : _inputFrm.tbRoadAddr2;
                }
                else if(this._addressType == "R") {
                    this._order.NEW_ZIPCODE = string.IsNullOrEmpty(_zipcode) ? (_inputFrm == null ? string.Empty : _inputFrm.tbNewZipcode) : _zipcode;
                    this._order.CUSTOMER_ADDRESS_1 = _inputFrm == null ? "" : (string.IsNullOrEmpty(_inputFrm.tbJibunAddr1) ? "" : _inputFrm.tbJibunAddr1);
                    this._order.CUSTOMER_ADDRESS_2 = _inputFrm == null ? "" : (string.IsNullOrEmpty(_inputFrm.tbJibunAddr2) ? "" : _inputFrm.tbJibunAddr2);
                    this._order.ZIPCODE = _inputFrm == null ? "" : _inputFrm.tbZipcode;
                    this._order.ROAD_NAME_ADDRESS_1 = this.tbAddress1.Text;
                    this._order.ROAD_NAME_ADDRESS_2 = this.tbAddress2.Text;
                }
            }

            #endregion

            //기존 주문 목록
            IList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> OrgOrderGoodsIndex = this._dao.V2SelectOrderGoods(this._order.ORDER_NO);

            #region 결제정보
            // An empty method aborts after the header fields above have already changed on _order.
            // Retrying a new order then generates a new order number.
            string paymethod = GetPaymentMethodByOrderBtn();
            if(string.IsNullOrEmpty(paymethod)) {
                ToastsManager.toastsInformation("결제 방법을 선택 해 주세요.", 5000);
                return false;
            }

            // Takeout ("T") is stored as an empty PAYMENT_METHOD. ORDER_PAY_TYPE follows from
            // whether the stored method counts as prepayment.
            this._order.PAYMENT_METHOD = paymethod == "T" ? string.Empty : paymethod;
            this._order.ORDER_PAY_TYPE = OrderUtils.isPaymentMethodPrepayment(this._order.PAYMENT_METHOD) ? "prepay" : "afterpay";
            // AMOUNT is the goods total. For example, a goods payment of 20000 with a 2000
            // discount and 1000 points used gives a PAYMENT of 17000.
            this._order.AMOUNT = (int)this.calculateTotalAmount(this._order.OrderGoodsList);
            // 결제 금액에서 주문 할인과 사용 포인트를 뺀다 (매장 주문 저장과 같이)
            this._order.PAYMENT = (int)calculateTotalPayment(this._order.OrderGoodsList) - this._order.DiscountTotalAmount - this._order.MPAIDPOINT;

            this._order.ORDER_TYPE = "D";
            // An edited order keeps its existing status; a new order, nulled above, gets "S".
            this._order.ORDER_STATUS = string.IsNullOrEmpty(this._order.ORDER_STATUS) ? "S" : this._order.ORDER_STATUS;
            this._order.PREPAIDCMPCODE = this._inputFrm.PREPAIDCMPCODE;
            this._order.TEXTING_PHONE = null;

            // Edits drop the stored coordinates and geocode row, so no old location stays attached
            // to an address that may have changed.
            if(_isChangeOrder) {
                _order.LATITUDE = null;
                _order.LONGITUDE = null;
                _dao.DeleteOrderGeocode(_order.ORDER_NO);
            }

            // SaveOrderInfor takes _order by ref, so every later step uses whatever instance it
            // leaves there.
            if(_dao.SaveOrderInfor(ref this._order, _isChangeOrder)) {
                if(this._order?.PAYMENT_METHOD == "M") {
                    // The split amounts of a multi-payment are written in a separate update after
                    // the header is saved.
                    _dao.UpdateOrderInfo_Delivery_MultiPayment(this._order.ORDER_NO, this._order.MPAIDCASH, this._order.MPAIDCARD, this._order.MPAIDFINTECH, this._order.MPAIDSIMPLE);
                }

                int orderGoodsCount = 0;
                // saveOrderDetail receives the goods list read before the header save and reports
                // how many lines it handled, which sendOrderPlace uses below.
                saveOrderDetail(OrgOrderGoodsIndex, out orderGoodsCount);

                //통화 이력 갱신
                if(false == this._isChangeOrder) {
                    // Only a new order links the caller-ID history to its new order number.
                    this.updateCIDHistory(this._order.CUSTOMER_TEL_NUM, this._order.ORDER_NO);
                }

                //사용한 포인트 저장
                if(_order.MPAIDPOINT > 0) {       //결제건이 있을경우에만
                    // With points used, only the point-use path runs; otherwise saveMyPoint
                    // records spending and earning.
                    this.useMyPoint(this._order);
                }
                else {
                    //사용이력은 저장하지 않고 소비/적립만 저장(PCI 연동 정산액을 위해 사용)
                    this.saveMyPoint(this._order, this._isChangeOrder);
                }

                //배달주문에서 고객의 주문이력 갱신
                this.UpdateOrderHistoryButton(this._order.CUSTOMER_TEL_NUM);

                // The edit flag and line count go to sendOrderPlace, and then the method reports
                // success.
                sendOrderPlace(this._isChangeOrder, orderGoodsCount, false, true);
                return true;
            }
            #endregion
            // A false result from SaveOrderInfor returns false here with no message, and no
            // details or points are saved.
            return false;
        }

    }
}
