/*
 * Data access for goods options and for a shop's display menu, using iBATIS mapped statements in
 * the TGoods namespace. The display menu holds categories keyed by shop_id and display_order, and
 * goods keyed by shop_id, category_display_order and display_order. Each public method copies its
 * arguments into a Hashtable whose keys name the statement parameters. Optional filters go in only
 * when given, and the table is passed to the mapper or to a DaoBase helper. Most methods catch
 * exceptions, show a ten-second error toast and return a sentinel: 0 for success, -1 when the
 * helper reports failure, -99 on exception, -10 when a prerequisite goods delete fails, and null
 * for queries. Save methods read one row by its position keys and then insert or update, and
 * category deletes remove goods at the same keys first.
 */
using IBatisNet.DataMapper;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /// <summary>
        /// Looks up one goods option by id through selectGoodsOption, passing the Hashtable as its
        /// parameter object.
        /// </summary>
        public TGoodsOption getGoodsOption(string goods_option_id)
        {
            Hashtable hashtable = new Hashtable()
            {
                { "goods_option_id", goods_option_id }
            };

            IList<TGoodsOption> list = selectGoodsOption(hashtable);
            // A null list from selectGoodsOption and an empty list both end as null for the
            // caller: the first returns here and the second through FirstOrDefault.
            if (list == null)
            {
                return null;
            } //end if

            return list.FirstOrDefault();
        }

        /// <summary>
        /// Runs the same selectGoodsOption query as getGoodsOption, filtered by
        /// goods_option_goods_link_id instead of goods_option_id, and keeps every matching row.
        /// </summary>
        public List<TGoodsOption> getGoodsOptionGoodsLink(string goods_option_goods_link_id)
        {
            Hashtable hashtable = new Hashtable()
            {
                { "goods_option_goods_link_id", goods_option_goods_link_id }
            };

            IList<TGoodsOption> list = selectGoodsOption(hashtable);
            if (list == null)
            {
                return null;
            } //end if

            // ToList copies the IList into the List<TGoodsOption> the signature promises. A null
            // list stays null rather than becoming empty.
            return list.ToList();
        }

        /// <summary>
        /// Raw entry point that runs TGoods.SelectGoodsOptionExtend through the DaoBase select
        /// helper with whatever keys the caller placed in the table. The typed overload below and
        /// getGoodsOptionExtend both end here.
        /// </summary>
        public IList<TGoodsOptionExtend> selectGoodsOptionExtend(Hashtable hashtable)
        {
            return this.select<TGoodsOptionExtend>("TGoods.SelectGoodsOptionExtend", hashtable);
        }

        public IList<TGoodsOptionExtend> selectGoodsOptionExtend(
            string goods_option_category_id = null, string goods_option_id = null, string goods_option_market_price_flag = null, string goods_option_taxation_flag = null, string goods_option_status = null, string use_flag = null, 
            string ORDERCOLUMN = null, string SORTMETHOD = null, int? CURPAGE = null, int? PERPAGE = null)
        {
            // Builds the filter table from optional arguments and returns the rows. After a
            // ten-second error toast it returns null if any step throws.
            try
            {
                Hashtable hashtable = new Hashtable();
                // Each string filter is added only when it is neither null nor empty, so passing
                // "" means the same as leaving it out. For example, goods_option_status "" with
                // use_flag "Y" yields a table holding only use_flag.
                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    hashtable.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(goods_option_id))
                {
                    hashtable.Add("goods_option_id", goods_option_id);
                }

                if (!string.IsNullOrEmpty(goods_option_market_price_flag))
                {
                    hashtable.Add("goods_option_market_price_flag", goods_option_market_price_flag);
                }

                if (!string.IsNullOrEmpty(goods_option_taxation_flag))
                {
                    hashtable.Add("goods_option_taxation_flag", goods_option_taxation_flag);
                }

                if (!string.IsNullOrEmpty(goods_option_status))
                {
                    hashtable.Add("goods_option_status", goods_option_status);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // Sorting is sent only as a pair. ORDERCOLUMN without SORTMETHOD, or the reverse,
                // adds neither key, so the statement never receives a column without a direction.
                if (!string.IsNullOrEmpty(ORDERCOLUMN) && !string.IsNullOrEmpty(SORTMETHOD))
                {
                    hashtable.Add("ORDERCOLUMN", ORDERCOLUMN);
                    hashtable.Add("SORTMETHOD", SORTMETHOD);
                }

                // Paging also needs both values. CURPAGE 2 with PERPAGE 20 adds both keys as plain
                // ints, while CURPAGE 2 alone adds neither, leaving the table with no paging keys.
                if (CURPAGE != null && PERPAGE != null)
                {
                    hashtable.Add("CURPAGE", CURPAGE.Value);
                    hashtable.Add("PERPAGE", PERPAGE.Value);
                }

                return selectGoodsOptionExtend(hashtable);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The toast carries the method name and message,
                // and control falls through to the null return below.
                ToastsManager.toastsError("selectGoodsOptionExtend" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 조회
        /// </summary>
        /// <param name="goods_option_category_id"></param>
        /// <param name="goods_option_name"></param>
        /// <param name="goods_option_price"></param>
        /// <returns></returns>
        public TGoodsOptionExtend getGoodsOptionExtend(string goods_option_category_id, string goods_option_name, int goods_option_price)
        {
            // Unlike the typed overload, all three keys are added unconditionally, so a null name
            // is sent as a null value rather than omitted. The int price is boxed into the table.
            Hashtable hashtable = new Hashtable()
            {
                { "goods_option_category_id", goods_option_category_id },
                { "goods_option_name", goods_option_name },
                { "goods_option_price", goods_option_price }
            };

            // This method has no try block, so anything thrown by the query reaches the caller.
            IList<TGoodsOptionExtend> list = selectGoodsOptionExtend(hashtable);
            if (list == null)
            {
                return null;
            } //end if

            // Only the first row is kept. If several options share category, name and price, the
            // rest are dropped.
            return list.FirstOrDefault();
        }

        /// <summary>
        /// TGoods.GetGoodsOptionCount
        /// </summary>
        /// <param name="goods_option_category_id"></param>
        /// <returns></returns>
        public int getGoodsOptionCount(string goods_option_category_id = null, string goods_option_id = null, string goods_option_market_price_flag = null, 
            string goods_option_taxation_flag = null, string goods_option_status = null, string use_flag = null)
        {
            // Counts goods options with the same optional filters as the typed
            // selectGoodsOptionExtend, without sorting or paging. It returns the count, 0 when no
            // usable count row comes back, or -99 on exception.
            try
            {
                Hashtable hashtable = new Hashtable();
                // As in the select overload, empty strings are treated like null and leave their
                // key out of the table.
                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    hashtable.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(goods_option_id))
                {
                    hashtable.Add("goods_option_id", goods_option_id);
                }

                if (!string.IsNullOrEmpty(goods_option_market_price_flag))
                {
                    hashtable.Add("goods_option_market_price_flag", goods_option_market_price_flag);
                }

                if (!string.IsNullOrEmpty(goods_option_taxation_flag))
                {
                    hashtable.Add("goods_option_taxation_flag", goods_option_taxation_flag);
                }

                if (!string.IsNullOrEmpty(goods_option_status))
                {
                    hashtable.Add("goods_option_status", goods_option_status);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // The count statement is read as a list of Hashtables, one per result row, and the
                // value is taken from the column named CNT.
                IList<Hashtable> list = mSqlMapper.QueryForList<Hashtable>("TGoods.GetGoodsOptionCount", hashtable);
                // list?.Count is null when the list is null, and null == 1 is false. So a null
                // list, an empty list and more than one row all fall through to 0.
                if (list?.Count == 1)
                {
                    int cnt = 0;
                    // The CNT value is turned into text and parsed, so any numeric type the
                    // provider returns is accepted. A row {CNT: 12} gives "12" and returns 12. A
                    // null CNT gives a null string, TryParse fails, and the result is 0.
                    if (int.TryParse(list[0]["CNT"]?.ToString(), out cnt))
                    {
                        return cnt;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsOptionCount" + Environment.NewLine + ex.Message, 10000);
                // -99 separates a failed query from a real count of 0.
                return -99;
            }
        }

        /// <summary>
        /// Builds a delete filter from up to three optional keys, each added only when non-empty,
        /// and returns the bool from the DaoBase delete helper. There is no try block, so
        /// exceptions pass to the caller.
        /// </summary>
        public bool deleteGoodsOption(string goods_option_category_id = null, string goods_option_id = null, string use_flag = null)
        {
            Hashtable hashtable = new Hashtable();
            if (!string.IsNullOrEmpty(goods_option_category_id))
            {
                hashtable.Add("goods_option_category_id", goods_option_category_id);
            }

            if (!string.IsNullOrEmpty(goods_option_id))
            {
                hashtable.Add("goods_option_id", goods_option_id);
            }

            if (!string.IsNullOrEmpty(use_flag))
            {
                hashtable.Add("use_flag", use_flag);
            }

            return this.delete("TGoods.DeleteGoodsOption", hashtable);
        }

        /// <summary>
        /// Deletes goods options by option id and maps the outcome to an int: 1 when the id is null
        /// or empty, 0 when the delete reports success, -1 when it reports failure, -99 on
        /// exception.
        /// </summary>
        public int resetGoodsOptionByGoodsOptionId(string goods_option_id)
        {
            try
            {
                // Returning here means deleteGoodsOption is never reached with an empty id, which
                // would otherwise leave its filter table with no key at all.
                if (string.IsNullOrEmpty(goods_option_id))
                {
                    return 1;
                }

                // Null for the other two arguments keeps category and use_flag out of the filter,
                // so only goods_option_id narrows the delete.
                bool ret = deleteGoodsOption(null, goods_option_id, null);
                if (ret)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from deleteGoodsOption, which does not catch them itself, are turned
                // into a toast and -99 here.
                ToastsManager.toastsError("resetGoodsOptionByGoodsOptionId" + Environment.NewLine + ex.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Same contract as resetGoodsOptionByGoodsOptionId, keyed by category instead: 1 for an
        /// empty id, 0 or -1 from the delete result, -99 on exception.
        /// </summary>
        public int resetGoodsOptionByGoodsOptionCategoryId(string goods_option_category_id)
        {
            try
            {
                // Stops an empty category id before deleteGoodsOption would receive three empty
                // arguments and build an empty filter table.
                if (string.IsNullOrEmpty(goods_option_category_id))
                {
                    return 1;
                }

                bool ret = deleteGoodsOption(goods_option_category_id, null, null);
                if (ret)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("resetGoodsOptionByGoodsOptionCategoryId" + Environment.NewLine + ex.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// 메뉴 카테고리 추가
        /// 
        /// TGoods.InsertDisplayMenuCategory
        /// 
        /// 결과
        /// 성공: 0	실패: -1	예외: -99
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int insertDisplayMenuCategory(string shop_id, int display_order, string goods_category_id, 
            string use_flag = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // Every key is always set. use_flag defaults to "Y", and a null passed explicitly
                // is stored as a null value rather than left out.
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("display_order", display_order);
                hashtable.Add("goods_category_id", goods_category_id);
                hashtable.Add("use_flag", use_flag);

                // InsertData is the DaoBase helper, and its bool is mapped to the documented 0 or
                // -1.
                bool result = this.InsertData("TGoods.InsertDisplayMenuCategory", hashtable);
                return result ? 0 : -1;
            }
            catch (Exception ex)
            {
                // After the toast the catch ends, and execution reaches the -99 return, the
                // documented exception code.
                ToastsManager.toastsError("insertDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Inserts display menu categories in batches through
        /// TGoods.AddDisplayMenuCategoryItemBulk, passing each batch list itself as the parameter
        /// object. It returns how many items were handed to the mapper, or -99 on any exception.
        /// </summary>
        public int insertDisplayMenuCategoryBulk(List<TDisplayMenuCategoryExtend> tDisplayMenuCategoryExtendList)
        {
            try
            {
                // Batch size given to split. Each list split returns becomes one Insert call.
                int bulkSize = 70;
                int totalCount = tDisplayMenuCategoryExtendList.Count;
                int insertCount = 0;

                List<List<TDisplayMenuCategoryExtend>> list = split(tDisplayMenuCategoryExtendList, bulkSize);
                foreach (List<TDisplayMenuCategoryExtend> current in list)
                {
                    // The mapper's Insert result is not read, so the running total reflects items
                    // sent, not rows reported back.
                    this.mSqlMapper.Insert("TGoods.AddDisplayMenuCategoryItemBulk", current);

                    // If split yields batches of 70, 70 and 10, insertCount goes 70, 140, 150, and
                    // 150 is returned.
                    insertCount += current.Count;
                }

                return insertCount;
            }
            catch (Exception)
            {
                
            }

            // This catch shows no toast and keeps no message. A null list also ends here, because
            // reading its Count throws. Batches already passed to Insert are not rolled back by
            // this method, which opens no transaction.
            return -99;
        }

        /// <summary>
        /// TGoods.UpdateDisplayMenuCategory
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int updateDisplayMenuCategory(string shop_id, int display_order, string goods_category_id, 
            string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("display_order", display_order);
                hashtable.Add("goods_category_id", goods_category_id);
                // use_flag is optional here, unlike in the insert. A null leaves the key out, so
                // the mapped statement gets no use_flag value from this table.
                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // UpdateData's bool becomes 0 or -1. -99 is reached only through the catch.
                return this.UpdateData("TGoods.UpdateDisplayMenuCategory", hashtable) ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 저장 Save
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int saveDisplayMenuCategory(string shop_id, int display_order, string goods_category_id,
            string use_flag = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("display_order", display_order);
                hashtable.Add("goods_category_id", goods_category_id);
                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // Whether a row exists is decided by shop_id and display_order alone. Saving to an
                // occupied position therefore goes to updateDisplayMenuCategory with the new
                // goods_category_id instead of adding a second row.
                var result = getDisplayMenuCategory(shop_id, display_order);
                // getDisplayMenuCategory also returns null when its query fails, so a failed
                // lookup leads to an insert attempt. The result is whichever code insert or update
                // returns.
                if (result == null)
                {
                    return insertDisplayMenuCategory(shop_id, display_order, goods_category_id, use_flag);
                }
                else
                {
                    return updateDisplayMenuCategory(shop_id, display_order, goods_category_id, use_flag);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("saveDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 카운트
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int selectDisplayMenuCategoryCount(string shop_id = "", int? display_order = null, string goods_category_id = null, string use_flag = null)
        {
            try
            {
                IList<Hashtable> list = null;

                Hashtable hashtable = new Hashtable();
                // These filters use null checks, not IsNullOrEmpty, so empty strings are sent as
                // filters. shop_id defaults to "", so a call with no arguments yields a table
                // holding just shop_id = "".
                if (shop_id != null)
                {
                    hashtable.Add("shop_id", shop_id);
                }

                // A nullable int is added only when it has a value. 0 counts as a value and is
                // sent.
                if (display_order != null)
                {
                    hashtable.Add("display_order", display_order);
                }

                if (goods_category_id != null)
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }

                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                list = mSqlMapper.QueryForList<Hashtable>("TGoods.SelectDisplayMenuCategoryCount", hashtable);
                // Exactly one row is expected. None, several, or a null list give 0.
                if (list != null && list.Count == 1)
                {
                    int cnt = 0;
                    var ht1 = list[0];
                    // ToString is called without a null check, so a row whose CNT is null throws
                    // and the method returns -99 through the catch. Otherwise a row {CNT: 3}
                    // returns 3.
                    string ht1_cnt = ht1["CNT"].ToString();
                    if (int.TryParse(ht1_cnt, out cnt))
                    {
                        return cnt;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionCount / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 조회
        /// 
        /// TGoods.SelectDisplayMenuCategory
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public IList<TDisplayMenuCategoryExtend> selectDisplayMenuCategory(string shop_id = "", int? display_order = null, string goods_category_id = null, string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // Same filter rules as the count method above, including the "" default for
                // shop_id.
                if (shop_id != null)
                {
                    hashtable.Add("shop_id", shop_id);
                }

                if (display_order != null)
                {
                    hashtable.Add("display_order", display_order);
                }

                if (goods_category_id != null)
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }

                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // Rows are mapped to TDisplayMenuCategoryExtend, and the mapper's list is returned
                // unchanged.
                IList<TDisplayMenuCategoryExtend> result = mSqlMapper.QueryForList<TDisplayMenuCategoryExtend>("TGoods.SelectDisplayMenuCategory", hashtable);
                return result;
            }
            catch (Exception ex)
            {
                // A failing query returns null after the toast, and getDisplayMenuCategory treats
                // that null as not found.
                ToastsManager.toastsError("selectDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 1개 조회
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="display_order"></param>
        /// <returns></returns>
        public TDisplayMenuCategoryExtend getDisplayMenuCategory(string shop_id, int display_order)
        {
            try
            {
                // Only shop_id and display_order are passed. goods_category_id and use_flag stay
                // null and are not added to the filter.
                IList<TDisplayMenuCategoryExtend> list = selectDisplayMenuCategory(shop_id, display_order);
                if (list == null || list.Count < 1)
                {
                    return null;
                }

                // First cannot throw here because the empty case returned above. Several rows at
                // one position yield the first.
                return list.First();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 삭제
        /// TGoods.DeleteDisplayMenuCategory
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int deleteDisplayMenuCategory(Hashtable hashtable)
        {
            try
            {
                // Shared by the three public category deletes. The caller's table decides which
                // rows TGoods.DeleteDisplayMenuCategory targets, and DeleteData's bool becomes 0
                // or -1.
                return this.DeleteData("TGoods.DeleteDisplayMenuCategory", hashtable) ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("TGoods.DeleteDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Deletes one category position together with the goods displayed under it. It returns -10
        /// if the goods delete gives a negative code, otherwise the category delete's code.
        /// </summary>
        public int deleteDisplayMenuCategory(string shop_id, int display_order)
        {
            try
            {
                // Goods go first, matched by category_display_order equal to this category's
                // display_order. The category row is deleted only when that step returns 0 or
                // more; otherwise it stays and -10 is returned.
                if (deleteDisplayMenuGoodsByCategoryOrder(shop_id, display_order) < 0)
                {
                    return -10;
                }

                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("display_order", display_order);

                // The Hashtable argument binds to the private overload, not back to this public
                // one.
                return deleteDisplayMenuCategory(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("deleteDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        public int deleteDisplayMenuCategoryByShopId(string shop_id)
        {
            try
            {
                // All of the shop's goods are deleted before its categories, with the same -10
                // result if that step fails.
                if (deleteDisplayMenuGoodsByShopId(shop_id) < 0)
                {
                    return -10;
                }

                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);

                return deleteDisplayMenuCategory(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("deleteGoodsOptionByCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 카테고리 초기화
        /// </summary>
        /// <returns></returns>
        public int resetDisplayMenuCategory()
        {
            try
            {
                // Goods are reset first, and a negative result stops the method with -10 before
                // any category delete runs.
                if (resetDisplayMenuGoods() < 0)
                {
                    return -10;
                }

                Hashtable hashtable = new Hashtable();

                // An empty table is passed, so none of the usual keys narrows
                // TGoods.DeleteDisplayMenuCategory. What it removes is set by the mapped
                // statement.
                return deleteDisplayMenuCategory(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("resetDisplayMenuCategory / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 메뉴 진열 상품 추가
        /// 
        /// TGoods.InsertDisplayMenuGoods
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="category_display_order"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="goods_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int insertDisplayMenuGoods(string shop_id, int category_display_order, int display_order, string goods_category_id, string goods_id,
            string use_flag = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("category_display_order", category_display_order);
                hashtable.Add("display_order", display_order);
                hashtable.Add("goods_category_id", goods_category_id);
                hashtable.Add("goods_id", goods_id);
                // Every key is always set. The pair category_display_order and display_order is
                // the position by which getDisplayMenuGoods and saveDisplayMenuGoods find a goods
                // row.
                hashtable.Add("use_flag", use_flag);

                // InsertData's bool becomes 0 or -1. -99 is returned only via the catch.
                bool result = this.InsertData("TGoods.InsertDisplayMenuGoods", hashtable);
                return result ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        public int updateDisplayMenuGoods(string shop_id, int category_display_order, int display_order, string goods_category_id, string goods_id,
            string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("category_display_order", category_display_order);
                hashtable.Add("display_order", display_order);
                hashtable.Add("goods_category_id", goods_category_id);
                hashtable.Add("goods_id", goods_id);

                // Only use_flag is optional. The other five keys are always sent, so a null
                // goods_id is passed as a null value.
                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                return this.UpdateData("TGoods.UpdateDisplayMenuGoods", hashtable) ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 저장 Save
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="category_display_order"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="goods_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int saveDisplayMenuGoods(string shop_id, int category_display_order, int display_order, string goods_category_id, string goods_id,
            string use_flag = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("category_display_order", category_display_order);
                hashtable.Add("display_order", display_order);
                hashtable.Add("goods_category_id", goods_category_id);
                hashtable.Add("goods_id", goods_id);
                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // Looks up by shop_id, category_display_order and display_order only, so an
                // existing row there goes to update with the new goods_id and goods_category_id. A
                // null lookup, including one caused by a failed query, goes to insert.
                var result = getDisplayMenuGoods(shop_id, category_display_order, display_order);
                if (result == null)
                {
                    return insertDisplayMenuGoods(shop_id, category_display_order, display_order, goods_category_id, goods_id, use_flag);
                }
                else
                {
                    return updateDisplayMenuGoods(shop_id, category_display_order, display_order, goods_category_id, goods_id, use_flag);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("saveDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 카운트
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="category_display_order"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="goods_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public int selectDisplayMenuGoodsCount(string shop_id = "", int? category_display_order = null, int? display_order = null, string goods_category_id = null, string goods_id = null, 
            string use_flag = null)
        {
            try
            {
                IList<Hashtable> list = null;

                Hashtable hashtable = new Hashtable();
                // Null checks again: empty strings pass through as filters, shop_id defaults to
                // "", and each nullable int is added only when it has a value.
                if (shop_id != null)
                {
                    hashtable.Add("shop_id", shop_id);
                }

                if (category_display_order != null)
                {
                    hashtable.Add("category_display_order", category_display_order);
                }

                if (display_order != null)
                {
                    hashtable.Add("display_order", display_order);
                }

                if (goods_category_id != null)
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }

                if (goods_id != null)
                {
                    hashtable.Add("goods_id", goods_id);
                }

                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                list = mSqlMapper.QueryForList<Hashtable>("TGoods.SelectDisplayMenuGoodsCount", hashtable);
                // Any list other than exactly one row returns 0.
                if (list != null && list.Count == 1)
                {
                    int cnt = 0;
                    var ht1 = list[0];
                    // As in the category count, a null CNT throws on ToString and ends in -99.
                    string ht1_cnt = ht1["CNT"].ToString();
                    if (int.TryParse(ht1_cnt, out cnt))
                    {
                        return cnt;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionCount / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// 조회
        /// 
        /// TGoods.SelectDisplayMenuGoods
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="category_display_order"></param>
        /// <param name="display_order"></param>
        /// <param name="goods_category_id"></param>
        /// <param name="goods_id"></param>
        /// <param name="use_flag"></param>
        /// <returns></returns>
        public IList<TDisplayMenuGoodsExtend> selectDisplayMenuGoods(string shop_id = "", int? category_display_order = null, int? display_order = null, string goods_category_id = null, string goods_id = null, 
            string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (shop_id != null)
                {
                    hashtable.Add("shop_id", shop_id);
                }

                if (category_display_order != null)
                {
                    hashtable.Add("category_display_order", category_display_order);
                }

                if (display_order != null)
                {
                    hashtable.Add("display_order", display_order);
                }

                if (goods_category_id != null)
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }

                if (goods_id != null)
                {
                    hashtable.Add("goods_id", goods_id);
                }

                if (use_flag != null)
                {
                    hashtable.Add("use_flag", use_flag);
                }

                // Rows are mapped to TDisplayMenuGoodsExtend and returned unchanged, or null after
                // a toast if the query throws.
                IList<TDisplayMenuGoodsExtend> result = mSqlMapper.QueryForList<TDisplayMenuGoodsExtend>("TGoods.SelectDisplayMenuGoods", hashtable);
                return result;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 단일 조회
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="category_display_order"></param>
        /// <param name="display_order"></param>
        /// <returns></returns>
        public TDisplayMenuGoodsExtend getDisplayMenuGoods(string shop_id, int category_display_order, int display_order)
        {
            try
            {
                // Passes only the three position keys. goods_category_id, goods_id and use_flag
                // stay null and are not added.
                IList<TDisplayMenuGoodsExtend> list = selectDisplayMenuGoods(shop_id, category_display_order, display_order);
                if (list == null || list.Count < 1)
                {
                    return null;
                }

                // Several rows at one position yield the first. The empty case already returned
                // null above.
                return list.First();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// 삭제
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int deleteDisplayMenuGoods(Hashtable hashtable)
        {
            try
            {
                // Shared by all public goods deletes. The caller's keys decide the scope, and the
                // bool from DeleteData becomes 0 or -1.
                return this.DeleteData("TGoods.DeleteDisplayMenuGoods", hashtable) ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("TGoods.deleteDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        public int deleteDisplayMenuGoods(string shop_id, int category_display_order, int display_order)
        {
            try
            {
                // All three position keys narrow the delete to one slot.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("category_display_order", category_display_order);
                hashtable.Add("display_order", display_order);

                return deleteDisplayMenuGoods(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("deleteDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        public int deleteDisplayMenuGoodsByCategoryOrder(string shop_id, int category_display_order)
        {
            try
            {
                // Without display_order, every goods row with this category_display_order for the
                // shop is targeted. deleteDisplayMenuCategory calls this before removing the
                // category.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);
                hashtable.Add("category_display_order", category_display_order);

                return deleteDisplayMenuGoods(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("deleteGoodsOptionByGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        public int deleteDisplayMenuGoodsByShopId(string shop_id)
        {
            try
            {
                // Only shop_id is set. deleteDisplayMenuCategoryByShopId calls this before
                // deleting the shop's categories.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("shop_id", shop_id);

                return deleteDisplayMenuGoods(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("deleteGoodsOptionByGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }


        /// <summary>
        /// 진열 상품 초기화
        /// </summary>
        /// <returns></returns>
        public int resetDisplayMenuGoods()
        {
            try
            {
                // An empty table is passed, so no key narrows TGoods.DeleteDisplayMenuGoods.
                // resetDisplayMenuCategory runs this first and stops with -10 if it returns a
                // negative code.
                Hashtable hashtable = new Hashtable();

                return deleteDisplayMenuGoods(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("resetDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }
    }

}
