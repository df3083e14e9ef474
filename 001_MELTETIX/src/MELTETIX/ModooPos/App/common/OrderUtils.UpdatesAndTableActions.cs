/*
 * Keeps locally stored orders in step with order data that arrives from outside sources, and
 * drives table-merge and order-list context-menu state. The address and payment updaters compare
 * incoming data with the stored Order and write through DaoBaseCRM only when something differs.
 * They return 1 for no change, 0 for an applied update, a negative code for a failed step and -99
 * for a caught exception. The two replace methods look up the stored order by ORDER_UUID from a
 * PlaceOrderRawData and overwrite its goods, payments, splits, cash receipts, rewards, customer
 * and delivery records. Table actions live as JSON in TABLE_ACTIONS and are parsed into
 * tableActions, merged, then serialized back.
 */
using log4net;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.orderServer;
using MELTETIX.ModooPos.App.ui.control;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        // [v20.12.29] #Issue#2379 [MATE CONNECT] 주문 정보 변경 diff 확인 방법 개선 (주소, 결제 정보 변경 적용)
        public static int updateOrderAddress(DaoBaseCRM dao, Order order, MELTETIX.ModooPos.App.mateConnect.model.MateOrdInfoData mateOrdInfoData, out string error)
        {
            // The out error is set to empty first so callers can read it on every return path. The
            // result is 1 when the stored address already matches, 0 when it was updated, -1 or -2
            // when the database update fails in the mate or non-mate branch, -3 when the geocode
            // refresh fails, and -99 on an exception.
            error = string.Empty;
            try
            {
                bool isMateOrder = isMateConnectOrder(order);
                // Each full address is the base part plus its detail, joined by a space. An empty
                // base gives an empty full address even when a detail exists, so addressJibun "A"
                // with addressDetail "B" gives "A B", but an empty addressJibun gives "".
                string landlotBasedAddress = string.IsNullOrEmpty(mateOrdInfoData?.address?.addressJibun) ? string.Empty : mateOrdInfoData.address.addressJibun + " " + mateOrdInfoData.address.addressDetail;
                string roadNameAddress = string.IsNullOrEmpty(mateOrdInfoData?.address?.addressRoad) ? string.Empty : mateOrdInfoData.address.addressRoad + " " + mateOrdInfoData.address.addressRoadDetail;
                // Splitting runs only on a non-empty address, so an empty input leaves the part
                // null and the fallbacks below apply.
                AddressUtils.AddressPart landlotBasedAddr = string.IsNullOrEmpty(landlotBasedAddress) ? null : AddressUtils.splitAddressLandLotBased(landlotBasedAddress, false);
                AddressUtils.AddressPart roadNameAddr = string.IsNullOrEmpty(roadNameAddress) ? null : AddressUtils.splitAddressRoadName(roadNameAddress, false);
                string landlot_based_addr_1 = (landlotBasedAddr == null) ? string.Empty : landlotBasedAddr.main + " " + landlotBasedAddr.middle;
                // When no split was made, the first column stays empty and the whole address
                // string goes into the second column, so nothing is lost.
                string landlot_based_addr_2 = (landlotBasedAddr == null) ? landlotBasedAddress : landlotBasedAddr.sub;
                string road_name_addr_1 = (roadNameAddr == null) ? string.Empty : roadNameAddr.main + " " + roadNameAddr.middle;
                string road_name_addr_2 = (roadNameAddr == null) ? roadNameAddress : roadNameAddr.sub;
                // Picks the address kind: "R" when a road-name address exists, otherwise "D" when
                // only a land-lot address exists, otherwise empty. Road and land-lot both set
                // gives "R".
                string address_gbn = (string.IsNullOrEmpty(roadNameAddress)) ? (string.IsNullOrEmpty(landlotBasedAddress) ? string.Empty : "D") : "R";
                // Display text is the middle part of the road-name split when the kind is "R" and
                // a split exists; otherwise it is the land-lot middle part, or empty if there is
                // none.
                string display_addr = (String.Compare("R", address_gbn, true) == 0 && roadNameAddr != null) ? roadNameAddr.middle : ((landlotBasedAddr == null) ? string.Empty : landlotBasedAddr.middle);
                // The mate branch decides only on the two full address strings and leaves the
                // in-memory order and its geocode as they are.
                if (isMateOrder)
                {
                    // String.Compare treats two nulls as equal, so a null stored value matches an
                    // empty incoming value only if the incoming one is also null.
                    if (String.Compare(landlotBasedAddress, order.LAND_LOT_BASED_ADDRESS) != 0  || String.Compare(roadNameAddress, order.ROAD_NAME_ADDRESS) != 0) // 업데이트 필요
                    {
                        if (!dao.UpdateOrderAddress(order.ORDER_NO, address_gbn, display_addr, landlotBasedAddress, roadNameAddress, landlot_based_addr_1, landlot_based_addr_2, road_name_addr_1, road_name_addr_2))
                        {
                            error = string.Format("MATE CONNECT 주문의 주소를 변경할 수 없습니다.\r\n주문번호 : {0} - {1}", mateOrdInfoData.ftkOrderNo, mateOrdInfoData.orderStatus);
                            Log.Error(error);
                            return -1;
                        }
                        return 0;
                    }
                    return 1;
                }
                else // 배달앱 주문)
                {
                    bool isNeedUpdate = false;
                    // A stored geocode, when present, is the baseline for the comparison; without
                    // one, the stored order columns are compared instead.
                    GeocodeAddress geocodeAddress = dao.SelectOrderGeocodeAddress(order.ORDER_NO);
                    if (geocodeAddress != null)
                    {
                        // The geocode elements are joined with spaces and trimmed, so missing
                        // elements leave no leading or trailing spaces, although empty middle
                        // elements still leave double spaces.
                        string order_address_0 = string.Format("{0} {1} {2} {3} {4}", geocodeAddress.elements.siDo, geocodeAddress.elements.siGuGun, geocodeAddress.elements.dongMyun, geocodeAddress.elements.ri, geocodeAddress.elements.landLot).Trim();
                        string order_address_1 = geocodeAddress.elements.detail;
                        string order_address_2 = string.Format("{0} {1}", geocodeAddress.elements.siDo, geocodeAddress.elements.siGuGun).Trim();
                        string order_address_3 = string.Format("{0} {1} {2} {3}", geocodeAddress.elements.roadName, geocodeAddress.elements.buildingNumber, geocodeAddress.elements.buildingName, geocodeAddress.elements.detail).Trim();
                        // Any one of the four rebuilt strings differing from its incoming field
                        // marks the address for update.
                        if (String.Compare(order_address_0, mateOrdInfoData.address.addressJibun) != 0 || String.Compare(order_address_1, mateOrdInfoData.address.addressDetail) != 0 || String.Compare(order_address_2, mateOrdInfoData?.address?.addressRoad) != 0 || String.Compare(order_address_3, mateOrdInfoData.address.addressRoadDetail) != 0)
                        {
                            isNeedUpdate = true;
                        }
                    }
                    else
                    {
                        // Because && binds tighter than ||, each full-address check applies only
                        // when that stored column is non-empty. For example, an empty stored
                        // land-lot address never triggers an update through this check.
                        if (!string.IsNullOrEmpty(order.LAND_LOT_BASED_ADDRESS) && String.Compare(landlotBasedAddress, order.LAND_LOT_BASED_ADDRESS) != 0
                            || !string.IsNullOrEmpty(order.ROAD_NAME_ADDRESS) && String.Compare(roadNameAddress, order.ROAD_NAME_ADDRESS) != 0)
                        {
                            isNeedUpdate = true;
                        }
                        else if (String.Compare(address_gbn, order.ADDRESS_GUBUN) != 0)
                        {
                            // When the full strings match, a change of address kind alone still
                            // forces the update.
                            isNeedUpdate = true;
                        }
                        else if (AddressUtils.isRoadNameAddress(order.ADDRESS_GUBUN))
                        {
                            // For road-name orders only the road-name split columns are compared;
                            // the land-lot columns are checked in the else branch.
                            if (String.Compare(road_name_addr_1, order.ROAD_NAME_ADDRESS_1) != 0 || String.Compare(road_name_addr_2, order.ROAD_NAME_ADDRESS_2) != 0)
                            {
                                isNeedUpdate = true;
                            }
                        }
                        else
                        {
                            if (String.Compare(landlot_based_addr_1, order.CUSTOMER_ADDRESS_1) != 0 || String.Compare(landlot_based_addr_2, order.CUSTOMER_ADDRESS_2) != 0)
                            {
                                isNeedUpdate = true;
                            }
                        }
                    }

                    // The database row is written first, and the order object and geocode follow
                    // only when that write succeeded.
                    if (isNeedUpdate) // 업데이트 필요
                    {
                        if (!dao.UpdateOrderAddress(order.ORDER_NO, address_gbn, display_addr, landlotBasedAddress, roadNameAddress, landlot_based_addr_1, landlot_based_addr_2, road_name_addr_1, road_name_addr_2))
                        {
                            error = string.Format("{0} 주문의 배달 주소를 변경할 수 없습니다.", mateOrdInfoData.ftkOrderNo);
                            Log.Error(error);
                            return -2;
                        }

                        // 업데이트 정보를 order 객체에도 반영..지오코드 업데이트 관련 코드에서 활용됨.
                        order.ADDRESS_GUBUN = address_gbn;
                        order.DISPLAY_ADDR = display_addr;
                        order.LAND_LOT_BASED_ADDRESS = landlotBasedAddress;
                        order.ROAD_NAME_ADDRESS = roadNameAddress;
                        order.CUSTOMER_ADDRESS_1 = landlot_based_addr_1;
                        order.CUSTOMER_ADDRESS_2 = landlot_based_addr_2;
                        order.ROAD_NAME_ADDRESS_1 = road_name_addr_1;
                        order.ROAD_NAME_ADDRESS_2 = road_name_addr_2;

                        // geocoding 정보 업데이트
                        string error2 = string.Empty;
                        // [v20.12.29] #Issue#2379 [MATE CONNECT] 주문 정보 변경 diff 확인 방법 개선 (주소 지오코딩 정보가 존재하면 주소지오코딩API 호출하지 않도록 수정)
                        int ret = MapUtils.updateOrderGeocode(order, dao, true, out geocodeAddress, out error2);
                        // The geocode call also replaces geocodeAddress through its out parameter;
                        // its own error text in error2 is not passed on, only the return code goes
                        // into the message.
                        if (ret<0)
                        {
                            error = string.Format("{0})의 업데이트 된 주소 정보를 확인 할 수 없습니다.({1})", order.ORDER_NO, ret);
                            Log.Error(error);
                            return -3;
                        }
                        return 0;
                    }

                    // No difference found in either baseline, so nothing is written and the caller
                    // learns the address was already current.
                    return 1;
                }
            }
            catch(Exception e)
            {
                // Any exception becomes -99 with its message in error, so callers never see it
                // thrown.
                error = e.Message;
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Converts mate order info into a payment method and prepaid company code and stores them
        /// only when either differs from the order. Returns -1 when conversion or the database
        /// update fails, 0 when updated, 1 when unchanged and -99 on an exception.
        /// </summary>
        public static int updateOrderPayment(DaoBaseCRM dao, Order order, MELTETIX.ModooPos.App.mateConnect.model.MateOrdInfoData mateOrdInfoData, out string error)
        {
            error = string.Empty;
            try
            {
                bool isPrepayment;
                string paymentMethod, prepaidCmpCode;
                // A negative conversion result means the payment data could not be interpreted, so
                // the stored order is left untouched.
                if (MELTETIX.ModooPos.App.mateConnect.MateConnect.convert(mateOrdInfoData, out isPrepayment, out paymentMethod, out prepaidCmpCode) < 0)
                {
                    error = string.Format("MATE CONNECT 주문의 결제 정보를 확인 할 수 없습니다.\r\n주문번호 : {0} - {1}", mateOrdInfoData.ftkOrderNo, order.ORDER_NO);
                    Log.Error(error);
                    return -1;
                }
                // Both values are compared, so a change in the prepaid company code alone still
                // triggers the update.
                if (string.Compare(paymentMethod, order.PAYMENT_METHOD) != 0 || string.Compare(prepaidCmpCode, order.PREPAIDCMPCODE) != 0)
                {
                    if (!dao.UpdatePaymentMethod(order.ORDER_NO, paymentMethod, prepaidCmpCode))
                    {
                        error = string.Format("MATE CONNECT 주문의 결제방식을 변경할 수 없습니다.\r\n주문번호 : {0} - {1}", mateOrdInfoData.ftkOrderNo, order.ORDER_NO);
                        Log.Error(error);
                        return -1;
                    }
                    return 0;
                }

                // Matching values mean no write, which lets callers tell an unchanged order (1)
                // from an applied change (0).
                return 1;
            }
            catch(Exception e)
            {
                error = e.Message;
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Same compare-then-update flow as the mate overload, but the payment method and prepaid
        /// company code come from BmagentUtils.convert on an OrderData. The return codes are the
        /// same: -1, 0, 1 and -99.
        /// </summary>
        public static int updateOrderPayment(DaoBaseCRM dao, Order order, MELTETIX.ModooPos.App.baemin.model.OrderData bmOrder, out string error)
        {
            error = string.Empty;
            try
            {
                bool isPrepayment;
                string paymentMethod, prepaidCmpCode;
                if (MELTETIX.ModooPos.App.baemin.BmagentUtils.convert(bmOrder, out isPrepayment, out paymentMethod, out prepaidCmpCode) < 0)
                {
                    error = string.Format("배민주문접수PC Lite 주문의 결제 정보를 확인 할 수 없습니다.\r\n주문번호 : {0} - {1}", bmOrder.orderNo, order.ORDER_NO);
                    Log.Error(error);
                    return -1;
                }
                if (string.Compare(paymentMethod, order.PAYMENT_METHOD) != 0 || string.Compare(prepaidCmpCode, order.PREPAIDCMPCODE) != 0)
                {
                    if (!dao.UpdatePaymentMethod(order.ORDER_NO, paymentMethod, prepaidCmpCode))
                    {
                        error = string.Format("배민주문접수PC Lite 주문의 결제방식을 변경할 수 없습니다.\r\n주문번호 : {0} - {1}", bmOrder.orderNo, order.ORDER_NO);
                        Log.Error(error);
                        return -1;
                    }
                    return 0;
                }

                return 1;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
                return -99;
            }
        }



        /// <summary>
        /// Builds the order-server update payload from a stored order; order_status is translated
        /// through getPlaceOrderOrderStaus and not copied raw. A null order, or a throwing
        /// translation, is logged and gives null.
        /// </summary>
        public static UpdateOrderData convertToUpdateOrderData(Order order)
        {
            try
            {
                UpdateOrderData updateOrderData = new UpdateOrderData()
                {
                    order_id = order.ORDER_NO_SUB,
                    order_no = order.ORDER_NO,
                    order_status = OrderServerOrderManager.getPlaceOrderOrderStaus(order.ORDER_STATUS),
                    cooking_status = order.SERVING_STATUS,
                    serving_status = order.SERVING_STATUS,
                    payment_status = order.PAYMENT_STATUS,
                };
                return updateOrderData;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// Hands the place-order request to MainFormEvents.OrderServerManage on a thread-pool task
        /// and returns without waiting.
        /// </summary>
        public static int sendPlaceOrder(string ORDER_NO, string ORDER_UUID, int MODIFY_NO)
        {
            try
            {
                Task.Run(() =>
                {
                    MainFormEvents.OrderServerManage(OrderServerManageParm1.PlaceOrder, ORDER_NO, MODIFY_NO);
                });
                // 0 only means the task was started; the outcome of OrderServerManage is not seen
                // by the caller, and exceptions raised inside the task do not reach this catch.
                return 0;
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// Runs the update-order request synchronously and passes OrderServerManage's own result
        /// straight back; -99 means it threw.
        /// </summary>
        public static int sendUpdateOrder(string ORDER_NO, string message = null)
        {
            try
            {
                return MainFormEvents.OrderServerManage(OrderServerManageParm1.UpdateOrder, ORDER_NO, message);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// Overwrites a stored order with data sent from the order POS. Goods are deleted and
        /// re-inserted first, then payments, splits, cash receipts and rewards are upserted, then
        /// payment status and the order row are updated. Returns -1 for a missing UUID, -2 for an
        /// unknown order, 0 on success and -99 on an exception.
        /// </summary>
        public static int replaceOrderFromOrderPos(DaoBaseCRM dao, PlaceOrderRawData placeOrderRawData, out string error)
        {
            error = string.Empty;
            try
            {
                // The UUID is the only key used to find the stored order, so without it nothing
                // can be matched.
                if(string.IsNullOrEmpty(placeOrderRawData.order.ORDER_UUID))
                {
                    error = "주문 UUID를 확인 할 수 없습니다.";
                    return -1;
                }

                Order order = dao.getOrder(new Hashtable() { { "ORDER_UUID", placeOrderRawData.order.ORDER_UUID } });
                if(order == null)
                {
                    error = "존재하지 않는 주문 UUID입니다.";
                    return -2;
                }
                string ORDER_NO = order.ORDER_NO;

                // Deleting the existing goods before inserting the incoming ones keeps the goods
                // list from mixing old and new rows.
                dao.deleteOrderRelatedByOrderGoods(ORDER_NO);
                dao.replacePlaceOrderRawRelatedByOrderGoods(placeOrderRawData);
                #region 결제 정보 수정
                // When no payments are sent, none of the payment, split, receipt or reward rows
                // are touched.
                if (placeOrderRawData.payments?.Count>0)
                {
                    List<PaymentDetail> paymentDetails = dao.SelectPaymentDetailList_IncludingCancel(ORDER_NO)?.ToList();
                    List<PaymentSplit> paymentSplits = dao.SelectPaymentSplit(ORDER_NO)?.ToList();
                    List<IssueCashReceipt> issueCashReceipts = dao.SelectIssueCashReceipt(new Hashtable() { {"ORDER_NO", ORDER_NO } })?.ToList();
                    List<TReward> rewards = dao.selectReward(null, null, ORDER_NO, null, null, null);

                    // Starts at -1 so that an order with no stored payments gives its first new
                    // payment change number 0.
                    int PAYMENT_CHANGE_NO = -1;
                    if(paymentDetails?.Count > 0)
                    {
                        try
                        {
                            // New payments continue after the highest stored number. For example,
                            // stored numbers 0, 1 and 2 make the next two new payments 3 and 4. A
                            // failure here is swallowed and leaves -1.
                            PAYMENT_CHANGE_NO = paymentDetails.Max(o => o.PAYMENT_CHANGE_NO);
                        }
                        catch { }
                    }

                    placeOrderRawData.payments?.ForEach(o =>
                    {
                        // A payment is matched to a stored one by PAYMENT_ID. No match means
                        // insert; a match means replace.
                        PaymentDetail fd_o = paymentDetails.Find(p => string.Compare(o.PAYMENT_ID, p.PAYMENT_ID) == 0);
                        if (fd_o == null)
                        {
                            // The counter is captured by the lambda, so each new payment in this
                            // loop gets the next number.
                            o.PAYMENT_CHANGE_NO = ++PAYMENT_CHANGE_NO;
                            if(dao.InsertPaymentDetail(o, o.PAYMENT_ID))
                            {
                                // The inserted row is read back by its PAYMENT_ID so that cash
                                // receipts can be pointed at the ID the database holds.
                                PaymentDetail savedPaymentDetail = dao.getPaymentDetail(o.PAYMENT_ID);
                                if(savedPaymentDetail == null)
                                {
                                    ToastsManager.toastsWarning($"오더포스에서 전송된 저장된 결제 정보를 저장 할 수 없습니다.", 10000);
                                    // Returning here skips only this payment; the ForEach goes on
                                    // with the rest.
                                    return;
                                }
                                // 발행정보의 PAYMENT_ID 연결을 위해 PAYMENT_ID 업데이트
                                placeOrderRawData.issueCashReceipts?.ForEach(s =>
                                {
                                    if (string.Compare(s.PAYMENT_ID, o.PAYMENT_ID) == 0)
                                    {
                                        s.PAYMENT_ID = savedPaymentDetail.PAYMENT_ID;
                                    }
                                });
                            }
                            else
                            {
                                ToastsManager.toastsWarning($"오더포스에서 전송된 결제 정보를 저장 할 수 없습니다.", 10000);
                            }
                        }
                        else
                        {
                            // After a successful replace, receipts that referenced the incoming ID
                            // are repointed to the stored row's PAYMENT_ID.
                            if (dao.replacePayment(o))
                            {
                                // 발행정보의 PAYMENT_ID 연결을 위해 후속 코드에서 활용할 수 있도록 PAYMENT_ID를 변경해 둠. placeOrderRawData.payments[x].PAYMENT_ID는 F_PAYMENT_DETAIL.PAYMENT_ID와 다를 수 있으므로 주의할 것.
                                placeOrderRawData.issueCashReceipts?.ForEach(s =>
                                {
                                    if (string.Compare(s.PAYMENT_ID, o.PAYMENT_ID) == 0)
                                    {
                                        s.PAYMENT_ID = fd_o.PAYMENT_ID;
                                    }
                                });
                            }
                        }
                    });

                    #region 분할 결제 정보 수정
                    // Splits without a PAYMENT_ID are matched by order number and payment change
                    // number only; with one, the ID must match as well. A failed insert or replace
                    // raises a toast but does not stop the loop.
                    placeOrderRawData.paymentSplits?.ForEach(o =>
                    {
                        PaymentSplit psFind = string.IsNullOrEmpty(o.PAYMENT_ID) ?
                            paymentSplits.Find(p => string.Compare(o.ORDER_NO, p.ORDER_NO) == 0 && o.PAYMENT_CHANGE_NO==p.PAYMENT_CHANGE_NO)
                            : paymentSplits.Find(p => string.Compare(o.PAYMENT_ID, p.PAYMENT_ID) == 0 && string.Compare(o.ORDER_NO, p.ORDER_NO) == 0 && o.PAYMENT_CHANGE_NO == p.PAYMENT_CHANGE_NO);
                        if (!(psFind == null ? dao.InsertPaymentSplit(o) : dao.ReplacePaymentSplit(o)))
                        {
                            ToastsManager.toastsWarning($"오더포스에서 전송된 분할 결제 정보를 저장 할 수 없습니다.", 10000);
                        }
                    });
                    #endregion

                    #region 현금영수증 정보 수정
                    // This step must follow the payment loop, because the receipts' PAYMENT_ID
                    // values were rewritten there to the stored IDs they are matched on below.
                    placeOrderRawData.issueCashReceipts?.ForEach(o =>
                    {
                        // Receipts without an approval number are skipped entirely.
                        if (!string.IsNullOrEmpty(o.APPROVAL_NO))
                        {
                            // Matches on order number and the rewritten payment ID; no match
                            // inserts, a match replaces.
                            IssueCashReceipt issueFind = issueCashReceipts?.Find(p => string.Compare(o.ORDER_NO, p.ORDER_NO) == 0 && string.Compare(o.PAYMENT_ID, p.PAYMENT_ID) == 0);
                            if (!(issueFind == null ? dao.InsertIssueCashReceipt(o) : dao.ReplaceIssueCashReceipt(o)))
                            {
                                ToastsManager.toastsWarning($"오더포스에서 전송된 현금영수증 발행 정보를 저장 할 수 없습니다.", 10000);
                            }
                        }
                    });
                    #endregion

                    #region 리워드 수정
                    // Rewards follow the same rule: only approved entries are saved, matched by
                    // order number and payment id, inserting or updating.
                    placeOrderRawData.rewards?.ForEach(o =>
                    {
                        if (!string.IsNullOrEmpty(o.approval_no))
                        {
                            TReward rewardfind = rewards?.Find(p => string.Compare(o.order_no, p.order_no) == 0 && string.Compare(o.payment_id, p.payment_id) == 0);
                            if (!(rewardfind == null ? dao.insertReward(o) : dao.updateReward(o)))
                            {
                                ToastsManager.toastsWarning($"오더포스에서 전송된 리워드 정보를 저장 할 수 없습니다.", 10000);
                            }
                        }
                    });
                    #endregion
                }
                // Payment status is written even when no payment rows were sent.
                dao.updateOrderPaymentStatus(ORDER_NO, placeOrderRawData.order.PAYMENT_STATUS);
                #endregion

                // The order row itself is updated last, after all of its related rows.
                dao.updateOrderFromOrderPos(placeOrderRawData.order);

                return 0;
            }
            catch(Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// Adds or replaces the customer, customer addresses, delivery-app histories and delivery
        /// agency calls sent with an order POS order. Returns -1 for no data, -2 for a missing
        /// UUID, -3 for an unknown order, 0 on success and -99 on an exception.
        /// </summary>
        public static int replaceOrderDeliveryFromOrderPos(DaoBaseCRM dao, PlaceOrderRawData placeOrderRawData, out string error)
        {
            error = string.Empty;
            try
            {
                if(placeOrderRawData == null)
                {
                    error = "덮어쓰기할 배달 정보가 없습니다.";
                    return -1;
                }
                if (string.IsNullOrEmpty(placeOrderRawData.order.ORDER_UUID))
                {
                    error = "주문 UUID를 확인 할 수 없습니다.";
                    return -2;
                }

                // The stored order is looked up only to confirm it exists; the records below are
                // saved from the incoming data.
                Order order = dao.getOrder(new Hashtable() { { "ORDER_UUID", placeOrderRawData.order.ORDER_UUID } });
                if (order == null)
                {
                    error = "존재하지 않는 주문 UUID입니다.";
                    return -3;
                }

                // A null customer is skipped, while each customer address and agency call is
                // inserted or replaced.
                if (placeOrderRawData.customer!=null)
                {
                    dao.insertReplaceCustomer(placeOrderRawData.customer);
                }
                placeOrderRawData.customerAddress?.ForEach(c =>
                {
                    dao.insertReplaceCustomerAddress(c);
                });
                placeOrderRawData.deliveryAppHistories?.ForEach(c =>
                {
                    IList<DeliveryAppHistory> delShopDatas = dao.SelectDeliveryAppHistory(-1, c.ORDERED_FROM, c.ORDER_NO, c.ORDER_NO_MYBELL, null, 0d, null, null);
                    // A history is inserted only when the lookup by source, order number and the
                    // ORDER_NO_MYBELL value finds none, so repeated syncs do not add duplicates.
                    if ((delShopDatas?.ToList()?.Count ?? 0) < 1)   // v20.6.2 배달앱동기화 선주문 배달정보 연결 수정
                    {
                        dao.InsertDeliveryAppHistory(c);
                    }
                });
                placeOrderRawData.deliveryAgencyCalls?.ForEach(c =>
                {
                    dao.insertReplaceDeliveryAgencyCall(c);
                });

                return 0;
            }
            catch (Exception e)
            {
                error = e.Message;
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// An empty or null string gives null rather than an empty object; other text is
        /// deserialized by JsonUtils.
        /// </summary>
        public static TableActions parseTableActions(string json)
        {
            if (!string.IsNullOrEmpty(json)) return JsonUtils.getJsonObject<TableActions>(json);
            return null;
        }

        /// <summary>
        /// An order with no TABLE_ACTIONS gets a fresh TableActions, so callers can add to it
        /// without a null check.
        /// </summary>
        public static void parseTableActions(ref Order order)
        {
            try
            {
                if (order != null)
                {
                    order.tableActions = string.IsNullOrEmpty(order.TABLE_ACTIONS) ? new TableActions() : parseTableActions(order.TABLE_ACTIONS);
                }
            }
            catch(Exception e)
            {
                // A parse failure is only logged, and tableActions keeps whatever it held before.
                Log.Error(e.Message);
            }
        }

        // 합석 주문 처리
        public static int addMergeTable(ref Order orderTo, Order orderFrom)
        {
            // Merges orderFrom's table into orderTo: orderTo's merge list becomes the union of its
            // own list, orderFrom's list, orderFrom's CUSTOMER_TEL_NUM and its own
            // CUSTOMER_TEL_NUM, then it is serialized back into TABLE_ACTIONS. Returns -1 for a
            // null orderTo, 0 on success and -99 on an exception, including a null orderFrom.
            try
            {
                if(orderTo != null)
                {
                    // Re-parses from TABLE_ACTIONS so the merge starts from the stored JSON. A
                    // parse that yields null is replaced just below.
                    parseTableActions(ref orderTo);
                    if (orderTo.tableActions == null) orderTo.tableActions = new TableActions();
                    if (orderTo.tableActions.merge_tables == null)
                        orderTo.tableActions.merge_tables = new List<string>();

                    // orderFrom is read only from its JSON; its tableActions field is neither used
                    // nor changed.
                    TableActions fromTableActions = parseTableActions(orderFrom.TABLE_ACTIONS);
                    if (fromTableActions?.merge_tables?.Count > 0)
                    {
                        foreach(string fromTable in fromTableActions.merge_tables)
                        {
                            // An entry is added only when no equal string is already present. For
                            // example, to ["T1"] with from ["T3"] and from table "T2" ends as
                            // ["T1", "T3", "T2"], with "T1" not added twice.
                            if(string.IsNullOrEmpty(orderTo.tableActions.merge_tables.Where(o => String.Compare(o, fromTable)==0)?.FirstOrDefault()))
                            {
                                orderTo.tableActions.merge_tables.Add(fromTable);
                            }
                        }
                    }

                    // The table ID used here is CUSTOMER_TEL_NUM, so both orders' own tables end
                    // up in the merged list.
                    if (string.IsNullOrEmpty(orderTo.tableActions.merge_tables.Where(o => String.Compare(o, orderFrom.CUSTOMER_TEL_NUM) == 0)?.FirstOrDefault()))
                    {
                        orderTo.tableActions.merge_tables.Add(orderFrom.CUSTOMER_TEL_NUM);
                    }

                    string toTableId = orderTo.CUSTOMER_TEL_NUM;
                    if (string.IsNullOrEmpty(orderTo.tableActions.merge_tables.Where(o => String.Compare(o, toTableId) == 0)?.FirstOrDefault()))
                    {
                        orderTo.tableActions.merge_tables.Add(orderTo.CUSTOMER_TEL_NUM);
                    }

                    // Writing the JSON back keeps TABLE_ACTIONS in step with tableActions for
                    // whatever saves the order.
                    orderTo.TABLE_ACTIONS = orderTo.tableActions == null ? null : JsonUtils.getJsonString<TableActions>(orderTo.tableActions);
                    // A merged table keeps an existing non-zero colour; only an unset or zero
                    // colour takes the next merged-table colour.
                    if (!orderTo.TABLE_COLOR.HasValue || orderTo.TABLE_COLOR.Value == 0) orderTo.TABLE_COLOR = ShopTableControl.getNextMergedTableColor().ToArgb();

                    return 0;
                }
                return -1;
            }
            catch(Exception e)
            {
                Log.Error(e.Message);
            }
            return -99;
        }








        // 주문저장 컨텍스트 메뉴 컨트롤(주문저장 목록의 context menu item)
        public static void contextMenuOrderOpening(
            ref OrderListViewItem orderListViewItem,
            ref System.Windows.Forms.ToolStripMenuItem contextItemOrderModify,
            ref System.Windows.Forms.ToolStripMenuItem contextItemOrderCancel,
            ref System.Windows.Forms.ToolStripMenuItem contextItemOrderComplete,
            ref System.Windows.Forms.ToolStripMenuItem contextItemOrderTexting,
            ref System.Windows.Forms.ToolStripMenuItem contextItemPrintDeliverySheet,
            ref System.Windows.Forms.ToolStripMenuItem printPrintReceipt
            )
        {
            // Sets the order-list context menu from the selected item. Later rules override
            // earlier ones, in this order: cancel state, print, modify, delivery-only, the
            // delivery-call check and finally the order source. A cancelled order disables every
            // item and stops here.
            if (isCanceledOrder(orderListViewItem))
            {
                contextItemOrderModify.Enabled = contextItemOrderCancel.Enabled = contextItemOrderComplete.Enabled = contextItemOrderTexting.Enabled = printPrintReceipt.Enabled = contextItemPrintDeliverySheet.Enabled = false;
                return;
            }

            bool isPureDelivery = isPureDeliveryOrder(orderListViewItem);//배달전용주문
            bool isInProcessing = isInProcessingOrder(orderListViewItem);//접수중
            bool isCompleted = isCompletedOrder(orderListViewItem);//완료

            /* 결제상태 */
            bool isPaymentSettled = isStatusInComplete(orderListViewItem.PAYMENT_STATUS);//정산여부(미정산:False/정산중:False/정산완료:True)
            /* 결제상태 */

            bool isPureDeliveryPrint = isPureDeliveryOrder(orderListViewItem);//배달전용주문

            // Everything is enabled and the labels are reset first, so that state and text left
            // from the previous item do not carry over.
            contextItemOrderModify.Enabled = contextItemOrderCancel.Enabled = contextItemOrderComplete.Enabled = contextItemOrderTexting.Enabled = printPrintReceipt.Enabled = contextItemPrintDeliverySheet.Enabled = true;

            contextItemOrderModify.Text = "주문수정";
            contextItemOrderCancel.Text = "주문취소";
            contextItemOrderComplete.Text = "주문완료";

            /* 인쇄 */
            contextItemPrintDeliverySheet.Enabled = isPureDeliveryPrint;
            // The receipt print is available only once payment is settled.
            printPrintReceipt.Enabled = isPaymentSettled;
            /* 인쇄 */

            if (Settings.Data.operation_management.use_prepayment_order)//선불결제 사용 시
                //선불결제이고 미정산 주문이면 주문수정 비활성화
                contextItemOrderModify.Enabled = isInProcessing && !isPaymentSettled;//주문수정
            else
                contextItemOrderModify.Enabled = isInProcessing;//주문수정

            // A delivery-only order relabels cancel and complete for delivery and keeps complete
            // enabled regardless of payment.
            if (isPureDelivery)//배달전용주문이면
            {
                contextItemOrderCancel.Text = "배달취소";//주문취소(배달취소)
                contextItemOrderComplete.Text = "배달완료";//주문완료(배달완료)
            }
            else//배달전용주문이 아니면
            {
                contextItemOrderComplete.Text = "주문완료";//주문완료(주문완료)
                // For other orders, completing needs settled payment and an order not yet
                // completed.
                contextItemOrderComplete.Enabled = isPaymentSettled && !isCompleted;//결제상태가 미정산이거나 이미 완료된 주문면 비활성화
            }

            // Texting is offered only for orders that are not delivery-only.
            contextItemOrderTexting.Enabled = !isPureDelivery;

            // With a matching agency call, modify, cancel and complete follow only whether the
            // order is currently delivering. This can re-enable items that the payment rules above
            // turned off.
            if(isMateConnectDeliveryCall(orderListViewItem.deliveryAgencyCall)) // [2024-04-30] tableView.deliveryAgencyCall 사용하여 체크하도록 수정
            {
                contextItemOrderModify.Enabled = contextItemOrderCancel.Enabled = contextItemOrderComplete.Enabled = !isDeliveringOrder(orderListViewItem.ORDER_STATUS); // [2024-03-28] #Issue#12793 배달대행 상태에서 주문완료(픽업)처리 할 수 있도록 허용한다.
            }
            // Orders from these two sources never allow modify, cancel or complete here, whatever
            // the earlier rules set; texting and printing keep their earlier state.
            if(orderListViewItem.isMateConnect || orderListViewItem.isBmAgent)
            {
                contextItemOrderModify.Enabled = contextItemOrderCancel.Enabled = contextItemOrderComplete.Enabled = false;
            }
            
        }
    }
}
