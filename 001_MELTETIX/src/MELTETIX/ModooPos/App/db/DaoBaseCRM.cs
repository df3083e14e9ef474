/*
 * Reads and writes customer, order, account and common-code records for the CRM screens through an
 * iBATIS.NET data mapper pointed at a fixed database file. The constructor points the shared
 * mapper at that file, and each public method then builds a Hashtable of named parameters and runs
 * one mapped statement by id, such as "Order.GetOrder" or "CydeNia.SelectCommonCodeByGroup".
 * Almost every method catches its own exceptions, reports them through MessageBox.Error or
 * ToastsManager.toastsError, and hands back null, an empty string, 0 or -1 instead of throwing.
 * Single-row lookups differ in which row they pick: first, last, or only when exactly one row
 * matches.
 */
using IBatisNet.DataMapper;
using log4net;
using log4net.Config;
using MELTETIX.ModooPos.App.common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
		/// <summary>
		/// Uses the mapper from Mapper.Instance(), which is the library's shared instance, so
		/// setting its connection string here changes it for every other user of that mapper. The
		/// "Data Source=...;Version=3;" form is an SQLite connection string, and the path comes
		/// only from PathUtils.getDbFile().
		/// </summary>
		public DaoBaseCRM()
		{
			try {
				mSqlMapper = Mapper.Instance();

				// 마이콜 연동 DB 경로는 고정된 경로만 사용
				string sDBfile = PathUtils.getDbFile();
				// For example, a file path of C:\pos\app.db becomes "Data
				// Source=C:\pos\app.db;Version=3;".
				string sConn = string.Format("Data Source={0};Version=3;", sDBfile);

				mSqlMapper.DataSource.ConnectionString = sConn;
			}
			catch (Exception ex) {
                // On failure the error is logged and shown, but the object is still built and
                // mSqlMapper may be left unset, so later calls fall into their own catch blocks.
                Log.Error(ex);
				MessageBox.Error("[DaoBaseCRM Create] Exception " + ex.Message);
            }
        }

        /// <summary>
        /// Flushes the mapper's caches when this object is collected. Because the mapper is shared,
        /// this also clears cached results for other DAOs using it.
        /// </summary>
        ~DaoBaseCRM()
        {
            if (mSqlMapper != null)
            {
                mSqlMapper.FlushCaches();
                mSqlMapper = null;
            }
        }

        /// <summary>
        /// Cuts a list into consecutive chunks of splitRange items, with a shorter chunk at the
        /// end. For example, 5 items with splitRange 2 give [0,1], [2,3], [4]. A null source or a
        /// splitRange of 0 throws inside the query, and the catch turns that into a null return.
        /// </summary>
        private List<List<T>> split<T>(List<T> source, int splitRange) 
        {
            try
            {
                return
                    source
                    // '원래의 인덱스, 원래의 T자료형'의 형식으로 변환
                    .Select((x, i) => new { Index = i, Value = x })
                    // 원하는 범위로 묶음
                    .GroupBy(x => x.Index / splitRange)
                    // 각각 List<T>로 붙임
                    // 이렇게 붙는 List의 갯수인 IEnumerable로 받음
                    .Select(x => x.Select(v => v.Value).ToList())
                    // 그 IEnumerable을 List로 변환
                    .ToList();
            }
            catch (Exception) 
            {
            }
            return null;
        }

        /// <summary>
        /// 공통 코드 조회
        /// </summary>
        /// <param name="sCommonGroup"></param>
        /// <returns></returns>
        public IList<CommonCode> SelectCommonCodeByGroup(string sCommonGroup, string sOrderKey = "", string sSortingMethod = "")
        {
            IList<CommonCode> oList = null;
            try
            {
                Hashtable Condition = new Hashtable();
                Condition.Add("CODE_GROUP", sCommonGroup);
                // A sort key is sent only when one is given, and it is always paired with
                // ascending order, so the mapped statement sorts only when ORDER_KEY is present.
                if (!string.IsNullOrEmpty(sOrderKey))
                {
                    Condition.Add("ORDER_KEY", sOrderKey);
                    Condition.Add("SORT_MATHOD", "ASC");
                }
                oList = mSqlMapper.QueryForList<CommonCode>("CydeNia.SelectCommonCodeByGroup", Condition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] CydeNia.SelectCommonCodeByGroup / Exception " + ex.Message);
            }

            return oList;
        }

        /// <summary>
        /// 고객의 최근거래정보를 찾는다 - 마지막으로 거래된 카드번호 코드 정보만 반환
        /// </summary>
        /// <param name="sCID"></param>
        /// <returns></returns>
        public string SelectMyLastPrepaidCmpID(string sCID)
        {
            // The empty string is the result for every case where no single row is found,
            // including a failed query.
            string sPrepaidCmpID = "";
            IList<Hashtable> oList = null;
            try
            {
                // 해당번호의 거래내역을 찾음
				Hashtable oCondition = new Hashtable();
				// A null sCID makes Trim throw here, which the catch reports, and the method then
				// returns "".
				oCondition.Add("CUSTOMER_TEL_NUM", sCID.Trim());
                
                oList = mSqlMapper.QueryForList<Hashtable>("Order.SelectMyLastPrepaidCmpID", oCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectMyLastPrepaidCmpID / Exception " + ex.Message);
            }

			// Only an exactly single-row result is used; zero rows or several rows both leave the
			// empty string.
			if (oList != null && oList.Count == 1)
			{
				Hashtable table = oList[0];
				// 마지막 1건의 카드번호
				sPrepaidCmpID = table["PREPAIDCMPCODE"].ToString();
			}

			return sPrepaidCmpID;
        }

        /// <summary>
        /// 공통 코드 조회
        /// </summary>
        /// <param name="sCommonGroup"></param>
        /// <returns></returns>
        public int SelectSameCommonCode(string sCommonGroup, string sCode)
        {
            // Returns the SEQ_NO of the first row matching both group and code, or 0 when nothing
            // matches or the query fails, so callers cannot tell a missing row from an error by
            // this value.
            IList<CommonCode> oList = null;
            try
            {
                Hashtable Condition = new Hashtable();
                Condition.Add("CODE_GROUP", sCommonGroup);
                Condition.Add("CODE", sCode);
                oList = mSqlMapper.QueryForList<CommonCode>("CydeNia.SelectSameCommonCode", Condition);
                if (oList != null && oList.Count > 0)
                {
                    return oList[0].SEQ_NO;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] CydeNia.SelectCommonCodeByGroup / Exception " + ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// 공통 코드 그룹 전체 삭제
        /// </summary>
        /// <returns>삭제된 행 수, 오류 : -1</returns>
        public int DeleteCommonCodeByGroup(string sCommonGroup)
        {
            // Returns the number of rows the delete removed, which is 0 when the group had none,
            // or -1 when an exception was caught.
            try
            {
                Hashtable Condition = new Hashtable();
                Condition.Add("CODE_GROUP", sCommonGroup);
                return mSqlMapper.Delete("CydeNia.DeleteCommonCodeByGroup", Condition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] CydeNia.DeleteCommonCodeByGroup / Exception " + ex.Message);
            }
            return -1;
        }

        /// <summary>
        /// 공통 코드 추가
        /// </summary>
        public bool InsertCommonCode(string sCommonGroup, string sCode, string sCodeName, string sCodeDesc = null)
        {
            // Has no try block of its own; failure handling and the bool result come from
            // InsertData in the base class. When sCodeDesc is left out, CODE_DESC is still added
            // with a null value, because Hashtable accepts null values.
            Hashtable Condition = new Hashtable();
            Condition.Add("CODE_GROUP", sCommonGroup);
            Condition.Add("CODE", sCode);
            Condition.Add("CODE_NAME", sCodeName);
            Condition.Add("CODE_DESC", sCodeDesc);
            return InsertData("CydeNia.InsertCommonCode", Condition);
        }

		/// <summary>
		/// 계정정보
		/// 계정 ID로 조회
		/// </summary>
		/// <param name="sID">계정 ID</param>
		/// <returns></returns>
		public IList<MyAccount> SelectMyAccount(string sID)
		{
			// Returns every account row matching the ID, or null on a failed query.
			IList<MyAccount> oList = null;
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable.Add("ID", sID);

				oList = mSqlMapper.QueryForList<MyAccount>("CydeNia.SelectMyAccount", hashtable);
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] CydeNia.SelectMyAccount / Exception " + ex.Message);
			}

			return oList;
		}

        /// <summary>
        /// 마지막 로그인 계정 정보 조회
        /// </summary>
        /// <returns></returns>
        public MyAccount SelectLastAccount()
        {
            // Sends an empty parameter table, so which account counts as "last" is decided wholly
            // by the mapped statement; the first row it returns is taken, or null if there is
            // none.
            IList<MyAccount> oList = null;
            try
            {
                Hashtable hashtable = new Hashtable();
                oList = mSqlMapper.QueryForList<MyAccount>("CydeNia.SelectLastAccount", hashtable);

				return oList?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] CydeNia.SelectLastAccount / Exception " + ex.Message);
            }

            return null;
        }

		/// <summary>
		/// 주문 리스트 조회
		/// </summary>
		/// <param name="hashtable"></param>
		/// <returns></returns>
		public IList<Order> selectOrderList(Hashtable hashtable)
        {
            // Passes the caller's table straight through, so the keys it must hold are set by the
            // caller and the mapped statement. Errors show as a toast with 10000 passed as its
            // duration argument, and the method returns null.
            try
            {
                return mSqlMapper.QueryForList<Order>("Order.SelectOrderList", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("selectOrderList / Exception " + ex.Message, 10000);
            }
            return null;
        }

		/// <summary>
		/// 자동 완료 가능한 주문건 리스트 조회
		/// </summary>
		/// <param name="SALES_DATE"></param>
		/// <returns></returns>
		public IList<Order> selectCanAutoCompleteOrderList(string SALES_DATE)
		{
			// Filters only by SALES_DATE; the rule for which orders can auto-complete lives in the
			// mapped statement.
			try
			{
				Hashtable hashtable = new Hashtable();
				hashtable.Add("SALES_DATE", SALES_DATE);

				return mSqlMapper.QueryForList<Order>("Order.SelectCanAutoCompleteOrderList", hashtable);
			}
			catch (Exception ex)
			{
				ToastsManager.toastsError("selectCanAutoCompleteOrderList / Exception " + ex.Message, 10000);
			}
			return null;
		}

		/// <summary>
		/// 영업판매매출 - 본점 판매 내역 조회
		/// 거래번호, 고객전화번호, 주문일기준 (오늘이면 전영업일 시작 시간부터, 전영업일이면 1일간)
		/// </summary>
		/// <returns></returns>
		public IList<Order> SelectMainShopOrderList(Hashtable ht)
        {
            // The keys in ht are passed unchanged to the mapped statement; null comes back only
            // when the query throws.
            IList<Order> oList = null;
            try
            {
                oList = mSqlMapper.QueryForList<Order>("CydeNia.SelectMainShopOrderList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] CydeNia.SelectMainShopOrderList / Exception " + ex.Message);
            }
            return oList;
        }

        /// <summary>
        /// 판매중인 주문 정보를 반환한다 (상품담기시 사용)
        /// </summary>
        /// <param name="table_id"></param>
        /// <returns></returns>
        public Order getOnSaleShopOrder(string table_id, string SALES_DATE)
        {
            // table_id is sent under the CUSTOMER_TEL_NUM key, and only orders whose status is S
            // or D on the given sales date are matched. When several match, the first row is
            // returned; with none, FirstOrDefault gives null.
            try
            {
				Hashtable hashtable = new Hashtable();
				hashtable.Add("CUSTOMER_TEL_NUM", table_id);
				hashtable.Add("ORDER_STATUS_IN", new string[] { "S", "D" });
				hashtable.Add("SALES_DATE", SALES_DATE);

				return mSqlMapper.QueryForList<Order>("Order.GetOrder", hashtable)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("gelectOnShopOrder / Exception " + ex.Message, 10000);
            }

            return null;
        }

        /// <summary>
        /// Runs the same "Order.GetOrder" statement with caller-built conditions but takes the last
        /// row rather than the first, so for the same conditions it can return a different order
        /// than getOnSaleShopOrder.
        /// </summary>
        public Order getOrder(Hashtable hashtable)
        {
            try
            {
                return mSqlMapper.QueryForList<Order>("Order.GetOrder", hashtable)?.LastOrDefault();
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError("getOrder : " + ex.Message, 10000);
            }
            return null;
        }

		/// <summary>
		/// 영업판매매출 - 본점 판매 내역 조회
		/// 거래번호, 고객전화번호, 주문일기준 (오늘이면 전영업일 시작 시간부터, 전영업일이면 1일간)
		/// </summary>
		/// <param name="ht"></param>
		/// <returns></returns>
		public IList<Order> SelectMainShopOrderListByOrderSubType(Hashtable ht)
		{
			// Works like SelectMainShopOrderList with a different mapped statement; ht is passed
			// as is.
			IList<Order> oList = null;
			try
			{
				oList = mSqlMapper.QueryForList<Order>("CydeNia.SelectMainShopOrderListByOrderSubType", ht);
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] CydeNia.SelectMainShopOrderListByOrderSubType / Exception " + ex.Message);
			}
			return oList;
		}

		/// <summary>
		/// 고객 정보 조회
		/// </summary>
		/// <param name="sSearcher"></param>
		/// <returns></returns>
		public IList<Customer> SearchCustomer(string sSearcher, SEARCH_TYPE eType = SEARCH_TYPE.PHONE_NUM, bool bExactly = false)
        {
            // Any SEARCH_TYPE other than PHONE_NUM or NAME matches no case, so no query runs and
            // null is returned.
            IList<Customer> oList = null;

            Hashtable Condition = new Hashtable();
            switch (eType)
            {
                case SEARCH_TYPE.PHONE_NUM:
                    try
                    {
                        // An exact search sends the trimmed number after StringUtil.RemoveDash.
                        // The partial search wraps the same value in % on both sides so the
                        // statement can match it anywhere in the stored number.
                        if (bExactly)
                        {
                            Condition.Add("CUSTOMER_TEL_NUM", StringUtil.RemoveDash(sSearcher.Trim()));
                            oList = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerExactlyByPhoneNum", Condition);
                        }
                        else
                        {
                            Condition.Add("CUSTOMER_TEL_NUM", "%" + StringUtil.RemoveDash(sSearcher.Trim()) + "%");
                            oList = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByPhoneNum", Condition);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByPhoneNum / Exception " + ex.Message);
                    }
                    break;
                case SEARCH_TYPE.NAME:
                    // The name is trimmed and wrapped in %, so " Kim " becomes "%Kim%". This line
                    // runs before the try block, unlike the phone branch.
                    Condition.Add("CUSTOMER_NAME", "%" + sSearcher.Trim() + "%");
                    try
                    {
                        oList = mSqlMapper.QueryForList<Customer>("Order.SelectCustomerByName", Condition);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Error("[DaoBaseCRM] Order.SelectCustomerByName / Exception " + ex.Message);
                    }
                    break;
            }       
            return oList;
        }

        /// <summary>
        /// 가족 고객 들의 정보들도 포함해서 반환한다
        /// </summary>
        /// <param name="sReferID"></param>
        /// <returns></returns>
        public IList<CustomerFamily> SelectFamilyCustomerList(string sReferID)
        {
            // Returns the family rows linked to sReferID, or null on a failed query.
            IList<CustomerFamily> oList = null;

            try
            {
                Hashtable htCondition = new Hashtable();
                htCondition.Add("REFERID", sReferID);

                oList = mSqlMapper.QueryForList<CustomerFamily>("Customer.SelectFamilyCustomerList", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM]Customer.SelectFamilyCustomerList / Exception " + ex.Message);
            }

            return oList;
        }

        /// <summary>
        /// 가족 고객 들의 정보들도 포함해서 반환한다
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<CustomerFamily> SelectFamilyCustomerListByAddress(Hashtable ht)
        {
            // The address conditions come from the caller's table unchanged.
            IList<CustomerFamily> oList = null;
            try
            {
                oList = mSqlMapper.QueryForList<CustomerFamily>("Customer.SelectFamilyCustomerListByAddress", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM]Customer.SelectFamilyCustomerListByAddress / Exception " + ex.Message);
            }

            return oList;
        }

		/// <summary>
		/// 거래번호에 대한 정보 조회(ORDER_NO)
		/// </summary>
		/// <param name="orderNo"></param>
		/// <returns></returns>
		public Order SelectOrderByOrderID(string orderNo)
		{
			// QueryForObject returns one mapped row for the given ORDER_NO, or null after a caught
			// exception.
			try
			{
				return mSqlMapper.QueryForObject<Order>("Order.SelectOrderByOrderID", new Hashtable() { { "ORDER_NO", orderNo } });
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] Order.SelectOrderByOrderID / Exception " + ex.Message);
			}

			return null;
		}
		/// <summary>
		/// Runs the same "Order.SelectOrderByOrderID" statement as the method above but sends only
		/// an ORDER_UUID key, so the statement must handle either key.
		/// </summary>
		public Order SelectOrderByOrderUUID(string ORDER_UUID)
		{
			try
			{
				return mSqlMapper.QueryForObject<Order>("Order.SelectOrderByOrderID", new Hashtable() { { "ORDER_UUID", ORDER_UUID } });
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] Order.SelectOrderByOrderID / Exception " + ex.Message);
			}

			return null;
		}

		/// <summary>
		/// 주문번호 / 앱배달일경우 고객요구사항
		/// </summary>
		/// <param name="ORDER_NO_SUB"></param>
		/// <returns></returns>
		public Order SelectOrderByAppOrderInfo(string ORDERED_STORE, string ORDER_NO_SUB)
		{
			// Matches on the ordering store plus the sub order number.
			try
			{
				Hashtable ht = new Hashtable();
				ht.Add("ORDERED_STORE", ORDERED_STORE);
				ht.Add("ORDER_NO_SUB", ORDER_NO_SUB);

				// 여러개의 데이터가 나올 수 도 있으나.. 지금은 그런 케이스가 없도록 강제합니다
				IList<Order> oList = mSqlMapper.QueryForList<Order>("Order.SelectOrderByAppOrderInfo", ht);
				// Returns an order only when exactly one row comes back; zero rows or several rows
				// both give null.
				if (oList != null && oList.Count == 1)
				{
					return oList[0];
				}
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] Order.SelectOrderByAppOrderInfo / Exception " + ex.Message);
			}

			return null;
		}



		/// <summary>
		/// 주문번호 / 앱배달일경우 고객요구사항
		/// </summary>
		/// <param name="hashtable"></param>
		/// <returns></returns>
		public IList<Order> SelectOrderListByAppOrderInfo(Hashtable hashtable)
		{ 
			// The base query that the two overloads below feed; it returns the full list, or null
			// after a caught exception.
			try
			{
				IList<Order> oList = mSqlMapper.QueryForList<Order>("Order.SelectOrderListByAppOrderInfo", hashtable);
				return oList;
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] Order.SelectOrderListByAppOrderInfo / Exception " + ex.Message);
			}
			// 유효하지 않으면 null을 반환한다.
			return null;
		}

		/// <summary>
		/// 주문번호 / 앱배달일경우 고객요구사항
		/// </summary>
		/// <param name="ORDER_NO_SUB"></param>
		/// <returns></returns>
		public IList<Order> SelectOrderListByAppOrderInfo(string ORDER_NO = null, string ORDER_NO_SUB = null, string ORDER_FROM = null, string ORDERED_STORE = null, string ORDER_STATUS = null)
        {
            try
            {
				// Only arguments that are not null become keys, so an empty string is still sent
				// as a condition while null leaves it out. With every argument null, an empty
				// table is sent.
				Hashtable OrderCondition = new Hashtable();
				if (ORDER_NO != null)
					OrderCondition.Add("ORDER_NO", ORDER_NO);
				if (ORDER_NO_SUB != null)
					OrderCondition.Add("ORDER_NO_SUB", ORDER_NO_SUB);
				if (ORDER_FROM != null)
					OrderCondition.Add("ORDER_FROM", ORDER_FROM);
				if (ORDERED_STORE != null)
					OrderCondition.Add("ORDERED_STORE", ORDERED_STORE);
				if (ORDER_STATUS != null)
					OrderCondition.Add("ORDER_STATUS", ORDER_STATUS);

				// The called overload catches its own query errors and returns null, so this
				// method's catch covers only building the table.
				return SelectOrderListByAppOrderInfo(OrderCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] SelectOrderByAppOrderInfo2 / Exception " + ex.Message);
            }

            // 유효하지 않으면 null을 반환한다.
            return null;
        }

		/// <summary>
		/// 주문번호 / 앱배달일경우 고객요구사항
		/// </summary>
		/// <param name="ORDER_NO_SUB"></param>
		/// <returns></returns>
		public IList<Order> SelectOrderListInProcessingAppOrder(string ORDER_NO_SUB, string ORDER_FROM = null, string ORDERED_STORE = null)
		{
			try
			{
				// Builds the same conditions as the overload above, but never sends ORDER_NO or
				// ORDER_STATUS.
				Hashtable OrderCondition = new Hashtable();
				if (ORDER_NO_SUB != null)
					OrderCondition.Add("ORDER_NO_SUB", ORDER_NO_SUB);
				if (ORDER_FROM != null)
					OrderCondition.Add("ORDER_FROM", ORDER_FROM);
				if (ORDERED_STORE != null)
					OrderCondition.Add("ORDERED_STORE", ORDERED_STORE);

				var OrderList = SelectOrderListByAppOrderInfo(OrderCondition);

				// Drops every order whose status compares equal to "C" and keeps the rest. An
				// order with a null ORDER_STATUS is kept, because string.Compare ranks null below
				// "C" and returns a non-zero value. A null list stays null through the ?. chain.
				return OrderList?.Where(c => string.Compare("C", c.ORDER_STATUS) != 0)?.ToList();
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] SelectOrderByAppOrderInfo2 / Exception " + ex.Message);
			}

			return null;
		}


		/// <summary>
		/// 고객 주문이력 정보 - 전체내역 (주문일 최신순 - 거래취소, 배달취소 제외)
		/// </summary>
		/// <param name="sPhoneNumber"></param>
		/// <returns></returns>
		public IList<Order> SelectAllOrderedHistory(string sPhoneNumber, int nCurPage = 0, int nPAGE_PER_CNT = 0)
        {
            IList<Order> oList = null;
            try
            {
                Hashtable htCondition = new Hashtable();
				// A null sPhoneNumber throws on Trim and the catch returns null.
				htCondition.Add("CUSTOMER_TEL_NUM", sPhoneNumber.Trim());
				// Paging keys are sent only when nPAGE_PER_CNT is positive; otherwise the
				// statement gets no limit. nCurPage is 1-based: page 3 at 20 per page gives
				// CURPAGE (3 - 1) * 20 = 40, and page 1 gives 0.
				if(nPAGE_PER_CNT > 0)
				{
					htCondition.Add("CURPAGE", (nCurPage - 1) * nPAGE_PER_CNT);
					htCondition.Add("PERPAGE", nPAGE_PER_CNT);
				}
					

				oList = mSqlMapper.QueryForList<Order>("Order.SelectAllOrderedHistory", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectAllOrderedHistory / Exception " + ex.Message);
            }

            return oList;
        }

        /// <summary>
        /// 해당 고객의 주문이력 건수
        /// </summary>
        /// <param name="sPhoneNumber"></param>
        /// <returns></returns>
        public int SelectAllOrderedHistoryCnt(string sPhoneNumber)
        {
            // 0 is returned when the query fails or does not return exactly one row.
            int nRet = 0;



            IList<Hashtable> oList = null;
            try
            {
                Hashtable htCondition = new Hashtable();
				htCondition.Add("CUSTOMER_TEL_NUM", sPhoneNumber.Trim());

				oList = mSqlMapper.QueryForList<Hashtable>("Order.SelectAllOrderedHistoryCnt", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectAllOrderedHistoryCnt / Exception " + ex.Message);
            }

            if (oList != null && oList.Count == 1)
            {
                // The count arrives as one row with a CNT column. It is read through ToString and
                // Int32.Parse, so any numeric type the provider returns for the count is accepted.
                Hashtable table = oList[0];
                string sCnt = table["CNT"].ToString();
                nRet = Int32.Parse(sCnt);
            }

            return nRet;
        }

        /// <summary>
        /// 고객 주문이력 정보 (주문일 최신순 - 거래취소, 배달취소 제외)
        /// </summary>
        /// <param name="sPhoneNumber"></param>
        /// <returns></returns>
        internal IList<Order> SelectOrderedHistory(string sPhoneNumber)
        {
            // Returns the order history for one trimmed phone number, or null on a failed query.
            IList<Order> oList = null;
            try
            {
                Hashtable htCondition = new Hashtable();
				htCondition.Add("CUSTOMER_TEL_NUM", sPhoneNumber.Trim());

				oList = mSqlMapper.QueryForList<Order>("Order.SelectOrderedHistory", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectOrderedHistory / Exception " + ex.Message);
            }

            return oList;
        }

        /// <summary>
        /// 전체 번호 리스트
        /// </summary>
        /// <param name="aPhoneNumbers"></param>
        /// <returns></returns>
        internal IList<Order> SelectOrderedHistory(string[] aPhoneNumbers)
        {
            IList<Order> oList = null;
            try
            {
                // The whole array is sent under one key, CUSTOMER_TEL_NUMS; expanding it into a
                // list of numbers is left to the mapped statement. Unlike the single-number
                // overload, no entry is trimmed here.
                Hashtable htCondition = new Hashtable();
                htCondition.Add("CUSTOMER_TEL_NUMS", aPhoneNumbers);

                oList = mSqlMapper.QueryForList<Order>("Order.SelectOrderedHistoryByPhons", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectOrderedHistoryByPhons / Exception " + ex.Message);
            }

            return oList;
        }

        /// <summary>
        /// 고객의 마지막 주문 정보
        /// </summary>
        /// <param name="Number"></param>
        /// <param name="sOrderType"></param>
        /// <param name="SALES_DATE"></param>
        /// <returns></returns>
        internal Order SelectLastOrderData(string Number, string sOrderType, string SALES_DATE, bool bHasMemo = false, string sOrderStatus = "")
        {
            IList<Order> oList = null;

            try
            {
				// Optional filters are added one by one, so each key is present only when its
				// argument is given; the phone number is always sent.
				Hashtable htCondition = new Hashtable();
				htCondition.Add("CUSTOMER_TEL_NUM", Number.Trim());

				// 주문타입으로 개인화주문/판매건/지급건
				if (!String.IsNullOrEmpty(sOrderType))
				{
					htCondition.Add("ORDER_TYPE", sOrderType.Trim());
				}

				// 영업일
				if (SALES_DATE != null)
				{
					htCondition.Add("SALES_DATE", SALES_DATE);
				}

				// 메모 사용여부(배달건에 경우 주문메모, 배달메모가 있을 수 있음)
				if (bHasMemo)
                {
                    htCondition.Add("HASMEMO_YN", "Y");
				}

				// 주문상태
				if (!String.IsNullOrEmpty(sOrderStatus))
				{
					htCondition.Add("ORDER_STATUS", sOrderStatus.Trim());
				}

				oList = mSqlMapper.QueryForList<Order>("Order.SelectLastOrder", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectLastOrder / Exception " + ex.Message);
            }

            // Returns the first row, so "last" depends on the order set by the mapped statement;
            // null means no match or a failed query.
            if (oList != null)
            {
                if(oList.Count > 0)
                    return oList[0];
            }

            return null;
        }

        /// <summary>
        /// 직전 작업건 가져오기
        /// </summary>
        /// <returns></returns>
        internal Order SelectLastOrderData()
        {
            IList<Order> oList = null;

            try
            {
                // Sends an empty parameter table, so no customer, date or status filter applies;
                // the first row of the result is returned, or null.
                Hashtable htCondition = new Hashtable();
                oList = mSqlMapper.QueryForList<Order>("Order.SelectLastOrderWithOutCondition", htCondition);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectLastOrderWithOutCondition / Exception " + ex.Message);
            }

            if (oList != null)
            {
                if (oList.Count > 0)
                    return oList[0];
            }

            return null;
		}

		/// <summary>
		/// 개인화주문 추천상품 조회
		/// </summary>
		/// <param name="sPhoneNumber"></param>
		/// <returns></returns>
		internal IList<OrderGood> SelectOrderedFavorite(string sPhoneNumber)
		{
			// Returns the suggested goods for one trimmed phone number, or null on a failed query
			// or a null number.
			IList<OrderGood> oList = null;
			try
			{
				Hashtable htCondition = new Hashtable();
				htCondition.Add("CUSTOMER_TEL_NUM", sPhoneNumber.Trim());

				oList = mSqlMapper.QueryForList<OrderGood>("Order.SelectOrderedFavorite", htCondition);
			}
			catch (Exception ex)
			{
				MessageBox.Error("[DaoBaseCRM] Order.SelectOrderedFavorite / Exception " + ex.Message);
			}

			return oList;
		}
	}
}
