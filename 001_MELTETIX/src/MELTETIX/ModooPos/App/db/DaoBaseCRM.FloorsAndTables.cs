/*
 * Data-access methods on DaoBaseCRM that run named mapped statements through mSqlMapper, or
 * through the base InsertData, UpdateData and DeleteData helpers, for display menus, floors, shop
 * tables, devices, payment-cancellation exceptions and address search history. selectDisplayMenu
 * loads six lists once and joins them in memory into ordered category and goods slots, filling
 * gaps in display_order with empty slots. The floor and table lookups chain together: a table id
 * resolves to its floor id, and a floor display_order resolves to that floor's table list. Almost
 * every method catches its exceptions, reports them through MessageBox or ToastsManager, and
 * returns a sentinel such as -1, -99, false, null or an empty name. The address save methods keep
 * a bounded, de-duplicated history by deleting rows before inserting.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.payment;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        #region [DisplayMenu Methods]

        /// <summary>
        /// ModooPos 디스플레이 메뉴 DB 항목 조회
        /// <para>출력: TOrderDisplayMenus v2OrderDisplayMenus (연결된 DB 항목 값이 저장됨)</para>
        /// <para>리턴값: GET 메뉴 항목 개수, 실패시 리턴 -99</para>
        /// </summary>
        public int selectDisplayMenu(out TOrderDisplayMenus v2OrderDisplayMenus)
        {
            // The output is created before the try block, so the caller gets a non-null object
            // even when -99 is returned, possibly holding only the categories added before the
            // exception.
            v2OrderDisplayMenus = new TOrderDisplayMenus();
            try
            {
                string shop_id = "";
                string v2DisplayType = "Y"; // 2.0 메뉴만 사용

                // All six lists are read once up front, and the loops below only filter them in
                // memory, so the number of queries does not grow with the number of categories or
                // goods.
                IList<TGoodsSet> v2GoodsSets = selectGoodsSet();
                IList<TDisplayMenuCategoryExtend> v2DisplayMenuCategorys = selectDisplayMenuCategory(shop_id, null, null, v2DisplayType);
                IList<TDisplayMenuGoodsExtend> v2DisplayMenuGoodss = selectDisplayMenuGoods(shop_id, null, null, null, null, v2DisplayType);
                IList<TGoodsCategory> v2GoodsCategorys = selectGoodsCategory(null, null, v2DisplayType);
                IList<TGoods> v2GoodsList = selectGoods(null, null, null, null, null, v2DisplayType, null, null);
                IList<TGoodsOptionCategoryExtend> v2GoodsOptionCategorys = selectGoodsOptionCategoryExtend(null, null, v2DisplayType);

                // With no display categories, nothing is added and the method returns 0, not -99.
                if (v2DisplayMenuCategorys != null && v2DisplayMenuCategorys.Count > 0)
                {
                    // The last element's display_order is taken as the highest slot, so the
                    // query's ordering decides how many slots are built. For example, categories
                    // with orders 0, 1 and 3 give slots 0 to 3, and slot 2 becomes an empty
                    // category.
                    int TotalOrderCategory = v2DisplayMenuCategorys.Last().display_order;
                    for (int orderCategory = 0; orderCategory <= TotalOrderCategory; orderCategory++)
                    {
                        // If two categories share a display_order, only the first match is used
                        // and the rest are ignored.
                        TDisplayMenuCategoryExtend tDisplayMenuCategory = v2DisplayMenuCategorys.Where(c => c.display_order == orderCategory).FirstOrDefault();
                        if (tDisplayMenuCategory == null)
                        {
                            // An empty placeholder keeps the slot's position, so the result's
                            // index still lines up with display_order.
                            TOrderDisplayCategory emptyDisplayCategory = new TOrderDisplayCategory(orderCategory, null, null, null);
                            v2OrderDisplayMenus.add(emptyDisplayCategory);
                            continue;
                        }

                        // The category may be absent from the goods-category list. It is still
                        // added below with a null goods category and no goods slots.
                        TGoodsCategory tGoodsCategory = v2GoodsCategorys == null ? null : v2GoodsCategorys.Where(g => g.goods_category_seq == tDisplayMenuCategory.goods_category_seq).FirstOrDefault();
                        TGoodsSet tGoodsSet = tGoodsCategory == null ? null : v2GoodsSets == null ? null : v2GoodsSets.Where(s => s.goods_set_seq == tGoodsCategory.goods_set_seq)?.FirstOrDefault(); // Goods set 세션

                        var orderGoodsList = new List<TOrderDisplayGoods>();
                        // When the goods category is missing, this list stays null,
                        // TotalOrderGoods becomes -1 and the goods loop does not run. That leaves
                        // orderGoodsList empty, not null.
                        var tDisplayMenuGoodss = tGoodsCategory == null || v2DisplayMenuGoodss == null ? null : v2DisplayMenuGoodss.Where(m => m.display_category_seq == tDisplayMenuCategory.display_category_seq).ToList();
                        // Goods slots use the same rule as categories: the last entry's
                        // display_order is the upper bound. For example, orders 0 and 2 give slots
                        // 0, 1 and 2, and slot 1 is empty.
                        int TotalOrderGoods = tDisplayMenuGoodss == null || tDisplayMenuGoodss.Count < 1 ? -1 : tDisplayMenuGoodss.Last().display_order;
                        // Goods are only looked up within this category, so a display entry that
                        // points at goods from another category gets a null tGoods.
                        var tGoodsList = tGoodsCategory == null ? null : v2GoodsList == null ? null : v2GoodsList.Where(g => g.goods_category_seq == tGoodsCategory.goods_category_seq)?.ToList(); // Goods 세션
                        for (int orderGoods = 0; orderGoods <= TotalOrderGoods; orderGoods++)
                        {
                            // Safe to dereference here because the loop only runs when
                            // TotalOrderGoods is at least 0, which requires a non-null, non-empty
                            // list.
                            TDisplayMenuGoodsExtend tDisplayMenuGoods = tDisplayMenuGoodss.Where(g => g.display_order == orderGoods).FirstOrDefault();
                            if (tDisplayMenuGoods == null)
                            {
                                TOrderDisplayGoods emptyDisplayGoods = new TOrderDisplayGoods(orderGoods, null, null);
                                orderGoodsList.Add(emptyDisplayGoods);
                                continue;
                            }
                            
                            // A display entry whose goods_seq is not found still produces a slot,
                            // just with null goods and no options.
                            TGoods tGoods = tGoodsList == null ? null : tGoodsList.Where(g => g.goods_seq == tDisplayMenuGoods.goods_seq).FirstOrDefault();
                            // Option categories are matched against whole numbers in
                            // goods_option_categories, so a seq such as 1 does not match a stored
                            // value containing 12 or 21. No option list is attached when the goods
                            // or its option field is empty.
                            var tGoodsOptionCategoryList = string.IsNullOrEmpty(tGoods?.goods_option_categories) || v2GoodsOptionCategorys == null ? null : v2GoodsOptionCategorys.Where(o => Regex.Split(tGoods.goods_option_categories, @"\D+").Contains(o.goods_option_category_seq.ToString())).ToList(); // Goods category 세션
                            TOrderDisplayGoods orderGoods2 = new TOrderDisplayGoods(orderGoods, tGoods, tGoodsOptionCategoryList);
                            orderGoodsList.Add(orderGoods2);
                        }
                        
                        // A category with no matching goods set gets a null set structure.
                        TOrderDisplayCategory orderCategory2 = new TOrderDisplayCategory(orderCategory, tGoodsCategory, orderGoodsList, tGoodsSet?.goods_set_struct);
                        v2OrderDisplayMenus.add(orderCategory2);

                    }
                }

                // Count includes the empty placeholder categories, so it equals the highest
                // display_order plus one, not the number of real categories.
                return v2OrderDisplayMenus.Count;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("resetDisplayMenuGoods / Exception " + ex.Message, 10000);
            }

            return -99;
        }

        #endregion

        #region [TFloor(층)관련 Methods]

        /// <summary>
        /// TFloor 테이블에서 모든 데이터 삭제 
        /// </summary>
        /// <returns></returns>
        public int TFloor_DeleteAllData()
        {
            // Returns the number of rows the mapper reports deleted, or -1 if the delete throws,
            // so callers can tell a failure from an empty table (0).
            int iDeleteRowCount = 0;

            try
            {
                // A null parameter object is passed because the statement deletes every row
                // without a filter value.
                iDeleteRowCount = mSqlMapper.Delete("TFloor.DeleteTFloor", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TFloor_DeleteAllData Exception: {ex.Message}");
                return -1;
            }

            return iDeleteRowCount;
        }

        /// <summary>
        /// TFloor 테이블에서 display_order 에 해당하는 1개 데이터 삭제
        /// </summary>
        /// <param name="display_order"></param>
        /// <returns></returns>
        public int TFloor_DeleteOneData(int display_order)
        {
            int iDeleteRowCount = 0;
            try
            {
                // The display_order value itself is the statement parameter, so one call removes
                // whatever rows the mapped statement matches for that order.
                iDeleteRowCount = mSqlMapper.Delete("TFloor.DeleteOneTFloor", display_order);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TFloor.DeleteOneTFloor Exception: {ex.Message}");
                return -1;
            }

            return iDeleteRowCount;
        }

        /// <summary>
        /// TFloor 테이블에 데이터 Insert
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public bool TFloor_InsertData(TFloor floor)
        {
            // Returns true whenever the mapper call does not throw. The result of Insert is not
            // inspected.
            bool success = true;
            try
            {
                mSqlMapper.Insert("TFloor.InsertTFloor", floor);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] InsertFloorTable Exception: {ex.Message}");
                return false;
            }
            return success;
        }

        /// <summary>
        /// TFloor 테이블에 데이터 Update
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public bool TFloor_UpdateData(TFloor floor)
        {
            bool success = true;
            try
            {
                // The number of affected rows is not checked, so an update that matches no row
                // still returns true.
                mSqlMapper.Update("TFloor.UpdateTFloor", floor);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] InsertFloorTable Exception: {ex.Message}");
                return false;
            }
            return success;
        }

        /// <summary>
        /// Returns the mapped list, or null only when the query throws. Callers such as
        /// getShopTableSummarys iterate the result directly.
        /// </summary>
        public IList<TFloor> TFloor_SelectAllData()
        {
            try
            {
                return mSqlMapper.QueryForList<TFloor>("TFloor.selectAllTFloor", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TFloor.selectAllTFloor Exception: {ex.Message}");
            }

            return null;
        }
        /// <summary>
        /// Returns null after showing an error when the query throws.
        /// </summary>
        public TFloor TFloor_SelectDataById(string floorId)
        {
            try
            {
                return mSqlMapper.QueryForObject<TFloor>("TFloor.selectTFloorById", floorId);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] SelectTFloorById Exception: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// display_order에 해당하는 TFloor 조회
        /// </summary>
        /// <param name="display_order"></param>
        /// <returns></returns>
        public TFloor TFloor_SelectDataByDisplay_order(int display_order)
        {
            try
            {
                return mSqlMapper.QueryForObject<TFloor>("TFloor.selectTFloorByDisplay_order", display_order);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TFloor.selectTFloorByDisplay_order Exception: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// Joins two lookups: the table row supplies floor_id, and the floor row supplies the name.
        /// If either lookup yields null, the property access throws, which is caught here, and the
        /// method returns an empty string.
        /// </summary>
        public string TFloor_SelectFloorNameByTableID(string table_id)
        {
            try
            {
                TTable tTable = TTable_SelectDataById(table_id);
                TFloor tFloor = TFloor_SelectDataById(tTable.floor_id);

                return tFloor.floor_name;
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TFloor_SelectFloorNameByTableID Exception: {ex.Message}");
            }
            return "";
        }

        /// <summary>
        /// Same two-step lookup as TFloor_SelectFloorNameByTableID, but it falls back to 1 on any
        /// failure. That means a failed lookup cannot be told apart from a table on a floor whose
        /// display_order is 1.
        /// </summary>
        public int TFloor_SelectFloorDisplayOrderByTableID(string table_id)
        {
            try
            {
                TTable tTable = TTable_SelectDataById(table_id);
                TFloor tFloor = TFloor_SelectDataById(tTable.floor_id);

                return tFloor.display_order;
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TFloor_SelectFloorDisplayOrderByTableID Exception: {ex.Message}");
            }
            return 1;
        }

        #endregion

        #region [TTable(점포 테이블)관련 Methods]

        /// <summary>
        /// TTable 테이블에서 모든 데이터 삭제 
        /// </summary>
        /// <returns></returns>
        public int TTable_DeleteAllData()
        {
            // Returns the deleted row count, or -1 if the delete throws.
            int iDeleteRowCount = 0;

            try
            {
                iDeleteRowCount = mSqlMapper.Delete("TTable.DeleteTTable", null);
            }
            catch (Exception ex)
            {

                MessageBox.Error($"[DaoBaseCRM] DeleteAllShopTableData Exception: {ex.Message}");
                return -1;
            }

            return iDeleteRowCount;
        }

        /// <summary>
        /// TTable 테이블에서 floor_id 해당하는 데이터 삭제
        /// </summary>
        /// <param name="floor_id"></param>
        /// <returns></returns>
        public int TTable_DeleteDataByFloorID(string floor_id)
        {
            // Removes the tables that belong to one floor. Deleting the floor row itself is a
            // separate call to TFloor_DeleteOneData or TFloor_DeleteAllData.
            int iDeleteRowCount = 0;
            try
            {
                iDeleteRowCount = mSqlMapper.Delete("TTable.DeleteTTableByFloorId", floor_id);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TTable.DeleteTTableByFloorId Exception: {ex.Message}");
                return -1;
            }

            return iDeleteRowCount;
        }

        /// <summary>
        /// TTable 테이블에 데이터 Insert
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool TTable_InsertData(TTable table)
        {
            // Returns true unless the insert throws.
            bool success = true;
            try
            {
                mSqlMapper.Insert("TTable.InsertTTable", table);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TTable.InsertTTable Exception: {ex.Message}");
                return false;
            }
            return success;
        }

        /// <summary>
        /// Returns null only when the query throws.
        /// </summary>
        public IList<TTable> TTable_SelectAllData()
        {
            try
            {
                return mSqlMapper.QueryForList<TTable>("TTable.selectAllTTable", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] SelectAllShopTable Exception: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// Returns null on exception. TFloor_SelectFloorNameByTableID and
        /// TFloor_SelectFloorDisplayOrderByTableID rely on this result being non-null.
        /// </summary>
        public TTable TTable_SelectDataById(string table_id)
        {
            try
            {
                return mSqlMapper.QueryForObject<TTable>("TTable.selectTTableById", table_id);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] SelectTTableById Exception: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// The floor id is passed as the only parameter to the statement selectListTTableById.
        /// </summary>
        public IList<TTable> TTable_SelectDataListByFloorId(string floor_id)
        {

            try
            {
                return mSqlMapper.QueryForList<TTable>("TTable.selectListTTableById", floor_id);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] SelectTableListByFloorId Exception: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// Resolves the floor by display_order first, then lists its tables by floor_id. A missing
        /// floor makes tFloor.floor_id throw, which is caught, and null is returned.
        /// </summary>
        public IList<TTable> TTable_SelectDataListByFloorDisplay_order(int display_order)
        {
            try
            {
                TFloor tFloor = TFloor_SelectDataByDisplay_order(display_order);
                IList<TTable> tTables = TTable_SelectDataListByFloorId(tFloor.floor_id);
                return tTables;
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] SelectTableListByFloorId Exception: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// Builds a partial update: only non-empty fields are put into the parameter table, so the
        /// mapped statement receives only the keys that were supplied.
        /// </summary>
        public bool TTable_Update(String TableID, String TableName = "", String TableStatus = "", String DeviceId ="")
        {
            try
            {
                // With neither a name nor a status, nothing is sent to the database and false is
                // returned, even if DeviceId was given.
                if (TableName == "" && TableStatus == "")
                {
                    return false;
                }

                Hashtable updateData = new Hashtable();

                updateData.Add("table_id", TableID);

                if (TableName != "")
                {
                    updateData.Add("table_name", TableName);
                }

                if (TableStatus != "")
                {
                    updateData.Add("table_status", TableStatus);
                }

                // Unlike name and status, device_id is always added, whatever value DeviceId
                // holds.
                updateData.Add("device_id", DeviceId);

                // The result comes from base.UpdateData. False is returned both when that reports
                // failure and when an exception is caught.
                if (base.UpdateData("TTable.updateTTable", updateData))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TTable.updateTTable / Exception {ex.Message}");
            }

            return false;
        }

        /// <summary>
        /// 좌석 현황 조회를 위한 FLOOR별 TABLE COUNT START
        /// </summary>
        /// <returns></returns>
        public List<ShopTableSummary> getShopTableSummarys()
        {
            // Runs one table query per floor, so the cost grows with the number of floors.
            try
            {
                List<ShopTableSummary> summarys = new List<ShopTableSummary>();

                IList<TFloor> tFloors = TFloor_SelectAllData();
                // If TFloor_SelectAllData returned null after an error, this loop throws. The
                // exception is caught below and the method returns null.
                foreach (var floor in tFloors)
                {
                    IList<TTable> tTables = TTable_SelectDataListByFloorId(floor.floor_id);

                    // Tables whose status string equals ETableStatus.NotTable are excluded from
                    // the count. For example, 10 rows with 2 marked NotTable give TABLE_COUNT 8.
                    int tableCount = tTables.Count(x => x.table_status != ETableStatus.NotTable.ToString());

                    ShopTableSummary tableSummary = new ShopTableSummary();
                    // FLOOR_NUMBER comes from the floor's display_order, not from floor_id.
                    tableSummary.FLOOR_NUMBER = floor.display_order;
                    tableSummary.FLOOR_NAME = floor.floor_name;
                    tableSummary.TABLE_COUNT = tableCount;
                    summarys.Add(tableSummary);
                }

                // Summaries follow the order in which the floor list was returned.
                return summarys;
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] getShopTableSummarys / Exception {ex.Message}");
            }

            return null;
        }
        #endregion

        #region [TDevice(단말) 관련 Method]

        /// <summary>
        /// TDevice 테이블에서 모든 데이터 조회
        /// </summary>
        /// <returns></returns>
        public IList<TDevice> TDevice_SelectAllData()
        {
            try
            {
                // Returns every device row, or null if the query throws.
                return mSqlMapper.QueryForList<TDevice>("TDevice.selectAllTDevice", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TDevice.selectAllTDevice Exception: {ex.Message}");
            }

            return null;
        }

        public TDevice TDevice_SelectDataById(string deviceId)
        {
            try
            {
                // Returns null when the query throws.
                return mSqlMapper.QueryForObject<TDevice>("TDevice.selectTDeviceById", deviceId);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] SelectTDeviceById Exception: {ex.Message}");
            }
            return null;
        }

        public bool TDevice_InsertData(TDevice device)
        {
            // Returns true unless the insert throws. The insert result is not examined.
            bool success = true;
            try
            {
                mSqlMapper.Insert("TDevice.InsertTDevice", device);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TDevice.InsertTDevice Exception: {ex.Message}");
                return false;
            }
            return success;
        }

        /// <summary>
        /// TDevice 테이블에서 모든 데이터 삭제 
        /// </summary>
        /// <returns></returns>
        public int TDevice_DeleteAllData()
        {
            // Returns the deleted row count, or -1 on exception.
            int iDeleteRowCount = 0;

            try
            {
                iDeleteRowCount = mSqlMapper.Delete("TDevice.DeleteTDevice", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] TDevice_DeleteAllData Exception: {ex.Message}");
                return -1;
            }

            return iDeleteRowCount;
        }

        #endregion

        #region [결제 취소 예외 (계좌이체/현금영수증/간편결제 건)]

        /// <summary>
        /// 결제 취소 예외 테이블 DB Insert
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool TCancelPaymentAnother_InsertData(TCancelPaymentAnother data)
        {
            // Returns true unless the insert throws.
            bool success = true;
            try
            {
                mSqlMapper.Insert("CancelPaymentAnother.InsertTCancelPaymentAnother", data);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] CancelPaymentAnother.InsertTCancelPaymentAnother Exception: {ex.Message}");
                return false;
            }
            return success;
        }

        /// <summary>
        /// 결제 취소 예외 테이블 DB SELECT 최신 데이터
        /// </summary>
        /// <returns></returns>
        public TCancelPaymentAnother TCancelPaymentAnother_SelectLastData()
        {
            try
            {
                // No parameter is passed; which row counts as latest is decided by the mapped
                // statement.
                return mSqlMapper.QueryForObject<TCancelPaymentAnother>("CancelPaymentAnother.SelectLatestTCancelPaymentAnother", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] CancelPaymentAnother.SelectLatestTCancelPaymentAnother Exception: {ex.Message}");
            }
            return null;
        }

        public TCancelPaymentAnother TCancelPaymentAnother_SelectDataBySeq(int seq)
        {
            try
            {
                // The integer seq is converted to a string before it is passed as the statement
                // parameter.
                return mSqlMapper.QueryForObject<TCancelPaymentAnother>("CancelPaymentAnother.SelectTCancelPaymentAnotherBySeq", seq.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] CancelPaymentAnother.SelectTCancelPaymentAnotherBySeq Exception: {ex.Message}");
            }
            return null;
        }        

        /// <summary>
        /// 결제 취소 예외 테이블 DB SELECT 최근 30일
        /// </summary>
        /// <returns></returns>
        public IList<TCancelPaymentAnother> TCancelPaymentAnother_SelectDataLast30Days()
        {
            try
            {
                // No parameter is passed, so the 30-day window is set entirely inside the mapped
                // statement.
                return mSqlMapper.QueryForList<TCancelPaymentAnother>("CancelPaymentAnother.SelectRecent30DaysTCancelPaymentAnother", null);
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] CancelPaymentAnother.SelectRecent30DaysTCancelPaymentAnother Exception: {ex.Message}");
            }
            return null;
        }

        #endregion

        #region [주소 검색 (주소, 주변시설, 장소)]

        /// <summary>
        /// 최초(ptn_api가 null)검색에 대한 결과값(AddressResultApi)을 AddressSearchFavorite에 저장
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public bool InserAddressSearchFavorite(Hashtable hashtable)
        {
            // Lowest-level favorite insert; the other favorite overloads build a Hashtable and end
            // up here. Returns the result of the base InsertData, or false on exception.
            try
            {
                return InsertData("Address.InsertAddressSearchFavorite", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"InserAddressSearchFavorite{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }
        /// <summary>
        /// 최초(ptn_api가 null)검색에 대한 결과값(AddressResultApi)을 AddressSearchFavorite에 저장
        /// </summary>
        /// <param name="addressSearchFavorite"></param>
        /// <returns></returns>
        public bool InserAddressSearchFavorite(AddressSearchFavorite addressSearchFavorite)
        {
            try
            {
                // The data key is always present. The types key is added only when types is
                // non-empty, so the statement can tell a missing type from a set one.
                Hashtable hashtable = new Hashtable {
                    { "data", addressSearchFavorite.data }
                };

                if (!string.IsNullOrEmpty(addressSearchFavorite.types))
                {
                    hashtable.Add("types", addressSearchFavorite.types);
                }

                return InserAddressSearchFavorite(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"InserAddressSearchFavorite{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }

        /// <summary>
        /// 최초(ptn_api가 null)검색에 대한 결과값(마지막 페이지 PAGE를 null로 한 AddressResultApiExtend 객체)을 AddressSearchFavorite에 저장
        /// </summary>
        /// <param name="addressSearchFavoriteExtend"></param>
        /// <returns></returns>
        public bool InserAddressSearchFavoriteExtend(AddressSearchFavoriteExtend addressSearchFavoriteExtend)
        {
            try
            {
                // serialize() runs before the insert, which reads data and types from this same
                // object.
                addressSearchFavoriteExtend.serialize();
                return InserAddressSearchFavorite(addressSearchFavoriteExtend);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"InserAddressSearchFavoriteExtend{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }

        /// <summary>
        /// 최초(ptn_api가 null)검색에 대한 결과값(마지막 페이지 PAGE를 null로 한 AddressResultApiExtend 객체)을 AddressSearchFavorite에 저장
        /// </summary>
        /// <param name="maxCount">Favorite에 저장할 수 있는 최대치(기본값 100)</param>
        /// <returns>0: 정상, -1: 저장 실패, -99: 예외</returns>
        public int SaveAddressSearchFavoriteExtend(AddressSearchFavoriteExtend addressSearchFavoriteExtend, int maxCount = 100)
        {
            try
            {
                // Serialized before the duplicate check, so the comparison below uses the same
                // data value that will be inserted.
                addressSearchFavoriteExtend.serialize();
                // Existing favorites are loaded without deserializing, since only data and seq are
                // needed here.
                IList<AddressSearchFavoriteExtend> extends = SelectAddressSearchFavorite(false);
                if (extends == null || extends.Count < 1)
                {
                    return InserAddressSearchFavorite(addressSearchFavoriteExtend) ? 0 : -1;
                }

                // An existing favorite with identical data is deleted, so re-saving an entry
                // replaces it with a fresh row instead of keeping two copies.
                var found = extends.Where(i => string.Compare(i.data, addressSearchFavoriteExtend.data) == 0).FirstOrDefault();
                if (found != null)
                {
                    DeleteAddressSearchFavorite(found.seq);
                }

                // Trims from the end of the list down to index maxCount - 1, leaving room for the
                // new row. With maxCount 100 and 105 rows, indexes 104 through 99 (six rows) are
                // deleted, leaving 99, and the insert brings it back to 100. Which rows sit at the
                // end depends on the select query's ordering.
                if (extends.Count >= maxCount)
                {
                    for (int index = extends.Count - 1; index >= maxCount - 1; index--)
                    {
                        DeleteAddressSearchFavorite(extends[index].seq);
                    }
                }

                // Returns 0 on success, -1 if the insert fails, and -99 if any step throws.
                return InserAddressSearchFavorite(addressSearchFavoriteExtend) ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"SaveAddressSearchFavoriteExtend{Environment.NewLine}{ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// AddressSearchFavoriteExtend 값 전체
        /// </summary>
        /// <returns></returns>
        public IList<AddressSearchFavoriteExtend> SelectAddressSearchFavorite(bool extend)
        {
            try
            {
                // An empty Hashtable is passed as the parameter object, so the statement runs
                // without filter values.
                IList<AddressSearchFavoriteExtend> favorites = mSqlMapper.QueryForList<AddressSearchFavoriteExtend>("Address.SelectAddressSearchFavorite", new Hashtable());
                // When extend is true, each row's deserialize() is called before the list is
                // returned. SaveAddressSearchFavoriteExtend passes false and skips this step.
                if (extend && favorites != null)
                {
                    foreach (var f in favorites)
                    {
                        f.deserialize();
                    }
                }
                return favorites;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"SelectAddressSearchFavorite{Environment.NewLine}{ex.Message}", 10000);
            }
            return null;
        }

        /// <summary>
        /// AddressSearchFavorite의 항목 삭제
        /// </summary>
        /// <param name="seq"></param>
        /// <returns></returns>
        public bool DeleteAddressSearchFavorite(int seq)
        {
            try
            {
                // The row is removed by seq only. Failures in DeleteData are returned as false,
                // and exceptions are turned into false here.
                return DeleteData("Address.DeleteAddressSearchFavorite", new Hashtable { { "seq", seq } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"DeleteAddressSearchFavorite{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }

        /// <summary>
        /// 검색시 keyword AddressSearchRecent에 저장
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public bool InserAddressSearchRecent(Hashtable hashtable)
        {
            // Lowest-level recent-keyword insert; the entity and string overloads build a one-key
            // Hashtable and call this method.
            try
            {
                return InsertData("Address.InsertAddressSearchRecent", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"InserAddressSearchRecent{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }

        /// <summary>
        /// 검색시 keyword AddressSearchRecent에 저장
        /// </summary>
        /// <param name="addressSearchRecent"></param>
        /// <returns></returns>
        public bool InserAddressSearchRecent(AddressSearchRecent addressSearchRecent)
        {
            try
            {
                // Only the keyword field of the entity is passed to the insert.
                return InserAddressSearchRecent(new Hashtable { { "keyword", addressSearchRecent.keyword } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"InserAddressSearchRecent{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }

        /// <summary>
        /// 검색시 keyword AddressSearchRecent에 저장
        /// </summary>
        public bool InserAddressSearchRecent(string keyword)
        {
            try
            {
                return InserAddressSearchRecent(new Hashtable { { "keyword", keyword } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"InserAddressSearchRecent{Environment.NewLine}{ex.Message}", 10000);
                return false;
            }
        }

        /// <summary>
        /// 검색시 keyword AddressSearchRecent에 저장
        /// </summary>
        /// <param name="maxCount">최대 저장 개수 기본값(100)</param>
        /// <returns>0: 정상, -1: keyword가 null 또는 저장 실패, -99: 예외</returns>
        public int SaveAddressSearchRecent(string keyword, int maxCount = 100)
        {
            try
            {
                // Empty or null keywords are rejected before any database call, which gives the -1
                // result.
                if (string.IsNullOrEmpty(keyword))
                {
                    return -1;
                }

                // The current history is loaded so the same keyword can be removed and the list
                // trimmed before the insert.
                IList<AddressSearchRecent> recents = SelectAddressSearchRecent();
                if (recents == null || recents.Count < 1)
                {
                    return InserAddressSearchRecent(keyword) ? 0 : -1;
                }

                // Matching uses string.Compare with no options, so keywords that differ only in
                // case are treated as different entries.
                var found = recents.Where(i => string.Compare(i.keyword, keyword) == 0).FirstOrDefault();
                if (found != null)
                {
                    // The earlier copy of the keyword is removed so that it is stored again as a
                    // new row.
                    DeleteAddressSearchRecent(found.seq);
                }

                // Uses the same trimming as the favorites. With maxCount 100 and exactly 100 rows,
                // only index 99 is deleted before the new keyword is inserted.
                if (recents.Count >= maxCount)
                {
                    for (int index = recents.Count - 1;  index >= maxCount - 1; index--)
                    {
                        DeleteAddressSearchRecent(recents[index].seq);
                    }
                }

                return InserAddressSearchRecent(keyword) ? 0 : -1;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"SaveAddressSearchRecent{Environment.NewLine}{ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// AddressSearchRecent의 항목 전체
        /// </summary>
        /// <returns></returns>
        public IList<AddressSearchRecent> SelectAddressSearchRecent()
        {
            try
            {
                // Returns the rows in the order the mapped statement yields them.
                // SaveAddressSearchRecent trims from the end of that order.
                IList<AddressSearchRecent> recents = mSqlMapper.QueryForList <AddressSearchRecent>("Address.SelectAddressSearchRecent", new Hashtable());
                return recents;
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"SelectAddressSearchRecent{Environment.NewLine}{ex.Message}", 10000);
            }
            return null;
        }

        #endregion
    }
}
