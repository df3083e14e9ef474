/*
 * Declares the calls a POS makes to an order relay for app orders: confirm, complete, cancel,
 * store open state and stock changes, each returning an ApiResult.
 */
using System.Collections.Generic;
using MELTETIX.ModooPos.App.orderRelay.model;

namespace MELTETIX.ModooPos.App.orderRelay
{
    public interface IOrderRelayAPIMapper
    {

        ApiResult order_confirm(string posId, string appOrderCompany, string appOrderStore, string appOrderId,
            int estimatedTime);

        ApiResult order_complete(string posId, string appOrderCompany, string appOrderStore, string posOrderId,
            string appOrderId);

        ApiResult order_cancel(string posId, string appOrderCompany, string appOrderStore, string posOrderId,
            string appOrderId, string reasonCode, string reasonMessage);

        /// <summary>
        /// The same call opens or closes the store, chosen by the open flag.
        /// </summary>
        ApiResult store_open(string posId, string appOrderCompany, string appOrderStore, bool open);

        /// <summary>
        /// One call flags a whole list of goods; outOfStock false clears the flag for the list.
        /// </summary>
        ApiResult goods_outOfStock(string posId, string appOrderCompany, string appOrderStore, List<string> goods,
            bool outOfStock);
    }
}
