using System;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;

namespace MELTETIX.ModooPos.App.openapi.nor
{
    /// <summary>
    /// 주문 중계 서버(provision 의 nor_url) 관리자. 웹소켓으로 받은 주문의 중복 확인, 쌓인 주문의 재전송 요청,
    /// 매장 영업 시작/마감 알림을 맡습니다. 실패한 영업 상태 알림은 1분 타이머(Process)에서 다시 보냅니다.
    /// </summary>
    public class CNorMgr
    {
        private class StoreStatusRequest
        {
            [JsonProperty("status")]
            public string status { get; set; }
            [JsonProperty("datetime")]
            public string datetime { get; set; }
            [JsonProperty("sales_date")]
            public string sales_date { get; set; }
        }

        private static DaoBaseCRM s_dao = null;

        private readonly DaoBaseCRM _dao;

        /// <summary>
        /// 보내지 못한 영업 상태 알림 (다음 Process 에서 다시 보냄)
        /// </summary>
        private StoreStatusRequest _pendingStoreStatus = null;
        private bool _pendingOrderSync = false;
        private DateTime _lastCleanDate = DateTime.MinValue;

        public CNorMgr(DaoBaseCRM dao)
        {
            _dao = dao;
            s_dao = dao;
        }

        /// <summary>
        /// 주문 중계 주문 ID(order_id)로 이미 받은 주문인지 확인합니다.
        /// 접수 대기 중인 연동 주문(TRelaidOrder) 이나 저장된 주문(ORDER_NO_SUB)에 있으면 받은 주문입니다.
        /// </summary>
        public static bool IsReceivedOrder(string order_id)
        {
            if (string.IsNullOrEmpty(order_id) || s_dao == null)
            {
                return false;
            }
            try
            {
                if ((s_dao.selectTRelaidOrder(null, order_id, null)?.Count ?? 0) > 0)
                {
                    return true;
                }
                return (s_dao.SelectOrderListByAppOrderInfo(null, order_id)?.Count ?? 0) > 0;
            }
            catch (Exception e)
            {
                Log.Error("CNorMgr.IsReceivedOrder", e);
            }
            return false;
        }

        private static RestApiResult<AcctResponseBase> post(string path, object request)
        {
            return OpenApi.callApiPostJson<AcctResponseBase>(
                new Uri(new Uri(ProvisionManager.Provision.nor_url), path),
                OpenApi.authorizationHeader(GlobalValue.LoginAuthorization), request, 30);
        }

        private static bool isSuccess(RestApiResult<AcctResponseBase> result, string name)
        {
            if (ApiUtils.isSuccess(result) && ApiUtils.isSuccess(result.response))
            {
                return true;
            }
            Log.Error(string.Format("주문 중계 서버 {0} 실패 : {1}", name, result?.response != null ? ApiUtils.getResultMessage(result.response) : result?.message));
            return false;
        }

        /// <summary>
        /// 주문 중계 서버에 쌓인(아직 받았다고 응답하지 않은) 주문을 웹소켓으로 다시 보내 달라고 요청합니다.
        /// </summary>
        public int CallOrderSyncAPI()
        {
            try
            {
                _pendingOrderSync = true;
                var result = post("internal/agent-communication/order-sync", new StoreStatusRequest()
                {
                    status = "sync",
                    datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    sales_date = GlobalValue.SalesDate,
                });
                if (!isSuccess(result, "주문 동기화"))
                {
                    return -1;
                }
                _pendingOrderSync = false;
                return 0;
            }
            catch (Exception e)
            {
                Log.Error("CNorMgr.CallOrderSyncAPI", e);
            }
            return -99;
        }

        /// <summary>
        /// 매장 영업 시작 알림 (datetime : yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public int OpenStore(string datetime)
        {
            return sendStoreStatus(new StoreStatusRequest() { status = "open", datetime = datetime, sales_date = GlobalValue.SalesDate });
        }

        /// <summary>
        /// 매장 영업 마감 알림 (datetime : yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public int CloseStore(string datetime)
        {
            return sendStoreStatus(new StoreStatusRequest() { status = "close", datetime = datetime, sales_date = GlobalValue.SalesDate });
        }

        private int sendStoreStatus(StoreStatusRequest request)
        {
            try
            {
                // 새 알림이 오면 보내지 못한 이전 알림은 의미가 없으므로 바꿔 둠
                _pendingStoreStatus = request;
                string path = string.Compare(request.status, "open") == 0 ? "internal/agent-communication/open-store" : "internal/agent-communication/close-store";
                var result = post(path, request);
                if (!isSuccess(result, request.status))
                {
                    return -1;
                }
                if (_pendingStoreStatus == request)
                {
                    _pendingStoreStatus = null;
                }
                return 0;
            }
            catch (Exception e)
            {
                Log.Error("CNorMgr.sendStoreStatus", e);
            }
            return -99;
        }

        /// <summary>
        /// 1분 타이머 : 보내지 못한 알림을 다시 보내고, 하루에 한 번 오래된 연동 주문 정보를 지웁니다.
        /// </summary>
        public void Process()
        {
            try
            {
                if (_pendingStoreStatus != null)
                {
                    sendStoreStatus(_pendingStoreStatus);
                }

                if (_pendingOrderSync)
                {
                    CallOrderSyncAPI();
                }

                if (_dao != null && _lastCleanDate != DateTime.Today)
                {
                    _lastCleanDate = DateTime.Today;
                    _dao.deleteOldTRelaidOrder();
                }
            }
            catch (Exception e)
            {
                Log.Error("CNorMgr.Process", e);
            }
        }
    }
}
