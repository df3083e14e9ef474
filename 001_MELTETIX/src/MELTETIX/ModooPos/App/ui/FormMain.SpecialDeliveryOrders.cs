/*
 * Handles orders from a delivery app that arrive as raw print pages on a serial port, and turns
 * each one into a stored POS delivery order. ReceivedPageSpecialDeliveryEventHandler can first
 * copy the raw page to a serial printer. It then parses the page, geocodes the address for
 * non-drive-thru orders, and passes the result through receiveSpecialDeliveryOrderPaper into the
 * single-slot field mSpecialDeliveryLastOrder. receiveSpecialDeliveryOrder checks for duplicates,
 * builds the customer and order records, saves them with their goods and history, then prints,
 * notifies and calls a delivery agency. The same partial class also opens and closes the serial
 * parser for the Ddangyo receiver, using status codes as return values.
 */
using log4net;
using Nanoid;
using Newtonsoft.Json;
using MELTETIX.Library.UIControls.form;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery;
using MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup;
using MELTETIX.ModooPos.App.ui.pos;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.WebSockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.SpecialDelivery;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KTOpenApi.KtCallManagerEvent, lgu.LgUCallManagerEvent
    {
        /// <summary>
        /// Must run on the UI thread, because it shows dialogs and toasts and refreshes the
        /// sub-main view. Calls from other threads are re-sent through Invoke with the same order
        /// object, and the original call then returns at once.
        /// </summary>
        private void receiveSpecialDeliveryOrder(MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model.Order orderSpecialDelivery)
        {
            if (InvokeRequired)
            {
                this.Invoke(new receiveSpecialDeliveryOrderDelegate(receiveSpecialDeliveryOrder), orderSpecialDelivery);
                return;
            }
            try
            {
                // The customer paper is preferred; the store paper is used only when no customer
                // paper exists. If both are null, the method does nothing.
                var orderPaper = orderSpecialDelivery.customer == null ? orderSpecialDelivery.store : orderSpecialDelivery.customer;
                if (orderPaper != null)
                {
                    QUADARIO.CydeNia.App.SpecialDelivery.SpecialDeliveryOrderManager delOrderManager = new QUADARIO.CydeNia.App.SpecialDelivery.SpecialDeliveryOrderManager();
                    var dateTimeOrderDate = DateTime.UtcNow.AddHours(9);
                    // Duplicate check in two stages. A matching delivery-app history alone is not
                    // enough to reject the order. The order is rejected outright only if an order
                    // with this app order number is also still in processing. Otherwise the user
                    // chooses whether to register it again.
                    var findOrderHistory = delOrderManager.findDeliveryAppHistoryByOrderPaper(orderPaper);
                    if (findOrderHistory != null)
                    {
                        var lstHistoryOrder = _dao.SelectOrderListInProcessingAppOrder(orderPaper.orderNumber, null, null);
                        if (lstHistoryOrder != null && lstHistoryOrder.Count > 0)
                        {
                            App.common.ToastsManager.toastsInformation("이미 등록된 주문입니다.\r\n" + "주문번호 : " + findOrderHistory.ORDER_NO_MYBELL, 5000);
                            return;
                        }
                        else
                        {
                            // The default button is No (Button2), so pressing Enter by reflex does
                            // not register a duplicate order.
                            var dialogResult = MELTETIX.ModooPos.App.common.MessageBox.Show(this, "이미 등록된 \"배달특급\" 주문입니다.\r\n" +
                                                       "주문번호 : " + findOrderHistory.ORDER_NO_MYBELL +
                                                       "\r\n\r\n새로운 주문으로 다시 등록 하시겠습니까?",
                                                       this.Text,
                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogResult != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                    }
                    // Both address forms are split into main, middle and sub parts. A null result
                    // means the split failed, and the fields below then fall back to the raw
                    // address.
                    var retLLAA = App.common.AddressUtils.splitAddressLandLotBased(orderPaper.landLotBasedAddress, false);
                    var retRNA = App.common.AddressUtils.splitAddressRoadName(orderPaper.roadNameAddress, false);
                    // The order UUID is a 21-character Nanoid drawn from a 64-symbol URL-safe
                    // alphabet, while orderNo is the POS-side order number with the "D" delivery
                    // prefix.
                    var orderGuid = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21);
                    var orderNo = OrderUtils.generateOrderNo(_dao, "D");
                    var ORDER_TYPE_SUB = DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(orderPaper.orderTypeSub);
                    var payment = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getPAYMENT_METHOD(orderPaper);
                    // Only a payment code equal to "P" (case-insensitive) gets the prepaid company
                    // code "PP010"; every other payment leaves it empty.
                    var PREPAIDCMPCODE = string.Compare(payment, "P", true) == 0 ? "PP010" : string.Empty;
                    var orderTel = orderPaper.phone.Replace("-", string.Empty);

                    // Example: if the lot address splits into main "A-si", middle "B-dong" and sub
                    // "12-3", then _addr1 is "A-si B-dong" and _addr2 is "12-3". If the split
                    // fails, _addr1 is empty and _addr2 holds the whole raw address, so no text is
                    // lost.
                    var _addr1 = (retLLAA == null) ? string.Empty : retLLAA.main + " " + retLLAA.middle;
                    var _addr2 = (retLLAA == null) ? orderPaper.landLotBasedAddress : retLLAA.sub;
                    var _roadNameAddr1 = (retRNA == null) ? string.Empty : retRNA.main + " " + retRNA.middle;
                    var _roadNameAddr2 = (retRNA == null) ? orderPaper.roadNameAddress : retRNA.sub;
                    var _ADDRESS_GUBUN = DeliveryAppOrderPaper.getADDRESS_GUBUN(orderPaper);
                    // The display address is the road-name middle part only when the address type
                    // is "R" and the road split succeeded. Otherwise it is the lot-based middle
                    // part, or empty when that split also failed.
                    var _DISPLAY_ADDR = (string.Compare(_ADDRESS_GUBUN, "R", true) == 0 && retRNA != null) ? retRNA.middle :
                        (retLLAA == null ? string.Empty : retLLAA.middle);
                    // Bowl-recovery status is "R" only when both bowl-retrieval settings are on;
                    // otherwise it is "N".
                    var _ORDER_RECOVERY_STATUS = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl && MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl_always ? "R" : "N";

                    // An existing customer record is reused when one matches. Otherwise a new one
                    // is built from the phone number with hyphens removed and the split addresses,
                    // starting at zero points. Either way it is passed to saveMybellCustomer with
                    // the raw addresses.
                    var customer = delOrderManager.findMybellCustomer(orderPaper);
                    if (customer == null)
                    {
                        customer = new QUADARIO.CydeNia.App.Model.Customer
                        {
                            CUSTOMER_TEL_NUM = orderPaper.phone.Replace("-", string.Empty).Trim(),
                            CUSTOMER_NAME = string.Empty,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = _addr1,
                            CUSTOMER_ADDRESS_2 = _addr2,
                            DISPLAY_ADDR = _DISPLAY_ADDR,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = _roadNameAddr1,
                            ROAD_NAME_ADDRESS_2 = _roadNameAddr2,
                            ADDRESS_GUBUN = _ADDRESS_GUBUN,
                            CURRPOINT = (int)0,
                        };
                    }
                    var orderCustomer = delOrderManager.saveMybellCustomer(customer, orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);

                    var isPrepayment = OrderUtils.isPaymentMethodPrepayment(payment);

                    // The order starts in status "S", with cooking "inProcess" and serving
                    // "inBefore". A prepaid order is marked payment "inComplete" and "prepay";
                    // anything else is "inBefore" and "afterpay". AMOUNT and PAYMENT both take the
                    // paper amount, because no discount is applied.
                    var orderMybell = new QUADARIO.CydeNia.App.Model.Order
                    {
                        ORDER_UUID = orderGuid,
                        ORDER_NO = orderNo,
                        ORDER_NO_SUB = orderPaper.orderNumber,
                        ORDER_NO_SUB2 = orderPaper.orderTogoNumber,
                        CUSTOMER_TEL_NUM = customer.CUSTOMER_TEL_NUM,
                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = _addr1,
                        CUSTOMER_ADDRESS_2 = _addr2,
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = _roadNameAddr1,
                        ROAD_NAME_ADDRESS_2 = _roadNameAddr2,
                        ADDRESS_GUBUN = _ADDRESS_GUBUN,
                        DISPLAY_ADDR = _DISPLAY_ADDR,
                        PAYMENT_METHOD = payment,
                        ORDER_TYPE = "D",
                        ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                        ORDER_PACKAGE_FLAG = "",
                        ORDERED_STORE_NAME = orderPaper.orderStore,
                        AMOUNT = orderPaper.amount,
                        PAYMENT = orderPaper.amount,
                        DISCOUNT = (int)0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = (int)0,
                        ORDER_DATE = System.DateTime.Now,
                        ORDER_MEMO = orderPaper.request,
                        ORDER_STATUS = "S",
                        PREPAIDCMPCODE = PREPAIDCMPCODE,
                        MPAIDPOINT = (int)0,
                        RECOVERY_STATUS = _ORDER_RECOVERY_STATUS,
                        CUSTOMER_NAME = string.Empty,
                        OrderGoodsList = delOrderManager.getMybellV2OrderGoods(orderNo, orderPaper, ORDER_TYPE_SUB),
                        ORDER_FROM = QUADARIO.CydeNia.App.SpecialDelivery.SpecialDeliveryOrderManager.NAME,

                        ORDER_TEL_NUM = orderTel,
                        LAND_LOT_BASED_ADDRESS = orderPaper.landLotBasedAddress,
                        ROAD_NAME_ADDRESS = orderPaper.roadNameAddress,
                        PRODUCT_CODE = App.common.GlobalValue.ProductCode,
                        DEVICE_ID = App.common.GlobalValue.DEVICE_ID,

                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",

                        PAYMENT_STATUS = isPrepayment ? "inComplete" : "inBefore",
                        ORDER_PAY_TYPE = isPrepayment ? "prepay" : "afterpay",
                        BASE_DELIVERY_FEE = null,
                        EXTRA_DELIVERY_FEE = null,
                    };
                    // A missing or empty goods list only raises a toast. The order is still saved
                    // without items, so the POS keeps a record of it.
                    if (orderMybell.OrderGoodsList == null || orderMybell.OrderGoodsList.Count < 1)
                    {
                        App.common.ToastsManager.toastsError(string.Format("배달특급 주문 상품을 확인 할 수 없습니다."), 10000);
                    }

                    // The order is passed by ref, so values the DAO assigns during the save are
                    // visible in the later steps. Only after this save succeeds are the goods rows
                    // and their history written.
                    if (_dao.SaveOrderInfor(ref orderMybell, false))
                    {
                        if (orderMybell.OrderGoodsList != null)
                        foreach (var gd in orderMybell.OrderGoodsList)
                        {
                            if (gd != null)
                            {
                                // Each goods row is stamped with the saved order's number before
                                // insertion. A negative DAO result shows a toast naming the item
                                // but does not stop the other rows.
                                gd.ORDER_NO = orderMybell.ORDER_NO;
                                var resultInsert = _dao.V2SaveOrderGoods(gd);
                                if (resultInsert < 0)
                                {
                                    App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", gd.DISPLAY_ORDER, gd.NAME, resultInsert), 10000);
                                }
                            }
                        }
                        if (orderMybell.OrderGoodsList != null)
                        foreach (var gd in orderMybell.OrderGoodsList)
                        {
                            if (orderMybell != null)
                            {
                                // The second pass writes one history entry per goods row, with 1
                                // as the history argument, and reports negative results the same
                                // way as the insert loop.
                                var result = _dao.V2InsertOrderGoodsHistory(gd, 1);
                                if (result < 0)
                                {
                                    App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", gd.DISPLAY_ORDER, gd.NAME, result), 10000);
                                }
                            }
                        }
                    }
                    else
                    {
                        // If the order header cannot be saved, no goods, history, print or
                        // notification follow.
                        App.common.MessageBox.Error(this, "배달특급 주문을 저장 할 수 없습니다.\r\n배달특급 주문을 확인 하십시오.");
                        return;
                    }
                    if (_subMain != null) _subMain.ISM_Show_OrderDelivery();
                    if (SettingPopUp.isEnabledPopUpOrderApp()) windowBringToTop();
                    // The delivery-app history is recorded only after the order is saved and the
                    // view refreshed. This record is what findDeliveryAppHistoryByOrderPaper looks
                    // up for later duplicates. On failure the order stays saved, but printing,
                    // order dispatch, sound and the delivery-agency call are all skipped.
                    int iRes = delOrderManager.insertDeliveryAppHistory(orderNo, customer.CUSTOMER_TEL_NUM, orderSpecialDelivery);
                    if (iRes < 0)
                    {
                        App.common.MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n" +
                            "배달특급 주문을 확인 하십시오.");
                    }
                    else
                    {
                        var settingDeliveryAppOrderPaper = global::MELTETIX.ModooPos.App.Properties.Settings.Default;
                        // The receipt is printed only when the print setting is on and the printer
                        // manager accepts the order's payment method.
                        if (settingDeliveryAppOrderPaper.DELIVERY_APP_SPECIAL_DELIVERY_ORDER_PAPER_PRINT2 && Printer.PrinterMgr.Print_Check_PayMethod(orderMybell))
                        {
                            Printer.CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(Printer.EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, orderMybell.ORDER_UUID, orderMybell.ORDER_NO);
                        }

                        // In order-POS mode the order is sent onward with its number, UUID and 1.
                        // Otherwise only a placed-order notice with the order number is sent.
                        if (App.common.GlobalValue.IsOrderPosMode)
                        {
                            App.common.OrderUtils.sendPlaceOrder(orderMybell.ORDER_NO, orderMybell.ORDER_UUID, 1);
                        }
                        else
                        {
                            App.common.OrderUtils.sendPlacedOrder(orderMybell.ORDER_NO);
                        }
                        MELTETIX.ModooPos.App.sound.SoundManager.playSoundOrder(orderMybell, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_NOTIFICATION_SOUND);
                        App.common.DeliveryUtils.callDeliveryAgencyCallAfterOrder(this, _subMain, _dao, orderMybell, orderSpecialDelivery);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the steps above ends with the same generic error dialog, so a
                // failure partway through can leave some records already written.
                App.common.MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n배달특급 주문을 확인 하십시오.");
            }
        }

        //한개만 붙잡고 있는다.
        private void receiveSpecialDeliveryLasterOrder()
        {
            // Processes the single pending order held in mSpecialDeliveryLastOrder and then clears
            // the slot. A newer paper always overwrites an older unprocessed one instead of
            // queuing behind it.
            if (mSpecialDeliveryLastOrder != null)
            {
                receiveSpecialDeliveryOrder(mSpecialDeliveryLastOrder);
                mSpecialDeliveryLastOrder = null;
            }
            mSpecialDeliveryLastOrder = null;
        }

        /// <summary>
        /// Wraps a parsed paper as the customer side of an order (the store side is null) and
        /// processes it at once through the single pending slot. A null paper is ignored, and
        /// exceptions are discarded.
        /// </summary>
        private void receiveSpecialDeliveryOrderPaper(MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model.OrderPaper orderPaper)
        {
            if (InvokeRequired)
            {
                this.Invoke(new receiveSpecialDeliveryOrderPaperDelegate(receiveSpecialDeliveryOrderPaper), orderPaper);
                return;
            }
            try
            {
                if (orderPaper == null)
                {
                    return;
                }

                mSpecialDeliveryLastOrder = new MELTETIX.Module.DeliveryAppOrderAnalysis.SpecialDelivery.Model.Order { customer = orderPaper, store = null };
                receiveSpecialDeliveryLasterOrder();
            }
            catch (Exception)
            {
                // ignored
            }
        } // receiveSpecialDeliveryOrderPaper


        /// <summary>
        /// Entry point for each raw page read from the serial print stream. It is marshalled onto
        /// the UI thread first, because everything below shows UI and calls the UI-thread order
        /// methods.
        /// </summary>
        public void ReceivedPageSpecialDeliveryEventHandler(byte[] receivedPage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ReceivedPageSpecialDeliveryEventHandlerDelegate(ReceivedPageSpecialDeliveryEventHandler), receivedPage);
                    return;
                }

                // Copying the original page to a serial printer has its own try block. A bad port
                // setting or a print error only raises a toast, and parsing still goes ahead.
                try
                {
                    if (MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT)
                    {
                        // Printing needs both a port name and a baud rate of at least 1. Parity,
                        // data bits and stop bits always come from the printer class defaults.
                        if (String.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_PORT) ||
                            MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE < 1)
                        {
                            App.common.ToastsManager.toastsError("배달특급 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.", 10000);
                        }
                        else
                        {
                            Printer.SerialPrintDeliveryAppOrder.print(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_PORT,
                                MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_SPECIAL_DELIVERY_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE,
                                Printer.SerialPrintDeliveryAppOrder.defaultParity,
                                Printer.SerialPrintDeliveryAppOrder.defaultDataBits,
                                Printer.SerialPrintDeliveryAppOrder.defaultStopBits,
                                receivedPage);
                        }
                    }
                }
                catch (Exception err)
                {
                    App.common.ToastsManager.toastsError(err.ToString(), 10000);
                }

                bool isReturn = false;
                bool isTestPrint = false;
                String email = "";
                // The parser reports three outcomes: a parsed order paper, a test print
                // (isTestPrint), or a page flagged with isReturn. It also returns an email value,
                // which is passed on to diagnostics.
                var orderPaper = SpecialDeliveryParser.parser(receivedPage, out isTestPrint, out isReturn, out email);
                if (orderPaper != null)
                {
                    // When this POS runs in order-POS mode and cannot take orders yet, the order
                    // is dropped after a warning asking the user to reprint it later. The raw page
                    // may already have been printed above.
                    if (App.common.GlobalValue.IsOrderPosMode && !App.common.GlobalValue.IsOrderAvailable)
                    {
                        App.common.ToastsManager.toastsWarning("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n" +
                            "메인포스 주문 접수 가능하게 되면 배달특급 주문서를 재출력 하십시오.", 10000);
                        return;
                    }

                    if (orderPaper.orderTypeSub != MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.EXCEPTION_DRIVE_THRU_PICK_UP)
                    {
                        //기존 저장 데이터를 새로 계산해서 넣어주면 좋지만 개발된 코드를 가져 가다 보니..
                        if (string.IsNullOrEmpty(orderPaper.landLotBasedAddress))
                        {
                            var msgError = "배달특급:주소를 찾을 수 없습니다.";
                            App.common.ToastsManager.toastsError(msgError, 10000);
                            throw new System.Exception(msgError);
                        }
                        var findGeoData = new MELTETIX.ModooPos.App.model.GeocodeAddress();
                        // A negative result or a null geocode also aborts through the outer catch.
                        // The toast includes the numeric result.
                        var retGet = CommonUtil.getNaverGeocode(orderPaper.landLotBasedAddress, out findGeoData);
                        if (retGet < 0 || findGeoData == null)
                        {
                            var msgError = string.Format("배달특급:Naver지도에서 주소를 찾을 수 없습니다.{0}", retGet);
                            App.common.ToastsManager.toastsError(msgError, 10000);
                            throw new System.Exception(msgError);
                        }
                        
                        // Both addresses are replaced with the geocoded forms plus the detail
                        // element when present. An empty geocoded value becomes a single space,
                        // because the conditional applies before the concatenation.
                        orderPaper.landLotBasedAddress = string.IsNullOrEmpty(findGeoData.landLotBasedAddress) ? " " : findGeoData.landLotBasedAddress +
                            (findGeoData.elements == null ? "" : " " + findGeoData.elements.detail);
                        orderPaper.roadNameAddress = string.IsNullOrEmpty(findGeoData.roadNameAddress) ? " " : findGeoData.roadNameAddress +
                            (findGeoData.elements == null ? "" : " " + findGeoData.elements.detail);
                    }

                    // The order is created before the completeness check below, so an incomplete
                    // paper is still processed and then also reported.
                    receiveSpecialDeliveryOrderPaper(orderPaper);
                    if (orderPaper.orderTypeSub != MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.EXCEPTION_DRIVE_THRU_PICK_UP)
                    {
                        // If any required field is missing (payment, lot address, phone, menu
                        // items, a positive amount, order number or order date), the raw page is
                        // sent to the diagnose API. Drive-thru pick-up orders use the same check
                        // except that the phone is not required.
                        if (orderPaper.payment == DeliveryAppOrderPaper.Payment.NONE || string.IsNullOrEmpty(orderPaper.landLotBasedAddress) ||
                            string.IsNullOrEmpty(orderPaper.phone) ||
                                orderPaper.listMenu == null || orderPaper.listMenu.Count < 1 || orderPaper.amount < 1 ||
                                System.String.IsNullOrEmpty(orderPaper.orderNumber) ||
                                System.String.IsNullOrEmpty(orderPaper.orderDateTime))
                        {
                            MELTETIX.Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncSpecialDeliverySerial(
                                                    App.common.GlobalValue.RequestDiagnoseApi, App.common.GlobalValue.LoginAuthorization, App.common.GlobalValue.LoginID,
                                                    receivedPage,
                                                    Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(),
                                                    "email", email);
                        }//if
                    }
                    else
                    {
                        if (orderPaper.payment == DeliveryAppOrderPaper.Payment.NONE || string.IsNullOrEmpty(orderPaper.landLotBasedAddress) ||
                                orderPaper.listMenu == null || orderPaper.listMenu.Count < 1 || orderPaper.amount < 1 ||
                                System.String.IsNullOrEmpty(orderPaper.orderNumber) ||
                                System.String.IsNullOrEmpty(orderPaper.orderDateTime))
                        {
                            MELTETIX.Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncSpecialDeliverySerial(
                                                   App.common.GlobalValue.RequestDiagnoseApi, App.common.GlobalValue.LoginAuthorization, App.common.GlobalValue.LoginID,
                                                   receivedPage,
                                                   Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(),
                                                   "email", email);
                        }//if
                    }
                }
                else if (isTestPrint)
                {
                    // A test print confirms the link with a toast and prints a short confirmation
                    // on the local printer. No order is created.
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("배달특급 테스트 인쇄 확인 하였습니다.\r\n" +
                        "배달특급 연동이 정상적으로 연결 되었습니다.", 5000);
                    Program.testPrint("모두의포스", new List<string>
                    {
                        "배달특급 테스트 인쇄 확인 하였습니다.",
                        "배달특급 연동이 정상적으로 연결 되었습니다."
                    });
                }
                else
                {
                    // A page that did not parse and is not flagged isReturn is sent to diagnostics
                    // so the parser can be checked. Pages flagged isReturn are silently ignored.
                    if (!isReturn)
                    {
                        //**배달앱 서버 진단 전송**************************************************************
                        MELTETIX.Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncSpecialDeliverySerial(
                                            App.common.GlobalValue.RequestDiagnoseApi, App.common.GlobalValue.LoginAuthorization, App.common.GlobalValue.LoginID,
                                            receivedPage,
                                            Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(),
                                            "email", email);
                        //*********************************************************************************
                    }//if
                }//if
            }
            catch (Exception ex)
            {
                // Any exception, including the deliberate address and geocode failures, reports
                // the raw page with the exception text in place of the email value.
                MELTETIX.Module.DeliveryAppOrderAnalysis.RequestDiagnoseAPI.requestDiagnoseAsyncSpecialDeliverySerial(
                                            App.common.GlobalValue.RequestDiagnoseApi, App.common.GlobalValue.LoginAuthorization, App.common.GlobalValue.LoginID,
                                            receivedPage,
                                            Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, QUADARIO.CydeNia.App.Utils.CommonUtil.GetMACAddress(),
                                            "email", ex.ToString());
            }
        }//ReceivedPageSpecialDeliveryEventHandler

        /// <summary>
        /// Stops the timer before handling, so each start gives at most one tick. Processes the
        /// pending order only if one is still held.
        /// </summary>
        public void SpecialDeliveryOrerTimerTick(object Sender, EventArgs e)
        {
            try
            {
                stopSpecialDeliveryOrderTimer();
                if (mSpecialDeliveryLastOrder != null)
                {
                    receiveSpecialDeliveryLasterOrder();
                }
            }
            catch (Exception)
            {
                //nothing...
            }
        }//SpecialDeliveryOrerTimerTick

        /// <summary>
        /// Uses a 3000 ms Windows Forms timer, so the tick runs on the UI thread. Because
        /// stopSpecialDeliveryOrderTimer nulls the field, each start builds a new timer and wires
        /// its Tick handler again.
        /// </summary>
        private void startSpecialDeliveryOrderTimer()
        {
            stopSpecialDeliveryOrderTimer();
            if (mSpecialDeliveryOrerTimer == null)
            {
                mSpecialDeliveryOrerTimer = new System.Windows.Forms.Timer();
                mSpecialDeliveryOrerTimer.Interval = 3000;
                mSpecialDeliveryOrerTimer.Tick += SpecialDeliveryOrerTimerTick;

            }
            mSpecialDeliveryOrerTimer.Start();
        }

        /// <summary>
        /// Stops the timer and drops the reference, so a later start never reuses a stopped timer.
        /// </summary>
        private void stopSpecialDeliveryOrderTimer()
        {
            if (mSpecialDeliveryOrerTimer != null)
            {
                mSpecialDeliveryOrerTimer.Stop();
                mSpecialDeliveryOrerTimer = null;
            }
        }

        /// <summary>
        /// Returns 0 after closing and disposing an open parser, 1 when none was open, and -99 if
        /// closing threw. The field is cleared only on the success path.
        /// </summary>
        public int closeDdangyoOrderReceiver()
        {
            try
            {
                if (mDdangyoSerialPrintParser != null)
                {
                    mDdangyoSerialPrintParser.close();
                    mDdangyoSerialPrintParser.Dispose();
                    mDdangyoSerialPrintParser = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception)
            {
                //nothing...
                return -99;
            }
        }//closeDdangyoOrderReceiver()

        /// <summary>
        /// Always closes any existing parser first, so calling it again reopens from the current
        /// settings. Return codes: -10 not a paid version, 1 feature off, 10 both ports unset, -1
        /// only one port set, -2 open failed, 0 listening, -99 exception.
        /// </summary>
        public int initDdangyoOrderReceiver()
        {
            try
            {
                closeDdangyoOrderReceiver();
                if (QUADARIO.CydeNia.App.Utils.CommonUtil.isPaidVersion())
                {
                    if (MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_DDANGYO)
                    {
                        string msgErr = "";
                        if (string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT) &&
                            string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN))
                        {
                            return 10;
                        }
                        else
                        {
                            // The messages are collected only to detect that exactly one port is
                            // missing, which gives -1. Their text is not returned or shown.
                            if (string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_OUT))
                            {
                                msgErr = "땡겨요OUT-시리얼 포트를 선택 하십시오.\r\n";
                            }//if

                            if (string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN))
                            {
                                msgErr += "땡겨요IN-시리얼 포트를 선택 하십시오.\r\n";
                            }//if

                            if (!string.IsNullOrEmpty(msgErr))
                            {
                                return -1;
                            }//if
                        }//if

                        // Only the IN port is opened for parsing, at a fixed 9600 baud. Received
                        // pages go to ReceivedPageDdangyoEventHandler.
                        mDdangyoSerialPrintParser = createOrderAppSerialPrintParser(MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_DDANGYO_IN, 9600,
                            new SerialPrintParser2.ReceivedPageEventHandler(ReceivedPageDdangyoEventHandler));

                        // A failed open returns -2 but leaves the parser object in the field, so
                        // the next close call will still close and dispose it.
                        int iRes = mDdangyoSerialPrintParser.open(); // parser 시작
                        if (iRes < 0)
                        {
                            return -2;
                        }//if
                        return 0;
                    }//if
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return -10;
                }//if
            }
            catch (Exception)
            {
                //nothing...
                return -99;
            }
        }//initDdangyoOrderReceiver()

    }
}
