/*
 * Declares an app-order adapter: setCompany returns an int, and confirm, complete, cancel and
 * store_open each return an ApiResult. The three order calls take galteVexId, company, store and
 * appOrderId. Confirm adds an estimated time, complete and cancel add galteVexOrderId, and cancel
 * also adds a reason code and a message.
 */
using MELTETIX.ModooPos.App.appOrder.model;
using MELTETIX.ModooPos.App.model;

namespace MELTETIX.ModooPos.App.appOrder
{
    public interface IAppOrderAPIMapper
    {
        int setCompany(AppOrderCompany appOrderCompany);

        ApiResult order_confirm(string galteVexId, string appOrderCompany,
            string appOrderStore, string appOrderId,
            int estimatedTime);

        ApiResult order_complete(string galteVexId, string appOrderCompany,
            string appOrderStore, string galteVexOrderId,
            string appOrderId);

        ApiResult order_cancel(string galteVexId, string appOrderCompany,
            string appOrderStore, string galteVexOrderId,
            string appOrderId, string reasonCode, string reasonMessage);

        ApiResult store_open(string galteVexId, string appOrderCompany,
            string appOrderStore, bool open);
    }
}
