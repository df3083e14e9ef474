/*
 * Turns delivery-app order pages from a serial printer stream into stored POS orders, and opens
 * and closes the serial receiver for a second delivery app. ReceivedPageYogiyoEventHandler takes
 * the raw page bytes, can echo them to a serial printer, and parses them into an OrderPaper.
 * receiveYogiyoOrderPaper wraps that paper in the shared pending field mYogiyoLastOrder, and
 * receiveYogiyoLasterOrder passes it to receiveYogiyoOrder and then clears it. receiveYogiyoOrder
 * checks for duplicates and saves the customer, the order, its goods and the delivery-app history
 * in that order, then prints, notifies and dispatches. Each public entry point moves itself onto
 * the UI thread before it touches the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using MELTETIX.Library.UIControls.form;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using QUADARIO.CydeNia.App.Utils;
using Size = System.Drawing.Size;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;
using MELTETIX.Library.UIControls;
using QUADARIO.CydeNia.App.Common;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, MELTETIX.ModooPos.App.KTOpenApi.KtCallManagerEvent, MELTETIX.ModooPos.App.lgu.LgUCallManagerEvent
    {




        /// <summary>
        /// Builds and stores one POS order from a parsed delivery-app order, then runs printing,
        /// notification and dispatch. Everything from the customer save onward depends on the
        /// duplicate check and the order save above it, so those early returns decide what gets
        /// written.
        /// </summary>
        private void receiveYogiyoOrder(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.Order orderYogiyo)
        {
            // Invoke blocks the calling thread until the UI thread has handled the whole order,
            // dialogs included.
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveYogiyoOrderDelegate(this.receiveYogiyoOrder), new object[] { orderYogiyo });
                return;
            }

            try
            {
                // The customer slip is preferred and the store slip is the fallback. When both are
                // null the method does nothing.
                DeliveryAppOrderPaper customeringOrderPaper = orderYogiyo.customer != null ? orderYogiyo.customer : orderYogiyo.store;
                if (customeringOrderPaper != null)
                {
                    YogiyoOrderManager ordMan = new YogiyoOrderManager();
                    // A history row means this delivery-app order number was handled before.
                    DeliveryAppHistory orderHistory = ordMan.findDeliveryAppHistoryByOrderPaper(customeringOrderPaper);
                    if (orderHistory != null)
                    {
                        // If the order is still in processing, it is reported and skipped without
                        // asking. Otherwise the user may register it again as a new order. The No
                        // button is the default, so pressing Enter keeps the duplicate out.
                        IList<QUADARIO.CydeNia.App.Model.Order> orderList = this._dao.SelectOrderListInProcessingAppOrder(customeringOrderPaper.orderNumber);
                        if (orderList != null && orderList.Count > 0)
                        {
                            ToastsManager.toastsInformation($"이미 등록된 주문입니다.\r\n주문번호 : {orderHistory.ORDER_NO_MYBELL}", 5000);
                            return;
                        }

                        var dlgResult = MessageBox.Show(this, $"이미 등록된 \"요기요\" 주문입니다.\r\n주문번호 : {orderHistory.ORDER_NO_MYBELL}\r\n\r\n새로운 주문으로 다시 등록 하시겠습니까?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dlgResult != System.Windows.Forms.DialogResult.Yes)
                            return;
                    }

                    // Both address forms are split into main, middle and sub parts. A null split
                    // result makes the code below fall back to the raw address text.
                    AddressUtils.AddressPart ap1 = AddressUtils.splitAddressLandLotBased(customeringOrderPaper.landLotBasedAddress);
                    AddressUtils.AddressPart ap2 = AddressUtils.splitAddressRoadName(customeringOrderPaper.roadNameAddress);

                    string order_uid = Nanoid.Nanoid.Generate();
                    // A fresh POS order number is drawn here. The delivery-app number is kept
                    // separately in ORDER_NO_SUB.
                    string orderNoMybell = MELTETIX.ModooPos.App.common.OrderUtils.generateOrderNo(this._dao, "D");
                    string order_type = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(customeringOrderPaper.orderTypeSub);
                    String PAYMENT_METHOD = DeliveryAppOrderPaper.getPAYMENT_METHOD(customeringOrderPaper);
                    // The method code is compared case-insensitively, so "p" and "P" both set the
                    // prepaid company code. Any other method leaves it empty.
                    String PREPAIDCMPCODE = string.Compare(PAYMENT_METHOD, "P", true) == 0 ? "PP002" : string.Empty;
                    // Throws when the slip has no phone; the catch at the end reports it
                    // and nothing is stored.
                    string orderTelNum = customeringOrderPaper.phone.Replace("-", string.Empty);

                    // Example: a lot-based split with main "A", middle "B" and sub "C" gives
                    // address 1 "A B" and address 2 "C". A failed split gives an empty address 1
                    // and the full raw address as address 2.
                    string customer_address_1 = ap1 == null ? string.Empty : ap1.main + " " + ap1.middle;
                    string customer_address_2 = ap1 == null ? customeringOrderPaper.landLotBasedAddress : ap1.sub;
                    string road_name_address_1 = ap2 == null ? string.Empty : ap2.main + " " + ap2.middle;
                    string road_name_address_2 = ap2 == null ? customeringOrderPaper.roadNameAddress : ap2.sub;
                    String ADDRESS_GUBUN = DeliveryAppOrderPaper.getADDRESS_GUBUN(customeringOrderPaper);
                    // Uses the road-name middle part only when the address type is "R" (any case)
                    // and the road split succeeded. Otherwise it uses the lot-based middle part,
                    // or empty. Example: type "r" with a null road split falls through to the
                    // lot-based middle part.
                    string display_addr = string.Compare(ADDRESS_GUBUN, "R", true) == 0 && ap2 != null ? ap2.middle : ap1 == null ? string.Empty : ap1.middle;
                    // Bowl retrieval is marked "R" only when both retrieve-bowl settings are on.
                    // Otherwise it is "N".
                    String RECOVERY_STATUS = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl && MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl_always ? "R" : "N";

                    // An existing customer is reused as found. Only a new one gets this slip's
                    // address fields.
                    Customer cs = ordMan.findMybellCustomer(customeringOrderPaper);
                    if (cs == null)
                    {
                        cs = new Customer()
                        {
                            CUSTOMER_TEL_NUM = customeringOrderPaper.phone.Replace("-", string.Empty).Trim(),
                            CUSTOMER_NAME = string.Empty,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = customer_address_1,
                            CUSTOMER_ADDRESS_2 = customer_address_2,
                            DISPLAY_ADDR = display_addr,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = road_name_address_1,
                            ROAD_NAME_ADDRESS_2 = road_name_address_2,
                            ADDRESS_GUBUN = ADDRESS_GUBUN,
                            CURRPOINT = 0//이전 누적 데이타 삭제 입력 시키지 않도록 2023-03-23
                        };
                    }
                    // The customer is saved whether it was found or just created, along with both
                    // raw addresses from the slip.
                    ordMan.saveMybellCustomer(cs, customeringOrderPaper.landLotBasedAddress, customeringOrderPaper.roadNameAddress);

                    // Prepayment decides the payment status and pay type below: "inComplete" with
                    // "prepay", or "inBefore" with "afterpay".
                    bool isReadyPayment = OrderUtils.isPaymentMethodPrepayment(PAYMENT_METHOD);

                    // The order total and the payment both take the slip amount, with no discount.
                    // ORDER_NO_SUB2 uses the takeout number when present and the serial number
                    // otherwise.
                    QUADARIO.CydeNia.App.Model.Order order = new QUADARIO.CydeNia.App.Model.Order()
                    {
                        ORDER_UUID = order_uid,
                        ORDER_NO = orderNoMybell,
                        ORDER_NO_SUB = customeringOrderPaper.orderNumber,
                        ORDER_NO_SUB2 = string.IsNullOrEmpty(customeringOrderPaper.orderTogoNumber) ? customeringOrderPaper.orderSerialNumber : customeringOrderPaper.orderTogoNumber,
                        CUSTOMER_TEL_NUM = cs.CUSTOMER_TEL_NUM,
                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = customer_address_1,
                        CUSTOMER_ADDRESS_2 = customer_address_2,
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = road_name_address_1,
                        ROAD_NAME_ADDRESS_2 = road_name_address_2,
                        ADDRESS_GUBUN = ADDRESS_GUBUN,
                        DISPLAY_ADDR = display_addr,
                        PAYMENT_METHOD = PAYMENT_METHOD,
                        ORDER_TYPE = "D",
                        ORDER_TYPE_SUB = order_type,
                        ORDER_PACKAGE_FLAG = "",
                        ORDERED_STORE_NAME = customeringOrderPaper.orderStore,
                        AMOUNT = customeringOrderPaper.amount,
                        PAYMENT = customeringOrderPaper.amount,
                        DISCOUNT = 0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = 0,
                        ORDER_DATE = DateTime.Now,
                        ORDER_MEMO = customeringOrderPaper.request,
                        ORDER_STATUS = "S",
                        PREPAIDCMPCODE = PREPAIDCMPCODE,
                        MPAIDPOINT = 0,
                        RECOVERY_STATUS = RECOVERY_STATUS,
                        CUSTOMER_NAME = string.Empty,
                        OrderGoodsList = ordMan.getMybellV2OrderGoods(orderNoMybell, customeringOrderPaper, order_type),
                        ORDER_FROM = YogiyoOrderManager.NAME,
                        ORDER_TEL_NUM = orderTelNum,
                        LAND_LOT_BASED_ADDRESS = customeringOrderPaper.landLotBasedAddress,
                        ROAD_NAME_ADDRESS = customeringOrderPaper.roadNameAddress,
                        PRODUCT_CODE = GlobalValue.ProductCode,
                        DEVICE_ID = GlobalValue.DEVICE_ID,
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        PAYMENT_STATUS = isReadyPayment ? "inComplete" : "inBefore",
                        ORDER_PAY_TYPE = isReadyPayment ? "prepay" : "afterpay",
                        BASE_DELIVERY_FEE = null,
                        EXTRA_DELIVERY_FEE = null
                    };

                    // An empty or missing goods list is only reported. The order header is still
                    // saved.
                    if (order.OrderGoodsList == null || order.OrderGoodsList.Count < 1)
                        ToastsManager.toastsError($"요기요 주문 상품을 확인 할 수 없습니다.");

                    // The order is passed by ref, so the goods below take ORDER_NO from the order
                    // as it stands after the save.
                    if (this._dao.SaveOrderInfor(ref order))
                    {
                        // Each goods row is saved on its own. A negative result is reported, and
                        // the loop goes on to the remaining rows.
                        if (order.OrderGoodsList != null)
                        foreach (var dt in order.OrderGoodsList)
                        {
                            if (dt != null)
                            {
                                dt.ORDER_NO = order.ORDER_NO;
                                var result = this._dao.V2SaveOrderGoods(dt);
                                if (result < 0)
                                    ToastsManager.toastsError($"주문 상품 {dt.DISPLAY_ORDER}-({dt.NAME})을 저장 할 수 없습니다.({result})");
                            }
                        }

                        // A separate pass writes a creation-history row for each goods item, which
                        // runs only after every goods save has been tried. Its failures are
                        // reported one by one as well.
                        if (order.OrderGoodsList != null)
                        foreach (var dt in order.OrderGoodsList)
                        {
                            if (order != null)
                            {
                                var result = this._dao.V2InsertOrderGoodsHistory(dt, (int)QUADARIO.CydeNia.App.Model.OrderGoodsStatusType.CREATE);
                                if (result < 0)
                                {
                                    ToastsManager.toastsError($"주문 상품 {dt.DISPLAY_ORDER}-({dt.NAME}) 이력을 저장 할 수 없습니다.({result})");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Returning here skips the delivery-app history insert. No history row is
                        // written, so the next duplicate check will not find this order.
                        MessageBox.Error(this, "요기요 주문을 저장 할 수 없습니다.\r\n요기요 주문을 확인 하십시오.");
                        return;
                    }

                    // Shows the delivery-order list on the sub screen, if one is open, so the new
                    // order appears.
                    if (this._subMain != null)
                    {
                        this._subMain.ISM_Show_OrderDelivery();
                    }

                    if (SettingPopUp.isEnabledPopUpOrderApp())
                    {
                        windowBringToTop();
                    }

                    // The history row links the POS order number and the customer phone to the
                    // delivery-app order. That link is what the duplicate check above looks up.
                    int id = ordMan.insertDeliveryAppHistory(orderNoMybell, cs.CUSTOMER_TEL_NUM, orderYogiyo);
                    // A negative id skips printing, the order send, the sound and dispatch, but
                    // the order and its goods are already stored.
                    if (id < 0)
                    {
                        MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n요기요 주문을 확인 하십시오.");
                    }
                    else
                    {
                        if (Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORDER_PAPER_PRINT)
                        {
                            // Slips print only when the print setting is on and the payment-method
                            // check for this order passes.
                            if (Printer.PrinterMgr.Print_Check_PayMethod(order))
                            {
                                Printer.CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, order.ORDER_UUID, order.ORDER_NO);
                            }
                        }

                        // Order-POS mode places the order with the order UUID and a count of 1.
                        // The other mode sends only the order number as placed.
                        if (GlobalValue.IsOrderPosMode)
                        {
                            OrderUtils.sendPlaceOrder(order.ORDER_NO, order.ORDER_UUID, 1);
                        }
                        else
                        {
                            OrderUtils.sendPlacedOrder(order.ORDER_NO);
                        }

                        SoundManager.playSoundOrder(order, Properties.Settings.Default.DELIVERY_APP_YOGIYO_NOTIFICATION_SOUND);

                        // For delivery types, the order-information dialog is shown modally when
                        // that setting is on. Every other order type goes straight to the
                        // delivery-agency call.
                        if (customeringOrderPaper.orderTypeSub == MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.ONLY_DELIVERY || customeringOrderPaper.orderTypeSub == MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.DELIVERY_PICKUP)
                        {
                            if (MELTETIX.ModooPos.App.common.Settings.UseShowOrderReceive)
                            {
                                FormOrderAppInfomation dlg = new FormOrderAppInfomation(orderYogiyo, order.ORDER_NO, MELTETIX.ModooPos.App.common.Settings.DefaultDeliveryAgencyUsePreviewFee);
                                dlg.ShowDialog(this);
                            }
                        }
                        else
                        {
                            MELTETIX.ModooPos.App.common.DeliveryUtils.callDeliveryAgencyCallAfterOrder(this, this._subMain, this._dao, order, orderYogiyo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing phone, ends here with a generic error. Rows
                // already saved before the failure stay in place.
                MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n요기요 주문을 확인 하십시오.");
            }
        }


        /// <summary>
        /// Reacts to connection-state changes of the socket client. Only the no-response state
        /// shows a warning, for 10 seconds. Login and Logout do nothing, and exceptions are
        /// swallowed.
        /// </summary>
        public void OnYogiyoStatusChange(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoSocketClient.Status status)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new OnYogiyoStatusChangeDelegate(this.OnYogiyoStatusChange), new object[] { status });
                    return;
                }

                switch (status)
                {
                    case MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoSocketClient.Status.NotNOP:
                        ToastsManager.toastsWarning("알림 수신 서버 응답이 없습니다.", 10000);
                        break;
                    case MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoSocketClient.Status.Logout:
                        break;
                    case MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoSocketClient.Status.Login:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Processes the pending order, if there is one, and always leaves the pending field null.
        /// The field therefore holds at most one order between calls.
        /// </summary>
        private void receiveYogiyoLasterOrder()
        {
            if (mYogiyoLastOrder != null)
            {
                receiveYogiyoOrder(mYogiyoLastOrder);
                mYogiyoLastOrder = null;
            }
            mYogiyoLastOrder = null;
        }

        /// <summary>
        /// Wraps a parsed slip as the customer slip, with no store slip, and processes it at once
        /// through the pending field. A null slip is ignored.
        /// </summary>
        private void receiveYogiyoOrderPaper(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.OrderPaper orderPaper)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveYogiyoOrderPaperDelegate(this.receiveYogiyoOrderPaper), new object[] { orderPaper });
                return;
            }

            try
            {
                if (orderPaper == null)
                    return;

                mYogiyoLastOrder = new MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.Order()
                {
                    customer = orderPaper,
                    store = null
                };
                receiveYogiyoLasterOrder();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Entry point for each raw page from the serial stream. It can echo the page to a printer,
        /// parses it, and either registers the order, confirms a test print or sends the page to
        /// the diagnose service.
        /// </summary>
        public void ReceivedPageYogiyoEventHandler(byte[] receivedPage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ReceivedPageYogiyoEventHandlerDelegate(this.ReceivedPageYogiyoEventHandler), new object[] { receivedPage });
                    return;
                }

                // The echo print has its own try block, so a printer failure shows a toast and
                // parsing still goes ahead.
                try
                {
                    if (Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT)
                    {
                        // An empty port name or a baud rate below 1 counts as missing printer
                        // settings.
                        if (string.IsNullOrEmpty(Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_PORT) || Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE < 1)
                        {
                            ToastsManager.toastsError("요기요 주문서 원본을 출력할 시리얼 프린터 정보를 확인 할 수 없습니다.");
                        }
                        else
                        {
                            SerialPrintDeliveryAppOrder.print(Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_PORT, Properties.Settings.Default.DELIVERY_APP_YOGIYO_ORIGINAL_ORDER_PAPER_PRINT_BAUDRATE, SerialPrintDeliveryAppOrder.defaultParity, SerialPrintDeliveryAppOrder.defaultDataBits, SerialPrintDeliveryAppOrder.defaultStopBits, receivedPage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ToastsManager.toastsError(ex.ToString());
                }

                bool bTestPrint = false;
                // The parser returns null both for a test page and for a page it cannot read. The
                // out flag tells the two apart.
                MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.Model.OrderPaper orderPaper = YogiyoOrderParser.parser(receivedPage, out bTestPrint);
                if (orderPaper != null)
                {
                    // In order-POS mode, while orders cannot be taken, the page is dropped after a
                    // warning and nothing is stored. It has to be sent again to be registered.
                    if (GlobalValue.IsOrderPosMode == true)
                    {
                        if (GlobalValue.IsOrderAvailable == false)
                        {
                            ToastsManager.toastsWarning("배달 주문이 접수 되었으나 주문접수 할 수 없는 상태입니다.\r\n메인포스 주문 접수 가능하게 되면 요기요 주문서를 재출력 하십시오.");
                            return;
                        }
                    }

                    // The order is registered before the completeness check below. An incomplete
                    // slip is therefore still stored if it gets through receiveYogiyoOrder, and
                    // the raw page is also sent for diagnosis.
                    receiveYogiyoOrderPaper(orderPaper);

                    // A slip counts as incomplete if the payment is 0, the amount is below 1, or
                    // the lot address, phone, menu list, order number or order time is missing.
                    if (orderPaper.payment == 0 || string.IsNullOrEmpty(orderPaper.landLotBasedAddress) || string.IsNullOrEmpty(orderPaper.phone) || orderPaper.listMenu == null || orderPaper.listMenu.Count < 1
                        || orderPaper.amount < 1 || string.IsNullOrEmpty(orderPaper.orderNumber) || string.IsNullOrEmpty(orderPaper.orderDateTime))
                    {
                        // When the lot-based address is empty, the page is diagnosed only for
                        // non-delivery types. Example: a delivery-only slip whose only gap is the
                        // address sends nothing, while a pickup slip with the same gap is
                        // diagnosed.
                        if (string.IsNullOrEmpty(orderPaper.landLotBasedAddress))
                        {
                            if (orderPaper.orderTypeSub != MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.ONLY_DELIVERY && orderPaper.orderTypeSub != MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.DELIVERY_PICKUP)
                                RequestDiagnoseAPI.requestDiagnoseAsyncYogiyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress());
                        }
                        else
                        {
                            RequestDiagnoseAPI.requestDiagnoseAsyncYogiyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress());
                        }
                    }
                }
                else
                {
                    // A recognized test page gives an information toast plus a local test print.
                    // Any other unparsed page is sent for diagnosis.
                    if (bTestPrint)
                    {
                        ToastsManager.toastsInformation("요기요 테스트 인쇄 확인 하였습니다.\r\n요기요 연동이 정상적으로 연결 되었습니다.", 5000);
                        Program.testPrint("모두의포스", new List<string>() { "요기요 테스트 인쇄 확인 하였습니다.", "요기요 연동이 정상적으로 연결 되었습니다." });
                    }
                    else
                    {
                        RequestDiagnoseAPI.requestDiagnoseAsyncYogiyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the echo print also sends the raw page for diagnosis.
                RequestDiagnoseAPI.requestDiagnoseAsyncYogiyoSerial(GlobalValue.RequestDiagnoseApi, GlobalValue.LoginAuthorization, GlobalValue.LoginID, receivedPage, Program.gVersionApp, Program.gVersionModuleDeliveryAppOrderAnalysis, CommonUtil.GetMACAddress());
            }
        }

        /// <summary>
        /// Stops the timer first, so each start produces a single tick, then processes any order
        /// still pending.
        /// </summary>
        public void YogiyoOrerTimerTick(Object Sender, EventArgs e)
        {
            try
            {
                stopYogiyoOrderTimer();
                if (mYogiyoLastOrder != null)
                {
                    receiveYogiyoLasterOrder();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// stopYogiyoOrderTimer nulls the field, so the null check always passes here. Each start
        /// builds a new 3-second timer and attaches the tick handler to it.
        /// </summary>
        private void startYogiyoOrderTimer()
        {
            stopYogiyoOrderTimer();
            if (mYogiyoOrerTimer == null)
            {
                mYogiyoOrerTimer = new System.Windows.Forms.Timer();
                mYogiyoOrerTimer.Interval = 3000;
                mYogiyoOrerTimer.Tick += new EventHandler(YogiyoOrerTimerTick);
            }
            mYogiyoOrerTimer.Start();
        }

        /// <summary>
        /// Stops the timer and drops the reference. The next start creates a new one.
        /// </summary>
        private void stopYogiyoOrderTimer()
        {
            if (mYogiyoOrerTimer != null)
            {
                mYogiyoOrerTimer.Stop();
                mYogiyoOrerTimer = null;
            }
        }




        /// <summary>
        /// Returns 0 after closing and disposing the open receiver, 1 when none is open, and -99 on
        /// an exception.
        /// </summary>
        public int closeCoupangEatsOrderReceiver()
        {
            try
            {
                if (this.mCoupangEatsSerialPrintParser != null)
                {
                    this.mCoupangEatsSerialPrintParser.close();
                    this.mCoupangEatsSerialPrintParser.Dispose();
                    this.mCoupangEatsSerialPrintParser = null;
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Any open receiver is closed before a new one is made. Returns -10 when this is not the
        /// paid version and 1 when the feature is turned off.
        /// </summary>
        public int initCoupangEatsOrderReceiver()
        {
            try
            {
                closeCoupangEatsOrderReceiver();

                if (CommonUtil.isPaidVersion())
                {
                    if (Properties.Settings.Default.DELIVERY_APP_USE_COUPANGEATS)
                    {
                        string sPortOut = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_OUT;
                        string sPortIn = Properties.Settings.Default.DELIVERY_APP_COUPANGEATS_IN;
                        // Returns 10 when both port settings are empty and -1 when only one is
                        // set. Only the input port is opened, at a fixed 9600 baud. The output
                        // port is only checked for presence.
                        if (string.IsNullOrEmpty(sPortOut) && string.IsNullOrEmpty(sPortIn))
                        {
                            return 10;
                        }
                        else if (string.IsNullOrEmpty(sPortOut) || string.IsNullOrEmpty(sPortIn))
                        {
                            return -1;
                        }
                        else
                        {
                            this.mCoupangEatsSerialPrintParser = createOrderAppSerialPrintParser(sPortIn, 9600, this.ReceivedPageCoupangEatsEventHandler);

                            // On an open failure the method returns -2 but the parser stays in the
                            // field, so the next close call still closes and disposes it.
                            int nOpen = this.mCoupangEatsSerialPrintParser.open();
                            if (nOpen < 0)
                            {
                                return -2;
                            }
                            return 0;
                        }
                    }
                    return 1;
                }
                return -10;
            }
            catch (Exception ex)
            {
                // Any exception during setup returns -99, and whatever parser was already assigned
                // is kept.
                return -99;
            }
        }
    }


}
