using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// Store-side contract for the partner ordering service. Order methods identify an order by the
    /// partner app's order id, and complete and cancel also carry the MyBell order id, so both ids
    /// must be kept from confirmation onward.
    /// </summary>
    public interface IAppOrderAPIMapper
    {
        // setCompany		
        int setCompany(AppOrderCompany appOrderCompany);

        /// <summary>
        /// 주문접수 Confirm
        /// </summary>
        /// <param name="myBellId">마이벨 아이디</param>
        /// <param name="appOrderCompany">배달대행사 코드</param>
        /// <param name="appOrderStore">제휴앱 가게코드</param>
        /// <param name="appOrderId">제휴앱 주문번호</param>
        /// <param name="estimatedTime">예상 조리 완료시간(분)</param>
        /// <returns></returns>
        ApiResult order_confirm(string myBellId, string appOrderCompany, string appOrderStore, string appOrderId, int estimatedTime);

        /// <summary>
        /// 주문 처리완료
        /// </summary>
        /// <param name="myBellId"></param>
        /// <param name="appOrderCompany"></param>
        /// <param name="appOrderStore"></param>
        /// <param name="myBellOrderId"></param>
        /// <param name="appOrderId"></param>
        /// <returns></returns>
        ApiResult order_complete(string myBellId, string appOrderCompany, string appOrderStore, string myBellOrderId, string appOrderId);

        /// <summary>
        /// 주문 취소
        /// </summary>
        /// <param name="myBellId"></param>
        /// <param name="appOrderCompany"></param>
        /// <param name="appOrderStore"></param>
        /// <param name="myBellOrderId"></param>
        /// <param name="appOrderId"></param>
        /// <param name="reasonCode"></param>
        /// <param name="reasonMessage"></param>
        /// <returns></returns>
        ApiResult order_cancel(string myBellId, string appOrderCompany, string appOrderStore, string myBellOrderId, string appOrderId, string reasonCode, string reasonMessage);


        /// <summary>
        /// 가게 영업시간 및 품절 상태 변경
        /// </summary>
        /// <param name="myBellId">마이벨 아이디</param>
        /// <param name="appOrderCompany">배달대행사 코드</param>
        /// <param name="appOrderStore">제휴앱 가게코드</param>
        /// <param name="open">true:가게오픈, false:가게 마감</param>
        /// <returns></returns>
        ApiResult store_open(string myBellId, string appOrderCompany, string appOrderStore, bool open);
    }
}
