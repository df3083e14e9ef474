/*
 * Static entry points for calls to a store's order relay server. Each call builds a fresh mapper
 * for the given url and passes the other arguments through unchanged, returning the mapper's
 * ApiResult. No state is kept between calls, so the url must be passed every time.
 */
using MELTETIX.ModooPos.App.orderRelay.model;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.orderRelay
{
    /// <summary>
    /// 주문 연동 서버 호출 (첫 인자는 연동 매장의 서버 주소)
    /// </summary>
    public class OrderRelayAPI
    {
        /// <summary>
        /// Returns the interface type so callers depend only on IOrderRelayAPIMapper. A new mapper
        /// is made on every call and holds nothing but the url.
        /// </summary>
        public static IOrderRelayAPIMapper getMapper(string url)
        {
            return new OrderRelayAPIMapper(url);
        }

        public static ApiResult order_confirm(string url, string posId, string appOrderCompany, string appOrderStore, string appOrderId, int estimatedTime)
        {
            return getMapper(url).order_confirm(posId, appOrderCompany, appOrderStore, appOrderId, estimatedTime);
        }

        public static ApiResult order_complete(string url, string posId, string appOrderCompany, string appOrderStore, string posOrderId, string appOrderId)
        {
            return getMapper(url).order_complete(posId, appOrderCompany, appOrderStore, posOrderId, appOrderId);
        }

        /// <summary>
        /// reasonMessage is optional; when omitted, null is forwarded to the mapper as is.
        /// </summary>
        public static ApiResult order_cancel(string url, string posId, string appOrderCompany, string appOrderStore, string posOrderId, string appOrderId, string reasonCode, string reasonMessage = null)
        {
            return getMapper(url).order_cancel(posId, appOrderCompany, appOrderStore, posOrderId, appOrderId, reasonCode, reasonMessage);
        }

        public static ApiResult store_open(string url, string posId, string appOrderCompany, string appOrderStore, bool open)
        {
            return getMapper(url).store_open(posId, appOrderCompany, appOrderStore, open);
        }

        /// <summary>
        /// goods may be null; the mapper sends an empty list in its place.
        /// </summary>
        public static ApiResult goods_outOfStock(string url, string posId, string appOrderCompany, string appOrderStore, List<string> goods, bool outOfStock)
        {
            return getMapper(url).goods_outOfStock(posId, appOrderCompany, appOrderStore, goods, outOfStock);
        }
    }
}
