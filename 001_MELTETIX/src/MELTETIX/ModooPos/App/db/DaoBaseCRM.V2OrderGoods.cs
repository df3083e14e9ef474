/*
 * Handles the order goods rows of the V2 model. It inserts goods with their options one at a time
 * or in bulk, updates cooking and serving status per goods or per item, loads an order's goods and
 * fills in product and option details, deletes an order's goods, and writes and reads
 * change-history rows for goods and options. Public overloads build a Hashtable of named
 * parameters, either from a model object or from loose arguments. They pass it to a private method
 * that runs one named mapped statement through UpdateData, InsertData, DeleteData or mSqlMapper.
 * Most int results use 0 for success, -1 for null input or a false result from the data call, and
 * -99 for an exception that was caught and shown in an error box. Composite methods shift a
 * failing step's code so the caller can tell which step failed, and the bulk save returns a count
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /// <summary>
        /// [V2][OrderGoods] 주문상품 등록
        /// </summary>
        private int V2InsertOrderGoods(V2OrderDetail v2OrderDetail)
        {
            // Copies the detail's listed fields into a parameter table and hands it to the
            // Hashtable overload. A null detail gives -1, a throw while building the table gives
            // -99, and otherwise the overload's own result is returned.
            try
            {
                // A null detail is rejected before any table is built, so nothing reaches the
                // database.
                if (v2OrderDetail == null) return -1;

                // Keys are the parameter names passed on to the insert. A null property is added
                // as a null entry, not left out, because Hashtable accepts null values.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", v2OrderDetail.ORDER_NO);
                hashtable.Add("ORDER_NO_SUB", v2OrderDetail.ORDER_NO_SUB);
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

                // The Hashtable overload's codes pass through unchanged, so callers cannot tell
                // from the result which layer produced them.
                return V2InsertOrderGoods(hashtable);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoods(V2OrderDetail) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문별 상품 조리상태 변경
        /// </summary>
        private int V2UpdateOrderGoodsCookingStatus(Hashtable ht)
        {
            try
            {
                // UpdateData's bool is turned into 0 or -1. A thrown exception is shown in an
                // error box and becomes -99, so callers never see the exception itself.
                bool bRtn = UpdateData("V2Goods.UpdateOrderGoodsCookingStatus", ht);
                return bRtn ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderGoodsCookingStatus / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문별 상품 조리상태 변경
        /// </summary>
        public int V2UpdateOrderGoodsCookingStatus(string ORDER_NO, string ORDER_ITEM_ID, string GOODS_COOKING_STATUS)
        {
            try
            {
                // Builds parameters for the goods-level cooking status update from loose values
                // instead of a detail object.
                Hashtable ht = new Hashtable();
                // A null order number or item id is left out of the table entirely instead of
                // being added as a null value. With both null, the statement receives only the
                // status.
                if(ORDER_NO != null) ht.Add("ORDER_NO", ORDER_NO);
                if(ORDER_ITEM_ID != null) ht.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                // The status is always added, even when it is null.
                ht.Add("GOODS_COOKING_STATUS", GOODS_COOKING_STATUS);

                return V2UpdateOrderGoodsCookingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderGoodsCookingStatus(...) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문별 상품 조리상태 변경
        /// </summary>
        public int V2UpdateOrderGoodsCookingStatus(V2OrderDetail v2OrderDetail, string GOODS_COOKING_STATUS)
        {
            try
            {
                // A null detail returns -1 before any parameters are built.
                if (v2OrderDetail == null) return -1;

                // Unlike the string overload, both keys are always added here, straight from the
                // detail, even when they are null.
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", v2OrderDetail.ORDER_NO);
                ht.Add("ORDER_ITEM_ID", v2OrderDetail.ORDER_ITEM_ID);
                ht.Add("GOODS_COOKING_STATUS", GOODS_COOKING_STATUS);

                // The private overload's result is returned unchanged.
                return V2UpdateOrderGoodsCookingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderGoodsCookingStatus(V2OrderDetail, GOODS_COOKING_STATUS) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 조리상태 변경
        /// </summary>
        private int V2UpdateOrderItemCookingStatus(Hashtable ht)
        {
            try
            {
                // Same pattern as the goods-level update, but it runs the item-level statement,
                // which takes COOKING_STATUS instead of GOODS_COOKING_STATUS.
                bool bRtn = UpdateData("V2Goods.UpdateOrderItemCookingStatus", ht);
                return bRtn ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderItemCookingStatus / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 조리상태 변경
        /// </summary>
        public int V2UpdateOrderItemCookingStatus(string ORDER_NO, string ORDER_ITEM_ID, string COOKING_STATUS)
        {
            try
            {
                // Builds parameters for the item-level cooking status update.
                Hashtable ht = new Hashtable();
                // Null keys are skipped exactly as in the goods-level overload, so only the given
                // identifiers are sent.
                if(ORDER_NO != null) ht.Add("ORDER_NO", ORDER_NO);
                if(ORDER_ITEM_ID != null) ht.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                ht.Add("COOKING_STATUS", COOKING_STATUS);

                return V2UpdateOrderItemCookingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderItemCookingStatus(...) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 조리상태 변경
        /// </summary>
        public int V2UpdateOrderItemCookingStatus(V2OrderDetail v2OrderDetail, string COOKING_STATUS)
        {
            try
            {
                // A null detail returns -1 and sends nothing.
                if (v2OrderDetail == null) return -1;

                // Both identifiers come from the detail and are added even if null.
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", v2OrderDetail.ORDER_NO);
                ht.Add("ORDER_ITEM_ID", v2OrderDetail.ORDER_ITEM_ID);
                ht.Add("COOKING_STATUS", COOKING_STATUS);

                return V2UpdateOrderItemCookingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderItemCookingStatus(V2OrderDetail, COOKING_STATUS) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문별 상품 제공상태 변경
        /// </summary>
        private int V2UpdateOrderGoodsServingStatus(Hashtable ht)
        {
            try
            {
                // UpdateData's bool becomes 0 or -1, and any exception becomes -99 after the error
                // box is shown.
                bool bRtn = UpdateData("V2Goods.UpdateOrderGoodsServingStatus", ht);
                return bRtn ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderGoodsServingStatus / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문별 상품 제공상태 변경
        /// </summary>
        public int V2UpdateOrderGoodsServingStatus(string ORDER_NO, string ORDER_ITEM_ID, string GOODS_SERVING_STATUS)
        {
            try
            {
                // Builds parameters for the goods-level serving status update.
                Hashtable ht = new Hashtable();
                // A null order number or item id is omitted, not sent as null, so the statement
                // receives only the keys supplied.
                if(ORDER_NO != null) ht.Add("ORDER_NO", ORDER_NO);
                if(ORDER_ITEM_ID != null) ht.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                ht.Add("GOODS_SERVING_STATUS", GOODS_SERVING_STATUS);

                return V2UpdateOrderGoodsServingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderGoodsServingStatus(...) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문별 상품 제공상태 변경
        /// </summary>
        public int V2UpdateOrderGoodsServingStatus(V2OrderDetail v2OrderDetail, string GOODS_SERVING_STATUS)
        {
            try
            {
                // A null detail gives -1.
                if (v2OrderDetail == null) return -1;

                // Both identifiers are always added from the detail, even when they are null.
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", v2OrderDetail.ORDER_NO);
                ht.Add("ORDER_ITEM_ID", v2OrderDetail.ORDER_ITEM_ID);
                ht.Add("GOODS_SERVING_STATUS", GOODS_SERVING_STATUS);

                return V2UpdateOrderGoodsServingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderGoodsServingStatus(V2OrderDetail, GOODS_SERVING_STATUS) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 제공상태 변경
        /// </summary>
        private int V2UpdateOrderItemServingStatus(Hashtable ht)
        {
            try
            {
                // Item-level serving update, keyed by SERVING_STATUS instead of
                // GOODS_SERVING_STATUS.
                bool bRtn = UpdateData("V2Goods.UpdateOrderItemServingStatus", ht);
                return bRtn ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderItemServingStatus / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 제공상태 변경
        /// </summary>
        public int V2UpdateOrderItemServingStatus(string ORDER_NO, string ORDER_ITEM_ID, string SERVING_STATUS)
        {
            try
            {
                // Builds parameters for the item-level serving status update.
                Hashtable ht = new Hashtable();
                // Same null-skipping rule as the other string overloads.
                if(ORDER_NO != null) ht.Add("ORDER_NO", ORDER_NO);
                if(ORDER_ITEM_ID != null) ht.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                ht.Add("SERVING_STATUS", SERVING_STATUS);

                return V2UpdateOrderItemServingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderItemServingStatus(...) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 제공상태 변경
        /// </summary>
        public int V2UpdateOrderItemServingStatus(V2OrderDetail v2OrderDetail, string SERVING_STATUS)
        {
            try
            {
                // A null detail gives -1.
                if (v2OrderDetail == null) return -1;

                // Both identifiers are always added here, unlike the string overload.
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", v2OrderDetail.ORDER_NO);
                ht.Add("ORDER_ITEM_ID", v2OrderDetail.ORDER_ITEM_ID);
                ht.Add("SERVING_STATUS", SERVING_STATUS);

                return V2UpdateOrderItemServingStatus(ht);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2UpdateOrderItemServingStatus(V2OrderDetail, SERVING_STATUS) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][Order] 주문상품 저장
        /// </summary>
        public int V2SaveOrderGoods(V2OrderGoods v2OrderGoods)
        {
            try
            {
                // Null goods returns -1 before anything is written.
                if (v2OrderGoods == null) return -1;

                // The goods row is written before its options. A failure is shifted down by 100,
                // so -1 becomes -101 and -99 becomes -199, which keeps it apart from option
                // failures.
                int nRtn = V2InsertOrderGoods(v2OrderGoods);
                if (nRtn < 0) return nRtn - 100;

                if (v2OrderGoods.options != null)
                {
                    foreach (V2OrderGoodsOption v2OrderGoodsOption in v2OrderGoods.options)
                    {
                        // Null entries in the option list are skipped rather than treated as
                        // errors.
                        if (v2OrderGoodsOption == null) continue;

                        nRtn = V2InsertOrderGoodsOption(v2OrderGoodsOption);
                        // An option failure is returned unshifted and stops the loop. The goods
                        // row and any options already inserted are not removed by this method.
                        if (nRtn < 0) return nRtn;
                    }
                }

                // Reached only when the goods row and every non-null option succeeded, or when
                // there were no options.
                return 0;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2SaveOrderGoods(v2OrderGoods) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoods] 주문상품 Bulk Insert
        /// </summary>
        public int V2SaveOrderGoods(List<V2OrderGoods> v2OrderGoods, int splitRangeGoods = 30, int splitRangeGoodsOption = 30)
        {
            try
            {
                // A null or empty list returns 0 without touching the database, the same value as
                // inserting nothing.
                if ((v2OrderGoods?.Count ?? 0) > 0)
                {
                    int nAllGoods = v2OrderGoods.Count;
                    int nCntInsertGoods = 0;
                    // The list is divided by split using splitRangeGoods, and each resulting batch
                    // is sent as one bulk insert statement.
                    var goodsBulkSplit = split(v2OrderGoods, splitRangeGoods);
                    foreach (var listGoods in goodsBulkSplit)
                    {
                        // Each batch of goods is inserted before any of its options. Each goods'
                        // options are then inserted in batches governed by splitRangeGoodsOption,
                        // and the result of that option insert does not affect the returned count.
                        mSqlMapper.Insert("V2Goods.InsertOrderGoodsBulk", listGoods);
                        listGoods?.ForEach(o =>
                        {
                            if ((o.options?.Count ?? 0) > 0)
                                V2InsertOrderGoodsOptions(o.options, splitRangeGoodsOption);
                        });
                        // The result counts goods only. For example, 65 goods whose batches all
                        // succeed return 65, whatever the number of options. An exception partway
                        // through returns -99 with no count of the batches already sent.
                        nCntInsertGoods += listGoods.Count;
                    }
                    return nCntInsertGoods;
                }
                return 0;
            }
            catch (Exception ex) { common.MessageBox.Error(@"V2SaveOrderGoods bulk / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoods] Fill order goods (goods, options)
        /// </summary>
        public int V2FillOrderGoods(ref IList<V2OrderGoods> orderGoodsList)
        {
            try
            {
                List<V2OrderGoodsOption> orderGoodsOptions = null;
                bool setOrderGoodsOptions = true;
                // Each goods is changed in place through its properties, and the list reference
                // itself is not reassigned.
                foreach (V2OrderGoods v2OrderGoods in orderGoodsList)
                {
                    // Null entries are skipped, so they neither get details nor trigger the
                    // first-goods option query.
                    if (v2OrderGoods == null) continue;

                    // 조회조건 Order_No 동일하다는 가정하에, 처음 주문상품의 주문옵션 가져오기
                    if (setOrderGoodsOptions)
                    {
                        orderGoodsOptions = V2SelectOrderGoodsOption(new Hashtable() { { "ORDER_NO", v2OrderGoods.ORDER_NO } })?.ToList();
                        // After this the flag stays false, so the query runs for the first
                        // non-null goods only.
                        setOrderGoodsOptions = false;
                    }

                    // 상품 정보 조회
                    v2OrderGoods.goods = getGoods(v2OrderGoods.GOODS_ID, v2OrderGoods.GOODS_CATEGORY_ID);

                    // 주문 상품 옵션 조회
                    v2OrderGoods.options = V2SelectOrderGoodsOption(v2OrderGoods.ORDER_NO, v2OrderGoods.ORDER_ITEM_ID, v2OrderGoods.GOODS_ID);
                    // The options list is replaced with the per-item query result. When that
                    // result is null, the link lookup is skipped for this goods.
                    v2OrderGoods.options?.ForEach(o =>
                    {
                        // 링크상품에 대해서도 상품정보 세팅
                        if (!string.IsNullOrEmpty(o.LINK_GOODS_ID))
                            o.LinkGoods = getGoods(o.LINK_GOODS_ID);
                    });
                }
                // Returns 0 once every non-null goods has been filled.
                return 0;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2FillOrderGoods / Exception " + ex.Message); }
            // An exception stops the loop, leaving earlier goods filled and later ones untouched,
            // and -99 is returned.
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoods] 주문상품 조회
        /// </summary>
        public IList<V2OrderGoods> V2SelectOrderGoods(string ORDER_NO)
        {
            try
            {
                // A null or empty order number returns null with no query.
                if (string.IsNullOrEmpty(ORDER_NO)) return null;

                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", ORDER_NO);

                IList<V2OrderGoods> orderGoods = mSqlMapper.QueryForList<V2OrderGoods>("V2Goods.SelectOrderGoods", ht);
                // An empty result is reported as null, not as an empty list, so callers must check
                // for null.
                if (orderGoods == null || orderGoods.Count < 1) return null;

                // Goods are filled in place and the fill's int result is not used. If the fill
                // fails partway, the list is still returned, partly filled, after the fill's own
                // error box.
                V2FillOrderGoods(ref orderGoods);

                return orderGoods;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2SelectOrderGoods / Exception " + ex.Message); }
            return null;
        }

        /// <summary>
        /// [V2][OrderGoods] 주문상품 조회
        /// </summary>
        public List<V2OrderGoods> V2SelectOrderGoods(Order Item)
        {
            try
            {
                // A null Item throws here; the catch shows an error box and null is returned.
                IList<V2OrderGoods> orderGoodsList = V2SelectOrderGoods(Item.ORDER_NO);
                // The as cast yields null if the returned list is not a List<V2OrderGoods>. Null
                // from this method therefore covers no goods, an error, and a list of another
                // type.
                return orderGoodsList == null ? null : orderGoodsList as List<V2OrderGoods>;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] Order.V2SelectOrderGoods(Order Item) / Exception " + ex.Message); }
            return null;
        }

        /// <summary>
        /// [V2][OrderGoods] 주문상품 삭제
        /// </summary>
        private int V2DeleteOrderGoods(Hashtable hashtable)
        {
            try
            {
                // DeleteData's bool becomes 0 or -1, and an exception becomes -99.
                return DeleteData("V2Goods.DeleteOrderGoods", hashtable) ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2DeleteOrderGoods / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoods] 주문상품 삭제(by order no)
        /// </summary>
        public int V2DeleteOrderGoodsByOrderNo(string ORDER_NO)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // ORDER_NO is added even when null or empty, so the delete receives whatever value
                // is passed.
                hashtable.Add("ORDER_NO", ORDER_NO);

                return V2DeleteOrderGoods(hashtable);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2DeleteOrderGoodsByOrderNo / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderDetail] 주문상품 보정(init)
        /// </summary>
        public int V2ResetOrderDetailByOrderNo(string ORDER_NO)
        {
            try
            {
                // Options are deleted before goods. If the option delete fails, its code is
                // shifted down by 100 (for example -1 becomes -101) and the goods rows are left in
                // place.
                int nRtn = V2DeleteOrderGoodsOptionByOrderNo(ORDER_NO);
                if (nRtn < 0) return nRtn - 100;

                // The goods delete result is returned unshifted, so -1 or -99 here means the first
                // step succeeded and the second failed.
                return V2DeleteOrderGoodsByOrderNo(ORDER_NO);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2ResetOrderDetailByOrderNo / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 등록
        /// </summary>
        private int V2InsertOrderGoodsOptionHistory(Hashtable hashtable)
        {
            try
            {
                // InsertData's bool becomes 0 or -1, and an exception becomes -99.
                bool bRtn = InsertData("V2Goods.InsertOrderGoodsOptionHistory", hashtable);
                return bRtn ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoodsOptionHistory / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 등록
        /// </summary>
        public int V2InsertOrderGoodsOptionHistory(string ORDER_NO, int MODIFY_NO, string ORDER_ITEM_ID, string GOODS_ID, string GOODS_OPTION_ID, int DISPLAY_ORDER, int OPTION_DISPLAY_ORDER, string NAME, int QUANTITY, int PRICE, int AMOUNT, string LINK_GOODS_ID)
        {
            try
            {
                // Same key set as the model overload, built from loose arguments. LINK_GOODS_ID is
                // added even when null.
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

                return V2InsertOrderGoodsOptionHistory(hashtable);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoodsOptionHistory(...) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 등록
        /// </summary>
        public int V2InsertOrderGoodsOptionHistory(V2OrderGoodsOptionHistory v2OrderGoodsOptionHistory)
        {
            try
            {
                // A null history object returns -1 and writes nothing.
                if (v2OrderGoodsOptionHistory == null) return -1;

                // Carries the same twelve keys as the loose-argument overload, so both overloads
                // run the same insert statement with the same parameters.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", v2OrderGoodsOptionHistory.ORDER_NO);
                hashtable.Add("MODIFY_NO", v2OrderGoodsOptionHistory.MODIFY_NO);
                hashtable.Add("ORDER_ITEM_ID", v2OrderGoodsOptionHistory.ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", v2OrderGoodsOptionHistory.GOODS_ID);
                hashtable.Add("GOODS_OPTION_ID", v2OrderGoodsOptionHistory.GOODS_OPTION_ID);
                hashtable.Add("LINK_GOODS_ID", v2OrderGoodsOptionHistory.LINK_GOODS_ID);
                hashtable.Add("DISPLAY_ORDER", v2OrderGoodsOptionHistory.DISPLAY_ORDER);
                hashtable.Add("OPTION_DISPLAY_ORDER", v2OrderGoodsOptionHistory.OPTION_DISPLAY_ORDER);
                hashtable.Add("NAME", v2OrderGoodsOptionHistory.NAME);
                hashtable.Add("QUANTITY", v2OrderGoodsOptionHistory.QUANTITY);
                hashtable.Add("PRICE", v2OrderGoodsOptionHistory.PRICE);
                hashtable.Add("AMOUNT", v2OrderGoodsOptionHistory.AMOUNT);

                // The private insert's code passes through unchanged.
                return V2InsertOrderGoodsOptionHistory(hashtable);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoodsOptionHistory(v2OrderGoodsOptionHistory) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 조회
        /// </summary>
        public IList<V2OrderGoodsOptionHistory> V2SelectOrderGoodsOptionHistory(string ORDER_NO, int? MODIFY_NO = null, string ORDER_ITEM_ID = null, int? DISPLAY_ORDER = null, int? OPTION_DISPLAY_ORDER = null)
        {
            // This check sits outside the try, so an empty order number returns null silently,
            // without an error box.
            if (string.IsNullOrEmpty(ORDER_NO)) return null;
            try
            {
                // ORDER_NO is always present, and each later filter is added only when the caller
                // gives it.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                // With all optional arguments left out, the statement receives ORDER_NO alone.
                // Each given filter adds one more key.
                if (MODIFY_NO.HasValue) hashtable.Add("MODIFY_NO", MODIFY_NO);
                if (ORDER_ITEM_ID != null) hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                if (DISPLAY_ORDER.HasValue) hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                if (OPTION_DISPLAY_ORDER.HasValue) hashtable.Add("OPTION_DISPLAY_ORDER", OPTION_DISPLAY_ORDER);

                IList<V2OrderGoodsOptionHistory> list = mSqlMapper.QueryForList<V2OrderGoodsOptionHistory>("V2Goods.SelectOrderGoodsOptionHistory", hashtable);
                // The mapper's list is returned as is, so this method does not turn an empty
                // result into null the way V2SelectOrderGoods does.
                return list;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] Order.V2SelectOrderGoodsOptionHistory / Exception " + ex.Message); }
            return null;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 최근 변경이력 조회
        /// </summary>
        public IList<V2OrderGoodsOptionHistory> V2SelectLastOrderGoodsOptionHistory(string ORDER_NO)
        {
            // Checked before the try, so an empty order number returns null without an error box.
            if (string.IsNullOrEmpty(ORDER_NO)) return null;
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);

                // Uses a separate statement from the general history query, taking only the order
                // number.
                IList<V2OrderGoodsOptionHistory> list = mSqlMapper.QueryForList<V2OrderGoodsOptionHistory>("V2Goods.SelectLastOrderGoodsOptionHistory", hashtable);
                return list;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] Order.V2SelectLastOrderGoodsOptionHistory / Exception " + ex.Message); }
            return null;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 삭제
        /// </summary>
        private int V2DeleteOrderGoodsOptionHistory(Hashtable hashtable)
        {
            try
            {
                // DeleteData's bool becomes 0 or -1, and an exception becomes -99.
                return DeleteData("V2Goods.DeleteOrderGoodsOptionHistory", hashtable) ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2DeleteOrderGoodsOptionHistory / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsOptionHistory] 주문상품 옵션 변경이력 삭제(by order goods option history)
        /// </summary>
        public int V2DeleteOrderGoodsOptionHistory(string ORDER_NO, int? MODIFY_NO = null, string ORDER_ITEM_ID = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // ORDER_NO is always added, even when null. MODIFY_NO and ORDER_ITEM_ID are added
                // only when given, so with neither the delete receives the order number alone.
                hashtable.Add("ORDER_NO", ORDER_NO);
                if (MODIFY_NO.HasValue) hashtable.Add("MODIFY_NO", MODIFY_NO);
                if (ORDER_ITEM_ID != null) hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);

                return V2DeleteOrderGoodsOptionHistory(hashtable);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2DeleteOrderGoodsOptionHistoryByOrderNo / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsHistory] 수량변경된 주문상품 등록
        /// </summary>
        private int V2InsertOrderGoodsHistory(Hashtable hashtable)
        {
            try
            {
                // InsertData's bool becomes 0 or -1, and an exception becomes -99.
                bool bRtn = InsertData("V2Goods.InsertOrderGoodsHistory", hashtable);
                return bRtn ? 0 : -1;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoodsHistory / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsHistory] 수량변경된 주문상품 등록
        /// </summary>
        public int V2InsertOrderGoodsHistory(V2OrderGoodsHistory v2OrderDetailHistory)
        {
            try
            {
                // A null history object returns -1.
                if (v2OrderDetailHistory == null) return -1;

                // The history row carries fewer fields than the goods insert. Category, discounted
                // amounts, relation code and the status fields are not passed.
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

                // The private insert's code passes through unchanged.
                return V2InsertOrderGoodsHistory(hashtable);
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoodsHistory(v2OrderDetailHistory) / Exception " + ex.Message); }
            return -99;
        }

        /// <summary>
        /// [V2][OrderGoodsHistory] 수량변경된 주문상품 등록
        /// </summary>
        public int V2InsertOrderGoodsHistory(V2OrderGoods v2OrderGoods, int MODIFY_NO = 1)
        {
            try
            {
                // Null goods gives -1 before any history object is built.
                if (v2OrderGoods == null) return -1;

                V2OrderGoodsHistory v2OrderGoodsHistory = new V2OrderGoodsHistory();
                // SetData copies the goods into a history row tagged with MODIFY_NO, which
                // defaults to 1. If SetData reports false, -2 is returned before anything is
                // written.
                if (!v2OrderGoodsHistory.SetData(v2OrderGoods, MODIFY_NO)) return -2;
                int nRtn = V2InsertOrderGoodsHistory(v2OrderGoodsHistory);
                // A goods history failure is shifted down by 100, so -1 becomes -101 and -99
                // becomes -199.
                if (nRtn < 0) return nRtn - 100;

                if (v2OrderGoods.options != null)
                {
                    foreach (V2OrderGoodsOption v2OrderGoodsOption in v2OrderGoods.options)
                    {
                        // Null options are skipped without affecting the result.
                        if (v2OrderGoodsOption == null) continue;

                        V2OrderGoodsOptionHistory v2OrderGoodsOptionHistory = new V2OrderGoodsOptionHistory();
                        // An option that SetData cannot convert gives -2002 and stops the loop.
                        // The goods history row and earlier option rows stay written.
                        if (!v2OrderGoodsOptionHistory.SetData(v2OrderGoodsOption, MODIFY_NO)) return -2002;
                        nRtn = V2InsertOrderGoodsOptionHistory(v2OrderGoodsOptionHistory);
                        // Option history failures are shifted down by 1000, so -1 becomes -1001
                        // and -99 becomes -1099, keeping them apart from goods-level codes.
                        if (nRtn < 0) return nRtn - 1000;
                    }
                }

                // Reached only when the goods history and every non-null option history were
                // written.
                return 0;
            }
            catch (Exception ex) { common.MessageBox.Error(@"[DaoBaseCRM] V2InsertOrderGoodsHistory(V2OrderGoods v2OrderGoods, int MODIFY_NO) / Exception " + ex.Message); }
            return -99;
        }
    }
}
