/*
 * Routes partner order app actions to the API object for the right order source. Every public
 * method first resolves its company argument through getMapper. It then either returns the lookup
 * error or forwards its remaining arguments to the mapper. Nothing is cached, so each call repeats
 * the lookup.
 */
using MELTETIX.ModooPos.App.appOrder.model;
using MELTETIX.ModooPos.App.model;

namespace MELTETIX.ModooPos.App.appOrder
{
    /// <summary>
    /// 제휴 주문앱 호출. 첫 인자(company)로 주문처를 찾아 그 주문처의 API 호출 객체로 보냅니다.
    /// </summary>
    public class AppOrderAPI
    {
        /// <summary>
        /// Overload for callers that forward their own company value and do not need the resolved
        /// ID.
        /// </summary>
        private static IAppOrderAPIMapper getMapper(string company, out ApiResult error)
        {
            return getMapper(company, out error, out string companyId);
        }

        private static IAppOrderAPIMapper getMapper(string company, out ApiResult error, out string companyId)
        {
            error = null;
            AppOrderCompany appOrderCompany = AppOrderCommon.getAppOrderCompany(company);
            // Falls back to the raw input when the company is not found, so companyId is null only
            // when company itself is null.
            companyId = appOrderCompany?.ID ?? company;
            IAppOrderAPIMapper mapper = AppOrderCommon.getAppOrderAPIMapper(appOrderCompany);
            if (mapper == null)
            {
                // result -3 marks an order source that cannot be resolved; the caller's company
                // text is placed in the message.
                error = new ApiResult { result = -3, message = string.Format("주문처를 확인 할 수 없습니다.({0})", company) };
            }
            return mapper;
        }

        public static ApiResult order_confirm(string company, string galteVexId, string appOrderCompany, string appOrderStore, string appOrderId, int estimatedTime)
        {
            IAppOrderAPIMapper mapper = getMapper(company, out ApiResult error);
            return mapper == null ? error : mapper.order_confirm(galteVexId, appOrderCompany, appOrderStore, appOrderId, estimatedTime);
        }

        /// <summary>
        /// 주문처(appOrderCompany : ID 또는 ORDER_FROM)로 찾아 완료 처리합니다.
        /// </summary>
        public static ApiResult order_complete(string appOrderCompany, string galteVexId, string appOrderStore, string galteVexOrderId, string appOrderId)
        {
            // The resolved companyId is sent on instead of the argument, so when the lookup
            // succeeds the server gets the company ID even if the caller passed ORDER_FROM.
            IAppOrderAPIMapper mapper = getMapper(appOrderCompany, out ApiResult error, out string companyId);
            return mapper == null ? error : mapper.order_complete(galteVexId, companyId, appOrderStore, galteVexOrderId, appOrderId);
        }

        /// <summary>
        /// 주문처(appOrderCompany : ID 또는 ORDER_FROM)로 찾아 취소 처리합니다.
        /// </summary>
        public static ApiResult order_cancel(string appOrderCompany, string galteVexId, string appOrderStore, string galteVexOrderId, string appOrderId, string reasonCode, string reasonMessage = null)
        {
            IAppOrderAPIMapper mapper = getMapper(appOrderCompany, out ApiResult error, out string companyId);
            return mapper == null ? error : mapper.order_cancel(galteVexId, companyId, appOrderStore, galteVexOrderId, appOrderId, reasonCode, reasonMessage);
        }

        /// <summary>
        /// This overload takes the company used for routing and the appOrderCompany sent to the
        /// server as separate values. A call with eight arguments picks this one, while seven
        /// arguments pick the one above.
        /// </summary>
        public static ApiResult order_cancel(string company, string galteVexId, string appOrderCompany, string appOrderStore, string galteVexOrderId, string appOrderId, string reasonCode, string reasonMessage)
        {
            IAppOrderAPIMapper mapper = getMapper(company, out ApiResult error);
            return mapper == null ? error : mapper.order_cancel(galteVexId, appOrderCompany, appOrderStore, galteVexOrderId, appOrderId, reasonCode, reasonMessage);
        }

        public static ApiResult store_open(string company, string galteVexId, string appOrderCompany, string appOrderStore, bool open)
        {
            IAppOrderAPIMapper mapper = getMapper(company, out ApiResult error);
            return mapper == null ? error : mapper.store_open(galteVexId, appOrderCompany, appOrderStore, open);
        }
    }
}
