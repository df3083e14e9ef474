/*
 * Turns Baemin delivery-app order slips into POS orders on this form. Slips arrive one at a time,
 * either as a customer copy or as a store copy. receiveBaeminOrderPaper pairs them in the
 * mBaeminLastOrder slot and starts a timer while only one half is waiting. It hands each finished
 * pair, or a slip that was left alone, to receiveBaeminOrder. That method runs on the UI thread
 * and merges the order number and phone across the two copies, then uses the delivery-app history
 * to skip or confirm duplicates. It saves the customer, order, goods and goods history through
 * _dao, records history, prints, plays a sound, and then either shows an info dialog or requests a
 * delivery agency.
 */
using log4net;
using MELTETIX.Library.UIControls.form;
using MELTETIX.Module.DeliveryAppOrderAnalysis;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.Properties;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup;
using Newtonsoft.Json;
using System;
using System.IO.Compression;
using System.Linq;
using System.Media;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using TR.MybellSocket.Core.Common;

#pragma warning disable IDE0063, IDE0079, IDE0051, IDE0052, IDE0054, IDE1006, IDE0060, IDE0028, IDE0017, IDE0074, IDE0066, CS0168, CS0219

namespace MELTETIX.ModooPos.App.ui
{
    using static MELTETIX.ModooPos.App.ui.FormMain;

    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        #region "배달앱 주문 처리 - 배달의 민족"
        /// <summary>
        /// Builds and saves one POS order from a Baemin order holding a customer slip, a store
        /// slip, or both. Order data is read from the customer slip when one exists, and from the
        /// store slip only otherwise. When both slips are null nothing is done.
        /// </summary>
        private void receiveBaeminOrder(MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order orderBaemin)
        {
            // Other threads call this method, so it re-enters itself on the UI thread through
            // Invoke, because it shows message boxes and dialogs owned by this form. Invoke blocks
            // the caller until the order has been handled.
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveBaeminOrderDelegate(receiveBaeminOrder), new object[] { orderBaemin });
                return;
            }
            try
            {
                DeliveryAppOrderPaper orderPaper = orderBaemin.customer == null ? orderBaemin.store : orderBaemin.customer;
                if (orderPaper != null)
                {
                    #region "주문 가게 및 고객 주문 정보 매핑 처리"
                    // Copies an order number from whichever slip has one to the other, so both
                    // halves share the same key. Only when neither slip has a number does the
                    // chosen slip get a generated one: "baemin" followed by local time as 17
                    // digits in yyyyMMddHHmmssfff form.
                    if (orderBaemin.customer != null && string.IsNullOrEmpty(orderBaemin.customer.orderNumber) && (orderBaemin.store != null && !string.IsNullOrEmpty(orderBaemin.store.orderNumber)))
                        orderBaemin.customer.orderNumber = orderBaemin.store.orderNumber;
                    else if (orderBaemin.customer != null && !string.IsNullOrEmpty(orderBaemin.customer.orderNumber) && (orderBaemin.store != null && string.IsNullOrEmpty(orderBaemin.store.orderNumber)))
                        orderBaemin.store.orderNumber = orderBaemin.customer.orderNumber;
                    else if (string.IsNullOrEmpty(orderPaper.orderNumber) && (orderBaemin.store == null || string.IsNullOrEmpty(orderBaemin.store.orderNumber)))
                        orderPaper.orderNumber = "baemin" + DateTime.Now.ToString("yyyyMMddHHmmssfff");

                    // Same exchange for the phone number. When both slips lack a phone, nothing is
                    // filled in here.
                    if (orderBaemin.customer != null && string.IsNullOrEmpty(orderBaemin.customer.phone) && (orderBaemin.store != null && !string.IsNullOrEmpty(orderBaemin.store.phone)))
                        orderBaemin.customer.phone = orderBaemin.store.phone;
                    else if (orderBaemin.customer != null && !string.IsNullOrEmpty(orderBaemin.customer.phone) && (orderBaemin.store != null && string.IsNullOrEmpty(orderBaemin.store.phone)))
                        orderBaemin.store.phone = orderBaemin.customer.phone;
                    #endregion

                    var m_BaeminOrderManager = new BaeminOrderManager();
                    var nowDateTime = DateTime.UtcNow.AddHours(9);

                    #region "중복 주문 확인"
                    // A history row for this slip means the order was received before. If an order
                    // with this number is still being processed, the slip is dropped with a toast.
                    // Otherwise the user is asked whether to register it again, with No as the
                    // default button, and any answer but Yes returns.
                    var deliveryAppHistoryFirst = m_BaeminOrderManager.findDeliveryAppHistoryByOrderPaper(orderPaper);
                    if (deliveryAppHistoryFirst != null)
                    {
                        var orderList = _dao.SelectOrderListInProcessingAppOrder(orderPaper.orderNumber);
                        if (orderList != null && orderList.Count > 0)
                        {
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(string.Format("이미 등록된 주문입니다.\r\n주문번호 : {0}", deliveryAppHistoryFirst.ORDER_NO_MYBELL), 5000);
                            return;
                        }
                        else
                        {
                            var dialogResult = MELTETIX.ModooPos.App.common.MessageBox.Show(this, string.Format("이미 등록된 \"배달의민족\" 주문입니다.\r\n주문번호 : {0}\r\n\r\n새로운 주문으로 다시 등록 하시겠습니까?", deliveryAppHistoryFirst.ORDER_NO_MYBELL), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogResult != DialogResult.Yes)
                                return;
                        }
                    }
                    #endregion

                    var addressLandLot = MELTETIX.ModooPos.App.common.AddressUtils.splitAddressLandLotBased(orderPaper.landLotBasedAddress);
                    var addressRoadName = MELTETIX.ModooPos.App.common.AddressUtils.splitAddressRoadName(orderPaper.roadNameAddress);

                    // The 21-character Nanoid becomes ORDER_UUID. The order number comes from the
                    // DAO with prefix "D", matching ORDER_TYPE "D" set below.
                    var UUID = Nanoid.Nanoid.Generate(size: 21);
                    var orderNo = MELTETIX.ModooPos.App.common.OrderUtils.generateOrderNo(_dao, "D");
                    var ORDER_TYPE_SUB = Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(orderPaper.orderTypeSub);

                    var PAYMENT_METHOD = Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getPAYMENT_METHOD(orderPaper);
                    // Only payment method "P", compared case-insensitively, gets the prepaid
                    // company code "PP001". Every other method leaves it empty.
                    var PREPAIDCMPCODE = string.Compare(PAYMENT_METHOD, "P", true) == 0 ? "PP001" : string.Empty;

                    var mPhone = orderPaper.phone.Replace("-", string.Empty);//주문전화
                    // When an address cannot be split, part 1 is empty and part 2 holds the whole
                    // raw address text, so no address is lost.
                    var CUSTOMER_ADDRESS_1 = addressLandLot == null ? string.Empty : addressLandLot.main + " " + addressLandLot.middle;//주소
                    var CUSTOMER_ADDRESS_2 = addressLandLot == null ? orderPaper.landLotBasedAddress : addressLandLot.sub;//상세주소
                    var ROAD_NAME_ADDRESS_1 = addressRoadName == null ? string.Empty : addressRoadName.main + " " + addressRoadName.middle;//도로명 주소
                    var ROAD_NAME_ADDRESS_2 = addressRoadName == null ? orderPaper.roadNameAddress : addressRoadName.sub;//도로명 주소 상세

                    /// 배달앱 주문 처리
                    var ADDRESS_GUBUN = Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getADDRESS_GUBUN(orderPaper);//주소 타입
                    // Display address is the road-name middle part when the address type is "R"
                    // (any case) and the road split succeeded. Otherwise it is the land-lot middle
                    // part, or empty when that split also failed.
                    var DISPLAY_ADDR = string.Compare(ADDRESS_GUBUN, "R", true) == 0 && addressRoadName != null ? addressRoadName.middle : addressLandLot == null ? string.Empty : addressLandLot.middle;//배달팩스의 주소 표시
                    // Bowl recovery is marked "R" only when both bowl-retrieval settings are on;
                    // any other combination gives "N".
                    var RECOVERY_STATUS = MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl && MELTETIX.ModooPos.App.common.Settings.Data.operation_management.use_retrieve_bowl_always ? "R" : "N";

                    #region "테이크아웃인 경우 주문 전화는 가게 전화번호로 등록"
                    // For take-out orders (ORDER_TYPE_SUB "T") that have a store phone, both
                    // mPhone and orderPaper.phone are replaced by the store phone without dashes.
                    // The customer lookup and any new customer record below then use the store
                    // number instead of the slip's phone.
                    if (!string.IsNullOrEmpty(ORDER_TYPE_SUB) && string.Compare("T", ORDER_TYPE_SUB, true) == 0 && orderBaemin.store != null && !string.IsNullOrEmpty(orderBaemin.store.phone))
                    {
                        mPhone = orderBaemin.store.phone.Replace("-", string.Empty);
                        orderPaper.phone = mPhone;
                    }
                    #endregion

                    // Uses the existing customer matched from the slip. If none matches, it
                    // creates a new record keyed by the phone with dashes removed and trimmed,
                    // starting at 0 points. Either record is then saved together with the raw
                    // land-lot and road-name addresses.
                    var infoCustomer = m_BaeminOrderManager.findMybellCustomer(orderPaper);
                    if (infoCustomer == null)
                    {
                        infoCustomer = new Customer()
                        {
                            CUSTOMER_TEL_NUM = orderPaper.phone.Replace("-", string.Empty).Trim()
                            ,
                            CUSTOMER_NAME = string.Empty
                            ,
                            ZIPCODE = string.Empty
                            ,
                            CUSTOMER_ADDRESS_1 = CUSTOMER_ADDRESS_1
                            ,
                            CUSTOMER_ADDRESS_2 = CUSTOMER_ADDRESS_2
                            ,
                            DISPLAY_ADDR = DISPLAY_ADDR
                            ,
                            BLD_ADDR_FLAG = string.Empty
                            ,
                            NEW_ZIPCODE = string.Empty
                            ,
                            ROAD_NAME_ADDRESS_1 = ROAD_NAME_ADDRESS_1
                            ,
                            ROAD_NAME_ADDRESS_2 = ROAD_NAME_ADDRESS_2
                            ,
                            ADDRESS_GUBUN = ADDRESS_GUBUN
                            ,
                            CURRPOINT = 0
                        };
                    }
                    int saveCustomer = m_BaeminOrderManager.saveMybellCustomer(infoCustomer, orderPaper.landLotBasedAddress, orderPaper.roadNameAddress);

                    var isPrepayment = MELTETIX.ModooPos.App.common.OrderUtils.isPaymentMethodPrepayment(PAYMENT_METHOD);
                    // Prepayment methods make the order start as payment "inComplete" with pay
                    // type "prepay". Every other method gives "inBefore" and "afterpay". The goods
                    // list is built by the manager from the slip using the new orderNo and
                    // sub-type.
                    var deliveryBaeminOrder = new QUADARIO.CydeNia.App.Model.Order()
                    {
                        ORDER_UUID = UUID,
                        ORDER_NO = orderNo,
                        ORDER_NO_SUB = orderPaper.orderNumber,
                        ORDER_NO_SUB2 = orderPaper.orderTogoNumber,
                        CUSTOMER_TEL_NUM = infoCustomer.CUSTOMER_TEL_NUM,
                        ZIPCODE = string.Empty,
                        CUSTOMER_ADDRESS_1 = CUSTOMER_ADDRESS_1,
                        CUSTOMER_ADDRESS_2 = CUSTOMER_ADDRESS_2,
                        NEW_ZIPCODE = string.Empty,
                        ROAD_NAME_ADDRESS_1 = ROAD_NAME_ADDRESS_1,
                        ROAD_NAME_ADDRESS_2 = ROAD_NAME_ADDRESS_2,
                        ADDRESS_GUBUN = ADDRESS_GUBUN,
                        DISPLAY_ADDR = DISPLAY_ADDR,
                        PAYMENT_METHOD = PAYMENT_METHOD,
                        ORDER_TYPE = "D",
                        ORDER_TYPE_SUB = ORDER_TYPE_SUB,
                        ORDER_PACKAGE_FLAG = "",
                        ORDERED_STORE_NAME = orderPaper.orderStore,
                        AMOUNT = orderPaper.amount,
                        PAYMENT = orderPaper.amount,//배달앱 결제 금액 동일
                        DISCOUNT = 0,
                        DISCOUNT_TYPE = string.Empty,
                        DISCOUNT_AMOUNT = 0,
                        ORDER_DATE = DateTime.Now,
                        ORDER_MEMO = orderPaper.request,
                        ORDER_STATUS = "S",   //접수
                        PREPAIDCMPCODE = PREPAIDCMPCODE, //결제 선결제
                        MPAIDPOINT = 0,
                        RECOVERY_STATUS = RECOVERY_STATUS,
                        CUSTOMER_NAME = "",
                        OrderGoodsList = m_BaeminOrderManager.getMybellV2OrderGoods(orderNo, orderPaper, ORDER_TYPE_SUB),
                        ORDER_FROM = BaeminOrderManager.NAME,
                        ORDER_TEL_NUM = mPhone,
                        LAND_LOT_BASED_ADDRESS = orderPaper.landLotBasedAddress,//구주소
                        ROAD_NAME_ADDRESS = orderPaper.roadNameAddress, // 신주소
                        PRODUCT_CODE = GlobalValue.ProductCode,
                        DEVICE_ID = GlobalValue.DEVICE_ID,
                        COOKING_STATUS = "inProcess",
                        SERVING_STATUS = "inBefore",
                        PAYMENT_STATUS = isPrepayment ? "inComplete" : "inBefore",
                        ORDER_PAY_TYPE = isPrepayment ? "prepay" : "afterpay",
                        BASE_DELIVERY_FEE = null,
                        EXTRA_DELIVERY_FEE = null
                    };
                    // A missing or empty goods list only raises a toast; the order is still saved
                    // without goods.
                    if (deliveryBaeminOrder.OrderGoodsList == null || deliveryBaeminOrder.OrderGoodsList.Count < 1)
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("배달의 민족 주문 상품을 확인 할 수 없습니다.", "D"), 10000);
                    //주문 저장 처리.
                    if (_dao.SaveOrderInfor(ref deliveryBaeminOrder, false))
                    {
                        // The order is passed by ref, so each goods row takes ORDER_NO from the
                        // saved order before it is stored. A negative result toasts the code, but
                        // the loop continues and the order is not undone.
                        if (deliveryBaeminOrder.OrderGoodsList != null)
                        foreach (var dt in deliveryBaeminOrder.OrderGoodsList)
                            if (dt != null)
                            {
                                dt.ORDER_NO = deliveryBaeminOrder.ORDER_NO;
                                var goodsResult = _dao.V2SaveOrderGoods(dt);
                                if (goodsResult < 0)
                                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", dt.DISPLAY_ORDER, dt.NAME, goodsResult), 10000);
                            }
                        // A history row is then written for every goods item, with the same
                        // toast-and-continue handling of negative results.
                        if (deliveryBaeminOrder.OrderGoodsList != null)
                        foreach (var hp in deliveryBaeminOrder.OrderGoodsList)
                            if (deliveryBaeminOrder != null)
                            {
                                var goodsResult = _dao.V2InsertOrderGoodsHistory(hp);
                                if (goodsResult < 0)
                                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", hp.DISPLAY_ORDER, hp.NAME, goodsResult), 10000);
                            }
                    }
                    else
                    {
                        // A failed save returns before insertDeliveryAppHistory. No history row
                        // then exists, so the same slip is not treated as a duplicate when it
                        // arrives again.
                        MELTETIX.ModooPos.App.common.MessageBox.Error(this, "배달의 민족 주문을 저장 할 수 없습니다.\r\n배달의 민족 주문을 확인 하십시오.");
                        return;
                    }

                    // 현황판 갱신 처리
                    if (_subMain != null)
                        _subMain.ISM_Show_OrderDelivery();

                    // Raises the main window only when the order-app popup setting is enabled.
                    if (SettingPopUp.isEnabledPopUpOrderApp())
                        windowBringToTop();


                    // The history row is what later duplicate checks find. A negative result shows
                    // an error and skips printing, sending, sound and dispatch, but the saved
                    // order stays.
                    var result = m_BaeminOrderManager.insertDeliveryAppHistory(orderNo, infoCustomer.CUSTOMER_TEL_NUM, orderBaemin);
                    if (result < 0)
                    {
                        MELTETIX.ModooPos.App.common.MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n배달의 민족 주문을 확인 하십시오.");
                    }
                    else
                    {
                        #region "주문 영수증 출력"
                        // Prints only when the Baemin print setting is on and the payment-method
                        // check for this order passes.
                        if (MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_ORDER_PAPER_PRINT)
                        {
                            bool passingPayMethod = PrinterMgr.Print_Check_PayMethod(deliveryBaeminOrder);
                            if (passingPayMethod)
                                CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_APPROVAL, deliveryBaeminOrder.ORDER_UUID, deliveryBaeminOrder.ORDER_NO);
                        }
                        // In order-POS mode the order is sent by number and UUID. Otherwise only a
                        // placed-order notice is sent.
                        if (GlobalValue.IsOrderPosMode)
                            MELTETIX.ModooPos.App.common.OrderUtils.sendPlaceOrder(deliveryBaeminOrder.ORDER_NO, deliveryBaeminOrder.ORDER_UUID, 1);
                        else
                            MELTETIX.ModooPos.App.common.OrderUtils.sendPlacedOrder(deliveryBaeminOrder.ORDER_NO, true);
                        #endregion

                        #region "주문 알림 사운드 재생"
                        MELTETIX.ModooPos.App.sound.SoundManager.playSoundOrder(deliveryBaeminOrder, MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND);
                        #endregion

                        #region "배달 혹은 포장 주문인 경우 주문 정보 표시, 그 외 주문은 배달 대행사 배차 요청"
                        // Take-out and delivery orders end here, with an optional info dialog. Any
                        // other sub-type falls through to the automatic dispatch request below.
                        if (orderPaper.orderTypeSub == Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.TAKE_OUT
                            || orderPaper.orderTypeSub == Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.DELIVERY)
                        {
                            #region "주문 정보 출력"
                            if (MELTETIX.ModooPos.App.common.Settings.UseShowOrderReceive)
                            {
                                // ShowDialog runs a modal loop that keeps pumping messages. Other
                                // slip handlers queued through Invoke can therefore run before the
                                // dialog closes.
                                var dlg = new MELTETIX.ModooPos.App.ui.popup.FormOrderAppInfomation(orderBaemin, deliveryBaeminOrder.ORDER_NO, MELTETIX.ModooPos.App.common.Settings.DefaultDeliveryAgencyUsePreviewFee);
                                dlg.ShowDialog(this);
                            }
                            #endregion
                            return;
                        }
                        #endregion

                        #region "자동 배차 요청 처리"
                        MELTETIX.ModooPos.App.common.DeliveryUtils.callDeliveryAgencyCallAfterOrder(this, _subMain, _dao, deliveryBaeminOrder, orderBaemin);
                        #endregion
                    }
                }
            }
            catch (Exception exBaemin)
            {
                // Any exception shows a generic error. Steps already finished, such as the saved
                // customer, order or goods, are not rolled back.
                MELTETIX.ModooPos.App.common.MessageBox.Error(this, "배달앱 주문을 정상적으로 처리 할 수 없습니다.\r\n배달의 민족 주문을 확인 하십시오.");
            }
        }


        /// <summary>
        /// Processes the pending Baemin order with whatever halves it has, and does nothing when no
        /// order is pending.
        /// </summary>
        private void receiveBaeminLasterOrder()
        {
            // The slot is cleared before the pending order is processed, not after. A slip that
            // arrives while this order's dialog is open then starts a new pending order instead of
            // processing this one again, and that new order is kept when this one returns.
            var lastOrder = mBaeminLastOrder;
            mBaeminLastOrder = null;
            if (lastOrder != null)
            {
                receiveBaeminOrder(lastOrder);
            }
        }


        /// <summary>
        /// Pairs customer and store slips of one order in mBaeminLastOrder. Example: customer slip
        /// A arrives, so the slot holds {customer A} and the timer starts. Store slip A then fills
        /// the empty half, stops the timer and processes the pair. If customer slip B arrives
        /// instead, A is processed with only its customer half and B becomes the pending order.
        /// </summary>
        private void receiveBaeminOrderPaper(OrderPaper orderPaper)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new receiveBaeminOrderPaperDelegate(receiveBaeminOrderPaper), new object[] { orderPaper });
                return;
            }
            try
            {
                // A null slip is ignored and leaves the pending order unchanged.
                if (orderPaper == null) return;

                // Customer-copy slip; the branches below depend on which halves the pending order
                // already holds.
                if (orderPaper.orderPaperType == Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderPaperType.BAEMIN_ORDER_MESSAGE)
                {
                    if (mBaeminLastOrder == null)
                    {
                        mBaeminLastOrder = new MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order()
                        {
                            orderType = orderPaper.orderType,
                            orderTypeSub = orderPaper.orderTypeSub,

                            customer = orderPaper,
                            store = null
                        };
                        startBaeminOrderTimer();
                    }
                    else
                    {
                        // A pending order with neither half set simply takes this slip and
                        // restarts the timer.
                        if (mBaeminLastOrder.customer == null && mBaeminLastOrder.store == null)
                        {
                            mBaeminLastOrder.customer = orderPaper;
                            startBaeminOrderTimer();
                        }
                        else if (mBaeminLastOrder.customer == null)
                        {
                            // The store half is already waiting, so the pair is complete. It is
                            // processed now instead of waiting for the timer.
                            mBaeminLastOrder.customer = orderPaper;
                            stopBaeminOrderTimer();
                            receiveBaeminLasterOrder();
                        }
                        else
                        {
                            // The pending order already has a customer slip, so this slip belongs
                            // to a different order. The earlier order is processed as it is. The
                            // new pending order and its timer are set up before that, so slips
                            // arriving during its dialogs attach to the new order.
                            stopBaeminOrderTimer();
                            var lastOrder = mBaeminLastOrder;
                            mBaeminLastOrder = new MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order()
                            {
                                orderType = orderPaper.orderType,
                                orderTypeSub = orderPaper.orderTypeSub,
                                customer = orderPaper,
                                store = null
                            };
                            startBaeminOrderTimer();
                            receiveBaeminOrder(lastOrder);
                        }
                    }
                }
                else if (orderPaper.orderPaperType == Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderPaperType.BAEMIN_STORE_MESSAGE)
                {
                    // Store-copy slip, handled like the customer branch with the two halves
                    // swapped.
                    if (mBaeminLastOrder == null)
                    {
                        mBaeminLastOrder = new MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order()
                        {
                            orderType = orderPaper.orderType,
                            orderTypeSub = orderPaper.orderTypeSub,

                            customer = null,
                            store = orderPaper
                        };
                        startBaeminOrderTimer();
                    }
                    else
                    {
                        // An empty pending order takes this store slip and restarts the timer.
                        if (mBaeminLastOrder.customer == null && mBaeminLastOrder.store == null)
                        {
                            mBaeminLastOrder.store = orderPaper;
                            startBaeminOrderTimer();
                        }
                        else if (mBaeminLastOrder.store == null)
                        {
                            // The customer half is already waiting, so the pair is complete and is
                            // processed at once.
                            mBaeminLastOrder.store = orderPaper;
                            stopBaeminOrderTimer();
                            receiveBaeminLasterOrder();
                        }
                        else
                        {
                            // A store slip is already pending, so it is processed alone after this
                            // slip starts a new pending order.
                            stopBaeminOrderTimer();
                            var lastOrder = mBaeminLastOrder;
                            mBaeminLastOrder = new MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.Model.Order()
                            {
                                orderType = orderPaper.orderType,
                                orderTypeSub = orderPaper.orderTypeSub,
                                customer = null,
                                store = orderPaper
                            };
                            startBaeminOrderTimer();
                            receiveBaeminOrder(lastOrder);
                        }
                    }
                }
                else if (mBaeminLastOrder != null)
                {
                    // Any other paper type flushes the pending order at once, whatever halves it
                    // has.
                    stopBaeminOrderTimer();
                    receiveBaeminLasterOrder();
                }
            }
            catch (Exception exBaemin)
            {
                
            }
        }
        #endregion
    }
}
