/*
 * Saves order data through named database statements: the order header row, per-order status
 * updates, goods and goods-option rows with their history rows, bulk inserts of raw order data,
 * and payment approval records. Each method copies model fields into a Hashtable whose keys are
 * the statement parameter names, then hands it to InsertData, UpdateData, DeleteData or
 * bulkInsert. The usual replace sequence is resetOrderPosOrderGoods to delete an order's goods and
 * options, then saveOrderPosOrderGoods for each goods entry, and insertOrderPosOrderGoodsHistory
 * with a MODIFY_NO to copy goods and options into the history tables. Most int-returning methods
 * return 0 on success, -1 for null input or a false result, and -99 when an exception is caught.
 * Callers add -100 or -1000 to an inner code so the failing stage can be told apart.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.orderServer;
using System;
using System.Collections;
using QUADARIO.CydeNia.App.Common;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /// <summary>
        /// placeOrderRaw의 상품/상품 이력/옵션/옵션 이력 데이터를 일괄 INSERT한다.
        /// </summary>
        /// <param name="placeOrderRaw"></param>
        /// <returns></returns>
        public int replacePlaceOrderRawRelatedByOrderGoods(PlaceOrderRawData placeOrderRaw)
        {
            // The four lists are written one after another inside one try. If any call throws, the
            // calls after it are skipped and -99 is returned. This method does nothing to undo the
            // bulk inserts that already ran.
            try
            {
                // A null argument returns 1, which is neither the success code 0 nor a negative
                // failure code. A caller that only tests for a negative result treats it as not
                // failed, and a caller that tests for 0 treats it as not succeeded.
                if (placeOrderRaw == null)
                {
                    return 1;
                }

                // Order is goods, goods history, options, option history. The two 30 arguments are
                // passed unchanged to bulkInsert for every list.
                this.bulkInsert<V2OrderGoods>(placeOrderRaw.orderGoods, "OrderPos.InsertV2_Order_GoodsBulk", 30, 30);
                this.bulkInsert<V2OrderGoodsHistory>(placeOrderRaw.orderGoodsHistories, "OrderPos.InsertV2_Order_Goods_HistoryBulk", 30, 30);
                this.bulkInsert<V2OrderGoodsOption>(placeOrderRaw.orderGoodsOptions, "OrderPos.InsertV2_Order_Goods_OptionBulk", 30, 30);
                this.bulkInsert<V2OrderGoodsOptionHistory>(placeOrderRaw.orderGoodsOptionHistories, "OrderPos.InsertV2_Order_Goods_Option_HistoryBulk", 30, 30);

                return 0;
            }
            catch (Exception ex)
            {
                // The exception text goes to a toast with 10 * 1000 as its second argument, which
                // is 10000. The method then returns -99 instead of rethrowing.
                ToastsManager.toastsError("updatePlaceOrderRaw : " + ex.Message, 10 * 1000);
                return -99;
            }
        }

        /// <summary>
        /// 주문정보를 위한 테이블인 ORDER_ITEM에 UPDATE/INSERT를 수행한다.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="editMode"></param>
        /// <returns></returns>
        internal bool saveOrderPosOrder(QUADARIO.CydeNia.App.Model.Order order, bool editMode = false)
        {
            // A null order returns false before any database call, so a caller cannot tell this
            // case apart from a failed insert or update.
            if (order == null)
            {
                return false;
            }

            // SALES_DATE is required. A null or empty value returns false and nothing is written.
            if (string.IsNullOrEmpty(order.SALES_DATE))
            {
                return false;
            }


            // Every key is added exactly once. Hashtable.Add throws on a duplicate key, so a
            // repeated key here would throw instead of overwriting. Null field values are accepted
            // and passed on as null.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("ORDER_UUID", order.ORDER_UUID);
            hashtable.Add("ORDER_NO", order.ORDER_NO);
            hashtable.Add("ORDER_WAITING_NO", order.ORDER_WAITING_NO);
            hashtable.Add("SALES_DATE", order.SALES_DATE);
            hashtable.Add("CUSTOMER_TEL_NUM", order.CUSTOMER_TEL_NUM);
            hashtable.Add("ZIPCODE", order.ZIPCODE);
            hashtable.Add("CUSTOMER_ADDRESS_1", order.CUSTOMER_ADDRESS_1);
            hashtable.Add("CUSTOMER_ADDRESS_2", order.CUSTOMER_ADDRESS_2);
            hashtable.Add("NEW_ZIPCODE", order.NEW_ZIPCODE);
            hashtable.Add("ROAD_NAME_ADDRESS_1", order.ROAD_NAME_ADDRESS_1);
            hashtable.Add("ROAD_NAME_ADDRESS_2", order.ROAD_NAME_ADDRESS_2);
            hashtable.Add("ADDRESS_GUBUN", order.ADDRESS_GUBUN);
            hashtable.Add("DISPLAY_ADDR", order.DISPLAY_ADDR);
            hashtable.Add("PAYMENT_METHOD", order.PAYMENT_METHOD);
            hashtable.Add("AMOUNT", order.AMOUNT);
            hashtable.Add("PAYMENT", order.PAYMENT);
            hashtable.Add("MPAIDPOINT", order.MPAIDPOINT);
            hashtable.Add("ORDER_MEMO", order.ORDER_MEMO);
            hashtable.Add("ORDER_STATUS", order.ORDER_STATUS);
            hashtable.Add("ORDER_TYPE", order.ORDER_TYPE);
            hashtable.Add("PREPAIDCMPID", order.PREPAIDCMPID);
            hashtable.Add("PREPAIDCMPCODE", order.PREPAIDCMPCODE);
            hashtable.Add("RECOVERY_STATUS", order.RECOVERY_STATUS);
            // RECOVERY_MAN is always sent as an empty string, whatever the order object holds.
            hashtable.Add("RECOVERY_MAN", "");
            hashtable.Add("DISCOUNT", order.DISCOUNT);
            hashtable.Add("DISCOUNT_TYPE", order.DISCOUNT_TYPE);
            hashtable.Add("DISCOUNT_AMOUNT", order.DISCOUNT_AMOUNT);
            hashtable.Add("ORDER_FROM", order.ORDER_FROM);
            hashtable.Add("ORDER_TEL_NUM", order.ORDER_TEL_NUM);
            hashtable.Add("LAND_LOT_BASED_ADDRESS", order.LAND_LOT_BASED_ADDRESS);
            hashtable.Add("ROAD_NAME_ADDRESS", order.ROAD_NAME_ADDRESS);
            hashtable.Add("LATITUDE", order.LATITUDE);
            hashtable.Add("LONGITUDE", order.LONGITUDE);
            hashtable.Add("ORDER_NO_SUB", order.ORDER_NO_SUB);
            hashtable.Add("ORDER_NO_SUB2", order.ORDER_NO_SUB2);
            hashtable.Add("ORDER_TYPE_SUB", order.ORDER_TYPE_SUB);
            hashtable.Add("ORDER_PACKAGE_FLAG", order.ORDER_PACKAGE_FLAG);

            hashtable.Add("ORDERED_STORE", order.ORDERED_STORE);
            hashtable.Add("ORDERED_STORE_NAME", order.ORDERED_STORE_NAME);

            hashtable.Add("MPAIDFINTECH", order.MPAIDFINTECH);
            hashtable.Add("FINTECH_TYPE", order.FINTECH_TYPE);
            hashtable.Add("FINTECH_TYPE_SUB", order.FINTECH_TYPE_SUB);

            hashtable.Add("MPAIDSIMPLE", order.MPAIDSIMPLE);
            hashtable.Add("SIMPLE_TYPE", order.SIMPLE_TYPE);
            hashtable.Add("SIMPLE_TYPE_SUB", order.SIMPLE_TYPE_SUB);

            hashtable.Add("PRODUCT_CODE", order.PRODUCT_CODE);
            hashtable.Add("DEVICE_ID", order.DEVICE_ID);

            hashtable.Add("TEXTING_PHONE", order.TEXTING_PHONE);
            hashtable.Add("ORDER_NO_LINKED", order.ORDER_NO_LINKED);

            hashtable.Add("ORDER_MEMO_STORE", order.ORDER_MEMO_STORE);
            hashtable.Add("ORDER_MEMO_RIDER", order.ORDER_MEMO_RIDER);
            hashtable.Add("ORDER_NO_ORIGNAL", order.ORDER_NO_ORIGNAL);
            hashtable.Add("ORDER_ACTION_MODE", order.ORDER_ACTION_MODE);

            // Status defaults apply when a status is null or empty. COOKING_STATUS becomes
            // "inProcess", and SERVING_STATUS and PAYMENT_STATUS become "inBefore". For example,
            // an order with COOKING_STATUS "" and PAYMENT_STATUS "done" is sent as "inProcess" and
            // "done".
            hashtable.Add("COOKING_STATUS", string.IsNullOrEmpty(order.COOKING_STATUS) ? "inProcess" : order.COOKING_STATUS);
            hashtable.Add("SERVING_STATUS", string.IsNullOrEmpty(order.SERVING_STATUS) ? "inBefore" : order.SERVING_STATUS);
            hashtable.Add("PAYMENT_STATUS", string.IsNullOrEmpty(order.PAYMENT_STATUS) ? "inBefore" : order.PAYMENT_STATUS);
            hashtable.Add("LINKED_ORDER_INFO", order.LINKED_ORDER_INFO);
            // An empty TABLE_ACTIONS string is turned into null, so the statement never receives
            // "" for this key.
            hashtable.Add("TABLE_ACTIONS", string.IsNullOrEmpty( order.TABLE_ACTIONS) ? null : order.TABLE_ACTIONS);
            hashtable.Add("TABLE_COLOR", order.TABLE_COLOR);
            hashtable.Add("PAGER_NO", order.PAGER_NO);
            hashtable.Add("ORDER_PAY_TYPE", order.ORDER_PAY_TYPE);

            hashtable.Add("BASE_DELIVERY_FEE", order.BASE_DELIVERY_FEE);
            hashtable.Add("EXTRA_DELIVERY_FEE", order.EXTRA_DELIVERY_FEE);

            // editMode picks the statement. With false (the default) the row is inserted; with
            // true the same parameter set goes to the update statement. The result is the bool
            // returned by InsertData or UpdateData.
            if (!editMode)
            {
                return InsertData("OrderPos.InsertOrderItem", hashtable);
            }
            else
            {
                return UpdateData("OrderPos.UpdateOrderItem", hashtable);
            }
        }

        /// <summary>
        /// 처리상태를 UPDATE한다.
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <param name="ORDER_STATUS"></param>
        /// <param name="COOKING_STATUS"></param>
        /// <param name="SERVING_STATUS"></param>
        /// <param name="PAYMENT_STATUS"></param>
        /// <returns></returns>
        public int updateOrderPosStatusAll(string ORDER_NO, string ORDER_STATUS, string COOKING_STATUS, string SERVING_STATUS, string PAYMENT_STATUS)
        {
            // ORDER_NO is always present. Each status is added only when it is not null, so the
            // statement receives only the statuses the caller passed. An empty string still counts
            // as a value and is added.
            Hashtable hashtable = new Hashtable { { "ORDER_NO", ORDER_NO } };
            if (ORDER_STATUS != null)
            {
                hashtable.Add("ORDER_STATUS", ORDER_STATUS);
            }
            if (COOKING_STATUS != null)
            {
                hashtable.Add("COOKING_STATUS", COOKING_STATUS);
            }
            if (SERVING_STATUS != null)
            {
                hashtable.Add("SERVING_STATUS", SERVING_STATUS);
            }
            if (PAYMENT_STATUS != null)
            {
                hashtable.Add("PAYMENT_STATUS", PAYMENT_STATUS);
            }
            // A false result maps to -1 and true maps to 0. There is no try/catch here, so an
            // exception from UpdateData reaches the caller.
            if (!UpdateData("OrderPos.UpdateOrderStatusAll", hashtable))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// PlaceOrder 작업 전에 DB 사전 작업을 한다.
        /// ORDER_GOODS/ ORDER_GOODS_OPTION에서 해당 주문의 데이터를 모두 DELETE한다.
        /// 사전 작업이지만 ORDER_ITEM은 DELETE하지 않는다. 적절한 시점에 다른 메소드를 사용해서 UPDATE한다.
        /// ORDER_GOODS_HISTORY/ ORDER_GOODS_OPTION_HISTORY는 먼저 INSERT하는 것이 아니라, 
        /// ORDER_GOODS/ ORDER_GOODS_OPTION에서 가져와서 INSERT해야 하므로 해당 시점에 INSERT 한다.
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        public int resetOrderPosOrderGoods(string ORDER_NO)
        {
            // ORDER_NO에 해당하는 주문 정보(ORDER_GOODS/ORDER_GOODS_OPTION) 를 모두 DELETE한다.
            try
            {
                // Options are deleted before goods. A failure in the option delete is shifted by
                // -100, so -1 becomes -101 and -99 becomes -199, and the goods delete is not
                // attempted.
                int ret = deleteOrderPosOrderGoodsOptionByOrderNo(ORDER_NO);
                if (ret < 0)
                {
                    return ret - 100;
                }

                // The goods delete result is returned unshifted, so -1 or -99 here means the
                // option rows were already deleted and the goods step failed.
                return this.deleteOrderPosOrderGoodsByOrderNo(ORDER_NO);
            }
            catch (Exception ex)
            {
                // Exceptions are reported in an error message box and turned into -99.
                MELTETIX.ModooPos.App.common.MessageBox.Error("resetOrderPosOrderGoods / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 새로운 상품 데이터를 INSERT한다.
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int insertOrderPosOrderGoods(Hashtable hashtable)
        {
            // Thin wrapper that turns InsertData's bool into 0 or -1.
            try
            {
                bool ret = InsertData("OrderPos.InsertOrderGoods", hashtable);

                if (ret == false)
                {
                    return - 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // The catch block only shows the error; control then falls through to the -99
                // return below.
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoods / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Copies a V2OrderDetail into the goods-insert parameter set and delegates to the
        /// Hashtable overload. A null argument returns -1 before any database call.
        /// </summary>
        private int insertOrderPosOrderGoods(V2OrderDetail v2OrderDetail)
        {
            try
            {
                if (v2OrderDetail == null)
                {
                    return -1;
                }

                Hashtable hashtable = new Hashtable();

                hashtable.Add("ORDER_NO", v2OrderDetail.ORDER_NO);
                // A null ORDER_NO_SUB is sent as an empty string. The other fields are passed as
                // they are, nulls included.
                hashtable.Add("ORDER_NO_SUB", v2OrderDetail.ORDER_NO_SUB ?? string.Empty);
                hashtable.Add("ORDER_ITEM_ID", v2OrderDetail.ORDER_ITEM_ID);
                hashtable.Add("DISPLAY_ORDER", v2OrderDetail.DISPLAY_ORDER);
                hashtable.Add("GOODS_ID", v2OrderDetail.GOODS_ID);
                hashtable.Add("GOODS_CATEGORY_ID", v2OrderDetail.GOODS_CATEGORY_ID);
                hashtable.Add("NAME", v2OrderDetail.NAME);
                hashtable.Add("QUANTITY", v2OrderDetail.QUANTITY);
                hashtable.Add("PRICE", v2OrderDetail.PRICE);
                hashtable.Add("AMOUNT", v2OrderDetail.AMOUNT);
                hashtable.Add("TOTAL_AMOUNT", v2OrderDetail.TOTAL_AMOUNT);
                hashtable.Add("APPLYDISCOUNT", v2OrderDetail.APPLYDISCOUNT);
                hashtable.Add("DISCOUNTRATE", v2OrderDetail.DISCOUNTRATE);
                
                hashtable.Add("DISCOUNTED_AMOUNT", v2OrderDetail.DISCOUNTED_AMOUNT);
                hashtable.Add("DISCOUNTED_TOTAL_AMOUNT", v2OrderDetail.DISCOUNTED_TOTAL_AMOUNT);

                hashtable.Add("ORDER_TYPE_SUB", v2OrderDetail.ORDER_TYPE_SUB);
                hashtable.Add("SUB_MENU_NOTE", v2OrderDetail.SUB_MENU_NOTE);
                hashtable.Add("RELATION_CODE", v2OrderDetail.RELATION_CODE);
                hashtable.Add("ORDER_GOODS_MEMO", v2OrderDetail.ORDER_GOODS_MEMO);
                hashtable.Add("T_GOODS_DISPLAY_ORDER", v2OrderDetail.T_GOODS_DISPLAY_ORDER);
                hashtable.Add("COOKING_STATUS", v2OrderDetail.COOKING_STATUS);
                hashtable.Add("GOODS_COOKING_STATUS", v2OrderDetail.GOODS_COOKING_STATUS);
                hashtable.Add("GOODS_SERVING_STATUS", v2OrderDetail.GOODS_SERVING_STATUS);

                // The result of the Hashtable overload (0, -1 or -99) is passed straight through.
                return insertOrderPosOrderGoods(hashtable);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoods(V2OrderDetail) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 새로운 상품 옵션 데이터를 INSERT한다.
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int insertOrderPosOrderGoodsOption(Hashtable hashtable)
        {
            // Same pattern as the goods insert: 0 on success, -1 when InsertData returns false,
            // and -99 after an exception is shown.
            try
            {
                bool ret = InsertData("OrderPos.InsertOrderGoodsOption", hashtable);

                if (ret == false)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsOption / Exception " + ex.Message);
            }
            return -99;
        }
        /// <summary>
        /// Maps one V2OrderGoodsOption to the option-insert parameters. A null option returns -1.
        /// Unlike the goods mapping, ORDER_NO_SUB is not sent, and SERVING_STATUS is used instead
        /// of a goods-level serving status.
        /// </summary>
        public int insertOrderPosOrderGoodsOption(V2OrderGoodsOption v2OrderGoodsOption)
        {
            try
            {
                if (v2OrderGoodsOption == null)
                {
                    return -1;
                }

                Hashtable hashtable = new Hashtable();

                hashtable.Add("ORDER_NO", v2OrderGoodsOption.ORDER_NO);
                hashtable.Add("ORDER_ITEM_ID", v2OrderGoodsOption.ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", v2OrderGoodsOption.GOODS_ID);
                hashtable.Add("GOODS_OPTION_CATEGORY_ID", v2OrderGoodsOption.GOODS_OPTION_CATEGORY_ID);
                hashtable.Add("GOODS_OPTION_ID", v2OrderGoodsOption.GOODS_OPTION_ID);
                hashtable.Add("GOODS_OPTION_REQUIRED", v2OrderGoodsOption.GOODS_OPTION_REQUIRED);
                hashtable.Add("DISPLAY_ORDER", v2OrderGoodsOption.DISPLAY_ORDER);
                hashtable.Add("OPTION_DISPLAY_ORDER", v2OrderGoodsOption.OPTION_DISPLAY_ORDER);
                hashtable.Add("NAME", v2OrderGoodsOption.NAME);
                hashtable.Add("QUANTITY", v2OrderGoodsOption.QUANTITY);
                hashtable.Add("PRICE", v2OrderGoodsOption.PRICE);
                hashtable.Add("AMOUNT", v2OrderGoodsOption.AMOUNT);
                hashtable.Add("APPLYDISCOUNT", v2OrderGoodsOption.APPLYDISCOUNT);
                hashtable.Add("DISCOUNTRATE", v2OrderGoodsOption.DISCOUNTRATE);
                hashtable.Add("DISCOUNTED_AMOUNT", v2OrderGoodsOption.DISCOUNTED_AMOUNT);
                hashtable.Add("RELATION_CODE", v2OrderGoodsOption.RELATION_CODE);
                hashtable.Add("T_GOODS_OPTION_DISPLAY_ORDER", v2OrderGoodsOption.T_GOODS_OPTION_DISPLAY_ORDER);
                hashtable.Add("LINK_GOODS_ID", v2OrderGoodsOption.LINK_GOODS_ID);
                hashtable.Add("COOKING_STATUS", v2OrderGoodsOption.COOKING_STATUS);
                hashtable.Add("SERVING_STATUS", v2OrderGoodsOption.SERVING_STATUS);

                // Returns the Hashtable overload's code unchanged.
                return this.insertOrderPosOrderGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                   // An exception is shown in a message box and then falls through to -99.
                   MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] V2InsertOrderGoodsOption(V2OrderGoodsOption) / Exception " + ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// V2OrderGoods 의 데이터를 ORDER_GOODS, ORDER_GOODS_OPTION에 INSERT한다.
        /// DELETE는 다른 메소드를 사용하여 미리 해야 한다.
        /// </summary>
        /// <param name="v2OrderGoods"></param>
        /// <returns></returns>
        public int saveOrderPosOrderGoods(V2OrderGoods v2OrderGoods)
        {
            // 상품 정보 INSERT
            try
            {
                // A null goods entry returns -1 before anything is written.
                if (v2OrderGoods == null)
                {
                    return -1;
                }

                // The goods row is inserted before its options. A failure here is shifted by -100
                // (for example -1 becomes -101), and no options are attempted.
                int ret = this.insertOrderPosOrderGoods(v2OrderGoods);
                if (ret < 0)
                {
                    return ret - 100;
                }

                // 옵션 정보 INSERT
                if (v2OrderGoods.options != null)
                {
                    // Options are inserted one at a time in list order. The first failure returns
                    // its code unshifted (-1 or -99), and the goods row and earlier options are
                    // not removed here. A null options list simply means a goods row with no
                    // options.
                    foreach (var item in v2OrderGoods.options)
                    {
                        // Null entries in the options list are skipped silently.
                        if (item == null)
                        {
                            continue;
                        }

                        ret = this.insertOrderPosOrderGoodsOption(item);
                        if (ret < 0)
                        {
                            return ret;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] V2SaveOrderGoods(v2OrderGoods) / Exception " + ex.Message);
                return -99;
            }

            // Reached only when the goods row and every non-null option were inserted.
            return 0;
        }

        /// <summary>
        /// 상품 옵션 이력 데이터를 INSERT한다.
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int insertOrderPosOrderGoodsOptionHistory(Hashtable hashtable)
        {
            // Wrapper for the option-history statement, with the same 0, -1 and -99 codes as the
            // other inserts.
            try
            {
                bool ret = InsertData("OrderPos.InsertOrderGoodsOptionHistory", hashtable);
                if (ret == false)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsOptionHistory / Exception " + ex.Message);
            }

            return -99;
        }
        /// <summary>
        /// Builds the same option-history parameter set as the V2OrderGoodsOptionHistory overload,
        /// but from loose arguments. There is no null check, so null strings are passed through as
        /// values.
        /// </summary>
        public int insertOrderPosOrderGoodsOptionHistory(string ORDER_NO, int MODIFY_NO, string ORDER_ITEM_ID, string GOODS_ID, 
            string GOODS_OPTION_ID, int DISPLAY_ORDER, int OPTION_DISPLAY_ORDER, string NAME, int QUANTITY, int PRICE, int AMOUNT, string LINK_GOODS_ID)
        {
            try
            {
                // The keys match the object overload below, so both overloads feed the same
                // statement with the same shape.
                Hashtable hashtable = new Hashtable();

                hashtable.Add("ORDER_NO", ORDER_NO);
                hashtable.Add("MODIFY_NO", MODIFY_NO);
                hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", GOODS_ID);
                hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID);
                hashtable.Add("LINK_GOODS_ID", LINK_GOODS_ID);
                hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                hashtable.Add("OPTION_DISPLAY_ORDER", OPTION_DISPLAY_ORDER);
                hashtable.Add("NAME", NAME);
                hashtable.Add("QUANTITY", QUANTITY);
                hashtable.Add("PRICE", PRICE);
                hashtable.Add("AMOUNT", AMOUNT);

                return insertOrderPosOrderGoodsOptionHistory(hashtable);

            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsOptionHistory(...) / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Maps a V2OrderGoodsOptionHistory to option-history parameters. A null argument returns
        /// -1, and MODIFY_NO identifies which history revision the row belongs to.
        /// </summary>
        public int insertOrderPosOrderGoodsOptionHistory(V2OrderGoodsOptionHistory v2OrderGoodsOptionHistory)
        {
            try
            {
                if (v2OrderGoodsOptionHistory == null)
                {
                    return -1;
                }

                Hashtable hashtable1 = new Hashtable();

                hashtable1.Add("ORDER_NO", v2OrderGoodsOptionHistory.ORDER_NO);
                hashtable1.Add("MODIFY_NO", v2OrderGoodsOptionHistory.MODIFY_NO);
                hashtable1.Add("ORDER_ITEM_ID", v2OrderGoodsOptionHistory.ORDER_ITEM_ID);
                hashtable1.Add("GOODS_ID", v2OrderGoodsOptionHistory.GOODS_ID);
                hashtable1.Add("GOODS_OPTION_ID", v2OrderGoodsOptionHistory.GOODS_OPTION_ID);
                hashtable1.Add("LINK_GOODS_ID", v2OrderGoodsOptionHistory.LINK_GOODS_ID);
                hashtable1.Add("DISPLAY_ORDER", v2OrderGoodsOptionHistory.DISPLAY_ORDER);
                hashtable1.Add("OPTION_DISPLAY_ORDER", v2OrderGoodsOptionHistory.OPTION_DISPLAY_ORDER);
                hashtable1.Add("NAME", v2OrderGoodsOptionHistory.NAME);
                hashtable1.Add("QUANTITY", v2OrderGoodsOptionHistory.QUANTITY);
                hashtable1.Add("PRICE", v2OrderGoodsOptionHistory.PRICE);
                hashtable1.Add("AMOUNT", v2OrderGoodsOptionHistory.AMOUNT);

                // Passes through the Hashtable overload's 0, -1 or -99.
                return insertOrderPosOrderGoodsOptionHistory(hashtable1);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsOptionHistory(v2OrderGoodsOptionHistory) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품 옵션 데이터를 DELETE한다.
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int deleteOrderPosOrderGoodsOption(Hashtable hashtable)
        {
            // Runs the option delete with whatever keys the table holds. The only caller in this
            // file passes just ORDER_NO.
            try
            {
                bool ret = DeleteData("OrderPos.DeleteOrderGoodsOption", hashtable);
                if (ret == false)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("deleteOrderPosOrderGoodsOption / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Deletes every option row matching the given ORDER_NO. The resulting code comes from
        /// deleteOrderPosOrderGoodsOption.
        /// </summary>
        public int deleteOrderPosOrderGoodsOptionByOrderNo(string ORDER_NO)
        {
            try
            {
                Hashtable hashtable = new Hashtable { { "ORDER_NO", ORDER_NO } };
                return this.deleteOrderPosOrderGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("deleteOrderPosOrderGoodsOptionByOrderNo / Exception " + ex.Message);
            }
            return -99;
        }



        /// <summary>
        /// 상품 이력 데이터를 INSERT한다.
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int insertOrderPosOrderGoodsHistory(Hashtable hashtable)
        {
            // Wrapper for the goods-history statement, returning 0, -1 or -99 like the other
            // inserts.
            try
            {
                bool ret = InsertData("OrderPos.InsertOrderGoodsHistory", hashtable);
                if (ret == false)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsHistory / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Maps a V2OrderGoodsHistory to goods-history parameters; a null argument returns -1.
        /// Fewer fields are sent than for a live goods row, for example there are no category,
        /// relation or cooking-status keys.
        /// </summary>
        public int insertOrderPosOrderGoodsHistory(V2OrderGoodsHistory v2OrderDetailHistory)
        {
            try
            {
                if (v2OrderDetailHistory == null)
                {
                    return -1;
                }
                Hashtable hashtable = new Hashtable();

                hashtable.Add("ORDER_NO", v2OrderDetailHistory.ORDER_NO);
                hashtable.Add("MODIFY_NO", v2OrderDetailHistory.MODIFY_NO);
                hashtable.Add("ORDER_ITEM_ID", v2OrderDetailHistory.ORDER_ITEM_ID);
                hashtable.Add("DISPLAY_ORDER", v2OrderDetailHistory.DISPLAY_ORDER);
                hashtable.Add("GOODS_ID", v2OrderDetailHistory.GOODS_ID);
                hashtable.Add("ORDER_TYPE_SUB", v2OrderDetailHistory.ORDER_TYPE_SUB);
                hashtable.Add("NAME", v2OrderDetailHistory.NAME);
                hashtable.Add("QUANTITY", v2OrderDetailHistory.QUANTITY);
                hashtable.Add("PRICE", v2OrderDetailHistory.PRICE);
                hashtable.Add("AMOUNT", v2OrderDetailHistory.AMOUNT);
                hashtable.Add("TOTAL_AMOUNT", v2OrderDetailHistory.TOTAL_AMOUNT);
                hashtable.Add("APPLYDISCOUNT", v2OrderDetailHistory.APPLYDISCOUNT);
                hashtable.Add("DISCOUNTRATE", v2OrderDetailHistory.DISCOUNTRATE);
                hashtable.Add("SUB_MENU_NOTE", v2OrderDetailHistory.SUB_MENU_NOTE);
                hashtable.Add("ORDER_GOODS_MEMO", v2OrderDetailHistory.ORDER_GOODS_MEMO);

                // Returns the Hashtable overload's code unchanged.
                return insertOrderPosOrderGoodsHistory(hashtable);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsHistory(v2OrderDetailHistory) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품 정보/ 상품 옵션 정보를 이력 테이블에 INSERT한다.
        /// </summary>
        /// <param name="v2OrderGoods">v2Order의 ORDER_GOODS 정보</param>
        /// <param name="MODIFY_NO">이력 번호. 1에서 MODIFY_COUNT 사이여야 한다.</param>
        /// <returns></returns>
        public int insertOrderPosOrderGoodsHistory(V2OrderGoods v2OrderGoods, int MODIFY_NO)
        {
            // 상품 정보 INSERT
            try
            {
                // Result codes tell the stage apart. A null goods entry gives -1. A goods SetData
                // failure gives -2, and a goods-history insert failure gives -101 or -199. An
                // option SetData failure gives -2002, an option-history insert failure gives -1001
                // or -1099, and an exception gives -99.
                if (v2OrderGoods == null)
                {
                    return -1;
                }

                // ORDER_GOODS 데이터
                V2OrderGoodsHistory v2OrderGoodsHistory = new V2OrderGoodsHistory();
                // SetData copies the live goods entry into a history record under MODIFY_NO. When
                // it returns false, nothing has been written yet and the method returns -2.
                if (v2OrderGoodsHistory.SetData(v2OrderGoods, MODIFY_NO) == false)
                {
                    return -2;
                }

                // The goods history row is written before any option history. A -1 from the inner
                // insert comes back as -101.
                int ret = this.insertOrderPosOrderGoodsHistory(v2OrderGoodsHistory);
                if (ret < 0)
                {
                    return ret - 100;
                }

                // 옵션 정보 INSERT
                if (v2OrderGoods.options != null)
                {
                    // Each non-null option is converted and inserted under the same MODIFY_NO as
                    // its goods row. A null options list writes only the goods history row.
                    foreach (var v2orderGoodsOption in v2OrderGoods.options)
                    {
                        if (v2orderGoodsOption == null)
                        {
                            continue;
                        }

                        // ORDER_GOODS_OPTION 데이터
                        V2OrderGoodsOptionHistory v2OrderGoodsOptionHistory = new V2OrderGoodsOptionHistory();
                        // A failed option conversion returns -2002 at once. The goods history row
                        // and any earlier option history rows already written are left in place by
                        // this method.
                        if (v2OrderGoodsOptionHistory.SetData(v2orderGoodsOption, MODIFY_NO) == false)
                        {
                            return -2002;
                        }

                        ret = this.insertOrderPosOrderGoodsOptionHistory(v2OrderGoodsOptionHistory);
                        if (ret < 0)
                        {
                            // Option-history insert failures are shifted by -1000, so -1 becomes
                            // -1001 and -99 becomes -1099, which keeps them apart from the
                            // goods-stage codes.
                            return ret - 1000;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("insertOrderPosOrderGoodsHistory(V2OrderGoods v2OrderGoods, int MODIFY_NO) / Exception " + ex.Message);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// ORDER_GOODS 데이터에서 해당 주문 번호를 DELETE한다.
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int deleteOrderPosOrderGoods(Hashtable hashtable)
        {
            // Deletes goods rows matching the keys in the table; the caller in this file supplies
            // only ORDER_NO. A false result from DeleteData maps to -1.
            try
            {
                bool ret = DeleteData("OrderPos.DeleteOrderGoods", hashtable);
                if (ret == false)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("deleteOrderPosOrderGoods / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Deletes all goods rows of one order number. resetOrderPosOrderGoods calls it after the
        /// option rows are gone.
        /// </summary>
        public int deleteOrderPosOrderGoodsByOrderNo(string ORDER_NO)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                return this.deleteOrderPosOrderGoods(hashtable);
            }
            catch (Exception ex)
            {
                // The exception is shown and then falls through to -99.
                MELTETIX.ModooPos.App.common.MessageBox.Error("[DaoBaseCRM] V2DeleteOrderGoodsByOrderNo / Exception " + ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// 결제 정보를 INSERT 한다.
        /// </summary>
        /// <param name="payment"></param>
        /// <param name="PAYMENT_ID"></param>
        /// <returns></returns>
        internal bool insertOrderPosPayment(PaymentDetail payment, string PAYMENT_ID)
        {
            // Returns false without touching the database when the payment is null, its ORDER_NO
            // is empty, or PAYMENT_ID is empty.
            if (payment == null || string.IsNullOrEmpty(payment.ORDER_NO) || string.IsNullOrEmpty(PAYMENT_ID))
            {
                return false;
            }

            // Defaults are applied while the table is built. An empty DEVICE_NO takes the value
            // from CPaymentMgr.GetCurPaymentDeviceNo(), and an empty DEVICE_VAN_CODE becomes "".
            // Null APPROVAL_PRODUCT_CODE, APPROVAL_DEVICE_ID and APPROVAL_DEVICE_NO become "". An
            // empty HANDWRITING becomes "N", so a payment with HANDWRITING null is stored with
            // "N". The collection initializer calls Add, so a repeated key would throw.
            Hashtable hashtable = new Hashtable {
                { "PAYMENT_ID", PAYMENT_ID },
                { "ORDER_NO", payment.ORDER_NO },
                { "ORDER_UUID", payment.ORDER_UUID },
                { "ORDER_NO_SUB", payment.ORDER_NO_SUB },
                { "PAYMENT_CHANGE_NO", payment.PAYMENT_CHANGE_NO },
                { "DEAL_DATE", payment.DEAL_DATE },
                { "APPROVAL_TYPE", payment.APPROVAL_TYPE },
                { "APPROVAL_CHANGE_TYPE", payment.APPROVAL_CHANGE_TYPE },
                { "APPROVAL_NO", payment.APPROVAL_NO },
                { "APPROVAL_AMOUNT", payment.APPROVAL_AMOUNT },
                { "APPROVAL_COMPANY_NAME", payment.APPROVAL_COMPANY_NAME },
                { "APPROVAL_MONTH", payment.APPROVAL_MONTH },
                { "APPROVAL_CARD_NO", payment.APPROVAL_CARD_NO },
                { "APPROVAL_CASH_DEAL_SEPARATION", payment.APPROVAL_CASH_DEAL_SEPARATION },
                { "APPROVAL_TAX", payment.APPROVAL_TAX },
                { "APPROVAL_NONE_TAX_AMOUNT", payment.APPROVAL_NONE_TAX_AMOUNT },
                { "APPROVAL_RAW_DATA", payment.APPROVAL_RAW_DATA },
                { "APPROVAL_CANCEL_RAW_DATA", payment.APPROVAL_CANCEL_RAW_DATA },
                { "FINTECH_TYPE", payment.FINTECH_TYPE },
                { "FINTECH_TYPE_SUB", payment.FINTECH_TYPE_SUB },
                { "SIMPLE_TYPE", payment.SIMPLE_TYPE },
                { "SIMPLE_TYPE_SUB", payment.SIMPLE_TYPE_SUB },
                { "ISSUER_CODE", payment.ISSUER_CODE },
                { "ISSUER_NAME", payment.ISSUER_NAME },
                { "ACQUIRER_CODE", payment.ACQUIRER_CODE },
                { "ACQUIRER_NAME", payment.ACQUIRER_NAME },
                { "DEVICE_NO", string.IsNullOrEmpty(payment.DEVICE_NO) ? CPaymentMgr.GetCurPaymentDeviceNo() : payment.DEVICE_NO },
                { "DEVICE_VAN_CODE", string.IsNullOrEmpty(payment.DEVICE_VAN_CODE) ? "" : payment.DEVICE_VAN_CODE },
                { "DEVICE_BUSINESS_NO", payment.DEVICE_BUSINESS_NO },
                { "APPROVAL_PRODUCT_CODE", payment.APPROVAL_PRODUCT_CODE ?? string.Empty },
                { "APPROVAL_DEVICE_ID", payment.APPROVAL_DEVICE_ID ?? string.Empty },
                { "APPROVAL_DEVICE_NO", payment.APPROVAL_DEVICE_NO ?? string.Empty },
                { "HANDWRITING", string.IsNullOrEmpty(payment.HANDWRITING) ? "N" : payment.HANDWRITING },
                { "MULTI_VAN_USE", payment.MULTI_VAN_USE },
                { "MULTI_VAN_DIVISION", payment.MULTI_VAN_DIVISION }
                                        };

            // Returns InsertData's bool directly. There is no try/catch here, so exceptions reach
            // the caller.
            return InsertData("Payment.InsertOrderPosPayment", hashtable);
        }
    }
}
