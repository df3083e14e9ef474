/*
 * Wraps mapped SQL statements in the V2Goods namespace for goods options and for the options
 * attached to order items, as part of the partial DaoBaseCRM class. Each public method turns its
 * arguments into a Hashtable of parameters, often adding a key only when its value is not null. It
 * hands that table either straight to mSqlMapper or to a private method that runs one named
 * statement through InsertData, UpdateData or DeleteData. Every method wraps its body in a catch
 * for Exception that reports the message through MessageBox.Error and returns a sentinel. Writes
 * return 0 when the helper reports true, -1 when it reports false or the input object is null, and
 * -99 on an exception; list reads return null on an exception.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using System;
using System.Collections;
using System.Collections.Generic;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {

        #region V2Goods.SelectGoodsOptionCount
        /// <summary>
        /// Counts goods options matching the given filters by running
        /// V2Goods.SelectGoodsOptionCount and reading the CNT value of its single result row. Each
        /// non-null argument becomes one filter key. SHOP_ID defaults to EngineConfig.SHOP_ID, so
        /// callers filter by the configured shop unless they pass null explicitly, which drops the
        /// shop key. Returns the count; 0 when the query yields anything but exactly one row or a
        /// CNT that does not parse as an int; and -99 on an exception.
        /// </summary>
        public int V2SelectGoodsOptionCount(
                string GOODS_OPTION_ID = null,
                string CATEGORY_ID = null,
                string SHOP_ID = EngineConfig.SHOP_ID,
                string GOODS_OPTION_NAME = null,
                int? GOODS_OPTION_PRICE = null,
                string GOODS_ID = null,
                string GOODS_OPTION_REQUIRED = null,
                bool? GOODS_OPTION_DISCOUNT = null,
                string GOODS_OPTION_PIDS = null,
                string GOODS_OPTION_ADD_TAXATION = null,
                string GOODS_OPTION_MARKET_PRICE = null,
                int? DISPLAY_ORDER = null,
                string RELATION_CODE = null,
                string USE_YN = null
            )
        {
            try
            {
                IList<Hashtable> list = null;

                // Keys are added only for supplied values, so for every filter left at its default
                // the mapped statement sees an absent key rather than a null value; the key
                // strings are the names the statement is given.
                Hashtable hashtable = new Hashtable();
                if (GOODS_OPTION_ID != null) { hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID); }
                if (CATEGORY_ID != null) { hashtable.Add("CATEGORY_ID", CATEGORY_ID); }
                if (SHOP_ID != null) { hashtable.Add("SHOP_ID", SHOP_ID); }

                if (GOODS_OPTION_NAME != null) { hashtable.Add("GOODS_OPTION_NAME", GOODS_OPTION_NAME); }
                // Once checked non-null, a nullable argument is boxed as a plain int or bool, not
                // as int? or bool?.
                if (GOODS_OPTION_PRICE != null) { hashtable.Add("GOODS_OPTION_PRICE", GOODS_OPTION_PRICE); }
                if (GOODS_ID != null) { hashtable.Add("GOODS_ID", GOODS_ID); }
                if (GOODS_OPTION_REQUIRED != null) { hashtable.Add("GOODS_OPTION_REQUIRED", GOODS_OPTION_REQUIRED); }

                if (GOODS_OPTION_DISCOUNT != null) { hashtable.Add("GOODS_OPTION_DISCOUNT", GOODS_OPTION_DISCOUNT); }
                if (GOODS_OPTION_PIDS != null) { hashtable.Add("GOODS_OPTION_PIDS", GOODS_OPTION_PIDS); }
                if (GOODS_OPTION_ADD_TAXATION != null) { hashtable.Add("GOODS_OPTION_ADD_TAXATION", GOODS_OPTION_ADD_TAXATION); }
                if (GOODS_OPTION_MARKET_PRICE != null) { hashtable.Add("GOODS_OPTION_MARKET_PRICE", GOODS_OPTION_MARKET_PRICE); }

                if (DISPLAY_ORDER != null) { hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER); }
                if (RELATION_CODE != null) { hashtable.Add("RELATION_CODE", RELATION_CODE); }
                if (USE_YN != null) { hashtable.Add("USE_YN", USE_YN); }

                // Each row is read back as a Hashtable, and the count is expected under the CNT
                // key.
                list = mSqlMapper.QueryForList<Hashtable>("V2Goods.SelectGoodsOptionCount", hashtable);

                // Exactly one row is required; a null list, zero rows or several rows all fall
                // through to return 0.
                if (list != null && list.Count == 1)
                {
                    int count = 0;
                    Hashtable map = list[0];
                    // ToString lets CNT arrive as whatever numeric type the driver produces: a
                    // long 12 becomes "12" and parses to 12. A value of 3000000000 overflows int,
                    // TryParse fails and the method returns 0. A row with no CNT value makes the
                    // indexer yield null, the call throws, and the catch returns -99.
                    string val = map["CNT"].ToString();
                    if (int.TryParse(val, out count))
                    {
                        return count;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // -99 marks an exception, so callers that compare the result against a count
                // should test for it first.
                MessageBox.Error("[DaoBaseCRM] V2SelectGoodsOptionCount / Exception " + ex.Message);
                return -99;
            }
        }
        #endregion


        #region V2Goods.SelectGoodsOption
        /// <summary>
        /// Loads the goods options matching the same filter set as V2SelectGoodsOptionCount, mapped
        /// straight to V2GoodsOption objects by the V2Goods.SelectGoodsOption statement. Filters
        /// and the SHOP_ID default work the same way, so a count and a list built from the same
        /// arguments pass the same parameters. Returns the mapper's list, or null after an
        /// exception, so callers must check for null before iterating.
        /// </summary>
        public IList<QUADARIO.CydeNia.App.V2.Model.V2GoodsOption> V2SelectGoodsOption(
                string GOODS_OPTION_ID = null,
                string CATEGORY_ID = null,
                string SHOP_ID = EngineConfig.SHOP_ID,
                string GOODS_OPTION_NAME = null,
                int? GOODS_OPTION_PRICE = null,
                string GOODS_ID = null,
                string GOODS_OPTION_REQUIRED = null,
                bool? GOODS_OPTION_DISCOUNT = null,
                string GOODS_OPTION_PIDS = null,
                string GOODS_OPTION_ADD_TAXATION = null,
                string GOODS_OPTION_MARKET_PRICE = null,
                int? DISPLAY_ORDER = null,
                string RELATION_CODE = null,
                string USE_YN = null
            )
        {
            try
            {
                // The key building mirrors the count query; a filter added to one of the two
                // methods has to be added to the other to keep their parameters in step.
                Hashtable hashtable = new Hashtable();
                if (GOODS_OPTION_ID != null) { hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID); }
                if (CATEGORY_ID != null) { hashtable.Add("CATEGORY_ID", CATEGORY_ID); }
                if (SHOP_ID != null) { hashtable.Add("SHOP_ID", SHOP_ID); }

                if (GOODS_OPTION_NAME != null) { hashtable.Add("GOODS_OPTION_NAME", GOODS_OPTION_NAME); }
                if (GOODS_OPTION_PRICE != null) { hashtable.Add("GOODS_OPTION_PRICE", GOODS_OPTION_PRICE); }
                if (GOODS_ID != null) { hashtable.Add("GOODS_ID", GOODS_ID); }
                if (GOODS_OPTION_REQUIRED != null) { hashtable.Add("GOODS_OPTION_REQUIRED", GOODS_OPTION_REQUIRED); }

                if (GOODS_OPTION_DISCOUNT != null) { hashtable.Add("GOODS_OPTION_DISCOUNT", GOODS_OPTION_DISCOUNT); }
                if (GOODS_OPTION_PIDS != null) { hashtable.Add("GOODS_OPTION_PIDS", GOODS_OPTION_PIDS); }
                if (GOODS_OPTION_ADD_TAXATION != null) { hashtable.Add("GOODS_OPTION_ADD_TAXATION", GOODS_OPTION_ADD_TAXATION); }
                if (GOODS_OPTION_MARKET_PRICE != null) { hashtable.Add("GOODS_OPTION_MARKET_PRICE", GOODS_OPTION_MARKET_PRICE); }

                if (DISPLAY_ORDER != null) { hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER); }

                if (RELATION_CODE != null) { hashtable.Add("RELATION_CODE", RELATION_CODE); }
                if (USE_YN != null) { hashtable.Add("USE_YN", USE_YN); }

                // The mapper's list is returned as is, without copying.
                var v2GoodsOptions = mSqlMapper.QueryForList<QUADARIO.CydeNia.App.V2.Model.V2GoodsOption>("V2Goods.SelectGoodsOption", hashtable);

                return v2GoodsOptions;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2SelectGoodsOption / Exception " + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Fetches one goods option by id through the same V2Goods.SelectGoodsOption statement the
        /// list query uses, keeping only the first row. Unlike V2SelectGoodsOption, it adds no
        /// SHOP_ID key, so this code does not limit the lookup to the configured shop. Returns null
        /// when nothing matches, when the mapper returns null, or after an exception.
        /// </summary>
        public QUADARIO.CydeNia.App.V2.Model.V2GoodsOption V2GetGoodsOption(string GOODS_OPTION_ID)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // A null id leaves the hashtable empty, so the statement runs with no filter keys
                // at all, and whatever row it returns first comes back.
                if (GOODS_OPTION_ID != null) { hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID); }

                var v2GoodsOptions = mSqlMapper.QueryForList<QUADARIO.CydeNia.App.V2.Model.V2GoodsOption>("V2Goods.SelectGoodsOption", hashtable);
                if ((v2GoodsOptions == null) || (v2GoodsOptions.Count < 1))
                {
                    return null;
                }
                else
                {
                    // First cannot throw here because the check above already ruled out an empty
                    // list; when several rows match, the statement's ordering decides which one is
                    // first.
                    return System.Linq.Enumerable.First(v2GoodsOptions);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2GetGoodsOption / Exception " + ex.Message);
            }
            return null;
        }
        #endregion


        #region V2Goods.DeleteGoodsOption
        /// <summary>
        /// Runs V2Goods.DeleteGoodsOption with whatever single filter key a public wrapper put in
        /// the hashtable, and maps DeleteData's bool to 0 for true and -1 for false. Its own catch
        /// returns -99, so the wrappers' catches only see exceptions raised while they build the
        /// hashtable.
        /// </summary>
        private int V2DeleteGoodsOption(Hashtable hashtable)
        {
            try
            {
                return (DeleteData("V2Goods.DeleteGoodsOption", hashtable) ? 0 : -1);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2Goods.DeleteGoodsOption / Exception " + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Deletes goods options by option id. The key is added even when the id is null, because
        /// Hashtable accepts null values, so the statement receives GOODS_OPTION_ID with a null
        /// value rather than no key.
        /// </summary>
        public int V2DeleteGoodsOptionByGoodsOptionId(string GOODS_OPTION_ID)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID);
                return V2DeleteGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteGoodsOptionByGoodsOptionId / Exception " + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Runs the same delete filtered by GOODS_ID, for removing the options tied to one goods
        /// item; the return codes are those of V2DeleteGoodsOption.
        /// </summary>
        public int V2DeleteGoodsOptionByGoodsId(string GOODS_ID)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("GOODS_ID", GOODS_ID);
                return V2DeleteGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteGoodsOptionByParentGoodsId / Exception " + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Runs the same delete filtered by CATEGORY_ID. As with the other two wrappers, exactly
        /// one key is passed, and a null id is passed as a null value.
        /// </summary>
        public int V2DeleteGoodsOptionByCategoryId(string CATEGORY_ID)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                return V2DeleteGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteGoodsOptionByCategory / Exception " + ex.Message);
                return -99;
            }
        }

        #endregion

        #region V2Goods.InsertOrderGoodsOption
        /// <summary>
        /// Runs V2Goods.InsertOrderGoodsOption for one prepared row and turns InsertData's bool
        /// into 0 or -1; an exception is reported and then falls through to -99 after the catch.
        /// Overload resolution picks this private version only when the argument is statically a
        /// Hashtable.
        /// </summary>
        private int V2InsertOrderGoodsOption(Hashtable hashtable)
        {
            try
            {
                bool ret = InsertData("V2Goods.InsertOrderGoodsOption", hashtable);
                return ret ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2InsertOrderGoodsOption / Exception " + ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// Inserts one option line of an order item from its individual values. All twenty keys are
        /// always added, null strings included, so the insert statement receives every column
        /// explicitly, and the numeric and flag arguments are boxed as int or bool. Returns the
        /// code from the private Hashtable overload: 0, -1 or -99.
        /// </summary>
        public int V2InsertOrderGoodsOption(
            string ORDER_NO,
            string ORDER_ITEM_ID,
            string GOODS_ID,
            string GOODS_OPTION_CATEGORY_ID,
            string GOODS_OPTION_ID,
            string GOODS_OPTION_REQUIRED,
            int DISPLAY_ORDER,
            int OPTION_DISPLAY_ORDER,
            string NAME,
            int QUANTITY,
            int PRICE,
            int AMOUNT,
            bool APPLYDISCOUNT,
            int DISCOUNTRATE,
            int DISCOUNTED_AMOUNT,
            int T_GOODS_OPTION_DISPLAY_ORDER,
            string LINK_GOODS_ID,
            string RELATION_CODE,
            string COOKING_STATUS,
            string SERVING_STATUS
        )
        {
            try
            {
                // Key names here must match the ones in the V2OrderGoodsOption overload below, so
                // both paths write the same columns.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", GOODS_ID);
                hashtable.Add("GOODS_OPTION_CATEGORY_ID", GOODS_OPTION_CATEGORY_ID);
                hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID);
                hashtable.Add("GOODS_OPTION_REQUIRED", GOODS_OPTION_REQUIRED);
                hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                hashtable.Add("OPTION_DISPLAY_ORDER", OPTION_DISPLAY_ORDER);
                hashtable.Add("NAME", NAME);
                hashtable.Add("QUANTITY", QUANTITY);
                hashtable.Add("PRICE", PRICE);
                hashtable.Add("AMOUNT", AMOUNT);
                hashtable.Add("APPLYDISCOUNT", APPLYDISCOUNT);
                hashtable.Add("DISCOUNTRATE", DISCOUNTRATE);
                hashtable.Add("DISCOUNTED_AMOUNT", DISCOUNTED_AMOUNT);
                hashtable.Add("RELATION_CODE", RELATION_CODE);
                hashtable.Add("T_GOODS_OPTION_DISPLAY_ORDER", T_GOODS_OPTION_DISPLAY_ORDER);
                hashtable.Add("LINK_GOODS_ID", LINK_GOODS_ID);
                hashtable.Add("COOKING_STATUS", COOKING_STATUS);
                hashtable.Add("SERVING_STATUS", SERVING_STATUS);
                return V2InsertOrderGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2InsertOrderGoodsOption(...) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Inserts one option line taken from a V2OrderGoodsOption object, copying the same twenty
        /// fields into the same keys as the value-based overload.
        /// </summary>
        public int V2InsertOrderGoodsOption(QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption)
        {
            try
            {
                // A null object returns -1 before any database call, the same code a failed insert
                // produces.
                if (v2OrderGoodsOption == null) { return -1; }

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
                return V2InsertOrderGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2InsertOrderGoodsOption(V2OrderGoodsOption) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Inserts many option lines with V2Goods.InsertOrderGoodsOptionBulk, passing each chunk
        /// that split produces from splitRange (default 30) as one parameter list, so one statement
        /// call covers a whole chunk rather than a single row. Returns the number of items sent, 0
        /// for a null or empty list, and -99 on an exception.
        /// </summary>
        public int V2InsertOrderGoodsOptions(List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> v2OrderGoodsOptions, int splitRange = 30)
        {
            try
            {
                // With the null-conditional, a null list compares as null > 0, which is false, so
                // null and empty lists both skip to return 0.
                if (v2OrderGoodsOptions?.Count > 0)
                {
                    var count = v2OrderGoodsOptions.Count;
                    int result = 0;
                    var splitV2OrderGoodsOptions = split(v2OrderGoodsOptions, splitRange);
                    foreach (var list in splitV2OrderGoodsOptions)
                    {
                        // The return value of Insert is not read; a chunk counts as inserted once
                        // the call returns without throwing.
                        mSqlMapper.Insert("V2Goods.InsertOrderGoodsOptionBulk", list);
                        // result adds up chunk sizes: 70 items split into chunks of 30, 30 and 10
                        // give 30 + 30 + 10 = 70. An exception in a later chunk returns -99, and
                        // this method does not undo the chunks inserted before it.
                        result += list.Count;
                    }
                    return result;
                }

                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2InsertOrderGoodsOptions / Exception " + ex.Message);
                return -99;
            }
        }

        #endregion


        #region V2Goods.UpdateOrderGoodsOptionCookingStatus
        /// <summary>
        /// Runs V2Goods.UpdateOrderGoodsOptionCookingStatus and maps UpdateData's bool to 0 or -1,
        /// with -99 after a caught exception.
        /// </summary>
        private int V2UpdateOrderGoodsOptionCookingStatus(Hashtable hashtable)
        {
            try
            {
                bool ret = UpdateData("V2Goods.UpdateOrderGoodsOptionCookingStatus", hashtable);
                return ret ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionCookingStatus / Exception " + ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// Sets the cooking status of the order option lines matched by whichever of the four
        /// identifiers are non-null. Null identifiers are left out of the hashtable, so passing
        /// fewer of them gives the statement fewer keys. COOKING_STATUS is always added, even when
        /// it is null.
        /// </summary>
        public int V2UpdateOrderGoodsOptionCookingStatus(
            string ORDER_NO,
            string ORDER_ITEM_ID,
            string GOODS_ID,
            string GOODS_OPTION_ID,
            string COOKING_STATUS
        )
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (ORDER_NO != null) { hashtable.Add("ORDER_NO", ORDER_NO); }
                if (ORDER_ITEM_ID != null) { hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID); }
                if (GOODS_ID != null) { hashtable.Add("GOODS_ID", GOODS_ID); }
                if (GOODS_OPTION_ID != null) { hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID); }
                hashtable.Add("COOKING_STATUS", COOKING_STATUS);

                return V2UpdateOrderGoodsOptionCookingStatus(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionCookingStatus(...) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Runs the same update keyed from a V2OrderGoodsOption. All four identifier keys are
        /// always copied from the object, null or not, so unlike the value-based overload this one
        /// never omits a key. A null object returns -1 without touching the database.
        /// </summary>
        public int V2UpdateOrderGoodsOptionCookingStatus(
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption,
            string COOKING_STATUS
        )
        {
            try
            {
                if (v2OrderGoodsOption == null) return -1;
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", v2OrderGoodsOption.ORDER_NO);
                hashtable.Add("ORDER_ITEM_ID", v2OrderGoodsOption.ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", v2OrderGoodsOption.GOODS_ID);
                hashtable.Add("GOODS_OPTION_ID", v2OrderGoodsOption.GOODS_OPTION_ID);
                hashtable.Add("COOKING_STATUS", COOKING_STATUS);

                return V2UpdateOrderGoodsOptionCookingStatus(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionCookingStatus(V2OrderGoodsOption, COOKING_STATUS) / Exception " + ex.Message);
                return -99;
            }
        }
        #endregion


        #region V2Goods.UpdateOrderGoodsOptionServingStatus
        /// <summary>
        /// Runs V2Goods.UpdateOrderGoodsOptionServingStatus, the serving-status counterpart of the
        /// cooking-status helper, and returns 0, -1 or -99.
        /// </summary>
        private int V2UpdateOrderGoodsOptionServingStatus(Hashtable hashtable)
        {
            try
            {
                bool ret = UpdateData("V2Goods.UpdateOrderGoodsOptionServingStatus", hashtable);
                return ret ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionServingStatus / Exception " + ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// Sets SERVING_STATUS on the lines matched by the non-null identifiers. As in the
        /// cooking-status version, the identifiers are optional keys and the status key is always
        /// present.
        /// </summary>
        public int V2UpdateOrderGoodsOptionServingStatus(
            string ORDER_NO,
            string ORDER_ITEM_ID,
            string GOODS_ID,
            string GOODS_OPTION_ID,
            string SERVING_STATUS
        )
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (ORDER_NO != null) { hashtable.Add("ORDER_NO", ORDER_NO); }
                if (ORDER_ITEM_ID != null) { hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID); }
                if (GOODS_ID != null) { hashtable.Add("GOODS_ID", GOODS_ID); }
                if (GOODS_OPTION_ID != null) { hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID); }
                hashtable.Add("SERVING_STATUS", SERVING_STATUS);

                return V2UpdateOrderGoodsOptionServingStatus(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionServingStatus(...) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Runs the serving-status update keyed by all four identifiers of the given object; a null
        /// object returns -1.
        /// </summary>
        public int V2UpdateOrderGoodsOptionServingStatus(
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption,
            string SERVING_STATUS
        )
        {
            try
            {
                if (v2OrderGoodsOption == null) return -1;
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", v2OrderGoodsOption.ORDER_NO);
                hashtable.Add("ORDER_ITEM_ID", v2OrderGoodsOption.ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", v2OrderGoodsOption.GOODS_ID);
                hashtable.Add("GOODS_OPTION_ID", v2OrderGoodsOption.GOODS_OPTION_ID);
                hashtable.Add("SERVING_STATUS", SERVING_STATUS);

                return V2UpdateOrderGoodsOptionServingStatus(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionServingStatus(V2OrderGoodsOption, COOKING_STATUS) / Exception " + ex.Message);
                return -99;
            }
        }
        #endregion


        #region V2Goods.UpdateOrderGoodsOptionStatusAll
        /// <summary>
        /// Runs V2Goods.UpdateOrderGoodsOptionStatusAll, which receives both status keys in one
        /// call, and returns 0, -1 or -99.
        /// </summary>
        private int V2UpdateOrderGoodsOptionStatusAll(Hashtable hashtable)
        {
            try
            {
                bool ret = UpdateData("V2Goods.UpdateOrderGoodsOptionStatusAll", hashtable);
                return ret ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionStatusAll / Exception " + ex.Message);
            }
            return -99;
        }

        /// <summary>
        /// Sets cooking and serving status in one statement call instead of two single-status
        /// updates. The identifiers are optional keys, as in those updates, and both status keys
        /// are always added, null included.
        /// </summary>
        public int V2UpdateOrderGoodsOptionStatusAll(
            string ORDER_NO,
            string ORDER_ITEM_ID,
            string GOODS_ID,
            string GOODS_OPTION_ID,
            string COOKING_STATUS,
            string SERVING_STATUS
        )
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (ORDER_NO != null) { hashtable.Add("ORDER_NO", ORDER_NO); }
                if (ORDER_ITEM_ID != null) { hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID); }
                if (GOODS_ID != null) { hashtable.Add("GOODS_ID", GOODS_ID); }
                if (GOODS_OPTION_ID != null) { hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID); }

                hashtable.Add("COOKING_STATUS", COOKING_STATUS);
                hashtable.Add("SERVING_STATUS", SERVING_STATUS);

                return V2UpdateOrderGoodsOptionStatusAll(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionStatusAll(...) / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// This is the object-keyed form of the combined status update. All four identifiers come
        /// from the object, and a null object returns -1.
        /// </summary>
        public int V2UpdateOrderGoodsOptionStatusAll(
            QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption v2OrderGoodsOption,
            string COOKING_STATUS,
            string SERVING_STATUS
        )
        {
            try
            {
                if (v2OrderGoodsOption == null) return -1;
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", v2OrderGoodsOption.ORDER_NO);
                hashtable.Add("ORDER_ITEM_ID", v2OrderGoodsOption.ORDER_ITEM_ID);
                hashtable.Add("GOODS_ID", v2OrderGoodsOption.GOODS_ID);
                hashtable.Add("GOODS_OPTION_ID", v2OrderGoodsOption.GOODS_OPTION_ID);

                hashtable.Add("COOKING_STATUS", COOKING_STATUS);
                hashtable.Add("SERVING_STATUS", SERVING_STATUS);

                return V2UpdateOrderGoodsOptionStatusAll(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2UpdateOrderGoodsOptionStatusAll(V2OrderGoodsOption, COOKING_STATUS) / Exception " + ex.Message);
                return -99;
            }
        }
        #endregion


        #region V2Goods.SelectOrderGoodsOption
        /// <summary>
        /// Runs V2Goods.SelectOrderGoodsOption with a prepared filter and returns the mapper's list
        /// unchanged, or null after a caught exception. The public overloads differ only in which
        /// keys they supply and how they convert the result.
        /// </summary>
        private IList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> V2SelectOrderGoodsOption(Hashtable hashtable)
        {
            try
            {
                IList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> v2OrderGoodsOptions = mSqlMapper.QueryForList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>("V2Goods.SelectOrderGoodsOption", hashtable);
                return v2OrderGoodsOptions;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2SelectOrderGoodsOption / Exception " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Loads the option lines of one order item. GOODS_ID and DISPLAY_ORDER narrow the filter
        /// only when they are supplied. A null result can mean bad input as well as a caught
        /// exception.
        /// </summary>
        public List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> V2SelectOrderGoodsOption(
                string ORDER_NO,
                string ORDER_ITEM_ID,
                string GOODS_ID,
                int? DISPLAY_ORDER = null
            )
        {
            try
            {
                // Both ORDER_NO and ORDER_ITEM_ID must be non-empty; if either is null or "", the
                // method returns null without querying.
                if (string.IsNullOrEmpty(ORDER_NO) || string.IsNullOrEmpty(ORDER_ITEM_ID))
                {
                    return null;
                }

                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                hashtable.Add("ORDER_ITEM_ID", ORDER_ITEM_ID);
                if (GOODS_ID != null) { hashtable.Add("GOODS_ID", GOODS_ID); }
                if (DISPLAY_ORDER != null) { hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER); }

                IList<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> v2OrderGoodsOptions = V2SelectOrderGoodsOption(hashtable);
                return v2OrderGoodsOptions == null ? null : v2OrderGoodsOptions as List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.V2SelectOrderGoodsOption(...) / Exception " + ex.Message);
            }
            return null;
        }


        /// <summary>
        /// Loads the option lines of an order by ORDER_NO alone. The number is added without an
        /// empty check, so a null ORDER_NO is passed as a null value.
        /// </summary>
        public List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption> V2SelectOrderGoodsOption(
            string ORDER_NO
        )
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);

                var v2OrderGoodsOptions = V2SelectOrderGoodsOption(hashtable);
                // ToList copies the rows into a new List, so the caller gets a list separate from
                // the one the mapper returned.
                return v2OrderGoodsOptions == null ? null : System.Linq.Enumerable.ToList(v2OrderGoodsOptions);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.V2SelectOrderGoodsOption(ORDER_NO) / Exception " + ex.Message);
            }
            return null;
        }

        #endregion


        #region V2Goods.DeleteOrderGoodsOption
        /// <summary>
        /// Runs V2Goods.DeleteOrderGoodsOption and maps DeleteData's bool to 0 or -1, returning -99
        /// from its own catch.
        /// </summary>
        private int V2DeleteOrderGoodsOption(Hashtable hashtable)
        {
            try
            {
                return (DeleteData("V2Goods.DeleteOrderGoodsOption", hashtable) ? 0 : -1);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteOrderGoodsOption / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Deletes the option lines of an order by ORDER_NO, returning the helper's 0, -1 or -99. A
        /// null order number is still added as a key with a null value.
        /// </summary>
        public int V2DeleteOrderGoodsOptionByOrderNo(string ORDER_NO)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("ORDER_NO", ORDER_NO);
                return V2DeleteOrderGoodsOption(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2DeleteOrderGoodsOptionByOrderNo / Exception " + ex.Message);
                return -99;
            }
        }
        #endregion

        #region V2Goods.InsertOrderGoods
        /// <summary>
        /// Runs V2Goods.InsertOrderGoods for a prepared hashtable and returns 0 or -1 from
        /// InsertData's result. A caught exception is reported and falls through to -99.
        /// </summary>
        private int V2InsertOrderGoods(Hashtable hashtable)
        {
            try
            {
                bool ret = InsertData("V2Goods.InsertOrderGoods", hashtable);
                return ret ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] V2InsertOrderGoods / Exception " + ex.Message);
            }
            return -99;
        }
        #endregion
    }
}
