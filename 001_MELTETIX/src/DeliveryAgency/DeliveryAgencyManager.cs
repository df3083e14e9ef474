/*
 * Wraps one delivery agency's API mapper behind a single facade that a point-of-sale app can call
 * without knowing which agency is active. The constructor or the public initialize takes a
 * DeliveryCompany, resolves its INSTANCE type name by reflection to an IDeliveryAPIMapper, and
 * caches that agency's boards and cooking-time options from the mapper. Each API method checks for
 * a mapper and forwards its arguments to the method of the same name. It turns a missing mapper
 * into an ApiResult with code -10 and any thrown exception into one with code -99, so callers get
 * a result object instead of an exception. Calling initialize again replaces the agency, the
 * mapper and the cached lists together.
 */
using System.Collections.Generic;
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.model;
using System.Xml.Serialization;

namespace DeliveryAgency
{
    public class DeliveryAgencyManager
    {
        /// <summary>
        /// Board list fetched from the mapper when an agency is loaded; null when no agency or
        /// mapper is set.
        /// </summary>
        private List<DataBoardInformation> mBoards;
        /// <summary>
        /// Cooking-time options from the mapper, refreshed and reset together with mBoards.
        /// </summary>
        private List<int> mListCookingTime;
        /// <summary>
        /// Mapper for the current agency; every API method below checks this for null before
        /// delegating.
        /// </summary>
        private IDeliveryAPIMapper mDeliveryAPIMapper;

        /// <summary>
        /// Agency passed to the last initialize call. It is kept even when no mapper could be built
        /// from it, so a non-null Agency does not by itself mean the API calls will work.
        /// </summary>
        public DeliveryCompany Agency { get; private set; }

        /// <summary>
        /// Reports the agency's MODE value, or null when no agency is set; any exception while
        /// reading it also gives null instead of propagating.
        /// </summary>
        public string Version 
        {
            get
            {
                try
                {
                    return Agency == null ? null : Agency.MODE;
                }
                catch (System.Exception e)
                {
                }
                return null;
            }
        }
        /// <summary>
        /// Backed by mBoards; only initialize assigns it, so outside code sees whatever the current
        /// mapper returned.
        /// </summary>
        public List<DataBoardInformation> Boards
        {
            get
            {
                return mBoards;
            }
            private set
            {
                mBoards = value;
            }
        }
        
        /// <summary>
        /// Backed by mListCookingTime and, like Boards, written only during initialize.
        /// </summary>
        public List<int> ListCookingTime
        {
            get
            {
                return mListCookingTime;
            }

            private set
            {
                mListCookingTime = value;
            }
        }
        /// <summary>
        /// Exposes the mapper built by reflection. It is null when the agency was null, its type
        /// name did not resolve, or the created object is not an IDeliveryAPIMapper.
        /// </summary>
        public IDeliveryAPIMapper DeliveryAPIMapper
        {
            get
            {
                return mDeliveryAPIMapper;
            }

            private set
            {
                mDeliveryAPIMapper = value;
            }
        }      

        /// <summary>
        /// Loads the agency at construction by calling initialize. The string it returns is
        /// discarded, so a failed load is not reported here and shows only as a null
        /// DeliveryAPIMapper.
        /// </summary>
        public DeliveryAgencyManager(DeliveryCompany deliveryCompany)
        {
            initialize(deliveryCompany);
        }

        /// <summary>
        /// Pulls cached data from a freshly created mapper and then hands the mapper its agency. It
        /// relies on Agency and DeliveryAPIMapper already being assigned, which the public
        /// initialize does before calling it.
        /// </summary>
        private void initialize()
        {
            if (DeliveryAPIMapper != null)
            {
                // An exception from any of these three mapper calls goes up to the public
                // initialize's catch. There Boards or ListCookingTime may already hold the new
                // values while the method returns null.
                Boards = DeliveryAPIMapper.getBoards();
                ListCookingTime = DeliveryAPIMapper.getCookingTimes();
                // Called after the lists are loaded, so the mapper receives the same Agency
                // instance that this manager exposes.
                DeliveryAPIMapper.setDeliveryCompany(Agency);
            }
        }

        /// <summary>
        /// Switches the manager to a new agency and returns its ID on success. It returns null when
        /// the agency is null or when any step throws, including type resolution, instance creation
        /// or the mapper's initial calls.
        /// </summary>
        public string initialize(DeliveryCompany deliveryCompany)
        {
            try
            {
                // Agency is assigned before the reset and the null check, so passing null clears
                // the agency along with the mapper and both lists.
                Agency = deliveryCompany;
                // Clearing the cached state first keeps an earlier agency's boards, cooking times
                // and mapper from surviving a failed or null switch.
                Boards = null;
                ListCookingTime = null;
                DeliveryAPIMapper = null;
                if (deliveryCompany != null)
                {
                    // System.Type.GetType returns null for a name it cannot resolve, and
                    // Activator.CreateInstance then throws, which lands in the catch below and
                    // yields null. A type that resolves but does not implement IDeliveryAPIMapper
                    // gives null through "as" without any exception.
                    DeliveryAPIMapper = System.Activator.CreateInstance(System.Type.GetType(deliveryCompany.INSTANCE)) as IDeliveryAPIMapper;
                    // With a null mapper after the "as" cast, this call does nothing, yet the
                    // method still returns the agency ID below.
                    initialize();
                    // For example, an agency whose INSTANCE names a valid mapper type returns its
                    // ID here. If the same agency's getBoards throws, the method returns null at
                    // the end instead, with DeliveryAPIMapper left set.
                    return deliveryCompany.ID;
                }
            }
            catch (System.Exception e)
            {
            }            
            // Reached when deliveryCompany is null or when an exception was swallowed above.
            return null;
        }

        /// <summary>
        /// Translates a pay type value through the current mapper. It returns null both when no
        /// mapper is loaded and when the mapper throws, so a null result does not say which of the
        /// two happened.
        /// </summary>
        public string getPayType(string myBellPayType)
        {
            try
            {
                if (DeliveryAPIMapper != null)
                {
                    return DeliveryAPIMapper.getPayType(myBellPayType);
                }
            }
            catch (System.Exception e)
            {
            }
            return null;
        }



        #region DeliveryAgency API - Account

        /// <summary>
        /// Every API method from here on follows one pattern. A loaded mapper answers directly.
        /// With no mapper the method returns result -10, message "error" and a Korean text saying
        /// the delivery agency cannot be identified. Any exception returns result -99 with the full
        /// exception text in valueString.
        /// </summary>
        public ApiResult account_mapping(string myBellID, string deliveryAgencyID, string businessRegistrationNumber)
        {
            try
            {
                // A null mapper is the normal case when no agency was given or the reflection
                // lookup failed, so it gets its own code instead of being reported as an
                // exception.
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_mapping(myBellID, deliveryAgencyID, businessRegistrationNumber);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                // e.ToString() includes the exception type, message and stack trace, so
                // valueString can be long and is not suited to being shown directly to a user.
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            } 
        }

        /// <summary>
        /// Generic pass-through: T is chosen by the caller and must be a type the current mapper
        /// can fill, since the manager never inspects the value.
        /// </summary>
        public ApiResult account_rateTable<T>(string storeID, string agencyId, out T deliveryAgencyRateTable)
        {
            // The out value is set to default(T) first so the -10 path and the exception path
            // still return a defined value, null for reference types.
            deliveryAgencyRateTable = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_rateTable<T>(storeID, agencyId, out deliveryAgencyRateTable);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }            

        }

        /// <summary>
        /// Same delegation as account_rateTable, returning the agency's shop record for the given
        /// store through deliveryAgencyShop.
        /// </summary>
        public ApiResult account_shop<T>(string storeID, string agencyId, out T deliveryAgencyShop)
        {
            deliveryAgencyShop = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_shop<T>(storeID, agencyId, out deliveryAgencyShop);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Looks up shops at the agency by business registration number. The result shape is again
        /// whatever the mapper produces for T.
        /// </summary>
        public ApiResult account_searchShop<T>(string storeID, string agencyId, string businessRegistrationNumber, out T deliveryAgencyShops)
        {
            deliveryAgencyShops = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_searchShop<T>(storeID, agencyId, businessRegistrationNumber, out deliveryAgencyShops);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Count query paired with account_callList; callers can use the count to work out how many
        /// pages to request.
        /// </summary>
        public ApiResult account_callListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            // -1 marks "no count obtained" on the -10 and -99 paths, which sets it apart from a
            // real count of zero.
            count = -1;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_callListCount(storeID, agencyId, start, end, out count);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Paged list for the start-end range. The page and countPerPage values are passed on
        /// unchanged, so their numbering base and limits are set by the mapper.
        /// </summary>
        public ApiResult account_callList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseCallList)
        {
            responseCallList = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_callList<T>(storeID, agencyId, start, end, page, countPerPage, out responseCallList);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Sales count for the range; like the other count methods it starts at -1 before
        /// delegating.
        /// </summary>
        public ApiResult account_salesListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_salesListCount(storeID, agencyId, start, end, out count);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }


        /// <summary>
        /// Paged sales list, to be used with account_salesListCount in the same way as the call
        /// list pair.
        /// </summary>
        public ApiResult account_salesList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseSalesList)
        {
            responseSalesList = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_salesList<T>(storeID, agencyId, start, end, page, countPerPage, out responseSalesList);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Deposit-history count for the range, with the same -1 default when nothing is obtained.
        /// </summary>
        public ApiResult account_depositListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_depositListCount(storeID, agencyId, start, end, out count);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Paged deposit history; the pairing and defaults match the other account list methods.
        /// </summary>
        public ApiResult account_depositList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseDepositList)
        {
            responseDepositList = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.account_depositList<T>(storeID, agencyId, start, end, page, countPerPage, out responseDepositList);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        #endregion

        #region DeliveryAgency API - Agency
        /// <summary>
        /// Fetches the agency's status object for a store into a caller-chosen T, defaulted first
        /// as elsewhere.
        /// </summary>
        public ApiResult deliveryAgency_status<T>(string storeID, string agencyId, out T deliveryAgencyStatus)
        {
            deliveryAgencyStatus = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.deliveryAgency_status<T>(storeID, agencyId, out deliveryAgencyStatus);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Counts board entries of the given type in the start-end range, with -1 left on the
        /// fallback paths.
        /// </summary>
        public ApiResult deliveryAgency_boardListCount(string storeID, string agencyId, string type, string start, string end, out int count)
        {
            count = -1;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.deliveryAgency_boardListCount(storeID, agencyId, type, start, end, out count);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Paged board entries filtered by type; type, page and countPerPage are passed to the
        /// mapper unchanged.
        /// </summary>
        public ApiResult deliveryAgency_boardList<T>(string storeID, string agencyId, string type, string start, string end, int page, int countPerPage, out T responseBoardList)
        {
            responseBoardList = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.deliveryAgency_boardList<T>(storeID, agencyId, type, start, end, page, countPerPage, out responseBoardList);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Fetches a single board article by articleID within the given type.
        /// </summary>
        public ApiResult deliveryAgency_board<T>(string storeID, string agencyId, string type, string articleID, out T deliveryAgencyBoardArticle)
        {
            deliveryAgencyBoardArticle = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.deliveryAgency_board<T>(storeID, agencyId, type, articleID, out deliveryAgencyBoardArticle);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Financial data lookup keyed by store, agency and business registration number; the first
        /// parameter is named store here rather than storeID but is forwarded the same way.
        /// </summary>
        public ApiResult deliveryAgency_finance<T>(string store, string agencyId, string businessRegistrationNumber, out T deliveryAgencyFinance)
        {
            deliveryAgencyFinance = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.deliveryAgency_finance<T>(store, agencyId, businessRegistrationNumber, out deliveryAgencyFinance);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        #endregion
        #region DeliveryAgency API - Call
        /// <summary>
        /// Asks the agency for a delivery charge quote. It passes both address forms, the three
        /// lot-based address parts, optional coordinates, a GeocodeAddress, the phone number and
        /// the order amount unchanged. Null latitude or longitude values are forwarded as null.
        /// </summary>
        public ApiResult call_checkCharge<T>(string storeID, string agencyId, string addressLandLotBased, string addressRoadName, string landLotBasedAddressPart1, string landLotBasedAddressPart2, string landLotBasedAddressPart3, double? latitude, double? longitude, GeocodeAddress geocodeAddress, string phone, int amount, out T deliveryAgencyRateCheck)
        {
            deliveryAgencyRateCheck = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_checkCharge<T>(storeID, agencyId, addressLandLotBased, addressRoadName, landLotBasedAddressPart1, landLotBasedAddressPart2, landLotBasedAddressPart3, latitude, longitude, geocodeAddress, phone, amount, out deliveryAgencyRateCheck);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Creates a delivery request. Amount fields are forwarded as given: money is required,
        /// while moneyCard and moneyCash are nullable, so how a split payment is checked is left to
        /// the mapper. T is inferred from the out argument rather than written on the call.
        /// </summary>
        public ApiResult call_new<T>(string uid, string agencyId, string orderNo, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, string order_id, string partner_id, string partner_user_id, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_new(uid, agencyId,orderNo, address,doroaddress,building, dongho, comment, cooktime, paytype, money, moneyCard, moneyCash, tel,orderPhone, latitude, longitude, geocodeAddress, menu, order_id, partner_id, partner_user_id, out deliveryAgencyCall);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Changes an existing request identified by callNumber. It takes the same fields as
        /// call_new except the three partner and order identifiers at the end.
        /// </summary>
        public ApiResult call_modify<T>(string uid, string agencyId, string orderNo, string callNumber, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_modify<T>(uid, agencyId, orderNo, callNumber, address,doroaddress, building, dongho, comment, cooktime, paytype, money, moneyCard, moneyCash, tel, orderPhone, latitude, longitude, geocodeAddress, menu, out deliveryAgencyCall);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Cancels a request by seq and returns only the ApiResult, without an out value, so
        /// success must be read from result.
        /// </summary>
        public ApiResult call_cancel(string uid, string agencyId, string orderNo, string seq, string order_id, string partner_id, string partner_user_id)
        {
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_cancel(uid, agencyId, orderNo, seq, order_id, partner_id, partner_user_id);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Fetches one request by order and call number. The extra end argument is passed through,
        /// and its meaning is set by the mapper.
        /// </summary>
        public ApiResult call_get<T>(string uid, string agencyId, string ORDER_NO, string CALL_NO, string end, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_get<T>(uid, agencyId, ORDER_NO, CALL_NO, end, out deliveryAgencyCall);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Count of requests in the range, defaulting to -1 like the account counts.
        /// </summary>
        public ApiResult call_listCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_listCount(storeID, agencyId, start, end, out count);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Paged request list; like call_new, it calls the mapper without an explicit type argument
        /// and relies on inference from the out parameter.
        /// </summary>
        public ApiResult call_list<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T deliveryAgencyCallInformation)
        {
            deliveryAgencyCallInformation = default(T);
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.call_list(storeID, agencyId, start, end, page, countPerPage, out deliveryAgencyCallInformation);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        #endregion

        #region DeliveryAgency API - Feature

        /// <summary>
        /// Queries an extra charge amount for the store.
        /// </summary>
        public ApiResult getExtraCharge(string store, string agencyId, out int extraCharge)
        {
            // Unlike the list counts, this defaults to 0 rather than -1, so on the fallback paths
            // the value cannot be told apart from a real zero surcharge; check result instead.
            extraCharge = 0;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.getExtraCharge(store, agencyId, out extraCharge);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Returns the courier wait figure as an int and a status text through two out parameters.
        /// </summary>
        public ApiResult getDeliveryManWait(string store, string agencyId, out int wait, out string waitStatus)
        {
            // On the -10 and -99 paths callers get 0 and an empty string, not null.
            wait = 0;
            waitStatus = string.Empty;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.getDeliveryManWait(store, agencyId, out wait, out waitStatus);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }


        /// <summary>
        /// Sends a free-text message to a courier about a specific order and call; only the
        /// ApiResult tells whether it was delivered.
        /// </summary>
        public ApiResult senMessageToDeliveryMan(string uid, string agencyId, string orderNo, string callNo, string deliveryManID, string message)
        {
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.senMessageToDeliveryMan(uid, agencyId, orderNo, callNo, deliveryManID, message);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        /// <summary>
        /// Reads the store's deposit balance; the out value is nullable so a missing balance is
        /// distinct from zero.
        /// </summary>
        public ApiResult getDeposit(string store, string agencyId, out int? deposit)
        {
            // Starts as null, and stays null on the -10 path and on any exception thrown before
            // the mapper assigns it.
            deposit = null;
            try
            {
                if (DeliveryAPIMapper != null)
                    return DeliveryAPIMapper.getDeposit(store, agencyId, out deposit);
                else
                    return new ApiResult { result = -10, message = "error", valueString = "배달대행사를 확인 할 수 없습니다." };
            }
            catch (System.Exception e)
            {
                return new ApiResult { result = -99, message = "error", valueString = e.ToString() };
            }
        }

        #endregion


    }
}
