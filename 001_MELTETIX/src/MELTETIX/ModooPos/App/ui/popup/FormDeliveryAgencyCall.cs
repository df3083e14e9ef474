/*
 * Runs the delivery-agency call popup for one order. The constructor loads the order, its stored
 * agency call record and its geocoded address, then derives the edit mode, the cooking time and a
 * cleaned order phone number. onLoad then sets up the controls, the sub-panel, the cooking-time
 * buttons, the menu list, the contents and the map, in that order. After that it runs a job under
 * a waiting dialog: a call-information refresh for a modified call that is still active, or a rate
 * check for a new call. Database helpers that may run on another thread marshal onto the UI thread
 * with Invoke. Cooking-time choice is shared through mCookingTime and the integer minutes stored
 * in each button's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using MELTETIX.Library.UIControls.control;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using TRControls;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 배달대행 등록/수정 폼 클래스.
    /// </summary>
	public partial class FormDeliveryAgencyCall : FormBase
	{ 
        /// <summary>
        /// Created at the start of the constructor, before getOrder, getOrderDeliveryCall and
        /// getGeocodeAddress run, because all three read it.
        /// </summary>
        DaoBaseCRM _dao = null;
        /// <summary>
        /// The full set of twelve cooking-time buttons in fixed order; index i is paired with the
        /// i-th entry of a minutes list when buttons are relabelled.
        /// </summary>
        List<ColorButton> _defaultistCookingTimeButtons = null;
        /// <summary>
        /// The buttons currently in use; updateCookingTimeButton picks the selected one from this
        /// list only.
        /// </summary>
        List<ColorButton> _cookingTimeButtons = null;
		/// <summary>
		/// Selected cooking minutes, matched against each button's integer Tag; the initial 20 is
		/// always overwritten in the constructor.
		/// </summary>
		int mCookingTime = 20;
        /// <summary>
        /// Set once in the constructor from the stored call record, and read throughout setup to
        /// pick between register and modify behaviour.
        /// </summary>
        public EditMode Mode { get; private set; }
        public bool RequestRefresh { get; private set; }
        /// <summary>
        /// Read by initializeControls through API_URL_MYBELL and ID, so the constructor needs a
        /// non-null agency for that setup to finish.
        /// </summary>
        public DeliveryCompany Agency { get; private set; }
        /// <summary>
        /// Allowed cooking minutes; the constructor replaces this list with the caller's list,
        /// which may be null.
        /// </summary>
        List<int> _cookingTimes = new List<int>() { 0, 5, 10, 20, 15, 25, 30, 40 };
        /// <summary>
        /// Lot-number and road-name addresses, each built in the constructor by joining address
        /// parts 1 and 2 with a space.
        /// </summary>
        string _landLotNamAddress = string.Empty;
        string _roladNameAddress = string.Empty;
        string _orderPhone = string.Empty;
        string _phone = string.Empty;
        string _memo = string.Empty;

        /// <summary>
        /// 주문의 주소정보.
        /// API로 부터 받은 주소 정보를 사용한다.
        /// </summary>
        private GeocodeAddress _geocodeAddress = null;
        /// <summary>
        /// 주문 정보.
        /// </summary>
        public Order Order { get; private set; }

        /// <summary>
        /// 배달대행 정보.
        /// </summary>
        public DeliveryAgencyCallV2 _deliveryAgencyCallV2 = null;

        /// <summary>
        /// 메뉴목록 한 페이지에 표시될 아이템 갯수.
        /// </summary>
        int _meulistPagePerItem = 4;
        /// <summary>
        /// 메뉴목록 컨트롤의 데이터 보유 리스트.
        /// </summary>
        List<MenuListViewData> _menuListVewDatas = null;
        /// <summary>
        /// 메뉴목록의 현재 페이지 (몇페이지째인지 의미함).
        /// </summary>
        int _menuListCurrentPage = -1;
        /// <summary>
        /// 메뉴목록의 페이지 전체 갯수.
        /// </summary>
        int _menuListMaxPage = -1;

        /// <summary>
        /// 메뉴목록 컨트롤의 패널 외곽선 그리기 위한 팬.
        /// </summary>
        Pen mMenuListViewOutlinePen = new Pen(Color.FromArgb(213, 219, 224), 1);

        /// <summary>
        /// 대행사의 배달료 조회 결과.
        /// 배달료 조회 성공한 경우 NULL이 아님.
        /// </summary>
        DeliveryAgencyRateCheckV2 _deliveryAgencyRateCheckV2 = null;

        /// <summary>
        /// 현재 표시되는 하위 화면 구분 값.
        /// </summary>
        public SubInfomation CurrentSubInfomation { get; private set; }
        /// <summary>
        /// Order Manager Form 호출 경로 콜 타입 (직접 전화) 을 통해서 배달원에 SMS 전송시에 True, 
        /// 그렇지 않으면 False 로 설정.
        /// </summary>
        public bool DeliveryManSMSCall { get; private set; }

		/// <summary>
		/// The order of steps matters: _dao must exist before the lookups, the call record must be
		/// loaded before getEditModeFromStatus reads it, and Order must be non-null because the
		/// following lines read its fields without a check.
		/// </summary>
		public FormDeliveryAgencyCall(string ORDER_NO, DeliveryCompany agency, List<int> listCookingTime)
		{
			InitializeComponent();
            _dao = new DaoBaseCRM();
            // getOrder swallows every exception and returns null, which would make the address
            // lines below throw out of the constructor.
            Order = getOrder(ORDER_NO);
            // Passing null for CALL_NO looks the call up by order number alone.
            _deliveryAgencyCallV2 = getOrderDeliveryCall(ORDER_NO,null);
            CurrentSubInfomation = Mode == EditMode.MODIFY ? SubInfomation.PROGRESS_STATUS : SubInfomation.MAP ;
            {
                // 도로명과 지번주소를 같이 넘김.
                _landLotNamAddress = Order.CUSTOMER_ADDRESS_1 + " " + Order.CUSTOMER_ADDRESS_2;
                // String concatenation treats a null part as empty, so parts "A" and null give "A
                // " with a trailing space.
                _roladNameAddress = Order.ROAD_NAME_ADDRESS_1 + " " + Order.ROAD_NAME_ADDRESS_2;
            }
            Agency = agency;
            // NEW when no call record exists or its STATUS is empty; otherwise MODIFY.
            Mode = getEditModeFromStatus();
            CurrentSubInfomation = Mode == EditMode.MODIFY ? SubInfomation.PROGRESS_STATUS : SubInfomation.MAP;
            // Uses the stored call's COOKING_TIME when it has a value; otherwise the configured
            // default from Settings.
            mCookingTime = _deliveryAgencyCallV2 != null && _deliveryAgencyCallV2.COOKING_TIME.HasValue ? _deliveryAgencyCallV2.COOKING_TIME.Value : Settings.DefaultDeliveryAgencyCookingTime;
			// A null list is allowed here; initializeControls then disables every cooking-time
			// button.
			_cookingTimes = listCookingTime;
            // Falls back to the customer phone when the order phone is empty, then strips dashes
            // and spaces, so "02-123 4567" becomes "021234567".
            _orderPhone = string.IsNullOrEmpty(Order.ORDER_TEL_NUM) ? Order.CUSTOMER_TEL_NUM : Order.ORDER_TEL_NUM;
            if(string.IsNullOrEmpty(_orderPhone) == false )
            {
                _orderPhone = _orderPhone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();
            }
            {
                // 주문의 위도/경도를 갱신해두도록 한다.
                _geocodeAddress = getGeocodeAddress(Order.ORDER_NO, Order.ORDER_UUID);
                if(_geocodeAddress == null)
                {
                    string reason = null;
                    // Resolves and saves the order's coordinates, filling _geocodeAddress and a
                    // reason through the out parameters; a negative result is shown as an error
                    // code.
                    int retError = MapUtils.updateOrderGeocode(Order, _dao, true, out _geocodeAddress, out reason);
                    if (retError < 0)
                    {
                        string message = string.Format("주문번호({0})의 주소 정보를 확인 할 수 없습니다.({1})", Order.ORDER_NO, retError);
					    ToastsManager.toastsError(message, 10000);
                    }
                    // Checked separately from the return code, so both toasts can appear; the
                    // reason text from the resolve call is added to this message.
                    if(Order.LATITUDE.HasValue == false || Order.LONGITUDE.HasValue == false)
                    {
                        string message = string.Format("주문번호({0})의 위도/경보 정보를 확인 할 수 없습니다.\r\n{1}", Order.ORDER_NO, reason);
					    ToastsManager.toastsError(message, 10000);
                    }
                }
            }
		}

        /// <summary>
        /// Any exception during setup or the jobs is logged and shown as a toast, so the form still
        /// opens with whatever was set up before the failure.
        /// </summary>
        public override void onLoad(object sender, EventArgs e)
        {
            base.onLoad(sender, e);
            try
            {
                // Must come before updateCookingTimeButton, because it builds the
                // _cookingTimeButtons list that the selection step walks.
                initializeControls();
                updateSubInformation();
                updateCookingTimeButton();
                initMenuList();
                updateContents();
                // Uses the address resolved in the constructor, which can still be null when
                // neither lookup nor resolve succeeded.
                browseMap(Order.ORDER_NO, _geocodeAddress);
                ActiveControl = buttonClose;
                object retMsg;
                if (Mode == EditMode.MODIFY)
                {
                    // 최신 서버의 상태 정보를 가져와서 DB에 반영하고 화면갱신하도록 한다.
                    DeliveryAgencyCall.Status deliveryAgencyStatus = _deliveryAgencyCallV2 == null ? DeliveryAgencyCall.Status.Unknown : DeliveryAgencyCall.getDeliveryAgencyCallStatus(_deliveryAgencyCallV2);
                    // Statuses from Unknown through Pickup still change on the server, so
                    // doGetCallInformation runs under a waiting dialog; Reserve, Complete and
                    // Cancel keep the stored state with no refresh.
                    switch(deliveryAgencyStatus)
                    {
                        case DeliveryAgencyCall.Status.Unknown:
                        case DeliveryAgencyCall.Status.Request:
                        case DeliveryAgencyCall.Status.Assign:
                        case DeliveryAgencyCall.Status.Pickup:
                            UiUtils.doWatingDialogJob(this, new FormWaitJob.callbackDoJob(doGetCallInformation), this, 0, "배달대행 호출 정보 업데이트 중 입니다.\r\n잠시만 기다려 주십시오.", out _, out retMsg);
                            break;
                        case DeliveryAgencyCall.Status.Reserve:
                        case DeliveryAgencyCall.Status.Complete:
                        case DeliveryAgencyCall.Status.Cancel:
                            break;
                    }
                }
                else if(Mode == EditMode.NEW)
                {
                    // A new call first runs doCheckRate under a waiting dialog; both of its
                    // outputs are discarded here.
                    UiUtils.doWatingDialogJob(this, new FormWaitJob.callbackDoJob(doCheckRate), this, 0, "배달료 조회 중 입니다.\r\n잠시만 기다려 주십시오.", out _, out retMsg);
                }
                else
                {
                    // Reached for any mode other than NEW or MODIFY: it reports that the call
                    // cannot be made and hides the call, cancel and re-call buttons.
                    ToastsManager.toastsError("배달대행을 호출 할 수 없습니다.", 10000);
                    setControlVisible(this.buttonDeliveryAgencyCall, false);
                    setControlVisible(this.buttonDeliveryAgencyCancel, false);
                    setControlVisible(this.buttonDeliveryAgencyReCall, false);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsError(ex.Message, 10000);
            }
        }

        #region USER METHODS
        /// <summary>
        /// 주문 정보를 얻는다.
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        private Order getOrder(string ORDER_NO)
        {
            try
            {
                Order order = _dao.SelectOrderByOrderID(ORDER_NO);
                // The details are filled into the same order object through the ref argument
                // before the goods list is read.
                OrderManager.GetOrderDetails(_dao, ref order);
                if(order.OrderGoodsList != null)
                {
                    bool calculate = OrderUtils.isNeedCalculate(order);
                    order.OrderGoodsList.ForEach(o => {
                        o.calculate(calculate);
                    });
                }
                return order;
            }
            catch (Exception /*ex*/)
            {

            }
            return null;
        }

        /// <summary>
        /// 주문의 주소정보를 얻는다.
        /// 실제 주소정보는 API로 부터 받은 정보가 TOrderAddress의 geocode_address 컬럼 정보에 등록돼어 있음.
        /// 해당 정보를 사용하지 못하고, 오래된 버전으로 작성된 정보가 TOrder의 geocodeAddressJson 컬럼에
        /// 등록되어 있는 경우를 위해서 선택 된 루틴으로, 별도 정보가 필요하면 추가해야 함.
        /// 당장은 있는 경우
        /// ORDER_NO
        /// lotNumAddress
        /// roadNameAddress
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        private MELTETIX.ModooPos.App.model.GeocodeAddress getGeocodeAddress(string ORDER_NO, string ORDER_UUID)
        {
            try
            {
                // 신규 테이블로부터 주문의 주소정보를 읽어서 가져온다.
                model.db.TOrderAddress orderAddress = _dao.getTOrderAddress(ORDER_NO, ORDER_UUID, null, null, null, null, null, null, null, null);
                // The null-conditional read means a missing address row counts the same as empty
                // JSON.
                GeocodeAddress geocodeAddress = string.IsNullOrEmpty(orderAddress?.geocode_address) ? null : JsonUtils.getJsonObject<GeocodeAddress>(orderAddress.geocode_address);
                if(geocodeAddress != null)
                {
                    return geocodeAddress;
                }

                // 기존 방식으로 얻어온다.
                return _dao.SelectOrderGeocodeAddress(ORDER_NO);
            }
            catch (Exception /*ex*/)
            {

            }
            // Reached only after an exception; a null result makes the constructor resolve the
            // address again.
            return null;
        }

        /// <summary>
        /// 주문 번호로 배달 정보를 얻는다.
        /// 지금은 주문 번호가 하나의 배달 정보를 가지게 돼어 있지만, 추후 개선 예정임.(기존 호환 유지를 위해서는 0, 1, 2반 만 사용하여 3부터 신규 지정해야 함(CALL_NO-Astric)).
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        private DeliveryAgencyCallV2 getOrderDeliveryCall(string ORDER_NO, string CALL_NO)
        {
            try
            {
                DeliveryAgencyCallV2 deliveryAgencyCall = _dao.SelectDeliveryAgencyCallByOrderNoV2(ORDER_NO,CALL_NO);
                return deliveryAgencyCall;
            }
            catch (Exception /*ex*/)
            {
            }
            return null;
        }

        #region 다른 스레드에서 호출 할 수 있도록, refreshOrderDeliveryCall 에 대해서 Invoke 로 실행되도록 한다.
        /// <summary>
        /// Callable from a worker thread: Invoke re-enters this method on the UI thread and waits
        /// for it, then unboxes the int result.
        /// </summary>
        private int refreshOrderDeliveryCall(string ORDER_NO)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new refreshOrderDeliveryCallDelegate(refreshOrderDeliveryCall), new object[] { ORDER_NO });
                }
                else
                {
                    // Replaces the shared call record, so callers must read _deliveryAgencyCallV2
                    // again after this returns 0.
                    _deliveryAgencyCallV2 = getOrderDeliveryCall(ORDER_NO,null);
                    return 0;
                }
            }
            catch (Exception /*ex*/)
            {
                // -99 marks an exception, as in the other marshalled helpers.
                return -99;
            }
        }
        #endregion

        #region 다른 스레드에서 호출 할 수 있도록, saveOrderDeliveryCall 에 대해서 Invoke 로 실행되도록 한다.
        /// <summary>
        /// Same Invoke pattern as refreshOrderDeliveryCall; returns the DAO result of
        /// SaveDeliveryAgencyCall, or -99 on any exception.
        /// </summary>
        private int saveOrderDeliveryCall(DeliveryAgencyCall deliveryAgencyCall)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new saveOrderDeliveryCallDelegate(saveOrderDeliveryCall), new object[] { deliveryAgencyCall });
                }
                else
                {
                    int retVal = _dao.SaveDeliveryAgencyCall(deliveryAgencyCall);
                    return retVal;
                }
            }
            catch (Exception /*ex*/)
            {
                return -99;
            }
        }
        /// <summary>
        /// 배달 대행 상태를 저장.
        /// </summary>
        /// <param name="deliveryAgencyCallV2"></param>
        /// <returns></returns>
        private int updateOrderDeliveryCall(DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            try
            {
                if (InvokeRequired)
                {
                    return (int)Invoke(new updateOrderDeliveryCallDelegate(updateOrderDeliveryCall), new object[] { deliveryAgencyCallV2 });
                }
                else
                {
                    int retVal = _dao.UpdateDeliveryAgencyCallValidValue(deliveryAgencyCallV2);
                    return retVal;
                }
            }
            catch (Exception /*ex*/)
            {
                return -99;
            }
        }
        #endregion

        /// <summary>
        /// PREPAIDCOMPANY 그룹 코드를 이용해 COMMONCODE 테이블에서
        /// 결제 대행 회사 명칭을 읽어온다.
        /// </summary>
        /// <param name="order">주문정보</param>
        /// <returns>선결제대행사명칭문자열(조회가 없으면 빈 문자열)</returns>
        private string getPrepaidCompany(Order order)
        {
            string str = string.Empty;
            try
            {
                if (_dao != null)
                {
                    IList<CommonCode> listCode = _dao.SelectCommonCodeByGroup("PREPAIDCOMPANY", "CODE", "");
                    if (listCode != null && listCode.Count > 0)
                    {
                        foreach (CommonCode code in listCode)
                        {
                            if (order.PREPAIDCMPCODE == code.CODE)
                            {
                                str = code.CODE_NAME;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception /*ex*/)
            {
            }
            // Still empty when _dao is null, the code list is empty, nothing matches or the query
            // throws.
            return str;
        }

        /// <summary>
        /// 결제 방법을 문자열로 변환하여 반환한다.
        /// 추가 정보 포함.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private string toStringPaymentMethod(Order order)
        {
            string str = "알 수 없음";
            try
            {
                // If conversion throws, the fallback text is returned with no suffix.
                str = StringUtil.convPayMethodStr(order.PAYMENT_METHOD);
                switch (order.PAYMENT_METHOD)
                {
                    case "C":
                    case "S":
                        {
                            if (!string.IsNullOrEmpty(order.ORDER_FROM))
                            {
                                // For codes C and S the order source is added in parentheses only
                                // when it is non-empty.
                                str += "(" + order.ORDER_FROM + ")";
                            }
                        }
                        break;
                    case "P":
                        {
                            // For code P the prepaid company name is added only when
                            // getPrepaidCompany finds one.
                            string prepaidCompany = getPrepaidCompany(order);
                            if (!string.IsNullOrEmpty(prepaidCompany))
                            {
                                str += "(" + prepaidCompany + ")";
                            }
                        }
                        break;
                    case "N":
                        {
                            // 외상 금액을 추가.
                            str += " | " + order.UNPAID.ToString("#,##0") + "원";
                        }
                        break;
                }
            }
            catch (Exception /*ex*/)
            {
            }
            return str;
        }

        /// <summary>
        /// 배달대행 호출 테이블에 저장된 상태로 반환한다.
        /// </summary>
        private EditMode getEditModeFromStatus()
        {
            if (_deliveryAgencyCallV2 == null)
            {
                return EditMode.NEW;
            }
            if (string.IsNullOrEmpty(_deliveryAgencyCallV2.STATUS))
            {
                return EditMode.NEW;
            }
            return EditMode.MODIFY;
        }
        #endregion

        #region UPDATE USER INTERFACE
        /// <summary>
        /// Any exception stops the remaining setup without a message, because the outer catch is
        /// empty.
        /// </summary>
        private void initializeControls()
        {
            try
            {
                this.Text = labelTitle.Text = "배달대행 " + (Mode == EditMode.NEW ? "등록" : "수정");

                TRNinePatchImage bgImageNormal = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/cooktime_n.9.png"));
                TRNinePatchImage bgImageOver = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/cooktime_f.9.png"));
                TRNinePatchImage bgImageMarkedOver = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/cooktime_s.9.png"));
                {
                    Color cookingColor = System.Drawing.Color.FromArgb(81, 119, 145);
                    // Both lists start as the same twelve buttons; later relabelling only replaces
                    // _cookingTimeButtons.
                    _defaultistCookingTimeButtons = new List<ColorButton>() { buttonCookingTimeImmediately, buttonCookingTimeMin5, buttonCookingTimeMin10, buttonCookingTimeMin15, buttonCookingTimeMin20, buttonCookingTimeMin25, buttonCookingTimeMin30, buttonCookingTimeMin35, buttonCookingTimeMin40, buttonCookingTimeMin45, buttonCookingTimeMin50, buttonCookingTimeMin60 };
                    _cookingTimeButtons = new List<ColorButton>() { buttonCookingTimeImmediately, buttonCookingTimeMin5, buttonCookingTimeMin10, buttonCookingTimeMin15, buttonCookingTimeMin20, buttonCookingTimeMin25, buttonCookingTimeMin30, buttonCookingTimeMin35, buttonCookingTimeMin40, buttonCookingTimeMin45, buttonCookingTimeMin50, buttonCookingTimeMin60 };
                    foreach (ColorButton cookingButton in _cookingTimeButtons)
                    {
                        if (cookingButton != null)
                        {
                            try
                            {
                                // Enables a button only when its Tag minutes appear in
                                // _cookingTimes; a null list disables all, and a non-int Tag
                                // throws a cast error that is caught per button, leaving that
                                // button unchanged.
                                cookingButton.Enabled = (_cookingTimes != null) && (_cookingTimes.Exists(t => t == (int)cookingButton.Tag));
                            }
                            catch (Exception /*ex*/)
                            {
                            }
                        }
                    }

                    // 버튼 변경으로 인한 관련 버튼 수정 
                    buttonDeliveryAgencyCallModify.Visible = Mode == EditMode.MODIFY;
                    // The call and re-call buttons are hidden, while re-call and cancel are moved
                    // to the call button's spot so they all share one slot; cancel shows only when
                    // modifying.
                    buttonDeliveryAgencyCall.Visible = false;
                    buttonDeliveryAgencyReCall.Location = buttonDeliveryAgencyCall.Location;
                    buttonDeliveryAgencyReCall.Visible = false;
                    buttonDeliveryAgencyCancel.Location = buttonDeliveryAgencyCall.Location;
                    buttonDeliveryAgencyCancel.Visible = Mode == EditMode.MODIFY;

                    buttonCloseTop.setImage(Images.Top_close20_N, Images.Top_close20_H);

                    {
                        // In a detail-view ListView the small image height sets the row height, so
                        // a 1x25 image list gives 25-pixel rows.
                        ImageList imgList = new ImageList();
                        imgList.ImageSize = new Size(1, 25);
                        listViewOrderMenu.SmallImageList = imgList;

                        // The map is shown only when the embedded browser's major version is above
                        // 10; otherwise a notice label is shown, and on an OS major version below
                        // 6 its text is replaced.
                        webBrowserMap.Visible = webBrowserMap.Version.Major > 10;
                        labelMapIENotSupport.Visible = !webBrowserMap.Visible;
                        if (labelMapIENotSupport.Visible && Environment.OSVersion.Version.Major < 6)
                        {
                            labelMapIENotSupport.Text = "네이버 지도는 Windows 7부터 지원됩니다.\r\nWindows 7 이상 설치 후 사용하십시오.";
                        }
                        if (Mode == EditMode.MODIFY)
                        {
                            // When modifying a call for an agency whose URL or ID contains this
                            // marker, the memo is locked and only the button matching the current
                            // cooking time stays enabled, so the time cannot be changed.
                            if (Agency.API_URL_MYBELL.Contains("vroong") || Agency.ID.Contains("vroong"))
                            {
                                textBoxDeliveryCallMemo.Enabled = false;
                                buttonMemoClear.Visible = false;
                                foreach (ColorButton cookingButton in _cookingTimeButtons)
                                {
                                    if (cookingButton != null)
                                    {
                                        try
                                        {
                                            bool bFind = mCookingTime == (int)cookingButton.Tag;
                                            cookingButton.Enabled = bFind;
                                        }
                                        catch (Exception /*ex*/)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        // For agencies matching this second marker, the 45, 50 and 60 minute
                        // buttons are hidden in either mode.
                        if (Agency.API_URL_MYBELL.Contains("iudream") || Agency.ID.Contains("iudream"))
                        {
                            buttonCookingTimeMin45.Visible = false;
                            buttonCookingTimeMin50.Visible = false;
                            buttonCookingTimeMin60.Visible = false;
                        }
                    }
                }
            }
            catch (Exception /*ex*/)
            {
            }
        }

        /// <summary>
        /// 버튼과 하위항목 Visibility 설정.(진행상황, 지도).
        /// </summary>
        private void updateSubInformation()
        {
            if (CurrentSubInfomation == SubInfomation.PROGRESS_STATUS)
            {
                buttonProgressStatus.Selected = true;
                buttonProgressStatus.ForeColor = Color.White;
                buttonMap.Selected = false;
                buttonMap.ForeColor = Color.FromArgb(119, 134, 155);
                panelProgressStatus.Visible = true;
                panelMap.Visible = false;
            }
            else if (CurrentSubInfomation == SubInfomation.MAP)
            {
                buttonProgressStatus.Selected = false;
                buttonProgressStatus.ForeColor = Color.FromArgb(119, 134, 155);
                buttonMap.Selected = true;
                buttonMap.ForeColor = Color.White;
                panelProgressStatus.Visible = false;
                panelMap.Visible = true;

            }
		}

		/// <summary>
		/// Pairs button i with the i-th of twelve fixed values, so index 0 gets 0 and shows the
		/// immediate label and index 1 gets 5; every button is made visible, and mCookingTime is
		/// left unchanged.
		/// </summary>
		private void setDefaultCookingTimeButton()
		{
            try
            {
                labelCookingTimeTitle.Text = "조리시간";
                _cookingTimes = new List<int>() { 0, 5, 10, 20, 15, 25, 30, 40, 45, 50, 55, 60 };
                _cookingTimeButtons = new List<ColorButton>();
                for (int i = 0; i < _defaultistCookingTimeButtons.Count; i++)
                {
                    ColorButton cookingButton = _defaultistCookingTimeButtons.ElementAt(i);
                    if (cookingButton != null)
                    {
                        if ((_cookingTimes != null) && (i < _cookingTimes.Count))
                        {
                            int cookingTime = _cookingTimes.ElementAt(i);
                            cookingButton.Visible = true;
                            cookingButton.Text = cookingTime <= 0 ? "즉시" : cookingTime.ToString();
                            // Negative minutes are stored as 0, so they match the immediate button
                            // when compared with mCookingTime.
                            cookingButton.Tag = (cookingTime <= 0 ? 0 : cookingTime);
                            _cookingTimeButtons.Add(cookingButton);
                        }
                        else
                        {
                            cookingButton.Visible = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
                ToastsManager.toastsError("조리시간 정보를 초기화 할 수 없습니다.\r\n" + ex.ToString(), 10000);
            }
		}

        /// <summary>
        /// A null or empty list falls back to the defaults; otherwise buttons are relabelled by
        /// position, buttons past the list length are hidden, and entries past the twelfth are
        /// ignored.
        /// </summary>
        private void initializeCookingTimeButton(List<int> listCookingTime)
		{
            try
            {
                if(listCookingTime == null || listCookingTime.Count < 1)
                {
                    setDefaultCookingTimeButton();
                    return;
                }
                List<ColorButton> cookingTimeButtons = new List<ColorButton>();
                for(int i=0; i<_defaultistCookingTimeButtons.Count; i++)
                {
                    ColorButton cookingButton = _defaultistCookingTimeButtons.ElementAt(i);
                    if(cookingButton != null)
                    {
                        if((listCookingTime != null) && (i < listCookingTime.Count))
                        {
                            int cookingTime = listCookingTime.ElementAt(i);
                            cookingButton.Visible = true;
                            cookingButton.Text = cookingTime <= 0 ? "즉시" : cookingTime.ToString();
                            cookingButton.Tag = (cookingTime <= 0 ? 0 : cookingTime);
                            cookingTimeButtons.Add(cookingButton);
                        }
                        else
                        {
                            cookingButton.Visible = false;
                        }
                    }
                }
                labelCookingTimeTitle.Text = "조리시간\r\n(대행사)";
                _cookingTimeButtons = cookingTimeButtons;
                _cookingTimes = listCookingTime;
                // Falls back to the first listed time when the current one is absent: with list
                // {10, 20, 30} and mCookingTime 25, FirstOrDefault gives 0, which differs from 25,
                // so 10 is chosen.
                if (_cookingTimes != null && _cookingTimes.Count > 0)
                {
                    // When mCookingTime is 0 and 0 is absent, FirstOrDefault also gives 0, so the
                    // value is kept.
                    int find = _cookingTimes.Where(i => i == mCookingTime).FirstOrDefault();
                    if (find != mCookingTime)
                    {
                        mCookingTime = _cookingTimes.First();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                ToastsManager.toastsError("조리시간 정보를 설정 할 수 없습니다.\r\n" + ex.ToString(), 10000);
            }
		}

        /// <summary>
        /// 조리시간 버튼에 대한 상태 갱신.
        /// </summary>
        private void updateCookingTimeButton()
        {
            try
            {
                foreach (ColorButton cookingButton in _cookingTimeButtons)
                {
                    if (cookingButton != null)
                    {
                        bool bFind = mCookingTime == (int)cookingButton.Tag;
                        cookingButton.Selected = bFind;
                    }
                }
            }
            catch (Exception /*ex*/)
            {
            }
        }
#endregion

        #region CONTROLS
        /// <summary>
        /// Fields for the designer-built controls, assigned by InitializeComponent, which the
        /// constructor calls first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Panel panelMain;
        private ColorButton buttonDeliveryAgencyCallModify;
        private ColorButton buttonMemoClear;
        private System.Windows.Forms.TextBox textBoxDeliveryCallMemo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxDeliveryCallPhone;
        private System.Windows.Forms.Label label13;
        private ColorButton buttonCookingTimeMin40;
        private ColorButton buttonCookingTimeMin35;
        private ColorButton buttonCookingTimeMin30;
        private ColorButton buttonCookingTimeMin25;
        private ColorButton buttonCookingTimeMin20;
        private ColorButton buttonCookingTimeMin15;
        private ColorButton buttonCookingTimeMin10;
        private ColorButton buttonCookingTimeMin5;
        private ColorButton buttonCookingTimeImmediately;
        private System.Windows.Forms.Label labelCookingTimeTitle;
        private System.Windows.Forms.Label labelDeliveryCharge;
        private System.Windows.Forms.Label label10;
        private ColorButton buttonOrderListDown;
        private ColorButton buttonOrderListUp;
        private ListViewWithoutScrollBar listViewOrderMenu;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelPaymentMethod;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelPhoneOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine09;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine08;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine07;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine06;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine05;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine04;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine03;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine02;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine01;
        private System.Windows.Forms.PictureBox pictureBoxVerticalLine02;
        private System.Windows.Forms.PictureBox pictureBoxVerticalLine03;
        private System.Windows.Forms.PictureBox pictureBoxVerticalLine01;
        private ColorButton buttonMap;
        private ColorButton buttonProgressStatus;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDeliveryChargeUnit;
        private System.Windows.Forms.PictureBox pictureBoxOrderMenuHorizontalLine01;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private ColorButton buttonDeliveryAgencyCall;
        private ColorButton buttonClose;
        private ColorButton buttonDeliveryAgencyCancel;
        private System.Windows.Forms.PictureBox pictureBoxVerticalLine04;
        private System.Windows.Forms.Panel panelProgressStatus;
        private System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.Label labelMapIENotSupport;
        private System.Windows.Forms.WebBrowser webBrowserMap;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine10;
        private System.Windows.Forms.Label labelDeliveryCallStatusCancel;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.PictureBox pictureBoxProgressStatus05;
        private System.Windows.Forms.Label labelDeliveryCallStatusComplete;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox pictureBoxProgressStatus04;
        private System.Windows.Forms.Label labelDeliveryCallStatusPickup;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.PictureBox pictureBoxProgressStatus03;
        private System.Windows.Forms.Label labelDeliveryCallStatusAssign;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.PictureBox pictureBoxProgressStatus02;
        private System.Windows.Forms.Label labelDeliveryCallStatusRegister;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBoxProgressStatus01;
        private System.Windows.Forms.Label labelDeliveryManPhone;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelDeliveryManName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelDeliveryChargeUnit2;
        private System.Windows.Forms.Label labelDeliveryCharge2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelDeliveryCallNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelOrderNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine19;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine18;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine17;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine16;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine15;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine14;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine13;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine12;
        private System.Windows.Forms.PictureBox pictureBoxHorizontalLine11;
        private System.Windows.Forms.Panel panelCookingTime;
        private System.Windows.Forms.PictureBox pictureBoxVerticalLine05;
        private System.Windows.Forms.Panel panelBackground;
        /// <summary>
        /// The 45, 50 and 60 minute buttons are the last three entries in both twelve-button lists
        /// and the ones hidden for one agency in initializeControls.
        /// </summary>
        private ColorButton buttonCookingTimeMin60;
        private ColorButton buttonCookingTimeMin50;
        private ColorButton buttonCookingTimeMin45;
        private System.Windows.Forms.Panel panelDeliveryRriderStatus;
        private System.Windows.Forms.Label labelDeliveryRriderStatus;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private ColorButton buttonDeliveryAgencyReCall;
        private ColorButton buttonAddressChange;
        private ImageButton buttonCloseTop;
        private ColorButton buttonShowBrowser;
        #endregion
	}
}
