/*
 * Wraps the goods-category and goods statements of the TGoods SQL map in typed methods on the
 * partial DaoBaseCRM class. Callers pass a prepared Hashtable, a model object or loose arguments.
 * The object and argument overloads build a column-keyed Hashtable and funnel into the Hashtable
 * overload, which hands it to the inherited insert, update, delete, select or insertBulk helpers
 * or to mSqlMapper. Most methods catch exceptions, show an error toast with the method name and
 * message, and return -99, false or null. The bare update and select overloads, the delete
 * methods, the getters and selectGoodsOutOfStock have no try block, so their exceptions reach the
 * caller. The reset methods delete goods rows before the category rows they belong to.
 */
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static MELTETIX.ModooPos.App.common.ToastsManager;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        #region 상품카테고리
        /// <summary>
        /// 상품카테고리INSERT
        /// </summary>
        public int insertGoodsCategory(Hashtable hashtable)
        {
            try
            {
                // Passes the caller's map unchanged to the TGoods.InsertGoodsCategory statement
                // and returns whatever insert reports. The object and argument overloads below
                // both end here, so a -99 seen by their callers can come from this catch.
                int iResult = insert("TGoods.InsertGoodsCategory", hashtable);
                return iResult;
            }
            catch (Exception ex)
            {
                // The toast text is the method name, a line break and the exception message. -99
                // is the error sentinel that every int-returning method here returns on a caught
                // exception.
                toastsError("insertGoodsCategory" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Copies every TGoodsCategory property into a Hashtable keyed by column name, keeping both
        /// timestamps exactly as the object holds them, and delegates to the Hashtable overload.
        /// That overload catches its own exceptions, so this catch only sees failures while the map
        /// is being built. For example, a null goodsCategory throws NullReferenceException here and
        /// becomes -99.
        /// </summary>
        public int insertGoodsCategory(TGoodsCategory goodsCategory)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_set_id",goodsCategory.goods_set_id},
                        {"goods_category_id",goodsCategory.goods_category_id},
                        {"goods_category_name",goodsCategory.goods_category_name},
                        {"goods_category_description",goodsCategory.goods_category_description},
                        {"goods_category_image",goodsCategory.goods_category_image},
                        {"goods_category_image_thumbnail",goodsCategory.goods_category_image_thumbnail},
                        {"goods_group_status",goodsCategory.goods_group_status},
                        {"display_order",goodsCategory.display_order},
                        {"goods_category_time_limit_flag",goodsCategory.goods_category_time_limit_flag},
                        {"goods_category_time_limit_begin",goodsCategory.goods_category_time_limit_begin},
                        {"goods_category_time_limit_end",goodsCategory.goods_category_time_limit_end},
                        {"goods_category_day_limit_flag",goodsCategory.goods_category_day_limit_flag},
                        {"goods_category_day_limit" ,goodsCategory.goods_category_day_limit},
                        {"use_flag" ,goodsCategory.use_flag},
                        {"create_date" ,goodsCategory.create_date},
                        {"update_date" ,goodsCategory.update_date}
                    };
                // The insert itself runs in the Hashtable overload, so its exceptions are toasted
                // there under the same label, not here.
                return insertGoodsCategory(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("insertGoodsCategory" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Argument overload for creating a category. Fields not taken as arguments get fixed
        /// defaults: the thumbnail and limit values are empty, the status is OnSale and both limit
        /// flags are N. create_date and update_date are stamped with the local time as yyyy-MM-dd
        /// HH:mm:ss, a zero-padded 24-hour form whose text sorts in time order.
        /// </summary>
        public int insertGoodsCategory(string goods_set_id, string goods_category_id, string goods_category_name
                                         , string goods_category_description, string goods_category_image, int display_order, string use_flag)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_set_id",goods_set_id},
                        {"goods_category_id",goods_category_id},
                        {"goods_category_name",goods_category_name},
                        {"goods_category_description",goods_category_description},
                        {"goods_category_image",goods_category_image},
                        {"goods_category_image_thumbnail",string.Empty},
                        {"goods_group_status","OnSale"},
                        {"display_order",display_order},
                        {"goods_category_time_limit_flag","N"},
                        {"goods_category_time_limit_begin",string.Empty},
                        {"goods_category_time_limit_end",string.Empty},
                        {"goods_category_day_limit_flag","N"},
                        {"goods_category_day_limit" ,string.Empty},
                        {"use_flag" ,use_flag},
                        {"create_date" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                        {"update_date" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}
                    };
                return insertGoodsCategory(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("insertGoodsCategory" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Hands the whole list to insertBulk with the TGoods.InsertGoodsCategoryBulk statement and
        /// the constant 50 as third argument, and returns its int result. If an exception escapes,
        /// it shows a toast and returns -99.
        /// </summary>
        public int insertGoodsCategoryBulk(List<TGoodsCategory> goodsCategorys)
        {
            try
            {
                int iResult = insertBulk("TGoods.InsertGoodsCategoryBulk", goodsCategorys, 50);
                return iResult;
            }
            catch (Exception ex)
            {
                toastsError("insertGoodsCategoryBulk" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품카테고리UPDATE
        /// </summary>
        public bool updateGoodsCategory(Hashtable hashtable)
        {
            // No try block here, so an exception from update reaches the caller. The argument
            // overload below turns the same exception into false with a toast.
            return update("TGoods.UpdateGoodsCategory", hashtable);
        }
        /// <summary>
        /// Partial update keyed by goods_category_id, which always goes into the map, even when
        /// null or empty. Each optional string is added only when it is neither null nor empty, so
        /// this overload cannot set a column to an empty string. display_order is added whenever it
        /// has a value, including 0. Example: updateGoodsCategory("C1", use_flag: "N") sends only
        /// goods_category_id and use_flag.
        /// </summary>
        public bool updateGoodsCategory(string goods_category_id
                                          , string goods_category_name = null
                                          , string goods_category_description = null
                                          , string goods_category_image = null
                                          , int? display_order = null
                                          , string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_category_id",goods_category_id}
                    };
                if (!string.IsNullOrEmpty(goods_category_name))
                {
                    hashtable.Add("goods_category_name", goods_category_name);
                }
                if (!string.IsNullOrEmpty(goods_category_description))
                {
                    hashtable.Add("goods_category_description", goods_category_description);
                }
                if (!string.IsNullOrEmpty(goods_category_image))
                {
                    hashtable.Add("goods_category_image", goods_category_image);
                }
                if (display_order != null)
                {
                    hashtable.Add("display_order", (int)display_order);
                }
                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }
                return updateGoodsCategory(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("updateGoodsCategory" + System.Environment.NewLine + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 다음 카테고리 정렬순서 가져오기
        /// </summary>
        public int getGoodsCategoryNextDisplayOrder(string goods_set_id)
        {
            try
            {
                // Reads a single int from TGoods.GetNextGoodsCategoryDisplayOrder with
                // goods_set_id as the only parameter, sent even when null. A caught exception
                // yields -99, so a negative result means no order was read.
                int result = mSqlMapper.QueryForObject<int>("TGoods.GetNextGoodsCategoryDisplayOrder", new Hashtable() { { "goods_set_id", goods_set_id } });
                return result;
            }
            catch (Exception ex)
            {
                toastsError("getGoodsCategoryNextDisplayOrder" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품카테고리SELECT
        /// </summary>
        public IList<TGoodsCategory> selectGoodsCategory(Hashtable hashtable)
        {
            // No try block; exceptions from select propagate. Only the argument overload below
            // turns them into a null result.
            IList<TGoodsCategory> listBack = select<TGoodsCategory>("TGoods.SelectGoodsCategory", hashtable);
            return listBack;
        }
        /// <summary>
        /// Builds a filter map from the non-empty arguments, so a null or empty string means no
        /// filter on that column. The sort keys are added only as a pair, and so are the paging
        /// keys. ORDERCOLUMN without SORTMETHOD, or CURPAGE without PERPAGE, is dropped without
        /// notice. Example: selectGoodsCategory("S1", CURPAGE: 2) sends only goods_set_id, because
        /// PERPAGE is null.
        /// </summary>
        public IList<TGoodsCategory> selectGoodsCategory(string goods_set_id = null
                                           , string goods_category_id = null
                                           , string use_flag = null
                                           , string ORDERCOLUMN = null
                                           , string SORTMETHOD = null
                                           , int? CURPAGE = null
                                           , int? PERPAGE = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    hashtable.Add("goods_set_id", goods_set_id);
                }
                if (!string.IsNullOrEmpty(goods_category_id))
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }
                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }

                if (!string.IsNullOrEmpty(ORDERCOLUMN) && !string.IsNullOrEmpty(SORTMETHOD))
                {
                    hashtable.Add("ORDERCOLUMN", ORDERCOLUMN);
                    hashtable.Add("SORTMETHOD", SORTMETHOD);
                }
                if (CURPAGE != null && PERPAGE != null)
                {
                    // The nullable values are added as they are; once both are known to have
                    // values, each boxes to its underlying int.
                    hashtable.Add("CURPAGE", CURPAGE);
                    hashtable.Add("PERPAGE", PERPAGE);
                }

                return selectGoodsCategory(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("selectGoodsCategory" + System.Environment.NewLine + ex.Message);
            }
            // Reached only after a caught exception, so null from this overload means the error
            // was already toasted.
            return null;
        }

        public TGoodsCategory getGoodsCategory(string goods_set_id, string goods_category_id)
        {
            // The positional call fills goods_set_id and goods_category_id. An empty string adds
            // no filter, so an empty category id returns the first category of the set, or of all
            // sets when both ids are empty. Which row comes first is whatever order the statement
            // yields.
            IList<TGoodsCategory> listTGoodsCategory = selectGoodsCategory(goods_set_id, goods_category_id);
            // A null list, such as after a caught exception, and an empty list both end as a null
            // category. FirstOrDefault gives null when there are no rows.
            if (listTGoodsCategory == null)
            {
                return null;
            }
            return listTGoodsCategory.FirstOrDefault();
        }

        public TGoodsCategory getGoodsCategory(string goods_category_id)
        {
            // Looks the category up by id alone, across all goods sets. If the same id exists in
            // more than one set, only the first row returned is used.
            IList<TGoodsCategory> listTGoodsCategory = selectGoodsCategory(null, goods_category_id);
            if (listTGoodsCategory == null)
            {
                return null;
            }
            return listTGoodsCategory.FirstOrDefault();
        }

        /// <summary>
        /// 상품카테고리COUNT
        /// </summary>
        public int getGoodsCategoryCount(string goods_set_id = null, string goods_category_id = null, string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    hashtable.Add("goods_set_id", goods_set_id);
                }
                if (!string.IsNullOrEmpty(goods_category_id))
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }
                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }
                // The count statement is expected to return exactly one row whose CNT column holds
                // the number. Example: a row with CNT = 7 gives the text "7", which parses to 7.
                IList<Hashtable> listBack = mSqlMapper.QueryForList<Hashtable>("TGoods.GetGoodsCategoryCount", hashtable);
                // listBack?.Count is null for a null list, and null == 1 is false. A null list,
                // zero or several rows, a null CNT, or a value int.TryParse rejects therefore all
                // end at 0. So a 0 result does not by itself prove there is no match.
                if (listBack?.Count == 1)
                {
                    int count = 0;
                    if (int.TryParse(listBack[0]["CNT"]?.ToString(), out count))
                    {
                        return count;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                toastsError("getGoodsCategoryCount" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품카테고리DELETE
        /// </summary>
        public bool deleteGoodsCategory(string goods_set_id = null, string goods_category_id = null, string use_flag = null)
        {
            // No try block; exceptions from delete reach the caller, and the bool is whatever
            // delete reports. With all three arguments null or empty, the map is empty and the
            // statement receives no filter keys.
            Hashtable hashtable = new Hashtable();
            if (!string.IsNullOrEmpty(goods_set_id))
            {
                hashtable.Add("goods_set_id", goods_set_id);
            }
            if (!string.IsNullOrEmpty(goods_category_id))
            {
                hashtable.Add("goods_category_id", goods_category_id);
            }
            if (!string.IsNullOrEmpty(use_flag))
            {
                hashtable.Add("use_flag", use_flag);
            }
            return delete("TGoods.DeleteGoodsCategory", hashtable);
        }

        /// <summary>
        /// 카테고리에 해당되는 상품정보 리셋하기
        /// 리셋은  자식FK전체 삭제 후 본인정보 삭제
        /// </summary>
        public int resetGoodsCategoryByCategoryId(string goods_category_id)
        {
            try
            {
                // Goods are deleted first, then the category, in the child-first order the summary
                // describes. The category delete is not attempted unless the goods step returned
                // 0.
                int iResult = resetGoodsByGoodsCategoryId(goods_category_id);
                // resetGoodsByGoodsCategoryId returns 1 for a null or empty id; that value is
                // passed back as it is, and no category is deleted.
                if (iResult > 0)
                {
                    return iResult; //파라미터가 필요합니다.
                }
                // Every negative result from the goods step is reported here as -1. That covers
                // both its own -1 and its -99 after a caught exception.
                if (iResult < 0)
                {
                    return -1; //상품 삭제에 실패했습니다.
                }

                // A false from the category delete is reported as -2, so callers can tell a failed
                // category delete from a failed goods delete.
                if (!deleteGoodsCategory(null, goods_category_id))
                {
                    return -2; //해당상품카테고리가 없습니다.
                }

                // Return codes are 0 when both deletes succeed, 1 for a missing id, -1 when the
                // goods delete fails, -2 when the category delete fails and -99 for an exception
                // caught here.
                return 0;
            }
            catch (Exception ex)
            {
                // The toast here is labelled resetGoodsByCategoryId, which is the text to search
                // for when tracing this error.
                toastsError("resetGoodsByCategoryId" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품정보 리셋하기
        /// 리셋은  자식FK전체 삭제 후 본인정보 삭제
        /// </summary>
        public int resetGoodsCategory(string _goods_set_id)
        {
            try
            {
                int error = 0;
                // Lists the set's categories through the argument overload. A null or empty set id
                // adds no filter, so every category is listed. A null list after a caught
                // exception skips the loop and goes straight to the category delete.
                var list = selectGoodsCategory(_goods_set_id)?.ToList();
                list?.ForEach
                    (
                        o =>
                        {
                            // Deletes goods one category at a time by category id. The return
                            // inside the lambda leaves only the current iteration, so ForEach goes
                            // on to the remaining categories after a failure, and error stays -1
                            // once set.
                            if (!deleteGoods(o.goods_category_id))
                            {
                                error = -1;  //상품 삭제에 실패했습니다.
                                return;
                            }
                        }
                    );

                // Any goods failure stops the method here, before any category is deleted, so the
                // set keeps all of its category rows.
                if (error < 0)
                {
                    return error;
                }

                // Deletes the set's categories in one call. A null or empty set id passes no
                // goods_set_id filter to this delete either.
                if (!deleteGoodsCategory(_goods_set_id))
                {
                    return -2; //해당상품카테고리가 없습니다.
                }

                // The return codes match resetGoodsCategoryByCategoryId, except that this method
                // never returns 1.
                return 0;
            }
            catch (Exception ex)
            {
                toastsError("resetGoodsCategory" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        #endregion

        #region 상품
        /// <summary>
        /// 상품INSERT
        /// </summary>
        public int insertGoods(Hashtable hashtable)
        {
            try
            {
                // Passes the map unchanged to TGoods.InsertGoods. The TGoods and argument
                // overloads both funnel here, and -99 signals an exception caught in this method.
                int iResult = insert("TGoods.InsertGoods", hashtable);
                return iResult;
            }
            catch (Exception ex)
            {
                toastsError("insertGoods" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Copies the TGoods properties into a column-keyed map and delegates. goods_out_of_stock
        /// is always written as N and is not read from the object, so every goods inserted this way
        /// starts as not out of stock. A null goods throws while the map is being built and is
        /// caught as -99.
        /// </summary>
        public int insertGoods(TGoods goods)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_category_id",goods.goods_category_id},
                        {"goods_id",goods.goods_id},
                        {"goods_name",goods.goods_name},
                        {"goods_description",goods.goods_description},
                        {"goods_image",goods.goods_image},
                        {"goods_image_thumbnail",goods.goods_image_thumbnail},
                        {"goods_price",goods.goods_price},
                        {"goods_market_price_flag",goods.goods_market_price_flag},
                        {"goods_taxation_flag",goods.goods_taxation_flag},
                        {"goods_status",goods.goods_status},
                        {"goods_out_of_stock","N"},
                        {"goods_pids",goods.goods_pids},
                        {"goods_option_categories",goods.goods_option_categories},
                        {"display_order",goods.display_order},
                        {"goods_time_limit_flag",goods.goods_time_limit_flag},
                        {"goods_time_limit_begin",goods.goods_time_limit_begin},
                        {"goods_time_limit_end",goods.goods_time_limit_end},
                        {"goods_day_limit_flag",goods.goods_day_limit_flag},
                        {"goods_day_limit" ,goods.goods_day_limit},
                        {"goods_recommend_flag" ,goods.goods_recommend_flag},
                        {"goods_new_flag" ,goods.goods_new_flag},
                        {"goods_best_flag" ,goods.goods_best_flag},
                        {"goods_star_rating" ,goods.goods_star_rating},
                        {"goods_first_class_code" ,goods.goods_first_class_code},
                        {"goods_second_class_code" ,goods.goods_second_class_code},
                        {"goods_third_class_code" ,goods.goods_third_class_code},
                        {"goods_check_adult_flag" ,goods.goods_check_adult_flag},
                        {"goods_alcohol_flag" ,goods.goods_alcohol_flag},
                        {"goods_barcode" ,goods.goods_barcode},
                        {"use_flag" ,goods.use_flag},
                        {"create_date" ,goods.create_date},
                        {"update_date" ,goods.update_date}
                    };
                return insertGoods(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("insertGoods" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Argument overload for a new goods row. The thumbnail and the time and day limits are
        /// empty. The limit, recommend, new, best and out-of-stock flags are N, and the star rating
        /// is the double 0. Both timestamps are the local time as yyyy-MM-dd HH:mm:ss. When
        /// omitted, goods_pids defaults to an empty string and use_flag to Y.
        /// </summary>
        public int insertGoods(string goods_category_id
                               , string goods_id
                               , string goods_name
                               , string goods_description
                               , string goods_image
                               , int goods_price
                               , string goods_option_categories
                               , int display_order
                               , string goods_market_price_flag
                               , string goods_taxation_flag
                               , string goods_status
                               , string goods_first_class_code
                               , string goods_second_class_code
                               , string goods_third_class_code
                               , string goods_check_adult_flag
                               , string goods_alcohol_flag
                               , string goods_barcode
                               , string goods_pids = ""
                               , string use_flag = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_category_id",goods_category_id},
                        {"goods_id",goods_id},
                        {"goods_name",goods_name},
                        {"goods_description",goods_description},
                        {"goods_image",goods_image},
                        {"goods_image_thumbnail",string.Empty},
                        {"goods_price",goods_price},
                        {"goods_market_price_flag",goods_market_price_flag},
                        {"goods_taxation_flag",goods_taxation_flag},
                        {"goods_status",goods_status},
                        {"goods_out_of_stock","N"},
                        {"goods_pids",goods_pids},
                        {"goods_option_categories",goods_option_categories},
                        {"display_order",display_order},
                        {"goods_time_limit_flag","N"},
                        {"goods_time_limit_begin",string.Empty},
                        {"goods_time_limit_end",string.Empty},
                        {"goods_day_limit_flag","N"},
                        {"goods_day_limit" ,string.Empty},
                        {"goods_recommend_flag" ,"N"},
                        {"goods_new_flag" ,"N"},
                        {"goods_best_flag" ,"N"},
                        {"goods_star_rating" ,0d},
                        {"goods_first_class_code" ,goods_first_class_code},
                        {"goods_second_class_code" ,goods_second_class_code},
                        {"goods_third_class_code" ,goods_third_class_code},
                        {"goods_check_adult_flag" ,goods_check_adult_flag},
                        {"goods_alcohol_flag" ,goods_alcohol_flag},
                        {"goods_barcode" ,goods_barcode},
                        {"use_flag" ,use_flag},
                        {"create_date" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                        {"update_date" ,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}
                    };
                return insertGoods(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("insertGoods" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Same bulk path as for categories: the list goes to insertBulk with
        /// TGoods.InsertGoodsBulk and 50, and -99 signals a caught exception.
        /// </summary>
        public int insertGoodsBulk(List<TGoods> goods)
        {
            try
            {
                int iResult = insertBulk("TGoods.InsertGoodsBulk", goods, 50);
                return iResult;
            }
            catch (Exception ex)
            {
                toastsError("insertGoodsBulk" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품UPDATE
        /// </summary>
        public bool updateGoods(Hashtable hashtable)
        {
            // No try block; exceptions from update propagate. updateGoodsStatus and
            // setGoodsOutOfStock also call this with two-key maps.
            return update("TGoods.UpdateGoods", hashtable);
        }
        /// <summary>
        /// Partial update keyed by goods_id, which is always added. Two null rules are mixed here.
        /// Name, market price flag, taxation flag, status and use_flag are skipped when null or
        /// empty. Description, image, pids, option categories, adult flag, alcohol flag and barcode
        /// are skipped only when null, so an empty string writes an empty value. Example:
        /// updateGoods("G1", goods_name: "", goods_description: "") sends goods_id and
        /// goods_description = "" but no goods_name.
        /// </summary>
        public bool updateGoods(string goods_id
                                              , string goods_name = null
                                              , string goods_description = null
                                              , string goods_image = null
                                              , int? goods_price = null
                                              , string goods_option_categories = null
                                              , string goods_check_adult_flag = null
                                              , string goods_alcohol_flag = null
                                              , string goods_barcode = null
                                              , int? display_order = null
                                              , string goods_market_price_flag = null
                                              , string goods_taxation_flag = null
                                              , string goods_status = null
                                              , string goods_pids = null
                                              , string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_id",goods_id}
                    };
                if (!string.IsNullOrEmpty(goods_name))
                {
                    hashtable.Add("goods_name", goods_name);
                }
                if (goods_description != null)
                {
                    hashtable.Add("goods_description", goods_description);
                }
                if (goods_image != null)
                {
                    hashtable.Add("goods_image", goods_image);
                }
                // A goods_price of 0 is sent, because only null is skipped; the cast unwraps the
                // nullable to a plain int.
                if (goods_price != null)
                {
                    hashtable.Add("goods_price", (int)goods_price);
                }
                if (!string.IsNullOrEmpty(goods_market_price_flag))
                {
                    hashtable.Add("goods_market_price_flag", goods_market_price_flag);
                }
                if (!string.IsNullOrEmpty(goods_taxation_flag))
                {
                    hashtable.Add("goods_taxation_flag", goods_taxation_flag);
                }
                if (!string.IsNullOrEmpty(goods_status))
                {
                    hashtable.Add("goods_status", goods_status);
                }
                if (goods_pids != null)
                {
                    hashtable.Add("goods_pids", goods_pids);
                }
                if (goods_option_categories != null)
                {
                    hashtable.Add("goods_option_categories", goods_option_categories);
                }
                if (goods_check_adult_flag != null)
                {
                    hashtable.Add("goods_check_adult_flag", goods_check_adult_flag);
                }
                if (goods_alcohol_flag != null)
                {
                    hashtable.Add("goods_alcohol_flag", goods_alcohol_flag);
                }
                if (goods_barcode != null)
                {
                    hashtable.Add("goods_barcode", goods_barcode);
                }
                if (display_order != null)
                {
                    hashtable.Add("display_order", (int)display_order);
                }
                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }
                return updateGoods(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("updateGoods" + System.Environment.NewLine + ex.Message);
                return false;
            }
        }
        public bool updateGoodsStatus(string goods_id
                                          , string goods_status)
        {
            try
            {
                // goods_id is the key and goods_status is the only other value sent. The status
                // goes in even when null or empty, unlike in the argument overload of updateGoods.
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_id",goods_id},//필수입력값
                        {"goods_status",goods_status}
                    };
                return updateGoods(hashtable);
            }
            catch (Exception ex)
            {
                // This toast is labelled updateGoods, the same text as the general update. The
                // method then falls through to return false.
                toastsError("updateGoods" + System.Environment.NewLine + ex.Message);
            }
            return false;
        }
        public bool setGoodsOutOfStock(string goods_id
                                          , string goods_out_of_stock)
        {
            try
            {
                // goods_out_of_stock is sent as given and is not limited to Y or N here. Insert
                // always writes N, and selectGoodsOutOfStock filters on Y.
                Hashtable hashtable = new Hashtable()
                    {
                        {"goods_id",goods_id},//필수입력값
                        {"goods_out_of_stock",goods_out_of_stock}
                    };
                return updateGoods(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("setGoodsOutOfStock" + System.Environment.NewLine + ex.Message);
            }
            return false;
        }
        public bool UpdateAllGoodsForSale()
        {
            try
            {
                // Runs TGoods.UpdateAllGoodsForSale with a null parameter object, so this method
                // supplies no inputs to the statement. It returns false after a toast if an
                // exception is caught.
                return update("TGoods.UpdateAllGoodsForSale", null);
            }
            catch (Exception ex)
            {
                toastsError("UpdateAllGoodsForSale" + System.Environment.NewLine + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// 상품SELECT
        /// </summary>
        public IList<TGoods> selectGoods(Hashtable hashtable)
        {
            // No try block; exceptions from select propagate to the caller.
            return select<TGoods>("TGoods.SelectGoods", hashtable);
        }
        /// <summary>
        /// Builds filters the same way as selectGoodsCategory. Non-empty strings become filters,
        /// the sort keys are added only as a pair and the paging keys only as a pair. It returns
        /// null after a caught exception.
        /// </summary>
        public IList<TGoods> selectGoods(
                        string goods_category_id = null
                        , string goods_id = null
                        , string goods_market_price_flag = null
                        , string goods_taxation_flag = null
                        , string goods_status = null
                        , string use_flag = null
                        , string ORDERCOLUMN = null
                        , string SORTMETHOD = null
                        , int? CURPAGE = null
                        , int? PERPAGE = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (!string.IsNullOrEmpty(goods_category_id))
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }
                if (!string.IsNullOrEmpty(goods_id))
                {
                    hashtable.Add("goods_id", goods_id);
                }
                if (!string.IsNullOrEmpty(goods_market_price_flag))
                {
                    hashtable.Add("goods_market_price_flag", goods_market_price_flag);
                }
                if (!string.IsNullOrEmpty(goods_taxation_flag))
                {
                    hashtable.Add("goods_taxation_flag", goods_taxation_flag);
                }
                if (!string.IsNullOrEmpty(goods_status))
                {
                    hashtable.Add("goods_status", goods_status);
                }
                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }

                if (!string.IsNullOrEmpty(ORDERCOLUMN) && !string.IsNullOrEmpty(SORTMETHOD))
                {
                    hashtable.Add("ORDERCOLUMN", ORDERCOLUMN);
                    hashtable.Add("SORTMETHOD", SORTMETHOD);
                }
                if (CURPAGE != null && PERPAGE != null)
                {
                    hashtable.Add("CURPAGE", CURPAGE);
                    hashtable.Add("PERPAGE", PERPAGE);
                }

                return selectGoods(hashtable);
            }
            catch (Exception ex)
            {
                toastsError("selectGoods" + System.Environment.NewLine + ex.Message);
            }
            return null;
        }
        public IList<TGoods> selectGoodsOutOfStock(
                                        string goods_status = null
                                        , string use_flag = null)
        {
            // goods_out_of_stock = Y is always in the map, so only goods marked out of stock are
            // listed, optionally narrowed by status and use flag. There is no try block, so
            // exceptions from select propagate.
            Hashtable hashtable = new Hashtable()
                {
                    {"goods_out_of_stock","Y"}
                };
            if (!string.IsNullOrEmpty(goods_status))
            {
                hashtable.Add("goods_status", goods_status);
            }
            if (!string.IsNullOrEmpty(use_flag))
            {
                hashtable.Add("use_flag", use_flag);
            }

            return selectGoods(hashtable);
        }
        public TGoods getGoods(string goods_id, string goods_category_id = null)
        {
            Hashtable hashtable = new Hashtable()
                    {
                        {"goods_id", goods_id },
                    };
            // goods_id is added even when null. goods_category_id is added whenever it is not
            // null, so an empty string is sent as a filter here. The argument overload of
            // selectGoods drops empty strings instead.
            if (goods_category_id != null)
            {
                hashtable.Add("goods_category_id", goods_category_id);
            }
            // Calls the Hashtable overload directly, so an exception from select is not caught
            // here. FirstOrDefault gives null when nothing matches.
            IList<TGoods> listTGoods = selectGoods(hashtable);
            if (listTGoods == null)
            {
                return null;
            }
            return listTGoods.FirstOrDefault();
        }

        public TGoods getGoods(string goods_category_id, string goods_name, int goods_price)
        {
            // Category, name and price are always sent together, even when null, and only the
            // first match is returned when several rows share all three.
            Hashtable hashtable = new Hashtable()
                    {
                        {"goods_category_id", goods_category_id },
                        {"goods_name", goods_name },
                        {"goods_price", goods_price }
                    };
            IList<TGoods> listTGoods = selectGoods(hashtable);
            if (listTGoods == null)
            {
                return null;
            }
            return listTGoods.FirstOrDefault();
        }

        /// <summary>
        /// 상품COUNT
        /// </summary>
        public int getGoodsCount(
                        string goods_category_id = null
                        , string goods_id = null
                        , string goods_market_price_flag = null
                        , string goods_taxation_flag = null
                        , string goods_status = null
                        , string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                if (!string.IsNullOrEmpty(goods_category_id))
                {
                    hashtable.Add("goods_category_id", goods_category_id);
                }
                if (!string.IsNullOrEmpty(goods_id))
                {
                    hashtable.Add("goods_id", goods_id);
                }
                if (!string.IsNullOrEmpty(goods_market_price_flag))
                {
                    hashtable.Add("goods_market_price_flag", goods_market_price_flag);
                }
                if (!string.IsNullOrEmpty(goods_taxation_flag))
                {
                    hashtable.Add("goods_taxation_flag", goods_taxation_flag);
                }
                if (!string.IsNullOrEmpty(goods_status))
                {
                    hashtable.Add("goods_status", goods_status);
                }
                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }
                // Same single-row CNT rule as getGoodsCategoryCount: anything other than one
                // parseable row gives 0, and an exception gives -99.
                IList<Hashtable> listBack = mSqlMapper.QueryForList<Hashtable>("TGoods.GetGoodsCount", hashtable);
                if (listBack?.Count == 1)
                {
                    int count = 0;
                    if (int.TryParse(listBack[0]["CNT"]?.ToString(), out count))
                    {
                        return count;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                toastsError("getGoodsCount" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품DELETE
        /// </summary>
        public bool deleteGoods(string goods_category_id = null, string goods_id = null, string use_flag = null)
        {
            // No try block. With every argument null or empty, the map has no keys and the
            // statement receives no filter.
            Hashtable hashtable = new Hashtable();
            if (!string.IsNullOrEmpty(goods_category_id))
            {
                hashtable.Add("goods_category_id", goods_category_id);
            }
            if (!string.IsNullOrEmpty(goods_id))
            {
                hashtable.Add("goods_id", goods_id);
            }
            if (!string.IsNullOrEmpty(use_flag))
            {
                hashtable.Add("use_flag", use_flag);
            }
            return delete("TGoods.DeleteGoods", hashtable);
        }

        /// <summary>
        /// 상품정보 리셋하기
        /// 리셋은 자체삭제
        /// </summary>
        public int resetGoodsByGoodsId(string goods_id)
        {
            try
            {
                // Checked before any delete, so an empty id never reaches deleteGoods, where it
                // would add no goods_id key and leave the map empty.
                if (string.IsNullOrEmpty(goods_id))
                {
                    return 1; //파라미터가 필요합니다.
                }
                // The positional null skips the category filter, so only goods_id is sent. A false
                // result maps to -1, and 0 means deleteGoods reported success.
                if (!deleteGoods(null, goods_id))
                {
                    return -1; //삭제중 오류가 발생하였습니다.
                }

                return 0;
            }
            catch (Exception ex)
            {
                toastsError("resetGoodsByGoodsId" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 카테고리에 해당되는 상품정보 리셋하기
        /// 리셋은 자체삭제
        /// </summary>
        public int resetGoodsByGoodsCategoryId(string goods_category_id)
        {
            try
            {
                // The empty check keeps deleteGoods from receiving an empty map and returns 1
                // instead.
                if (string.IsNullOrEmpty(goods_category_id))
                {
                    return 1; //파라미터가 필요합니다.
                }
                // deleteGoods takes goods_category_id as its first parameter, so only the category
                // id is sent as a filter. A false result becomes -1, which
                // resetGoodsCategoryByCategoryId passes on as its own -1.
                if (!deleteGoods(goods_category_id))
                {
                    return -1; //삭제중 오류가 발생하였습니다.
                }

                return 0;
            }
            catch (Exception ex)
            {
                toastsError("resetGoodsByGoodsCategoryId" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// Inserts an option category through TGoods.InsertGoodsOptionCategory with the caller's
        /// map. There is no typed overload, so the keys must already match the statement's
        /// parameter names. -99 signals a caught exception.
        /// </summary>
        public int insertGoodsOptionCategory(Hashtable hashtable)
        {
            try
            {
                int iResult = insert("TGoods.InsertGoodsOptionCategory", hashtable);
                return iResult;
            }
            catch (Exception ex)
            {
                toastsError("insertGoodsOptionCategory" + System.Environment.NewLine + ex.Message);
                return -99;
            }
        }
        #endregion
    }
}
