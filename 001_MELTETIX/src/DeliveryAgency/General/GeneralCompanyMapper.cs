/*
 * Adapts the delivery-agency mapper interface onto the static GeneralCompanyApi calls for one
 * company. setDeliveryCompany must run first, because it picks the base URI that every API method
 * then passes along. Each generic method calls the API with a fixed response type and then
 * converts that value to the caller's T with Convert.ChangeType. Any exception, whether from the
 * API or from that conversion, becomes an ApiResult with result -99 and message "error", and some
 * methods also carry the exception text. getBoards and getCookingTimes hand out shared static
 * lists rather than copies.
 */
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using System.Collections.Generic;
using System;

namespace DeliveryAgency.General
{
    public class GeneralCompanyMapper : IDeliveryAPIMapper
    {
        /// <summary>
        /// Cooking-time choices returned as-is by getCookingTimes: steps of 5 from 0 to 50, then
        /// 60, with no 55. readonly fixes only the reference, so a caller that edits the returned
        /// list changes it for every caller.
        /// </summary>
        public static readonly List<int> COOKING_TIMES = new List<int>()
        {
            0,
            5,
            10,
            15,
            20,
            25,
            30,
            35,
            40,
            45,
            50,
            60
        };

        DeliveryCompany DELIVERY_COMPANY;
        /// <summary>
        /// Base address given to every GeneralCompanyApi call. It stays null until
        /// setDeliveryCompany succeeds, so API methods called earlier pass null through.
        /// </summary>
        Uri mApiUri;

        /// <summary>
        /// Returns 0 on success and -99 when building the URI fails, for example when the chosen
        /// URL is null or malformed, or when deliveryCompany itself is null.
        /// </summary>
        public int setDeliveryCompany(DeliveryCompany deliveryCompany)
        {
            try { 
                // This is assigned before the URI is built, so a failing call still replaces the
                // stored company while mApiUri keeps its previous value.
                DELIVERY_COMPANY = deliveryCompany;
                // The comparison ignores case, so MODE "v1" or "V1" selects API_URL. Any other
                // value, including null, selects API_URL_MYBELL.
                mApiUri = new Uri(String.Compare("V1",deliveryCompany.MODE,true) == 0 ? deliveryCompany.API_URL : deliveryCompany.API_URL_MYBELL);
                return 0;
            }
            catch (Exception)
            {
                return -99;
            }
        }
        /// <summary>
        /// Maps a one-letter pay code to the name the agency API expects. A null or unrecognised
        /// code falls through the switch and returns null, so callers must handle a null result.
        /// </summary>
        public string getPayType(string myBellPayType)
        {
            try
            {
                switch (myBellPayType)
                {
                    // 카드
                    case "C":
                        return "card";
                    // 현금
                    case "S":
                        return "cash";

                    // 혼합결재
                    case "M":
                        return "muti";
                    // 선불
                    case "P":
                        return "prepay";
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Passes the three IDs straight to the API. An exception yields -99 without the exception
        /// text.
        /// </summary>
        public ApiResult account_mapping(string myBellID, string deliveryAgencyID, string businessRegistrationNumber)
        {
            try
            {
                return GeneralCompanyApi.account_mapping(mApiUri, myBellID, deliveryAgencyID, businessRegistrationNumber);
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// Shows the pattern every generic method here follows. The out value is set to default
        /// first so it is assigned on every path, including the catch. T must be exactly
        /// List&lt;DeliveryAgencyRateV2&gt;: Convert.ChangeType returns a non-IConvertible object
        /// only when its runtime type equals T, and it throws for a base type or an interface.
        /// </summary>
        public ApiResult account_rateTable<T>(string storeID, string agencyId, out T deliveryAgencyRateTable)
        {
            deliveryAgencyRateTable = default(T);
            try
            {
                List<DeliveryAgencyRateV2> responseValue = null;
                ApiResult result = GeneralCompanyApi.account_rateTable(mApiUri, storeID, agencyId, out responseValue);
                // A null response converts to null when T is a reference type, but it throws when
                // T is a value type. A failed conversion lands in the catch, which discards the
                // API's own result and returns -99 with deliveryAgencyRateTable still default.
                deliveryAgencyRateTable = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// T must be exactly DeliveryAgencyShopInformationV2 for the conversion to succeed.
        /// </summary>
        public ApiResult account_shop<T>(string storeID, string agencyId, out T deliveryAgencyShop)
        {
            deliveryAgencyShop = default(T);
            try
            {
                DeliveryAgencyShopInformationV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.account_shop(mApiUri, storeID, agencyId, out responseValue);
                deliveryAgencyShop = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }


        }
        /// <summary>
        /// Looks up shops by business registration number. T must be exactly
        /// List&lt;DeliveryAgencyShopInformationV2&gt;.
        /// </summary>
        public ApiResult account_searchShop<T>(string storeID, string agencyId, string businessRegistrationNumber, out T deliveryAgencyShops)
        {
            deliveryAgencyShops = default(T);
            try
            {
                List<DeliveryAgencyShopInformationV2> responseValue = null;
                ApiResult result = GeneralCompanyApi.account_searchShop(mApiUri, storeID, agencyId, businessRegistrationNumber, out responseValue);
                deliveryAgencyShops = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// Count starts at -1, so a caller can tell "no count obtained" from a real count of 0 when
        /// the API throws before assigning it. The start and end strings are forwarded unparsed.
        /// </summary>
        public ApiResult account_callListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                return GeneralCompanyApi.account_callListCount(mApiUri, storeID, agencyId, start, end, out count);
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// Page and countPerPage are forwarded unchanged, so any page numbering or bounds rules
        /// belong to the API. T must be exactly ResponseCallListV2.
        /// </summary>
        public ApiResult account_callList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseCallList)
        {
            responseCallList = default(T);
            try
            {
                ResponseCallListV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.account_callList(mApiUri, storeID, agencyId, start, end, page, countPerPage, out responseValue);
                responseCallList = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// Same -1 preset as account_callListCount, applied to the sales range.
        /// </summary>
        public ApiResult account_salesListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                return GeneralCompanyApi.account_salesListCount(mApiUri, storeID, agencyId, start, end, out count);
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// Paged sales listing. T must be exactly ResponseSalesListV2.
        /// </summary>
        public ApiResult account_salesList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseSalesList)
        {
            responseSalesList = default(T);
            try
            {
                ResponseSalesListV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.account_salesList(mApiUri, storeID, agencyId, start, end, page, countPerPage, out responseValue);
                responseSalesList = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// Same -1 preset as the other count methods, applied to deposits.
        /// </summary>
        public ApiResult account_depositListCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                return GeneralCompanyApi.account_depositListCount(mApiUri, storeID, agencyId, start, end, out count);
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// Paged deposit listing. T must be exactly ResponseDepositListV2.
        /// </summary>
        public ApiResult account_depositList<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T responseDepositList)
        {
            responseDepositList = default(T);
            try
            {
                ResponseDepositListV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.account_depositList(mApiUri, storeID, agencyId, start, end, page, countPerPage, out responseValue);
                responseDepositList = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// T must be exactly DeliveryAgencyStatusV2.
        /// </summary>
        public ApiResult deliveryAgency_status<T>(string storeID, string agencyId, out T deliveryAgencyStatus)
        {
            deliveryAgencyStatus = default(T);
            try
            {
                DeliveryAgencyStatusV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.deliveryAgency_status(mApiUri, storeID, agencyId, out responseValue);
                deliveryAgencyStatus = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// The type string is passed through to filter boards. Count is -1 when no value was
        /// obtained.
        /// </summary>
        public ApiResult deliveryAgency_boardListCount(string storeID, string agencyId, string type, string start, string end, out int count)
        {
            count = -1;
            try
            {
                return GeneralCompanyApi.deliveryAgency_boardListCount(mApiUri, storeID, agencyId, type, start, end, out count);
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// Paged board listing for the given type. T must be exactly ResponseBoardListV2.
        /// </summary>
        public ApiResult deliveryAgency_boardList<T>(string storeID, string agencyId, string type, string start, string end, int page, int countPerPage, out T responseBoardList)
        {
            responseBoardList = default(T);
            try
            {
                ResponseBoardListV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.deliveryAgency_boardList(mApiUri, storeID, agencyId, type, start, end, page, countPerPage, out responseValue);
                responseBoardList = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// Fetches a single article by type and articleID. T must be exactly
        /// DeliveryAgencyBoardArticleV2.
        /// </summary>
        public ApiResult deliveryAgency_board<T>(string storeID, string agencyId, string type, string articleID, out T deliveryAgencyBoardArticle)
        {
            deliveryAgencyBoardArticle = default(T);
            try
            {
                DeliveryAgencyBoardArticleV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.deliveryAgency_board(mApiUri, storeID, agencyId, type, articleID, out responseValue);
                deliveryAgencyBoardArticle = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }
        /// <summary>
        /// This is the first method here whose failure result also carries the exception text. T
        /// must be exactly DeliveryAgencyFinanceV2.
        /// </summary>
        public ApiResult deliveryAgency_finance<T>(string store, string agencyId, string businessRegistrationNumber, out T deliveryAgencyFinance)
        {
            deliveryAgencyFinance = default(T);
            try
            {
                DeliveryAgencyFinanceV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.deliveryAgency_finance(mApiUri, store, agencyId, businessRegistrationNumber, out responseValue);
                deliveryAgencyFinance = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, the message and the stack trace, so
                // valueString can be long.
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// The address parts, optional coordinates and geocode object go through unchanged and in
        /// the same order. Because many parameters are strings, a swapped argument would still
        /// compile. T must be exactly DeliveryAgencyRateCheckV2.
        /// </summary>
        public ApiResult call_checkCharge<T>(string storeID, string agencyId, string addressLandLotBased, string addressRoadName, string landLotBasedAddressPart1, string landLotBasedAddressPart2,string landLotBasedAddressPart3, double? latitude, double? longitude, GeocodeAddress geocodeAddress, string phone, int amount, out T deliveryAgencyRateCheck)
        {
            deliveryAgencyRateCheck = default(T);
            try
            {
                DeliveryAgencyRateCheckV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.call_checkCharge(mApiUri, storeID, agencyId, addressLandLotBased, addressRoadName,landLotBasedAddressPart1, landLotBasedAddressPart2,landLotBasedAddressPart3, latitude, longitude, geocodeAddress, phone, amount, out responseValue);
                deliveryAgencyRateCheck = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception)
            {
                return new ApiResult() { result = -99, message = "error" };
            }
        }

        /// <summary>
        /// Forwards every order field positionally to GeneralCompanyApi.call_new. Reordering
        /// adjacent string or int? parameters here or in the API would compile silently and send
        /// wrong data. moneyCard and moneyCash may be null. T must be exactly DeliveryAgencyCallV2.
        /// </summary>
        public ApiResult call_new<T>(string uid, string agencyId, string orderNo, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, string order_id, string partner_id, string partner_user_id, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                DeliveryAgencyCallV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.call_new(mApiUri, uid, agencyId, orderNo, address, doroaddress, building, dongho, comment, cooktime, paytype, money, moneyCard, moneyCash, tel, orderPhone, latitude, longitude, geocodeAddress, menu, order_id, partner_id, partner_user_id, out responseValue);
                deliveryAgencyCall = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// Takes the same fields as call_new plus callNumber, but without the order_id and partner
        /// IDs. The same positional-argument care applies.
        /// </summary>
        public ApiResult call_modify<T>(string uid, string agencyId, string orderNo, string callNumber, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                DeliveryAgencyCallV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.call_modify(mApiUri, uid, agencyId, orderNo, callNumber, address, doroaddress, building, dongho, comment, cooktime, paytype, money, moneyCard, moneyCash, tel, orderPhone, latitude, longitude, geocodeAddress, menu, out responseValue);
                deliveryAgencyCall = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// There is no out value; the API's ApiResult is returned as-is, or -99 with the exception
        /// text.
        /// </summary>
        public ApiResult call_cancel(string uid, string agencyId, string orderNo, string seq, string order_id, string partner_id, string partner_user_id)
        {
            try
            {
                return GeneralCompanyApi.call_cancel(mApiUri, uid, agencyId, orderNo, seq, order_id, partner_id, partner_user_id);
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// T must be exactly DeliveryAgencyCallV2, the same type that call_new and call_modify
        /// return.
        /// </summary>
        public ApiResult call_get<T>(string uid, string agencyId, string ORDER_NO, string CALL_NO, string end, out T deliveryAgencyCall)
        {
            deliveryAgencyCall = default(T);
            try
            {
                DeliveryAgencyCallV2 responseValue = null;
                ApiResult result = GeneralCompanyApi.call_get(mApiUri, uid, agencyId, ORDER_NO, CALL_NO, end, out responseValue);
                deliveryAgencyCall = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }

        /// <summary>
        /// The -1 preset separates a failed lookup from an empty range.
        /// </summary>
        public ApiResult call_listCount(string storeID, string agencyId, string start, string end, out int count)
        {
            count = -1;
            try
            {
                return GeneralCompanyApi.call_listCount(mApiUri, storeID, agencyId, start, end,out count);
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }
        /// <summary>
        /// T must be exactly List&lt;DeliveryAgencyCallInformationV2&gt;.
        /// </summary>
        public ApiResult call_list<T>(string storeID, string agencyId, string start, string end, int page, int countPerPage, out T deliveryAgencyCallInformation)
        {
            deliveryAgencyCallInformation = default(T);
            try
            {
                List<DeliveryAgencyCallInformationV2> responseValue = null;
                ApiResult result = GeneralCompanyApi.call_list(mApiUri, storeID, agencyId, start, end, page, countPerPage, out responseValue);
                deliveryAgencyCallInformation = (T)Convert.ChangeType(responseValue, typeof(T));
                return result;
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }

        }
        /// <summary>
        /// Unlike the count methods, this presets 0, which a real zero charge also produces, so
        /// callers must check result before trusting extraCharge.
        /// </summary>
        public ApiResult getExtraCharge(string uid, string agencyId, out int extraCharge)
        {
            extraCharge = 0;
            try
            {
                return GeneralCompanyApi.getExtraCharge(mApiUri,uid,agencyId,out extraCharge);
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }
        /// <summary>
        /// wait and waitStatus are preset to 0 and an empty string, so both are assigned even if
        /// the API throws first.
        /// </summary>
        public ApiResult getDeliveryManWait(string uid, string agencyId, out int wait, out string waitStatus)
        {
            wait = 0;
            waitStatus = string.Empty;
            try
            {
                return GeneralCompanyApi.getDeliveryManWait(mApiUri,uid, agencyId, out wait,out waitStatus);
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }
        /// <summary>
        /// Forwards the text message for one call and one delivery person. Only the ApiResult comes
        /// back.
        /// </summary>
        public ApiResult senMessageToDeliveryMan(string uid, string agencyId, string orderNo, string callNo, string deliveryManID, string message)
        {
            try
            {
                return GeneralCompanyApi.senMessageToDeliveryMan(mApiUri,uid, agencyId, orderNo, callNo, deliveryManID, message);
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }
        /// <summary>
        /// deposit starts as null, so a caller can tell "no value" apart from a deposit of 0.
        /// </summary>
        public ApiResult getDeposit(string uid, string agencyId, out int? deposit)
        {
            deposit = null;
            try
            {
                return GeneralCompanyApi.getDeposit(mApiUri,uid, agencyId, out deposit);
            }
            catch (Exception ex)
            {
                return new ApiResult() { result = -99, message = "error", valueString = ex.ToString() };
            }
        }
        /// <summary>
        /// Returns the static GeneralCompanyBoard.boards list itself, so changes made by any caller
        /// show up for every mapper.
        /// </summary>
        public List<DataBoardInformation> getBoards()
        {
            try
            {
                return GeneralCompanyBoard.boards;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the shared COOKING_TIMES list itself rather than a copy.
        /// </summary>
        public List<int> getCookingTimes()
        {
            try
            {
                return COOKING_TIMES;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
