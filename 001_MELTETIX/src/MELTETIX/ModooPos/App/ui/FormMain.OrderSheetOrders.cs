/*
 * Turns order sheets that delivery apps print to serial ports into saved delivery orders on the
 * main form. initOrderSheetProcessReceiver opens one serial print parser per enabled app, and each
 * parser reports every page to ReceivedPageOrderSheetProcessEventHandler. That handler can reprint
 * the raw page on a serial printer, then passes it to receiveOrderSheet, which collects multi-page
 * sheets in _orderSheetLastOrders. A 3-second WinForms timer flushes sheets that expire before all
 * their pages arrive. Complete or expired sheets go to receiveOrderSheetOrder, which has the text
 * analysed online, checks for duplicates, saves the customer, order, goods and history through
 * _dao, then prints, notifies other terminals and calls a delivery agency. The entry points Invoke
 * onto the form's thread, and the timer ticks there too, so the shared list and timer are touched
 * from that one thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using System.Net.Sockets;
using System.Runtime.Remoting;
using Microsoft.Win32;
using TRControls;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.sales.detail;
using MELTETIX.ModooPos.App.ui.order;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;
using QUADARIO.CydeNia.App.V2.Model;
using System.Collections;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Model;
using System.Numerics;
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.events;
using System.Management;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System.Web;
using System.Diagnostics.CodeAnalysis;

namespace MELTETIX.ModooPos.App.ui {
    public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, System.Windows.Forms.IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent {

        /// <summary>
        /// Closes any open parsers, then opens a parser on PortIn for every enabled app that has
        /// both ports set. Returns the number of parsers kept, -10 in the unpaid version, or -99 on
        /// an exception. Example: with three enabled apps, where one has an empty PortOut and one
        /// parser's open returns -2, the result is 1.
        /// </summary>
        public int initOrderSheetProcessReceiver()
        {
            try
            {
                // Closing first empties the list, so the count returned at the end covers only
                // parsers opened in this call, and calling init twice does not open a port twice.
                closeOrderSheetProcessReceiver();

                // The unpaid version opens no ports and returns -10, so no order sheets are
                // received.
                if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
                {
                    MELTETIX.ModooPos.App.common.Settings.Data.OrderApp.APPS.ForEach(o =>
                    {
                        if (o.Use)
                        {
                            // Both ports must be non-empty, although only PortIn is given to the
                            // parser. The baud rate is fixed at 9600.
                            if (!string.IsNullOrEmpty(o.PortIn) && !string.IsNullOrEmpty(o.PortOut))
                            {
                                var parser = createOrderSheetSerialPrintParser(o.ID, o.Name, o.PortIn, 9600, 
                                    new QUADARIO.CydeNia.App.OrderSheetProcess.SerialPrintParserOrderSheet.ReceivedOrderSheetEventHandler(ReceivedPageOrderSheetProcessEventHandler));

                                // A negative result from open means the port failed. Only parsers
                                // whose open returns zero or more join the list that
                                // closeOrderSheetProcessReceiver walks and that the return count
                                // measures.
                                int reval = parser.open();
                                if (reval >= 0)
                                {
                                    this._listOSPSerialPrintParser.Add(parser);
                                }
                                else
                                {
                                    Log.Error(string.Format("{0}, {1}, port open error {2}", o.ID, o.Name, reval));
                                }
                            }
                            else
                            {
                                // The log writes a marker text in place of whichever port is
                                // empty, so the log line shows which setting is missing.
                                Log.Error(string.Format("{0}, {1}, {2}, {3}", o.ID, o.Name
                                    , string.IsNullOrEmpty(o.PortIn) ? "portIn empty" : o.PortIn
                                    , string.IsNullOrEmpty(o.PortOut) ? "protOut empty" : o.PortOut));
                            }
                        }
                    });

                    return this._listOSPSerialPrintParser.Count;
                }

                return -10;
            }
            catch (Exception)
            {
                // On an exception, parsers already added stay in the list, and the next close or
                // init releases them.
                return -99;
            }
        }

        /// <summary>
        /// Closes and disposes each parser in the list, then empties it. Returns 0 when the list
        /// exists, 1 when the field is null, or -99 if close or Dispose throws. The list is cleared
        /// only after every parser has been handled.
        /// </summary>
        public int closeOrderSheetProcessReceiver()
        {
            try
            {
                if (this._listOSPSerialPrintParser != null)
                {
                    this._listOSPSerialPrintParser.ForEach(o =>
                    {
                        if (o != null)
                        {
                            o.close();
                            o.Dispose();

                            o = null;
                        }
                    });

                    // Emptying the list lets the next init start fresh, so a parser is never
                    // closed twice.
                    this._listOSPSerialPrintParser.Clear();
                    return 0;
                }

                return 1;
            }
            catch (Exception)
            {
                return -99;
            }
        }
        //--
        /// <summary>
        /// Runs on the UI thread. A call from another thread is marshalled through Invoke and then
        /// returns, so every later step (dialogs, toasts, DAO writes) runs on the form's thread.
        /// </summary>
        private void receiveOrderSheetOrder(QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder orderSheetOrder)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveOrderSheetOrderDelegate(receiveOrderSheetOrder), new object[] { orderSheetOrder });
                return;
            }

            try
            {
                // Sheets whose analysis reports a parse_rate below this threshold are not turned
                // into orders. Only a full 100 passes.
                int parseOKRate = 100; // 파싱결과 100%

                // The sheet ID has to resolve to both a platform company and an app link in
                // settings. Without either one, the sheet is logged and dropped.
                var backgroundInfoOfOrderPaper = QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.getServiceCompany(orderSheetOrder.ID);
                var orderAppLink = MELTETIX.ModooPos.App.common.Settings.findOrderAppLinked(orderSheetOrder.ID);
                if (backgroundInfoOfOrderPaper == null || orderAppLink == null)
                {
                    Log.Error(string.Format("Order Sheet Process envent can not find OrderCompany {0}, {1}", orderSheetOrder.ID, orderSheetOrder.Name));
                    return;
                }

                // A disabled app link skips all processing silently, with no toast.
                if (orderAppLink.Use)
                {// 주문서를 처리
                    var receivedContents = orderSheetOrder.getText();
                    // The text of all collected pages is joined with "\n". A null text list sends
                    // an empty string to the API.
                    var receivedContentData = receivedContents == null ? string.Empty : string.Join("\n", receivedContents.ToArray());
                    receivedContentData = receivedContentData.Replace("\0", string.Empty); // C# 문자열에서 Null 문자 허용되지 않음
                    // The online analysis gets the text along with the login ID, the app ID and
                    // the store name, and returns the parsed order sheet in response.
                    var resApi = QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi.OSPApi.orderSheetProcess(receivedContentData, MELTETIX.ModooPos.App.common.GlobalValue.LoginID, orderSheetOrder.ID, MELTETIX.ModooPos.App.common.GlobalValue.ProfileData.store_name);
                    // Every failure path below follows the same pattern. The raw pages and text
                    // are sent to the collect endpoint, a collect failure is only logged, a
                    // 10-second warning toast is shown, and the method returns without saving
                    // anything.
                    if (!QUADARIO.CydeNia.App.Utils.ApiUtils.isSuccess(resApi))
                    {
                        var resApiCollect = QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi.OSPApi.orderSheetCollect(orderSheetOrder.getReceivedPage()
                                , receivedContentData, MELTETIX.ModooPos.App.common.GlobalValue.LoginID, orderSheetOrder.ID, MELTETIX.ModooPos.App.common.GlobalValue.ProfileData.store_name);
                        if (!QUADARIO.CydeNia.App.Utils.ApiUtils.isSuccess(resApiCollect))
                        {
                            Log.Error(string.Format("앱주문 분석 : {0}", QUADARIO.CydeNia.App.Utils.ApiUtils.getResultMessage(resApiCollect)));
                        }
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(string.Format("앱주문 분석 : {0}", QUADARIO.CydeNia.App.Utils.ApiUtils.getResultMessage(resApi)), 10000);
                        return;
                    }

                    // A successful call can still carry no sheet. This is treated like a failed
                    // analysis.
                    var orderSheet = resApi.response;
                    if (orderSheet == null) {
                        var resApiCollect = QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi.OSPApi.orderSheetCollect(orderSheetOrder.getReceivedPage()
                                , receivedContentData, MELTETIX.ModooPos.App.common.GlobalValue.LoginID, orderSheetOrder.ID, MELTETIX.ModooPos.App.common.GlobalValue.ProfileData.store_name);
                        if (!QUADARIO.CydeNia.App.Utils.ApiUtils.isSuccess(resApiCollect))
                        {
                            Log.Error(string.Format("앱주문 분석 : {0}", QUADARIO.CydeNia.App.Utils.ApiUtils.getResultMessage(resApiCollect)));
                        }
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("앱주문 분석 : 주문서를 확인 할 수 없습니다.", 10000);
                        return;
                    }

                    // A test print from the app confirms the link works. It shows a toast, prints
                    // a confirmation slip and returns without creating an order.
                    if (orderSheet.test_print) {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(string.Format("{0} 테스트 인쇄 확인 하였습니다.\r\n{0} 연동이 정상적으로 연결 되었습니다.",
                                orderSheet.name), 5000);
                        Program.testPrint("모두의포스",
                               new List<string> { string.Format("{0} 테스트 인쇄 확인 하였습니다.", orderSheet.name), string.Format("{0} 연동이 정상적으로 연결 되었습니다.", orderSheet.name) });
                        return;
                    }

                    // Example: parse_rate 85 is below 100, so the sheet is collected and the
                    // warning toast ends with "85". Only a rate of 100 or more continues.
                    if (orderSheet.parse_rate < parseOKRate) {
                        var resApiCollect = QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi.OSPApi.orderSheetCollect(orderSheetOrder.getReceivedPage()
                                , receivedContentData, MELTETIX.ModooPos.App.common.GlobalValue.LoginID, orderSheetOrder.ID, MELTETIX.ModooPos.App.common.GlobalValue.ProfileData.store_name);
                        if (!QUADARIO.CydeNia.App.Utils.ApiUtils.isSuccess(resApiCollect))
                        {
                            Log.Error(string.Format("앱주문 분석 : {0}", QUADARIO.CydeNia.App.Utils.ApiUtils.getResultMessage(resApiCollect)));
                        }
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(string.Format("주문서 일부 항목이 확인되지 않습니다.{0}", orderSheet.parse_rate), 10000);
                        return;
                    }
                    
                    // Converts the analysed sheet into a delivery app order, using the company
                    // info and the raw pages.
                    var deliveryAppOrder = 
                        QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrderManager.convertDeliveryAppOrder(backgroundInfoOfOrderPaper.Company 
                            , orderSheet
                            , orderSheetOrder.getReceivedPage());
                    // Uses the customer paper, falls back to the store paper, and gives null when
                    // the conversion returned null. The casts to object make both null tests plain
                    // reference comparisons.
                    var orderSheetPaper = (object)deliveryAppOrder == null ? default(MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper)
                            : deliveryAppOrder.customer == null ? deliveryAppOrder.store : deliveryAppOrder.customer;
                    if ((object)orderSheetPaper == null) {
                        var resApiCollect = QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi.OSPApi.orderSheetCollect(orderSheetOrder.getReceivedPage()
                                , receivedContentData, MELTETIX.ModooPos.App.common.GlobalValue.LoginID, orderSheetOrder.ID, MELTETIX.ModooPos.App.common.GlobalValue.ProfileData.store_name);
                        if (!QUADARIO.CydeNia.App.Utils.ApiUtils.isSuccess(resApiCollect))
                        {
                            Log.Error(string.Format("앱주문 분석 : {0}", QUADARIO.CydeNia.App.Utils.ApiUtils.getResultMessage(resApiCollect)));
                        }
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("주문서를 변환할 수 없습니다.", 10000);
                        return;
                    }

                    #region 
                    // The manager is bound to this company and is used for the history lookup, the
                    // customer lookup and save, building the goods, and inserting the history.
                    var manager = new QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrderManager(backgroundInfoOfOrderPaper.Company);
                    var timeNow = DateTime.UtcNow.AddHours(9);
                    // A history match means this app order was seen before. If an order with the
                    // same app order number is still being processed, the method stops with an
                    // info toast. Otherwise it asks whether to register the order again.
                    var historyFinded = manager.findDeliveryAppHistoryByOrderPaper(orderSheetPaper);
                    if (historyFinded != null) {
                        // Only the app order number is given as a filter. The other two arguments
                        // are null.
                        IList<QUADARIO.CydeNia.App.Model.Order> orderInList = _dao.SelectOrderListInProcessingAppOrder(orderSheetPaper.orderNumber, null, null);
                        if (orderInList != null && orderInList.Count > 0) {
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("이미 등록된 주문입니다.\r\n주문번호 : " + historyFinded.ORDER_NO_MYBELL, 5000);
                            return;
                        }

                        // Button2, which is No, is the default, so pressing Enter does not
                        // register a duplicate.
                        System.Windows.Forms.DialogResult diagRes = MELTETIX.ModooPos.App.common.MessageBox.Show(this,
                            string.Format("이미 등록된 \"{0}\" 주문입니다.\r\n주문번호 : {1}\r\n\r\n새로운 주문으로 다시 등록 하시겠습니까?", orderSheetOrder.Name, historyFinded.ORDER_NO_MYBELL),
                            this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        if (diagRes != System.Windows.Forms.DialogResult.Yes) {
                            return;
                        }
                    }

                    // Both addresses are split into main, middle and sub parts. Either result may
                    // be null, and the lines below handle that case.
                    var landLotBasedInfo = MELTETIX.ModooPos.App.common.AddressUtils.splitAddressLandLotBased(orderSheetPaper.landLotBasedAddress, false);
                    var roadNameInfo = MELTETIX.ModooPos.App.common.AddressUtils.splitAddressRoadName(orderSheetPaper.roadNameAddress, false);

                    // A 21-character Nanoid becomes ORDER_UUID. The printer and the notify calls
                    // later identify the order by it together with ORDER_NO.
                    var orderUUID = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21);
                    //2019.05.13 동일시간 주문에 의해 같은 주문번호가 생성됨
                    var orderNo = MELTETIX.ModooPos.App.common.OrderUtils.generateOrderNo(_dao, "D");

                    // The order subtype is mapped from the paper. The same value goes into
                    // ORDER_TYPE_SUB and into building the goods.
                    var orderType = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(orderSheetPaper.orderTypeSub);
                    var paymentMethod = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getPAYMENT_METHOD(orderSheetPaper);
                    // A prepaid company code is kept only when the payment method is "P", compared
                    // case-insensitively. For any other method it is empty.
                    var prepaidCode = string.Compare(paymentMethod, "P", true) == 0 ? orderSheet.prepaid_code : string.Empty;
                    // Dashes are removed and the result trimmed. For example, "12-34 " becomes
                    // "1234". An empty phone stays empty.
                    var phoneNumber = string.IsNullOrEmpty(orderSheetPaper.phone) ? string.Empty : orderSheetPaper.phone.Replace("-", string.Empty).Trim();
                    var addr1 = landLotBasedInfo == null ? string.Empty : landLotBasedInfo.main + " " + landLotBasedInfo.middle;
                    var addr2 = landLotBasedInfo == null ? orderSheetPaper.landLotBasedAddress : landLotBasedInfo.sub;
                    var addrRoad1 = roadNameInfo == null ? string.Empty : roadNameInfo.main + " " + roadNameInfo.middle;
                    var addrRoad2 = roadNameInfo == null ? orderSheetPaper.roadNameAddress : roadNameInfo.sub;
                    var addrGubun = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getADDRESS_GUBUN(orderSheetPaper);
                    // Example: with ADDRESS_GUBUN "R" and a road split, the road middle part is
                    // shown. With "R" but no road split, or any other value, the land-lot middle
                    // part is shown, or nothing if that split failed too.
                    var displayAddr = string.Compare(addrGubun, "R", true) == 0 && roadNameInfo != null ? roadNameInfo.middle
                                : landLotBasedInfo == null ? string.Empty : landLotBasedInfo.middle;
                    // Bowl retrieval is marked "R" only when both the retrieve-bowl option and its
                    // always option are on. Otherwise it is "N".
                    var recoveryStatus = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl && MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl_always ? "R" : "N";

                    // An existing customer is reused. Otherwise a new one is built from the paper,
                    // with an empty name and zero points. Either way it is saved, and a save
                    // failure is only logged while the order carries on.
                    var customer = manager.findMybellCustomer(orderSheetPaper);
                    if (customer == null)
                    {
                        customer = new Customer
                        {
                            CUSTOMER_TEL_NUM = phoneNumber,
                            CUSTOMER_NAME = string.Empty,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = addr1,
                            CUSTOMER_ADDRESS_2 = addr2,
                            DISPLAY_ADDR = displayAddr,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = addrRoad1,
                            ROAD_NAME_ADDRESS_2 = addrRoad2,
                            ADDRESS_GUBUN = addrGubun,
                            CURRPOINT = 0
                        };
                    }
                    int reval = manager.saveMybellCustomer(customer, orderSheetPaper.landLotBasedAddress, orderSheetPaper.roadNameAddress);
                    if (reval < 0) {
                        Log.Error("can not save customer : " + reval.ToString());
                    }

                    // Prepayment decides PAYMENT_STATUS and ORDER_PAY_TYPE below. A prepaid order
                    // starts with its payment complete.
                    var isPaymentMethodPrepayment = MELTETIX.ModooPos.App.common.OrderUtils.isPaymentMethodPrepayment(paymentMethod);

                    // AMOUNT and PAYMENT are both the paper amount, with no discount. ORDER_DATE
                    // is local time, ORDER_TYPE is "D" and ORDER_STATUS is "S". The goods list is
                    // built with the new ORDER_NO.
                    var order = new QUADARIO.CydeNia.App.Model.Order
                    {
                        ORDER_UUID = orderUUID,
                        ORDER_NO = orderNo,
                        ORDER_NO_SUB = orderSheetPaper.orderNumber,
                        ORDER_NO_SUB2 = orderSheetPaper.orderTogoNumber,
                        CUSTOMER_TEL_NUM = customer.CUSTOMER_TEL_NUM,
                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = addr1,
                        CUSTOMER_ADDRESS_2 = addr2,
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = addrRoad1,
                        ROAD_NAME_ADDRESS_2 = addrRoad2,
                        ADDRESS_GUBUN = addrGubun,
                        DISPLAY_ADDR = displayAddr,
                        PAYMENT_METHOD = paymentMethod,
                        ORDER_TYPE = "D",
                        ORDER_TYPE_SUB = orderType,
                        ORDER_PACKAGE_FLAG = "",
                        ORDERED_STORE_NAME = orderSheetPaper.orderStore,
                        AMOUNT = orderSheetPaper.amount,
                        PAYMENT = orderSheetPaper.amount,
                        DISCOUNT = 0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = 0,
                        ORDER_DATE = DateTime.Now,
                        ORDER_MEMO = orderSheetPaper.request,
                        ORDER_STATUS = "S",
                        PREPAIDCMPCODE = prepaidCode,
                        MPAIDPOINT = 0,
                        RECOVERY_STATUS = recoveryStatus,
                        CUSTOMER_NAME = string.Empty,
                        OrderGoodsList = manager.getMybellV2OrderGoods(orderNo, orderSheetPaper, orderType),
                        ORDER_FROM = orderSheet.order_from,
                        ORDER_TEL_NUM = phoneNumber,
                        LAND_LOT_BASED_ADDRESS = orderSheetPaper.landLotBasedAddress,
                        ROAD_NAME_ADDRESS = orderSheetPaper.roadNameAddress,
                        PRODUCT_CODE = MELTETIX.ModooPos.App.common.GlobalValue.ProductCode,
                        DEVICE_ID = MELTETIX.ModooPos.App.common.GlobalValue.DEVICE_ID,

                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        PAYMENT_STATUS = isPaymentMethodPrepayment ? "inComplete" : "inBefore",
                        ORDER_PAY_TYPE = isPaymentMethodPrepayment ? "prepay" : "afterpay",
                        BASE_DELIVERY_FEE = null,
                        EXTRA_DELIVERY_FEE = null,
                    };

                    // An empty goods list only raises an error toast. The order is still saved.
                    if (order.OrderGoodsList == null || order.OrderGoodsList.Count < 1)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("{0} 주문 상품을 확인 할 수 없습니다.", orderSheetOrder.Name), 10000);
                    }
                    
                    // The order is passed by ref, so the save can update it. When the save fails,
                    // an error dialog is shown and the method returns before any history, print or
                    // notification.
                    if (_dao.SaveOrderInfor(ref order, false) == true)
                    {
                        if (order.OrderGoodsList != null)
                        foreach (V2OrderGoods item in order.OrderGoodsList)
                        {
                            if (item != null)
                            {
                                // ORDER_NO is copied from the order after the save, so each goods
                                // row uses the number the saved order ends up with. A failed goods
                                // row shows a toast and the loop goes on.
                                item.ORDER_NO = order.ORDER_NO;
                                int res = _dao.V2SaveOrderGoods(item);
                                if (res < 0)
                                {
                                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", item.DISPLAY_ORDER, item.NAME, res), 10000);
                                }
                            }
                        }

                        // The goods history is written in a second pass, after all goods rows are
                        // saved. It uses 1 as the history argument.
                        if (order.OrderGoodsList != null)
                        foreach (V2OrderGoods item in order.OrderGoodsList)
                        {
                            if (order != null)
                            {
                                int res = _dao.V2InsertOrderGoodsHistory(item, 1);
                                if (res < 0)
                                {
                                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", item.DISPLAY_ORDER, item.NAME, res), 10000);
                                }
                            }
                        }
                    }
                    else
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Error(this, string.Format("{0} 주문을 저장 할 수 없습니다.\r\n주문을 확인 하십시오.", orderSheetOrder.Name));
                        return;
                    }

                    // The delivery order view is shown so the new order appears.
                    if (_subMain != null)
                    {
                        _subMain.ISM_Show_OrderDelivery();
                    }

                    // The window is brought to the front only when the app-order popup setting is
                    // on.
                    if (QUADARIO.CydeNia.App.Utils.SettingPopUp.isEnabledPopUpOrderApp())
                    {
                        windowBringToTop();
                    }

                    // Printing, notifying other terminals, sound and the agency call run only when
                    // this history insert succeeds.
                    var reval2 = manager.insertDeliveryAppHistory(orderNo, customer.CUSTOMER_TEL_NUM, deliveryAppOrder);
                    // When the history insert fails, only an error dialog is shown. The order and
                    // goods saved above stay in the database.
                    if (reval2 < 0)
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n주문을 확인 하십시오.");
                    }
                    else
                    {
                        // Printing needs both the app link's print option and the printer
                        // manager's check on the payment method.
                        if (orderAppLink.UsePrint && PrinterMgr.Print_Check_PayMethod(order))
                        {
                            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO, null, -1, true);
                        }

                        // In order-POS mode the order is sent with sendPlaceOrder and its UUID.
                        // Otherwise sendPlacedOrder is sent with the order number only.
                        if (MELTETIX.ModooPos.App.common.GlobalValue.IsOrderPosMode)
                        {
                            MELTETIX.ModooPos.App.common.OrderUtils.sendPlaceOrder(order.ORDER_NO, order.ORDER_UUID, 1); // 1차가 키오스크, 2차가 바로키오스크
                        }
                        else
                        {
                            MELTETIX.ModooPos.App.common.OrderUtils.sendPlacedOrder(order.ORDER_NO, true);
                        }

                        // The sound is chosen by the company's order_co_id and plays only as the
                        // link's notification setting allows.
                        MELTETIX.ModooPos.App.sound.SoundManager.playSoundOrderSheet(backgroundInfoOfOrderPaper.Company.order_co_id, orderAppLink.UseNotiicationSound, false);

                        //배달대행사호출
                        DeliveryUtils.callDeliveryAgencyCallAfterOrder(this, _subMain, _dao, order, deliveryAppOrder);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged. Steps that already ran, such as saves or prints, are
                // not undone.
                Log.Error("receiveOrderSheetOrder", ex);
            }
        }

        /// <summary>
        /// Flushes expired multi-page sheets every tick. The flag blocks reentry, because
        /// receiveOrderSheetOrder can show modal dialogs that pump messages, and the timer can tick
        /// again while a flush is still running.
        /// </summary>
        public void OrderSheetOrerTimerTick(Object Sender, EventArgs e)
        {
            if (_onOrderSheetOrerTimer == true)
            {
                return;
            }

            _onOrderSheetOrerTimer = true;
            try
            {
                // Check Last All Orders
                if (_orderSheetLastOrders.Orders.Count > 0)
                {
                    // Expired multi-page orders are processed with whatever pages have arrived.
                    // They are taken out of the list before any is processed, so a page that comes
                    // while processing shows a dialog starts a new order instead of joining one.
                    var removeOrders = _orderSheetLastOrders.Orders.FindAll(o => o.isExpire);
                    _orderSheetLastOrders.Orders.RemoveAll(removeOrders.Contains);
                    // Expired sheets are processed in list order, each with only the pages it has.
                    removeOrders.ForEach(receiveOrderSheetOrder);
                }

                // With no pending sheets left, the timer is stopped and released.
                if (_orderSheetLastOrders.Orders.Count < 1)
                {
                    stopOrderSheetOrderTimer();
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // The flag is cleared in finally, so an exception does not block all later ticks.
                _onOrderSheetOrerTimer = false;
            }
        }

        /// <summary>
        /// Creates the timer once, with a 3000 ms interval and the tick handler attached at
        /// creation, so repeated calls never add the handler twice. Calling it while the timer runs
        /// leaves it running.
        /// </summary>
        private void startOrderSheetOrderTimer()
        {
            if (this._orderSheetOrerTimer == null)
            {
                this._orderSheetOrerTimer = new System.Windows.Forms.Timer();
                this._orderSheetOrerTimer.Interval = 3000;
                this._orderSheetOrerTimer.Tick += OrderSheetOrerTimerTick;
            }

            this._orderSheetOrerTimer.Start();
        }

        /// <summary>
        /// Stops the timer only when no sheets are pending. Setting the field to null makes the
        /// next start build a new timer.
        /// </summary>
        private void stopOrderSheetOrderTimer()
        {
            if (_orderSheetLastOrders.Orders.Count < 1)
            {
                if (this._orderSheetOrerTimer != null)
                {
                    this._orderSheetOrerTimer.Stop();
                    this._orderSheetOrerTimer = null;
                }
            }
        }

        /// <summary>
        /// Adds one received page to its order sheet. A company whose order_receipt_count is above
        /// 1 has its pages gathered into one pending entry. Other companies get a new sheet for
        /// each page, and it is never added to the pending list. Example with a count of 2: page 1
        /// creates a pending entry and starts the timer, then page 2 is added, IsAllReceived
        /// becomes true, and the sheet is removed and processed.
        /// </summary>
        private void receiveOrderSheet(QUADARIO.CydeNia.App.OrderSheetProcess.Model.OrderCompany company, byte[] receivedPage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveOrderSheetDelegate(receiveOrderSheet), new object[] { company, receivedPage });
                return;
            }
            try
            {
                // A null company or page is ignored.
                if (company == null || receivedPage == null)
                {
                    return;
                }

                QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder iCompanyDataOrders = null;

                if (company.order_receipt_count > 1)
                {
                    iCompanyDataOrders = _orderSheetLastOrders.find(company);
                    if (iCompanyDataOrders == null)
                    {
                        iCompanyDataOrders = new QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder(company, receivedPage, QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder.DefaultTimeout);
                        _orderSheetLastOrders.Orders.Add(iCompanyDataOrders);
                    }
                    else
                    {
                        iCompanyDataOrders.@add(receivedPage);
                    }
                }
                else
                {
                    iCompanyDataOrders = new QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder(company, receivedPage, QUADARIO.CydeNia.App.OrderSheetProcess.OrderSheetOrder.DefaultTimeout);
                }

                if (iCompanyDataOrders.IsAllReceived)
                {
                    // The entry is removed before processing, so a page arriving during a dialog
                    // in receiveOrderSheetOrder starts a new sheet instead of joining one already
                    // handled.
                    _orderSheetLastOrders.@remove(iCompanyDataOrders.Company);

                    receiveOrderSheetOrder(iCompanyDataOrders);
                }
                else
                {
                    // start timer
                    startOrderSheetOrderTimer();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 주문서 출력물 이벤트 핸들러 - 응답 성공인 경우만 이벤트 값이 전달된다.
        /// </summary>        
        /// <param name="id">응답서비스 회사 Id </param>
        /// <param name="name">응답서비스 회사 이름</param>        
        /// <param name="receivedPage">1건의 주문서 페이지</param>
        public void ReceivedPageOrderSheetProcessEventHandler(string id, string name, byte[] receivedPage)
        {
            // After moving onto the UI thread, it resolves the company and app link for the ID. It
            // can reprint the raw page, then hands the page to receiveOrderSheet. The reprint has
            // its own try, so a print failure shows a toast but does not stop the order from being
            // processed.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ReceivedPageOrderSheetProcessEventHandlerDelegate(ReceivedPageOrderSheetProcessEventHandler), new object[] { id, name, receivedPage });
                    return;
                }

                var backgroundInfoOfOrderPaper = QUADARIO.CydeNia.App.OrderSheetProcess.OrderPlatform.getServiceCompany(id);
                var orderAppLink = MELTETIX.ModooPos.App.common.Settings.findOrderAppLinked(id);
                if (backgroundInfoOfOrderPaper == null || orderAppLink == null)
                {
                    Log.Error(string.Format("Order Sheet Process envent can not find OrderCompany {0}, {1}", id, name));
                    return;
                }

                if (orderAppLink.Use)
                {// 주문서를 처리
                    try
                    {
                        // 주문서 원본 출력일 경우
                        if (orderAppLink.OrignalOrderPaper.Use)
                        {
                            // A missing port or a baud rate below 1 skips the reprint and shows an
                            // error toast.
                            if (string.IsNullOrEmpty(orderAppLink.OrignalOrderPaper.Port) || orderAppLink.OrignalOrderPaper.BaudRate < 1)
                            {
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsError("주문앱 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.", 10000);
                            }
                            else
                            {
                                // The raw page bytes are sent unchanged to the configured serial
                                // printer, with the default parity, data bits and stop bits.
                                SerialPrintDeliveryAppOrder.print(orderAppLink.OrignalOrderPaper.Port
                                    , orderAppLink.OrignalOrderPaper.BaudRate
                                    , SerialPrintDeliveryAppOrder.defaultParity
                                    , SerialPrintDeliveryAppOrder.defaultDataBits
                                    , SerialPrintDeliveryAppOrder.defaultStopBits
                                    , receivedPage, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(ex.Message, 10000);
                    }

                    // 처리로직
                    if (MELTETIX.ModooPos.App.common.GlobalValue.IsOrderPosMode && (MELTETIX.ModooPos.App.common.GlobalValue.IsOrderAvailable == false))
                    {
                        // In order-POS mode, while orders cannot be accepted, the page is not kept
                        // anywhere. The toast asks for the sheet to be printed again once the main
                        // POS accepts orders.
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(string.Format("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n메인포스 주문 접수 가능하게 되면 {0} 주문서를 재출력 하십시오."
                            , backgroundInfoOfOrderPaper.Company), 10000);
                    }
                    else
                    {
                        // Only this branch hands the page on for page collection and order
                        // creation.
                        receiveOrderSheet(backgroundInfoOfOrderPaper.Company, receivedPage);
                    }
                    
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Refreshes the order sheet icons when param1 is 0. Returns 1, or -99 if param1 is not a
        /// boxed int; a null param1 also throws when unboxed. e.result is set to 0 before anything
        /// else.
        /// </summary>
        private int invalidateOrderSheet(MainFormArgs e)
        {
            try
            {
                e.result = 0;
                //------------
                int type = (int)e.param1;
                if (type == 0)
                {
                    FormMainOrderList delv = _subMain == null ? null : _subMain as FormMainOrderList;
                    if (delv != null)
                    {
                        delv.invalidateOrderSheetOrderIcon();
                        // The sales detail child is refreshed only inside the order-list branch.
                        // When the sub-main form is something else, the child is not refreshed.
                        if (mpActiveChildFrm != null)
                        {
                            FormSalesDetailDayAll sales = mpActiveChildFrm as FormSalesDetailDayAll;
                            if (sales != null)
                            {
                                sales.invalidateOrderSheetOrderIcon();
                            }
                        }
                    }
                }

                return 1;
            }
            catch (Exception)
            {
                return -99;
            }
        }
        /// <summary>
        /// Closes every delivery-app receiver in a fixed order, ending with the print analysis and
        /// order sheet receivers. Their return values are ignored, so the result is 1 unless one
        /// throws. In that case the receivers after it stay open and -99 is returned.
        /// </summary>
        public int closeDeliveryAppOrderReceiver() {
            try {
                closeBaeminOrderReceiver();
                closeYogiyoOrderReceiver();
                closeCoupangEatsOrderReceiver();
                closeSpecialDeliveryOrderReceiver();
                closeDdangyoOrderReceiver();
                //--
                closeAppOrderPrintAnalysisReceiver();
                closeOrderSheetProcessReceiver();
                return 1;
            }
            catch (Exception) {
                return -99;
            }
        }
        /// <summary>
        /// Opens every delivery-app receiver in the same order as the close method. Their results
        /// are ignored. For example, -10 from initOrderSheetProcessReceiver in the unpaid version
        /// still gives 1.
        /// </summary>
        public int initDeliveryAppOrderReceiver() {
            try {
                initBaeminOrderReceiver();
                initYogiyoOrderReceiver();
                initCoupangEatsOrderReceiver();
                initSpecialDeliveryOrderReceiver();
                initDdangyoOrderReceiver();
                //--
                initAppOrderPrintAnalysisReceiver();
                initOrderSheetProcessReceiver();
                return 1;
            }
            catch (Exception) {
                return -99;
            }
        }
        /// <summary>
        /// Handles a port-manage event. e.result stays -1 unless both params hold the expected enum
        /// types, and then it becomes 0. Initialize or Close with All runs the matching
        /// all-receivers method. Close with the first single app runs that app's close. Any other
        /// single-app value returns its own numeric enum value without doing anything. Other
        /// combinations return 1.
        /// </summary>
        private int orderAppReceivertManage(MainFormArgs e) {
            try {
                e.result = -1;
                //---------------------
                OrderAppPortManageParm1? parm1 = e.param1 != null ? e.param1 as OrderAppPortManageParm1? : null;
                OrderAppPortManageParm2? parm2 = e.param2 != null ? e.param2 as OrderAppPortManageParm2? : null;
                if (parm1.HasValue == true && parm2.HasValue == true) {
                    // 처리함 : 결과는 반환값 (MainFormEvents 는 e.result 가 음수이면 그것을 돌려준다)
                    e.result = 0;
                    if ((int)OrderAppPortManageParm1.All == (int)parm1 && (int)OrderAppPortManageParm2.Initialize == (int)parm2) {
                        return initDeliveryAppOrderReceiver();
                    }
                    if ((int)OrderAppPortManageParm1.All == (int)parm1 && (int)OrderAppPortManageParm2.Close == (int)parm2) {
                        return closeDeliveryAppOrderReceiver();
                    }
                    if ((int)OrderAppPortManageParm1.Baemin == (int)parm1 && (int)OrderAppPortManageParm2.Close == (int)parm2) {
                        return closeBaeminOrderReceiver();
                    }
                    // This single app reaches here with any parm2 other than Close, so only its
                    // enum value is returned.
                    if ((int)OrderAppPortManageParm1.Baemin == (int)parm1) {
                        return (int)parm1;
                    }
                    if ((int)OrderAppPortManageParm1.Yogiyo == (int)parm1) {
                        return (int)parm1;
                    }
                    if ((int)OrderAppPortManageParm1.CoupangEats == (int)parm1) {
                        return (int)parm1;
                    }
                    if ((int)OrderAppPortManageParm1.SpecialDelivery == (int)parm1) {
                        return (int)parm1;
                    }
                    if ((int)OrderAppPortManageParm1.DDANGYO == (int)parm1) {
                        return (int)parm1;
                    }
                    if ((int)OrderAppPortManageParm1.APPORDERPRINT == (int)parm1) {
                        return (int)parm1;
                    }

                }
                return 1;
            }
            catch (Exception) {
                return -99;
            }
        }

        /// <summary>
        /// Runs the mapped OrderGeocode.DeleteOldOrderGeocode statement with an empty parameter
        /// table, so which rows count as old is decided by that statement alone. An exception is
        /// shown as an error dialog on this form.
        /// </summary>
        private void DeleteOldOrderGeocode() {
            try {
                Hashtable ht = new Hashtable();
                _dao.DeleteData("OrderGeocode.DeleteOldOrderGeocode", ht);
            }
            catch (Exception ex) {
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, "[DaoBaseCRM] SaveOrderGeocode / Exception " + ex.Message);
            }
        }
    }
}
