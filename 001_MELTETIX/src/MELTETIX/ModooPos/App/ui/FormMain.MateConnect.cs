/*
 * Takes orders and status checks from the MATE CONNECT channel and turns them into stored POS
 * orders, status changes, prints and toasts on the main form. A native callback copies the
 * incoming JSON out of unmanaged memory and forwards it as a Check event. onMateCheck deserializes
 * such JSON on the UI thread and passes each record to receiveMateConnectCheck. That method either
 * updates an existing POS order found by extPosOrderNo, or fetches the full order by ftkOrderNo
 * and hands it to receiveMateConnectOrder, which updates an already linked order or creates a new
 * one. The create and sales-open methods start the connector and run its start-up calls behind a
 * waiting dialog, while the three receive and check handlers first move to the UI thread before
 * they touch _dao and the controls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using MELTETIX.Library.UIControls.form;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.ModooPos.App.lgu;
using MELTETIX.ModooPos.App.mateConnect;
using MELTETIX.ModooPos.App.mateConnect.model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.order;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.sound;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : FormBase, IMessageFilter, KtCallManagerEvent, LgUCallManagerEvent
    {
        /// <summary>
        /// Applies one MATE CONNECT order to the POS. If a delivery-app history row leads to an
        /// order whose ORDER_NO_LINKED equals ftkOrderNo, that order is updated (cancel, status,
        /// address, reprint) and the method returns. Otherwise a new order is built from
        /// mateOrdInfoData and saved with its goods, then the delivery history is written, the
        /// kitchen receipt printed, sync notified and a sound played. Failures become toasts and
        /// log entries, and any exception is caught and logged, so callers never see one.
        /// </summary>
        private void receiveMateConnectOrder(MateOrdCheckDirectData mateOrdCheckDirect, MateOrdInfoData mateOrdInfoData)
        {
            // UI가 생성된 스레드가 아니면, Invoker를 통해 호출한다.
            if (InvokeRequired)
            {
                // Runs this same method again on the UI thread and blocks until it finishes; the
                // return keeps the background-thread call from running the body a second time.
                Invoke(new receiveMateConnectOrderDelegate(receiveMateConnectOrder), mateOrdCheckDirect, mateOrdInfoData);
                return;
            }

            try
            {
                // orderStatus is mapped from the order's own state, while the three flags are read
                // from the check record. An empty orderStatus is only reported at this point; it
                // stops processing just on the linked-order path below, and a new order is still
                // created with status "S".
                string orderStatus = MateConnect.convertToORDER_STATUS(mateOrdInfoData.orderState);
                bool isOrderCompleteStateConfirm = MateConnect.isOrderStateConfirm(mateOrdCheckDirect);
                bool isDeliveryAccept = MateConnect.isDeliveryAccept(mateOrdCheckDirect);
                bool isDeliveryCancelConfirm = MateConnect.isDeliveryCancelFonfirm(mateOrdCheckDirect);

                bool isMessage1 = false;
                bool isShow = false;

                if (string.IsNullOrEmpty(orderStatus) == true)
                {
                    var msg = string.Format(@"MATE CONNECT 주문 상태를 확인 할 수 없습니다.
주문번호 : {0}", mateOrdInfoData.orderStatus);
                    ToastsManager.toastsWarning(msg, 10000);
                    Log.Error(msg);
                }

                // The history row maps the channel order number to the POS order number. With no
                // row, order stays null and control falls through to the new-order path.
                DeliveryAppHistory deliveryHistory = _dao.findDeliveryAppHistoryByOrderNumber(MateConnect.NAME, mateOrdInfoData.ftkOrderNo);
                Order order = deliveryHistory == null ? null : _dao.SelectOrderByOrderID(deliveryHistory?.ORDER_NO_MYBELL);

                // Both conditions must hold to treat the message as an update: the order exists
                // and its linked number equals ftkOrderNo by an ordinal, case-sensitive Compare. A
                // history row that leads to an order with a different linked number also falls
                // through and creates a new order.
                if (string.IsNullOrEmpty(order?.ORDER_NO_LINKED) == false && string.Compare(order.ORDER_NO_LINKED, mateOrdInfoData.ftkOrderNo) == 0)
                {
                    if (string.IsNullOrEmpty(orderStatus))
                    {
                        var msg = string.Format(@"MATE CONNECT 주문의 상태를 변경 할 수 없습니다.
주문번호 : {0}", mateOrdInfoData.ftkOrderNo);
                        ToastsManager.toastsWarning(msg, 10000);
                        Log.Error(msg);
                        return;
                    }

                    // 주문 취소 상태
                    if (OrderUtils.isCanceledOrder(orderStatus) == true)
                    {
                        // A negative result means the cancel was not stored; the method then stops
                        // before sendUpdatedOrder, so sync is only told about cancellations that
                        // were written.
                        if (OrderManager.CancelOrder(_dao, order, true) < 0)
                        {
                            var msg = string.Format(@"MATE CONNECT 주문의 상태를 변경 할 수 없습니다.
주문번호 : {0} - {1}", mateOrdInfoData.ftkOrderNo, mateOrdInfoData.orderStatus);
                            ToastsManager.toastsWarning(msg, 10000);
                            Log.Error(msg);
                            return;
                        }

                        OrderUtils.sendUpdatedOrder(order.ORDER_NO);

                        // convertCheckToPosOrderDisplay turns the order data into the text shown
                        // under the order numbers in the toast.
                        var displayOrderInfo = MateConnect.convertCheckToPosOrderDisplay(mateOrdInfoData);
                        var msg2 = string.Format(@"MATE CONNECT 주문이 취소 되었습니다.
주문번호 : {0} - {1}
{2}", order.ORDER_NO, mateOrdInfoData.ftkOrderNo, displayOrderInfo);
                        ToastsManager.toastsInformation(msg2, 5000);

                        // isShow makes the delivery order view open at the end of this path.
                        isShow = true;
                    }
                    // 주문 취소 상태가 아닌 경우
                    else
                    {
                        // Only a changed status is written. When the stored status already equals
                        // orderStatus there is no update, toast or list refresh, but the address
                        // and print steps below still run.
                        if (string.Compare(order.ORDER_STATUS, orderStatus) != 0)
                        {
                            // A failed status write stops the method here, so the address change,
                            // printing and view switch below are skipped as well.
                            if (_dao.updateOrderStatus(order.ORDER_NO, orderStatus) == false)
                            {
                                var msg = string.Format(@"MATE CONNECT 주문의 상태를 변경 할 수 없습니다.
주문번호 : {0} - {1}", mateOrdInfoData.ftkOrderNo, mateOrdInfoData.orderStatus);
                                ToastsManager.toastsWarning(msg, 10000);
                                Log.Error(msg);
                                return;
                            }

                            if (OrderUtils.isCompletedOrder(orderStatus))
                            {
                                // For a completed order both extra status values passed here are
                                // set to "inComplete" before sync is told and the payment is
                                // recorded from mateOrdInfoData.
                                OrderUtils.updateOrderStatus(_dao, order.ORDER_NO, "inComplete", "inComplete");

                                OrderUtils.sendUpdatedOrder(order.ORDER_NO);

                                // A negative result means the payment could not be stored, and
                                // strMsg holds the reason; the success toast appears only when
                                // UseShowToastMateConnect is on.
                                if (OrderUtils.updateOrderPayment(_dao, order, mateOrdInfoData, out var strMsg) < 0)
                                {
                                    ToastsManager.toastsWarning(strMsg, 10000);
                                }
                                else
                                {
                                    if (Settings.UseShowToastMateConnect == true)
                                    {
                                        var msg = string.Format(@"MATE CONNECT 주문이 완료 되었습니다.
주문번호 : {0} - {1}", order.ORDER_NO, mateOrdInfoData.ftkOrderNo);
                                        ToastsManager.toastsInformation(msg, 5000);
                                    }
                                }
                            }
                            else if (isDeliveryCancelConfirm)
                            {
                                // The delivery-cancel toast is shown whatever
                                // UseShowToastMateConnect says, unlike the completion toast above
                                // and the generic update toast below.
                                var msg = string.Format(@"MATE CONNECT 주문 배달 취소 되었습니다.
주문번호 : {0} - {1}", order.ORDER_NO, mateOrdInfoData.ftkOrderNo);
                                ToastsManager.toastsInformation(msg, 5000);
                            }
                            else if (Settings.UseShowToastMateConnect == true)
                            {
                                var displayOrderInfo = MateConnect.convertCheckToPosOrderDisplay(mateOrdInfoData);

                                var msg = string.Format(@"MATE CONNECT 주문의 상태가 업데이트 되었습니다.
주문번호 : {0} - {1}
{2}", order.ORDER_NO, mateOrdInfoData.ftkOrderNo, displayOrderInfo);
                                ToastsManager.toastsInformation(msg, 5000);
                            }

                            // Refreshes the order list after every stored status change, whichever
                            // toast branch ran.
                            MainFormEvents.UpdateOrderList(null, null, null);
                        }
                    }

                    // 배달 주소 변경
                    if (isDeliveryAccept == true)
                    {
                        // 배달 주소 변경
                        int resultChangeAddress = OrderUtils.updateOrderAddress(_dao, order, mateOrdInfoData, out string summery);
                        // Negative means the address update failed and summery holds the message.
                        // Zero is treated as a change and leads to a toast and a print; a positive
                        // result still sets isShow but prints nothing.
                        if (resultChangeAddress < 0)
                        {
                            ToastsManager.toastsWarning(summery, 10000);
                        }
                        else
                        {
                            isShow = true;
                            if (resultChangeAddress == 0)
                            {
                                bool isMateConnectOrder = OrderUtils.isMateConnectOrder(order);
                                // isMateConnectOrder only picks which of the two message texts is
                                // shown.
                                string strMsg = isMateConnectOrder ? string.Format(@"MATE CONNECT 주문 배달 주소가 변경 되었습니다.
주문번호 : {0} - {1}", order.ORDER_NO, mateOrdInfoData.ftkOrderNo) : string.Format("{0} 주문의 배달 주소가 변경되었습니다.", mateOrdInfoData.ftkOrderNo);
                                ToastsManager.toastsInformation(strMsg, 5000);

                                isMessage1 = true;
                            }
                        }
                    }

                    // 영수증 출력
                    if (isOrderCompleteStateConfirm == true)
                    {
                        // A confirmed order-complete state sets the same flag as an address
                        // change, so an address change and a confirmation together cause a single
                        // print, not two.
                        isMessage1 = true;
                    }

                    if (isMessage1 == true)
                    {
                        // Shop orders print in the MATE shop mode; every other order prints in the
                        // rider mode.
                        EPRINT_PROCESS_MODE printMode = OrderUtils.isShopOrder(order) ? 
                            EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_MATE_SHOP : 
                            EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__RIDER_MATE;
                        
                        CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(printMode, order.ORDER_UUID, order.ORDER_NO);
                    }

                    if (isShow == true)
                    {
                        _subMain?.ISM_Show_OrderDelivery();
                    }

                    // The linked-order path always ends here, so nothing below runs for an
                    // existing order.
                    return;
                }

                // new
                string addressJibun = string.IsNullOrEmpty(mateOrdInfoData?.address?.addressJibun) ? string.Empty : mateOrdInfoData.address.addressJibun + " " + mateOrdInfoData.address.addressDetail;
                // Each full address joins its base and detail parts with one space; a missing base
                // part makes the whole string empty even when a detail exists. Example:
                // addressRoad "A-ro 12" with addressRoadDetail "101" gives "A-ro 12 101".
                string addressRoad = string.IsNullOrEmpty(mateOrdInfoData?.address?.addressRoad) ? string.Empty : mateOrdInfoData.address.addressRoad + " " + mateOrdInfoData.address.addressRoadDetail;

                // Each address is split into main, middle and sub parts; the part stays null when
                // that address is empty.
                AddressUtils.AddressPart addressPartJibun = string.IsNullOrEmpty(addressJibun) ? null : AddressUtils.splitAddressLandLotBased(addressJibun, false);
                AddressUtils.AddressPart addressPartRoad = string.IsNullOrEmpty(addressRoad) ? null : AddressUtils.splitAddressRoadName(addressRoad, false);

                // The 21-character Nanoid becomes ORDER_UUID, and the POS order number is
                // generated with the "D" prefix argument.
                string orderUUID = Nanoid.Nanoid.Generate(size: 21);
                string orderNo = OrderUtils.generateOrderNo(_dao, "D");
                string orderType = MateConnect.convertToORDER_TYPE(mateOrdInfoData);
                string orderFrom = MateConnect.convertToORDER_FROM(mateOrdInfoData);
                int orderFromValue = OrderFrom.getFrom(orderFrom);
                string orderTypeSub = MateConnect.convertToORDER_TYPE_SUB(mateOrdInfoData);

                // phoneNo is preferred; safePhoneNo is used only when phoneNo is null or empty.
                string orderTelNum = string.IsNullOrEmpty(mateOrdInfoData.phoneNo) ? mateOrdInfoData.safePhoneNo : mateOrdInfoData.phoneNo;

                string prepaidCmpCode = string.Empty;

                // Hyphens are removed, so "010-1234-5678" becomes "01012345678". The value stays
                // null when neither number is present, which skips the customer step below.
                string customerTelNum = string.IsNullOrEmpty(orderTelNum) ? null : orderTelNum.Replace("-", string.Empty).Trim();
                // When the jibun address could not be split, the first address field is empty and
                // the second holds the whole jibun string; the jibun main and sub values below
                // follow the same rule.
                string customerAddr1 = addressPartJibun == null ? string.Empty : addressPartJibun.main + " " + addressPartJibun.middle;
                string customerAddr2 = addressPartJibun == null ? addressJibun : addressPartJibun.sub;

                string addressJibunMain = addressPartJibun == null ? string.Empty : addressPartJibun.main + " " + addressPartJibun.middle;
                string addressJibunSub = addressPartJibun == null ? addressJibun : addressPartJibun.sub;

                string addressRoadMain = addressPartRoad == null ? string.Empty : addressPartRoad.main + " " + addressPartRoad.middle;
                string addressRoadSub = addressPartRoad == null ? addressRoad : addressPartRoad.sub;

                // addressGubun is "R" whenever a road address exists, "D" when only a jibun
                // address exists, and empty otherwise. displayAddr takes the road middle part only
                // for "R" with a parsed road address, otherwise the jibun middle part or an empty
                // string.
                string addressGubun = string.IsNullOrEmpty(addressRoad) ? string.IsNullOrEmpty(addressJibun) ? string.Empty : "D" : "R";
                string displayAddr = string.Compare("R", addressGubun, true) == 0 && addressPartRoad != null ? addressPartRoad.middle : addressPartJibun == null ? string.Empty : addressPartJibun.middle;

                string recoveryStatus = "N";

                // convert fills isPaid, paymentMethod and prepaidCmpCode2. A negative result only
                // shows an error toast, and creation continues with whatever the out values hold.
                if (MateConnect.convert(mateOrdInfoData, out bool isPaid, out string paymentMethod, out string prepaidCmpCode2) < 0)
                {
                    string msg = string.Format(@"MATE CONNECT 주문의 결제 정보를 확인 할 수 없습니다.
MATE CONNECT 주문번호 : {0}", mateOrdInfoData.ftkOrderNo);
                    ToastsManager.toastsError(msg, 10000);
                }

                // When the order is paid but convert gave no prepaid company code, one is chosen
                // from the numeric ORDER_FROM value: 101 to 106 each map to a fixed code, and any
                // other value leaves the code as it was. Example: orderFromValue 103 gives
                // "PP008".
                if (isPaid == true && string.IsNullOrEmpty(prepaidCmpCode2))
                {
                    if (101 == orderFromValue)
                    {
                        prepaidCmpCode2 = "PP001";
                    }
                    else if (102 == orderFromValue)
                    {
                        prepaidCmpCode2 = "PP002";
                    }
                    else if (103 == orderFromValue)
                    {
                        prepaidCmpCode2 = "PP008";
                    }
                    else if (104 == orderFromValue)
                    {
                        prepaidCmpCode2 = "PP009";
                    }
                    else if (105 == orderFromValue)
                    {
                        prepaidCmpCode2 = "PP010";
                    }
                    else if (106 == orderFromValue)
                    {
                        prepaidCmpCode2 = "PP007";
                    }
                }

                prepaidCmpCode = prepaidCmpCode2;

                // A customer record is added only for an unknown phone number; an existing
                // customer is left unchanged, and a failed insert only warns without stopping the
                // order.
                if (string.IsNullOrEmpty(customerTelNum) == false)
                {
                    var cust = _dao.GetCustomerByCustomerTelNum(customerTelNum);
                    if (cust == null)
                    {
                        cust = new Customer()
                        {
                            CUSTOMER_TEL_NUM = customerTelNum,
                            CUSTOMER_NAME = string.Empty,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = customerAddr1,
                            CUSTOMER_ADDRESS_2 = customerAddr2,
                            DISPLAY_ADDR = displayAddr,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = addressRoadMain,
                            ROAD_NAME_ADDRESS_2 = addressRoadSub,
                            ADDRESS_GUBUN = addressGubun,
                            CURRPOINT = 0
                        };

                        if (_dao.insertCustomer(cust) < 0)
                        {
                            ToastsManager.toastsWarning("고객 정보를 추가 할 수 없습니다.", 5000);
                        }
                    }
                }

                // The channel's identifiers and display fields are kept as JSON in
                // LINKED_ORDER_INFO. reserve_datetime joins date and time with null parts treated
                // as empty, printDeliveryReceipt is false only when StringUtils.isNo accepts
                // hookingPrtYn, and significant is set only when maxRiderCount is above zero.
                var linkedOrderInfo = new LinkedOrderInfo()
                {
                    code = mateOrdInfoData.orderChannel,
                    extra_code = mateOrdInfoData.orderChannelDetail,
                    name = mateOrdInfoData.orderChannelName,
                    store_name = string.Empty,
                    order_no = mateOrdInfoData.ftkOrderNo,
                    order_no_sub = mateOrdInfoData.orderNo,
                    waiting_no = mateOrdInfoData.displayOrderNo,
                    receipt_no = mateOrdInfoData.customerNo,
                    extra_no1 = null,
                    reserve_datetime = (mateOrdInfoData.reserveDate ?? string.Empty) + (mateOrdInfoData.reserveTime ?? string.Empty),
                    waiting_time = mateOrdInfoData.deliveryTimeMinutes,
                    printDeliveryReceipt = !StringUtils.isNo(mateOrdInfoData.hookingPrtYn),
                    significant = mateOrdInfoData.maxRiderCount > 0 ? "추가배달" : string.Empty,
                };

                string linkedOrderInfoJson = JsonConvert.SerializeObject(linkedOrderInfo);

                // A new order starts with ORDER_STATUS "S", cooking "inProcess", serving
                // "inBefore", and payment "inComplete" only when isPaid. ORDER_PACKAGE_FLAG is "P"
                // only for a shop order whose subtype is to-go, and DISCOUNT_TYPE is "W" only for
                // a non-zero discount.
                Order saveOrder = new Order()
                {
                    ORDER_UUID = orderUUID,
                    ORDER_NO = orderNo,
                    ORDER_NO_LINKED = mateOrdInfoData.ftkOrderNo,
                    ORDER_NO_SUB = mateOrdInfoData.orderNo,
                    ORDER_NO_SUB2 = mateOrdInfoData.displayOrderNo,
                    CUSTOMER_TEL_NUM = customerTelNum,
                    ZIPCODE = string.Empty,
                    CUSTOMER_ADDRESS_1 = customerAddr1,
                    CUSTOMER_ADDRESS_2 = customerAddr2,
                    NEW_ZIPCODE = string.Empty,
                    ROAD_NAME_ADDRESS_1 = addressRoadMain,
                    ROAD_NAME_ADDRESS_2 = addressRoadSub,
                    ADDRESS_GUBUN = addressGubun,
                    DISPLAY_ADDR = displayAddr,
                    PAYMENT_METHOD = paymentMethod,
                    ORDER_TYPE = orderType,
                    ORDER_TYPE_SUB = orderTypeSub,
                    ORDER_PACKAGE_FLAG = OrderUtils.isShopOrder(orderType) && OrderUtils.isTogoOrder(orderTypeSub) ? "P" : string.Empty,
                    ORDERED_STORE_NAME = string.Empty,
                    AMOUNT = mateOrdInfoData.totalAmount,
                    PAYMENT = mateOrdInfoData.saleAmount,
                    DISCOUNT = mateOrdInfoData.discountAmount,
                    DISCOUNT_TYPE = mateOrdInfoData.discountAmount == 0 ? string.Empty : "W",
                    DISCOUNT_AMOUNT = mateOrdInfoData.discountAmount,
                    ORDER_DATE = DateTime.Now,
                    ORDER_MEMO = mateOrdInfoData.messages?.message,
                    ORDER_MEMO_STORE = mateOrdInfoData.messages?.message,
                    ORDER_MEMO_RIDER = mateOrdInfoData.messages?.messageRider,
                    ORDER_STATUS = "S",
                    PREPAIDCMPCODE = prepaidCmpCode,
                    MPAIDPOINT = 0,
                    RECOVERY_STATUS = recoveryStatus,
                    CUSTOMER_NAME = string.Empty,
                    OrderGoodsList = MateConnect.getOrderGoods(_dao, orderNo, mateOrdInfoData, orderFrom, orderTypeSub),
                    ORDER_FROM = orderFrom,
                    ORDER_TEL_NUM = orderTelNum,
                    LAND_LOT_BASED_ADDRESS = addressJibun,
                    ROAD_NAME_ADDRESS = addressRoad,
                    PRODUCT_CODE = "mate_connect",
                    DEVICE_ID = mateOrdInfoData.storeCode,
                    LINKED_ORDER_INFO = linkedOrderInfoJson,
                    COOKING_STATUS = "inProcess",
                    SERVING_STATUS = "inBefore",
                    PAYMENT_STATUS = isPaid ? "inComplete" : "inBefore",
                };

                // An order with no goods is only flagged and is still saved. The loops below then
                // skip a missing list.
                if (saveOrder.OrderGoodsList == null || saveOrder.OrderGoodsList.Count < 1)
                {
                    ToastsManager.toastsError(string.Format("MATE CONNECT 주문 상품을 확인 할 수 없습니다."), 10000);
                }

                // saveOrder is passed by ref, and each goods row then gets the ORDER_NO read back
                // from saveOrder before V2SaveOrderGoods writes it.
                if (_dao.SaveOrderInfor(ref saveOrder) == true)
                {
                    if (saveOrder.OrderGoodsList != null)
                    foreach (var goods in saveOrder.OrderGoodsList)
                    {
                        if (goods != null)
                        {
                            goods.ORDER_NO = saveOrder.ORDER_NO;
                            // A negative result for one goods row only raises a toast with the
                            // code; the remaining rows are still written and nothing here undoes
                            // the saved order.
                            int resultOfSaveGoods = _dao.V2SaveOrderGoods(goods);
                            if (resultOfSaveGoods < 0)
                            {
                                ToastsManager.toastsError(string.Format("주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME, resultOfSaveGoods),10000);
                            }
                        }
                    }

                    // A second pass writes a history row with argument 1 for each goods item,
                    // after all goods rows have been written.
                    if (saveOrder.OrderGoodsList != null)
                    foreach (var goods in saveOrder.OrderGoodsList)
                    {
                        if (saveOrder != null)
                        {
                            var ret = _dao.V2InsertOrderGoodsHistory(goods, 1);
                            if(ret<0)
                            {
                                ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})", goods.DISPLAY_ORDER, goods.NAME,ret), 10000);
                            }
                        }
                    }
                }
                else
                {
                    // When the order header cannot be saved, no goods, history, print, sync or
                    // sound step runs.
                    var msgSave = string.Format(@"MATE CONNECT 주문을 저장할 수 없습니다.
주문번호 : {0}", mateOrdInfoData.ftkOrderNo);
                    ToastsManager.toastsError(msgSave, 10000);
                    Log.Error(msgSave);
                    return;
                }

                // The delivery view opens and the window may be raised before the history row is
                // written, so both happen even if that write fails.
                _subMain?.ISM_Show_OrderDelivery();

                if (SettingPopUp.isEnabledPopUpOrderApp() == true)
                {
                    windowBringToTop();
                }

                // A failed delivery-app history write warns and returns, so the kitchen receipt,
                // the sync notice and the sound are skipped for this order.
                int resultInsertDeliveryHistory = MateConnect.addDeliveryAppHistory(_dao, orderNo, mateOrdInfoData);
                if (resultInsertDeliveryHistory < 0)
                {
                    ToastsManager.toastsWarning("MATE CONNECT 주문 이력 정보를 저장할 수 없습니다.", 10000);
                    return;
                }

                // 주방영수증 출력 //------------------------------------------------------------------------
                PrintUtils.printShopReceipt(_dao, saveOrder);

                // add syncAgent
                if (GlobalValue.IsOrderPosMode)
                {
                    // In order-POS mode a place-order notice is sent with number, UUID and
                    // argument 1; otherwise a placed-order notice is sent with the number and
                    // true.
                    OrderUtils.sendPlaceOrder(saveOrder.ORDER_NO, saveOrder.ORDER_UUID, 1);
                }
                else
                {
                    OrderUtils.sendPlacedOrder(saveOrder.ORDER_NO, true);
                }

                // Whether a sound plays follows UsePlaySoundPlaceOrder.
                SoundManager.playSoundOrder(saveOrder, Settings.UsePlaySoundPlaceOrder, false);
            }
            catch (Exception e)
            {
                // An exception ends processing with only a log entry; anything already stored
                // before it stays stored.
                Log.Error(e);
            }
        }

        /// <summary>
        /// Handles one check record. Without ftkOrderNo, the record refers to an existing POS order
        /// by extPosOrderNo and is handled here in order: delivery accept, delivery cancel,
        /// confirmation, then status. With ftkOrderNo, the full order is fetched and
        /// receiveMateConnectOrder decides between updating and creating.
        /// </summary>
        private void receiveMateConnectCheck(MateOrdCheckDirectData mateOrdCheckDirect)
        {
            // UI가 생성된 스레드가 아니면, Invoker를 통해 호출한다.
            if (InvokeRequired)
            {
                // Same UI-thread marshalling as receiveMateConnectOrder; the return keeps the body
                // from running twice.
                Invoke(new receiveMateConnectCheckDelegate(receiveMateConnectCheck), mateOrdCheckDirect);
                return;
            }

            try
            {
                // The presence of ftkOrderNo chooses between the two routes described above.
                string BaemincheckMsgKey = mateOrdCheckDirect.ftkOrderNo;

                if (string.IsNullOrEmpty(BaemincheckMsgKey))
                {
                    // When both numbers are empty nothing is updated; control goes straight to the
                    // view switch further down.
                    if (string.IsNullOrEmpty(mateOrdCheckDirect.extPosOrderNo) == false)
                    {
                        // extPosOrderNo is looked up as a POS order number; an unknown number
                        // warns and stops.
                        var order = _dao.SelectOrderByOrderID(mateOrdCheckDirect.extPosOrderNo);
                        if (order == null)
                        {
                            ToastsManager.toastsWarning(
                                string.Format("주문정보를 확인 할 수 없는 MATE CONNECT 주문입니다.\r\n주문번호 : {0}", mateOrdCheckDirect.extPosOrderNo), 10000);
                            return;
                        }

                        // Delivery info is requested by sales date and order number. Its data may
                        // be null, which skips the address update and is passed as it is to
                        // updateOrderPayment.
                        var orderBaeminInfo = MateConnect.orderDeliveryInfo(order.SALES_DATE, order.ORDER_NO)?.data;
                        bool isOrderCompleteStateConfirm = MateConnect.isOrderStateConfirm(mateOrdCheckDirect);
                        bool isDeliveryAccept = MateConnect.isDeliveryAccept(mateOrdCheckDirect);
                        bool isDeliveryCancel = MateConnect.isDeliveryCancelFonfirm(mateOrdCheckDirect);
                        bool isMessage1 = false;
                        bool isChangedAddress = false;

                        // 배달 주소 변경
                        if (isDeliveryAccept)
                        {
                            if (orderBaeminInfo != null)
                            {
                                // 배달 주소 변경
                                int resultChangeAddress = OrderUtils.updateOrderAddress(_dao, order, orderBaeminInfo, out string summery);
                                // Same result convention as in receiveMateConnectOrder: negative
                                // is a failure with summery as the message, and zero is a change
                                // that toasts and later prints.
                                if (resultChangeAddress < 0)
                                {
                                    ToastsManager.toastsWarning(summery, 10000);
                                }
                                else
                                {
                                    isChangedAddress = true;
                                    if (resultChangeAddress == 0)
                                    {
                                        ToastsManager.toastsInformation(string.Format(@"주문번호 : {0}
배달 주소가 변경 되었습니다.", order.ORDER_NO), 5000);

                                        isMessage1 = true;
                                    }
                                }
                            }

                            // A delivery acceptance also records a MATE CONNECT delivery agency
                            // call with status "register" and zero charges. Its memo is the rider
                            // memo, or the order memo when the rider memo is empty. REGISTER_TIME
                            // is UTC shifted nine hours ahead and formatted as "yyyy-MM-dd
                            // HH:mm:ss".
                            DeliveryAgencyCall deliveryAgencyCall = new DeliveryAgencyCall
                            {
                                ORDER_NO = order.ORDER_NO,
                                AGENCY = MateConnect.NAME,
                                CALL_NO = string.Empty,
                                CALL_NO_SUB = null,
                                PHONE = MateConnect.convertToCustomerTelNo(order),
                                CHARGE = 0,
                                EXTRA_CHARGE = 0,
                                TOTAL_CHARGE = 0,
                                COOKING_TIME = 0,
                                MEMO = string.IsNullOrEmpty(order.ORDER_MEMO_RIDER) == false ? order.ORDER_MEMO_RIDER : order.ORDER_MEMO,
                                STATUS = "register",
                                AVAILABLE_COOKING_TIMES = null,
                                DELIVERY_RIDER_STATUS = null,
                                DELIVERY_NOTICE = null,
                                DELIVERY_MAN_ID = null,
                                DELIVERY_MAN_NAME = null,
                                DELIVERY_MAN_PHONE = null,
                                REGISTER_TIME = DateTime.UtcNow.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"),
                                ASSIGN_TIME = null,
                                PICKUP_TIME = null,
                                COMPLETE_TIME = null,
                                payments = null
                            };

                            int resultSaveDelivery = _dao.SaveDeliveryAgencyCall(deliveryAgencyCall);
                            // A failed save only raises a toast; processing continues to the
                            // status step.
                            if (resultSaveDelivery < 0)
                            {
                                ToastsManager.toastsError("MATE CONNECT 배달호출 정보를 저장할 수 없습니다.", 10000);
                            }
                        }
                        else if (isDeliveryCancel == true)
                        {
                            // The stored call is marked "cancel" without checking the result, and
                            // processing continues to the status step.
                            _dao.UpdateDeliveryAgencyCallStatus(order.ORDER_NO, "cancel");
                        }
                        else if (isOrderCompleteStateConfirm == true)
                        {
                            // Confirmation prints the delivery statement and returns at once, so
                            // there is no status update, list refresh or view switch for this
                            // record.
                            isMessage1 = true;

                            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT, order.ORDER_UUID, order.ORDER_NO);
                            return;
                        }

                        // orderStatus
                        var orderStatus = MateConnect.convertCheckToORDER_STATUS(mateOrdCheckDirect?.orderStatus);
                        // An unmapped status is warned about here and then stops the method at the
                        // next check.
                        if (string.IsNullOrEmpty(orderStatus) == true)
                        {
                            var msg = string.Format(@"MATE CONNECT 주문 상태를 확인 할 수 없습니다.
주문번호 : {0}", mateOrdCheckDirect.extPosOrderNo);
                            ToastsManager.toastsWarning(msg, 10000);
                            Log.Error(msg);
                        }

                        // Processing stops for an empty status, and also for a status equal to the
                        // stored one; in that case the list is refreshed only when the address
                        // changed.
                        if (string.IsNullOrEmpty(orderStatus))
                        {
                            var msg = string.Format(@"MATE CONNECT 주문의 상태를 변경 할 수 없습니다.
주문번호 : {0}", mateOrdCheckDirect.extPosOrderNo);
                            ToastsManager.toastsWarning(msg, 10000);
                            Log.Error(msg);
                            return;
                        }
                        else if (string.Compare(order.ORDER_STATUS, orderStatus) == 0)
                        {
                            if (isChangedAddress)
                            {
                                MainFormEvents.UpdateOrderList(null, null, null);
                            }

                            return;
                        }

                        // An order already cancelled on the POS is not changed by later status
                        // checks; this test comes after the equality test above.
                        if (OrderUtils.isCanceledOrder(order))
                        {
                            return;
                        }

                        // 주문 완료 상태
                        if (OrderUtils.isCompletedOrder(orderStatus) == true)
                        {
                            // 배달 정보 업데이트
                            _dao.UpdateDeliveryAgencyCallStatus(order.ORDER_NO, "complete", COMPLETE_TIME: DateTimeUtils.getDisplayTimeNowKorea());

                            // 결제 정보 업데이트
                            if (OrderUtils.updateOrderPayment(_dao, order, orderBaeminInfo, out var strMsg) < 0)
                            {
                                ToastsManager.toastsWarning(strMsg, 10000);
                            }
                        }

                        // For a completed status the delivery call and the payment were updated
                        // above before this write. If the write fails they stay as they are, and
                        // the method returns without printing or refreshing.
                        if (_dao.updateOrderStatus(order.ORDER_NO, orderStatus) == false)
                        {
                            var msg = string.Format(@"MATE CONNECT 주문의 상태를 변경 할 수 없습니다.
주문번호 : {0}", mateOrdCheckDirect.extPosOrderNo);
                            ToastsManager.toastsWarning(msg, 10000);
                            Log.Error(msg);
                            return;
                        }

                        if (isMessage1 == true)
                        {
                            // This path prints shop orders in the _CHECK shop mode, unlike the
                            // order path; other orders use the rider mode.
                            EPRINT_PROCESS_MODE printMode = OrderUtils.isShopOrder(order) ? 
                                EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__DELIVERY_MATE_SHOP_CHECK : 
                                EPRINT_PROCESS_MODE.FIRST_PRINT_ONE_OPTION__RIDER_MATE;

                            CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(printMode, order.ORDER_UUID, order.ORDER_NO);
                        }

                        // The status toast here is always shown, whatever the MATE CONNECT toast
                        // setting says.
                        var displayOrderInfo = MateConnect.convertCheckToPosOrderDisplay(mateOrdCheckDirect.orderStatus);
                        var msg2 = string.Format(@"주문번호 : {0}
{1}", mateOrdCheckDirect.extPosOrderNo, displayOrderInfo);
                        ToastsManager.toastsInformation(msg2, 5000);

                        MainFormEvents.UpdateOrderList(null, null, null);
                    }

                    // Reached after a handled extPosOrderNo record and also when both numbers are
                    // empty; the window is raised only when the delivery agency pop-up setting
                    // allows it.
                    _subMain?.ISM_Show_OrderDelivery();

                    if (SettingPopUp.isEnabledPopUpDeliveryAgency() == true)
                    {
                        windowBringToTop();
                    }

                    return;
                }

                // The full order is fetched by ftkOrderNo; a null response means nothing further
                // happens for this record.
                var mateOrderResponse = MateConnect.orderInfo(BaemincheckMsgKey);
                if (mateOrderResponse != null)
                {
                    receiveMateConnectOrder(mateOrdCheckDirect, mateOrderResponse.data);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 배민 커넥터 주문 이벤트
        /// </summary>
        private int mateConnectOrderCallback(IntPtr recvJson, ref int recvLen)
        {
            // Native callback. recvLen counts characters, so the byte count is recvLen times
            // JsonCharSetSize; for example 100 characters at size 2 copy 200 bytes before
            // MateConnectApi.ToString decodes them.
            try
            {
                int length = recvLen * MateConnectApi.JsonCharSetSize;
                byte[] bytes = new byte[length];
                Marshal.Copy(recvJson, bytes, 0, length); // 주소에서 바이트 배열로 복사
                var json = MateConnectApi.ToString(bytes);
                Log.Info("mateConnectOrderCallback : " + json);

                // The JSON is only logged and forwarded as a Check event; the callback itself does
                // no order work.
                MainFormEvents.MateConnect(MateConnectParm1.Check, json);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }

            // Returns 0 every time, even when copying or decoding threw.
            return 0;
        }

        /// <summary>
        /// Returns 0 when the data was handled, -1 when the JSON gives no object, -10 when
        /// MateConnectApi reports failure, and -99 on any exception.
        /// </summary>
        private int onMateCheck(string json)
        {
            try
            {
                // UI가 생성된 스레드가 아니면, Invoker를 통해 호출한다.
                if (InvokeRequired)
                {
                    // Invoke returns the UI-thread call's result as an object, which is cast back
                    // and returned to the caller.
                    return (int)Invoke(new onMateCheckDelegate(onMateCheck), new object[] { json });
                }

                ResponseMateOrdCallback check = JsonConvert.DeserializeObject<ResponseMateOrdCallback>(json);
                if (check == null)
                {
                    Log.Info("MateOrdCheckDirectData is null");
                    ToastsManager.toastsWarning("MATE CONNECT 주문이 수신되었으나 정보를 확인 할 수 없습니다.", 10000);
                    return -1;
                }

                if (MateConnectApi.isSuccess(check) == false)
                {
                    ToastsManager.toastsError(MateConnectApi.getErrorMessage(check), 10000);
                    return -10;
                }

                // Records are handled one by one on the UI thread; a null data list handles
                // nothing and still returns 0.
                check.data?.ForEach(o =>
                {
                    receiveMateConnectCheck(o);
                });

                return 0;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError(e.Message, 10000);
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Starts the connector with the order handler window, then runs doExscuteCheckMateConnect
        /// behind a waiting dialog. It returns 0 even when the dialog job fails, and an error toast
        /// appears only if a message came back; -99 is returned only for an exception.
        /// </summary>
        private int mateConnectCreate()
        {
            try
            {
                var windowHandle = getOrderHandlerWindowHandle();
                MateConnect.create("W", null, null, windowHandle, false);

                var funcCheck = new FormWaitJob.callbackDoJob(WindowToolUtils.doExscuteCheckMateConnect);
                var result = UiUtils.doWatingDialogJob(this, funcCheck, windowHandle, -1, "MATE CONNECT를 실행합니다.\r\n잠시만 기다려 주십시오.", out var msg, out var outData);
                if (result < 0 && string.IsNullOrEmpty(msg) == false)
                {
                    ToastsManager.toastsError(msg, 10000);
                }

                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                ToastsManager.toastsError(e.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Starts the connector first if it is not running. It returns 1 when sales are already
        /// open, without showing a dialog. Otherwise it runs doSalesOpenMateConnect behind a
        /// waiting dialog and returns 0 whatever that job returned, or -99 on an exception.
        /// </summary>
        private int mateConnectSalesOpen()
        {
            try
            {
                var windowHandle = getOrderHandlerWindowHandle();

                if (MateConnect.IsRunning == false)
                {
                    MateConnect.create("W", null, null, windowHandle, false);
                }

                if (MateConnect.IsSalesOpen == true)
                {
                    return 1;
                }

                var funcCheck = new FormWaitJob.callbackDoJob(WindowToolUtils.doSalesOpenMateConnect);
                var result = UiUtils.doWatingDialogJob(this, funcCheck, windowHandle, -1, "MATE CONNECT 영업 시작을 호출합니다.\r\n잠시만 기다려 주십시오.", out var msg, out var outData);
                if (result < 0 && string.IsNullOrEmpty(msg) == false)
                {
                    ToastsManager.toastsError(msg, 10000);
                }

                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                ToastsManager.toastsError(e.Message, 10000);
                return -99;
            }
        }

        private void mateConnectOrderCheckEnd(bool destory)
        {
            // The destory flag is passed on unchanged to ordCheckEnd.
            MateConnect.ordCheckEnd(destory);
        }
    }
}
