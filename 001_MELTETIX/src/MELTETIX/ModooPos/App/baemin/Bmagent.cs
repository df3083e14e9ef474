/*
 * Wraps the native agent library that takes delivery orders. Instance methods call BmagentApi and
 * turn each result into an int status. Callback methods get JSON from the library, deserialize it
 * and raise .NET events. The constructor builds the six library delegates once and keeps them in
 * public fields, and connect passes those same instances to the library. connect must run first:
 * it initializes the service with the company code, executable path and token from GlobalValue,
 * then registers the view, order-status and delivery-status callbacks. When OnResponseProc later
 * sees a successful InitializeService response, it sets Initialized and requests the order list.
 */
using MELTETIX.ModooPos.App.baemin.model;
using MELTETIX.ModooPos.App.common;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace MELTETIX.ModooPos.App.baemin
{
    class Bmagent
    {
        public delegate void OnLogHandler(string log);
        public delegate void OnServiceStatusChangedHandler(ServiceStatus service, int status);
        public delegate void OnOrderStatusChangedHandler(OrderStatus orderStatus);
        public delegate void OnDeliveryStatusChangedHandler(DeliveryStatusChanged deliveryStatusChanged);
        public delegate void OnChangedViewHandler(ChangedViewData changedView);
        public delegate void OnResponseHandler(ResponseOnResponseProcBase responseProcBase, string json);
        /// <summary>
        /// Handlers return the token through the out parameter. With several subscribers,
        /// OnRequestTokenProc sees the value from the last one invoked.
        /// </summary>
        public delegate void OnRequestTokenHandler(out string token);

        /// <summary>
        /// socket has the same value as connected, so the two names compare equal. unknown (-1) is
        /// reported when statusType matches none of the four names.
        /// </summary>
        public enum ServiceStatus
        {
            connected = 0,
            socket = connected,
            login = 1,
            live = 2,
            token = 3,
            unknown = -1,
        }

        public event OnLogHandler OnLog;
        public event OnServiceStatusChangedHandler OnServiceStatusChanged;
        public event OnOrderStatusChangedHandler OnOrderStatusChanged;
        public event OnDeliveryStatusChangedHandler OnDeliveryStatusChanged;
        public event OnChangedViewHandler ChangedView;
        public event OnResponseHandler OnResponse;
        public event OnRequestTokenHandler OnRequestToken;

        public const int PRIVACY_PROTECTION_HOUR = 3;

        /// <summary>
        /// Only OnServiceStatusChangedProc sets this to true. connect, initializeService and
        /// finalizeService clear it before they call the library.
        /// </summary>
        public bool IsConnected { get; private set; }

        public bool IsLogined { get; private set; }

        public bool IsLive { get; private set; }

        /// <summary>
        /// Keeps the raw statusCode of the last token notification, not a flag. It stays 0 until
        /// such a notification arrives.
        /// </summary>
        public int TokenStatus { get; private set; }

        /// <summary>
        /// Set only from an InitializeService response in OnResponseProc: true for code 200, false
        /// for any other code. getOrders does nothing while it is false.
        /// </summary>
        public bool Initialized { get; private set; }

        public const string BM_AGENT_FILE_NAME = "bmagentlib.dll";

        public const string BM_AGENT_EXECUTE_FILE_NAME = "bmagent.exe";

        public const string BM_AGENT_EXECUTE_PATH = @"C:\bmagent";

        public const string BM_AGENT_EXECUTE_FILE_PATH_NAME = @"C:\bmagent\bmagent.exe";

        public const string BMAGENT_DOWNLOAD_URL = "https://files.example/pos/etc/setup_bmagent.exe";


        /// <summary>
        /// These are read from BaeminOrderManager once, when this class's static fields are
        /// initialized.
        /// </summary>
        public static readonly string NAME = MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME;

        public static readonly string GOODS_CATEGORY_ID = MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.GOODS_CATEGORY_ID;

        public static readonly string GOODS_CATEGORY_NAME = MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.GOODS_CATEGORY_NAME;

        public static readonly string GOODS_OPTION_CATEGORY_ID = MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.GOODS_OPTION_CATEGORY_ID;

        /// <summary>
        /// Native code calls back through these delegate instances. Keeping them in fields keeps
        /// them reachable for the garbage collector as long as this Bmagent lives.
        /// </summary>
        public Bmagentlib.OnServiceStatusChangedProc _onServiceStatusChangedProc;
        public Bmagentlib.OrderStatusChangedProc _onOrderStatusChangedProc;
        public Bmagentlib.DeliveryStatusChangedProc _onDeliveryStatusChangedProc;
        public Bmagentlib.ChangedViewProc _onChangedViewProc;
        public Bmagentlib.OnResponseProc _onResponseProc;
        public Bmagentlib.OnRequestTokenProc _onRequestTokenProc;
        /// <summary>
        /// Binds each library delegate to the matching instance method. The events are raised from
        /// those methods, so subscribers can be added after construction.
        /// </summary>
        public Bmagent()
        {
            _onServiceStatusChangedProc = new Bmagentlib.OnServiceStatusChangedProc(OnServiceStatusChangedProc);
            _onOrderStatusChangedProc = new Bmagentlib.OrderStatusChangedProc(OnOrderStatusChangedProc);
            _onDeliveryStatusChangedProc = new Bmagentlib.DeliveryStatusChangedProc(OnDeliveryStatusChangedProc);
            _onChangedViewProc = new Bmagentlib.ChangedViewProc(OnChangedViewProc);
            _onResponseProc = new Bmagentlib.OnResponseProc(OnResponseProc);
            _onRequestTokenProc = new Bmagentlib.OnRequestTokenProc(OnRequestTokenProc);
        }

        #region 외부 콜백 메서드



        /// <summary>
        /// Example: statusType "login" with statusCode 200 sets IsLogined to true and raises
        /// OnServiceStatusChanged(login, 200). A code of 401 sets it to false and raises the event
        /// with 401.
        /// </summary>
        public void OnServiceStatusChangedProc([MarshalAs(UnmanagedType.LPWStr)]string AJSON)
        {
            this.OnLog?.Invoke("OnServiceStatusChangedProc\r\n" + AJSON);

            var status = JsonConvert.DeserializeObject<ResponseOnServiceStatusChangedProc>(AJSON);

            // DeserializeObject returns null for empty input or the literal null. That case is
            // logged and no event is raised.
            if (status == null)
            {
                Log.Error("OnServiceStatusChangedProc : response can not deserialize json\r\n" + AJSON);
                return;
            }

            ServiceStatus service = ServiceStatus.unknown;
            // The code is read before branching, so even an unrecognized statusType passes its
            // code to subscribers.
            int statusCode = status.statusCode;

            // string.Compare with default arguments is case-sensitive, so "Connected" would fall
            // through to unknown.
            if (string.Compare("connected", status.statusType) == 0)
            {
                service = ServiceStatus.connected;

                this.IsConnected = status.statusCode == 200;

                Log.Debug(string.Format(@"OnServiceStatusChangedProc IsConnected : {0}", this.IsConnected));
            }
            else if (string.Compare("login", status.statusType) == 0)
            {
                service = ServiceStatus.login;

                this.IsLogined = status.statusCode == 200;

                Log.Debug(string.Format(@"OnServiceStatusChangedProc IsLogined : {0}", this.IsLogined));
            }
            else if (string.Compare("live", status.statusType) == 0)
            {
                service = ServiceStatus.live;

                this.IsLive = status.statusCode == 200;

                Log.Debug(string.Format(@"OnServiceStatusChangedProc IsLive : {0}", this.IsLive));
            }
            else if (string.Compare("token", status.statusType) == 0)
            {
                service = ServiceStatus.token;

                // Unlike the other three branches, the token branch stores the code itself, so
                // callers can see any value, not only 200.
                this.TokenStatus = status.statusCode;

                Log.Debug(string.Format(@"OnServiceStatusChangedProc TokenStatus : {0}", this.TokenStatus));
            } 

            // Raised for every notification that deserialized, including unrecognized types, which
            // are reported as ServiceStatus.unknown.
            this.OnServiceStatusChanged?.Invoke(service, statusCode);
        }

        public void OnResponseProc([MarshalAs(UnmanagedType.LPWStr)]string AJSON)
        {
            Log.Debug("OnResponseProc\r\n" + AJSON);

            this.OnLog?.Invoke("OnResponseProc\r\n" + AJSON);

            // With no OnResponse subscriber, nothing is deserialized. Initialized is then not
            // updated and getOrders is not requested.
            if (this.OnResponse != null)
            {
                var  response = JsonConvert.DeserializeObject<ResponseOnResponseProcBase>(AJSON);
                // For InitializeService, code 200 marks the service initialized and requests the
                // order list before subscribers see this response.
                if (string.Compare("InitializeService", response.procName) == 0)
                {
                    this.Initialized = response.code == 200;
                    if (this.Initialized)
                    {
                        this.getOrders();
                    }
                }
                // Subscribers get the parsed base object plus the original JSON, which still holds
                // any fields the base type does not map.
                this.OnResponse(response, AJSON);
            }                
        }

        /// <summary>
        /// Gives the library a token: the subscriber's token when it is not empty, otherwise the
        /// stored bmagent_token. The stored token is null when BmagentInterwork is null. The log
        /// line always shows the stored token, even when a subscriber supplies another.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public string OnRequestTokenProc()
        {
            Log.Debug("OnRequestTokenProc");

            this.OnLog?.Invoke("OnRequestTokenProc\r\nreturn : " + GlobalValue.BmagentInterwork?.bmagent_token);

            string token = null;

            // With no subscriber, token stays null and the stored value is returned.
            if (this.OnRequestToken != null)
            {
                this.OnRequestToken(out token);
            }

            if (!string.IsNullOrEmpty(token))
            {
                return token;
            }

            return GlobalValue.BmagentInterwork?.bmagent_token;
        }

        public void OnChangedViewProc([MarshalAs(UnmanagedType.LPWStr)] string AJSON)
        {
            Log.Debug("OnChangedViewProc\r\n" + AJSON);

            this.OnLog?.Invoke("OnChangedViewProc\r\n" + AJSON);

            // Unlike the order and delivery callbacks, this deserializes even when ChangedView has
            // no subscriber.
            var response = JsonConvert.DeserializeObject<ChangedViewData>(AJSON);

            if (this.ChangedView != null)
            {
                this.ChangedView(response);                
            }
        }
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public void OnOrderStatusChangedProc([MarshalAs(UnmanagedType.LPWStr)] string AJSON)
        {
            Log.Debug("OnOrderStatusChangedProc\r\n" + AJSON);
            this.OnLog?.Invoke("OnOrderStatusChangedProc\r\n" + AJSON);

            // JSON is deserialized only when a subscriber exists, and the result is passed on
            // without a null check.
            if (this.OnOrderStatusChanged != null)
            {
                var orderStatus = JsonConvert.DeserializeObject<OrderStatus>(AJSON);

                this.OnOrderStatusChanged(orderStatus);
            }
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public void OnDeliveryStatusChangedProc([MarshalAs(UnmanagedType.LPWStr)] string AJSON)
        {
            Log.Debug("OnDeliveryStatusChangedProc\r\n" + AJSON);

            this.OnLog?.Invoke("OnDeliveryStatusChangedProc\r\n" + AJSON);

            if (this.OnDeliveryStatusChanged != null)
            {
                var deliveryStatusChanged = JsonConvert.DeserializeObject<DeliveryStatusChanged>(AJSON);

                this.OnDeliveryStatusChanged(deliveryStatusChanged);
            }
        }

        #endregion

        #region 배민주문접수 PC Lite

        /// <summary>
        /// Polls the agent status up to 10 times, one second apart, after a first one-second wait.
        /// It returns 1 when the agent is not in use, -99 on an exception, 0 once the agent is
        /// found running, and 10 when it is never found running.
        /// </summary>
        public static int executeCheck(ui.popup.FormWaitJob formWaitJob)
        {
            try
            {
                int repeat = 10;

                // This check comes before the first sleep, so a disabled agent returns 1 at once.
                if (GlobalValue.UseBmagent == false)
                {
                    return 1;
                }

                System.Threading.Thread.Sleep(1000);

                for (int i = 0; i < repeat; i++)
                {
                    // The count shown to the user goes from 10 down to 1.
                    formWaitJob?.updateMessage(string.Format("배민주문접수PC Lite 상태 조회 중입니다.({0}회 시도 남음)", repeat-i));

                    ApiResult<ResponseGetWindowsAgentStatus> status = BmagentApi.getWindowsAgentStatus();

                    // A failed call, or a null response or agentStatus, counts as not running. The
                    // loop waits one second and tries again.
                    if (BmagentApi.isSuccess(status) && status.response?.agentStatus?.running == true)
                    {
                        return 0;
                    }

                    System.Threading.Thread.Sleep(1000);
                }

                // Returns the try count, 10, which lets callers tell a timeout apart from 0, 1 and
                // -99.
                return repeat;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Returns 0 once the service is initialized and the callbacks are registered. Returns 1
        /// when the agent is disabled or not installed, the negative code from initializeService
        /// (-10, -20 or -99) when initialization fails, and -99 on an exception here.
        /// </summary>
        public int connect()
        {
            this.IsConnected = false;

            try
            {
                if (GlobalValue.UseBmagent == false || GlobalValue.InstalledBmagent == false)
                {
                    return 1;
                }

                // If BmagentInterwork is null, the NullReferenceException is caught below and
                // connect returns -99.
                string partnerCompanyCode = GlobalValue.BmagentInterwork.bmagent_code;
                string executeFileName = System.Windows.Forms.Application.ExecutablePath;
                string token = GlobalValue.BmagentInterwork.bmagent_token;

                // A negative result stops connect before any callback is registered. 1 cannot come
                // back here because the same two flags were just checked.
                int ret = this.initializeService(partnerCompanyCode, executeFileName, token);
                if (ret < 0)
                {
                    return ret;
                }

                // These three registrations call BmagentApi directly, not the wrapper methods.
                // Their failures are only logged, show no toast and do not change the return
                // value.
                var registerChangedViewProc_xx = BmagentApi.registerChangedViewProc(this._onChangedViewProc);

                this.OnLog?.Invoke("registerChangedViewProc\r\n" + registerChangedViewProc_xx?.json);

                var registerOrderStatusChangedProc_xx = BmagentApi.registerOrderStatusChangedProc(this._onOrderStatusChangedProc);

                this.OnLog?.Invoke("registerOrderStatusChangedProc\r\n" + registerOrderStatusChangedProc_xx?.json);

                var registerDeliveryStatusChangeProc_xx = BmagentApi.registerDeliveryStatusChangeProc(this._onDeliveryStatusChangedProc);

                this.OnLog?.Invoke("registerDeliveryStatusChangeProc\r\n" + registerDeliveryStatusChangeProc_xx?.json);

                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Passes on finalizeService's result, which already maps failures to -10, -20 or -99.
        /// </summary>
        public int disconnect()
        {
            try
            {
                return finalizeService();
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// 초기화를 실패할 수도 있기 때문에 상태를 리턴해준다. -10.. -20... -30...
        /// </summary>
        /// <returns></returns>
        public int initializeService(string partnerCompanyCode, string executeFileName, string token)
        {
            this.IsConnected = false;

            try
            {
                if (GlobalValue.UseBmagent && GlobalValue.InstalledBmagent)
                {
                    // Passes the status, response and token delegates held in fields, so they stay
                    // reachable after this call returns.
                    var ret = BmagentApi.initializeService(partnerCompanyCode, executeFileName, token, this._onServiceStatusChangedProc, this._onResponseProc, this._onRequestTokenProc);

                    this.OnLog?.Invoke("initializeService\r\n" + ret?.json);

                    // Two levels of failure: -10 when the API call itself fails, and -20 when it
                    // returns but the response payload reports failure. Each shows a toast with
                    // the reason.
                    if (BmagentApi.isSuccess(ret) == false)
                    {
                        ToastsManager.toastsError(string.Format("배민주문접수PC Lite 연동을 시작 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                        return -10;
                    }

                    if (BmagentApi.isSuccess(ret.response) == false)
                    {
                        ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                        return -20;
                    }
                    return 0;
                }
                // Returns 1 without calling the library when the agent is disabled or not
                // installed.
                return 1;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// Uses the same 0, -10, -20 and -99 results as initializeService. IsConnected is cleared
        /// before the call, whatever the outcome.
        /// </summary>
        public int finalizeService()
        {
            this.IsConnected = false;

            try
            {
                var ret = BmagentApi.finalizeService();

                this.OnLog?.Invoke("finalizeService\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite 연동을 종료 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Sends a new token to the running library. It does not change the token stored in
        /// GlobalValue, which OnRequestTokenProc falls back to.
        /// </summary>
        public int updateToken(string token)
        {
            try
            {
                var ret = BmagentApi.updateToken(token);

                this.OnLog?.Invoke("updateToken\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite 업데이트 토큰을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// orderNo defaults to null for commands that need no order. All three values go into one
        /// RequestControlView.
        /// </summary>
        public int controlView(string command, string viewType, string orderNo = null)
        {
            try
            {
                var ret = BmagentApi.controlView(new RequestControlView() { command = command, viewType = viewType, orderNo = orderNo });

                this.OnLog?.Invoke("controlView\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite 화면 제어 요청을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Accepts any delegate. Only the default instance in _onChangedViewProc is kept alive by
        /// this class.
        /// </summary>
        public int registerChangedViewProc(Bmagentlib.ChangedViewProc eventProc)
        {
            try
            {
                var ret = BmagentApi.registerChangedViewProc(eventProc);

                this.OnLog?.Invoke("registerChangedViewProc\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite 화면 변경 콜백함수 등록을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Registers this instance's own view callback again, so it raises ChangedView.
        /// </summary>
        public int registerChangedViewProc()
        {
            return this.registerChangedViewProc(_onChangedViewProc);
        }

        /// <summary>
        /// Reports only whether the call and its payload succeeded. It does not read the running
        /// flag that executeCheck checks, so 0 does not mean the agent is running.
        /// </summary>
        public int getWindowsAgentStatus()
        {
            try
            {
                var ret = BmagentApi.getWindowsAgentStatus();

                this.OnLog?.Invoke("getWindowsAgentStatus\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite 상태 조회를 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        public int setPCKey(string key)
        {
            try
            {
                var ret = BmagentApi.setPCKey(key);

                this.OnLog?.Invoke("setPCKey\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 키 설정을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Uses -1 and -2 for the two failure levels instead of -10 and -20, and returns 1 until
        /// Initialized is set. The orders themselves are not returned by this method.
        /// </summary>
        public int getOrders()
        {
            try
            {
                if (this.Initialized == false)
                {
                    return 1;
                }

                var ret = BmagentApi.getOrders();

                this.OnLog?.Invoke("getOrders\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 주문목록 조회 요청을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -1;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -2;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Uses the same -1 and -2 codes as getOrders but does not wait for Initialized.
        /// </summary>
        public int GetOrder(string orderNo)
        {
            try
            {
                var ret = BmagentApi.GetOrder(orderNo);

                this.OnLog?.Invoke("getOrder\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 개별 주문 조회 요청을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -1;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -2;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        /// <summary>
        /// Accepts any delegate. Only the default instance in _onOrderStatusChangedProc is kept
        /// alive by this class.
        /// </summary>
        public int registerOrderStatusChangedProc(Bmagentlib.OrderStatusChangedProc eventProc)
        {
            try
            {
                var ret = BmagentApi.registerOrderStatusChangedProc(eventProc);

                this.OnLog?.Invoke("registerOrderStatusChangedProc\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 주문상태 변경 알림 콜백함수 등록을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }


        public int registerOrderStatusChangedProc()
        {
            return this.registerOrderStatusChangedProc(_onOrderStatusChangedProc);
        }

        /// <summary>
        /// Passes the order number, status and rider id to the library unchanged.
        /// </summary>
        public int updateDeliveryStatus(string orderNo, string deliveryStatus, string riderId)
        {
            try
            {
                var ret = BmagentApi.updateDeliveryStatus(orderNo, deliveryStatus, riderId);

                this.OnLog?.Invoke("updateDeliveryStatus\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 배달상태 변경 요청을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        public int registerDeliveryStatusChangeProc(Bmagentlib.DeliveryStatusChangedProc eventProc)
        {
            try
            {
                var ret = BmagentApi.registerDeliveryStatusChangeProc(eventProc);

                this.OnLog?.Invoke("registerDeliveryStatusChangeProc\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 배달상태 변경 알림 수신 콜백함수 등록을 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return -10;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return -20;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
            return 0;
        }

        public int registerDeliveryStatusChangeProc()
        {
            return this.registerDeliveryStatusChangeProc(_onDeliveryStatusChangedProc);
        }

        /// <summary>
        /// Returns null on either failure level or on an exception. On success it returns a new
        /// DeliveryStatus that copies orderNo, description and descriptionType from the payload.
        /// </summary>
        public DeliveryStatus getDeliveryStatus(string orderNo)
        {
            try
            {
                var ret = BmagentApi.getDeliveryStatus(orderNo);

                this.OnLog?.Invoke("getDeliveryStatus\r\n" + ret?.json);

                if (BmagentApi.isSuccess(ret) == false)
                {
                    ToastsManager.toastsError(string.Format("배민주문접수PC Lite POS 배달상태 - 배차(라이더 배정)지연 현황조회를 호출 할 수 없습니다.\r\n{0}({1})", ret.message, ret.retcode));
                    return null;
                }

                if (BmagentApi.isSuccess(ret.response) == false)
                {
                    ToastsManager.toastsError(BmagentApi.getResponseCodeMessage(ret.response));
                    return null;
                }

                return new DeliveryStatus() 
                { 
                    orderNo = ret.response.orderNo, 
                    description = ret.response.description,
                    descriptionType = ret.response.descriptionType,
                };
                
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            // Reached only after an exception, because every path inside the try returns.
            return null;
        }
        #endregion
    }
}
