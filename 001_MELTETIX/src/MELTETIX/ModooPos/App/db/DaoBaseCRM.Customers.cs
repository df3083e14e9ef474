/*
 * Builds Hashtable parameter maps and runs named mapped SQL statements through the inherited
 * mSqlMapper to search, count, read, insert and update customer records, and to read sales-close
 * and sales-summary data. Each method fills its map first, then runs one statement, or two in the
 * goods-name search, where goods codes are looked up before the customer query. The count methods
 * read a CNT column from a single returned row and pair with the list methods that take the same
 * filter arguments. Most failures are caught, and each method then returns its own fallback: null,
 * 0, -1/-99 or an empty OrderSummery.
 */
using MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo;
using MELTETIX.ModooPos.App.db;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using System.Data.SqlClient;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    /// <summary>
    /// CRM 관련 DB담당 클래스입니다.
    /// IBaseDAO 가 LanroViaApp 전용 DAO 클래스로 빠지는 바람에
    /// 타시스템에서 IBaseDAO를 구현하지 못하는 문제가 생겨서 
    /// CRM를 담담하는 DAO 클래스로 수정하였다.
    /// </summary>
    public partial class DaoBaseCRM : DaoBase
    {
        #region 고객검색 : Select CustomerList
        /// <summary>
        /// CRM 데이터검색...
        /// </summary>
        /// <param name="nCurPage"></param>
        /// <param name="nFilterKey"></param>
        /// <param name="nSearchKey"></param>
        /// <param name="SearchText"></param>
        /// <param name="sSortColumnName"></param>
        /// <param name="sort_order"></param>
        /// <param name="nPAGE_PER_CNT"></param>
        /// <returns></returns>
        public IList<CustomerInfo> SelectCustomerList(int nCurPage, int nFilterKey, int nSearchKey, string SearchText, string sSortColumnName, System.Data.SqlClient.SortOrder sort_order, int nPAGE_PER_CNT, bool bForSMS = false)
        {
            // Stays null if the query below throws, so a failed search returns null rather than an
            // empty list.
            IList<CustomerInfo> list = null;

            Hashtable ht = new Hashtable();

            String KeyName = "";

            // The filter is passed as a flag whose key and value are the same string, e.g.
            // nFilterKey 2 adds "FILTERKEY2" → "FILTERKEY2"; zero or negative adds no filter key.
            if (nFilterKey > 0)
            {
                KeyName = String.Format("FILTERKEY{0}", nFilterKey);
                ht.Add(KeyName, KeyName);
            }

            // 검색어(전화번호, 이름..)
            if (!String.IsNullOrEmpty(SearchText))
            {
                // The SEARCHKEYn flag is added only when there is search text, so a search key
                // with empty text adds no text filter.
                KeyName = String.Format("SEARCHKEY{0}", nSearchKey);
                ht.Add(KeyName, KeyName);

                int SearchKey = 0;

                switch (nSearchKey)
                {
                    // Name search: trimmed text is passed through StringUtil.RemoveDash and
                    // wrapped in % on both sides, e.g. " Kim " becomes "%Kim%".
                    case 0: // 이름
                        ht.Add("SEARCHTEXT", "%" + StringUtil.RemoveDash(SearchText.Trim()) + "%");
                        break;
                    // Cases 1 and 2 pass the text as an int; text that int.TryParse rejects, such
                    // as "12a", is sent as 0.
                    case 1:
                        if (!int.TryParse(SearchText, out SearchKey))
                            SearchKey = 0;
                        ht.Add("SEARCHTEXT", SearchKey);
                        break;
                    case 2:
                        if (!int.TryParse(SearchText, out SearchKey))
                            SearchKey = 0;
                        ht.Add("SEARCHTEXT", SearchKey);
                        break;
                    // Goods-name search runs in two steps: a first query turns the name pattern
                    // into a list of goods codes, which becomes the GOODS_CODE array for the
                    // customer query.
                    case 3: // 주문내역
                            // 전체 주문내역.
                        Hashtable htGoods = new Hashtable();
                        htGoods.Add("SEARCHTEXT", "%" + StringUtil.RemoveDash(SearchText.Trim()) + "%");   // 상품이름...
                        IList<String> listRtn = null;
                        listRtn = mSqlMapper.QueryForList<String>("V2Goods.SelectGoodsCodeByName", htGoods);
                        if (null != listRtn && listRtn.Count > 0)
                        {
                            ht.Add("GOODS_CODE", listRtn.ToArray());//상품코드...
                        }
                        else
                        {
                            // The GOODS_CODE key is still added, with a null value, when no goods
                            // name matches.
                            ht.Add("GOODS_CODE", null);//상품코드없음...
                        }
                        break;
                    case 4: // 간편식 주문 상세
                        // Case 4 passes the trimmed text exactly, with no % wrapping and no dash
                        // removal.
                        ht.Add("SEARCHTEXT", SearchText.Trim());//간편식 주문번호...
                        break;
                    // Cases 5 and 6 wrap the trimmed text in % but, unlike case 0, do not call
                    // RemoveDash.
                    case 5:
                        ht.Add("SEARCHTEXT", "%" + SearchText.Trim() + "%");
                        break;
                    case 6:
                        ht.Add("SEARCHTEXT", "%" + SearchText.Trim() + "%");
                        break;
                }
            }

            // With no column name given, rows are ordered by CREATE_DATE.
            if (String.IsNullOrEmpty(sSortColumnName))
                ht.Add("ORDERCOLUMN", "CREATE_DATE");
            else
                ht.Add("ORDERCOLUMN", sSortColumnName);

            // Any sort order other than Ascending, including Unspecified, becomes DESC.
            if (sort_order == SortOrder.Ascending)
                ht.Add("SORTMETHOD", "ASC");
            else
                ht.Add("SORTMETHOD", "DESC");

            // CURPAGE is a zero-based row offset, not a page number: page 3 with 20 per page gives
            // (3 - 1) * 20 = 40. A page size of 0 or less adds no paging keys.
            if (nPAGE_PER_CNT > 0)
            {
                ht.Add("CURPAGE", (nCurPage - 1) * nPAGE_PER_CNT);
                ht.Add("PERPAGE", nPAGE_PER_CNT);
            }

            if (bForSMS)
            {
                ht.Add("FOR_SMS", "FOR_SMS");
            }

            try
            {
                // The statement is chosen by nSearchKey even when the search text is empty, so key
                // 3 or 4 with empty text still runs the purchase-based statement with no SEARCHKEY
                // flag; every other key value uses SelectCustomerAll0.
                switch (nSearchKey)
                {
                    case 3: // 상품 주문내역 OR 간편식주문번호
                    case 4: // 상품 주문내역 OR 간편식주문번호
                        // 전체 주문내역으로 조회한다.
                        list = mSqlMapper.QueryForList<CustomerInfo>("V2Goods.SelectCustomerByBuy", ht);
                        break;
                    default:
                        list = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerAll0", ht);
                        break;
                }
            }
            catch (Exception)
            {
            }

            return list;
        }

        /// <summary>
        /// CRM 데이터개수 검색...
        /// </summary>
        /// <param name="nFilterKey"></param>
        /// <param name="nSearchKey"></param>
        /// <param name="SearchText"></param>
        /// <returns></returns>
        public int SelectCustomerListCnt(int nFilterKey, int nSearchKey, string SearchText, bool bForSMS = false)
        {
            // Builds the same filter and search keys as SelectCustomerList, minus sort and paging,
            // so with the same arguments the count matches the full result of the list query.
            int nRet = 0;
            IList<Hashtable> list = null;

            Hashtable ht = new Hashtable();

            String KeyName = "";

            if (nFilterKey > 0)
            {
                KeyName = String.Format("FILTERKEY{0}", nFilterKey);
                ht.Add(KeyName, KeyName);
            }

            // 검색어(전화번호, 이름..)
            if (!String.IsNullOrEmpty(SearchText))
            {
                KeyName = String.Format("SEARCHKEY{0}", nSearchKey);
                ht.Add(KeyName, KeyName);

                int SearchKey = 0;

                switch (nSearchKey)
                {
                    case 0: // 이름
                        ht.Add("SEARCHTEXT", "%" + StringUtil.RemoveDash(SearchText.Trim()) + "%");
                        break;
                    case 1:
                        if (!int.TryParse(SearchText, out SearchKey))
                            SearchKey = 0;
                        ht.Add("SEARCHTEXT", SearchKey);
                        break;
                    case 2:
                        if (!int.TryParse(SearchText, out SearchKey))
                            SearchKey = 0;
                        ht.Add("SEARCHTEXT", SearchKey);
                        break;
                    case 3: // 주문내역
                            // 전체 주문내역.
                        Hashtable htGoods = new Hashtable();
                        htGoods.Add("SEARCHTEXT", "%" + StringUtil.RemoveDash(SearchText.Trim()) + "%");   // 상품이름...
                        IList<String> listRtn = null;
                        listRtn = mSqlMapper.QueryForList<String>("V2Goods.SelectGoodsCodeByName", htGoods);
                        // Unlike the list method, no GOODS_CODE key is added when no goods name
                        // matches.
                        if (null != listRtn && listRtn.Count > 0)
                        {
                            ht.Add("GOODS_CODE", listRtn.ToArray());//상품코드...
                        }
                        break;
                    case 4: // 간편식 주문 상세
                        ht.Add("SEARCHTEXT", SearchText.Trim());//간편식 주문번호...
                        break;
                    case 5:
                        ht.Add("SEARCHTEXT", "%" + SearchText.Trim() + "%");
                        break;
                    case 6:
                        ht.Add("SEARCHTEXT", "%" + SearchText.Trim() + "%");
                        break;
                }
            }

            if (bForSMS)
            {
                ht.Add("FOR_SMS", "FOR_SMS");
            }

            try
            {
                // Same statement choice as the list method: keys 3 and 4 count through the
                // purchase-based statement, all others through SelectCountCustomerAll0.
                switch (nSearchKey)
                {
                    case 3: // 상품 주문내역 OR 간편식주문번호
                    case 4: // 상품 주문내역 OR 간편식주문번호
                        // 전체 주문내역으로 조회한다.
                        list = mSqlMapper.QueryForList<Hashtable>("V2Goods.SelectCountCustomerAllByBuy", ht);
                        break;
                    default:
                        list = mSqlMapper.QueryForList<Hashtable>("Customer.SelectCountCustomerAll0", ht);
                        break;
                }
            }
            catch (Exception)
            {
            }

            // Only a result of exactly one row is read: its CNT value goes through ToString and
            // int.Parse, e.g. "57" gives 57. No rows, several rows or a failed query give 0.
            if (null != list && list.Count == 1)
            {
                Hashtable rtnht = list[0];

                string a = rtnht["CNT"].ToString();

                nRet = int.Parse(a);
            }

            return nRet;
        }
        #endregion

        //기존 신정 개선 코드
        #region 고객정보 찾기 : SearchCustomInfo, SearchCustomInfoCnt, SearchCustomInfoPerCnt
        public IList<CustomerInfo> SearchCustomInfo(string sSearcher, SEARCH_TYPE eType)
        {
            // A null searcher lists every customer, and that query is not wrapped in try/catch, so
            // its exceptions reach the caller. Otherwise the SEARCH_TYPE picks a phone-number or
            // name query, and any other type returns null.
            IList<CustomerInfo> retList = null;

            if (sSearcher == null)
            {
                retList = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerAll", null);
            }
            else
            {
                Hashtable ht = new Hashtable();
                switch (eType)
                {
                    case SEARCH_TYPE.PHONE_NUM:
                        // The phone number is trimmed and passed through StringUtil.RemoveDash,
                        // and matched as given. The name branch below wraps the trimmed name in %
                        // instead.
                        ht.Add("CUSTOMER_TEL_NUM", StringUtil.RemoveDash(sSearcher.Trim()));
                        try
                        {
                            retList = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerByPhoneNum", ht);
                        }
                        catch (Exception E)
                        {
                            // On a query error the message is shown and retList stays null.
                            MessageBox.Error("[DaoBaseCRM] Customer.SelectCustomerByPhoneNum / Exception " + E.Message);
                        }
                        break;
                    case SEARCH_TYPE.NAME:
                        ht.Add("CUSTOMER_NAME", "%" + sSearcher.Trim() + "%");
                        try
                        {
                            retList = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerByName", ht);
                        }
                        catch (Exception E)
                        {
                            MessageBox.Error("[DaoBaseCRM] Customer.SelectCustomerByName / Exception " + E.Message);
                        }
                        break;
                }
            }

            return retList;
        }

        /// <summary>
        /// Counting counterpart of SearchCustomInfo with the same branch rules; the result comes
        /// from the CNT column of a single returned row, and anything else gives 0.
        /// </summary>
        public int SearchCustomInfoCnt(string sSearcher, SEARCH_TYPE eType)
        {
            int nRet = 0;
            IList<Hashtable> retList = null;

            if (sSearcher == null)
            {
                // No try/catch on this branch, so an error in the unfiltered count is not turned
                // into 0.
                retList = mSqlMapper.QueryForList<Hashtable>("Customer.SelectCountCustomerAll", null);
            }
            else
            {
                Hashtable ht = new Hashtable();
                switch (eType)
                {
                    case SEARCH_TYPE.PHONE_NUM:
                        ht.Add("CUSTOMER_TEL_NUM", StringUtil.RemoveDash(sSearcher.Trim()));
                        try
                        {
                            retList = mSqlMapper.QueryForList<Hashtable>("Customer.SelectCountCustomerByPhoneNum", ht);
                        }
                        catch (Exception E)
                        {
                            MessageBox.Error("[DaoBaseCRM] Customer.SelectCountCustomerByPhoneNum / Exception " + E.Message);
                        }
                        break;
                    case SEARCH_TYPE.NAME:
                        ht.Add("CUSTOMER_NAME", "%" + sSearcher.Trim() + "%");
                        try
                        {
                            retList = mSqlMapper.QueryForList<Hashtable>("Customer.SelectCountCustomerByName", ht);
                        }
                        catch (Exception E)
                        {
                            MessageBox.Error("[DaoBaseCRM] Customer.SelectCountCustomerByName / Exception " + E.Message);
                        }
                        break;
                }
            }

            if (null != retList && retList.Count == 1)
            {
                Hashtable rtnht = retList[0];
                string a = rtnht["CNT"].ToString();
                nRet = int.Parse(a);
            }

            return nRet;
        }

        /// <summary>
        /// Paged and sorted version of SearchCustomInfo: STARTIDX, LIMITCNT, ORDERCOLUMN and
        /// SORTMETHOD are put in the map before the branch, so all three queries receive them. The
        /// defaults sort newest first by CREATE_DATE.
        /// </summary>
        public IList<CustomerInfo> SearchCustomInfoPerCnt(string sSearcher, SEARCH_TYPE eType, int nStartIdx, int nCount, string sSortedColName = "CREATE_DATE", SortOrder eSortorder = SortOrder.Descending)
        {
            IList<CustomerInfo> retList = null;

            Hashtable ht = new Hashtable();

            // A negative start index is clamped to 0, e.g. -5 becomes 0. nCount is passed through
            // unchecked.
            if (nStartIdx < 0)
                nStartIdx = 0;

            ht.Add("STARTIDX", nStartIdx);
            ht.Add("LIMITCNT", nCount);
            ht.Add("ORDERCOLUMN", sSortedColName);
            // Only Descending maps to DESC; Ascending and Unspecified both give ASC, the reverse
            // of the fallback in SelectCustomerList.
            ht.Add("SORTMETHOD", (eSortorder == SortOrder.Descending ? "DESC" : "ASC"));

            if (sSearcher == null)
            {
                retList = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerAll", ht);
            }
            else
            {
                switch (eType)
                {
                    case SEARCH_TYPE.PHONE_NUM:
                        ht.Add("CUSTOMER_TEL_NUM", StringUtil.RemoveDash(sSearcher.Trim()));
                        try
                        {
                            retList = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerByPhoneNum", ht);
                        }
                        catch (Exception E)
                        {
                            MessageBox.Error("[DaoBaseCRM] Customer.SelectCustomerByPhoneNum / Exception " + E.Message);
                        }
                        break;
                    case SEARCH_TYPE.NAME:
                        ht.Add("CUSTOMER_NAME", "%" + sSearcher.Trim() + "%");
                        try
                        {
                            retList = mSqlMapper.QueryForList<CustomerInfo>("Customer.SelectCustomerByName", ht);
                        }
                        catch (Exception E)
                        {
                            MessageBox.Error("[DaoBaseCRM] Customer.SelectCustomerByName / Exception " + E.Message);
                        }
                        break;
                }
            }

            return retList;
        }
        #endregion
        #region 고객정보 가져오기 : GetCustomInfo, GetCustomUnpaidInfo
        /// 특정 고객코드와 매칭되는 고객정보 가져오기
        /// <param name="sCustomerNum">고객코드</param>
        /// <returns>DB에서 구한 고객정보</returns>
        public CustomerInfo GetCustomInfo(string sCustomerNum)
        {
            // Returns null when no row matches or when the query throws.
            CustomerInfo retCustom = null;

            Hashtable ht = new Hashtable();
            // The customer code argument is bound as CUSTOMER_TEL_NUM and run through the
            // phone-number statement, without the trim and dash removal that the search methods
            // apply.
            ht.Add("CUSTOMER_TEL_NUM", sCustomerNum);

            try
            {
                retCustom = mSqlMapper.QueryForObject<CustomerInfo>("Customer.SelectCustomerByPhoneNum", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Customer.SelectCustomerByPhoneNum / Exception " + e.Message);
            }

            return retCustom;
        }

        /// 특정 고객코드에 매칭되는 미결제 주문내역 가져오기
        /// <param name="CustomPhoneNum">고객코드</param>
        /// <returns>DB에서 구한 고객미결제 주문내역</returns>
        public IList<Order> GetCustomUnpaidInfo(string CustomPhoneNum)
        {
            // Null is returned if the query throws; callers should check for it as well as for an
            // empty list.
            IList<Order> retList = null;

            Hashtable ht = new Hashtable();
            ht.Add("CUSTOMER_TEL_NUM", CustomPhoneNum);

            try
            {
                retList = mSqlMapper.QueryForList<Order>("Customer.SelectIsUnpaidOrderList", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Customer.SelectIsUnpaidOrderList / Exception " + e.Message);
            }

            return retList;
        }
        #endregion

        /// <summary>
        /// Sets the memo of the customer identified by CUSTOMER_TEL_NUM through the inherited
        /// update helper and returns its bool result unchanged.
        /// </summary>
        public bool updateCustomerMemo(string CUSTOMER_TEL_NUM, string CUSTOMER_MEMO)
        {
            return update("Customer.UpdateCustomerMemo", new Hashtable
            {
                { "CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM },
                { "CUSTOMER_MEMO", CUSTOMER_MEMO }
            });
        }

        #region 고객 정보 생성/업데이트 : insertCustomer, insertReplaceCustomer, updateCustomer
        /// <summary>
        /// Returns 0 when InsertData reports success, -1 when it reports failure, and -99 after
        /// logging an exception. CREATE_DATE, UPDATE_DATE, REFERID and CUSTOMER_MEMO are not passed
        /// here.
        /// </summary>
        public int insertCustomer(Customer customer)
        {
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                ht.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                ht.Add("ZIPCODE", customer.ZIPCODE);
                ht.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                ht.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                ht.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                ht.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                ht.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                ht.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                ht.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                ht.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                ht.Add("CURRPOINT", customer.CURRPOINT);

                // The statement lives under the Order map namespace, not Customer.
                return InsertData("Order.InsertCustomer", ht) == true ? 0 : -1;
            }
            catch (Exception E)
            {
                Log.Error(E.Message);
            }
            return -99;
        }

        /// <summary>
        /// Unlike insertCustomer, this also sends the creation and update dates, REFERID and memo,
        /// and returns whatever the inherited insert helper returns. -99 means an exception, which
        /// is logged and also shown as a warning toast.
        /// </summary>
        public int insertReplaceCustomer(Customer customer)
        {
            try
            {
                Hashtable ht = new Hashtable()
                {
                    { "CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM },
                    { "CUSTOMER_NAME", customer.CUSTOMER_NAME },
                    { "ZIPCODE", customer.ZIPCODE },
                    { "CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1 },
                    { "CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2 },
                    { "DISPLAY_ADDR", customer.DISPLAY_ADDR },
                    { "BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG },
                    { "CREATE_DATE", customer.CREATE_DATE },
                    { "UPDATE_DATE", customer.UPDATE_DATE },
                    { "NEW_ZIPCODE", customer.NEW_ZIPCODE },
                    { "ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1 },
                    { "ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2 },
                    { "ADDRESS_GUBUN", customer.ADDRESS_GUBUN },
                    { "CURRPOINT", customer.CURRPOINT },
                    { "REFERID", customer.REFERID },
                    { "CUSTOMER_MEMO", customer.CUSTOMER_MEMO }
                };

                return insert("Order.InsertReplaceCustomer", ht);
            }
            catch (Exception E)
            {
                Log.Error(E);
                common.ToastsManager.toastsWarning( "insertReplaceCustomer : " + E.Message , 10 * 1000 );
            }
            return -99;
        }

        /// <summary>
        /// Uses the same fields as insertCustomer, keyed by CUSTOMER_TEL_NUM: 0 for success, -1 for
        /// failure, and -99 when an exception is swallowed without logging.
        /// </summary>
        public int updateCustomer(Customer customer)
        {
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("CUSTOMER_TEL_NUM", customer.CUSTOMER_TEL_NUM);
                ht.Add("CUSTOMER_NAME", customer.CUSTOMER_NAME);
                ht.Add("ZIPCODE", customer.ZIPCODE);
                ht.Add("CUSTOMER_ADDRESS_1", customer.CUSTOMER_ADDRESS_1);
                ht.Add("CUSTOMER_ADDRESS_2", customer.CUSTOMER_ADDRESS_2);
                ht.Add("DISPLAY_ADDR", customer.DISPLAY_ADDR);
                ht.Add("BLD_ADDR_FLAG", customer.BLD_ADDR_FLAG);
                ht.Add("NEW_ZIPCODE", customer.NEW_ZIPCODE);
                ht.Add("ROAD_NAME_ADDRESS_1", customer.ROAD_NAME_ADDRESS_1);
                ht.Add("ROAD_NAME_ADDRESS_2", customer.ROAD_NAME_ADDRESS_2);
                ht.Add("ADDRESS_GUBUN", customer.ADDRESS_GUBUN);
                ht.Add("CURRPOINT", customer.CURRPOINT);

                return UpdateData("Order.UpdateCustomer", ht) == true ? 0 : -1;
            }
            catch (Exception)
            {
            }
            return -99;
        }
        #endregion
        
        #region 정산 상태 List : SelectSalesCloseStatusList
        /// <summary>
        /// 정산 상태를 요청해 결과 확인해본다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="sConditon"></param>
        public List<SalesClose> SelectSalesCloseStatusList(SEARCH_UNIT eType, string sConditon)
        {
            // Null is returned when eType is neither Date nor Month or the query throws.
            IList<SalesClose> ucList = null;

            Hashtable ht = new Hashtable();

            switch (eType)
            {
                // 일(월검색)별 영업관리 명세 리스트(날짜)
                case SEARCH_UNIT.Date:
                    try
                    {
                        // For daily rows, the condition string is sent as MONTH. For monthly rows
                        // it is sent as YEAR, so the caller must match its string to the unit.
                        ht.Add("MONTH", sConditon);
                        ucList = mSqlMapper.QueryForList<SalesClose>("SalesClose.SelectSalesCloseStatusByDay", ht);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Error("[DaoBaseCRM] SalesClose.SelectSalesCloseStatusByDay / Exception " + e.Message);
                    }
                    break;

                // 월(년검색)별 영업관리 명세 리스트(월)
                case SEARCH_UNIT.Month:
                    try
                    {
                        ht.Add("YEAR", sConditon);
                        ucList = mSqlMapper.QueryForList<SalesClose>("SalesClose.SelectSalesCloseStatusByMonth", ht);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Error("[DaoBaseCRM] SalesClose.SelectSalesCloseStatusByMonth / Exception " + e.Message);
                    }
                    break;
            }

            // The as cast gives null whenever the mapper's IList is not actually a
            // List<SalesClose>, as well as when ucList is null.
            return ucList as List<SalesClose>;
        }

        /// <summary>
        /// 일별 영업관리(현황) 리스트
        /// eType=SEARCH_UNIT.Date
        /// => SP에서 처리해서,
        ///    ORDER_DATE date 컬럼으로 넘겨오는걸...
        ///    ORDER_DATE nvarchar(10) 컬럼으로 바꿔서 삽입한다.
        ///    날짜순으로 정렬까지 해준다.
        /// /// 월별 영업관리(현황) 리스트
        /// eType=SEARCH_UNIT.Month
        /// => SP에서 처리해서,
        ///    YearMonth nvarchar(10) 컬럼으로 넘겨오는걸...
        ///    ORDER_DATE nvarchar(07) 컬럼으로 바꿔서 삽입한다.
        ///    날짜순으로 정렬까지 해준다.
        /// </summary>
        /// <param name="eType"></param>
        /// <returns></returns>
        public List<SalesClose> GetSelectSalesCloseStatusList(SEARCH_UNIT eType)
        {
            // Same unit switch as SelectSalesCloseStatusList, but the statements take no
            // parameters.
            IList<SalesClose> ucList = null;

            switch (eType)
            {
                case SEARCH_UNIT.Date:
                    try
                    {
                        ucList = mSqlMapper.QueryForList<SalesClose>("SalesStatus.SelectSalesCloseStatusByDate", null);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesCloseStatusByDate / Exception " + e.Message);
                    }
                    break;

                case SEARCH_UNIT.Month:
                    try
                    {
                        ucList = mSqlMapper.QueryForList<SalesClose>("SalesStatus.SelectSalesCloseStatusByMonth", null);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Error("[DaoBaseCRM] SalesStatus.SelectSalesCloseStatusByMonth / Exception " + e.Message);
                    }
                    break;
            }

            // As above, the cast turns a non-List result or a failed query into null.
            return ucList as List<SalesClose>;
        }
        #endregion
        #region LastClosing 관련 : SelectLastClosingData, SelectLastClosingDataTwo
        /// <summary>
        /// 직전에 마지막으로 정산한 정산데이터를 찾아 가져온다.
        /// </summary>
        /// <returns></returns>
        public SalesClose SelectLastClosingData(String sLastClosingDate = "")
        {
            // An empty or null date leaves LAST_CLOSE_DATE out of the map, so the statement runs
            // with no date key.
            IList<SalesClose> ucList = null;
            Hashtable ht = new Hashtable();
            if (!String.IsNullOrEmpty(sLastClosingDate))
            {
                ht.Add("LAST_CLOSE_DATE", sLastClosingDate);
            }
            try
            {
                ucList = mSqlMapper.QueryForList<SalesClose>("SalesStatus.SelectLastClosingData", ht);
            }
            catch (Exception)
            {
                common.ToastsManager.toastsError( "[DaoBaseCRM] SalesStatus.SelectLastClosingData / Exception " , 10 * 1000 );
            }

            // Only the first row is used; null is returned when there are no rows or the query
            // failed.
            if (ucList != null && ucList.Count > 0)
            {
                return ucList[0];
            }

            return null;
        }

        /// <summary>
        /// 직전에 마지막으로 정산한 정산데이터를 모두 찾아 가져온다.
        /// </summary>
        /// <returns></returns>
        public IList<SalesClose> SelectLastClosingDataTwo(String sLastClosingDate = "")
        {
            // Returns the whole row list rather than the first row; null after an error, which is
            // shown as a toast without the exception text.
            IList<SalesClose> ucList = null;
            Hashtable ht = new Hashtable();
            if (!String.IsNullOrEmpty(sLastClosingDate))
            {
                ht.Add("LAST_CLOSE_DATE", sLastClosingDate);
            }
            try
            {
                ucList = mSqlMapper.QueryForList<SalesClose>("SalesStatus.SelectLastClosingDataTwo", ht);
            }
            catch (Exception)
            {
                common.ToastsManager.toastsError( "[DaoBaseCRM] SalesStatus.SelectLastClosingDataTwo / Exception " , 10 * 1000 );
            }

            return ucList;
        }
        #endregion
        #region 매출현황 가져오기 : SelectClosingSummery, SelectOrderClosingPos, SelectStatSummary, SelectStatDurationSummary
        /// <summary>
        /// Returns a summary for SALES_DATE, optionally narrowed by payment method, order type or
        /// order source. It never returns null: a null query result and a caught exception both
        /// become an empty OrderSummery.
        /// </summary>
        internal OrderSummery SelectClosingSummery(string SALES_DATE, string sPayMethod = "", string sOrderType = "", string sOrderFrom = "")
        {
            //POS CUT 세부합산...
            try
            {
                var ht = new Hashtable
                {
                    { "SALES_DATE", SALES_DATE}
                };

                // The payment method is matched case-insensitively through ToUpper against seven
                // single-letter codes, and the match adds that letter as its own key. Any other
                // letter adds nothing, so no payment filter applies.
                if (!string.IsNullOrEmpty(sPayMethod))
                {
                    switch (sPayMethod.ToUpper())
                    {
                        case "C":
                            ht.Add("C", "c");
                            break;

                        case "S":
                            ht.Add("S", "S");
                            break;

                        case "F":
                            ht.Add("F", "F");
                            break;

                        case "P":
                            ht.Add("P", "P");
                            break;

                        case "N":
                            ht.Add("N", "N");
                            break;

                        case "M":
                            ht.Add("M", "M");
                            break;

                        case "I":
                            ht.Add("I", "I");
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(sOrderType))
                {
                    ht.Add("ORDER_TYPE", sOrderType);
                }

                // Each known order source forces ORDER_TYPE "D" and adds a source key: the two
                // delivery apps get their manager's NAME constant, and "TEL" gets an empty string.
                // Unknown sources add no keys.
                if (!string.IsNullOrEmpty(sOrderFrom))
                {
                    switch (sOrderFrom.ToUpper())
                    {
                        case "BAEMIN":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("BAEMIN", BaeminOrderManager.NAME);
                            break;

                        case "YOGIYO":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("YOGIYO", YogiyoOrderManager.NAME);
                            break;

                        case "TEL":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("TEL", "");
                            break;
                    }
                }

                return mSqlMapper.QueryForObject<OrderSummery>("SalesStatus.SelectClosingSummery", ht) ?? new OrderSummery();
            }
            catch (Exception E)
            {
                common.ToastsManager.toastsError( "[DaoBaseCRM] SalesStatus.SelectClosingSummery / Exception \r\rn" + E.Message , 10 * 1000);
            }
            return new OrderSummery();
        }

        /// <summary>
        /// Lists the orders between the two timestamps passed as ORDER_DATE_START and
        /// ORDER_DATE_END; null means the query threw and a toast was shown.
        /// </summary>
        internal IList<Order> SelectOrderClosingPos(DateTime dtStart, DateTime dtEnd)
        {
            //POS CUT 세부합산...
            try
            {
                var ht = new Hashtable
                {
                    { "ORDER_DATE_START", dtStart},
                    {"ORDER_DATE_END", dtEnd}
                };

                var list = mSqlMapper.QueryForList<Order>("SalesStatus.SelectOrderClosingPos", ht);

                return list;
            }
            catch (Exception)
            {
                common.ToastsManager.toastsError( "[DaoBaseCRM] SalesStatus.SelectOrderClosingPos / Exception " , 10 * 1000 );
            }
            return null;
        }

        /// <summary>
        /// [내부냉장고] 정산단계에서 사용할 합산요청,결과확인
        /// </summary>
        internal OrderSummery SelectStatSummary(DateTime dateSTime, string sPayMethod = "", string sOrderType = "", string sOrderFrom = "")
        {
            // The filter keys are built exactly as in SelectClosingSummery, except that the date
            // is a DateTime passed as ORDER_DATE instead of the SALES_DATE string.
            IList<OrderSummery> order = null;
            try
            {
                var ht = new Hashtable();
                ht.Add("ORDER_DATE", dateSTime);

                if (!string.IsNullOrEmpty(sPayMethod))
                {
                    switch (sPayMethod.ToUpper())
                    {
                        case "C":
                            ht.Add("C", "c");
                            break;

                        case "S":
                            ht.Add("S", "S");
                            break;

                        case "F":
                            ht.Add("F", "F");
                            break;

                        case "P":
                            ht.Add("P", "P");
                            break;

                        case "N":
                            ht.Add("N", "N");
                            break;

                        case "M":
                            ht.Add("M", "M");
                            break;

                        case "I":
                            ht.Add("I", "I");
                            break;
                    }
                }
                if (!string.IsNullOrEmpty(sOrderType))
                {
                    ht.Add("ORDER_TYPE", sOrderType);
                }
                if (!string.IsNullOrEmpty(sOrderFrom))
                {
                    switch (sOrderFrom.ToUpper())
                    {
                        case "BAEMIN":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("BAEMIN", BaeminOrderManager.NAME);
                            break;

                        case "YOGIYO":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("YOGIYO", YogiyoOrderManager.NAME);
                            break;

                        case "TEL":
                            ht.Add("ORDER_TYPE", "D");
                            ht.Add("TEL", "");
                            break;
                    }
                }

                order = mSqlMapper.QueryForList<OrderSummery>("SalesStatus.SelectStatSummary", ht);
            }
            catch (Exception)
            {
                common.ToastsManager.toastsError( "[DaoBaseCRM] SalesStatus.SelectStatSummary / Exception " , 10 * 1000 );
            }
            // A single row is expected; zero or several rows, or a failed query, give an empty
            // OrderSummery, so callers never receive null.
            if (null != order && order.Count == 1)
            {
                return order[0];
            }

            return new OrderSummery();
        }

        /// <summary>
        /// Sums orders between startTime and endTime, sent as ORDER_START_DT and ORDER_END_DT. It
        /// returns the one result row, or an empty OrderSummery for any other row count or on
        /// error.
        /// </summary>
        internal OrderSummery SelectStatDurationSummary( DateTime startTime , DateTime endTime )
        {
            IList<OrderSummery> order = null;
            try
            {
                var ht = new Hashtable();
                ht.Add("ORDER_START_DT", startTime );
                ht.Add("ORDER_END_DT", endTime);

                order = mSqlMapper.QueryForList<OrderSummery>("SalesStatus.SelectStatDurationSummary", ht);
            }
            catch (Exception)
            {
                common.ToastsManager.toastsError( "[DaoBaseCRM] SalesStatus.SelectStatDurationSummary / Exception " , 10 * 1000 );
            }
            if (null != order && order.Count == 1)
            {
                return order[0];
            }

            return new OrderSummery();
        }
        #endregion
    }
}
