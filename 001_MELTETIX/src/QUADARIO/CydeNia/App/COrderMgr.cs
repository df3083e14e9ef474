/*
 * Static order helpers that load an order's goods, diff two goods lists into a change history,
 * group stored history rows by modify number, and cancel or complete orders. CancelOrder chains
 * most of them. It marks the order cancelled, loads goods if needed and diffs them against
 * zero-quantity copies to get negative deltas. It stores those under the next modify number, reads
 * the history back through GetOderDetailHistory_Calc for printing, then notifies and calls
 * cancelOrderDeliveryCall. The diff methods set change flags on the very items they are given, so
 * the compared lists are altered by the comparison. The app-order methods act for one order source
 * code only and ask the user whether to go on when the remote call fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Linq;
using log4net;

using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Utils;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using DeliveryAgency.Model;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App
{
    class COrderMgr
    {        
        /// <summary>
        /// Replaces the order's goods list with a fresh database read; the amount call comes after
        /// the assignment so it works on the newly read list. Item is passed by ref, but only its
        /// members change.
        /// </summary>
        public static void GetOrderDetails(DaoBaseCRM pDao, ref Model.Order Item)
        {
            //Order Detail;
            Item.OrderGoodsList = pDao.V2SelectOrderGoods(Item);

            //주문정보 금액 재계산
            Item.Calc_PAYMENT_NONE_TAX(pDao);
        }

        /// <summary>
        /// Reads the goods and stores them on the order only when at least one row came back,
        /// returning a one-line summary of name, quantity and quantity times price per item. A null
        /// or empty read leaves OrderGoodsList untouched and returns an empty string.
        /// </summary>
        public static string GetOrderDetailsAndStringData(DaoBaseCRM pDao, ref Model.Order Item)
        {
            string ret = string.Empty;
            //Order Detail;
            List<V2OrderGoods> listOrderGoods = pDao.V2SelectOrderGoods(Item);
            if (listOrderGoods != null && listOrderGoods.Count > 0)
            {
                //상품명만 있는 문자열만들기.
                foreach (V2OrderGoods goods in listOrderGoods)
                {
                    // Every entry ends with " , ", so two goods give "A (2) - ￦2000 , B (1) - ￦500
                    // , " before trimming.
                    ret += string.Format("{0} ({1}) - ￦{2} , "
                        , goods.NAME.TrimEnd()
                        , goods.QUANTITY
                        , (goods.QUANTITY * goods.PRICE));
                }
                Item.OrderGoodsList = listOrderGoods;
            }
            if (!string.IsNullOrEmpty(ret))
            {
                // The last comma is always the separator after the final entry, so cutting there
                // drops it; the space before it stays, giving "A (2) - ￦2000 , B (1) - ￦500 ".
                int nLastIdx = ret.LastIndexOf(',');
                ret = ret.Substring(0, nLastIdx);
            }
            return ret;
        }
        /// <summary>
        /// 현재alin 데이타와 앞 alin 데이타의 내용을 계산하여 변화이력을 만 든다.
        /// </summary>
        /// <param name="OldODList">(previous, before or old) order detail list</param>
        /// <param name="NewODList">(current, latest or new) order detail list</param>
        /// <returns></returns>
        public static List<OrderDetail> GetChangeData_Old_New(
            List<OrderDetail> OldODList
            , List<OrderDetail> NewODList
            , int orderFrom = -1
            )
        {
            //반환할리스트
            List<OrderDetail> ODList = new List<OrderDetail>();

            // A null list on either side yields an empty result rather than treating every item as
            // added or removed.
            if (OldODList == null || NewODList == null)
            {
                return ODList;
            }

            //데이타 비교 및 수량의 변화 찾기.
            foreach (OrderDetail Old in OldODList)
            {
                // Nested scan, so cost grows with the product of both list sizes. The inner loop
                // stops at the first match and does not skip rows already matched, so with
                // repeated goods codes several old rows can pair with the same new row and the
                // later new rows fall through to the added pass.
                foreach (OrderDetail New in NewODList)
                {
                    // When orderFrom is 101, two rows match only if both GOODS_CODE and
                    // SUB_MENU_NOTE agree; for any other value the goods code alone decides.
                    bool sameOrder = orderFrom == 101 ? Old.GOODS_CODE == New.GOODS_CODE && Old.SUB_MENU_NOTE == New.SUB_MENU_NOTE : Old.GOODS_CODE == New.GOODS_CODE;
                    if (sameOrder)
                    {
                        // These flags are written onto the caller's objects and are not cleared
                        // here; the two passes below rely on them to find unmatched rows.
                        Old.m_bCheckedChange = true;
                        New.m_bCheckedChange = true;
 
                        if (Old.QTY == New.QTY) break; //수량의 변화가 없으면
                        OrderDetail Item = new OrderDetail();
                        Item = (OrderDetail)New.Clone(); 
                        // The result carries the difference, not the new amount: old QTY 2 with
                        // new QTY 5 gives 3, with new QTY 1 gives -1.
                        Item.QTY = New.QTY - Old.QTY;
                        ODList.Add(Item);                       
                        break;
                    }
                }// end of New
            }// end of Old

            ////////////////////// 삭제된 품목과 신규 추가 품목 넣기.
            foreach (OrderDetail Old in OldODList)
            {
                // Old rows with no partner were removed and are reported with a negated quantity,
                // so QTY 4 becomes -4.
                if (Old.m_bCheckedChange == false)
                {
                    OrderDetail Item = new OrderDetail(); 
                    Item = (OrderDetail)Old.Clone();                    
                    Item.QTY = Item.QTY*-1;
                    ODList.Add(Item);
                }
            }

            foreach (OrderDetail New in NewODList)
            {
                // New rows with no partner are additions and keep their full quantity.
                if (New.m_bCheckedChange == false)
                {
                    OrderDetail Item = new OrderDetail(); 
                    Item = (OrderDetail)New.Clone();
                    ODList.Add(Item);
                }
            }

            return ODList;
        }

        /// <summary>
        /// Same three-pass diff as GetChangeData_Old_New for V2 goods, but matching goes through
        /// isSameOrder, and a matched row also counts as changed when getModifiedOption returns any
        /// options.
        /// </summary>
        public static List<V2OrderGoods> V2GetChangeOrderGoods(
            IList<V2OrderGoods> previousV2OrderGoodsList
            , IList<V2OrderGoods> v2OrderGoodsList
            , int orderFrom = -1)
        {
            //반환할리스트
            List<V2OrderGoods> ODList = new List<V2OrderGoods>();

            if (previousV2OrderGoodsList == null || v2OrderGoodsList == null)
            {
                return ODList;
            }

            //데이타 비교 및 수량의 변화 찾기.
            foreach (V2OrderGoods previousOrderGoods in previousV2OrderGoodsList)
            {
                // Null rows are skipped in this pass, and rows already flagged by an earlier
                // comparison are not matched again.
                if (previousOrderGoods == null) continue;
                if (!previousOrderGoods.CheckedChange)
                {
                    foreach (V2OrderGoods orderGoods in v2OrderGoodsList)
                    {
                        if (orderGoods == null) continue;
                        bool sameOrder = previousOrderGoods.isSameOrder(orderGoods);
                        if (sameOrder)
                        {
                            previousOrderGoods.CheckedChange = true;
                            orderGoods.CheckedChange = true;

                            List<V2OrderGoodsOption> changedOptions = previousOrderGoods.getModifiedOption(orderGoods.options);

                            // Only a row with equal quantity and no changed options is left out of
                            // the result.
                            if (previousOrderGoods.QUANTITY == orderGoods.QUANTITY 
                                && (changedOptions == null || changedOptions.Count <= 0)
                                ) break; //수량의 변화가 없으면
                            V2OrderGoods Item = new V2OrderGoods();
                            Item = (V2OrderGoods)orderGoods.Clone();
                            // Equal quantity with changed options gives a row with QUANTITY 0;
                            // otherwise the difference is stored, so 3 before and 1 now gives -2.
                            Item.QUANTITY = previousOrderGoods.QUANTITY == orderGoods.QUANTITY ? 0 : orderGoods.QUANTITY - previousOrderGoods.QUANTITY; //  2018.08.31: 이력 저장시 이전 이력과 차이를 저장한다.
                            // The clone's options are replaced by the changed set, so the history
                            // row lists only what differs.
                            Item.options = changedOptions;
                            ODList.Add(Item);
                            break;
                        }
                    }// end of orderGoods in v2OrderGoodsList
                }// end of if (!previousOrderGoods.CheckedChange)
            }// end of previousOrderGoods in previousV2OrderGoodsList

            ////////////////////// 삭제된 품목과 신규 추가 품목 넣기.
            foreach (V2OrderGoods previousOrderGoods in previousV2OrderGoodsList)
            {
                // Unmatched previous rows are removals: a clone with negated quantity and its
                // original options.
                if (previousOrderGoods.CheckedChange == false)
                {
                    V2OrderGoods Item = new V2OrderGoods();
                    Item = (V2OrderGoods)previousOrderGoods.Clone();
                    Item.QUANTITY = Item.QUANTITY * -1;
                    ODList.Add(Item);
                }
            }

            foreach (V2OrderGoods orderGoods in v2OrderGoodsList)
            {
                // Unmatched current rows are additions and are copied whole.
                if (orderGoods.CheckedChange == false)
                {
                    V2OrderGoods Item = new V2OrderGoods();
                    Item = (V2OrderGoods)orderGoods.Clone();
                    ODList.Add(Item);
                }
            }

            return ODList;
        }

        /// <summary>
        /// 주문 이력을 받아본
        /// 공식이 계산하여 입금계산 출력물을 위해서 
        /// 계산 할부분을 미리 뽑아 두고 결과를 가짐.
        /// 모든 계산은 공식이 계산한것을 출력하여 하지 않고
        /// 주방으로 출력 하는 출력에 항상 있어야할 내용 이기때문이다.
        /// </summary>
        /// <param name="Dao"></param>
        /// <param name="strOrderNo"></param>
        /// <returns></returns>
        public static Dictionary<int, CODHList> GetOderDetailHistory_Calc(DaoBaseCRM Dao, string strOrderNo)
        {
            // Groups the order's stored history rows by MODIFY_NO; each CODHList keeps its number
            // in m_iModifyNo and its rows in m_ListV2.
            Dictionary<int, CODHList> m_ODList = new Dictionary<int, CODHList>();
            IList<V2OrderGoodsHistory> histories = Dao.V2SelectOrderGoodsHistory(strOrderNo);
            // No rows gives null, not an empty dictionary, so callers must check for null.
            if (histories == null || histories.Count <= 0) return null;
            // Walks from the last row to the first, so inside each group the rows appear in
            // reverse of the order the query returned them.
            for (int iLoop = histories.Count-1; iLoop >= 0; iLoop--)
            {
                V2OrderGoodsHistory histo = histories.ElementAt(iLoop);
                CODHList CODHItem = null;
                // The first row with a given MODIFY_NO creates its group; later rows with that
                // number append to it.
                if (m_ODList.TryGetValue(histo.MODIFY_NO, out CODHItem))
                {
                    CODHItem.m_ListV2.Add(histo);
                }
                else
                {
                    CODHItem = new CODHList();
                    CODHItem.m_ListV2.Add(histo);
                    CODHItem.m_iModifyNo = histo.MODIFY_NO;
                    m_ODList.Add(histo.MODIFY_NO, CODHItem);
                }
            }
            return m_ODList;
        }
        
        /// <summary>
        /// Returns false only when Dao is null or no goods list can be loaded, and by the second
        /// case the status update and point cancel have already run. Failures in history inserts,
        /// printing and the delivery cancel leave the result true.
        /// </summary>
        public static bool CancelOrder(DaoBaseCRM Dao, Model.Order OrderItem, bool bPrint, bool bDelivery)
        {
            if (Dao == null) return false;

            // Sets ORDER_STATUS to "C" for this ORDER_NO before any history work.
            Hashtable ht = new Hashtable();
            ht.Add("ORDER_NO", OrderItem.ORDER_NO);
            ht.Add("ORDER_STATUS", "C");

            Dao.UpdateData("Order.UpdateOrderStatus", ht);


            // MyPoint를 사용했다면... 취소한다
            MypointMgr myMgr = new MypointMgr(Dao);
            // Runs before the goods list is loaded, so it happens even if the method later returns
            // false.
            myMgr.CancelMyPont(OrderItem.ORDER_NO);


            // 주문 상세
            if (OrderItem.OrderGoodsList == null || OrderItem.OrderGoodsList.Count < 1)
            {
                // Loads goods only when none are attached; GetOrderDetails also reruns the amount
                // calculation.
                GetOrderDetails(Dao, ref OrderItem);
            }

            #region ###이력처리### 정보
            if (OrderItem.OrderGoodsList == null) { return false; }

            // Builds zero-quantity clones so that, when each clone matches its source, the diff
            // reports every line as removed by its full amount, so QTY 3 becomes a history row of
            // -3.
            List<V2OrderGoods> orderGoodsList = new List<V2OrderGoods>();
            foreach (V2OrderGoods item in OrderItem.OrderGoodsList)
            {
                V2OrderGoods Item = new V2OrderGoods();
                Item = (V2OrderGoods)item.Clone();
                Item.QUANTITY = 0;
                orderGoodsList.Add(Item);
            }

            int from = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(OrderItem.ORDER_FROM);
            // The diff sets CheckedChange on the order's own goods objects as well as on the
            // clones.
            IList<V2OrderGoods> CODList = V2GetChangeOrderGoods(OrderItem.OrderGoodsList, orderGoodsList, from);

            // Every row of this cancellation shares one modify number, fetched once before the
            // inserts.
            int iMODIFY_NO = Dao.V2GetNextOrderDetailHistoryModifyNo(OrderItem.ORDER_NO);
            foreach (V2OrderGoods orderGoods in CODList)
            {
                if (orderGoods == null) continue;
                int retInsert = Dao.V2InsertOrderGoodsHistory(orderGoods, iMODIFY_NO);  
                // A negative insert result only raises a toast; the loop goes on and nothing
                // already saved is undone.
                if (retInsert < 0)
                {
                    ToastsManager.toastsError(string.Format("주문 상품 {0}-({1}) 이력을 저장 할 수 없습니다.({2})"
                        , orderGoods.DISPLAY_ORDER
                        , orderGoods.NAME
                        , retInsert), 10000);
                }
            }
            #endregion

            ////////////////////////////////////////////////// 출력은 이력이 저장된 후 과 저장하기 한 후 출력 하도록 한다.
            if (bPrint)
            {
                // History is read back after the inserts so the printout includes the cancellation
                // batch.
                Dictionary<int, CODHList> dicInfo = GetOderDetailHistory_Calc(Dao, OrderItem.ORDER_NO);

                if (dicInfo != null && dicInfo.Count > 0)
                {
                    if (PrinterMgr.Print_Check_PayMethod(OrderItem))
                    {
                        // The group is looked up by the number of groups, which is the newest
                        // batch only when modify numbers run 1 to N without gaps; a missing key
                        // makes the indexer throw KeyNotFoundException.
                        CPrinterStaticFunction.Print_DeliveryPaper_OrderPaper_Receipt(EPRINT_PROCESS_MODE.ALL_PRINT_ALL_OPTION__ORDER_CANCEL, OrderItem.ORDER_UUID, OrderItem.ORDER_NO, dicInfo[dicInfo.Count], -1, true);
                    }
                }
            }


            // Update notification and the order-server event run after history and printing,
            // whether or not those steps reported errors.
            OrderUtils.sendUpdatedOrder(OrderItem.ORDER_NO);
            MainFormEvents.OrderServerManage(OrderServerManageParm1.NumberOrder,
                                                      OrderItem.ORDER_NO,
                                                      "inCanceled");
            
            ////// 주문 취소시 주문에 대한 배달대행을 취소한다.
            cancelOrderDeliveryCall(Dao, OrderItem, true);

            return true;
        }

        /// <summary>
        /// Return codes are 10 when delivery agency support is off, 1 when the order has no stored
        /// call, 0 on full success, -98 or -1 when the cancel request fails, -10, -11 or -12 when
        /// the follow-up fetch fails, -13 when saving it fails, and -99 on any exception. Toasts
        /// appear only when showNotification is true.
        /// </summary>
        public static int cancelOrderDeliveryCall(DaoBaseCRM daoBaseCRM, Model.Order order, bool showNotification = false, int notificationTime = 30000)
        {
            try
            {
                if (!CommonUtil.isDeliveryAgencyEnable()) return 10; //수행할 것이 없다는 내부 값
                MELTETIX.ModooPos.App.model.DeliveryAgencyCall deliveryAgencyCall = daoBaseCRM.SelectDeliveryAgencyCallByOrderNo(order.ORDER_NO);
                if (deliveryAgencyCall == null) return 1;

                // The sub order number and the linked partner and store ids fall back to empty
                // strings when absent.
                DeliveryAgency.Model.ApiResult apiResult = GlobalValue.DeliveryAgencyManager.call_cancel(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, deliveryAgencyCall.CALL_NO, order.ORDER_NO_SUB ?? string.Empty, order.linkedOrderInfo?.partner_id ?? string.Empty, order.linkedOrderInfo?.store_id ?? string.Empty);
                if (apiResult == null)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 호출 취소를 할 수 없습니다.(-98)", order.ORDER_NO), notificationTime);
                    }
                    return -98;
                }
                if (apiResult.result < 0)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 호출 취소를 할 수 없습니다.({1})\r\n{2} - {3}", order.ORDER_NO, apiResult.result, apiResult.message, apiResult.valueString), notificationTime);
                    }
                    return -1;
                }

                // The success toast is shown before the call state is fetched again, so a later
                // negative return can still follow it.
                if (showNotification)
                {
                    ToastsManager.toastsInformation(string.Format("{0} - 배달대행 호출 취소 되었습니다.", order.ORDER_NO), 5000);
                }

                object valueObject = null;

                // Version "V1" in any letter case selects the V1 call model; every other version
                // uses the V2 model.
                if (string.Compare(GlobalValue.DeliveryAgencyManager.Version, "V1", true) == 0)
                {
                    MELTETIX.ModooPos.App.model.DeliveryAgencyCall v1Value = null;
                    apiResult = GlobalValue.DeliveryAgencyManager.call_get<MELTETIX.ModooPos.App.model.DeliveryAgencyCall>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, deliveryAgencyCall.CALL_NO, null, out v1Value);
                    valueObject = v1Value;
                }
                else
                {
                    MELTETIX.ModooPos.App.model.DeliveryAgencyCallV2 v2Value = null;
                    apiResult = GlobalValue.DeliveryAgencyManager.call_get<MELTETIX.ModooPos.App.model.DeliveryAgencyCallV2>(GlobalValue.LoginID, Settings.DefaultDeliveryAgencyID, order.ORDER_NO, deliveryAgencyCall.CALL_NO, null, out v2Value);
                    valueObject = v2Value;
                }
                if (apiResult == null)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 정보를 가져 올 수 없습니다.(-97)", order.ORDER_NO), notificationTime);
                    }
                    return -10;
                }
                if (apiResult.result < 0)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 정보를 가져 올 수 없습니다.({1})\r\n{2} - {3}", order.ORDER_NO, apiResult.result, apiResult.message, apiResult.valueString), notificationTime);
                    }
                    return -11;
                }
                if (valueObject == null)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("{0} - 배달대행 정보가 없습니다.({1})\r\n{2} - {3}", order.ORDER_NO, apiResult.result, apiResult.message, apiResult.valueString), notificationTime);
                    }
                    return -12;
                }
                // Picks the save by exact runtime type: a V1 record goes to
                // SaveDeliveryAgencyCall, a V2 record to UpdateDeliveryAgencyCallValidValue.
                int resultInt = (valueObject.GetType() == typeof(MELTETIX.ModooPos.App.model.DeliveryAgencyCall)) ? daoBaseCRM.SaveDeliveryAgencyCall(valueObject as MELTETIX.ModooPos.App.model.DeliveryAgencyCall) : daoBaseCRM.UpdateDeliveryAgencyCallValidValue(valueObject as MELTETIX.ModooPos.App.model.DeliveryAgencyCallV2);
                if (resultInt < 0)
                {
                    if (showNotification)
                    {
                        ToastsManager.toastsError(string.Format("배달대행을 호출 정보를 저장 할 수 없습니다."), notificationTime);
                    }
                    return -13;
                }
                return 0;
            }
            catch (Exception)
            {
                // Any exception in the lookup, the API calls or the saves ends here with -99.
                if (showNotification)
                {
                    ToastsManager.toastsError(string.Format("배달대행 호출 취소를 할 수 없습니다.(-99)"), notificationTime);
                }
                return -99;
            }
        }

        /// <summary>
        /// Acts only when OrderFrom.getFrom yields 103; any other source returns 0 without a remote
        /// call. A failed completion shows a toast and a Yes/No prompt, where No gives -2 and Yes
        /// continues to return 0. Exceptions, including one from a null API result, give -99.
        /// </summary>
        public static int complateOrderAppOrder(Model.Order order, Form form)
        {
            try
            {
                int from = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(order.ORDER_FROM);
                if (from == 103)
                {  
                    MELTETIX.ModooPos.App.appOrder.model.ApiResult apiResult = MELTETIX.ModooPos.App.appOrder.AppOrderAPI.order_complete(order.ORDER_FROM, GlobalValue.LoginID, order.ORDERED_STORE, order.ORDER_NO, order.ORDER_NO_SUB);
                    if(apiResult.result < 0)
                    {
                        ToastsManager.toastsError(string.Format("{0} 주문 완료 처리를 할 수 없습니다.({1})\r\n{2} - {3}", order.ORDER_FROM, order.ORDER_NO, apiResult.result, apiResult.message), 10000);

                        string msgAsk = order.ORDER_FROM + " 주문을 완료할 수 없습니다.\r\n주문완료를 계속 진행 하시겠습니까?";
                        if(MsgBox.AskYesNo(msgAsk, false, false) != DialogResult.Yes)
                        {
                            return -2;
                        }
                    }
                    else
                    {
                        ToastsManager.toastsInformation(string.Format("{0} 주문({1} - {2})이 완료 처리 되었습니다.", order.ORDER_FROM, order.ORDER_NO, order.ORDER_NO_SUB), 5000);
                    }         
                }
                return 0;
            }
            catch(Exception e)
            {
                string s = string.Format("{0} 주문 취소 처리를 할 수 없습니다.({1})-{2}\r\n{3}", order.ORDER_FROM, order.ORDER_NO, order.ORDER_NO_SUB, e.ToString());
                ToastsManager.toastsError(s, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Acts only for source 103. A negative reason opens the reason dialog, and any result but
        /// OK returns -1; otherwise the number's text is sent as the reason, so 3 sends "3".
        /// </summary>
        public static int cancelOrderAppOrder(Model.Order order, Form form, int reason, bool ask)
        {
            try
            {
                int from = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(order.ORDER_FROM);
                if (from == 103)
                {
                    string cancelReason = reason.ToString();
                    if (reason < 0)
                    {
                        FormSelectReasonOfCancelOrder selectReason = new FormSelectReasonOfCancelOrder();  
                        DialogResult dr = selectReason.ShowDialog(form);
                        if (dr != DialogResult.OK) return -1;
                        cancelReason = selectReason.Reason;
                    }


                    MELTETIX.ModooPos.App.appOrder.model.ApiResult apiResult = MELTETIX.ModooPos.App.appOrder.AppOrderAPI.order_cancel(order.ORDER_FROM, GlobalValue.LoginID, order.ORDERED_STORE, order.ORDER_NO, order.ORDER_NO_SUB, cancelReason, (string)null);
                    // A failed cancel asks the user only when ask is true, and No returns -3. With
                    // ask false, or on Yes, the method returns 0 even though the remote cancel
                    // failed.
                    if (apiResult.result < 0)
                    {
                        ToastsManager.toastsError(string.Format("{0} 주문 취소 처리를 할 수 없습니다.({1})\r\n{2} - {3}", order.ORDER_FROM, order.ORDER_NO, apiResult.result, apiResult.message), 10000);

                        if (ask)
                        {
                            string msgAsk = order.ORDER_FROM + " 주문을 취소할 수 없습니다.\r\n주문취소를 계속 진행 하시겠습니까?";
                            if (MsgBox.AskYesNo(msgAsk, false, false) != DialogResult.Yes)
                            {
                                return -3;
                            }
                        }
                    }
                    else
                    {
                        ToastsManager.toastsInformation(string.Format("{0} 주문({1} - {2})이 취소 처리 되었습니다.", order.ORDER_FROM, order.ORDER_NO, order.ORDER_NO_SUB), 5000);
                    }
                }

                return 0;
            }
            catch (Exception e)
            {
                // Exceptions, including one from a null API result, become a toast with the full
                // exception text and a return of -99.
                string s = string.Format("{0} 주문 취소 처리를 할 수 없습니다.({1})-{2}\r\n{3}", order.ORDER_FROM, order.ORDER_NO, order.ORDER_NO_SUB, e.ToString());
                ToastsManager.toastsError(s, 10000);
                return -99;
            }
        }
    }
}
