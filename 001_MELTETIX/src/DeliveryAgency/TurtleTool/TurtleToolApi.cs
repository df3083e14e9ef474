/*
 * Sends delivery agency requests by serializing a RequestBase subclass to JSON, POSTing it to the
 * single address stored by setUrl, and deserializing the reply into the matching Response type.
 * Every public method builds one request and hands it to call<T>, which logs any failure and
 * returns null. setUrl must run before any request, because mUrl is shared static state read on
 * every call. Order-related requests identify the order by a track number that getTrackNo builds
 * from the order number and the store code.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using DeliveryAgency.TurtleTool.Model;

namespace DeliveryAgency.TurtleTool
{
    /// <summary>
    /// 배달대행 API. 모든 요청은 requesttype 이 든 JSON 을 setUrl 의 주소로 POST 하고, 응답 JSON 을 받습니다.
    /// 배달 추적번호(trackno)는 주문번호(14자리) 뒤에 매장 코드(uid)를 붙입니다. (CommonCode.splitUniqeIdToMyBellOrder 참고)
    /// 통신 오류는 null 을 돌려줍니다.
    /// </summary>
    public class TurtleToolApi
    {
        /// <summary>
        /// Shared by all calls. It is empty until setUrl runs, and call&lt;T&gt; returns null
        /// without sending anything while it stays empty.
        /// </summary>
        private static string mUrl = string.Empty;
        /// <summary>
        /// In milliseconds, as HttpWebRequest expects; used for both the connect timeout and the
        /// read/write timeout.
        /// </summary>
        private static int mTimeout = 30 * 1000;

        public static void setUrl(string url)
        {
            mUrl = url;
        }

        public static string getTrackNo(string uid, string orderNo)
        {
            // Order number first, then uid, with no separator: orderNo "A12" and uid "S7" give
            // "A12S7".
            return string.Format("{0}{1}", orderNo, uid);
        }

        /// <summary>
        /// 조리시간(분) => 요청 값
        /// </summary>
        public static string ConvertCookTimeToTurtleTool(int cooktime)
        {
            return cooktime.ToString();
        }

        /// <summary>
        /// 응답 값 => 조리시간(분), 알 수 없으면 0
        /// </summary>
        public static int ConvertCookTimeToMybell(string cooktime)
        {
            int minutes;
            // Null becomes an empty string before parsing, so null, blank or non-numeric text all
            // return 0; " 15 " is trimmed and gives 15.
            if (int.TryParse((cooktime ?? string.Empty).Trim(), out minutes))
            {
                return minutes;
            }
            return 0;
        }

        /// <summary>
        /// Returns null in three ways: no URL is set, any exception is thrown, or the serializer
        /// maps the reply to null. A non-success HTTP status counts as an exception, because
        /// GetResponse raises it as a WebException. Exceptions are logged with the request type;
        /// the empty URL case is not logged.
        /// </summary>
        private static T call<T>(RequestBase request) where T : ResponseBase
        {
            try
            {
                if (string.IsNullOrEmpty(mUrl))
                {
                    return null;
                }
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(mUrl);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json; charset=utf-8";
                webRequest.Accept = "application/json";
                webRequest.Timeout = mTimeout;
                webRequest.ReadWriteTimeout = mTimeout;
                // ContentLength is set before the request stream is opened, as HttpWebRequest
                // requires.
                webRequest.ContentLength = body.Length;
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The whole reply is read into memory before it is deserialized.
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(string.Format("TurtleTool {0} : {1}", request?.requesttype, ex.Message));
            }
            return null;
        }

        public static ResponseMapping Mapping(string ptnstore, string store)
        {
            return call<ResponseMapping>(new RequestMapping() { ptnstore = ptnstore, store = store });
        }

        public static ResponsePaytable Paytable(string store)
        {
            return call<ResponsePaytable>(new RequestPaytable() { store = store });
        }

        public static ResponseStoreInfo StoreInfo(string store)
        {
            return call<ResponseStoreInfo>(new RequestStoreInfo() { store = store });
        }

        public static ResponseStateList StateList(string store, string start, string end)
        {
            return call<ResponseStateList>(new RequestStateList() { store = store, start = start, end = end });
        }

        public static ResponseSales Sales(string store, string start, string end)
        {
            return call<ResponseSales>(new RequestSales() { store = store, start = start, end = end });
        }

        public static DeliveryAgency.TurtleTool.Model.ResponseDepositList DepositList(string store, string start, string end)
        {
            return call<DeliveryAgency.TurtleTool.Model.ResponseDepositList>(new RequestDepositList() { store = store, start = start, end = end });
        }

        public static ResponseNoticeList NoticeList(string store, string start, string end)
        {
            return call<ResponseNoticeList>(new RequestNoticeList() { store = store, start = start, end = end });
        }

        public static ResponseNoticeItem NoticeItem(string store, int no)
        {
            return call<ResponseNoticeItem>(new RequestNoticeItem() { store = store, no = no });
        }

        public static ResponseLookup Lookup(string store, string start, string end)
        {
            return call<ResponseLookup>(new RequestLookup() { store = store, start = start, end = end });
        }

        public static ResponseCheckCharge CheckCharge(string store, string address)
        {
            return call<ResponseCheckCharge>(new RequestCheckCharge() { store = store, address = address });
        }

        public static ResponseCall CallNew(string uid, string orderNo, string address, string doroaddress, string building, string dongho, string comment, string cooktime, string paytype, int money, string tel)
        {
            // RequestNew and RequestModify are both filled by fillCall, so a new call and a
            // modification send the same fields; only the request class differs.
            RequestNew request = new RequestNew();
            fillCall(request, uid, orderNo, address, doroaddress, building, dongho, comment, cooktime, paytype, money, tel);
            return call<ResponseCall>(request);
        }

        public static ResponseCall CallModify(string uid, string orderNo, string address, string doroaddress, string building, string dongho, string comment, string cooktime, string paytype, int money, string tel)
        {
            RequestModify request = new RequestModify();
            fillCall(request, uid, orderNo, address, doroaddress, building, dongho, comment, cooktime, paytype, money, tel);
            return call<ResponseCall>(request);
        }

        private static void fillCall(RequestCall request, string uid, string orderNo, string address, string doroaddress, string building, string dongho, string comment, string cooktime, string paytype, int money, string tel)
        {
            // store and the track number both come from uid, so a different store code changes
            // every track number built for it.
            request.store = uid;
            request.trackno = getTrackNo(uid, orderNo);
            request.address = address;
            request.doroaddress = doroaddress;
            request.building = building;
            request.dongho = dongho;
            request.comment = comment;
            request.cooktime = cooktime;
            request.paytype = paytype;
            request.money = money;
            request.tel = tel;
        }

        public static DeliveryAgency.TurtleTool.Model.ResponseCancel Cancel(string uid, string orderNo, string seq)
        {
            // The call to cancel is identified by both trackno and seq.
            return call<DeliveryAgency.TurtleTool.Model.ResponseCancel>(new RequestCancel() { store = uid, trackno = getTrackNo(uid, orderNo), seq = seq });
        }

        public static ResponseCallInfo CallInfo(string uid, string seq, string orderNo, string end)
        {
            // No store field is set here; the call is found by seq and the track number.
            return call<ResponseCallInfo>(new RequestCallInfo() { seq = seq, trackno = getTrackNo(uid, orderNo), end = end });
        }

        public static ResponseExtra Extra(string store)
        {
            return call<ResponseExtra>(new RequestExtra() { store = store });
        }

        public static ResponseWait Wait(string store)
        {
            return call<ResponseWait>(new RequestWait() { store = store });
        }

        public static ResponseCrMsg CrMsg(string uid, string crid, string orderNo, string seq, string text)
        {
            // Here the track number goes in the requestsn field rather than trackno.
            return call<ResponseCrMsg>(new RequestCrMsg() { store = uid, crid = crid, requestsn = getTrackNo(uid, orderNo), seq = seq, text = text });
        }

        public static ResponseBalanceCheck BalanceCheck(string store)
        {
            return call<ResponseBalanceCheck>(new RequestBalanceCheck() { store = store });
        }
    }
}
