using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

#if !WindowsCE
using MELTETIX.Library.UIControls.form;
using MELTETIX.Library.UIControls.control;
#endif

using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.OrderApp.General;

using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.popup.payment;

using System.ServiceProcess;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System.Drawing.Imaging;

#pragma warning disable IDE1006
#pragma warning disable IDE0090
#pragma warning disable IDE0028
#pragma warning disable IDE0018
#pragma warning disable IDE0017
#pragma warning disable IDE0019
#pragma warning disable IDE0029
#pragma warning disable IDE0030
#pragma warning disable IDE0060

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KTOpenApi.KtCallManagerEvent, lgu.LgUCallManagerEvent
	{
        #region #.Field

        private void onOrderAppNewOrder(MELTETIX.ModooPos.App.appOrder.general.model.Order appOrder)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new onOrderAppNewOrderDelegate(this.onOrderAppNewOrder), new object[] { appOrder });
                return;
            }
            try
            {
                Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper data;
                if (appOrder.customer != null) data = appOrder.customer;
                else data = appOrder.store;
                if (data != null)
                {
                    sound.SoundManager.playSoundOrder(appOrder
                        , ModooPos.App.Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND
                        , ModooPos.App.Properties.Settings.Default.DELIVERY_APP_WMPO_NOTIFICATION_SOUND_LOOP);
                    int orderFrom = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(appOrder.name);
                    int estimatedTime = 60;
                    if (appOrder.timeout > 0)
                    {
                        FormAppOrderConfirm form = new FormAppOrderConfirm(appOrder);
                        DialogResult dret = form.ShowDialog(this);
                        if (dret != DialogResult.OK)
                        {
                            MELTETIX.ModooPos.App.appOrder.model.ApiResult result = MELTETIX.ModooPos.App.appOrder.AppOrderAPI.order_cancel( 
                                data.appOrderCompany, GlobalValue.LoginID, data.appOrderCompany, data.orderStoreId
                                , null, data.orderNumber, form.Reason, null);
                            if (result.result < 0)
                            {
                                ToastsManager.toastsError(string.Format("{0} 주문 거부 처리를 할 수 없습니다.({1})\r\n{2} - {3}", appOrder.name, data.orderNumber, result.result, result.message), 10 * 1000);
                            }
                            else
                            {
                                ToastsManager.toastsInformation(string.Format("{0} 주문({1}) 거부 처리 되었습니다.", appOrder.name, data.orderNumber), 5 * 1000);
                            }

                            return;
                        }
                        estimatedTime = form.EstimatedTime;
                    }
                    MELTETIX.ModooPos.App.appOrder.model.ApiResult orderConfirm = MELTETIX.ModooPos.App.appOrder.AppOrderAPI.order_confirm( data.appOrderCompany, GlobalValue.LoginID, data.appOrderCompany, data.orderStoreId
                        , data.orderNumber, estimatedTime);
                    if (orderConfirm.result < 0)
                    {
                        ToastsManager.toastsError(string.Format("주문 접수 처리를 할 수 없습니다.({0})\r\n{1} - {2}", data.orderNumber, orderConfirm.result, orderConfirm.message), 10 * 1000);
                        return;
                    }

                    GeneralOrderManager orderManager = new GeneralOrderManager(appOrder.name, appOrder.GOODS_GUBUN_CODE_L);

                    DateTime orderDate = DateTime.UtcNow.AddHours(9);
                    MELTETIX.ModooPos.App.common.AddressUtils.AddressPart landLotBasedAddress = MELTETIX.ModooPos.App.common.AddressUtils.splitAddressLandLotBased(data.landLotBasedAddress, false);
                    MELTETIX.ModooPos.App.common.AddressUtils.AddressPart roadNameAddress = MELTETIX.ModooPos.App.common.AddressUtils.splitAddressRoadName(data.roadNameAddress, false);
                    string orderUuid = Nanoid.Nanoid.Generate(alphabet: "_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", size: 21);
                    string orderNo = MELTETIX.ModooPos.App.common.OrderUtils.generateOrderNo(_dao, "D");
                    string orderType = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE(data.orderType);
                    string orderTypeSub = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(data.orderTypeSub);
                    string paymentMethod = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getPAYMENT_METHOD(data);
                    string prepaidCmpCode = string.Compare(paymentMethod, "P", true) == 0 ? appOrder.PREPAIDCMPCODE : string.Empty;
                    string customerTelNum = data.phone.Replace("-", string.Empty);
                    string customerAddress1 = landLotBasedAddress == null ? string.Empty : landLotBasedAddress.main + " " + landLotBasedAddress.middle;
                    string customerAddress2 = landLotBasedAddress == null ? data.landLotBasedAddress : landLotBasedAddress.sub;
                    string roadNameAddress1 = roadNameAddress == null ? string.Empty : roadNameAddress.main + " " + roadNameAddress.middle;
                    string roadNameAddress2 = roadNameAddress == null ? data.roadNameAddress : roadNameAddress.sub;
                    string addressGubun = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getADDRESS_GUBUN(data);
                    string displayAddr = string.Compare(addressGubun, "R", true) == 0 && roadNameAddress != null ? roadNameAddress.middle : landLotBasedAddress == null ? string.Empty : landLotBasedAddress.middle;
                    string recoveryStatus = Settings.Data.operation_management.use_retrieve_bowl && Settings.Data.operation_management.use_retrieve_bowl_always ? "R" : "N";
                    Customer customer = orderManager.findMybellCustomer(data);
                    if (customer == null)
                    {
                        customer = new Customer() {
                            CUSTOMER_TEL_NUM = data.phone.Replace("-", string.Empty).Trim(),
                            CUSTOMER_NAME = string.Empty,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = customerAddress1,
                            CUSTOMER_ADDRESS_2 = customerAddress2,
                            DISPLAY_ADDR = displayAddr,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = roadNameAddress1,
                            ROAD_NAME_ADDRESS_2 = roadNameAddress2,
                            ADDRESS_GUBUN = addressGubun,
                            CURRPOINT = 0
                        };
                    }
                    int upsertCustomer = orderManager.saveMybellCustomer(customer, data.landLotBasedAddress, data.roadNameAddress);

                    bool isPaymentMethodPrepayment = OrderUtils.isPaymentMethodPrepayment(paymentMethod);
                    Order order = new Order()
                    {
                        ORDER_UUID = orderUuid
                        ,
                        ORDER_NO = orderNo
                        ,
                        ORDER_NO_SUB = data.orderNumber
                        ,
                        ORDER_NO_SUB2 = data.orderTogoNumber
                        ,
                        CUSTOMER_TEL_NUM = customer.CUSTOMER_TEL_NUM
                        ,
                        ZIPCODE = string.Empty
                        ,
                        CUSTOMER_ADDRESS_1 = customerAddress1
                        ,
                        CUSTOMER_ADDRESS_2 = customerAddress2
                        ,
                        NEW_ZIPCODE = string.Empty
                        ,
                        ROAD_NAME_ADDRESS_1 = roadNameAddress1
                        ,
                        ROAD_NAME_ADDRESS_2 = roadNameAddress2
                        ,
                        ADDRESS_GUBUN = addressGubun
                        ,
                        DISPLAY_ADDR = displayAddr
                        ,
                        PAYMENT_METHOD = paymentMethod
                        ,
                        ORDER_TYPE = orderType
                        ,
                        ORDER_TYPE_SUB = orderTypeSub
                        ,
                        ORDER_PACKAGE_FLAG = ""
                        ,
                        ORDERED_STORE = data.orderStoreId
                        ,
                        ORDERED_STORE_NAME = data.orderStore
                        ,
                        AMOUNT = data.amount
                        , 
                        PAYMENT = data.amount
                        , DISCOUNT = 0
                        , DISCOUNT_TYPE = string.Empty
                        , DISCOUNT_AMOUNT = 0
                        , ORDER_DATE = DateTime.Now
                        , ORDER_MEMO = data.request
                        , ORDER_STATUS = "S"
                        , PREPAIDCMPCODE = prepaidCmpCode
                        , MPAIDPOINT = 0
                        , RECOVERY_STATUS = recoveryStatus
                        , CUSTOMER_NAME = string.Empty
                        , OrderGoodsList = orderManager.getMybellV2OrderGoods(orderNo, data, orderTypeSub)
                        , ORDER_FROM = appOrder.name
                        , ORDER_TEL_NUM = customerTelNum
                        , LAND_LOT_BASED_ADDRESS = data.landLotBasedAddress
                        , ROAD_NAME_ADDRESS = data.roadNameAddress
                        , PRODUCT_CODE = GlobalValue.ProductCode
                        , DEVICE_ID = GlobalValue.DEVICE_ID
                        , COOKING_STATUS = "inProcess"
                        , SERVING_STATUS = "inBefore"
                        , PAYMENT_STATUS = isPaymentMethodPrepayment ? "inComplete" : "inBefore"
                        , ORDER_PAY_TYPE = isPaymentMethodPrepayment ? "prepay" : "afterpay"
                        , BASE_DELIVERY_FEE = null
                        , EXTRA_DELIVERY_FEE = null
                    };

                    if (order.OrderGoodsList == null || order.OrderGoodsList.Count < 1)
                    {
                        ToastsManager.toastsError(string.Format("{0} 주문 상품을 확인 할 수 없습니다.", appOrder.name), 10 * 1000);
                    }
                    if (_dao.SaveOrderInfor(ref order, false))
                    {
                        if (order.OrderGoodsList != null)
                        foreach (QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods in order.OrderGoodsList)
                        {
                            if (orderGoods != null)
                            {
                                orderGoods.ORDER_NO = order.ORDER_NO;
                                int iret = _dao.V2SaveOrderGoods(orderGoods);
                                if (iret < 0)
                                {
                                    ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, iret), 10 * 1000);
                                }
                            }
                        }
                        if (order.OrderGoodsList != null)
                        foreach (QUADARIO.CydeNia.App.V2.Model.V2OrderGoods orderGoods in order.OrderGoodsList)
                        {
                            if (order != null)
                            {
                                int iret = _dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                                if (iret < 0)
                                {
                                    ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", orderGoods.DISPLAY_ORDER, orderGoods.NAME, iret), 10 * 1000);
                                }
                            }
                        }
                    }
                    else
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Error(this, "앱주문 정보를 저장 할 수 없습니다.\r\n" + appOrder.name + "의 주문을 확인 하십시오.");
                        return;
                    }
                    if (_subMain != null)
                    {
                        _subMain.ISM_Show_OrderDelivery();
                    }
                    windowBringToTop();
                    int r = orderManager.insertDeliveryAppHistory( orderNo, customer.CUSTOMER_TEL_NUM, appOrder);
                    if (r < 0)
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Error(this, "앱주문을 정상적으로 처리 할 수 없습니다.\r\n" + appOrder.name + "의 주문을 확인 하십시오.");
                    }
                    else
                    {
                        if (PrinterMgr.Print_Check_PayMethod(order))
                        {
                            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO);
                        } 
                        if (GlobalValue.IsOrderPosMode)
                        {
                            OrderUtils.sendPlaceOrder(order.ORDER_NO, order.ORDER_UUID, 1);
                        }
                        else
                        {
                            OrderUtils.sendPlacedOrder(order.ORDER_NO);
                        }
                        if (Settings.UseShowOrderReceive)
                        {
                            FormOrderAppInfomation orderInfomation = new FormOrderAppInfomation(appOrder, order.ORDER_NO, Settings.DefaultDeliveryAgencyUsePreviewFee);
                            orderInfomation.ShowDialog(this);
                        }
                    }
                }

                return;
            }
            catch(Exception e)
            {
                Log.Error(e);
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, "앱주문을 정상적으로 처리 할 수 없습니다.\r\n" + appOrder.name + "의 주문을 확인 하십시오.");
                return;
            }
            finally
            {
                sound.SoundManager.stopSound();
            }
        }
		private void onOrderAppCancelOrder(appOrder.model.RequestBase request)
		{
            if (this.InvokeRequired)
            {
                this.Invoke(new onOrderAppCancelOrderDelegate(this.onOrderAppCancelOrder), new object[] { request });
                return;
            }
			try
			{
                if (string.Compare(request.myBellId, GlobalValue.LoginID) != 0) return;
                AppOrderCompany c = appOrder.AppOrderCommon.getAppOrderCompany(request.appOrderCompany);
                if (c == null)
                {
                    ToastsManager.toastsError("주문 취소 알림이 수신 되었으나 주문처를 확인 할 수 없습니다.(" + request.appOrderCompany + ")", 10 * 1000);
                    return;
                }
                if (string.Compare(c.ID, request.appOrderCompany) != 0)
                {
                    string message = string.Format("주문 취소 알림이 수신 되었으나 처리할 수 없는 주문처 입니다. {0} - {1}", c.ID, request.appOrderStore);
                    ToastsManager.toastsError(message, 10 * 1000);
                    return;
                }
                Order order = _dao.SelectOrderByAppOrderInfo(request.appOrderStore, request.appOrderId);
                if (order == null)
                {
                    string message = string.Format("주문 취소 알림이 수신 되었으나 주문정보를 확인 할 수 없습니다. {0} - {1} - {2}", c.NAME, request.appOrderStore, request.appOrderId);
                    ToastsManager.toastsError(message, 10 * 1000);
                    return;
                }
             
                sound.SoundManager.playSoundOrderCanceled(true, true);
                DeliveryAppHistory dah = QUADARIO.CydeNia.App.OrderApp.General.GeneralOrderManager.findDeliveryAppHistoryByOrderNumber(_dao, c.ORDER_FROM, request.appOrderId, order.ORDER_NO);
                string msg = string.Format("{0}에서 주문번호 {1}의 취소 알림이 수신 되었습니다.\r\n{2} - {3}", c.NAME, order.ORDER_NO, request.appOrderStore, request.appOrderId);
                DialogResult dret = App.common.MessageBox.Inform(this, msg);
                sound.SoundManager.stopSound();
                int result = orderCancel( order.ORDER_NO, false, false);
                if (result < 0)
                {
                    string message = string.Format("{0}에서 주문 접수된 주문번호 {1}를 취소 할 수 없습니다.", c.NAME, order.ORDER_NO);
                    ToastsManager.toastsError(message, 10 * 1000);
                }
                else
                {
                    string message = string.Format("{0}에서 주문 접수된 주문번호 {1}를 취소 되었습니다.", c.NAME, order.ORDER_NO);
                    ToastsManager.toastsInformation(message, 5 * 1000);
                }
                _subMain.ISM_Show_All(false);
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                sound.SoundManager.stopSound();
            }
		}
		#endregion
		#region #.Event Process
		private void pictureBoxLogo_Click(object sender, EventArgs e)
		{
			try
			{
                if (MELTETIX.ModooPos.App.Program.gPosManager != null)
				{
					windowMinimize();
				} else if (mPnlMain.Visible)
				{
					showDashboard();
				} else
				{
					if (mpActiveChildFrm != null)
					{
						IMainFormChildFrm childFrm = mpActiveChildFrm as IMainFormChildFrm;
						if (childFrm != null)
						{							
                            childFrm.onClickHome();
						}
					}
					if (!GlobalValue.IsSalesOpened)
					{
						showDashboard();
					}
				}
			}
			catch (Exception) { }
		}
        private void pictureBoxHome_Click(object sender, EventArgs e)
        {
            try
            {
                if (MELTETIX.ModooPos.App.Program.gPosManager != null && !mPnlMain.Visible)
                {
                    if (mpActiveChildFrm != null)
                    {
                        IMainFormChildFrm childFrm = mpActiveChildFrm as IMainFormChildFrm;
                        if (childFrm != null)
                        {
                            childFrm.onClickHome();
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        private void updateLogoImage(MELTETIX.Library.UIControls.control.NinePatchImageButtonWithImage button, Image imageLogo)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new updateLogoImageDelegate(this.updateLogoImage), new object[] { button, imageLogo });
                    return;
                }
                float pixel = (float)imageLogo.Width / (float)button.Width;
                int width = (int)(imageLogo.Width / (float)pixel + 0.5);
                int height = (int)(( (float)width / (float)imageLogo.Width ) * imageLogo.Height + 0.5);
                if (height > (float)button.Height)
                {
                    pixel = (float)imageLogo.Height / (float)button.Height;
                    height = (int)(imageLogo.Height / (float)pixel + 0.5);
                    width = (int)(((float)height / (float)imageLogo.Height) * imageLogo.Width + 0.5);
                }
                
                int x = 0;
                int y = (int)( (float)((button.Height - height) / 2) + 0.5);
                button.ImageButton = imageLogo;
                button.ImageButtonBounds = new Rectangle(x, y, width, height);
                button.Invalidate();
            }
            catch (Exception) { }
        }
        #endregion
        #region #.Function Process
        private void initToolTip()
        {
            try
            {
                ToolTip tip = new ToolTip();
                tip.AutoPopDelay = 5000;
                tip.InitialDelay = 1000;
                tip.ReshowDelay = 500;
                tip.ShowAlways = true;
                tip.IsBalloon = true;
                tip.SetToolTip(this.m_pboxDeliveryAppIcon, "앱 주문 이력");
                tip.SetToolTip(this.m_pboxPhoneIcon, "전화 주문 이력");
                tip.SetToolTip(this.pictureBoxOrderServer, "로컬서버 연결");
            }
            catch (Exception) { }
        }        
        public int orderModify(string orderNo)
        {
            try
            {
                Order order = this._dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }
                if (OrderUtils.isMateConnectOrder(order))
                {
                    ToastsManager.toastsInformation("MATE CONNECT 주문은 수정 할 수 없습니다.", 5000);
                    return 1;
                }
                if (OrderUtils.isBmagentOrder(order))
                {
                    OrderUtils.showOrderDetial(order, this, null);
                    return 10;
                }
                if (OrderUtils.isDeliveryOrder(order))
                {
                    return this.orderModifyDelivery(order);
                }
                else if (OrderUtils.isShopOrder(order))
                {
                    return this.orderModifyShop(order);
                }
                
                return -1;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }
        public int orderModifyDelivery(Order order)
        {
            try
            {
                if (order == null)
                {
                    ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }

                if (!string.IsNullOrEmpty(order.SORDER_DATE))
                {
                    order.ORDER_DATE = DateTime.Parse(order.SORDER_DATE);
                }
                if (!string.IsNullOrEmpty(order.SDELIVERY_START))
                {
                    order.DELIVERY_START = DateTime.Parse(order.SDELIVERY_START);
                }
                if (!string.IsNullOrEmpty(order.SDELIVERY_END))
                {
                    order.DELIVERY_END = DateTime.Parse(order.SDELIVERY_END);
                }
                if (string.IsNullOrEmpty(order.ORDER_STATUS)
                    || string.Compare(order.ORDER_STATUS, "S", true) == 0
                    || string.Compare(order.ORDER_STATUS, "D", true) == 0)
                {
                    List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> orderGoods = _dao.V2SelectOrderGoods(order);
                    if(orderGoods != null && orderGoods.Count > 0)
                    {
                        order.OrderGoodsList = orderGoods;
                    }

                    FormOrder f = new FormOrder(null, FormOrder.ReceiptOfOrderType.DELIVERY, GlobalValue.OrderDisplayMenus?.OrderDisplayCategoryList, order) {

                        CID = order.CUSTOMER_TEL_NUM,
                        FormBorderStyle = FormBorderStyle.FixedDialog,
                        Text = string.Empty,
                        MaximizeBox = false,
                        MinimizeBox = false,
                        RequireAskPrint = true,
                        StartPosition = FormStartPosition.CenterParent
                    };
                    f.ShowDialog(this);
                    return 0;
                }

                ToastsManager.toastsWarning("'배달대기' 혹은 '배달중'인 주문만 주문 수정이 가능합니다.", 10 * 1000);
                return -2;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }
        public int orderModifyShop(Order order)
        {
            try
            {
                if (order == null)
                {
                    ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }
                if (string.IsNullOrEmpty(order.ORDER_STATUS)
                    || string.Compare(order.ORDER_STATUS, "S", true) == 0
                    || string.Compare(order.ORDER_STATUS, "D", true) == 0)
                {
                    List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoods> orderGoods = _dao.V2SelectOrderGoods(order);
                    if (orderGoods != null && orderGoods.Count > 0)
                    {
                        order.OrderGoodsList = orderGoods;
                    }

                    bool isTogoOrder = OrderUtils.isTogoOrder(order);
                    TTable table = isTogoOrder || string.IsNullOrEmpty(order.CUSTOMER_TEL_NUM) ? null : TableUtils.getShopTable(this._dao, order.CUSTOMER_TEL_NUM);

                    if (!isTogoOrder)
                    {
                        LockTable lockTable = LockTableManage.getLockTable(table.floor_id, table.table_id);
                        if (lockTable != null)
                        {
                            ToastsManager.toastsInformation(string.Format("이미 잠겨진 테이블입니다.\r\n{0}-{1}", lockTable.from_product_code, lockTable.from_device_id), 5 * 1000);
                            return -10;
                        }
                    }
                    FormOrder f = new FormOrder(null, FormOrder.ReceiptOfOrderType.SHOP, GlobalValue.OrderDisplayMenus?.OrderDisplayCategoryList, order) {

                        FormBorderStyle = FormBorderStyle.FixedDialog,
                        Text = string.Empty,
                        Title = order.CUSTOMER_TEL_NUM,
                        MaximizeBox = false,
                        MinimizeBox = false,
                        StartPosition = FormStartPosition.CenterParent
                    };
                    f.ShowDialog(this);
                    return 0;
                }

                ToastsManager.toastsWarning("'주문 중' 주문만 수정이 가능합니다.", 10 * 1000);
                return -2;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }
        
        public int orderCancel(string orderNo,bool callAppOrderCancel,bool showMessage)
        {
            try
            {
                Order order = _dao.SelectOrderByOrderID(orderNo);
                if (order == null)
                {
                    ToastsManager.toastsError("주문 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }
                if (OrderUtils.isTestOrder(order))
                {
                    if (App.common.MessageBox.AskYesNo(this, "테스트 주문입니다.\r\n주문을 취소하겠습니까?") == DialogResult.Yes
                        && OrderUtils.cancelTestOrder(_dao, order) >= 0)
                    {
                        ToastsManager.toastsInformation("테스트 주문이 취소 되었습니다.", 5000);
                        return 0;
                    }
                    return -3;
                }
                if (OrderUtils.isOrderTabOrder(order))
                {
                    if (OrderUtils.cancelOrderTabOrder(this, _dao, order) == 0)
                    {
                        order = OrderUtils.getOrder(_dao, order.ORDER_NO);
                        if (OrderUtils.isCanceledOrder(order))
                        {
                            return 0;
                        }
                    }
                    return -4;
                }
                DeliveryAgencyCall call = _dao.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);
                if(call != null && OrderUtils.isMateConnectDeliveryCall(call) && OrderUtils.isDeliveringOrder(order.ORDER_STATUS))
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Inform(this, "MATE CONNECT 배달요청된 주문은 취소 할 수 없습니다.");
                    return 10;
                }
                if (OrderUtils.isMateConnectOrder(order))
                {
                    if (System.Windows.Forms.DialogResult.Yes != MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(this, "[온라인 배달/포장 주문 반품 불가]\r\n온라인 채널에서 전달된 매출로 POS에서 반품 불가.\r\n취소문의는 배달채널사로 문의해 주세요.\r\n\r\n강제로 임의 반품 진행 하시겠습니까?"))
                    {
                        return 20; 
                    }
                }
                if (OrderUtils.isBmagentOrder(order))
                {
                    OrderUtils.showOrderDetial(order, this, null);
                    return 10;
                }
                if (!string.IsNullOrEmpty(order.SORDER_DATE))
                {
                    order.ORDER_DATE = DateTime.Parse(order.SORDER_DATE);
                }
                if (!string.IsNullOrEmpty(order.SDELIVERY_START))
                {
                    order.DELIVERY_START = DateTime.Parse(order.SDELIVERY_START);
                }
                if (!string.IsNullOrEmpty(order.SDELIVERY_END))
                {
                    order.DELIVERY_END = DateTime.Parse(order.SDELIVERY_END);
                }
                if (string.Compare(order.ORDER_STATUS, "C", true) == 0)
                {
                    ToastsManager.toastsWarning("이미 취소된 주문입니다.", 10000);
                    return 2;
                }

                if (showMessage)
                {
                    if (order.ORDER_STATUS == "F" && order.ORDER_TYPE_SUB == "T" && order.ORDER_PACKAGE_FLAG == "P")
                    { 
                        App.common.MessageBox.Inform(this, "배달 포장 결제 완료 된 주문입니다. 먼저 결제를 취소 하세요.");
                        return 20;
                    }
                    string message = orderNo + " 주문을 취소하시겠습니까?";
                    if (string.Compare(order.ORDER_STATUS, "F", true) == 0)
                    {
                        message = orderNo + "는 배달 완료 처리 된 주문입니다.\r\n이 주문을 취소 하시겠습니까?";
                    }
                    if (App.common.MessageBox.AskYesNo(this, message) != DialogResult.Yes)
                    {
                        return 10;
                    }

                    if (Settings.Data.operation_management.use_order_cancel_reason)
                    {
                        using (FormOrderReason f = new FormOrderReason("주문 취소 사유",forceInput:true))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                return 10;
                            }
                            bool result = _dao.InsertOrderReason(order.ORDER_NO, "C", f.Writer, f.Reason);
                            if (!result)
                            {
                                ToastsManager.toastsError("주문 취소 사유를 저장할 수 없습니다.", 10000);
                                return -20;
                            }
                        }
                    }
                }

                if (callAppOrderCancel)
                {
                    int cancelOrderAppResult = MELTETIX.ModooPos.App.order.OrderManager.cancelOrderAppOrder(_dao, order, this, -1, true);
                    if (cancelOrderAppResult < 0)
                    {
                        return -2;
                    }
                }
               
                int iret = MELTETIX.ModooPos.App.order.OrderManager.CancelOrder(_dao, order, true);
                if (iret < 0)
                {
                    ToastsManager.toastsWarning(string.Format("{0} : 주문을 취소할 수 없습니다.(-10)",orderNo), 10 * 1000);
                    return -10;
                }
                if(iret > 0)
                {
                    return 100;
                }
                else
                {
                    ToastsManager.toastsInformation(string.Format("{0} : 주문을 취소되었습니다.", orderNo), 5 * 1000);
                    if (MELTETIX.ModooPos.App.Program.gPosManager != null)
                    {
                        MELTETIX.ModooPos.App.Program.gPosManager.sendSalesInformation(order, 0);
                    }
                    if (string.Compare(order.SALES_DATE, GlobalValue.SalesDate) != 0)
                    {
                        string reSalesCloseMessage;
                        int iret2 = App.common.SalesUtils.doReSalesClose(this, _dao, order.SALES_DATE, true, "S", out reSalesCloseMessage);
                        if (iret2 < 0)
                        {
                            ToastsManager.toastsError("재정산을 할 수 없습니다.\r\n" + reSalesCloseMessage, 10 * 1000);
                        }
                        else
                        {
                            ToastsManager.toastsInformation(string.Format("{0} 재정산 완료 하였습니다.",App.common.StringUtils.getDisplayYYYYMMDD(order.SALES_DATE)), 5 * 1000);
                        }
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.ToString(), 10000);
                return -99;
            }
        }
        private int doChangePaymnetType(Order order)
        {
            int iret = QUADARIO.CydeNia.App.Payment.CPaymentMgr.ChangeDeliveryPaymentType(this._dao, order);
            return iret;
        }
        private int doDeliveryOrderEnd(Order order, bool bForce)
        {
            int iret = QUADARIO.CydeNia.App.Payment.CPaymentMgr.DoDeliveryEnd(ref order, this._dao, this, bForce);
            return iret;
        }
        #endregion
    }
}
