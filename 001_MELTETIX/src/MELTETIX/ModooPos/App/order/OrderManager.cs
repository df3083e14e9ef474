/*
 * Loads an order's goods, computes the difference between two goods lists as signed quantity
 * deltas, groups goods history rows by modify number, and cancels or completes orders locally and
 * through relay, app-order, mate-connect and delivery-agency services. The diff methods mark
 * matched items with change flags on the caller's objects, and their later passes depend on those
 * flags. CancelOrder ties the pieces together in a fixed order. It updates status, loads goods if
 * needed, diffs the goods against zero-quantity copies to write cancellation history, and can
 * print from the newest history group. It then notifies, and cancels any relay order and delivery
 * call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.appOrder;
using MELTETIX.ModooPos.App.appOrder.model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using FormSelectReasonOfCancelOrder = QUADARIO.CydeNia.App.FormSelectReasonOfCancelOrder;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.mateConnect;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.orderRelay;
using MELTETIX.ModooPos.App.orderRelay.general;
using MELTETIX.ModooPos.App.orderRelay.general.model;
using MELTETIX.ModooPos.App.orderRelay.model;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui.popup.order;

namespace MELTETIX.ModooPos.App.order
{
    /// <summary>
    /// Static helpers only; they pass data through the Order object and through the change flags
    /// they set on the goods items they receive.
    /// </summary>
    class OrderManager
    {
        /// <summary>
        /// Replaces the order's goods list with the rows read for it, then runs the non-tax payment
        /// calculation once the new list is in place.
        /// </summary>
        public static void GetOrderDetails(DaoBaseCRM pDao, ref Order Item)
        {
            Item.OrderGoodsList = pDao.V2SelectOrderGoods(Item);

            Item.Calc_PAYMENT_NONE_TAX(pDao);
        }

        /// <summary>
        /// Builds a one-line summary of the order's goods and also stores the loaded list on the
        /// order, but only when the list is non-empty; otherwise the order's list is left as it was
        /// and an empty string is returned.
        /// </summary>
        public static String GetOrderDetailsAndStringData(DaoBaseCRM pDao, ref Order Item)
        {
            String retValue = string.Empty;

            List<V2OrderGoods> list = pDao.V2SelectOrderGoods(Item);

            // A null or empty result skips both the summary and the assignment to OrderGoodsList.
            if(list != null && list.Count > 0)
            {
                foreach(V2OrderGoods temp in list)
                {
                    // Each item adds "NAME (qty) - ￦qty*price , ". For example, A with qty 2 at
                    // 1000 and B with qty 1 at 500 give "A (2) - ￦2000 , B (1) - ￦500 , ".
                    retValue += String.Format("{0} ({1}) - ￦{2} , ", temp.NAME.TrimEnd(),temp.QUANTITY
                        , (temp.QUANTITY * temp.PRICE));
                }

                Item.OrderGoodsList = list;
            }

            if(!string.IsNullOrEmpty(retValue))
            {
                // The last comma always belongs to the final separator because it is appended
                // after each item. Cutting there turns the example into "A (2) - ￦2000 , B (1) -
                // ￦500 ", which keeps one trailing space.
                int lastIndex = retValue.LastIndexOf(',');
                retValue = retValue.Substring(0, lastIndex);
            }

            return retValue;
        }

        /**
         * 변경된 내역을 가져온다.
         */
        public static List<OrderDetail> GetChangeData_Old_New(
            List<OrderDetail> OldODList,List<OrderDetail> NewODList,int orderFrom = -1)
        {
            // Returns signed deltas. A matched item whose quantity changed gives a clone with new
            // minus old, an old-only item gives a clone with negated quantity, and a new-only item
            // gives a clone with its full quantity. For example, old {A:2, B:1} and new {A:3, C:1}
            // give A +1, B -1 and C +1.
            List<OrderDetail> retList = new List<OrderDetail>();
            // If either list is null, no comparison is made and an empty list is returned.
            if(OldODList == null || NewODList == null)
            {
                return retList;
            }

            //추가,수정,기존것
            foreach(OrderDetail ODItemOld in OldODList)
            {
                foreach(OrderDetail ODItemNew in NewODList)
                {
                    bool bCheck = false;

                    // When orderFrom is 101, the sub-menu note must also match, so the same goods
                    // code with different notes counts as a removal plus an addition.
                    if (orderFrom == 101)
                    {
                        // 바로닷 상품 연결인 경우 상품 상세 설명을 비교해서 확인 해준다.
                        bCheck = ODItemOld.GOODS_CODE == ODItemNew.GOODS_CODE
                            && ODItemOld.SUB_MENU_NOTE == ODItemNew.SUB_MENU_NOTE;
                    }
                    else
                    {
                        bCheck = ODItemOld.GOODS_CODE == ODItemNew.GOODS_CODE;
                    }

                    // Both sides are flagged so the two later passes can tell matched items from
                    // unmatched ones. The flags are never cleared here, so the items should arrive
                    // unflagged.
                    if(bCheck)
                    {
                        ODItemOld.m_bCheckedChange = true;
                        ODItemNew.m_bCheckedChange = true;

                        // Equal quantities produce no entry. A matched but unchanged item simply
                        // drops out of the result.
                        if(ODItemOld.QTY != ODItemNew.QTY)      //수품 수량 변경
                        {
                            OrderDetail ODItemClone = new OrderDetail();
                            ODItemClone = (OrderDetail)ODItemNew.Clone();
                            // The delta is positive when the quantity grew and negative when it
                            // shrank. For example, old 5 and new 2 give -3.
                            ODItemClone.QTY = ODItemNew.QTY - ODItemOld.QTY;
                            
                            retList.Add(ODItemClone);
                        }
                        
                        // Only the first matching new item is used for each old item.
                        break;
                    }
                }
            }

            //기존것 
            foreach(OrderDetail ODItemOld in OldODList)
            {
                // Old items that matched nothing were removed, so their whole quantity is emitted
                // as negative, for example 2 becomes -2.
                if(!ODItemOld.m_bCheckedChange)
                {
                    OrderDetail ODItemClone = new OrderDetail();
                    ODItemClone = (OrderDetail)ODItemOld.Clone();
                    ODItemClone.QTY = (ODItemClone.QTY) * (-1);
                    retList.Add(ODItemClone);
                }
            }

            //새로 추가된것
            foreach(OrderDetail ODItemNew in NewODList)
            {
                // New items that matched nothing are emitted unchanged as additions.
                if(!ODItemNew.m_bCheckedChange)
                {
                    OrderDetail ODItemClone = new OrderDetail();
                    ODItemClone = (OrderDetail)ODItemNew.Clone();
                    retList.Add(ODItemClone);
                }
            }

            return retList;
        }

        /**
         * 변경된 내용을 반환한다.
         */
        public static List<V2OrderGoods> V2GetChangeOrderGoods(
            IList<V2OrderGoods> previousV2OrderGoodsList
            , IList<V2OrderGoods> v2OrderGoodsList
            , int orderFrom = -1)
        {
            // Works like the older diff, but matching uses isSameOrder and option changes also
            // count. A matched item yields a clone when its quantity differs or getModifiedOption
            // returns a non-empty list. The clone's options are replaced by that result.
            var retList = new List<V2OrderGoods>();

            // If either list is null, the result is an empty list.
            if (previousV2OrderGoodsList == null || v2OrderGoodsList == null)
            {
                return retList;
            }

            //추가,수정,기존것
            foreach (var previousOrderGoods in previousV2OrderGoodsList)
            {
                // Null entries and items already flagged before the call are skipped here. The
                // flagged ones are also skipped in the removal pass, so they never appear in the
                // result.
                if (previousOrderGoods == null || previousOrderGoods.CheckedChange)
                {
                    continue;
                }
                foreach (var orderGoods in v2OrderGoodsList)
                {
                    if (orderGoods == null)
                    {
                        continue;
                    }
                    // Whether two items are the same line is decided entirely by isSameOrder on
                    // the previous item.
                    bool bCheck = previousOrderGoods.isSameOrder(orderGoods);

                    if (bCheck)
                    {
                        // Flags are set on the caller's objects and stay set after the method
                        // returns.
                        previousOrderGoods.CheckedChange = true;
                        orderGoods.CheckedChange = true;

                        var moOrderGoodsOptions = previousOrderGoods.getModifiedOption(orderGoods.options);

                        // The same quantity and no modified options means nothing changed. The
                        // item is flagged as matched but contributes nothing.
                        if (previousOrderGoods.QUANTITY == orderGoods.QUANTITY
                            && (moOrderGoodsOptions == null || moOrderGoodsOptions.Count <= 0))      //수품 수량 변경
                        {
                            // 상품 수량과 옵션 변경 사항이 없으면 지나간다.
                            break;
                        }

                        var temp_orderGoods = new V2OrderGoods();
                        temp_orderGoods = (V2OrderGoods)orderGoods.Clone();
                        // When only options changed, the quantity is 0. Otherwise it is the
                        // difference, so previous 2 and new 4 give 2, and previous 3 and new 0
                        // give -3.
                        temp_orderGoods.QUANTITY = previousOrderGoods.QUANTITY == orderGoods.QUANTITY
                            ? 0 : orderGoods.QUANTITY - previousOrderGoods.QUANTITY;
                        // The clone carries only the modified options returned for this pair, not
                        // the full option list.
                        temp_orderGoods.options = moOrderGoodsOptions;

                        retList.Add(temp_orderGoods);

                        break;
                    }
                }
            }

            //기존것 
            foreach (var previousOrderGoods in previousV2OrderGoodsList)
            {
                // Any previous item still unflagged matched nothing and is reported as removed.
                if (previousOrderGoods.CheckedChange)
                {
                    continue;
                }

                var temp_orderGoods = new V2OrderGoods();
                temp_orderGoods = (V2OrderGoods)previousOrderGoods.Clone();
                // The removal is expressed as the negated quantity of the previous item.
                temp_orderGoods.QUANTITY = (temp_orderGoods.QUANTITY) * (-1);

                retList.Add(temp_orderGoods);
            }

            //새로 추가된것
            foreach (var orderGoods in v2OrderGoodsList)
            {
                // Any new item still unflagged is reported as an addition with its own quantity
                // and options.
                if (orderGoods.CheckedChange)
                {
                    continue;
                }

                var temp_orderGoods = new V2OrderGoods();
                temp_orderGoods = (V2OrderGoods)orderGoods.Clone();
                retList.Add(temp_orderGoods);
            }

            return retList;

        }

        /// <summary>
        /// Groups the order's goods history rows into a dictionary keyed by MODIFY_NO, each value
        /// holding that modification's rows.
        /// </summary>
        public static Dictionary<int, CODHList> GetOderDetailHistory_Calc(DaoBaseCRM Dao, String strOrderNo)
        {
            //Order의 modifyNo와 CODHList를 연결
            Dictionary<int, CODHList> D_CODHList = new Dictionary<int, CODHList>();

            IList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsHistory> list = Dao.V2SelectOrderGoodsHistory(strOrderNo);
            // Returns null, not an empty dictionary, when there is no history, so callers must
            // check for null.
            if (list == null || list.Count <= 0)
                return null;

            // The rows are walked from last to first, so each group holds its rows in reverse of
            // the order the DAO returned them.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsHistory temp = list.ElementAt<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsHistory>(i);

                CODHList myCODHList = null;
                // The first row seen for a modify number creates its group and records the number,
                // and later rows with that number are appended to it.
                if (D_CODHList.TryGetValue(temp.MODIFY_NO, out myCODHList))
                {
                    myCODHList.m_ListV2.Add(temp);
                }
                else
                {
                    CODHList newODHList = new CODHList();
                    newODHList.m_ListV2.Add(temp);
                    newODHList.m_iModifyNo = temp.MODIFY_NO;

                    D_CODHList.Add(temp.MODIFY_NO, newODHList);
                }
            }

            return D_CODHList;
        }

        /// <summary>
        /// 주문취소 처리하기
        /// </summary>
        public static int CancelOrder(DaoBaseCRM Dao, Order OrderItem, bool bPrint)
        {
            // Returns -1 without a DAO, -100 when the cross-date copy fails, 1 when cancellation
            // is handed to the copied order or no goods list can be loaded, and 0 after the full
            // local cancellation.
            if(Dao == null)
            {
                return -1;
            }

            // When the setting is on and the order belongs to another sales date, the order is not
            // changed in place. A copy is made under the current sales date, and the cancel action
            // is run on that copy.
            if (Settings.IsCancelOrderToSalesDate && string.Compare(GlobalValue.SalesDate, OrderItem.SALES_DATE) != 0)
            {
                var clonedOrder = OrderUtils.copyOrder(Dao, OrderItem
                    , GlobalValue.SalesDate, "C", "inCancel", "C", false);

                if (clonedOrder == null)
                {
                    // The error toast stays for 10000 ms, and the caller gets -100 with nothing
                    // cancelled.
                    ToastsManager.toastsError("판매일이 다른 주문 취소를 처리하기 위해 "
                        + "당일 주문으로 복사를 할 수 없습니다.", 10000);
                    return -100;
                }

                // The action is queued on a background task and not awaited, so it can run after
                // this method has returned 1. The action type depends on whether the original
                // order is a mate-connect order.
                Task.Run(() =>
                {
                    MainFormEvents.OrderAction(clonedOrder.ORDER_NO
                        , OrderUtils.isMateConnectOrder(OrderItem)
                            ? OrderActionParam2.MateConectCancel : OrderActionParam2.CancelOrder);
                });

                return 1;
            }

            // The status is set to "C" through the mapped statement, with ORDER_NO and
            // ORDER_STATUS as parameters. The result is not checked before continuing.
            Hashtable htOrderChange = new Hashtable();
            htOrderChange.Add("ORDER_NO", OrderItem.ORDER_NO);
            htOrderChange.Add("ORDER_STATUS", "C");
            Dao.UpdateData("Order.UpdateOrderStatus", htOrderChange);

            OrderUtils.updateOrderStatus(Dao, OrderItem.ORDER_NO
                , "inCancel", "inCancel");

            //마이포인트 사용한경우 취소
            QUADARIO.CydeNia.App.MypointMgr myPoint = new QUADARIO.CydeNia.App.MypointMgr(Dao);
            // Point usage is reversed right after the status changes, before any goods history is
            // written.
            myPoint.CancelMyPont(OrderItem.ORDER_NO);

            // Goods are loaded from the database only when the order carries none, so a list the
            // caller already set is used as is.
            if (OrderItem.OrderGoodsList == null || OrderItem.OrderGoodsList.Count < 1)
            {
                GetOrderDetails(Dao, ref OrderItem);
            }

            // If no goods can be loaded, the order stays cancelled but history, printing,
            // notifications, relay and delivery cancellation are all skipped.
            if(OrderItem.OrderGoodsList == null)
            {
                return 1;
            }

            List<V2OrderGoods> V2ODList = new List<V2OrderGoods>();

            
            // Each goods line and its options are copied with quantity 0. Diffing the real list
            // against these copies turns every line into a removal, so a line with quantity 3 is
            // recorded as -3.
            foreach(var og in OrderItem.OrderGoodsList)
            {
                var od = new V2OrderGoods();
                od = og.DeepCopy();
                od.QUANTITY = 0;
                od?.options?.ForEach(o => { o.QUANTITY = 0; });
                V2ODList.Add(od);
            }

            // One modify number is taken before any insert, and every history row of this
            // cancellation shares it.
            int iModifyNo = Dao.V2GetNextOrderDetailHistoryModifyNo(OrderItem.ORDER_NO);

            var orderFrom = OrderFrom.getFrom(OrderItem.ORDER_FROM);

            var changedV2OrderGoodsList = V2GetChangeOrderGoods(OrderItem.OrderGoodsList, V2ODList, orderFrom);
            foreach(var v2OrderGoodsHistory in changedV2OrderGoodsList)
            {
                if(v2OrderGoodsHistory == null)
                {
                    continue;
                }
                // A failed insert is reported with the line's display order and name, and the loop
                // carries on with the remaining rows.
                int orderGoodsHistoryResult = Dao.V2InsertOrderGoodsHistory(v2OrderGoodsHistory, iModifyNo);
                if (orderGoodsHistoryResult < 0)
                {
                    ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})"
                        , v2OrderGoodsHistory.DISPLAY_ORDER
                        , v2OrderGoodsHistory.NAME, orderGoodsHistoryResult)
                        , 10000);
                }
            }

            // Printing reads the history back, so it includes the rows just written.
            if (bPrint)
            {
                Dictionary<int, QUADARIO.CydeNia.App.Model.CODHList> D_CODHList = GetOderDetailHistory_Calc(Dao, OrderItem.ORDER_NO);

                // The key equal to the number of groups is treated as the newest modification.
                // This holds when modify numbers run from 1 without gaps, for example groups 1, 2
                // and 3 give key 3.
                if(D_CODHList != null && 0 < D_CODHList.Count
                    && Printer.PrinterMgr.Print_Check_PayMethod(OrderItem))
                {
                    CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt
                        (EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL, OrderItem.ORDER_UUID, OrderItem.ORDER_NO
                        , D_CODHList[D_CODHList.Count], -1, true);
                }
            }

            // The updated order is sent out and recorded as canceled after the local history is
            // complete.
            OrderUtils.sendUpdatedOrder(OrderItem.ORDER_NO);

            MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrderHistory, OrderItem.ORDER_NO, "inCanceled");

            // 연동 주문 처리
            if (OrderUtils.isRMSOrder(OrderItem))
            {
                // The relay store is found by matching its relay id to the order's DEVICE_ID. A
                // null store list also yields null and leads to the warning.
                var orderRelayStore = GlobalValue.OrderRelayStores?
                    .Where(o => String.Compare(o.order_relay_id, OrderItem.DEVICE_ID) == 0)
                    .FirstOrDefault();

                if (orderRelayStore == null)
                {
                    ToastsManager.toastsWarning(string.Format("알 수 없는 주문 연동 주문입니다.({0})", OrderItem.DEVICE_ID)
                        , 10000);
                }
                else
                {
                    // The relay cancel call runs on a background task, so its outcome never
                    // changes the return value. Failures appear only as a warning toast or a log
                    // entry.
                    Task.Run(() =>
                    {
                        try
                        {
                            var responseApiResult = OrderRelayAPI.order_cancel(
                                orderRelayStore.url
                                , GlobalValue.LoginID
                                , orderRelayStore.order_relay_name
                                , orderRelayStore.store_id
                                , OrderItem.ORDER_NO
                                , OrderItem.ORDER_NO_SUB
                                , "6");

                            if (responseApiResult.result < 0)
                            {
                                ToastsManager.toastsWarning(string.Format("연동주문의 취소 처리를 할 수 없습니다.({0})\r\n{1} - {2}"
                                    , OrderItem.ORDER_NO, responseApiResult.result, responseApiResult.message)
                                    , 10000);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    });
                }
            }

            // 배달콜로 들어온 주문이면 배달의 민족 ‘주문상태 처리 API’ 호출
            bool doCall = true;
            if (GlobalValue.UseMateConnect)
            {
                if (OrderUtils.isMateConnectDeliveryCall(Dao.SelectDeliveryAgencyCallByOrderNo(OrderItem.ORDER_NO)))
                {
                    // The mate-connect cancel is sent only when the status held on OrderItem
                    // counts as in processing.
                    if (OrderUtils.isInProcessingOrder(OrderItem.ORDER_STATUS))
                    {
                        MateConnect.orderDelivery(Dao, OrderItem.ORDER_NO, "C");
                    }
                    doCall = false;
                }
            }
            if (doCall)
            {
                // The generic delivery cancel shows toasts for 30000 ms. Its result code is
                // ignored, and CancelOrder still returns 0.
                cancelOrderDeliveryCall(Dao, OrderItem, true, 30000);
            }

            return 0;
        }

        /// <returns>
        /// -1 ~ -90 배달대행 API 문제
        /// -1 배달대행 호출 취소 API 응답 문제
        /// -10 배달대행의 현재 호출 정보를 읽어올 수 없을 때
        /// -11 배달대행의 현재 호출 정보를 읽어 올 때 문제가 발생했을 때
        /// -12 배달대행의 현재 호출 정보가 없을 때 
        /// -13 배달대행을 호출 정보 저장 문제(DB)
        /// -98 취소 응답 문제
        /// -99 그 외 예외
        /// 0 성공
        /// 1 배달대행 호출건이 없음
        /// 10 배달대행 안씀
        /// </returns>
        public static int cancelOrderDeliveryCall(
            DaoBaseCRM daoBaseCRM
            , Order order, bool showNotification = false
            , int notificationTime = 30000)
        {
            // The calls run in a fixed order: a feature check, the local call record, the cancel
            // request, then a fresh read of the call, which is saved locally. Each failure returns
            // its own code before later steps run, and any exception becomes -99.
            try
            {
                // Returns 10 before touching the database when the delivery agency feature is off.
                if (!QUADARIO.CydeNia.App.Utils.CommonUtil.isDeliveryAgencyEnable())
                {
                    return 10;  // 배달대행 안씀
                }

                // Returns 1 when there is no stored delivery call for this order number.
                var deliveryAgencyCall = daoBaseCRM.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);
                if (deliveryAgencyCall == null)
                {
                    return 1;   // 배달대행 호출건이 없음
                }

                // 2020.09.02
                // orderinfo 정보가 없는 버전에서 호출되어 저장된 배달 정보를 취소할 경우
                // 객체 정보가 없으므로, 객체 정보로 변환해 준다.(호환되는 경우)
                if(!string.IsNullOrEmpty(order.LINKED_ORDER_INFO) && order.linkedOrderInfo == null)
                {
                    // Orders that hold only the JSON text get their object filled in here, so
                    // partner_id and store_id can be sent. When neither is present, both are sent
                    // as empty strings.
                    order.linkedOrderInfo = JsonUtils.getJsonObject<LinkedOrderInfo>(order.LINKED_ORDER_INFO);
                }

                // The sub order number is sent as an empty string when it is null.
                var resultCancel = GlobalValue.DeliveryAgencyManager.call_cancel(GlobalValue.LoginID
                    , Settings.DefaultDeliveryAgencyID
                    , order.ORDER_NO, deliveryAgencyCall.CALL_NO
                    , order.ORDER_NO_SUB ?? string.Empty
                    , order.linkedOrderInfo?.partner_id ?? string.Empty
                    , order.linkedOrderInfo?.store_id ?? string.Empty);

                // A null response is reported as -98, separately from an error result, which is
                // -1.
                if(resultCancel == null)
                {
                    if(showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 호출 취소를 할 수 없습니다.(-98)", order.ORDER_NO)
                            , notificationTime);
                    }

                    return -98;
                }

                if(resultCancel.result < 0)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 호출 취소를 할 수 없습니다.({1})\r\n{2} - {3}"
                            , order.ORDER_NO, resultCancel.result, resultCancel.message, resultCancel.valueString)
                            , notificationTime);
                    }
                    return -1;
                }

                // The success toast always uses 5000 ms, not notificationTime.
                if (showNotification)
                {
                    ToastsManager.toastsInformation(string.Format("{0} - 배달대행 호출 취소 되었습니다."
                        , order.ORDER_NO)
                        , 5000);
                }

                object modifiedDeliveryAgencyCall = null;

                // 취소 결과에 배달대행의 현재 호출 정보가 있기는 하지만 호환성 문제가 있으니 다시 정보를 가져와서 처리한다.
                if (String.Compare(GlobalValue.DeliveryAgencyManager.Version, "V1", true) == 0)
                {
                    DeliveryAgencyCall temp = null;
                    // The read result reuses resultCancel, so the checks that follow test the
                    // read, not the cancel.
                    resultCancel = GlobalValue.DeliveryAgencyManager.call_get(GlobalValue.LoginID
                        , Settings.DefaultDeliveryAgencyID
                        , order.ORDER_NO
                        , deliveryAgencyCall.CALL_NO
                        , null
                        , out temp);

                    modifiedDeliveryAgencyCall = temp;
                }
                else
                {
                    DeliveryAgencyCallV2 temp = null;
                    resultCancel = GlobalValue.DeliveryAgencyManager.call_get(GlobalValue.LoginID
                        , Settings.DefaultDeliveryAgencyID
                        , order.ORDER_NO
                        , deliveryAgencyCall.CALL_NO
                        , null
                        , out temp);

                    modifiedDeliveryAgencyCall = temp;
                }

                if (resultCancel == null)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 정보를 가져 올 수 없습니다.(-97)", order.ORDER_NO)
                            , notificationTime);
                    }

                    return -10;
                }

                if (resultCancel.result < 0)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 정보를 가져 올 수 없습니다.({1})\r\n{2} - {3}"
                            , order.ORDER_NO, resultCancel.result, resultCancel.message, resultCancel.valueString)
                            , notificationTime);
                    }
                    return -11;
                }

                // A successful read that still returns no call object gives -12.
                if(modifiedDeliveryAgencyCall == null)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 정보가 없습니다.({1})\r\n{2} - {3}"
                            , order.ORDER_NO, resultCancel.result, resultCancel.message, resultCancel.valueString)
                            , notificationTime);
                    }

                    return -12;
                }

                // 취소된 배달대행 호출 정보를 취소 상태로 저장처리한다.
                var saveResult = modifiedDeliveryAgencyCall.GetType() == typeof(DeliveryAgencyCall) 
                    ? daoBaseCRM.SaveDeliveryAgencyCall(modifiedDeliveryAgencyCall as DeliveryAgencyCall)
                    : daoBaseCRM.UpdateDeliveryAgencyCallValidValue(modifiedDeliveryAgencyCall as DeliveryAgencyCallV2);
                // A negative save result gives -13 even though the remote cancel already
                // succeeded.
                if (saveResult < 0)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("배달대행을 호출 정보를 저장 할 수 없습니다.")
                            , notificationTime);
                    }
                    return -13;
                }

                return 0;
            }
            catch (Exception)
            {
                // The exception itself is not kept. The caller sees only -99 and, if enabled, a
                // toast.
                if (showNotification)
                {
                    ToastsManager.toastsError(string.Format("배달대행 호출 취소를 할 수 없습니다.(-99)")
                        , notificationTime);
                }
                return -99;
            }
        }

        public static int complateOrderAppOrder(Order order, Form form)
        {
            try
            {
                // Only orders whose source maps to 103 call the app-order completion API.
                int orderForm = OrderFrom.getFrom(order.ORDER_FROM);
                if (orderForm == 103)
                {
                    MELTETIX.ModooPos.App.appOrder.model.ApiResult apiResult = AppOrderAPI.order_complete(order.ORDER_FROM,
                        GlobalValue.LoginID, order.ORDERED_STORE, order.ORDER_NO, order.ORDER_NO_SUB);

                    // On failure the user is asked whether to continue. Answering no returns -2,
                    // while answering yes, or success, returns 0.
                    if (apiResult.result < 0)
                    {
                        ToastsManager.toastsError(string.Format("{0} 주문 완료 처리를 할 수 없습니다.({1})\r\n{2} - {3}",
                            order.ORDER_FROM, order.ORDER_NO, apiResult.result, apiResult.message),
                            10000);

                        string message =
                            string.Format("{0} 주문을 완료할 수 없습니다.\r\n주문완료를 계속 진행 하시겠습니까?", order.ORDER_FROM);
                        if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(form, message) != DialogResult.Yes)
                        {
                            return -2;
                        }
                    }
                    else
                    {
                        ToastsManager.toastsInformation(
                            string.Format("{0} 주문({1} - {2})이 완료 처리 되었습니다.", order.ORDER_FROM,
                                order.ORDER_NO, order.ORDER_NO_SUB)
                            , 5000);
                    }
                }
                else if (!string.IsNullOrEmpty(order.PRODUCT_CODE))
                {
                    // 연동 주문 확인 처리 API 주문 완료 처리
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception is shown in full in a 10000 ms toast and gives -99.
                string message = string.Format("{0} 주문 취소 처리를 할 수 없습니다.({1})-{2}\r\n{3}",
                    order.ORDER_FROM, order.ORDER_NO, order.ORDER_NO_SUB, ex.ToString());
                ToastsManager.toastsError(message, 10000);

                return -99;
            }
        }
        public static int cancelOrderAppOrder(DaoBaseCRM dao, Order order, Form form, int reason, bool ask)
        {
            try
            {
                // Source 103 cancels through the app-order API. An "order_qr" product code cancels
                // through the agent API, and any other order returns 0 without a remote call.
                int orderForm = OrderFrom.getFrom(order.ORDER_FROM);
                if (orderForm == 103)
                {
                    string reasonCode = reason.ToString();
                    // A negative reason means none was given, so the user picks one in a dialog.
                    // Closing the dialog without OK returns -1 before any API call.
                    if (reason < 0)
                    {
                        QUADARIO.CydeNia.App.FormSelectReasonOfCancelOrder f = new QUADARIO.CydeNia.App.FormSelectReasonOfCancelOrder();
                        DialogResult dr = f.ShowDialog(form);
                        if (dr != DialogResult.OK)
                        {
                            return -1;
                        }

                        reasonCode = f.Reason;
                    }

                    MELTETIX.ModooPos.App.appOrder.model.ApiResult apiResult = AppOrderAPI.order_cancel(order.ORDER_FROM,
                        GlobalValue.LoginID, order.ORDERED_STORE, order.ORDER_NO, order.ORDER_NO_SUB
                        , reasonCode);

                    // When ask is false, a failed API cancel is only reported and the method still
                    // returns 0. When ask is true, answering no returns -3.
                    if (apiResult.result < 0)
                    {
                        ToastsManager.toastsError(string.Format("{0} 주문 취소 처리를 할 수 없습니다.({1})\r\n{2} - {3}",
                            order.ORDER_FROM, order.ORDER_NO, apiResult.result, apiResult.message), 10000);
                        if (ask)
                        {
                            string message =
                                string.Format("{0} 주문을 취소할 수 없습니다.\r\n주문취소를 계속 진행 하시겠습니까?", order.ORDER_FROM);
                            if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(form, message) != DialogResult.Yes)
                            {
                                return -3;
                            }
                        }
                    }
                    else
                    {
                        ToastsManager.toastsInformation(
                            string.Format("{0} 주문({1} - {2})이 취소 처리 되었습니다.", order.ORDER_FROM,
                                order.ORDER_NO, order.ORDER_NO_SUB)
                            , 5000);
                    }
                }
                else if (!string.IsNullOrEmpty(order.PRODUCT_CODE) && string.Compare("order_qr", order.PRODUCT_CODE) == 0)
                {
                    // The text for a non-negative reason comes from the code. A negative reason
                    // shows the dialog only for delivery orders, and other orders send empty text.
                    string reasonText = FormSelectReasonOfCancelOrder.getReasonText(reason);
                    if (reason < 0)
                    {
                        if (OrderUtils.isDeliveryOrder(order))
                        {
                            FormSelectReasonOfCancelOrder f = new FormSelectReasonOfCancelOrder();
                            if (f.ShowDialog(form) != DialogResult.OK)
                            {
                                return -1;
                            }

                            reasonText = f.ReasonText;
                        }
                        else
                        {
                            reasonText = string.Empty;
                        }                        
                    }

                    // The local relay record is deleted before the remote cancel is attempted, so
                    // it is gone even when the API call fails.
                    dao.deleteTRelaidOrder(GlobalValue.SalesDate, order.ORDER_NO_SUB, order.PRODUCT_CODE);

                    var apiResultCancel = 
                        openapi.nor.Internal.postAgentCommunicationCancelOrder(order, reasonText);

                    // The outer check covers the API call itself and the inner one covers the
                    // agent's response. Only an inner failure offers the continue prompt.
                    if(ApiUtils.isSuccess(apiResultCancel))
                    {
                        if(!ApiUtils.isSuccess(apiResultCancel.response))
                        {
                            if (ask)
                            {
                                string message =
                                    "연동 주문을 접수 취소 할 수 없습니다. - " + ApiUtils.getResultMessage(apiResultCancel.response)
                                    + "\r\n주문취소를 계속 진행 하시겠습니까?";

                                if (MELTETIX.ModooPos.App.common.MessageBox.AskYesNo(form, message) != DialogResult.Yes)
                                {
                                    return -3;
                                }
                            }
                        }
                        else
                        {
                            ToastsManager.toastsInformation(
                                "연동 주문을 접수 취소 되었습니다.\r\n주문ID : " + order.ORDER_NO_SUB
                                + "\r\n주문제품 : " + order.PRODUCT_CODE
                                , 5000);
                        }
                    }
                    else
                    {
                        ToastsManager.toastsError(
                            "연동 주문을 접수 취소 API 응답을 확인 할 수 없습니다.", 10000);
                        // An unreadable API response returns -20 without asking the user.
                        return -20;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions from either branch are shown with the order source and numbers, and
                // the method returns -99.
                string message = string.Format("{0} 주문 취소 처리를 할 수 없습니다.({1})-{2}\r\n{3}",
                    order.ORDER_FROM, order.ORDER_NO, order.ORDER_NO_SUB, ex.ToString());
                ToastsManager.toastsError(message, 10000);
                return -99;
            }
        }
    }
}
