/*
 * Wraps the delivery agency's V2 REST endpoints as static methods. Each method builds a query or
 * JSON body, sends it under the agency base address, and returns an ApiResult plus the useful part
 * of the reply through out parameters. Every request goes through get or post, which join the path
 * onto the base with url, hand the request to OpenApi with the shared TIMEOUT, and pass the reply
 * through toApiResult, so success and failure are judged the same way everywhere. The nested
 * Response types describe reply shapes used only here, and the getters turn their nullable fields
 * into plain defaults. No state is kept between calls, so the methods can be called in any order.
 */
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.deliveryAgency;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.openapi;
using System;
using System.Collections.Generic;
using System.Net;

namespace DeliveryAgency.General
{
    /// <summary>
    /// 배달대행사 공통 API (V2, REST/JSON). 배달대행사 주소(apiUri) 아래 경로로 호출합니다.
    /// 응답의 error 가 0 이면 성공입니다. 실패하면 ApiResult.result 가 음수이고 out 값은 null(또는 0) 입니다.
    /// </summary>
    public class GeneralCompanyApi
    {
        /// <summary>
        /// Reply of call/new, call/modify and call/get; only call is copied out by the methods
        /// here.
        /// </summary>
        public class ResponseCallV2 : ResponseBase
        {
            public DeliveryAgencyCallV2 call { get; set; }
            public DeliveryAgencyShopInformationV2 store { get; set; }
        }

        /// <summary>
        /// Reply of every list count endpoint. count is nullable so a reply without it can be told
        /// apart from zero, and count() turns that case into -1.
        /// </summary>
        public class ResponseCountV2 : ResponseBase
        {
            public int? count { get; set; }
        }

        /// <summary>
        /// Reply of call/extra-charge; getExtraCharge turns a missing value into 0.
        /// </summary>
        public class ResponseExtraChargeV2 : ResponseBase
        {
            public int? extraCharge { get; set; }
        }

        /// <summary>
        /// Reply of call/delivery-man-wait, read by getDeliveryManWait, which maps missing values
        /// to 0 and an empty string.
        /// </summary>
        public class ResponseDeliveryManWaitV2 : ResponseBase
        {
            public int? wait { get; set; }
            public string waitStatus { get; set; }
        }

        /// <summary>
        /// Reply of account/deposit. getDeposit passes the nullable value on unchanged, so null
        /// means either a failed call or no value in the reply.
        /// </summary>
        public class ResponseDepositV2 : ResponseBase
        {
            public int? deposit { get; set; }
        }

        /// <summary>
        /// Timeout argument passed to every OpenApi call in this class.
        /// </summary>
        private const int TIMEOUT = 30;

        /// <summary>
        /// Builds the query map. storeID and agencyId always come first, then pairs is read as key,
        /// value, key, value. A trailing key without a value is skipped by the i + 1 bound. A
        /// repeated key, including storeID or agencyId, keeps the last value because assignment
        /// overwrites. Example: query("s", "a", "start", "1", "end") gives storeID=s, agencyId=a,
        /// start=1.
        /// </summary>
        private static Dictionary<string, string> query(string storeID, string agencyId, params string[] pairs)
        {
            Dictionary<string, string> q = new Dictionary<string, string>
            {
                {"storeID", storeID},
                {"agencyId", agencyId},
            };
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                q[pairs[i]] = pairs[i + 1];
            }
            return q;
        }

        private static Uri url(Uri apiUri, string path)
        {
            // Without a trailing slash, relative resolution would replace the last segment of the
            // base path: a base ending in /v2 plus account/shop would drop v2. Adding the slash
            // keeps the whole base path.
            string baseUrl = apiUri.AbsoluteUri.EndsWith("/") ? apiUri.AbsoluteUri : apiUri.AbsoluteUri + "/";
            return new Uri(new Uri(baseUrl), path);
        }

        private static ApiResult get<T>(Uri apiUri, string path, Dictionary<string, string> parameters, out T response) where T : ResponseBase
        {
            // The parameters go into the query string, and the reply is deserialized as T and then
            // judged by toApiResult.
            return toApiResult(OpenApi.callApiGet<T>(OpenApi.appendQuery(url(apiUri, path), parameters), null, TIMEOUT), out response);
        }

        private static ApiResult post<T>(Uri apiUri, string path, object body, out T response) where T : ResponseBase
        {
            // callApiPostJson serializes body as JSON. Callers pass either string or object
            // dictionaries, depending on whether the body holds only text.
            return toApiResult(OpenApi.callApiPostJson<T>(url(apiUri, path), null, body, TIMEOUT), out response);
        }

        /// <summary>
        /// Maps a RestApiResult to the ApiResult convention: result 0 on success, a negative number
        /// on failure, and response set only on success. The cases are checked in this order so
        /// that the null body test guards the field reads below it.
        /// </summary>
        private static ApiResult toApiResult<T>(RestApiResult<T> rest, out T response) where T : ResponseBase
        {
            response = null;
            if (rest.response == null)
            {
                // No deserialized body: result is -1, and valueString holds the HTTP status code
                // name.
                return new ApiResult() { result = -1, message = rest.message, valueString = rest.StatusCode.ToString() };
            }
            if (rest.StatusCode != HttpStatusCode.OK || rest.response.error != 0)
            {
                // A nonzero error wins over the HTTP status and is forced negative, so error 3 or
                // -3 both give result -3. With error 0 and status 500 the result is -500. valueInt
                // keeps the raw error code.
                return new ApiResult() { result = rest.response.error != 0 ? -Math.Abs(rest.response.error) : -(int)rest.StatusCode, message = rest.response.message, valueInt = rest.response.error };
            }
            // Only this path sets response, so callers that read response?.x get null on every
            // failure path.
            response = rest.response;
            return new ApiResult() { result = 0, message = rest.response.message };
        }

        /// <summary>
        /// Shared by all count endpoints. count is -1 when the call failed or the reply had no
        /// count. The same number is copied into result.valueInt, so callers can read it from
        /// either place.
        /// </summary>
        private static ApiResult count(Uri apiUri, string path, Dictionary<string, string> parameters, out int count)
        {
            ResponseCountV2 response;
            ApiResult result = get(apiUri, path, parameters, out response);
            count = response?.count ?? -1;
            result.valueInt = count;
            return result;
        }

        #region account
        public static ApiResult account_mapping(Uri apiUri, string myBellID, string deliveryAgencyID, string businessRegistrationNumber)
        {
            ResponseMappingV2 response;
            ApiResult result = post(apiUri, "account/mapping", new Dictionary<string, string>
            {
                {"myBellID", myBellID},
                {"deliveryAgencyID", deliveryAgencyID},
                {"businessRegistrationNumber", businessRegistrationNumber},
            }, out response);
            // valueString carries the mapping id; it is null whenever the call failed or the reply
            // had none.
            result.valueString = response?.id;
            return result;
        }

        public static ApiResult account_rateTable(Uri apiUri, string storeID, string agencyId, out List<DeliveryAgencyRateV2> rateTable)
        {
            ResponseRateTableV2 response;
            // The getters below all follow this shape: the typed out value is read from response
            // with ?., so it is null whenever toApiResult reported failure.
            ApiResult result = get(apiUri, "account/rate-table", query(storeID, agencyId), out response);
            rateTable = response?.datas;
            return result;
        }

        public static ApiResult account_shop(Uri apiUri, string storeID, string agencyId, out DeliveryAgencyShopInformationV2 shop)
        {
            ResponseShopV2 response;
            ApiResult result = get(apiUri, "account/shop", query(storeID, agencyId), out response);
            shop = response?.store;
            return result;
        }

        public static ApiResult account_searchShop(Uri apiUri, string storeID, string agencyId, string businessRegistrationNumber, out List<DeliveryAgencyShopInformationV2> shops)
        {
            ResponseSearchShopV2 response;
            ApiResult result = get(apiUri, "account/search-shop", query(storeID, agencyId, "businessRegistrationNumber", businessRegistrationNumber), out response);
            shops = response?.stores;
            return result;
        }

        public static ApiResult account_callListCount(Uri apiUri, string storeID, string agencyId, string start, string end, out int count)
        {
            // Sends the same start and end filters as account_callList, but to the count path.
            return GeneralCompanyApi.count(apiUri, "account/call-list/count", query(storeID, agencyId, "start", start, "end", end), out count);
        }

        public static ApiResult account_callList(Uri apiUri, string storeID, string agencyId, string start, string end, int page, int countPerPage, out ResponseCallListV2 response)
        {
            // Returns the whole reply rather than one field, so callers read calls from it
            // themselves.
            return get(apiUri, "account/call-list", query(storeID, agencyId, "start", start, "end", end, "page", page.ToString(), "countPerPage", countPerPage.ToString()), out response);
        }

        public static ApiResult account_salesListCount(Uri apiUri, string storeID, string agencyId, string start, string end, out int count)
        {
            return GeneralCompanyApi.count(apiUri, "account/sales-list/count", query(storeID, agencyId, "start", start, "end", end), out count);
        }

        public static ApiResult account_salesList(Uri apiUri, string storeID, string agencyId, string start, string end, int page, int countPerPage, out ResponseSalesListV2 response)
        {
            return get(apiUri, "account/sales-list", query(storeID, agencyId, "start", start, "end", end, "page", page.ToString(), "countPerPage", countPerPage.ToString()), out response);
        }

        public static ApiResult account_depositListCount(Uri apiUri, string storeID, string agencyId, string start, string end, out int count)
        {
            return GeneralCompanyApi.count(apiUri, "account/deposit-list/count", query(storeID, agencyId, "start", start, "end", end), out count);
        }

        public static ApiResult account_depositList(Uri apiUri, string storeID, string agencyId, string start, string end, int page, int countPerPage, out ResponseDepositListV2 response)
        {
            return get(apiUri, "account/deposit-list", query(storeID, agencyId, "start", start, "end", end, "page", page.ToString(), "countPerPage", countPerPage.ToString()), out response);
        }

        public static ApiResult getDeposit(Uri apiUri, string uid, string agencyId, out int? deposit)
        {
            ResponseDepositV2 response;
            // uid fills the storeID query key here; no other filter is sent.
            ApiResult result = get(apiUri, "account/deposit", query(uid, agencyId), out response);
            deposit = response?.deposit;
            return result;
        }
        #endregion

        #region deliveryAgency
        public static ApiResult deliveryAgency_status(Uri apiUri, string storeID, string agencyId, out DeliveryAgencyStatusV2 status)
        {
            ResponseStatusV2 response;
            ApiResult result = get(apiUri, "delivery-agency/status", query(storeID, agencyId), out response);
            status = response?.data;
            return result;
        }

        public static ApiResult deliveryAgency_boardListCount(Uri apiUri, string storeID, string agencyId, string type, string start, string end, out int count)
        {
            // type narrows both this count and deliveryAgency_boardList to one board, alongside
            // the start and end range.
            return GeneralCompanyApi.count(apiUri, "delivery-agency/board-list/count", query(storeID, agencyId, "type", type, "start", start, "end", end), out count);
        }

        public static ApiResult deliveryAgency_boardList(Uri apiUri, string storeID, string agencyId, string type, string start, string end, int page, int countPerPage, out ResponseBoardListV2 response)
        {
            return get(apiUri, "delivery-agency/board-list", query(storeID, agencyId, "type", type, "start", start, "end", end, "page", page.ToString(), "countPerPage", countPerPage.ToString()), out response);
        }

        public static ApiResult deliveryAgency_board(Uri apiUri, string storeID, string agencyId, string type, string articleID, out DeliveryAgencyBoardArticleV2 article)
        {
            ResponseBoardV2 response;
            // articleID selects one article within the given board type.
            ApiResult result = get(apiUri, "delivery-agency/board", query(storeID, agencyId, "type", type, "articleID", articleID), out response);
            article = response?.article;
            return result;
        }

        public static ApiResult deliveryAgency_finance(Uri apiUri, string storeID, string agencyId, string businessRegistrationNumber, out DeliveryAgencyFinanceV2 finance)
        {
            ResponseFinanceV2 response;
            ApiResult result = get(apiUri, "delivery-agency/finance", query(storeID, agencyId, "businessRegistrationNumber", businessRegistrationNumber), out response);
            finance = response?.data;
            return result;
        }
        #endregion

        #region call
        public static ApiResult call_checkCharge(Uri apiUri, string storeID, string agencyId, string addressLandLotBased, string addressRoadName,
            string landLotBasedAddressPart1, string landLotBasedAddressPart2, string landLotBasedAddressPart3,
            double? latitude, double? longitude, GeocodeAddress geocodeAddress, string phone, int amount, out DeliveryAgencyRateCheckV2 rateCheck)
        {
            ResponseCheckChargeV2 response;
            // Sent as a JSON body rather than as a query. Nullable latitude, longitude and
            // geocodeAddress are always included as keys, even when null.
            ApiResult result = post(apiUri, "call/check-charge", new Dictionary<string, object>
            {
                {"storeID", storeID},
                {"agencyId", agencyId},
                {"addressLandLotBased", addressLandLotBased},
                {"addressRoadName", addressRoadName},
                {"landLotBasedAddressPart1", landLotBasedAddressPart1},
                {"landLotBasedAddressPart2", landLotBasedAddressPart2},
                {"landLotBasedAddressPart3", landLotBasedAddressPart3},
                {"latitude", latitude},
                {"longitude", longitude},
                {"geocodeAddress", geocodeAddress},
                {"phone", phone},
                {"amount", amount},
            }, out response);
            rateCheck = response?.data;
            return result;
        }

        /// <summary>
        /// Builds the body shared by call/new and call/modify, so both send the same key names;
        /// each caller then adds its own keys. moneyCard and moneyCash are nullable and are sent
        /// next to money as given.
        /// </summary>
        private static Dictionary<string, object> callBody(string uid, string agencyId, string orderNo, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu)
        {
            return new Dictionary<string, object>
            {
                {"uid", uid},
                {"agencyId", agencyId},
                {"orderNo", orderNo},
                {"address", address},
                {"doroaddress", doroaddress},
                {"building", building},
                {"dongho", dongho},
                {"comment", comment},
                {"cooktime", cooktime},
                {"paytype", paytype},
                {"money", money},
                {"moneyCard", moneyCard},
                {"moneyCash", moneyCash},
                {"tel", tel},
                {"orderPhone", orderPhone},
                {"latitude", latitude},
                {"longitude", longitude},
                {"geocodeAddress", geocodeAddress},
                {"menu", menu},
            };
        }

        public static ApiResult call_new(Uri apiUri, string uid, string agencyId, string orderNo, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, string order_id, string partner_id, string partner_user_id, out DeliveryAgencyCallV2 call)
        {
            Dictionary<string, object> body = callBody(uid, agencyId, orderNo, address, doroaddress, building, dongho, comment, cooktime, paytype, money, moneyCard, moneyCash, tel, orderPhone, latitude, longitude, geocodeAddress, menu);
            // Only a new call carries these three keys; call_modify adds callNumber instead.
            body["order_id"] = order_id;
            body["partner_id"] = partner_id;
            body["partner_user_id"] = partner_user_id;
            ResponseCallV2 response;
            ApiResult result = post(apiUri, "call/new", body, out response);
            call = response?.call;
            return result;
        }

        public static ApiResult call_modify(Uri apiUri, string uid, string agencyId, string orderNo, string callNumber, string address, string doroaddress, string building, string dongho, string comment, int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress, List<DataMenu> menu, out DeliveryAgencyCallV2 call)
        {
            Dictionary<string, object> body = callBody(uid, agencyId, orderNo, address, doroaddress, building, dongho, comment, cooktime, paytype, money, moneyCard, moneyCash, tel, orderPhone, latitude, longitude, geocodeAddress, menu);
            // callNumber is the one key call_modify adds to the shared body.
            body["callNumber"] = callNumber;
            ResponseCallV2 response;
            ApiResult result = post(apiUri, "call/modify", body, out response);
            call = response?.call;
            return result;
        }

        public static ApiResult call_cancel(Uri apiUri, string uid, string agencyId, string orderNo, string seq, string order_id, string partner_id, string partner_user_id)
        {
            // The reply body is not read; the returned ApiResult alone carries success or failure.
            ResponseCallCancelV2 response;
            return post(apiUri, "call/cancel", new Dictionary<string, string>
            {
                {"uid", uid},
                {"agencyId", agencyId},
                {"orderNo", orderNo},
                {"seq", seq},
                {"order_id", order_id},
                {"partner_id", partner_id},
                {"partner_user_id", partner_user_id},
            }, out response);
        }

        public static ApiResult call_get(Uri apiUri, string uid, string agencyId, string ORDER_NO, string CALL_NO, string end, out DeliveryAgencyCallV2 call)
        {
            ResponseCallV2 response;
            // Query keys differ from the parameter names: ORDER_NO is sent as orderNo, CALL_NO as
            // callNo, and uid fills the storeID key.
            ApiResult result = get(apiUri, "call/get", query(uid, agencyId, "orderNo", ORDER_NO, "callNo", CALL_NO, "end", end), out response);
            call = response?.call;
            return result;
        }

        public static ApiResult call_listCount(Uri apiUri, string storeID, string agencyId, string start, string end, out int count)
        {
            return GeneralCompanyApi.count(apiUri, "call/list/count", query(storeID, agencyId, "start", start, "end", end), out count);
        }

        public static ApiResult call_list(Uri apiUri, string storeID, string agencyId, string start, string end, int page, int countPerPage, out List<DeliveryAgencyCallInformationV2> calls)
        {
            ResponseCallListV2 response;
            ApiResult result = get(apiUri, "call/list", query(storeID, agencyId, "start", start, "end", end, "page", page.ToString(), "countPerPage", countPerPage.ToString()), out response);
            // Unlike account_callList, this hands back only the calls list, which is null on
            // failure.
            calls = response?.calls;
            return result;
        }

        public static ApiResult getExtraCharge(Uri apiUri, string uid, string agencyId, out int extraCharge)
        {
            ResponseExtraChargeV2 response;
            ApiResult result = get(apiUri, "call/extra-charge", query(uid, agencyId), out response);
            // 0 stands for both a failed call and a missing value; check result.result to tell
            // them apart. The value is also copied into valueInt.
            extraCharge = response?.extraCharge ?? 0;
            result.valueInt = extraCharge;
            return result;
        }

        public static ApiResult getDeliveryManWait(Uri apiUri, string uid, string agencyId, out int wait, out string waitStatus)
        {
            ResponseDeliveryManWaitV2 response;
            ApiResult result = get(apiUri, "call/delivery-man-wait", query(uid, agencyId), out response);
            // Missing values default to 0 and an empty string, so the out values are never null.
            wait = response?.wait ?? 0;
            waitStatus = response?.waitStatus ?? string.Empty;
            return result;
        }

        public static ApiResult senMessageToDeliveryMan(Uri apiUri, string uid, string agencyId, string orderNo, string callNo, string deliveryManID, string message)
        {
            // ResponseBase is enough here because only error and message are checked.
            ResponseBase response;
            return post(apiUri, "call/message", new Dictionary<string, string>
            {
                {"uid", uid},
                {"agencyId", agencyId},
                {"orderNo", orderNo},
                {"callNo", callNo},
                {"deliveryManID", deliveryManID},
                {"message", message},
            }, out response);
        }
        #endregion
    }
}
