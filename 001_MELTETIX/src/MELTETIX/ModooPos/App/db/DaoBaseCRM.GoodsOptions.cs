/*
 * Wraps the SQL mapper's goods option category and goods option statements in typed methods. Each
 * method builds a Hashtable of column values or filters and passes it to a named TGoods statement
 * through the base insert, update, select, delete and insertBulk helpers. Most public overloads
 * turn scalar arguments or a model object into that map and forward it to a thin Hashtable
 * overload, adding a key only when its argument is non-empty, so an absent argument sets no filter
 * and changes no column. Guarded methods show failures through ToastsManager.toastsError and
 * return a sentinel: -99 for int results, false for bool results and null for lists. The reset
 * methods delete a category's options before the category rows, and
 * selectGoodsOptionCategoryExtend joins categories to their options in memory.
 */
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
        #region TGoods

        #region InsertGoodsOptionCategory
        /// <summary>
        /// Copies every column of the model into the map. create_date falls back to update_date
        /// when the model has none, so a row built with only an update stamp still gets a creation
        /// date. The map goes to the Hashtable overload of insertGoodsOptionCategory, and an
        /// exception raised while building or inserting is toasted and turned into -99.
        /// </summary>
        public int insertGoodsOptionCategory(TGoodsOptionCategory goodsCategory)
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_set_id", goodsCategory.goods_set_id },
                    { "goods_option_category_id", goodsCategory.goods_option_category_id },
                    { "goods_option_category_name", goodsCategory.goods_option_category_name },
                    { "goods_option_category_description", goodsCategory.goods_option_category_description },
                    { "goods_option_category_image", goodsCategory.goods_option_category_image },
                    { "goods_option_category_image_thumbnail", goodsCategory.goods_option_category_image_thumbnail },
                    { "goods_option_category_required", goodsCategory.goods_option_category_required },
                    { "goods_option_category_max_choice", goodsCategory.goods_option_category_max_choice },
                    { "display_order", goodsCategory.display_order },
                    { "use_flag", goodsCategory.use_flag },
                    { "create_date", goodsCategory.create_date ?? goodsCategory.update_date },
                    { "update_date", goodsCategory.update_date }
                };
                return insertGoodsOptionCategory(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Builds a full insert map from scalar arguments, filling both image columns with empty
        /// strings. It stamps create_date and update_date from the local clock in "yyyy-MM-dd
        /// HH:mm:ss" form, where HH is the 24-hour clock, so 3:05:09 PM is written 15:05:09.
        /// use_flag defaults to "Y".
        /// </summary>
        public int insertGoodsOptionCategory(string goods_set_id, string goods_option_category_id, string goods_option_category_name, string goods_option_category_description, string goods_option_category_required, int goods_option_category_max_choice, int display_order, string use_flag = "Y")
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_set_id", goods_set_id },
                    { "goods_option_category_id", goods_option_category_id },
                    { "goods_option_category_name", goods_option_category_name },
                    { "goods_option_category_description", goods_option_category_description },
                    { "goods_option_category_image", string.Empty },
                    { "goods_option_category_image_thumbnail", string.Empty },
                    { "goods_option_category_required", goods_option_category_required },
                    { "goods_option_category_max_choice", goods_option_category_max_choice },
                    { "display_order", display_order },
                    { "use_flag", use_flag },
                    { "create_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "update_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                };
                return insertGoodsOptionCategory(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Hands the whole list to insertBulk with the InsertGoodsOptionCategoryBulk statement and
        /// 50 as its third argument. The result of insertBulk is returned unchanged; -99 comes back
        /// only when it throws.
        /// </summary>
        public int insertGoodsOptionCategoryBulk(List<TGoodsOptionCategory> goodsCategorys)
        {
            try
            {
                return insertBulk<TGoodsOptionCategory>("TGoods.InsertGoodsOptionCategoryBulk", goodsCategorys, 50);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOptionCategoryBulk" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }
        #endregion

        #region ReplaceGoodsOptionCategory
        /// <summary>
        /// Asks the mapper for a single int from GetNextGoodsOptionCategoryDisplayOrder, filtered
        /// by the set id; the value is whatever that statement computes. -99 marks a failed query,
        /// so callers must check for it before using the result as a display order.
        /// </summary>
        public int getGoodsOptionCategoryNextDisplayOrder(string goods_set_id)
        {
            try
            {
                return mSqlMapper.QueryForObject<int>("TGoods.GetNextGoodsOptionCategoryDisplayOrder", new Hashtable() { { "goods_set_id", goods_set_id } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsOptionCategoryNextDisplayOrder" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }
        #endregion ReplaceGoodsOptionCategory

        #region UpdateGoodsOptionCategory
        /// <summary>
        /// Pass-through with no exception handling of its own, so errors from update reach the
        /// caller; the scalar overload below catches and toasts them.
        /// </summary>
        public bool updateGoodsOptionCategory(Hashtable hashtable)
        {
            return update("TGoods.UpdateGoodsOptionCategory", hashtable);
        }

        /// <summary>
        /// Partial update keyed by goods_option_category_id. Each optional column is added only
        /// when a non-empty string or a non-null number is given, so null and "" both mean leave
        /// the column out. A column therefore cannot be set to an empty string through this
        /// overload, while 0 for max_choice or display_order is still sent because only HasValue is
        /// checked.
        /// </summary>
        public bool updateGoodsOptionCategory(string goods_option_category_id, string goods_option_category_name = null, string goods_option_category_description = null, string goods_option_category_required = null, int? goods_option_category_max_choice = null, int? display_order = null, string use_flag = null)
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_option_category_id", goods_option_category_id }
                };

                if (!string.IsNullOrEmpty(goods_option_category_name))
                {
                    map.Add("goods_option_category_name", goods_option_category_name);
                }

                if (!string.IsNullOrEmpty(goods_option_category_description))
                {
                    map.Add("goods_option_category_description", goods_option_category_description);
                }

                if (!string.IsNullOrEmpty(goods_option_category_required))
                {
                    map.Add("goods_option_category_required", goods_option_category_required);
                }

                if (goods_option_category_max_choice.HasValue)
                {
                    map.Add("goods_option_category_max_choice", goods_option_category_max_choice.Value);
                }

                if (display_order.HasValue)
                {
                    map.Add("display_order", display_order.Value);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                return updateGoodsOptionCategory(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return false;
        }
        #endregion UpdateGoodsOptionCategory

        #region SelectGoodsOptionCategory
        /// <summary>
        /// Pass-through to the SelectGoodsOptionCategory statement with no try block, so callers of
        /// this overload receive exceptions rather than null.
        /// </summary>
        public IList<TGoodsOptionCategory> selectGoodsOptionCategory(Hashtable hashtable)
        {
            return select<TGoodsOptionCategory>("TGoods.SelectGoodsOptionCategory", hashtable);
        }

        /// <summary>
        /// Builds an optional filter map; with no arguments the map is empty and no filters are
        /// sent. Sort keys go in only as a pair: ORDERCOLUMN without SORTMETHOD, or the reverse,
        /// adds neither. Paging likewise needs both values, so CURPAGE 2 with PERPAGE null sends no
        /// paging. Returns null when the query throws, which callers must tell apart from an empty
        /// list.
        /// </summary>
        public IList<TGoodsOptionCategory> selectGoodsOptionCategory(string goods_set_id = null, string goods_option_category_id = null, string use_flag = null, string ORDERCOLUMN = null, string SORTMETHOD = null, int? CURPAGE = null, int? PERPAGE = null)
        {
            try
            {
                Hashtable map = new Hashtable();

                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    map.Add("goods_set_id", goods_set_id);
                }

                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    map.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                if (!string.IsNullOrEmpty(ORDERCOLUMN) && !string.IsNullOrEmpty(SORTMETHOD))
                {
                    map.Add("ORDERCOLUMN", ORDERCOLUMN);
                    map.Add("SORTMETHOD", SORTMETHOD);
                }

                if (CURPAGE != null && PERPAGE != null)
                {
                    map.Add("CURPAGE", CURPAGE.Value);
                    map.Add("PERPAGE", PERPAGE.Value);
                }

                return selectGoodsOptionCategory(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// Passes the id list itself as one map value under goods_option_category_id_list, leaving
        /// its expansion to the mapped statement. use_flag defaults to "Y"; passing null or ""
        /// drops that filter and returns rows with any use_flag.
        /// </summary>
        public IList<TGoodsOptionCategory> selectGoodsOptionCategoryByIdList(List<string> goods_option_category_id_list, string use_flag = "Y")
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_option_category_id_list", goods_option_category_id_list }
                };

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                return selectGoodsOptionCategory(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// Returns the first row matching both ids, or null. Null comes back both when nothing
        /// matches and when the lookup failed, and the two cases cannot be told apart here. An
        /// empty goods_set_id drops the set filter.
        /// </summary>
        public TGoodsOptionCategory getGoodsOptionCategory(string goods_set_id, string goods_option_category_id)
        {
            var lst = selectGoodsOptionCategory(goods_set_id, goods_option_category_id);

            if (null == lst)
            {
                return null;
            }

            return lst.FirstOrDefault();
        }
        /// <summary>
        /// Same lookup without the set id, so the first category with this id in any set is
        /// returned.
        /// </summary>
        public TGoodsOptionCategory getGoodsOptionCategory(string goods_option_category_id)
        {
            var lst = selectGoodsOptionCategory(null, goods_option_category_id);

            if (null == lst)
            {
                return null;
            }

            return lst.FirstOrDefault();
        }
        #endregion SelectGoodsOptionCategory

        #region SelectGoodsOptionCategoryExtend
        /// <summary>
        /// Loads the categories first and, only if at least one came back, fetches options in one
        /// selectGoodsOptionExtend call with five null arguments, then "Y", "display_order" and
        /// "ASC". Options are not queried once per category. Each category then gets a new list of
        /// the options whose goods_option_category_id compares equal, and every option in it gets a
        /// back-reference to that category. For example, categories A and B with options a1, a2 and
        /// b1 give A [a1, a2] and B [b1]; a category with no match gets an empty list. If the
        /// option query returns null or nothing, GoodsOptions stays as the category select left it.
        /// </summary>
        public IList<TGoodsOptionCategoryExtend> selectGoodsOptionCategoryExtend(Hashtable hashtable)
        {
            try
            {
                var categories = select<TGoodsOptionCategoryExtend>("TGoods.SelectGoodsOptionCategoryExtend", hashtable);
                if (categories?.Count > 0)
                {
                    var options = selectGoodsOptionExtend(null, null, null, null, null, "Y", "display_order", "ASC");
                    if (options?.Count > 0)
                    {
                        foreach (var category in categories)
                        {
                            // string.Compare without a comparison option compares by the current
                            // culture, and a result of zero counts as a match. ToList gives each
                            // category its own list, separate from the shared options result.
                            category.GoodsOptions = options.Where(o => string.Compare(o.goods_option_category_id, category.goods_option_category_id) == 0).ToList();
                            category.GoodsOptions.ForEach(o => o.GoodsOptionCategory = category);
                        }
                    }
                }
                return categories;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionCategoryExtend" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// Same optional filter, paired sort and paging rules as the plain
        /// selectGoodsOptionCategory overload, but routed to the Extend select so each category
        /// comes back with its option list attached.
        /// </summary>
        public IList<TGoodsOptionCategoryExtend> selectGoodsOptionCategoryExtend(string goods_set_id = null, string goods_option_category_id = null, string use_flag = null, string ORDERCOLUMN = null, string SORTMETHOD = null, int? CURPAGE = null, int? PERPAGE = null)
        {
            try
            {
                Hashtable map = new Hashtable();
                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    map.Add("goods_set_id", goods_set_id);
                }

                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    map.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                if (!string.IsNullOrEmpty(ORDERCOLUMN) && !string.IsNullOrEmpty(SORTMETHOD))
                {
                    map.Add("ORDERCOLUMN", ORDERCOLUMN);
                    map.Add("SORTMETHOD", SORTMETHOD);
                }

                if (CURPAGE != null && PERPAGE != null)
                {
                    map.Add("CURPAGE", CURPAGE.Value);
                    map.Add("PERPAGE", PERPAGE.Value);
                }

                return selectGoodsOptionCategoryExtend(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }
        #endregion SelectGoodsOptionCategoryExtend

        #region GetGoodsOptionCategoryCount
        /// <summary>
        /// Adds a filter only for each non-empty argument, as the select overloads do. The
        /// statement is read as a list of Hashtable rows, and only a result of exactly one row is
        /// used. Its CNT value is turned into text and parsed, so a row {CNT: 7} yields 7. No row,
        /// several rows, a missing CNT or unparsable text all give 0, while -99 means the query
        /// threw.
        /// </summary>
        public int getGoodsOptionCategoryCount(string goods_set_id = null, string goods_option_category_id = null, string use_flag = null)
        {
            try
            {
                Hashtable map = new Hashtable();
                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    map.Add("goods_set_id", goods_set_id);
                }

                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    map.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                var list = mSqlMapper.QueryForList<Hashtable>("TGoods.GetGoodsOptionCategoryCount", map);
                if (list?.Count == 1)
                {
                    int result = 0;
                    // For a missing or null CNT, ?.ToString() yields null and TryParse returns
                    // false, so the method falls through to 0.
                    if (int.TryParse(list[0]["CNT"]?.ToString(), out result))
                    {
                        return result;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsOptionCategoryCount" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }
        #endregion GetGoodsOptionCategoryCount

        #region DeleteGoodsOptionCategory
        /// <summary>
        /// Adds each filter only when non-empty; with no arguments the map passed to delete is
        /// empty. There is no exception handling here, so callers such as the reset methods catch
        /// errors themselves.
        /// </summary>
        public bool deleteGoodsOptionCategory(string goods_set_id = null, string goods_option_category_id = null, string use_flag = null)
        {
            Hashtable map = new Hashtable();
            if (!string.IsNullOrEmpty(goods_set_id))
            {
                map.Add("goods_set_id", goods_set_id);
            }

            if (!string.IsNullOrEmpty(goods_option_category_id))
            {
                map.Add("goods_option_category_id", goods_option_category_id);
            }

            if (!string.IsNullOrEmpty(use_flag))
            {
                map.Add("use_flag", use_flag);
            }

            return delete("TGoods.DeleteGoodsOptionCategory", map);
        }
        #endregion DeleteGoodsOptionCategory

        /// <summary>
        /// Deletes the category's options first and its category row second. If the option step
        /// reports a negative result, the method stops with -1 before the category is touched. -2
        /// means the option step passed but the category delete returned false, 0 means both
        /// succeeded, and -99 means something threw. The null set id means category rows with this
        /// id are deleted in any set.
        /// </summary>
        public int resetGoodsOptionCategoryByGoodsOptionCategoryId(string goods_option_category_id)
        {
            try
            {
                if (resetGoodsOptionByGoodsOptionCategoryId(goods_option_category_id) < 0)
                {
                    return -1;
                }

                if (!deleteGoodsOptionCategory(null, goods_option_category_id))
                {
                    return -2;
                }
                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("resetGoodsOptionCategoryByGoodsOptionCategoryId" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Clears a whole set: reads its categories, deletes the options of each one, then deletes
        /// the set's category rows. The loop keeps going after a failed option delete and only
        /// records -1, so every category is attempted. Any failure then returns -1 and leaves all
        /// category rows in place. If the category select returns null, the option loop is skipped
        /// and the category delete still runs. An empty _goods_set_id removes the set filter from
        /// both the select and the delete.
        /// </summary>
        public int resetGoodsOptionCategory(string _goods_set_id)
        {
            try
            {
                // Captured by the ForEach lambda, so a failure in any iteration is still visible
                // after the loop.
                int error = 0;
                var optionCategorys = selectGoodsOptionCategory(_goods_set_id)?.ToList();
                optionCategorys?.ForEach(o =>
                {
                    if (!deleteGoodsOption(o.goods_option_category_id))
                    {
                        error = -1;
                    }
                });

                if (error < 0)
                {
                    return error;
                }

                if (!deleteGoodsOptionCategory(_goods_set_id))
                {
                    return -2;
                }
                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("resetGoodsOptionCategory" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }

        #region InsertGoodsOption
        /// <summary>
        /// Guarded pass-through to the InsertGoodsOption statement; returns the insert helper's
        /// result, or -99 when it throws. The two overloads below both end here, so their own catch
        /// blocks only see exceptions raised while building the map.
        /// </summary>
        public int insertGoodsOption(Hashtable hashtable)
        {
            try
            {
                return insert("TGoods.InsertGoodsOption", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOption" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Copies every column of the model into the insert map without defaults. Unlike the
        /// category insert, create_date gets no fallback to update_date.
        /// </summary>
        public int insertGoodsOption(TGoodsOption goodsOption)
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_option_category_id", goodsOption.goods_option_category_id },
                    { "goods_option_id", goodsOption.goods_option_id },
                    { "goods_option_name", goodsOption.goods_option_name },
                    { "goods_option_description", goodsOption.goods_option_description },
                    { "goods_option_image", goodsOption.goods_option_image },
                    { "goods_option_image_thumbnail", goodsOption.goods_option_image_thumbnail },
                    { "goods_option_price", goodsOption.goods_option_price },
                    { "goods_option_market_price_flag", goodsOption.goods_option_market_price_flag },
                    { "goods_option_taxation_flag", goodsOption.goods_option_taxation_flag },
                    { "goods_option_status", goodsOption.goods_option_status },
                    { "goods_option_out_of_stock", goodsOption.goods_option_out_of_stock },
                    { "goods_option_pids", goodsOption.goods_option_pids },
                    { "display_order", goodsOption.display_order },
                    { "goods_option_recommend_flag", goodsOption.goods_option_recommend_flag },
                    { "goods_option_new_flag", goodsOption.goods_option_new_flag },
                    { "goods_option_best_flag", goodsOption.goods_option_best_flag },
                    { "goods_option_star_rating", goodsOption.goods_option_star_rating },
                    { "goods_option_goods_link_flag", goodsOption.goods_option_goods_link_flag },
                    { "goods_option_goods_link_id", goodsOption.goods_option_goods_link_id },
                    { "goods_option_count_flag", goodsOption.goods_option_count_flag },
                    { "goods_option_count_max", goodsOption.goods_option_count_max },
                    { "use_flag", goodsOption.use_flag },
                    { "create_date", goodsOption.create_date },
                    { "update_date", goodsOption.update_date }
                };
                return insertGoodsOption(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOption" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }

        /// <summary>
        /// Inserts an option from scalar arguments, filling the columns not passed with fixed
        /// defaults. Thumbnail and pids are empty, the market price flag is "N", the taxation flag
        /// "Y", the out-of-stock, recommend, new and best flags "N", and the star rating 0.0. Both
        /// date columns are stamped from the local clock; goods_option_status defaults to "OnSale"
        /// and use_flag to "Y".
        /// </summary>
        public int insertGoodsOption(string goods_option_category_id, string goods_option_id, string goods_option_name, string goods_option_description, string goods_option_image, int goods_option_price, int display_order, string goods_option_goods_link_flag, string goods_option_goods_link_id, string goods_option_count_flag, int goods_option_count_max, string goods_option_status = "OnSale", string use_flag = "Y")
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_option_category_id", goods_option_category_id },
                    { "goods_option_id", goods_option_id },
                    { "goods_option_name", goods_option_name },
                    { "goods_option_description", goods_option_description },
                    { "goods_option_image", goods_option_image },
                    { "goods_option_image_thumbnail", string.Empty },
                    { "goods_option_price", goods_option_price },
                    { "goods_option_market_price_flag", "N" },
                    { "goods_option_taxation_flag", "Y" },
                    { "goods_option_status", goods_option_status },
                    { "goods_option_out_of_stock", "N" },
                    { "goods_option_pids", string.Empty },
                    { "display_order", display_order },
                    { "goods_option_recommend_flag", "N" },
                    { "goods_option_new_flag", "N" },
                    { "goods_option_best_flag", "N" },
                    { "goods_option_star_rating", 0.0 },
                    { "goods_option_goods_link_flag", goods_option_goods_link_flag },
                    { "goods_option_goods_link_id", goods_option_goods_link_id },
                    { "goods_option_count_flag", goods_option_count_flag },
                    { "goods_option_count_max", goods_option_count_max },
                    { "use_flag", use_flag },
                    { "create_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "update_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                };
                return insertGoodsOption(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOption" + Environment.NewLine + ex.Message, 10000);
            }
            
            return -99;
        }

        /// <summary>
        /// Same bulk path as insertGoodsOptionCategoryBulk, using the InsertGoodsOptionBulk
        /// statement and 50 as insertBulk's third argument.
        /// </summary>
        public int insertGoodsOptionBulk(List<TGoodsOption> goodsOption)
        {
            try
            {
                return insertBulk<TGoodsOption>("TGoods.InsertGoodsOptionBulk", goodsOption, 50);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsOptionBulk" + Environment.NewLine + ex.Message, 10000);
            }

            return -99;
        }
        #endregion InsertGoodsOption

        #region UpdateGoodsOption
        /// <summary>
        /// Pass-through to the UpdateGoodsOption statement with no try block. Every option update
        /// in this file ends here except setGoodsOptionOutOfStock and UpdateAllGoodsOptionForSale.
        /// </summary>
        public bool updateGoodsOption(Hashtable hashtable)
        {
            return update("TGoods.UpdateGoodsOption", hashtable);
        }

        /// <summary>
        /// Partial update keyed by goods_option_id, with the same rule as the category version:
        /// null and "" leave a string column out. Numeric arguments are sent whenever they have a
        /// value, including 0, so a price can be set to 0 but a name or image cannot be cleared.
        /// </summary>
        public bool updateGoodsOption(string goods_option_id, string goods_option_name = null, string goods_option_description = null, string goods_option_image = null, int? goods_option_price = null, int? display_order = null, string goods_option_status = null, string use_flag = null)
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_option_id", goods_option_id }
                };

                if (!string.IsNullOrEmpty(goods_option_name))
                {
                    map.Add("goods_option_name", goods_option_name);
                }

                if (!string.IsNullOrEmpty(goods_option_description))
                {
                    map.Add("goods_option_description", goods_option_description);
                }

                if (!string.IsNullOrEmpty(goods_option_image))
                {
                    map.Add("goods_option_image", goods_option_image);
                }

                if (goods_option_price.HasValue)
                {
                    map.Add("goods_option_price", goods_option_price.Value);
                }

                if (display_order.HasValue)
                {
                    map.Add("display_order", display_order.Value);
                }

                if (!string.IsNullOrEmpty(goods_option_status))
                {
                    map.Add("goods_option_status", goods_option_status);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                return updateGoodsOption(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateGoodsOption" + Environment.NewLine + ex.Message, 10000);
            }

            return false;
        }

        /// <summary>
        /// Sends only the id and the new status. Unlike updateGoodsOption, the status is passed
        /// even when it is null or empty.
        /// </summary>
        public bool updateGoodsOptionStatus(string goods_option_id, string goods_status)
        {
            try
            {
                return updateGoodsOption(new Hashtable()
                    {
                        { "goods_option_id", goods_option_id },
                        { "goods_option_status", goods_status }
                    });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateGoodsOptionStatus" + Environment.NewLine + ex.Message, 10000);
            }

            return false;
        }

        /// <summary>
        /// Always sets goods_option_out_of_stock, while each identifier narrows the rows only when
        /// non-empty. Supplying just a link id therefore flags every option linked to that id,
        /// whatever its category. Passing all three identifiers empty leaves only the flag in the
        /// map.
        /// </summary>
        public bool setGoodsOptionOutOfStock(string goods_option_category_id, string goods_option_id, string goods_option_goods_link_id, string goods_option_out_of_stock)
        {
            try
            {
                Hashtable htbl = new Hashtable()
                {
                    { "goods_option_out_of_stock", goods_option_out_of_stock }
                };

                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    htbl.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(goods_option_id))
                {
                    htbl.Add("goods_option_id", goods_option_id);
                }

                if (!string.IsNullOrEmpty(goods_option_goods_link_id))
                {
                    htbl.Add("goods_option_goods_link_id", goods_option_goods_link_id);
                }

                return update("TGoods.UpdateGoodsOptionOutOfStock", htbl);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("setGoodsOptionOutOfStock" + Environment.NewLine + ex.Message, 10000);
            }

            return false;
        }

        /// <summary>
        /// Passes null as the parameter object, so the statement runs with no filters from this
        /// side.
        /// </summary>
        public bool UpdateAllGoodsOptionForSale()
        {
            try
            {
                return update("TGoods.UpdateAllGoodsOptionForSale", null);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("UpdateAllGoodsOptionForSale" + Environment.NewLine + ex.Message, 10000);
            }

            return false;
        }
        #endregion UpdateGoodsOption

        #region SelectGoodsOption
        /// <summary>
        /// Pass-through with no try block to the SelectGoodsOption statement, which every option
        /// read in this file uses.
        /// </summary>
        public IList<TGoodsOption> selectGoodsOption(Hashtable hashtable)
        {
            return select<TGoodsOption>("TGoods.SelectGoodsOption", hashtable);
        }

        /// <summary>
        /// Builds an optional filter map with the same rules as the category selects. Only
        /// non-empty values become filters, sort keys go in only as a pair, and paging only when
        /// both CURPAGE and PERPAGE are given. Returns null when the query throws.
        /// </summary>
        public IList<TGoodsOption> selectGoodsOption(string goods_option_category_id = null, string goods_option_id = null, string goods_option_market_price_flag = null, string goods_option_taxation_flag = null, string goods_option_status = null, string use_flag = null, string ORDERCOLUMN = null, string SORTMETHOD = null, int? CURPAGE = null, int? PERPAGE = null)
        {
            try
            {
                Hashtable map = new Hashtable();

                if (!string.IsNullOrEmpty(goods_option_category_id))
                {
                    map.Add("goods_option_category_id", goods_option_category_id);
                }

                if (!string.IsNullOrEmpty(goods_option_id))
                {
                    map.Add("goods_option_id", goods_option_id);
                }

                if (!string.IsNullOrEmpty(goods_option_market_price_flag))
                {
                    map.Add("goods_option_market_price_flag", goods_option_market_price_flag);
                }

                if (!string.IsNullOrEmpty(goods_option_taxation_flag))
                {
                    map.Add("goods_option_taxation_flag", goods_option_taxation_flag);
                }

                if (!string.IsNullOrEmpty(goods_option_status))
                {
                    map.Add("goods_option_status", goods_option_status);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                if (!string.IsNullOrEmpty(ORDERCOLUMN) && !string.IsNullOrEmpty(SORTMETHOD))
                {
                    map.Add("ORDERCOLUMN", ORDERCOLUMN);
                    map.Add("SORTMETHOD", SORTMETHOD);
                }

                if (CURPAGE != null && PERPAGE != null)
                {
                    map.Add("CURPAGE", CURPAGE.Value);
                    map.Add("PERPAGE", PERPAGE.Value);
                }

                return selectGoodsOption(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOption" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// Sends the whole category id list as one value under goods_option_category_id_list.
        /// use_flag defaults to "Y"; null or "" returns options with any use_flag.
        /// </summary>
        public IList<TGoodsOption> selectGoodsOptionByCategoryIdList(List<string> goods_option_category_id_list, string use_flag = "Y")
        {
            try
            {
                Hashtable map = new Hashtable()
                {
                    { "goods_option_category_id_list", goods_option_category_id_list }
                };

                if (!string.IsNullOrEmpty(use_flag))
                {
                    map.Add("use_flag", use_flag);
                }

                return selectGoodsOption(map);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsOptionByCategoryIdList" + Environment.NewLine + ex.Message, 10000);
            }

            return null;
        }
        
        /// <summary>
        /// Always filters on goods_option_out_of_stock "Y" and narrows further by status and
        /// use_flag when they are given. There is no try block, so query errors reach the caller.
        /// </summary>
        public IList<TGoodsOption> selectGoodsOptionOutOfStock(string goods_option_status = null, string use_flag = null)
        {
            Hashtable map = new Hashtable()
            {
                { "goods_option_out_of_stock", "Y" }
            };

            if (!string.IsNullOrEmpty(goods_option_status))
            {
                map.Add("goods_option_status", goods_option_status);
            }

            if (!string.IsNullOrEmpty(use_flag))
            {
                map.Add("use_flag", use_flag);
            }

            return selectGoodsOption(map);
        }

        /// <summary>
        /// Looks up an option by category, exact name and price, and returns the first match or
        /// null. All three keys go into the map even when null or empty. There is no try block, so
        /// exceptions from the select reach the caller.
        /// </summary>
        public TGoodsOption getGoodsOption(string goods_option_category_id, string goods_option_name, int goods_option_price)
        {
            var map = new Hashtable()
            {
                { "goods_option_category_id", goods_option_category_id },
                { "goods_option_name", goods_option_name },
                { "goods_option_price", goods_option_price }
            };

            var list = selectGoodsOption(map);
            if (list == null)
            {
                return null;
            }

            return list.FirstOrDefault();
        }
        #endregion SelectGoodsOption

        #endregion TGoods
    }
}
