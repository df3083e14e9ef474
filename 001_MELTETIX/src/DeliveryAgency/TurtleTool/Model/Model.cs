/*
 * Plain data classes for a JSON request/reply protocol serialized with Newtonsoft.Json. Each
 * request class derives from RequestBase and fixes its requesttype string in its constructor. Each
 * reply class derives from ResponseBase, whose error code TurtleToolError checks. Every operation
 * has a Request class and a matching Response class, and the Data* classes are the list items and
 * nested records those replies carry. The lower-case property names are the JSON field names, so
 * renaming one changes the wire format unless a JsonProperty attribute keeps the old name.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace DeliveryAgency.TurtleTool.Model
{
    /* banlancecheck */
    public class RequestBalanceCheck : RequestBase
    {
        public string store { get; set; }

        /// <summary>
        /// Passes the fixed operation name to RequestBase, as every request class here does, so the
        /// name is set once at construction and has no setter to change it later.
        /// </summary>
        public RequestBalanceCheck() : base("balancecheck") { }
    }
    /// <summary>
    /// Request for the crmsg operation; its reply ResponseCrMsg echoes store, crid, requestsn, seq
    /// and text and adds result.
    /// </summary>
    public class RequestCrMsg : RequestBase
    {
        public string store { get; set; }
        public string crid { get; set; }
        public string requestsn { get; set; }
        public string seq { get; set; }
        public string text { get; set; }

        public RequestCrMsg() : base("crmsg") { }

    }
    /// <summary>
    /// Reply to balancecheck; if the JSON lacks remain, the int keeps its default 0, just as
    /// missing string fields stay null, so 0 cannot be told apart from an absent value.
    /// </summary>
    public class ResponseBalanceCheck : ResponseBase
    {
        public string store { get; set; }
        public int remain { get; set; }
    }
    public class ResponseCrMsg : ResponseBase
    {
        public string store { get; set; }
        public string crid { get; set; }
        public string requestsn { get; set; }
        public string seq { get; set; }
        public string text { get; set; }
        public string result { get; set; }
    }
    /* cancel */
    public class RequestCancel : RequestBase
    {
        public string store { get; set; }
        public string trackno { get; set; }
        public string seq { get; set; }

        /// <summary>
        /// Cancel identifies the call by trackno plus seq; the reply's resultcode is looked up in
        /// TurtleToolError's cancel table, not its general one.
        /// </summary>
        public RequestCancel() : base("cancel") { }
    }
    public class ResponseCancel : ResponseBase
    {
        public string store { get; set; }
        public string trackno { get; set; }
        public string seq { get; set; }
        public string resultcode { get; set; }
    }
    /* depositlist */
    public class DataDeposit
    {
        /// <summary>
        /// One row of a depositlist reply; inout is kept as the raw string sent, and amount is an
        /// int, so a non-numeric JSON value there fails deserialization.
        /// </summary>
        public string date { get; set; }
        public string inout { get; set; }
        public int amount { get; set; }
        public string comment { get; set; }
    }
    /* noticelist */
    public class DataNotice
    {
        public int no { get; set; }
        public string date { get; set; }
        public string content { get; set; }
    }
    /* sales */
    public class DataSales
    {
        /// <summary>
        /// One row of a sales reply; cash, card and prepay are separate ints and no sum is computed
        /// here.
        /// </summary>
        public string date { get; set; }
        public int cash { get; set; }	// 현금
        public int card { get; set; }	// 카드
        public int prepay { get; set; }	// 선납
    }
    /* wait */
    public class DataWait
    {
        /// <summary>
        /// One entry of ResponseWait.waits; wait is numeric, while waitState and time stay as raw
        /// strings.
        /// </summary>
        public int wait { get; set; }
        public string waitState { get; set; }
        public string time { get; set; }
    }
    /* calllist */
    public class RequestCallList : RequestBase
    {
        public string store { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        /// <summary>
        /// state is passed through as a string filter; ResponseCallList echoes it back alongside
        /// the list.
        /// </summary>
        public string state { get; set; }

        public RequestCallList() : base("calllist") { }
    }
    /* depositlist */
    public class RequestDepositList : RequestBase
    {
        public string store { get; set; }
        public string start { get; set; }
        public string end { get; set; }

        public RequestDepositList() : base("depositlist") { }
    }
    /* extra */
    public class RequestExtra : RequestBase
    {
        public string store { get; set; }
        public RequestExtra() : base("extra") { }
    }
    /* noticeitem */
    public class RequestNoticeItem : RequestBase
    {
        public string store { get; set; }
        public int no { get; set; }
        public RequestNoticeItem() : base("noticeitem") { }
    }
    /* noticelist */
    public class RequestNoticeList : RequestBase
    {
        public string store { get; set; }
        public string start { get; set; }
        public string end { get; set; }

        public RequestNoticeList() : base("noticelist") { }
    }
    /* sales */
    public class RequestSales : RequestBase
    {
        public string store { get; set; }
        public string start { get; set; }
        public string end { get; set; }

        public RequestSales() : base("sales") { }
    }
    /* wait */
    public class RequestWait : RequestBase
    {
        public string store { get; set; }

        public RequestWait() : base("wait") { }
    }
    /* calllist */
    public class ResponseCallList : ResponseBase
    {
        /// <summary>
        /// calls holds DataState items, so each call carries the DataCall order fields plus the
        /// assign, pickup, done and cancel times and the crid, crname and crhp fields. count and
        /// total come from the server as sent and are not derived from calls.
        /// </summary>
        public string store { get; set; }
        public string state { get; set; }
        public int count { get; set; }
        public int total { get; set; }
        public List<DataState> calls { get; set; }
    }
    /* depositlist */
    public class ResponseDepositList : ResponseBase
    {
        public string store { get; set; }
        /// <summary>
        /// count, incount and outcount are taken as sent; nothing here checks that they agree with
        /// each other or with items.Count.
        /// </summary>
        public int count { get; set; }
        public int incount { get; set; }
        public int outcount { get; set; }
        public List<DataDeposit> items { get; set; }
    }
    /* extra */
    public class ResponseExtra : ResponseBase
    {
        public string store { get; set; }
        public int extra { get; set; }
    }
    /* noticeitem */
    public class ResponseNoticeItem : ResponseBase
    {
        public string store { get; set; }
        public int no { get; set; }
        public string date { get; set; }
        public string content { get; set; }
    }
    /* noticelist */
    public class ResponseNoticeList : ResponseBase
    {
        public string store { get; set; }
        public int count { get; set; }
        public List<DataNotice> notices { get; set; }
    }
    /* sales */
    public class ResponseSales : ResponseBase
    {
        public string store { get; set; }
        public int count { get; set; }
        public int total { get; set; }
        public List<DataSales> items { get; set; }
    }
    /* wait */
    public class ResponseWait : ResponseBase
    {
        public string store { get; set; }
        public List<DataWait> waits { get; set; }
    }
    /* DataSet */
    public class DataCall
    {
        /// <summary>
        /// Call record used directly by ResponseCall.callinfo and extended by DataState. dist is a
        /// double here but an int in ResponseCall, ResponseCheckCharge and DataPaytable, so copying
        /// it across needs a conversion. lon/lat hold the destination and storelon/storelat the
        /// store.
        /// </summary>
        public string trackno { get; set; }
        public string seq { get; set; }
        public string store { get; set; }
        public string address { get; set; }
        public string building { get; set; }
        public string dongho { get; set; }
        public string comment { get; set; }
        public string cooktime { get; set; }
        public string paytype { get; set; }
        public int money { get; set; }
        public string tel { get; set; }
        public double dist { get; set; }
        public int charge { get; set; }
        public int extra { get; set; }
        public int total { get; set; }
        public double lon { get; set; }
        public double lat { get; set; }
        public double storelon { get; set; }
        public double storelat { get; set; }
        public string reg { get; set; }
    }
    public class DataCardPayment
    {
        /// <summary>
        /// One card authorization entry; DataState.cdauths holds a list of these, while
        /// DataStateList has only a single string cdauth.
        /// </summary>
        public string authno { get; set; }
        public string time { get; set; }
        public string authtype { get; set; }
        public int total { get; set; }
        public string isname { get; set; }
        public string acname { get; set; }
    }
    public class DataPaytable
    {
        /// <summary>
        /// One row of the paytable reply, pairing an int dist value with its int charge.
        /// </summary>
        public int dist { get; set; }
        public int charge { get; set; }
    }
    public class DataState : DataCall
    {
        /// <summary>
        /// This reg hides DataCall.reg and is kept out of JSON itself; the wire field "reg" is read
        /// and written through regtime below, which stores into this same property.
        /// </summary>
        [JsonIgnore]
        public string reg { get; set; }

        /// <summary>
        /// Maps JSON "reg" onto the reg declared in DataState. Code holding a DataState through a
        /// DataCall reference reads DataCall.reg, a separate property, so read reg or regtime
        /// through a DataState-typed variable.
        /// </summary>
        [JsonProperty("reg")]
        public string regtime { get { return reg; } set { reg = value; } }

        public string assign { get; set; }
        public string pickup { get; set; }
        public string done { get; set; }
        public string cancel { get; set; }

        public string crid { get; set; }
        public string crname { get; set; }
        public string crhp { get; set; }

        /// <summary>
        /// Card authorizations as a list of records, unlike the single string in DataStateList.
        /// </summary>
        public List<DataCardPayment> cdauths { get; set; }
    }
    public class DataStateList
    {
        /// <summary>
        /// Compact per-call status row for ResponseStateList; unlike DataState it has no address,
        /// money or coordinate fields.
        /// </summary>
        public string trackno { get; set; }
        public string seq { get; set; }
        public string assign { get; set; }
        public string pickup { get; set; }
        public string done { get; set; }
        public string cancel { get; set; }
        public string cdauth { get; set; }
    }
    public class DataStore
    {
        /// <summary>
        /// One result of a searchstore reply; ResponseSearchStore also echoes the keyword that was
        /// sent.
        /// </summary>
        public string store { get; set; }
        public string name { get; set; }
        public string bizno { get; set; }
        public string tel { get; set; }
        public string hp { get; set; }
        public string address { get; set; }
    }
    public class RequestBase
    {
        /// <summary>
        /// The "null" text is only the field's initial value; the single constructor always
        /// overwrites it with the subclass's name.
        /// </summary>
        private string mRequestType = "null";
        /// <summary>
        /// Has only a getter: Newtonsoft writes it into every request's JSON, and nothing outside
        /// the constructor can change it.
        /// </summary>
        public string requesttype { get { return mRequestType; } }

        public RequestBase(string requesttype)
        {
            mRequestType = requesttype;
        }
    }
    /* call&modify */
    public class RequestCall : RequestBase
    {
        public string store { get; set; }
        public string trackno { get; set; }
        public string address { get; set; }
        /// <summary>
        /// doroaddress exists only on this request; DataCall and ResponseCall carry only address.
        /// </summary>
        public string doroaddress { get; set; }
        public string building { get; set; }
        public string dongho { get; set; }
        public string comment { get; set; }
        public string cooktime { get; set; }
        public string paytype { get; set; }
        public int money { get; set; }
        public string tel { get; set; }

        /// <summary>
        /// Unlike other requests, the name comes in as a parameter, so RequestNew ("new") and
        /// RequestModify ("modify") share one field set and the matching ResponseCall.
        /// </summary>
        public RequestCall(string requesttype) : base(requesttype) { }
    }
    public class RequestNew : RequestCall
    {
        public RequestNew() : base("new") { }
    }
    public class RequestModify : RequestCall
    {
        public RequestModify() : base("modify") { }
    }
    /* callinfo */
    public class RequestCallInfo : RequestBase
    {
        /// <summary>
        /// callinfo identifies a call by seq and trackno with no store field; the reply nests the
        /// full DataState in info.
        /// </summary>
        public string seq { get; set; }
        public string trackno { get; set; }
        public string end { get; set; }

        public RequestCallInfo() : base("callinfo") { }
    }
    /* checkcharge */
    public class RequestCheckCharge : RequestBase
    {
        public string store { get; set; }
        public string address { get; set; }
        public string building { get; set; }
        public string dongho { get; set; }
        public double lon { get; set; }
        public double lat { get; set; }

        /// <summary>
        /// checkcharge sends the destination text plus lon/lat; ResponseCheckCharge echoes these
        /// and adds ispossible, wait, account fields and the dist/charge/extra/total breakdown.
        /// </summary>
        public RequestCheckCharge() : base("checkcharge") { }
    }
    /* login */
    public class RequestLogin : RequestBase
    {
        public string store { get; set; }
        /// <summary>
        /// pw is a plain string property, so it goes into the serialized JSON exactly as set.
        /// </summary>
        public string pw { get; set; }

        public RequestLogin() : base("login") { }
    }
    /* lookup */
    public class RequestLookup : RequestBase
    {
        public string store { get; set; }
        public string start { get; set; }
        public string end { get; set; }

        public RequestLookup() : base("lookup") { }
    }
    /* mapping */
    public class RequestMapping : RequestBase
    {
        /// <summary>
        /// Both ptnstore and store are sent; ResponseMapping echoes the pair and adds result.
        /// </summary>
        public string ptnstore { get; set; }
        public string store { get; set; }

        public RequestMapping() : base("mapping") { }
    }
    /* paytable */
    public class RequestPaytable : RequestBase
    {
        public string store { get; set; }

        public RequestPaytable() : base("paytable") { }
    }
    /* searchstore */
    public class RequestSearchStore : RequestBase
    {
        public string keyword { get; set; }

        public RequestSearchStore() : base("searchstore") { }
    }
    /* state */
    public class RequestState : RequestBase
    {
        public string trackno { get; set; }
        public string seq { get; set; }
        /// <summary>
        /// The target state is sent as a string; ResponseState returns stateresult, time and the
        /// updated call as a DataState.
        /// </summary>
        public string state { get; set; }

        public RequestState() : base("state") { }
    }
    /* statelist */
    public class RequestStateList : RequestBase
    {
        public string store { get; set; }
        public string start { get; set; }
        public string end { get; set; }

        public RequestStateList() : base("statelist") { }
    }
    /* storeinfo */
    public class RequestStoreInfo : RequestBase
    {
        public string store { get; set; }

        public RequestStoreInfo() : base("storeinfo") { }
    }
    public class ResponseBase
    {
        /// <summary>
        /// Common header of every reply. error holds the code that TurtleToolError.IsSuccess
        /// compares with "0000"; if the JSON lacks it, error stays null, IsSuccess returns false
        /// and GetErrorString's lookup throws.
        /// </summary>
        public string responsetype { get; set; }
        public string error { get; set; }
        public string message { get; set; }
    }
    /* call&modify */
    public class ResponseCall : ResponseBase
    {
        /// <summary>
        /// resultcode is separate from the inherited error: it is looked up in TurtleToolError's
        /// call table, while error uses the general one.
        /// </summary>
        public string result { get; set; }
        public string resultcode { get; set; }
        public int dist { get; set; }
        public int charge { get; set; }
        public int extra { get; set; }
        public int total { get; set; }
        public DataCall callinfo { get; set; }
    }
    /* callinfo */
    public class ResponseCallInfo : ResponseBase
    {
        /// <summary>
        /// Returns the call with its status times as one DataState, not a list.
        /// </summary>
        public DataState info { get; set; }
    }
    /* checkcharge */
    public class ResponseCheckCharge : ResponseBase
    {
        public string store { get; set; }
        public string address { get; set; }
        public string building { get; set; }
        public string dongho { get; set; }
        public double lon { get; set; }
        public double lat { get; set; }

        public string ispossible { get; set; }
        public int wait { get; set; }

        public string bank { get; set; }
        public string accnt { get; set; }
        public int remain { get; set; }

        public int dist { get; set; }
        public int charge { get; set; }
        public int extra { get; set; }
        public int total { get; set; }
    }
    /* login */
    public class ResponseLogin : ResponseBase
    {
        public string store { get; set; }
        public string result { get; set; }
        public string resultcode { get; set; }
    }
    /* lookup */
    public class ResponseLookup : ResponseBase
    {
        /// <summary>
        /// lookup returns calls as DataState items, the same shape as ResponseCallList.calls but
        /// without counts.
        /// </summary>
        public List<DataState> calls { get; set; }
    }
    /* mapping */
    public class ResponseMapping : ResponseBase
    {
        public string ptnstore { get; set; }
        public string store { get; set; }
        public string result { get; set; }
    }
    /* paytable */
    public class ResponsePaytable : ResponseBase
    {
        public List<DataPaytable> items { get; set; }
    }
    /* searchstore */
    public class ResponseSearchStore : ResponseBase
    {
        public string keyword { get; set; }
        public List<DataStore> stores { get; set; }
    }
    /* state */
    public class ResponseState : ResponseBase
    {
        public string trackno { get; set; }
        public string seq { get; set; }
        public string state { get; set; }
        public string stateresult { get; set; }
        public string time { get; set; }
        public DataState callinfo { get; set; }
    }
    /* statelist */
    public class ResponseStateList : ResponseBase
    {
        /// <summary>
        /// callinfo here is a list of compact DataStateList rows, unlike ResponseCall and
        /// ResponseState, where callinfo is a single record.
        /// </summary>
        public string regresult { get; set; }
        public List<DataStateList> callinfo { get; set; }
    }
    /* storeinfo */
    public class ResponseStoreInfo : ResponseBase
    {
        public string store { get; set; }
        public string bank { get; set; }
        public string accnt { get; set; }
        public string accntname { get; set; }
        /// <summary>
        /// remain is an int and stays 0 if absent; open and finish are kept as raw strings.
        /// </summary>
        public int remain { get; set; }
        public string open { get; set; }
        public string finish { get; set; }
    }
}
