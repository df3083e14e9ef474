/*
 * Reads and writes goods, customer address, customer, delivery-app order history and
 * delivery-agency call records. Each method builds a Hashtable of named parameters and hands it,
 * with a mapped statement name such as "Order.SelectGoodsLastCode", either to mSqlMapper or to the
 * insert, update and delete helpers of DaoBase. Optional filters go into the Hashtable only when
 * they carry a value, so an omitted argument becomes an absent key rather than a null parameter.
 * Most write methods return 0 when the helper returned true, -1 when it returned false, and -99
 * after a caught exception; query methods return the mapped rows, or null after an exception.
 * Failures are mostly reported through common.MessageBox.Error, while insertReplaceCustomerAddress
 * and findDeliveryAppHistoryByOrderNumber use Log and a ToastsManager toast instead. The overloads
 * that take a model object only unpack its properties and delegate to the string-parameter
 * version, which does its own error handling.
 */
using log4net;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Common;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {

        #region Goods

        /// <summary>
        /// Returns the GOODS_CODE column of the first row that Order.SelectGoodsLastCode yields for
        /// the given category codes, as a string. Returns null when the query gives no rows, when
        /// that column is null in the first row, or after an exception has been reported through
        /// common.MessageBox.Error. By the return value alone, callers cannot tell "no matching
        /// goods" apart from a failure.
        /// </summary>
        public string GetGoodsLastCode(string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M = null, string GOODS_GUBUN_CODE_S = null)
        {
            IList<Hashtable> ResultList = null;
            try
            {
                Hashtable hashTable = new Hashtable();
                // Each category level is optional: a null or empty code leaves its key out, so
                // passing only the first code sends a Hashtable holding just GOODS_GUBUN_CODE_L.
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_L)) { hashTable.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_M)) { hashTable.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_S)) { hashTable.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S); }

                // Which code counts as "last" is decided by the mapped statement; this method
                // applies no ordering of its own.
                ResultList = mSqlMapper.QueryForList<Hashtable>("Order.SelectGoodsLastCode", hashTable);
                if (ResultList != null && ResultList.Count > 0)
                {
                    // Only the first row is read; any further rows are ignored.
                    Hashtable element = ResultList.ElementAt(0);
                    // The Hashtable indexer returns null both for a missing key and for a stored
                    // null, so either case falls through to the final return null.
                    var GOODS_CODE = element["GOODS_CODE"];
                    if (GOODS_CODE != null)
                    {
                        string ret = GOODS_CODE.ToString();
                        return ret;
                    }
                }
            }
            catch (System.Exception ex)
            {

                // The statement name in the message identifies which mapped statement failed;
                // after reporting, the method falls through to return null.
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectGoodsLastCode / Exception " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Reads ORDER_IDX from the first row of Order.SelectNextGoodsOrderIdx and parses it as an
        /// int. Three outcomes are kept apart: the parsed value on success, -1 when there is no row
        /// or the text does not parse as an int (for example "12.0" or ""), and -99 after an
        /// exception.
        /// </summary>
        public int GetNextGoodsOrderIdx(string GOODS_GUBUN_CODE_L, string GOODS_GUBUN_CODE_M = null, string GOODS_GUBUN_CODE_S = null)
        {
            try
            {
                IList<Hashtable> ResultList = null;
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_L)) { hashTable.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_M)) { hashTable.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_S)) { hashTable.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S); }

                ResultList = mSqlMapper.QueryForList<Hashtable>("Order.SelectNextGoodsOrderIdx", hashTable);
                if (ResultList != null && ResultList.Count > 0)
                {
                    Hashtable element = ResultList.ElementAt(0);
                    int nRet;
                    // ToString() on a missing or null ORDER_IDX throws; that exception lands in
                    // the catch below, so such a row yields -99 rather than -1.
                    if (int.TryParse(element["ORDER_IDX"].ToString(), out nRet))
                    {
                        return nRet;
                    }
                }

                return -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectNextGoodsOrderIdx / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// GOODS 삭제
        /// </summary>
        /// <param name="GOODS_CODE"></param>
        /// <param name="GOODS_GUBUN_CODE_L"></param>
        /// <param name="GOODS_GUBUN_CODE_M"></param>
        /// <param name="GOODS_GUBUN_CODE_S"></param>
        /// <param name="GOODS_NAME"></param>
        /// <param name="GOODS_AMOUNT"></param>
        /// <param name="RELATION_CODE"></param>
        /// <returns></returns>
        public int DeleteGoods(string GOODS_CODE = null, string GOODS_GUBUN_CODE_L = null, string GOODS_GUBUN_CODE_M = null, string GOODS_GUBUN_CODE_S = null
            , string GOODS_NAME = null, int? GOODS_AMOUNT = null, string RELATION_CODE = null)
        {
            try
            {
                // Every argument is an optional filter: strings are added only when non-empty and
                // GOODS_AMOUNT only when it has a value. DeleteGoods(GOODS_CODE: "A01") therefore
                // sends a Hashtable with GOODS_CODE alone, and a call with no arguments sends an
                // empty Hashtable.
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(GOODS_CODE)) { hashTable.Add("GOODS_CODE", GOODS_CODE); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_L)) { hashTable.Add("GOODS_GUBUN_CODE_L", GOODS_GUBUN_CODE_L); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_M)) { hashTable.Add("GOODS_GUBUN_CODE_M", GOODS_GUBUN_CODE_M); }
                if (!string.IsNullOrEmpty(GOODS_GUBUN_CODE_S)) { hashTable.Add("GOODS_GUBUN_CODE_S", GOODS_GUBUN_CODE_S); }
                if (!string.IsNullOrEmpty(GOODS_NAME)) { hashTable.Add("GOODS_NAME", GOODS_NAME); }
                if (GOODS_AMOUNT != null) { hashTable.Add("GOODS_AMOUNT", GOODS_AMOUNT.Value); }
                if (!string.IsNullOrEmpty(RELATION_CODE)) { hashTable.Add("RELATION_CODE", RELATION_CODE); }

                // DeleteData's true or false is mapped to 0 or -1 here, and -99 is kept for
                // exceptions.
                bool ret = this.DeleteData("Order.DeleteGoods", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.DeleteGoods / Exception " + ex.Message);

                return -99;
            }
        }

        #endregion

        #region Customer Address

        /// <summary>
        /// Inserts one address row from four strings. Unlike the filter-style queries, all four
        /// keys are always added, even when an argument is null or empty, so the mapped statement
        /// gets every parameter name.
        /// </summary>
        public int InsertCustomerAddress(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);
                hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED);
                hashTable.Add("ROAD_NAME", ROAD_NAME);

                bool ret = this.InsertData("Order.InsertCustomerAddress", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.InsertCustomerAddress / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// Passes all six address fields, CREATE_DATE and UPDATE_DATE included, to the base helper
        /// insert and returns its int unchanged, so success is whatever that helper reports rather
        /// than the 0 / -1 pair of the other writers. On an exception it logs the full exception,
        /// raises a warning toast with a duration argument of 10000, and returns -99. A null
        /// customerAddress throws while the Hashtable is built and also ends in -99.
        /// </summary>
        public int insertReplaceCustomerAddress(CustomerAddress customerAddress)
        {
            try
            {
                Hashtable hashTable = new Hashtable()
                {
                    { "CUSTOMER_TEL_NUM", customerAddress.CUSTOMER_TEL_NUM },
                    { "ADDRESS_CATEGORY", customerAddress.ADDRESS_CATEGORY },
                    { "LAND_LOT_BASED", customerAddress.LAND_LOT_BASED },
                    { "ROAD_NAME", customerAddress.ROAD_NAME },
                    { "CREATE_DATE", customerAddress.CREATE_DATE },
                    { "UPDATE_DATE", customerAddress.UPDATE_DATE }
                };

                return this.insert("Order.InsertReplaceCustomerAddress", hashTable);
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                ToastsManager.toastsWarning("insertReplaceCustomerAddress : " + ex.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Unpacks the model into the four-string overload; CREATE_DATE and UPDATE_DATE are not
        /// forwarded. The inner overload catches its own exceptions, so this catch is reached when
        /// reading the properties throws, as with a null customerAddress.
        /// </summary>
        public int InsertCustomerAddress(CustomerAddress customerAddress)
        {
            try
            {

                return this.InsertCustomerAddress(customerAddress.CUSTOMER_TEL_NUM
                                                , customerAddress.ADDRESS_CATEGORY
                                                , customerAddress.LAND_LOT_BASED
                                                , customerAddress.ROAD_NAME);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] InsertCustomerAddress(CustomerAddress customerAddress) / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// Sends all four fields, null or not, to Order.UpdateCustomerAddress, with
        /// CUSTOMER_TEL_NUM and ADDRESS_CATEGORY alongside the two address texts; the result
        /// follows the 0 / -1 / -99 convention.
        /// </summary>
        public int UpdateCustomerAddress(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY, string LAND_LOT_BASED, string ROAD_NAME)
        {
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);
                hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED);
                hashTable.Add("ROAD_NAME", ROAD_NAME);

                bool ret = this.UpdateData("Order.UpdateCustomerAddress", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.UpdateCustomerAddress / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// Same delegation as InsertCustomerAddress(CustomerAddress): only the four address fields
        /// are forwarded, and the catch here covers failures while reading the model.
        /// </summary>
        public int UpdateCustomerAddress(CustomerAddress customerAddress)
        {
            try
            {

                return this.UpdateCustomerAddress(customerAddress.CUSTOMER_TEL_NUM
                                                , customerAddress.ADDRESS_CATEGORY
                                                , customerAddress.LAND_LOT_BASED
                                                , customerAddress.ROAD_NAME);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] UpdateCustomerAddress(CustomerAddress customerAddress) / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// Sends the land-lot address with the phone number and category, and leaves ROAD_NAME out
        /// of the Hashtable entirely. That omission is what separates it from
        /// UpdateCustomerAddress.
        /// </summary>
        public int UpdateCustomerAddressLandLotBased(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY, string LAND_LOT_BASED)
        {
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);
                hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED);

                bool ret = this.UpdateData("Order.UpdateCustomerAddressLandLotBased", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.UpdateCustomerAddressLandLotBased / Exception " + ex.Message);

                return -99;
            }
        }


        /// <summary>
        /// Counterpart of UpdateCustomerAddressLandLotBase: it sends ROAD_NAME and leaves
        /// LAND_LOT_BASED out.
        /// </summary>
        public int UpdateCustomerAddressRoadName(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY, string ROAD_NAME)
        {
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);
                hashTable.Add("ROAD_NAME", ROAD_NAME);

                bool ret = this.UpdateData("Order.UpdateCustomerAddressRoadName", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.UpdateCustomerAddressRoadName / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// All four arguments act as optional filters, the first two included even though they have
        /// no default, and null or empty values are left out. Returns the mapped list, which may be
        /// empty, or null after an exception, so callers must check for null before counting.
        /// </summary>
        public IList<CustomerAddress> SelectCustomerAddress(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY, string LAND_LOT_BASED = null, string ROAD_NAME = null)
        {
            IList<CustomerAddress> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(CUSTOMER_TEL_NUM)) { hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM); }
                if (!string.IsNullOrEmpty(ADDRESS_CATEGORY)) { hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY); }
                if (!string.IsNullOrEmpty(LAND_LOT_BASED)) { hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED); }
                if (!string.IsNullOrEmpty(ROAD_NAME)) { hashTable.Add("ROAD_NAME", ROAD_NAME); }

                ret = mSqlMapper.QueryForList<CustomerAddress>("Order.SelectCustomerAddress", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerAddress / Exception " + ex.Message);

                return null;
            }
        }


        /// <summary>
        /// CUSTOMER_TEL_NUM is added even when null or empty, unlike the filter-style queries.
        /// Returns null only after an exception.
        /// </summary>
        public IList<Customer> SelectCustomerByCustomerTelNum(string CUSTOMER_TEL_NUM)
        {
            IList<Customer> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);

                ret = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByCustomerTelNum", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByCustomerTelNum / Exception " + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Runs the same statement as SelectCustomerByCustomerTelNum but keeps only the first
        /// Customer. The null-conditional chain turns a null list into null and FirstOrDefault
        /// turns an empty list into null, so a null result means either no match or a caught
        /// exception.
        /// </summary>
        public Customer GetCustomerByCustomerTelNum(string CUSTOMER_TEL_NUM)
        {
            try
            {
                Hashtable hashTable = new Hashtable()
                {
                    { "CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM }
                };
                var firstOrDefault = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByCustomerTelNum", hashTable)?.ToList()?.FirstOrDefault();
                return firstOrDefault;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] GetCustomerByCustomerTelNum / Exception " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Looks customers up by land-lot address alone; the value is always added, null included.
        /// </summary>
        public IList<Customer> SelectCustomerByLandLotBase(string LAND_LOT_BASED)
        {
            IList<Customer> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED);

                ret = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByLandLotBase", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByLandLotBase / Exception " + ex.Message);

                return null;
            }
        }


        /// <summary>
        /// Looks customers up by road-name address alone; like the land-lot version, the key is
        /// always sent.
        /// </summary>
        public IList<Customer> SelectCustomerByRoadName(string ROAD_NAME)
        {
            IList<Customer> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("ROAD_NAME", ROAD_NAME);

                ret = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByRoadName", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByRoadName / Exception " + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Pairs ADDRESS_CATEGORY with the land-lot address; both keys are always sent, whatever
        /// their value.
        /// </summary>
        public IList<Customer> SelectCustomerByCustomerAddressLandLotBase(string ADDRESS_CATEGORY, string LAND_LOT_BASED)
        {
            IList<Customer> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);
                hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED);

                ret = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByCustomerAddressLandLotBase", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByCustomerAddressLandLotBase / Exception " + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Pairs ADDRESS_CATEGORY with the road-name address; both keys are always sent.
        /// </summary>
        public IList<Customer> SelectCustomerByCustomerAddressRoadName(string ADDRESS_CATEGORY, string ROAD_NAME)
        {
            IList<Customer> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);
                hashTable.Add("ROAD_NAME", ROAD_NAME);

                ret = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByCustomerAddressRoadName", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByCustomerAddressRoadName / Exception " + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Looks customers up by phone number and address category; both keys are always sent, and
        /// null comes back only after an exception.
        /// </summary>
        public IList<Customer> SelectCustomerByCustomerAddress(string CUSTOMER_TEL_NUM, string ADDRESS_CATEGORY)
        {
            IList<Customer> ret;
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);
                hashTable.Add("ADDRESS_CATEGORY", ADDRESS_CATEGORY);

                ret = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByCustomerAddress", hashTable);
                return ret;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByCustomerAddress / Exception " + ex.Message);

                return null;
            }
        }


        #endregion


        #region DeliveryAppHistory

        /// <summary>
        /// Records one delivery-app order with all nine keys always added, null values included.
        /// The POS_ORDER_NO argument is stored under the key ORDER_NO_MYBELL, the same name as the
        /// DeliveryAppHistory property that the model overload passes in its place.
        /// </summary>
        public int InsertDeliveryAppHistory(string ORDERED_FROM, string ORDER_NO, string POS_ORDER_NO, string ORDER_TEL, string CUSTOMER_TEL_NUM, double AMOUNT, string LAND_LOT_BASED, string ROAD_NAME, string ORDER_DATA)
        {
            try
            {
                Hashtable hashTable = new Hashtable();
                hashTable.Add("ORDERED_FROM", ORDERED_FROM);
                hashTable.Add("ORDER_NO", ORDER_NO);
                hashTable.Add("ORDER_NO_MYBELL", POS_ORDER_NO);
                hashTable.Add("ORDER_TEL", ORDER_TEL);
                hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);
                hashTable.Add("AMOUNT", AMOUNT);
                hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED);
                hashTable.Add("ROAD_NAME", ROAD_NAME);
                hashTable.Add("ORDER_DATA", ORDER_DATA);

                bool ret = this.InsertData("Order.InsertDeliveryAppHistory", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.InsertDeliveryAppHistory / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// Forwards the model's nine properties in the order the string overload expects, with
        /// ORDER_NO_MYBELL going to the POS_ORDER_NO parameter. Exceptions from reading the model,
        /// such as a null deliveryAppHistory, are caught here; the inner overload handles its own.
        /// </summary>
        public int InsertDeliveryAppHistory(DeliveryAppHistory deliveryAppHistory)
        {
            try
            {

                return this.InsertDeliveryAppHistory(deliveryAppHistory.ORDERED_FROM
                                                , deliveryAppHistory.ORDER_NO
                                                , deliveryAppHistory.ORDER_NO_MYBELL
                                                , deliveryAppHistory.ORDER_TEL
                                                , deliveryAppHistory.CUSTOMER_TEL_NUM
                                                , deliveryAppHistory.AMOUNT
                                                , deliveryAppHistory.LAND_LOT_BASED
                                                , deliveryAppHistory.ROAD_NAME
                                                , deliveryAppHistory.ORDER_DATA);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] InsertDeliveryAppHistory(DeliveryAppHistory deliveryAppHistory) / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// ORDERED_FROM and ORDER_NO are always sent; every other argument is added only when it is
        /// not null. The test is != null rather than IsNullOrEmpty, so passing "" sends an empty
        /// string, while omitting the argument leaves the key out. For example,
        /// UpdateDeliveryAppHistory("A", "100", AMOUNT: 15000) sends only ORDERED_FROM, ORDER_NO
        /// and AMOUNT.
        /// </summary>
        public int UpdateDeliveryAppHistory(string ORDERED_FROM, string ORDER_NO, string POS_ORDER_NO = null, string ORDER_TEL = null, string CUSTOMER_TEL_NUM = null
            , double? AMOUNT = null, string LAND_LOT_BASED = null, string ROAD_NAME = null, string ORDER_DATA = null)
        {
            try
            {
                Hashtable hashTable = new Hashtable()
                {
                    { "ORDERED_FROM", ORDERED_FROM },
                    { "ORDER_NO", ORDER_NO }
                };
                if (POS_ORDER_NO != null) { hashTable.Add("POS_ORDER_NO", POS_ORDER_NO); }
                if (ORDER_TEL != null) { hashTable.Add("ORDER_TEL", ORDER_TEL); }
                if (CUSTOMER_TEL_NUM != null) { hashTable.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM); }
                if (AMOUNT != null) { hashTable.Add("AMOUNT", AMOUNT.Value); }
                if (LAND_LOT_BASED != null) { hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED); }
                if (ROAD_NAME != null) { hashTable.Add("ROAD_NAME", ROAD_NAME); }
                if (ORDER_DATA != null) { hashTable.Add("ORDER_DATA", ORDER_DATA); }

                // Uses the base helper update rather than UpdateData as the address methods do;
                // its bool is mapped to 0 or -1.
                bool ret = this.update("Order.UpdateDeliveryAppHistory", hashTable);

                return ret ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] UpdateDeliveryAppHistory / Exception " + ex.Message);

                return -99;
            }
        }

        /// <summary>
        /// Fetches history through Order.SelectDeliveryAppHistoryLastMonth, optionally excluding
        /// one ORDERED_FROM value and optionally paged. After an exception, ret keeps its initial
        /// null and that is returned.
        /// </summary>
        public IList<DeliveryAppHistory> SelectDeliveryAppHistoryLastMonth(string EXCLUDE_ORDERED_FROM, int CURPAGE = 0, int PERPAGE = 0)
        {
            IList<DeliveryAppHistory> ret = null;
            try
            {
                Hashtable hashTable = new Hashtable();
                if (EXCLUDE_ORDERED_FROM != null) { hashTable.Add("EXCLUDE_ORDERED_FROM", EXCLUDE_ORDERED_FROM); }
                // Paging applies only when PERPAGE is positive; with the default PERPAGE of 0,
                // neither key is sent and CURPAGE is ignored. CURPAGE is a 1-based page number
                // turned into a row offset: CURPAGE 3 with PERPAGE 20 gives (3 - 1) * 20 = 40, so
                // the CURPAGE key carries 40, not 3.
                if (PERPAGE > 0)
                {
                    hashTable.Add("CURPAGE", (CURPAGE - 1) * PERPAGE);
                    hashTable.Add("PERPAGE", PERPAGE);
                }

                ret = mSqlMapper.QueryForList<DeliveryAppHistory>("Order.SelectDeliveryAppHistoryLastMonth", hashTable);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectDeliveryAppHistoryLastMonth / Exception " + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Counts the same history set as SelectDeliveryAppHistoryLastMonth, with the same
        /// exclusion filter and no paging. Returns 0 when the query does not give exactly one row
        /// and 0 after an exception, so 0 on its own does not prove there are no records.
        /// </summary>
        public int SelectDeliveryAppHistoryCountLastMonth(string EXCLUDE_ORDERED_FROM)
        {
            int count = 0;
            IList<Hashtable> ResultList = null;
            try
            {
                Hashtable hashTable = new Hashtable();
                if (EXCLUDE_ORDERED_FROM != null) { hashTable.Add("EXCLUDE_ORDERED_FROM", EXCLUDE_ORDERED_FROM); }

                ResultList = mSqlMapper.QueryForList<Hashtable>("Order.SelectDeliveryAppHistoryCountLastMonth", hashTable);
                if (ResultList != null && ResultList.Count == 1)
                {
                    Hashtable element = ResultList.ElementAt(0);
                    // A null CNT, or text that int.Parse rejects, throws here; the catch reports
                    // it and count stays 0 because the assignment never ran.
                    string cnt = element["CNT"].ToString();
                    count = int.Parse(cnt);
                }
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectDeliveryAppHistoryCountLastMonth / Exception " + ex.Message);
            }

            return count;
        }

        /// <summary>
        /// Every argument acts as an optional filter: SEQ and AMOUNT only when greater than 0, and
        /// strings only when non-empty. Passing -1, 0d and nulls leaves those keys out, which is
        /// how findDeliveryAppHistoryByOrderNumber narrows the query to ORDERED_FROM and ORDER_NO.
        /// The TEL argument is sent under the key TEL.
        /// </summary>
        public IList<DeliveryAppHistory> SelectDeliveryAppHistory(int SEQ, string ORDERED_FROM, string ORDER_NO, string ORDER_NO_MYBELL, string TEL, double AMOUNT, string LAND_LOT_BASED, string ROAD_NAME)
        {
            IList<DeliveryAppHistory> ret = null;
            try
            {
                Hashtable hashTable = new Hashtable();
                if (SEQ > 0) { hashTable.Add("SEQ", SEQ); }
                if (!string.IsNullOrEmpty(ORDERED_FROM)) { hashTable.Add("ORDERED_FROM", ORDERED_FROM); }
                if (!string.IsNullOrEmpty(ORDER_NO)) { hashTable.Add("ORDER_NO", ORDER_NO); }
                if (!string.IsNullOrEmpty(ORDER_NO_MYBELL)) { hashTable.Add("ORDER_NO_MYBELL", ORDER_NO_MYBELL); }
                if (!string.IsNullOrEmpty(TEL)) { hashTable.Add("TEL", TEL); }
                if (AMOUNT > 0d) { hashTable.Add("AMOUNT", AMOUNT); }
                if (!string.IsNullOrEmpty(LAND_LOT_BASED)) { hashTable.Add("LAND_LOT_BASED", LAND_LOT_BASED); }
                if (!string.IsNullOrEmpty(ROAD_NAME)) { hashTable.Add("ROAD_NAME", ROAD_NAME); }

                ret = mSqlMapper.QueryForList<DeliveryAppHistory>("Order.SelectDeliveryAppHistory", hashTable);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] Order.SelectDeliveryAppHistory / Exception " + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Returns the first history row for ORDERED_FROM and ORDER_NO, or null.
        /// SelectDeliveryAppHistory already catches its own exceptions and returns null, which the
        /// null-conditional turns into a null result. If either argument is null or empty, that
        /// filter is dropped, so the first row of a broader result can come back.
        /// </summary>
        public DeliveryAppHistory findDeliveryAppHistoryByOrderNumber(string ORDERED_FROM, string ORDER_NO)
        {
            try
            {
                var list = SelectDeliveryAppHistory(-1, ORDERED_FROM, ORDER_NO, null, null, 0d, null, null);
                return list?.FirstOrDefault();
            }
            catch (System.Exception ex)
            {
                Log.Error(ex.Message);
                ToastsManager.toastsError(ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// Reads delivery-agency calls from the DeliveryAgency.SelectCall statement rather than the
        /// Order statements used elsewhere here. Without ORDER_NO the Hashtable is empty; null
        /// comes back only after an exception.
        /// </summary>
        public IList<model.DeliveryAgencyCall> SelectDeliveryAgencyCall(string ORDER_NO = null)
        {
            IList<model.DeliveryAgencyCall> ret = null;
            try
            {
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(ORDER_NO)) { hashTable.Add("ORDER_NO", ORDER_NO); }

                ret = mSqlMapper.QueryForList<model.DeliveryAgencyCall>("DeliveryAgency.SelectCall", hashTable);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SelectDeliveryAgencyCall - DeliveryAgency.SelectCall / Exception " + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 배차상태 조회
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <param name="CALL_NO"></param>
        /// <returns></returns>
        public IList<model.DeliveryAgencyCallV2> SelectDeliveryAgencyCallV2(string ORDER_NO = null, string CALL_NO = null)
        {
            IList<model.DeliveryAgencyCallV2> ret = null;
            try
            {
                // ORDER_NO and CALL_NO are independent optional filters, each added only when
                // non-empty, and the rows of DeliveryAgency.SelectCallV2 are mapped to
                // DeliveryAgencyCallV2.
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(ORDER_NO)) { hashTable.Add("ORDER_NO", ORDER_NO); }
                if (!string.IsNullOrEmpty(CALL_NO)) { hashTable.Add("CALL_NO", CALL_NO); }

                ret = mSqlMapper.QueryForList<model.DeliveryAgencyCallV2>("DeliveryAgency.SelectCallV2", hashTable);
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SelectDeliveryAgencyCallV2 - DeliveryAgency.SelectCallV2 / Exception " + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 주문번호로 배차상태 조회
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        public model.DeliveryAgencyCall SelectDeliveryAgencyCallByOrderNo(string ORDER_NO)
        {
            try
            {
                // Takes the first call that SelectDeliveryAgencyCall returns for ORDER_NO, or null
                // when that list is null or empty. That method drops an empty ORDER_NO from its
                // filters, so an empty argument here returns the first of all calls rather than
                // null.
                IList<model.DeliveryAgencyCall> list = SelectDeliveryAgencyCall(ORDER_NO);
                if (list != null && list.Count > 0)
                {
                    model.DeliveryAgencyCall ret = list.ElementAt(0);

                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                common.MessageBox.Error("[DaoBaseCRM] SelectDeliveryAgencyCallByOrderNo - DeliveryAgency.SelectCall / Exception " + ex.Message);
            }

            return null;
        }


        #endregion
    }
}
