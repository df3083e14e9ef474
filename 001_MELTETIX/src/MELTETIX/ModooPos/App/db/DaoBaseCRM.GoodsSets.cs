/*
 * Counts a day's dashboard orders by status and channel, deletes or counts data older than a
 * retention date, and reads and writes goods sets through the shared mapper mSqlMapper. The
 * private helpers insert, insertBulk, update, select, get and delete catch mapper exceptions, show
 * a toast, and return a failure value: -99 for counts, false for flags, null for lists and
 * default(T) for single values. Public goods-set methods put their arguments into a Hashtable
 * whose keys the mapped statements read. Optional keys are added only when non-empty. The map then
 * goes to the Hashtable overload, which calls one of those helpers with a "TGoods.*" query id.
 */
namespace MELTETIX.ModooPos.App.db
{
    using MELTETIX.ModooPos.App.common;
    using MELTETIX.ModooPos.App.model.db;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using QUADARIO.CydeNia.App.Model;

    public partial class DaoBaseCRM : DaoBase
    {
        #region DashboardOrderCount

        /// <summary>
        /// Fetches the date's order items once, then counts them by status and by channel.
        /// ORDER_STATUS "C" is dropped from the overall list, "S" or "D" counts as in process, and
        /// "F" counts as completed. Items whose ORDER_TYPE_SUB is "T" are counted only under Togo,
        /// whatever their ORDER_TYPE. All other items are split by ORDER_TYPE into Delivery ("D"),
        /// Table ("S") and Kiosk ("K"). For example, items {status S, type D, sub null} and {status
        /// F, type S, sub T} give All 2/1/1, Delivery 1/1/0, Togo 1/0/1 and Table 0/0/0 (all/in
        /// process/completed).
        /// </summary>
        public DashboardOrderCount getDashboardOrderCount(string SALES_DATE)
        {
            try
            {
                IList<DashboardOrderItemData> Items = selectDashboardOrderItem(SALES_DATE);
                // Each derived list is null only when Items is null. The block below dereferences
                // them only after Items is checked, so none of the Count calls can hit a null
                // list.
                IList<DashboardOrderItemData> ItemsAll = Items != null ? Items.Where(o => string.Compare(o.ORDER_STATUS, "C") != 0).ToList() : null;
                // In-process and completed items are filtered from Items rather than ItemsAll.
                // Their status codes already exclude "C", so both views give the same result.
                IList<DashboardOrderItemData> ItemsInProcess = Items != null ? Items.Where(o => string.Compare(o.ORDER_STATUS, "S") == 0 || string.Compare(o.ORDER_STATUS, "D") == 0).ToList() : null;
                IList<DashboardOrderItemData> ItemsCompleted = Items != null ? Items.Where(o => string.Compare(o.ORDER_STATUS, "F") == 0).ToList() : null;

                // string.Compare treats a null ORDER_TYPE_SUB as different from "T", so an item
                // with no sub type lands in the non-togo lists.
                IList<DashboardOrderItemData> ItemsAllDelivery = ItemsAll != null ? ItemsAll.Where(o => string.Compare(o.ORDER_TYPE_SUB, "T") != 0).ToList() : null;
                IList<DashboardOrderItemData> ItemsInProcessDelivery = ItemsInProcess != null ? ItemsInProcess.Where(o => string.Compare(o.ORDER_TYPE_SUB, "T") != 0).ToList() : null;
                IList<DashboardOrderItemData> ItemsCompletedDelivery = ItemsCompleted != null ? ItemsCompleted.Where(o => string.Compare(o.ORDER_TYPE_SUB, "T") != 0).ToList() : null;

                IList<DashboardOrderItemData> ItemsAllTogo = ItemsAll != null ? ItemsAll.Where(o => string.Compare(o.ORDER_TYPE_SUB, "T") == 0).ToList() : null;
                IList<DashboardOrderItemData> ItemsInProcessTogo = ItemsInProcess != null ? ItemsInProcess.Where(o => string.Compare(o.ORDER_TYPE_SUB, "T") == 0).ToList() : null;
                IList<DashboardOrderItemData> ItemsCompletedTogo = ItemsCompleted != null ? ItemsCompleted.Where(o => string.Compare(o.ORDER_TYPE_SUB, "T") == 0).ToList() : null;

                // When the select returns null, or any step throws, the method falls through to
                // return a freshly constructed DashboardOrderCount instead of null.
                if (Items != null)
                {
                    return new DashboardOrderCount()
                    {
                        All = new DashboardOrderCountData()
                        {
                            All = ItemsAll.Count(),
                            InProcess = ItemsInProcess.Count(),
                            Completed = ItemsCompleted.Count()
                        },
                        Delivery = new DashboardOrderCountData()
                        {
                            All = ItemsAllDelivery.Where(o => string.Compare(o.ORDER_TYPE, "D") == 0).Count(),
                            InProcess = ItemsInProcessDelivery.Where(o => string.Compare(o.ORDER_TYPE, "D") == 0).Count(),
                            Completed = ItemsCompletedDelivery.Where(o => string.Compare(o.ORDER_TYPE, "D") == 0).Count()
                        },
                        Table = new DashboardOrderCountData()
                        {
                            All = ItemsAllDelivery.Where(o => string.Compare(o.ORDER_TYPE, "S") == 0).Count(),
                            InProcess = ItemsInProcessDelivery.Where(o => string.Compare(o.ORDER_TYPE, "S") == 0).Count(),
                            Completed = ItemsCompletedDelivery.Where(o => string.Compare(o.ORDER_TYPE, "S") == 0).Count()
                        },
                        Togo = new DashboardOrderCountData()
                        {
                            All = ItemsAllTogo.Count(),
                            InProcess = ItemsInProcessTogo.Count(),
                            Completed = ItemsCompletedTogo.Count()
                        },
                        Kiosk = new DashboardOrderCountData()
                        {
                            All = ItemsAllDelivery.Where(o => string.Compare(o.ORDER_TYPE, "K") == 0).Count(),
                            InProcess = ItemsInProcessDelivery.Where(o => string.Compare(o.ORDER_TYPE, "K") == 0).Count(),
                            Completed = ItemsCompletedDelivery.Where(o => string.Compare(o.ORDER_TYPE, "K") == 0).Count()
                        },
                    };
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getDashboardOrderCount" + Environment.NewLine + ex.Message);
            }

            return new DashboardOrderCount();
        }

        #endregion DashboardOrderCount

        /// <summary>
        /// Passes the retention date to Manager.DeleteDataCleaning. It has no try/catch of its own,
        /// so an exception from DeleteData reaches the caller instead of being turned into a toast.
        /// </summary>
        public bool DeleteDataCleaning(DateTime retentionDate)
        {
            Hashtable hashtable = new Hashtable()
            {
                { "RETENTION_DATE", retentionDate }
            };

            return DeleteData("Manager.DeleteDataCleaning", hashtable);
        }

        /// <summary>
        /// Returns the number of orders the cleaning query matches for the retention date. On an
        /// exception it writes to the log instead of showing a toast and returns -99, which a
        /// caller can tell apart from a real count of zero.
        /// </summary>
        public int GetOrderCleaningCount(DateTime retentionDate)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
            {
                { "RETENTION_DATE", retentionDate }
            };

                return mSqlMapper.QueryForObject<int>("Manager.GetOrderCleaningCount", hashtable);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return -99;
        }

        /// <summary>
        /// Returns 0 after any Insert that does not throw, whatever the mapper returns. It returns
        /// -99 after a toast naming the query id.
        /// </summary>
        private int insert(string queryId, Hashtable hashtable)
        {
            try
            {
                mSqlMapper.Insert(queryId, hashtable);

                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(queryId + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Sends each list produced by split(list, split) as a separate Insert call and adds its
        /// Count to r. If the lists hold 50, 50 and 20 items, r ends at 120.
        /// </summary>
        private int insertBulk<T>(string queryId, List<T> list, int split)
        {
            try
            {
                int r = 0;
                List<List<T>> ss = this.split(list, split);

                foreach (List<T> s in ss)
                {
                    // When one chunk throws, chunks already sent are not undone here, and the
                    // method returns -99 instead of the partial total.
                    mSqlMapper.Insert(queryId, s);
                    r += s.Count;
                }

                return r;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(queryId + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        private bool update(string queryId, Hashtable hashtable)
        {
            try
            {
                // UpdateData's result is passed straight through; false is also returned when it
                // throws.
                return UpdateData(queryId, hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(queryId + Environment.NewLine + ex.Message);
            }

            return false;
        }

        private IList<T> select<T>(string queryId, Hashtable hashtable)
        {
            try
            {
                // A null mapper yields null through the null-conditional call, the same value the
                // caller sees after a query exception.
                return mSqlMapper?.QueryForList<T>(queryId, hashtable);
            }
            catch (Exception ex)
            {
                string message = queryId + Environment.NewLine + ex.Message;
                ToastsManager.toastsError(message);
                // Unlike the other helpers, this one also logs the full exception text, including
                // the stack trace, next to the toast.
                Log.Error(message + Environment.NewLine + ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// The parameter map is optional, so a statement that needs no parameters gets null. A
        /// missing mapper or an exception both yield default(T), for example 0 or
        /// DateTime.MinValue.
        /// </summary>
        private T get<T>(string queryId, Hashtable hashtable = null)
        {
            try
            {
                if (mSqlMapper != null)
                {
                    return mSqlMapper.QueryForObject<T>(queryId, hashtable);
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(queryId + Environment.NewLine + ex.Message);
            }

            return default(T);
        }

        private bool delete(string queryId, Hashtable hashtable)
        {
            try
            {
                return DeleteData(queryId, hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError(queryId + Environment.NewLine + ex.Message);
            }

            return false;
        }

        #region TGoodsSet

        /// <summary>
        /// Returns 0 on success and -99 when the underlying insert fails.
        /// </summary>
        public int insertGoodsSet(Hashtable hashtable)
        {
            try
            {
                return insert("TGoods.InsertGoodsSet", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsSet" + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Copies every TGoodsSet field into the map, including create_date and update_date exactly
        /// as the object holds them. A null goodsSet throws while the map is built, which is caught
        /// here and gives -99.
        /// </summary>
        public int insertGoodsSet(TGoodsSet goodsSet)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                {
                    { "goods_set_id", goodsSet.goods_set_id },
                    { "goods_set_name", goodsSet.goods_set_name },
                    { "goods_set_type", goodsSet.goods_set_type },
                    { "goods_set_struct", goodsSet.goods_set_struct },
                    { "goods_set_description", goodsSet.goods_set_description },
                    { "default_goods_image", goodsSet.default_goods_image },
                    { "default_option_image", goodsSet.default_option_image },
                    { "use_flag", goodsSet.use_flag },
                    { "create_date", goodsSet.create_date },
                    { "update_date", goodsSet.update_date }
                };

                return insertGoodsSet(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsSet" + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// Image paths default to empty strings and use_flag to "Y". Both dates are stamped from
        /// local time as "yyyy-MM-dd HH:mm:ss" strings.
        /// </summary>
        public int insertGoodsSet(string goods_set_id, string goods_set_name, string goods_set_type, string goods_set_struct, string goods_set_description, string default_goods_image = "", string default_option_image = "", string use_flag = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                {
                    { "goods_set_id", goods_set_id },
                    { "goods_set_name", goods_set_name },
                    { "goods_set_type", goods_set_type },
                    { "goods_set_struct", goods_set_struct },
                    { "goods_set_description", goods_set_description },
                    { "default_goods_image", default_goods_image },
                    { "default_option_image", default_option_image },
                    { "use_flag", use_flag },
                    { "create_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    { "update_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                };

                return insertGoodsSet(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsSet" + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        public int insertGoodsSetBulk(List<TGoodsSet> goodsSets)
        {
            try
            {
                // Goods sets are sent 50 per Insert call. A list of 120 goes out as three batches
                // and returns 120 when all succeed.
                return insertBulk("TGoods.InsertGoodsSetBulk", goodsSets, 50);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("insertGoodsSetBulk" + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        public bool updateGoodsSet(Hashtable hashtable)
        {
            return update("TGoods.UpdateGoodsSet", hashtable);
        }

        /// <summary>
        /// goods_set_id is always put in the map, even when null. Every other column is added only
        /// when non-empty, so passing null or "" leaves that column out of the map; this overload
        /// cannot set a column to an empty value.
        /// </summary>
        public bool updateGoodsSet(string goods_set_id, string goods_set_name = null, string goods_set_type = null, string goods_set_struct = null, string goods_set_description = null, string default_goods_image = null, string default_option_image = null, string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable()
                {
                    { "goods_set_id", goods_set_id }
                };

                if (!string.IsNullOrEmpty(goods_set_name))
                {
                    hashtable.Add("goods_set_name", goods_set_name);
                }
                if (!string.IsNullOrEmpty(goods_set_type))
                {
                    hashtable.Add("goods_set_type", goods_set_type);
                }
                if (!string.IsNullOrEmpty(goods_set_struct))
                {
                    hashtable.Add("goods_set_struct", goods_set_struct);
                }
                if (!string.IsNullOrEmpty(goods_set_description))
                {
                    hashtable.Add("goods_set_description", goods_set_description);
                }

                if (!string.IsNullOrEmpty(default_goods_image))
                {
                    hashtable.Add("default_goods_image", default_goods_image);
                }

                if (!string.IsNullOrEmpty(default_option_image))
                {
                    hashtable.Add("default_option_image", default_option_image);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }

                return updateGoodsSet(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateGoodsSet" + Environment.NewLine + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 세트 수정일시 업데이트
        /// </summary>
        /// <param name="goods_set_id"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public bool updateGoodsSetUpdateDate(string goods_set_id, DateTime dateTime)
        {
            try
            {
                // update_date goes to the statement as a DateTime value, whereas the
                // string-argument insert formats its dates as text.
                Hashtable hashtable = new Hashtable
                {
                    { "goods_set_id", goods_set_id },
                    { "update_date", dateTime }
                };

                return update("TGoods.UpdateGoodsSetUpdateDate", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("updateGoodsSetUpdateDate" + Environment.NewLine + ex.Message);
            }

            return false;
        }

        public IList<TGoodsSet> selectGoodsSet(Hashtable hashtable)
        {
            return select<TGoodsSet>("TGoods.SelectGoodsSet", hashtable);
        }

        /// <summary>
        /// All filters are optional, and an empty map is passed when none are given. Sorting keys
        /// are added only when both ORDERCOLUMN and SORTMETHOD are non-empty, and paging keys only
        /// when both CURPAGE and PERPAGE are set. For example, CURPAGE 2 with PERPAGE null adds no
        /// paging at all.
        /// </summary>
        public IList<TGoodsSet> selectGoodsSet(string goods_set_id = null, string goods_set_type = null, string goods_set_struct = null, string use_flag = null, string ORDERCOLUMN = null, string SORTMETHOD = null, int? CURPAGE = null, int? PERPAGE = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();

                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    hashtable.Add("goods_set_id", goods_set_id);
                }

                if (!string.IsNullOrEmpty(goods_set_type))
                {
                    hashtable.Add("goods_set_type", goods_set_type);
                }

                if (!string.IsNullOrEmpty(goods_set_struct))
                {
                    hashtable.Add("goods_set_struct", goods_set_struct);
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

                return selectGoodsSet(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsSet" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public List<TGoodsSet> selectGoodsSetOrderApp(string goods_set_type = null, string goods_set_struct = null, string use_flag = null, string ORDERCOLUMN = null, string SORTMETHOD = null, int? CURPAGE = null, int? PERPAGE = null)
        {
            try
            {
                // Each of these two strings is passed as the first argument of selectGoodsSet,
                // which is goods_set_id, and the results are concatenated in this order. Paging
                // and sorting therefore apply to each query separately, not to the combined list.
                List<String> goodsSetTypeList = new List<String> { "order_app", "mate_connect" };
                List<TGoodsSet> goodsSets = new List<TGoodsSet>();
                goodsSetTypeList.ForEach(o =>
                {
                    List<TGoodsSet> tempGoodsSets = selectGoodsSet(o, goods_set_type, goods_set_struct, use_flag, ORDERCOLUMN, SORTMETHOD, CURPAGE, PERPAGE)?.ToList();
                    if (tempGoodsSets?.Count > 0)
                    {
                        goodsSets.AddRange(tempGoodsSets);
                    }

                });
                // An empty result becomes null, so callers see null both when nothing matched and
                // when an exception occurred.
                return goodsSets?.Count > 0 ? goodsSets : null;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsSetOrderApp" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public TGoodsSet getGoodsSet(string goods_set_id = null)
        {
            try
            {
                // With a null or empty id, no filter is added, and the first row of an unfiltered
                // select is returned.
                return selectGoodsSet(goods_set_id)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsSet" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public IList<TGoodsSet> selectGoodsSetUser()
        {
            try
            {
                // Filters on goods_set_type "U"; a failed select gives null.
                return selectGoodsSet(new Hashtable() { { "goods_set_type", "U" } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsSetUser" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public TGoodsSet getGoodsSetUser()
        {
            try
            {
                return selectGoodsSetUser()?.Where(o => !GoodsUtils.isAutoGenerateGoodsSet(o))?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsSetUser" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public IList<TGoodsSet> selectGoodsSetGroup()
        {
            try
            {
                // Filters on goods_set_type "G".
                return selectGoodsSet(new Hashtable() { { "goods_set_type", "G" } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsSetGroup" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public TGoodsSet getGoodsSetGroup()
        {
            try
            {
                // Takes the first "G" row in whatever order the statement returns.
                return selectGoodsSetGroup()?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsSetGroup" + Environment.NewLine + ex.Message);
            }

            return null;
        }

        public DateTime getGoodsSetLastUpdateDateTime(string goods_set_id)
        {
            try
            {
                // get returns default(DateTime) when the mapper is missing or the query fails.
                // That equals DateTime.MinValue, the same value returned by the catch below.
                return get<DateTime>("TGoods.GetGoodsSetLastUpdateDateTime", new Hashtable() { { "goods_set_id", goods_set_id } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getGoodsSetLastUpdateDateTime" + Environment.NewLine + ex.Message);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Takes the same optional filters as selectGoodsSet, without sorting or paging.
        /// </summary>
        public int getGoodsSetCount(string goods_set_id = null, string goods_set_type = null, string goods_set_struct = null, string use_flag = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();

                if (!string.IsNullOrEmpty(goods_set_id))
                {
                    hashtable.Add("goods_set_id", goods_set_id);
                }

                if (!string.IsNullOrEmpty(goods_set_type))
                {
                    hashtable.Add("goods_set_type", goods_set_type);
                }

                if (!string.IsNullOrEmpty(goods_set_struct))
                {
                    hashtable.Add("goods_set_struct", goods_set_struct);
                }

                if (!string.IsNullOrEmpty(use_flag))
                {
                    hashtable.Add("use_flag", use_flag);
                }

                var list = mSqlMapper.QueryForList<Hashtable>("TGoods.GetGoodsSetCount", hashtable);
                // The count is read from the CNT column of the only row. Any other row count, or a
                // CNT that does not parse as an Int32, returns 0. A mapper exception returns -99
                // instead.
                if (list?.Count == 1)
                {
                    int cnt = 0;
                    if (Int32.TryParse(list[0]["CNT"]?.ToString(), out cnt))
                    {
                        return cnt;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectGoodsSet" + Environment.NewLine + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// The id is always sent. A non-empty use_flag adds a second condition key, so with "N" the
        /// statement receives both the id and the flag. Failures come back as false from the delete
        /// helper.
        /// </summary>
        public bool deleteGoodsSet(string goods_set_id, string use_flag = null)
        {
            Hashtable hashtable = new Hashtable
            {
                { "goods_set_id", goods_set_id }
            };

            if (!string.IsNullOrEmpty(use_flag))
            {
                hashtable.Add("use_flag", use_flag);
            }

            return delete("TGoods.DeleteGoodsSet", hashtable);
        }

        #endregion TGoodsSet
    }
}
