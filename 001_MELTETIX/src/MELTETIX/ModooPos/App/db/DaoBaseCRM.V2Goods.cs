/*
 * Reads and writes the V2 goods catalogue (categories, goods and goods options) and runs one
 * sales-close order query. Each method builds a Hashtable of column keys and passes it to a mapped
 * statement, either through mSqlMapper or through the base InsertData, UpdateData and DeleteData
 * helpers. Single-row writes return 0 when the helper reports success, -1 when it reports failure
 * and -99 when an exception is caught, and most catch blocks first show the message through
 * MessageBox.Error. List and single-object queries add a filter key only for arguments that are
 * not null, and return null when the query throws. The three bulk inserts send lists in groups and
 * return the number of items sent. V2DeleteGoods is private, so outside callers reach goods
 * deletion only through methods that run an option delete first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using System.Linq;
using QUADARIO.CydeNia.App.V2.Model;
using System.Data.SQLite;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /// <summary>
        /// 주문서 데이터 전체 조회용 모델 읽기 (해당 매장, 해당 날짜)
        /// 취소시 두건씩 존재하기 때문에 결과가 원하는 주문과 다를수 있음.
        /// 영업일마감에 사용
        /// v0.&lt;헬퍼&gt;[2021-08-17] 영업일마감 > 조회기준 > 마감처리시간 에서 사용 됨
        /// </summary>
        internal IList<Order> SelectToFinishForShopOrder(DateTime startDT, DateTime endDT)
        {
            // Stays null if the query throws, so a null return means the lookup failed and has
            // already been reported through MessageBox.Error.
            IList<Order> result = null;
            try
            {
                Hashtable hashtable = new Hashtable();
                // Both bounds go into the map as DateTime values. Whether each end of the range is
                // inclusive is decided by the mapped SalesClose statement, not here.
                hashtable.Add("START_DATE", startDT);
                hashtable.Add("END_DATE", endDT);

                result = this.mSqlMapper.QueryForList<Order>("SalesClose.SelectToFinishForShopOrder", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] SalesClose.SelectToFinishForShopOrder / Exception " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// 카테고리 테이블 insert
        /// </summary>
        public int V2InsertGoodsCategory(
          string CATEGORY_ID,
          string SHOP_ID,
          string CATEGORY_NAME,
          string USE_YN = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // A null or empty CATEGORY_ID is replaced by a new ShortGuid value. The method
                // returns only a status code, so the generated id is not handed back to the
                // caller.
                hashtable.Add("CATEGORY_ID", string.IsNullOrEmpty(CATEGORY_ID) ? ShortGuid.NewGuid().Value : CATEGORY_ID);
                hashtable.Add("SHOP_ID", SHOP_ID);
                hashtable.Add("CATEGORY_NAME", CATEGORY_NAME);
                hashtable.Add("USE_YN", USE_YN);

                // InsertData's bool result becomes 0 on success or -1 on failure. A thrown
                // exception instead lands in the catch and yields -99.
                var ret = base.InsertData("V2Goods.InsertGoodsCategory", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] InsertGoodsCategory / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 카테고리 테이블 대량 insert
        /// </summary>
        public int V2InsertGoodsCategoryBulk(List<V2GoodsCategory> v2GoodsCategory)
        {
            try
            {
                // Sets the group size handed to split. For example, 150 categories returned as
                // groups of 70, 70 and 10 would mean three mapped inserts and a return value of
                // 150.
                int splitSize = 70;  //70 * 13 = 910

                var countInsert = v2GoodsCategory.Count;
                int insertedCount = 0;

                var splitList = this.split(v2GoodsCategory, splitSize);
                foreach (var v2GoodsCate in splitList)
                {
                    // The whole group, not each item, is the parameter object of
                    // V2Goods.AddGoodsCategoryItemBulk. The int that Insert returns is not read.
                    this.mSqlMapper.Insert("V2Goods.AddGoodsCategoryItemBulk", v2GoodsCate);
                    // The count grows by the group's size once its insert call returns. It
                    // therefore counts items sent, not rows the database reports as affected.
                    insertedCount += v2GoodsCate.Count;
                }

                return insertedCount;
            }
            catch (Exception e)
            {
                // Returns -99 without a MessageBox report. The result does not say how many items
                // from earlier groups had already been sent before the failure.
                return -99;
            }
        }

        /// <summary>
        /// 카테고리 테이블 update
        /// </summary>
        public int V2UpdateGoodsCategory(string CATEGORY_ID, string SHOP_ID="", string CATEGORY_NAME = null, string USE_YN = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);  //필수
                // SHOP_ID is skipped only when null. Its default is the empty string, so an empty
                // SHOP_ID key is sent unless the caller passes null explicitly.
                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                // CATEGORY_NAME and USE_YN are skipped when null or empty, so this method cannot
                // set either column to an empty string.
                if (!string.IsNullOrEmpty(CATEGORY_NAME)) hashtable.Add("CATEGORY_NAME", CATEGORY_NAME);
                if (!string.IsNullOrEmpty(USE_YN)) hashtable.Add("USE_YN", USE_YN);

                var ret = base.UpdateData("V2Goods.UpdateGoodsCategory", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateGoodsCategory / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 카테고리 테이블 모두 사용 유무 업데이트
        /// </summary>
        public int V2UpdateAllGoodsCategoryUse(bool use)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // The flag becomes "Y" or "N". No id or shop key is added, so USE_YN is the only
                // parameter the mapped statement receives.
                hashtable.Add("USE_YN", use ? "Y" : "N");

                var ret = base.UpdateData("V2Goods.UpdateAllGoodsCategoryUse", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateAllGoodsCategoryUse / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// - 0 : 성공 (중복이 없을때)
        /// - 양수 : 중복 갯수
        /// - -99 : 에러
        /// </summary>
        public int V2SelectGoodsCategoryCount(string SHOP_ID="", string USE_YN = "Y")
        {
            try
            {
                IList<Hashtable> ilist = null;

                var hashtable = new Hashtable();

                // Same SHOP_ID rule as the update: the empty-string default is sent as a key, and
                // only an explicit null leaves it out.
                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                //  기본값 "Y"
                if (!string.IsNullOrEmpty(USE_YN)) hashtable.Add("USE_YN", USE_YN);

                ilist = this.mSqlMapper.QueryForList<Hashtable>("V2Goods.SelectGoodsCategoryCount", hashtable);
                // The count comes from the CNT column of a single-row result. No row, more than
                // one row, or a value that does not parse as int all fall through to return 0,
                // which is the same value as a real count of zero.
                if (ilist != null && ilist.Count == 1)
                {
                    var count = 0;
                    var ht = ilist[0];
                    // A missing or null CNT entry makes ToString throw, and the catch turns that
                    // into -99.
                    var strCount = ht["CNT"].ToString();
                    if (int.TryParse(strCount, out count))
                    {
                        return count;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2SelectGoodsCategoryCount / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// Returns the categories matching the given filters, each added only when its argument is
        /// not null, with USE_YN also skipped when empty. With the defaults, SHOP_ID is sent as an
        /// empty string and USE_YN as "Y". Returns null after reporting an exception.
        /// </summary>
        public IList<V2GoodsCategory> V2SelectGoodsCategory(string SHOP_ID="", string CATEGORY_ID = null, string USE_YN = "Y")
        {
            try
            {
                var hashtable = new Hashtable();

                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                if (CATEGORY_ID != null) hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                if (!string.IsNullOrEmpty(USE_YN)) hashtable.Add("USE_YN", USE_YN);

                IList<V2GoodsCategory> result = this.mSqlMapper.QueryForList<V2GoodsCategory>("V2Goods.SelectGoodsCategory", hashtable);
                return result;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2SelectGoodsCategory / Exception " + e.Message);
            }
            return null;
        }
        public V2GoodsCategory V2GetGoodsCategory(string SHOP_ID, string CATEGORY_ID, string USE_YN = "Y")
        {
            try
            {
                var hashtable = new Hashtable();

                hashtable.Add("SHOP_ID", SHOP_ID);
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                if (!string.IsNullOrEmpty(USE_YN)) hashtable.Add("USE_YN", USE_YN);

                // Delegates to V2SelectGoodsCategory and keeps the first row. That select catches
                // its own exceptions and returns null, so "no match" and "query failed" both reach
                // the caller as null here.
                var catList = V2SelectGoodsCategory(SHOP_ID, CATEGORY_ID, USE_YN);
                return catList == null || catList.Count < 1 ? null : catList.First();
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2GetGoodsCategory / Exception " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// 카테고리 테이블 삭제
        /// </summary>
        public int V2DeleteGoodsCategory(Hashtable hashtable)
        {
            try
            {
                // The caller's map is passed through unchanged. V2ResetGoodsCategory passes null
                // here to run the delete with no filter.
                var ret = base.DeleteData("V2Goods.DeleteGoodsCategory", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] DeleteGoodsCategory / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 해당 카테고리에 들어있는 상품을 모두 제거한 후 카테고리를 삭제한다.
        /// </summary>
        public int V2ResetGoodsCategoryByCatgoryId(string CATEGORY_ID)
        {
            try
            {
                var hashtable = new Hashtable();
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);

                // Goods for the category, and their options, are cleared before the category row
                // is deleted. Any negative result from that step (-10, -1 or -99) is reported as
                // -1, and the category delete is then not attempted.
                if (V2RestGoodsByCategoryId(CATEGORY_ID) < 0)
                {
                    return -1;
                }
                else if (V2DeleteGoodsCategory(hashtable) < 0)
                {
                    // -2 means the goods step already succeeded but the category row itself was
                    // not deleted.
                    return -2;
                }
                return 0;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2ResetGoodsCategoryByCatgoryId / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품을 모두 제거한 후 카테고리를 모두 삭제한다.
        /// </summary>
        public int V2ResetGoodsCategory()
        {
            try
            {
            // A null parameter object is passed so each mapped delete runs with no filter: every
            // goods option, then every goods row, then every category.
            if (V2DeleteGoodsOption(null) < 0)
			{
				// -10: the option delete failed, and goods and categories are left untouched.
				return -10;
			}
			else if (V2DeleteGoods(null) < 0)
			{
				// -1: options are already gone but the goods delete failed, so categories remain.
				return -1;
			}
			else if (V2DeleteGoodsCategory(null) < 0)
			{
				// -2: options and goods are gone but the category delete failed.
				return -2;
			}
                return 0;
            }
            catch (Exception e)
            {
            MessageBox.Error("[DaoBaseCRM] V2ResetGoodsCategory / Exception " + e.Message);
            return -99;
            }
        }

        /// <summary>
        /// 상품 테이블 insert
        /// </summary>
        public int V2InsertGoods(
            string GOODS_ID,
            string CATEGORY_ID,
            string SHOP_ID,
            string GOODS_NAME,
            int GOODS_PRICE,
            bool GOODS_DISCOUNT = false,
            string GOODS_PIDS = "",
            string GOODS_ADD_TAXATION = "Y",
            string GOODS_MARKET_PRICE = "N",
            bool GOODS_TOGO_DELIVERY = true,
            int DISPLAY_ORDER = 0,
            string RELATION_CODE = null,
            string USE_YN = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // GOODS_ID is stored as given. No id is generated when it is empty, unlike
                // V2InsertGoodsCategory.
                hashtable.Add("GOODS_ID", GOODS_ID);
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                hashtable.Add("SHOP_ID", SHOP_ID);
                hashtable.Add("GOODS_NAME", GOODS_NAME);
                hashtable.Add("GOODS_PRICE", GOODS_PRICE);
                // Every key is added even when its value is null (RELATION_CODE defaults to null),
                // so the mapped insert always receives the full key set. The two flags go in as
                // bool, while GOODS_ADD_TAXATION and GOODS_MARKET_PRICE go in as "Y"/"N" strings.
                hashtable.Add("GOODS_DISCOUNT", GOODS_DISCOUNT);
                hashtable.Add("GOODS_PIDS", GOODS_PIDS);
                hashtable.Add("GOODS_ADD_TAXATION", GOODS_ADD_TAXATION);
                hashtable.Add("GOODS_MARKET_PRICE", GOODS_MARKET_PRICE);
                hashtable.Add("GOODS_TOGO_DELIVERY", GOODS_TOGO_DELIVERY);
                hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                hashtable.Add("RELATION_CODE", RELATION_CODE);
                hashtable.Add("USE_YN", USE_YN);

                var ret = base.InsertData("V2Goods.InsertGoods", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] InsertGoods / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품 테이블 대량 insert
        /// </summary>
        public int V2InsertGoodsBulk(List<V2Goods> v2GoodsList)
        {
            try
            {
                // Same grouping as the category bulk insert, with each group sent whole to
                // V2Goods.AddGoodsItemBulk.
                int splitSize = 70;  //70 * 13 = 910

                var countInsert = v2GoodsList.Count;
                int insertedCount = 0;

                var splitList = this.split(v2GoodsList, splitSize);

                foreach (var v2Goods in splitList)
                {
                    this.mSqlMapper.Insert("V2Goods.AddGoodsItemBulk", v2Goods);
                    // Counts items sent per group; the Insert return value is not read.
                    insertedCount += v2Goods.Count;
                }

                return insertedCount;
            }
            catch (Exception e)
            {
                // Returns -99 with no MessageBox report. Items from groups sent before the failure
                // are not reflected in the result.
                return -99;
            }
        }

        /// <summary>
        /// 상품 테이블 update
        /// </summary>
        public int V2UpdateGoods(Hashtable hashtable)
        {
            try
            {
                // The typed overload below builds its map and ends here. A caller can also pass a
                // map built elsewhere, and its keys go straight to V2Goods.UpdateGoods.
                var ret = base.UpdateData("V2Goods.UpdateGoods", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2Goods.UpdateGoods / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품 테이블 update
        /// </summary>
        public int V2UpdateGoods(
            string GOODS_ID,
            string CATEGORY_ID = null,
            string SHOP_ID = "",
            string GOODS_NAME = null,
            int? GOODS_PRICE = null,
            bool? GOODS_DISCOUNT = null,
            string GOODS_PIDS = null,
            string GOODS_ADD_TAXATION = null,
            string GOODS_MARKET_PRICE = null,
            bool? GOODS_TOGO_DELIVERY = null,
            int? DISPLAY_ORDER = null,
            string RELATION_CODE = null,
            string USE_YN = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // GOODS_ID is always added, even when null. Every other key is added only when its
                // argument is not null, so arguments that are left out also leave their keys out
                // of the map.
                hashtable.Add("GOODS_ID", GOODS_ID);
                if (CATEGORY_ID != null) hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                // SHOP_ID defaults to the empty string rather than null, so an empty SHOP_ID key
                // is sent unless the caller passes null.
                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                if (GOODS_NAME != null) hashtable.Add("GOODS_NAME", GOODS_NAME);
                if (GOODS_PRICE != null) hashtable.Add("GOODS_PRICE", GOODS_PRICE);
                if (GOODS_DISCOUNT != null) hashtable.Add("GOODS_DISCOUNT", GOODS_DISCOUNT);
                if (GOODS_PIDS != null) hashtable.Add("GOODS_PIDS", GOODS_PIDS);
                if (GOODS_ADD_TAXATION != null) hashtable.Add("GOODS_ADD_TAXATION", GOODS_ADD_TAXATION);
                if (GOODS_MARKET_PRICE != null) hashtable.Add("GOODS_MARKET_PRICE", GOODS_MARKET_PRICE);
                if (GOODS_TOGO_DELIVERY != null) hashtable.Add("GOODS_TOGO_DELIVERY", GOODS_TOGO_DELIVERY);
                if (DISPLAY_ORDER != null) hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                if (RELATION_CODE != null) hashtable.Add("RELATION_CODE", RELATION_CODE);
                if (USE_YN != null) hashtable.Add("USE_YN", USE_YN);

                // Delegates to the Hashtable overload, which reports its own exceptions and
                // returns 0, -1 or -99. The catch here covers only the building of the map.
                return V2UpdateGoods(hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateGoods / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품 테이블 모두 사용 유무 업데이트
        /// </summary>
        public int V2UpdateAllGoodsUse(bool use)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // Maps the flag to "Y" or "N" with no other key, the same pattern as the category
                // and option versions.
                hashtable.Add("USE_YN", use ? "Y" : "N");

                var ret = base.UpdateData("V2Goods.UpdateAllGoodsUse", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateAllGoodsUse / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품 테이블 COUNT
        /// </summary>
        public int V2SelectGoodsCount(
            string GOODS_ID = null,
            string CATEGORY_ID = null,
            string SHOP_ID="",
            string GOODS_NAME = null,
            int? GOODS_PRICE = null,
            bool? GOODS_DISCOUNT = null,
            string GOODS_PIDS = null,
            string GOODS_ADD_TAXATION = null,
            string GOODS_MARKET_PRICE = null,
            string GOODS_TOGO_DELIVERY = null,
            int? DISPLAY_ORDER = null,
            string RELATION_CODE = null,
            string USE_YN = null)
        {
            try
            {
                var hashtable = new Hashtable();

                // Unlike V2SelectGoods, this count accepts GOODS_ID as a filter.
                // GOODS_TOGO_DELIVERY is a string here, so its key holds text rather than the bool
                // used by the insert, update and select methods.
                if (GOODS_ID != null) hashtable.Add("GOODS_ID", GOODS_ID);
                if (CATEGORY_ID != null) hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                if (GOODS_NAME != null) hashtable.Add("GOODS_NAME", GOODS_NAME);
                if (GOODS_PRICE != null) hashtable.Add("GOODS_PRICE", GOODS_PRICE);
                if (GOODS_DISCOUNT != null) hashtable.Add("GOODS_DISCOUNT", GOODS_DISCOUNT);
                if (GOODS_PIDS != null) hashtable.Add("GOODS_PIDS", GOODS_PIDS);
                if (GOODS_ADD_TAXATION != null) hashtable.Add("GOODS_ADD_TAXATION", GOODS_ADD_TAXATION);
                if (GOODS_MARKET_PRICE != null) hashtable.Add("GOODS_MARKET_PRICE", GOODS_MARKET_PRICE);
                if (GOODS_TOGO_DELIVERY != null) hashtable.Add("GOODS_TOGO_DELIVERY", GOODS_TOGO_DELIVERY);
                if (DISPLAY_ORDER != null) hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                if (RELATION_CODE != null) hashtable.Add("RELATION_CODE", RELATION_CODE);
                if (USE_YN != null) hashtable.Add("USE_YN", USE_YN);

                IList<Hashtable> ilist = this.mSqlMapper.QueryForList<Hashtable>("V2Goods.SelectGoodsCount", hashtable);
                // Same single-row CNT parsing as V2SelectGoodsCategoryCount: no row, several rows
                // or an unparsable value all return 0, and a null CNT throws into the -99 path.
                if (ilist != null && ilist.Count == 1)
                {
                    var count = 0;
                    var ht = ilist[0];
                    var strCount = ht["CNT"].ToString();
                    if (int.TryParse(strCount, out count))
                    {
                        return count;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2SelectGoodsCount / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품 테이블 select
        /// </summary>
        public IList<V2Goods> V2SelectGoods(
            string SHOP_ID="",
            string CATEGORY_ID = null,
            string GOODS_NAME = null,
            int? GOODS_PRICE = null,
            bool? GOODS_DISCOUNT = null,
            string GOODS_PIDS = null,
            string GOODS_ADD_TAXATION = null,
            string GOODS_MARKET_PRICE = null,
            bool? GOODS_TOGO_DELIVERY = null,
            int? DISPLAY_ORDER = null,
            string RELATION_CODE = null,
            string USE_YN = null)
        {
            try
            {
                var hashtable = new Hashtable();
                // There is no GOODS_ID filter here; V2GetGoods is the lookup by id. SHOP_ID
                // defaults to an empty string and is sent unless null. USE_YN defaults to null, so
                // unlike the category select no use filter is added by default.
                if (CATEGORY_ID != null) hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                if (GOODS_NAME != null) hashtable.Add("GOODS_NAME", GOODS_NAME);
                if (GOODS_PRICE != null) hashtable.Add("GOODS_PRICE", GOODS_PRICE);
                if (GOODS_DISCOUNT != null) hashtable.Add("GOODS_DISCOUNT", GOODS_DISCOUNT);
                if (GOODS_PIDS != null) hashtable.Add("GOODS_PIDS", GOODS_PIDS);
                if (GOODS_ADD_TAXATION != null) hashtable.Add("GOODS_ADD_TAXATION", GOODS_ADD_TAXATION);
                if (GOODS_MARKET_PRICE != null) hashtable.Add("GOODS_MARKET_PRICE", GOODS_MARKET_PRICE);
                if (GOODS_TOGO_DELIVERY != null) hashtable.Add("GOODS_TOGO_DELIVERY", GOODS_TOGO_DELIVERY);
                if (DISPLAY_ORDER != null) hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                if (RELATION_CODE != null) hashtable.Add("RELATION_CODE", RELATION_CODE);
                if (USE_YN != null) hashtable.Add("USE_YN", USE_YN);

                IList<V2Goods> result = this.mSqlMapper.QueryForList<V2Goods>("V2Goods.SelectGoods", hashtable);
                return result;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2SelectGoods / Exception " + e.Message);
            }
            return null;
        }
        public V2Goods V2GetGoods(string GOODS_ID)
        {
            try
            {
                var hashtable = new Hashtable();
                // A null GOODS_ID sends an empty map, so the first row of an unfiltered
                // V2Goods.SelectGoods is returned, if there is one.
                if (GOODS_ID != null) hashtable.Add("GOODS_ID", GOODS_ID);

                var goodList = this.mSqlMapper.QueryForList<V2Goods>("V2Goods.SelectGoods", hashtable);
                if (goodList == null || goodList.Count < 1)
                {
                    return null;
                }
                // When several rows match, only the first in the order the statement returns is
                // kept.
                return goodList.First();
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2GetGoods / Exception " + e.Message);
            }
            return null;
        }
        /// <summary>
        /// 상품 테이블 삭제
        /// </summary>
        private int V2DeleteGoods(Hashtable hashtable)
        {
            try
            {
                // Within this class, V2DeleteGoods is called only by V2RestGoodsByGoodsId,
                // V2RestGoodsByCategoryId and V2ResetGoodsCategory, and each of them runs an
                // option delete before it.
                var ret = base.DeleteData("V2Goods.DeleteGoods", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2Goods.DeleteGoods / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품옵션에 상품코드와 일치하는 옵션을 정리 후 상품코드로 상품을 삭제한다.
        /// v0.1[2021-04-08pm] : 삭제 순서 체크 위해 처리(V2DeleteGoods 는 private로 선언)
        /// </summary>
        public int V2RestGoodsByGoodsId(string GOODS_ID)
        {
            try
            {
                // Options for the goods id are removed first. If that step returns a negative
                // value, -10 comes back and the goods row is kept.
                if (V2DeleteGoodsOptionByGoodsId(GOODS_ID) < 0)
                {
                    return -10;
                }

                var hashtable = new Hashtable();
                hashtable.Add("GOODS_ID", GOODS_ID);
                // Otherwise the result of V2DeleteGoods is returned as is: 0, -1 or -99.
                return V2DeleteGoods(hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2RestGoodsByGoodsId / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 입력한 카테고리아이디에 해당하는 상품옵션을 정리 후 상품을 삭제한다
        /// v0.1[2021-04-08pm] : 삭제 순서 체크 위해 처리(V2DeleteGoods 는 private로 선언)
        /// </summary>
        public int V2RestGoodsByCategoryId(string CATEGORY_ID)
        {
            try
            {
                // Same order by category: -10 if the option step fails, otherwise the goods
                // delete's own 0, -1 or -99.
                if (V2DeleteGoodsOptionByCategoryId(CATEGORY_ID) < 0)
                {
                    return -10;
                }

                var hashtable = new Hashtable();
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                return V2DeleteGoods(hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] V2RestGoodsByCategoryID / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품옵션 테이블 insert
        /// </summary>
        public int V2InsertGoodsOption(
            string GOODS_OPTION_ID,
            string CATEGORY_ID,
            string SHOP_ID,
            string GOODS_OPTION_NAME,
            int GOODS_OPTION_PRICE,
            string GOODS_ID,
            string GOODS_OPTION_REQUIRED = "Y",
            bool GOODS_OPTION_DISCOUNT = false,
            string GOODS_OPTION_PIDS = "",
            string GOODS_OPTION_ADD_TAXATION = "Y",
            string GOODS_OPTION_MARKET_PRICE = "N",
            int DISPLAY_ORDER = 0,
            string RELATION_CODE = null,
            string USE_YN = "Y")
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // Every key is added even when null. The option row carries its own CATEGORY_ID
                // and SHOP_ID as well as the GOODS_ID it belongs to.
                hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID);
                hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                hashtable.Add("SHOP_ID", SHOP_ID);
                hashtable.Add("GOODS_OPTION_NAME", GOODS_OPTION_NAME);
                hashtable.Add("GOODS_OPTION_PRICE", GOODS_OPTION_PRICE);
                hashtable.Add("GOODS_ID", GOODS_ID);
                hashtable.Add("GOODS_OPTION_REQUIRED", GOODS_OPTION_REQUIRED);
                hashtable.Add("GOODS_OPTION_DISCOUNT", GOODS_OPTION_DISCOUNT);
                hashtable.Add("GOODS_OPTION_PIDS", GOODS_OPTION_PIDS);
                hashtable.Add("GOODS_OPTION_ADD_TAXATION", GOODS_OPTION_ADD_TAXATION);
                hashtable.Add("GOODS_OPTION_MARKET_PRICE", GOODS_OPTION_MARKET_PRICE);
                hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                hashtable.Add("RELATION_CODE", RELATION_CODE);
                hashtable.Add("USE_YN", USE_YN);

                var ret = base.InsertData("V2Goods.InsertGoodsOption", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] InsertGoodsOption / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 상품옵션 테이블 대량 insert
        /// </summary>
        public int V2InsertGoodsOptionBulk(List<V2GoodsOption> v2GoodsOptionList)
        {
            try
            {
                // Same grouping as the other bulk inserts, with each group sent whole to
                // V2Goods.AddGoodsOptionItemBulk.
                int splitSize = 70;  //70 * 13 = 910

                var countInsert = v2GoodsOptionList.Count;
                int insertedCount = 0;

                var splitList = this.split(v2GoodsOptionList, splitSize);

                foreach (var v2GoodsOption in splitList)
                {
                    this.mSqlMapper.Insert("V2Goods.AddGoodsOptionItemBulk", v2GoodsOption);
                    // Counts items sent, not rows reported by the database.
                    insertedCount += v2GoodsOption.Count;
                }

                return insertedCount;
            }
            catch (Exception e)
            {
                // Returns -99 with no MessageBox report and no count of items already sent.
                return -99;
            }
        }

        /// <summary>
        /// 상품옵션 테이블 update
        /// </summary>
        public int V2UpdateGoodsOption(
            string GOODS_OPTION_ID,
            string CATEGORY_ID = null,
            string SHOP_ID = "",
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
            string USE_YN = null)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // GOODS_OPTION_ID is always added. Other keys are added only when not null, and
                // SHOP_ID defaults to an empty string, so it is sent unless null is passed. Unlike
                // V2UpdateGoods, this method calls UpdateData directly rather than going through a
                // Hashtable overload.
                hashtable.Add("GOODS_OPTION_ID", GOODS_OPTION_ID);
                if (CATEGORY_ID != null) hashtable.Add("CATEGORY_ID", CATEGORY_ID);
                if (SHOP_ID != null) hashtable.Add("SHOP_ID", SHOP_ID);
                if (GOODS_OPTION_NAME != null) hashtable.Add("GOODS_OPTION_NAME", GOODS_OPTION_NAME);
                if (GOODS_OPTION_PRICE != null) hashtable.Add("GOODS_OPTION_PRICE", GOODS_OPTION_PRICE);
                if (GOODS_ID != null) hashtable.Add("GOODS_ID", GOODS_ID);
                if (GOODS_OPTION_REQUIRED != null) hashtable.Add("GOODS_OPTION_REQUIRED", GOODS_OPTION_REQUIRED);
                if (GOODS_OPTION_DISCOUNT != null) hashtable.Add("GOODS_OPTION_DISCOUNT", GOODS_OPTION_DISCOUNT);
                if (GOODS_OPTION_PIDS != null) hashtable.Add("GOODS_OPTION_PIDS", GOODS_OPTION_PIDS);
                if (GOODS_OPTION_ADD_TAXATION != null) hashtable.Add("GOODS_OPTION_ADD_TAXATION", GOODS_OPTION_ADD_TAXATION);
                if (GOODS_OPTION_MARKET_PRICE != null) hashtable.Add("GOODS_OPTION_MARKET_PRICE", GOODS_OPTION_MARKET_PRICE);
                if (DISPLAY_ORDER != null) hashtable.Add("DISPLAY_ORDER", DISPLAY_ORDER);
                if (RELATION_CODE != null) hashtable.Add("RELATION_CODE", RELATION_CODE);
                if (USE_YN != null) hashtable.Add("USE_YN", USE_YN);

                var ret = base.UpdateData("V2Goods.UpdateGoodsOption", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateGoodsOption / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// 상품옵션 테이블 모두 사용 유무 업데이트
        /// </summary>
        public int V2UpdateAllGoodsOptionUse(bool use)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                // Maps the flag to "Y" or "N" as the only key, so the mapped statement applies it
                // without any id or shop filter from this side.
                hashtable.Add("USE_YN", use ? "Y" : "N");

                var ret = base.UpdateData("V2Goods.UpdateAllGoodsOptionUse", hashtable);

                return ret ? 0 : -1;
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateAllGoodsOptionUse / Exception " + e.Message);
                return -99;
            }
        }
    }
}
