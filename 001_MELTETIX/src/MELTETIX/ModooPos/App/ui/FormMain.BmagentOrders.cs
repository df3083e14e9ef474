/*
 * Mirrors orders from the Bmagent connection into the POS order tables, running the database work
 * on the form's UI thread. receiveBmagentOrder does one of two things. If an order is already
 * linked through ORDER_NO_SUB, it updates it: it applies a cancel, a completion with payment, or a
 * rebuild of goods and amount after a partial cancellation. Otherwise it builds a new delivery
 * order and saves its customer, goods, history and address, then prints a receipt and sends
 * notifications. syncBmagentOrders and syncBmagentOrder compare fetched orders with the stored
 * ones and call receiveBmagentOrder only on a difference, or send a still-NEW order through
 * OnOrderStatusChangedHandler. That handler parks NEW orders as pending rows that
 * receiveBmagentOrder later deletes, while OnServiceStatusChangedHandler turns connection events
 * into toasts and requests the order list after login.
 */
using Ionic.Zip;
using Ionic.Zlib;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MELTETIX.ModooPos.App.baemin;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.sound;
#region 음성합성
#endregion 음성합성
using MELTETIX.ModooPos.App.ui.common;
using MELTETIX.ModooPos.App.ui.main;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using QUADARIO.CydeNia.App.Utils;
using TR.MybellSocket.Core.Common;
using TRControls;

namespace MELTETIX.ModooPos.App.ui
{
    public partial class FormMain : MELTETIX.Library.UIControls.form.FormBase, IMessageFilter, MELTETIX.ModooPos.App.KTOpenApi.KtCallManagerEvent, MELTETIX.ModooPos.App.lgu.LgUCallManagerEvent
    {
        /// <summary>
        /// Turns one agent order into POS data and updates the linked order or inserts a new one.
        /// It returns -1 for an unmapped status and -20 or -30 for failed saves. It returns 10 when
        /// cancelling fails, 1 after any update-path message, 0 after an insert and -99 on an
        /// exception.
        /// </summary>
        private int receiveBmagentOrder(MELTETIX.ModooPos.App.baemin.model.OrderData bmOrder)
        {
            // Invoke blocks the calling thread until the method has run again on the UI thread, so
            // the DAO calls, toasts and view updates below always run there; the boxed int result
            // is cast back.
            if (base.InvokeRequired)
            {
                return (int)base.Invoke(new receiveBmagentOrderDelegate(receiveBmagentOrder), new object[] { bmOrder });
            }

            try
            {
                // Deletes the pending row that OnOrderStatusChangedHandler inserts for NEW orders,
                // keyed by the same sales date, agent order number and product code "bmagent",
                // before anything else happens.
                this._dao.deleteTRelaidOrder(MELTETIX.ModooPos.App.common.GlobalValue.SalesDate, bmOrder.orderNo, "bmagent");

                // posOrder is the POS ORDER_STATUS string for the agent's status; an empty value
                // means no mapping exists, and the check below then returns -1 before any order is
                // read or written.
                var posOrder = MELTETIX.ModooPos.App.baemin.BmagentUtils.convertToORDER_STATUS(bmOrder);

                var hasToPrintKitchen = MELTETIX.ModooPos.App.baemin.BmagentUtils.isOrderStateReceipt(bmOrder);

                var hasToPrintKitchen1 = false;

                // Set only when a cancel or completion is actually applied; at the end of the
                // update path it decides whether the delivery order view is shown.
                var hasStatusChanged = false;

                if (string.IsNullOrEmpty(posOrder))
                {
                    string sMessage = string.Format("배민주문접수PC Lite 주문 상태를 확인 할 수 없습니다.\r\n주문번호 : {0}", bmOrder.orderStatus);
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(sMessage, 10000);
                    Log.Error(sMessage);

                    return -1; ;
                }

                // The stored order counts as this agent order only when ORDER_NO_LINKED is
                // non-empty and equals the agent order number (case-sensitive compare); in every
                // other case execution falls through to inserting a new order.
                var orderExist = OrderUtils.getOrderByOrderNO_SUB(this._dao, bmOrder.orderNo);
                if (orderExist != null && !string.IsNullOrEmpty(orderExist.ORDER_NO_LINKED) && string.Compare(orderExist.ORDER_NO_LINKED, bmOrder.orderNo) == 0)
                {
                    // ?? order exist
                    // update order status
                    if (string.IsNullOrEmpty(posOrder))
                    {
                        string sMessage = string.Format("배민주문접수PC Lite 주문의 상태를 변경 할 수 없습니다.\r\n주문번호 : {0}", bmOrder.orderNo);
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(sMessage, 10000);
                        Log.Error(sMessage);
                        return -2;
                    }

                    // Cancel branch: only an order not already cancelled is cancelled, so a
                    // repeated cancel for an already cancelled order writes nothing and still
                    // returns 1.
                    if (MELTETIX.ModooPos.App.common.OrderUtils.isCanceledOrder(posOrder))
                    {
                        var isCanceledOrder = MELTETIX.ModooPos.App.common.OrderUtils.isCanceledOrder(orderExist);
                        if (!isCanceledOrder)
                        {
                            // A negative result aborts with 10 before the update is broadcast, so
                            // the toast, order protection and list refresh below happen only after
                            // a successful cancel.
                            var result = MELTETIX.ModooPos.App.order.OrderManager.CancelOrder(this._dao, orderExist, true);
                            if (result < 0)
                            {
                                string sMessage = string.Format(
                                    "배민주문접수PC Lite 주문의 상태를 변경 할 수 없습니다.\r\n주문번호 : {0} - {1}",
                                    bmOrder.orderNo,
                                    bmOrder.orderStatus
                                    );
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(sMessage, 10000);
                                Log.Error(sMessage);
                                return 10;
                            }
                            // After the cancel, the update is broadcast, a toast shows both the
                            // POS and agent numbers plus the display text, and the order list is
                            // refreshed.
                            MELTETIX.ModooPos.App.common.OrderUtils.sendUpdatedOrder(orderExist.ORDER_NO);

                            string sMessageCancel = string.Format(
                                "배민주문접수PC Lite 주문이 취소 되었습니다.\r\n주문번호 : {0} - {1}\r\n{2}",
                                orderExist.ORDER_NO,
                                bmOrder.orderNo,
                                MELTETIX.ModooPos.App.baemin.BmagentUtils.convertCheckToPosOrderDisplay(bmOrder)
                                );
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(sMessageCancel, 5000);
                            MELTETIX.ModooPos.App.baemin.BmagentUtils.doOrderProtection(this._dao, orderExist);
                            MainFormEvents.UpdateOrderList(null, null, null);

                            hasStatusChanged = true;
                        }

                    }
                    else
                    {
                        // Every non-cancel status is written straight to ORDER_STATUS; if that
                        // write fails the method returns -20 before any completion or amount
                        // handling.
                        var result = this._dao.updateOrderStatus(orderExist.ORDER_NO, posOrder);
                        if (false == result)
                        {
                            string sMessage = string.Format(
                                "배민주문접수PC Lite 주문의 상태를 변경 할 수 없습니다.\r\n주문번호 : {0} - {1}",
                                bmOrder.orderNo,
                                bmOrder.orderStatus
                                );
                            MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(sMessage, 10000);
                            Log.Error(sMessage);
                            return -20;
                        }

                        // On completion, OrderUtils.updateOrderStatus is called with inComplete
                        // for both status arguments, the change is broadcast, and then the payment
                        // is updated from the agent order.
                        if (OrderUtils.isCompletedOrder(posOrder))
                        {
                            OrderUtils.updateOrderStatus(this._dao, orderExist.ORDER_NO, "inComplete", "inComplete");
                            MELTETIX.ModooPos.App.common.OrderUtils.sendUpdatedOrder(orderExist.ORDER_NO);

                            string sMessagePayment;
                            // A negative payment result shows the message returned by
                            // updateOrderPayment in place of the completion toast; the completion
                            // toast also needs UseShowToastBmagent to be on.
                            if (MELTETIX.ModooPos.App.common.OrderUtils.updateOrderPayment(this._dao, orderExist, bmOrder, out sMessagePayment) < 0)
                            {
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning(sMessagePayment, 10000);
                            }
                            else
                            {
                                if (MELTETIX.ModooPos.App.common.Settings.UseShowToastBmagent)
                                {
                                    string sMessage = string.Format(
                                        "배민주문접수PC Lite 주문이 완료 되었습니다.\r\n주문번호 : {0} - {1}",
                                        orderExist.ORDER_NO,
                                        bmOrder.orderNo
                                        );
                                    MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(sMessage, 5000);
                                }
                            }

                            MELTETIX.ModooPos.App.baemin.BmagentUtils.doOrderProtection(this._dao, orderExist);

                            hasStatusChanged = true;
                        }
                        else
                        {
                            // amount 업데이트
                            if (bmOrder.ItemInfo.partialCanceledAmountSum < 0)
                            {
                                string memo, memo2;
                                // The stored JSON is parsed only when LINKED_ORDER_INFO is
                                // non-empty. Otherwise linkedOrderInfoOld stays null, and the
                                // goods and amount are rebuilt.
                                var linkedOrderInfoOld = !(string.IsNullOrEmpty(orderExist.LINKED_ORDER_INFO)) ? MELTETIX.ModooPos.App.common.JsonUtils.getJsonObject<LinkedOrderInfo>(orderExist.LINKED_ORDER_INFO) : null;
                                // Rebuilds only when there is no stored snapshot or its sum
                                // differs. For example, amountTotal 20000 and sum -3000 give
                                // AMOUNT 17000; a later message with the same -3000 matches the
                                // snapshot, and no rewrite or history rows follow.
                                if (linkedOrderInfoOld == null || bmOrder.ItemInfo.partialCanceledAmountSum != linkedOrderInfoOld.partialCanceledAmountSum)
                                {
                                    // The new snapshot is serialised into LINKED_ORDER_INFO below,
                                    // so the next message compares against this cancellation sum.
                                    var linkedOrderInfo = MELTETIX.ModooPos.App.baemin.BmagentUtils.getLinkedOrderInfo(bmOrder, out memo, out memo2);

                                    var linkedOrderInfoJson = Newtonsoft.Json.JsonConvert.SerializeObject(linkedOrderInfo);
                                    // The old goods list is kept so that only the differences
                                    // between old and new lists are written to history further
                                    // down.
                                    var orderGoodsListOld = orderExist.OrderGoodsList;
                                    var orderGoodsListNew = MELTETIX.ModooPos.App.baemin.BmagentUtils.getOrderGoods(bmOrder, this._dao, orderExist.ORDER_NO, orderExist.ORDER_TYPE_SUB);

                                    orderExist.OrderGoodsList = orderGoodsListNew;
                                    orderExist.AMOUNT = bmOrder.ItemInfo.amountTotal + bmOrder.ItemInfo.partialCanceledAmountSum;
                                    orderExist.PAYMENT = orderExist.AMOUNT;
                                    orderExist.LINKED_ORDER_INFO = linkedOrderInfoJson;
                                    // The detail reset, goods save and history rows all depend on
                                    // this header save succeeding; if it fails, nothing after it
                                    // in this block runs and no toast is shown.
                                    if (this._dao.SaveOrderInfor(ref orderExist, true))
                                    {
                                        // Existing detail rows are cleared before the new list is
                                        // saved, so the list replaces the old rows rather than
                                        // adding to them; a failed reset is toasted but the save
                                        // still runs.
                                        var remove_od = this._dao.V2ResetOrderDetailByOrderNo(orderExist.ORDER_NO);
                                        if (remove_od < 0)
                                        {
                                            string sMessage = "기존 주문 정보를 제거 할 수 없습니다.";
                                            MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                                        }

                                        // Stamps the POS order number on every non-null goods row
                                        // and on each of its options before they are saved.
                                        foreach (var o in orderExist.OrderGoodsList)
                                        {
                                            if (o != null)
                                            {
                                                o.ORDER_NO = orderExist.ORDER_NO;
                                                o.options?.ForEach(op =>
                                                {
                                                    op.ORDER_NO = orderExist.ORDER_NO;
                                                });
                                            }
                                        }

                                        var save_od = this._dao.V2SaveOrderGoods(orderExist.OrderGoodsList, LIMIT_WARNING_SALES_CLOSE_DAY, LIMIT_WARNING_SALES_CLOSE_DAY);
                                        if (save_od < 0)
                                        {
                                            string sMessage = string.Format(
                                                "{0} 주문 상품을 저장 할 수 없습니다.({1})",
                                                orderExist.ORDER_NO,
                                                save_od
                                                );
                                            MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                                        }

                                        // Only changed goods get history rows, and they all share
                                        // the single modify number fetched next, so one partial
                                        // cancellation is recorded as one numbered change.
                                        var changeOrderGoodsList = MELTETIX.ModooPos.App.order.OrderManager.V2GetChangeOrderGoods(orderGoodsListOld, orderExist.OrderGoodsList, 101);

                                        int modifyNo = this._dao.V2GetNextOrderDetailHistoryModifyNo(orderExist.ORDER_NO);
                                        foreach (V2OrderGoods orderGoods in changeOrderGoodsList)
                                        {
                                            if (orderGoods != null)
                                            {
                                                var iod = this._dao.V2InsertOrderGoodsHistory(orderGoods, modifyNo);
                                                if (iod < 0)
                                                {
                                                    string sMessage = string.Format(
                                                        "주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})",
                                                        orderGoods.DISPLAY_ORDER,
                                                        orderGoods.NAME,
                                                        iod
                                                        );
                                                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                                                }
                                            }
                                        }
                                    }
                                }
                            }


                            // This update toast appears for every non-completion status when
                            // UseShowToastBmagent is on, even when the amount block above changed
                            // nothing.
                            if (MELTETIX.ModooPos.App.common.Settings.UseShowToastBmagent)
                            {
                                string sMessage = string.Format(
                                    "배민주문접수PC Lite 주문의 상태가 업데이트 되었습니다.\r\n주문번호 : {0} - {1}\r\n{2}",
                                    orderExist.ORDER_NO,
                                    bmOrder.orderNo,
                                    MELTETIX.ModooPos.App.baemin.BmagentUtils.convertCheckToPosOrderDisplay(bmOrder)
                                    );
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation(sMessage, 5000);
                            }
                        }

                        // Refreshes the list after completion or any other non-cancel update; the
                        // cancel branch refreshes on its own and only when it cancels.
                        MainFormEvents.UpdateOrderList(null, null, null);
                    }

                    if (hasToPrintKitchen1)
                    {
                        MELTETIX.ModooPos.App.Printer.EPRINT_PROCESS_MODE mode = MELTETIX.ModooPos.App.common.OrderUtils.isShopOrder(orderExist) ? EPRINT_PROCESS_MODE.SHOP_ORDER : EPRINT_PROCESS_MODE.DELIVERY_ORDER;
                        MELTETIX.ModooPos.App.Printer.CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(mode, orderExist.ORDER_UUID, orderExist.ORDER_NO);
                    }

                    // The delivery order view is shown only after a cancel or completion took
                    // effect, not after plain status or amount updates.
                    if (hasStatusChanged)
                    { 
                        this._subMain?.ISM_Show_OrderDelivery();
                    }

                    return 1;
                }

                // not exist order
                // insert order 

                DateTime order_date = DateTime.Now;

                string orderType, orderTypeSub;
                // For a new order the two out values from getLinkedOrderInfo become ORDER_TYPE and
                // ORDER_TYPE_SUB, and they also decide the package flag and the goods list.
                var linkedOrderInfo2 = MELTETIX.ModooPos.App.baemin.BmagentUtils.getLinkedOrderInfo(bmOrder, out orderType, out orderTypeSub);

                // The UUID is a 21-character Nanoid drawn from a 64-symbol alphabet of '_', '-',
                // digits and upper and lower case letters.
                var lorder_uuid = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21);

                var lorder_no = MELTETIX.ModooPos.App.common.OrderUtils.generateOrderNo(this._dao, "D");


                // orderFrom is stored on the order, and its numeric form picks the fallback
                // prepaid code further down.
                var orderFrom = MELTETIX.ModooPos.App.baemin.BmagentUtils.convertToORDER_FROM(bmOrder);
                int orderFromNumb = OrderFrom.getFrom(orderFrom);

                var lorderAddress = MELTETIX.ModooPos.App.baemin.BmagentUtils.convertToAddress(lorder_no, lorder_uuid, bmOrder.orderNo, orderFrom, bmOrder.customerInfo);
                string dong, road;
                // If isBaemin1 is false, the lot and road addresses each get address_detail
                // appended and are trimmed, or become empty when their base part is empty. If it
                // is true, both take address_dong, which is null when no address was built.
                if (!MELTETIX.ModooPos.App.baemin.BmagentUtils.isBaemin1(bmOrder))
                {
                    dong = string.IsNullOrEmpty(lorderAddress?.address_jibun) ? string.Empty : (lorderAddress.address_jibun + " " + lorderAddress.address_detail).Trim();
                }
                else
                {
                    dong = lorderAddress?.address_dong;
                }
                var lot_address = dong;
                if (!MELTETIX.ModooPos.App.baemin.BmagentUtils.isBaemin1(bmOrder))
                {
                    road = string.IsNullOrEmpty(lorderAddress?.address_road) ? string.Empty : (lorderAddress.address_road + " " + lorderAddress.address_detail).Trim();
                }
                else
                {
                    road = lorderAddress?.address_dong;
                }
                var rn_address = road;

                // Each address is split only when non-empty. ADDRESS_1 becomes main plus a space
                // plus middle, and ADDRESS_2 becomes sub. Without a split, ADDRESS_1 is empty and
                // ADDRESS_2 holds the whole unsplit string.
                var lot_addrPart = string.IsNullOrEmpty(lot_address) ? null : MELTETIX.ModooPos.App.common.AddressUtils.splitAddressLandLotBased(lot_address);
                var rn_addrPart = string.IsNullOrEmpty(rn_address) ? null : MELTETIX.ModooPos.App.common.AddressUtils.splitAddressRoadName(rn_address);
                var lotDong_address = lot_addrPart == null ? string.Empty : lot_addrPart.main + " " + lot_addrPart.middle;
                var lotAddress_dong = lot_addrPart == null ? lot_address : lot_addrPart.sub;

                var rnDong_address = rn_addrPart == null ? string.Empty : rn_addrPart.main + " " + rn_addrPart.middle;
                var rnAddress_dong = rn_addrPart == null ? rn_address : rn_addrPart.sub;

                // ADDRESS_GUBUN is "R" whenever a road address exists, "D" when only the lot
                // address exists, and empty when neither does. The display address is the middle
                // part of the matching split, or empty.
                var addressGubun = string.IsNullOrEmpty(rn_address) ? (string.IsNullOrEmpty(lot_address) ? string.Empty : "D") : "R";
                var displayAddress = string.Compare("R", addressGubun, true) == 0 && rn_addrPart != null ? rn_addrPart.middle : (lot_addrPart == null ? string.Empty : lot_addrPart.middle);

                var tel_num = lorderAddress?.phone;


                // Hyphens are removed for the customer key, so "12-34" becomes "1234". The raw
                // value is still stored as ORDER_TEL_NUM.
                var telNum = string.IsNullOrEmpty(tel_num) ? null : tel_num.Replace("-", string.Empty).Trim();

                var isOnlinePayment = false;
                string cmp_code, mp_code;
                // convert fills the online-payment flag, PAYMENT_METHOD code and prepaid code; a
                // negative result only raises a toast, and the insert continues with whatever out
                // values it produced.
                var resultConvert = MELTETIX.ModooPos.App.baemin.BmagentUtils.convert(bmOrder, out isOnlinePayment, out cmp_code, out mp_code);
                if (resultConvert < 0)
                {
                    string sMessage = string.Format(
                        "배민주문접수PC Lite 주문의 결제 정보를 확인 할 수 없습니다.\r\n배민주문접수PC Lite 주문번호 : {0}",
                        bmOrder.orderNo
                        );

                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                }

                // Fallback for online payments with no prepaid code. Each of the six source
                // numbers 101 to 106 maps to a fixed code. Any other number leaves mp_code empty.
                if (isOnlinePayment && string.IsNullOrEmpty(mp_code))
                {
                    switch (orderFromNumb)
                    {
                        case 101:
                            mp_code = "PP001";
                            break;
                        case 102:
                            mp_code = "PP002";
                            break;
                        case 103:
                            mp_code = "PP008";
                            break;
                        case 104:
                            mp_code = "PP009";
                            break;
                        case 105:
                            mp_code = "PP010";
                            break;
                        case 106:
                            mp_code = "PP007";
                            break;
                    }

                }

                // A customer is created only when a phone number exists and no customer has it
                // yet. Existing customers are not updated, and a failed insert only warns before
                // the order is still saved.
                if (!string.IsNullOrEmpty(telNum))
                {
                    var customerByTelNum = this._dao.GetCustomerByCustomerTelNum(telNum);
                    if (customerByTelNum == null)
                    {
                        customerByTelNum = new QUADARIO.CydeNia.App.Model.Customer()
                        {
                            CUSTOMER_TEL_NUM = telNum,
                            CUSTOMER_NAME = string.Empty,
                            ZIPCODE = string.Empty,
                            CUSTOMER_ADDRESS_1 = lotDong_address,
                            CUSTOMER_ADDRESS_2 = lotAddress_dong,
                            DISPLAY_ADDR = displayAddress,
                            BLD_ADDR_FLAG = string.Empty,
                            NEW_ZIPCODE = string.Empty,
                            ROAD_NAME_ADDRESS_1 = rnDong_address,
                            ROAD_NAME_ADDRESS_2 = rnAddress_dong,
                            ADDRESS_GUBUN = addressGubun,
                            CURRPOINT = 0
                        };
                        if (this._dao.insertCustomer(customerByTelNum) < 0)
                        {
                            ToastsManager.toastsWarning("고객 정보를 추가 할 수 없습니다.", 5000);
                        }
                    }

                }

                var newLinkedOrderInfoJson = Newtonsoft.Json.JsonConvert.SerializeObject(linkedOrderInfo2);

                // The discount is the seller discount plus the benefit amount, for example 1000 +
                // 2000 = 3000, which sets DISCOUNT_TYPE "W". AMOUNT and PAYMENT stay at
                // amountTotal and are not reduced by it.
                var discount = bmOrder.ItemInfo.sellerOrderAmountDiscountAmount + bmOrder.ItemInfo.benefitAmount;

                // The store memo always has both labels, left empty when a value is null. The
                // rider memo adds the arrival and entrance-password lines only when they are
                // non-empty. ORDER_MEMO joins both memos with CRLF.
                var memoStore = string.Format("가게요청 : {0}\r\n친환경 : {1}", bmOrder.memo?.shop, bmOrder.memo?.echo);
                var memoRider = string.Format("배달요청 : {0}{1}{2}", bmOrder.memo?.delivery, string.IsNullOrEmpty(bmOrder.memo?.arrivalInstruction) ? string.Empty : "\r\n찾아오는길 : " + bmOrder.memo.arrivalInstruction,
                    string.IsNullOrEmpty(bmOrder.memo?.entrancePassword) ? string.Empty : "\r\n공동현관 비밀번호 : " + bmOrder.memo.entrancePassword);
                var orderMemo = memoStore + "\r\n" + memoRider;

                // ORDER_NO_LINKED and ORDER_NO_SUB both hold the agent number, which is what the
                // existence check at the top of this method matches on later messages.
                // PAYMENT_STATUS starts as inComplete only for online payments.
                QUADARIO.CydeNia.App.Model.Order order = new QUADARIO.CydeNia.App.Model.Order()
                {
                    ORDER_UUID = lorder_uuid,
                    ORDER_NO = lorder_no,
                    ORDER_NO_LINKED = bmOrder.orderNo,
                    ORDER_NO_SUB = bmOrder.orderNo,
                    ORDER_NO_SUB2 = null,
                    CUSTOMER_TEL_NUM = telNum,
                    ZIPCODE = string.Empty,
                    CUSTOMER_ADDRESS_1 = lotDong_address,
                    CUSTOMER_ADDRESS_2 = lotAddress_dong,
                    NEW_ZIPCODE = string.Empty,
                    ROAD_NAME_ADDRESS_1 = rnDong_address,
                    ROAD_NAME_ADDRESS_2 = rnAddress_dong,
                    ADDRESS_GUBUN = addressGubun,
                    DISPLAY_ADDR = displayAddress,
                    PAYMENT_METHOD = cmp_code,
                    ORDER_TYPE = orderType,
                    ORDER_TYPE_SUB = orderTypeSub,
                    ORDER_PACKAGE_FLAG = MELTETIX.ModooPos.App.common.OrderUtils.isShopOrder(orderType) && MELTETIX.ModooPos.App.common.OrderUtils.isTogoOrder(orderTypeSub) ? "P" : string.Empty,
                    ORDERED_STORE_NAME = string.Empty,
                    AMOUNT = bmOrder.ItemInfo.amountTotal,
                    PAYMENT = bmOrder.ItemInfo.amountTotal,
                    DISCOUNT = discount,
                    DISCOUNT_TYPE = (discount == 0 ? string.Empty : "W"),
                    DISCOUNT_AMOUNT = discount,
                    ORDER_DATE = order_date,
                    ORDER_MEMO = orderMemo,
                    ORDER_MEMO_STORE = memoStore,
                    ORDER_MEMO_RIDER = memoRider,
                    ORDER_STATUS = posOrder,
                    PREPAIDCMPCODE = mp_code,
                    MPAIDPOINT = 0,
                    RECOVERY_STATUS = "N",
                    CUSTOMER_NAME = string.Empty,
                    OrderGoodsList = MELTETIX.ModooPos.App.baemin.BmagentUtils.getOrderGoods(bmOrder, this._dao, lorder_no, orderTypeSub),
                    ORDER_FROM = orderFrom,
                    ORDER_TEL_NUM = tel_num,
                    LAND_LOT_BASED_ADDRESS = lot_address,
                    ROAD_NAME_ADDRESS = rn_address,
                    PRODUCT_CODE = "bmagent",
                    DEVICE_ID = bmOrder.shopInfo.shopNo,
                    LINKED_ORDER_INFO = newLinkedOrderInfoJson,
                    COOKING_STATUS = "inProcess",
                    SERVING_STATUS = "inBefore",
                    PAYMENT_STATUS = isOnlinePayment ? "inComplete" : "inBefore",
                    BASE_DELIVERY_FEE = bmOrder.ItemInfo?.deliveryTip,
                    EXTRA_DELIVERY_FEE = bmOrder.ItemInfo?.deliveryChargeTip
                };

                // An order with no goods is toasted but still saved. The goods loops below then
                // skip a missing list.
                if (order.OrderGoodsList == null || order.OrderGoodsList.Count < 1)
                {
                    string sMessage = string.Format(
                        "배민주문접수PC Lite 주문 상품을 확인 할 수 없습니다."
                        );

                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                }

                // A new order is saved with false as the second argument. Goods, history and
                // address are written only after this header save succeeds. If it fails, the
                // method returns -30 with no other writes.
                if (this._dao.SaveOrderInfor(ref order, false))
                {
                    if (order.OrderGoodsList != null)
                    foreach (var orderGoods in order.OrderGoodsList)
                    {
                        if (orderGoods != null)
                        {
                            orderGoods.ORDER_NO = order.ORDER_NO;
                            // Goods rows are saved one at a time, and a failed row is toasted
                            // while the loop continues with the rest.
                            var saveGoods = this._dao.V2SaveOrderGoods(orderGoods);
                            if (saveGoods < 0)
                            {
                                string sMessage = string.Format(
                                    "주문 상품 {0}-({1})을 저장 할 수 없습니다.({2})",
                                    orderGoods.DISPLAY_ORDER,
                                    orderGoods.NAME,
                                    saveGoods
                                    );
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                            }
                        }
                    }

                    if (order.OrderGoodsList != null)
                    foreach (var orderGoods in order.OrderGoodsList)
                    {
                        if (orderGoods != null)
                        {
                            // The first history rows of a new order all use modify number 1, while
                            // later amount changes use the next number from the DAO.
                            var saveHistory = this._dao.V2InsertOrderGoodsHistory(orderGoods, 1);
                            if (saveHistory < 0)
                            {
                                string sMessage = string.Format(
                                    "주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})",
                                    orderGoods.DISPLAY_ORDER,
                                    orderGoods.NAME,
                                    saveHistory
                                    );
                                MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                            }
                        }
                    }

                    // The address row built by convertToAddress is inserted last; a failure is
                    // toasted but does not stop the method.
                    var saveAddress = this._dao.insertTOrderAddress(lorderAddress);
                    if (saveAddress < 0)
                    {
                        string sMessage = string.Format(
                            "배달의민족 주문 배달 주소를 저장 할 수 없습니다.({0})",
                            saveAddress
                            );
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                    }
                }
                else
                {
                    string sMessage = string.Format("배민주문접수PC Lite 주문을 저장 할 수 없습니다.\r\n주문번호 : {0}", bmOrder.orderNo);
                    MELTETIX.ModooPos.App.common.ToastsManager.toastsError(sMessage, 10000);
                    Log.Error(sMessage);
                    return -30;
                }

                // The delivery view is shown for every saved new order, and the window is raised
                // only when the order-app popup setting is enabled.
                this._subMain?.ISM_Show_OrderDelivery();

                if (QUADARIO.CydeNia.App.Utils.SettingPopUp.isEnabledPopUpOrderApp())
                {
                    this.windowBringToTop();
                }

                // The receipt print, order broadcast and sound all require the delivery-app
                // history save to succeed. If it fails, all three are skipped, and the method
                // still returns 0.
                var saveAppHistory = MELTETIX.ModooPos.App.baemin.BmagentUtils.saveDeliveryAppHistory(this._dao, lorder_no, bmOrder);
                if (saveAppHistory < 0)
                {
                    ToastsManager.toastsWarning("배민주문접수PC Lite 주문 이력 정보를 저장할 수 없습니다.", 10000);
                }
                else
                {
                    MELTETIX.ModooPos.App.common.PrintUtils.printShopReceipt(this._dao, order, false);

                    // In order-POS mode the order is sent as a place-order with its UUID and 1;
                    // otherwise it is sent as a placed order with true.
                    if (MELTETIX.ModooPos.App.common.GlobalValue.IsOrderPosMode)
                    {
                        MELTETIX.ModooPos.App.common.OrderUtils.sendPlaceOrder(order.ORDER_NO, order.ORDER_UUID, 1);
                    }
                    else
                    {
                        MELTETIX.ModooPos.App.common.OrderUtils.sendPlacedOrder(order.ORDER_NO, true);
                    }

                    // The order sound is skipped when the order arrives already cancelled.
                    if (!MELTETIX.ModooPos.App.common.OrderUtils.isCanceledOrder(posOrder))
                    {
                        MELTETIX.ModooPos.App.sound.SoundManager.playSoundOrder(order, MELTETIX.ModooPos.App.common.Settings.UsePlaySoundPlaceOrder, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the steps above ends the method with -99.
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Reconciles one fetched order and calls receiveBmagentOrder only when needed. It returns
        /// 10 for a status change, 20 for an amount change, 1 when the order is in sync, 30 when a
        /// non-NEW unknown order is inserted, 0 after routing a NEW order, and -99 on an exception.
        /// Results from receiveBmagentOrder are ignored.
        /// </summary>
        private int syncBmagentOrder(MELTETIX.ModooPos.App.baemin.model.OrderData bmOrder)
        {
            if (base.InvokeRequired)
            {
                return (int)base.Invoke(new syncBmagentOrderDelegate(syncBmagentOrder), new object[] { bmOrder });
            }

            try
            {
                // posOrder is not checked for empty here; an unmapped status is rejected by
                // receiveBmagentOrder when it is called.
                var posOrder = MELTETIX.ModooPos.App.baemin.BmagentUtils.convertToORDER_STATUS(bmOrder);

                var orderExist = OrderUtils.getOrderByOrderNO_SUB(this._dao, bmOrder.orderNo);
                if (orderExist != null && !string.IsNullOrEmpty(orderExist?.ORDER_NO_LINKED) && string.Compare(orderExist.ORDER_NO_LINKED, bmOrder.orderNo) == 0)
                {
                    // ?? order exist
                    // update order status
                    if (string.Compare(posOrder, orderExist.ORDER_STATUS) != 0)
                    {
                        receiveBmagentOrder(bmOrder);
                        return 10;
                    }

                    // The stored AMOUNT must equal amountTotal plus the negative cancellation sum.
                    // For example, stored 20000 against 20000 + (-3000) = 17000 triggers a resync,
                    // while a stored 17000 returns 1.
                    if (bmOrder.ItemInfo.partialCanceledAmountSum < 0 && orderExist.AMOUNT != bmOrder.ItemInfo.amountTotal + bmOrder.ItemInfo.partialCanceledAmountSum)
                    {
                        receiveBmagentOrder(bmOrder);
                        return 20;
                    }

                    return 1;
                }
                else 
                if (string.Compare("NEW", bmOrder.orderStatus, true) != 0)
                {
                    receiveBmagentOrder(bmOrder);
                    return 30;
                }

                // A NEW order with no POS order is not inserted. It goes through the same path as
                // a live NEW event: a pending row is stored, the agent popup opens, and the sound
                // plays.
                OnOrderStatusChangedHandler(
                    new MELTETIX.ModooPos.App.baemin.model.OrderStatus()
                    {
                        orderNo = bmOrder.orderNo,
                        orderStatus = "NEW",
                    }
                );
            }
            catch (Exception ex)
            {
                return -99;
            }

            return 0;
        }

        /// <summary>
        /// Runs syncBmagentOrder for each fetched order in list order on the UI thread. A null list
        /// does nothing, and the per-order results are ignored.
        /// </summary>
        private int syncBmagentOrders(List<MELTETIX.ModooPos.App.baemin.model.OrderData> bmOrders)
        {
            if (base.InvokeRequired)
            {
                return (int)base.Invoke(new syncBmagentOrdersDelegate(syncBmagentOrders), new object[] { bmOrders });
            }

            try
            {
                if (bmOrders != null)
                {
                    foreach (var i in bmOrders)
                    {
                        // syncBmagentOrder catches its own exceptions, so one failing order does
                        // not stop the loop over the remaining orders.
                        this.syncBmagentOrder(i);
                    }
                }
            }
            catch (Exception ex)
            {
                return -99;
            }
            return 0;
        }

        #region 배민주문접수

        /// <summary>
        /// Only these pairs raise toasts: socket 200 or 410, login 200 or 410, live 410, and token
        /// 403 or 412. Other codes for these services do nothing, and an unlisted service is
        /// logged. Exceptions are logged rather than rethrown.
        /// </summary>
        private void OnServiceStatusChangedHandler(MELTETIX.ModooPos.App.baemin.Bmagent.ServiceStatus service, int status)
        {
            try
            {
                if (service == MELTETIX.ModooPos.App.baemin.Bmagent.ServiceStatus.socket)
                {
                    if (status == 200)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("배민주문접수PC Lite 연결 되었습니다.", 5000);
                    }
                    else if (status == 410)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("배민주문접수PC Lite 연결이 끊어졌습니다.", 10000);
                    }
                }
                else if (service == MELTETIX.ModooPos.App.baemin.Bmagent.ServiceStatus.login)
                {
                    if (status == 200)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsInformation("배민주문접수PC Lite 로그인 되었습니다.", 5000);

                        // After a successful login the agent is asked for its orders; when
                        // GlobalValue.Bmagent is null the request is skipped.
                        MELTETIX.ModooPos.App.common.GlobalValue.Bmagent?.getOrders();
                    }
                    else if (status == 410)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("배민주문접수PC Lite 로그아웃 되었습니다.", 10000);
                    }
                }
                else if (service == MELTETIX.ModooPos.App.baemin.Bmagent.ServiceStatus.live)
                {
                    if (status == 410)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("배민주문접수PC Lite 라이브가 off 되었습니다.", 10000);
                    }
                }
                else if (service == MELTETIX.ModooPos.App.baemin.Bmagent.ServiceStatus.token)
                {
                    if (status == 403)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("배민주문접수PC Lite 토큰 유효성이 만료 되었습니다.", 10000);
                    }
                    else if (status == 412)
                    {
                        MELTETIX.ModooPos.App.common.ToastsManager.toastsWarning("배민주문접수PC Lite 토큰 유효성이 제한 되었습니다.", 10000);
                    }
                }
                else 
                {
                    Log.Error(string.Format("알 수 없는 배민주문접수PC Lite 서비스 : {0}", service));
                }
            }
            catch(Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Compares the status against NEW, RECEIPT, COMPLETED and CANCEL using exact,
        /// case-sensitive compares; any other status only stops the current sound. An exception is
        /// shown as an error toast with its message.
        /// </summary>
        private void OnOrderStatusChangedHandler(MELTETIX.ModooPos.App.baemin.model.OrderStatus orderStatus)
        {
            try
            {

                if (string.Compare("NEW", orderStatus.orderStatus) == 0)
                {
                    // NEW orders are stored as pending rows holding the whole status as JSON,
                    // under the current sales date and product code "bmagent"; receiveBmagentOrder
                    // deletes this row using the same keys.
                    var result = this._dao.insertTRelaidOrder(
                        new MELTETIX.ModooPos.App.model.db.TRelaidOrder()
                        {
                            sales_date = MELTETIX.ModooPos.App.common.GlobalValue.SalesDate,
                            order_id = orderStatus.orderNo,
                            place_order = MELTETIX.ModooPos.App.common.JsonUtils.getJsonString(orderStatus),
                            product_code = "bmagent"
                        }
                        ); ;
                    if (result < 0)
                    {
                        string sMessage = "배민주문접수PC Lite 주문 정보를 저장 할 수 없습니다.";
                        Log.Error(sMessage);
                        ToastsManager.toastsWarning(sMessage, 10000);
                    }

                    var result1 = MELTETIX.ModooPos.App.baemin.BmagentUtils.addDeliveryAppHistory(this._dao, orderStatus);
                    if (result1 < 0)
                    {
                        ToastsManager.toastsWarning("배민주문접수PC Lite 주문 이력 정보를 저장할 수 없습니다.", 10000);
                    }

                    // The agent call runs on a thread-pool task, so this handler returns without
                    // waiting for it; the new-order sound plays only when controlView returns a
                    // non-negative result.
                    Task.Run(() =>
                    {
                        if (MELTETIX.ModooPos.App.common.GlobalValue.Bmagent != null)
                        {
                            var result2 = MELTETIX.ModooPos.App.common.GlobalValue.Bmagent.controlView(
                                "open",
                                "orderTrayPopup",
                                orderStatus.orderNo
                            );
                            if ( result2 >= 0)
                            {
                                MELTETIX.ModooPos.App.sound.SoundManager.playSoundBmagentOrderNew(
                                    MELTETIX.ModooPos.App.common.Settings.UseBmagentSound,
                                    MELTETIX.ModooPos.App.common.Settings.UseBmagentSoundLoop);
                            }
                        }
                    });
                }
                else if (string.Compare("RECEIPT", orderStatus.orderStatus) == 0)
                {
                    // Accept, complete and cancel each stop the current sound, open the order
                    // detail view on a task and raise MainFormEvents.Bmagent with the matching
                    // parameter.
                    SoundManager.stopSound();

                    Task.Run(() =>
                    {
                        MELTETIX.ModooPos.App.common.GlobalValue.Bmagent?.controlView(
                            "open",
                            "orderDetail",
                            orderStatus.orderNo
                        );
                    });

                    //order confirm과 order complete는 실제 POS에서 처리되야……
                    MainFormEvents.Bmagent(BmagentParm1.OrderConfirm, orderStatus, null);
                }
                else if (string.Compare("COMPLETED", orderStatus.orderStatus) == 0)
                {
                    SoundManager.stopSound();
                    Task.Run(() =>
                    {
                        MELTETIX.ModooPos.App.common.GlobalValue.Bmagent?.controlView(
                            "open",
                            "orderDetail",
                            orderStatus.orderNo
                        );
                    });

                    MainFormEvents.Bmagent(BmagentParm1.OrderComplete, orderStatus, null);
                }
                else if (string.Compare("CANCEL", orderStatus.orderStatus) == 0)
                {
                    SoundManager.stopSound();
                    Task.Run(() =>
                    {
                        MELTETIX.ModooPos.App.common.GlobalValue.Bmagent?.controlView(
                            "open",
                            "orderDetail",
                            orderStatus.orderNo
                        );
                    });

                    MainFormEvents.Bmagent(BmagentParm1.OrderCancel, orderStatus, null);
                    // Cancel is the only status that also plays the status-change sound, and it
                    // never loops.
                    MELTETIX.ModooPos.App.sound.SoundManager.playSoundBmagentStatusChange(
                        MELTETIX.ModooPos.App.common.Settings.UseBmagentSound, false);
                }
                else
                {
                    SoundManager.stopSound();
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(ex.Message, 10000);
            }
        }

        #endregion 배민주문접수
    }
}
