/*
 * Declares what a delivery-agency API adapter has to provide: picking the company, converting pay
 * types, and the account, board, finance and call requests. Most requests return an ApiResult and
 * hand their data back through out parameters, where the generic T lets each caller choose the
 * type the data arrives as. Listings come in pairs: a Count method and a paged list method that
 * take the same store, agency and start/end strings.
 */
using DeliveryAgency.Model;
using MELTETIX.ModooPos.App.model;
using System.Collections.Generic;

namespace DeliveryAgency
{
    public interface IDeliveryAPIMapper
    {
        /// <summary>
        /// Receives the DeliveryCompany to use and reports its outcome as an int, not as an
        /// ApiResult like the requests below.
        /// </summary>
        int setDeliveryCompany(DeliveryCompany deliveryCompany);

        string getPayType(string galteVexPayType);
        
        #region 가맹점 계정 및 지점 정보

        ApiResult account_mapping(string loginId, string deliveryAgencyID, string businessRegistrationNumber);
        
        /// <summary>
        /// C# requires an implementation to assign deliveryAgencyRateTable on every return path, so
        /// it holds a value whatever the ApiResult says; the same is true of every out value in
        /// this interface.
        /// </summary>
        ApiResult account_rateTable<T>(string storeID, string agencyId, out T deliveryAgencyRateTable);
        
        ApiResult account_shop<T>(string storeID, string agencyId, out T deliveryAgencyShop);
        
        ApiResult account_searchShop<T>(string storeID, string agencyId,
            string businessRegistrationNumber, out T deliveryAgencyShops);


        /// <summary>
        /// Gives the total that pairs with account_callList over the same storeID, agencyId, start
        /// and end; for example, a count of 45 with countPerPage 20 means pages of 20, 20 and 5.
        /// </summary>
        ApiResult account_callListCount(string storeID, string agencyId, string start, string end, out int count);
        
        ApiResult account_callList<T>(string storeID, string agencyId,
            string start, string end, int page, int countPerPage, out T responseCallList);

        ApiResult account_salesListCount(string storeID, string agencyId, string start, string end, out int count);
        
        ApiResult account_salesList<T>(string storeID, string agencyId,
            string start, string end, int page, int countPerPage, out T responseSalesList);

        ApiResult account_depositListCount(string storeID, string agencyId, string start, string end, out int count);
        
        ApiResult account_depositList<T>(string storeID, string agencyId,
            string start, string end, int page, int countPerPage, out T responseDepositList);

        ApiResult deliveryAgency_status<T>(string storeID, string agencyId, out T deliveryAgencyStatus);
        #endregion

        #region 대행사 게시판

        /// <summary>
        /// Board calls add a type string that picks the board; when the count, list and
        /// single-article calls are used together, they take the same storeID, agencyId and type.
        /// </summary>
        ApiResult deliveryAgency_boardListCount(string storeID, string agencyId, string type,
            string start, string end, out int count);
        
        ApiResult deliveryAgency_boardList<T>(string storeID, string agencyId, string type,
            string start, string end, int page, int countPerPage, out T responseBoardList);

        /// <summary>
        /// Fetches one article by articleID within the board chosen by type.
        /// </summary>
        ApiResult deliveryAgency_board<T>(string storeID, string agencyId, string type,
            string articleID, out T deliveryAgencyBoardArticle);

        //대행사 공지 게시판, 건당 배달비는 파트너스토어, 배민, 요기요만

        #endregion

        #region 정산화면

        //대행사 정산화면    
        ApiResult deliveryAgency_finance<T>(string store, string agencyId,
            string businessRegistrationNumber, out T deliveryAgencyFinance);

        #endregion

        #region 배민대행 콜 API

        //콜 배달앱 배달 요금 확인 요청
        ApiResult call_checkCharge<T>(string storeID, string agencyId,
            string addressLandLotBased, string addressRoadName,
            string landLotBasedAddressPart1, string landLotBasedAddressPart2, string landLotBasedAddressPart3,
            double? latitude, double? longitude, GeocodeAddress geocodeAddress,
            string phone, int amount, out T deliveryAgencyRateCheck);

        //콜 신규요청
        ApiResult call_new<T>(string uid, string agencyId, string orderNo, string address, string doroaddress, string building, string dongho, string comment, 
                        int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress,
                        List<DataMenu> menu, string order_id, string partner_id, string partner_user_id, out T deliveryAgencyCall);

        //콜 수정요청
        ApiResult call_modify<T>(string uid, string agencyId, string orderNo, string callNumber, string address, string doroaddress, string building, string dongho, string comment,
                        int cooktime, string paytype, int money, int? moneyCard, int? moneyCash, string tel, string orderPhone, double? latitude, double? longitude, GeocodeAddress geocodeAddress,
                        List<DataMenu> menu, out T deliveryAgencyCall);
        //콜 취소
        ApiResult call_cancel(string uid, string agencyId, string orderNo, string seq, string order_id, string partner_id, string partner_user_id);
        //단건 주문 조회
        ApiResult call_get<T>(string uid, string agencyId, string ORDER_NO,
            string CALL_NO, string end, out T deliveryAgencyCall);

        /// <summary>
        /// Count for call_list, paired in the same way as the account count and list methods.
        /// </summary>
        ApiResult call_listCount(string storeID, string agencyId, string start, string end, out int count);
        
        ApiResult call_list<T>(string storeID, string agencyId,
                                string start, string end, int page, int countPerPage, out T deliveryAgencyCallInformation);

        ApiResult getExtraCharge(string store, string agencyId, out int extraCharge);

        /// <summary>
        /// Returns the wait both as a number and as a status string, in separate out parameters.
        /// </summary>
        ApiResult getDeliveryManWait(string store, string agencyId, out int wait, out string waitStatus);

        ApiResult senMessageToDeliveryMan(string uid, string agencyId, string orderNo, string callNo, string deliveryManID, string message);

        /// <summary>
        /// The deposit is an int?, so an implementation can return null as something distinct from
        /// a real 0.
        /// </summary>
        ApiResult getDeposit(string store, string agencyId, out int? deposit);

        #endregion
        
        //게시물
        List<DataBoardInformation> getBoards();
        //조리시간 옵션들
        List<int> getCookingTimes();
    }
}
