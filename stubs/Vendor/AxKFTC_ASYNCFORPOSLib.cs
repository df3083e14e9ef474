// Stand-in for the KFTC CAT terminal ActiveX control (AxKFTC_ASYNCFORPOSLib.AxKFTC_AsyncforPOS,
// the AxImp wrapper of KFTC_AsyncforPOS.ocx) together with the terminal behind it. No terminal is
// attached: opening a COM port only takes its number, a status check is answered, and each card or
// cash-receipt approval and cancel is answered through OnRecvCatData a moment later with what
// CardApprovals decides (approval numbers it makes); the reply getters return that last reply.
using System;
using System.Collections.Generic;
using System.Globalization;
using Vendor.StandIn;

namespace AxKFTC_ASYNCFORPOSLib
{
    public class _DKFTC_AsyncforPOSEvents_OnRecvCatDataEvent
    {
        public int req_type;

        public _DKFTC_AsyncforPOSEvents_OnRecvCatDataEvent(int req_type)
        {
            this.req_type = req_type;
        }
    }

    public class _DKFTC_AsyncforPOSEvents_OnRecvArrvDataEvent
    {
        public string arrv_data;

        public _DKFTC_AsyncforPOSEvents_OnRecvArrvDataEvent(string arrv_data)
        {
            this.arrv_data = arrv_data;
        }
    }

    public delegate void _DKFTC_AsyncforPOSEvents_OnRecvCatDataEventHandler(object sender, _DKFTC_AsyncforPOSEvents_OnRecvCatDataEvent e);

    public delegate void _DKFTC_AsyncforPOSEvents_OnRecvArrvDataEventHandler(object sender, _DKFTC_AsyncforPOSEvents_OnRecvArrvDataEvent e);

    public class AxKFTC_AsyncforPOS : AxControlStandIn
    {
        const string SUCCESS = "SUCCESS";
        const string FAIL = "FAIL";
        const string ERROR_OPEN_COMPORT = "E01";
        const string RESPONSE_APPROVED = "000";
        const string RESPONSE_REFUSED = "800";
        // The program reads req_type 1000 as the answer to a status check, any other as a transaction's.
        const int REPLY_CHECK_STATE = 1000;
        const int REPLY_TRANSACTION = 0;
        const string CAT_ID = "KFTC0001";

        string _port;
        string _lastErrorCode = string.Empty;
        Dictionary<string, string> _reply = new Dictionary<string, string>();
        int _seqNumber;

        public event _DKFTC_AsyncforPOSEvents_OnRecvCatDataEventHandler OnRecvCatData;
        public event _DKFTC_AsyncforPOSEvents_OnRecvArrvDataEventHandler OnRecvArrvData;

        public string OpenComPort(string port, string baudRate, string dataBits, string parity, string stopBits)
        {
            int number;
            if (!int.TryParse(port, out number) || number <= 0)
            {
                _lastErrorCode = ERROR_OPEN_COMPORT;
                return FAIL;
            }
            _port = port;
            _lastErrorCode = string.Empty;
            return SUCCESS;
        }

        public string CloseComPort()
        {
            _port = null;
            return SUCCESS;
        }

        public string SetComTimeOut(string timeOut) => _port == null ? FAIL : SUCCESS;

        public string CheckComState(string command)
        {
            if (_port == null)
            {
                return Refuse();
            }
            RaiseLater(() => OnRecvCatData?.Invoke(this, new _DKFTC_AsyncforPOSEvents_OnRecvCatDataEvent(REPLY_CHECK_STATE)));
            return SUCCESS;
        }

        /// <summary>
        /// A plain command to the terminal (the ACK after a reply); the terminal answers nothing.
        /// </summary>
        public string TransactCom(string command) => _port == null ? Refuse() : SUCCESS;

        public string TransactCreditApp(string catId, string month, string amount, string tax) => Transact(true, month, Total(amount, tax), null);

        public string TransactCreditCan(string catId, string month, string amount, string appNumber, string appDate) => Transact(true, month, amount, appNumber);

        public string TransactCashApp(string catId, string separation, string amount, string tax) => Transact(false, string.Empty, Total(amount, tax), null);

        public string TransactCashCan(string catId, string separation, string amount, string appNumber, string appDate) => Transact(false, string.Empty, amount, appNumber);

        public string GetLastErrorCode() => _lastErrorCode;

        public string GetResponseCode() => Reply("ResponseCode");
        public string GetAppNumber() => Reply("AppNumber");
        public string GetAppDateTime() => Reply("AppDateTime");
        public string GetAmount() => Reply("Amount");
        public string GetCatID() => Reply("CatID");
        public string GetDraftCapture() => Reply("DraftCapture");
        public string GetRetailerID() => Reply("RetailerID");
        public string GetResponseDisplay() => Reply("ResponseDisplay");
        public string GetSeqNumber() => Reply("SeqNumber");
        public string GetMonth() => Reply("Month");
        public string GetCardName() => Reply("CardName");
        public string GetBuyingBankCode() => Reply("BuyingBankCode");
        public string GetBuyingBank() => Reply("BuyingBank");
        public string GetNotice() => Reply("Notice");
        public string GetCardNumber() => Reply("CardNumber");

        /// <summary>
        /// One approval (approvalNo null) or cancel of amount, VAT included; the terminal's reply
        /// follows through OnRecvCatData.
        /// </summary>
        string Transact(bool card, string month, string amount, string approvalNo)
        {
            if (_port == null)
            {
                return Refuse();
            }
            bool cancel = approvalNo != null;
            string refused = CardApprovals.Message(cancel ? CardApprovals.Cancel(card, amount, approvalNo) : CardApprovals.Approve(card, amount, out approvalNo));
            Dictionary<string, string> reply = new Dictionary<string, string>
            {
                ["ResponseCode"] = refused == null ? RESPONSE_APPROVED : RESPONSE_REFUSED,
                ["AppNumber"] = refused == null ? approvalNo : string.Empty,
                ["AppDateTime"] = DateTime.Now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture),
                ["Amount"] = amount,
                ["CatID"] = CAT_ID,
                ["ResponseDisplay"] = refused ?? (cancel ? "정상 취소" : "정상 승인"),
                ["SeqNumber"] = (++_seqNumber).ToString("D4", CultureInfo.InvariantCulture),
                ["Month"] = month,
                ["CardName"] = card ? CardApprovals.ISSUER_NAME : string.Empty,
                ["BuyingBankCode"] = card ? CardApprovals.ISSUER_CODE : string.Empty,
                ["BuyingBank"] = card ? CardApprovals.ISSUER_NAME : string.Empty,
                ["CardNumber"] = card ? CardApprovals.MaskedCardNo(6) : string.Empty,
            };
            RaiseLater(() =>
            {
                _reply = reply;
                OnRecvCatData?.Invoke(this, new _DKFTC_AsyncforPOSEvents_OnRecvCatDataEvent(REPLY_TRANSACTION));
            }, true);
            return SUCCESS;
        }

        /// <summary>
        /// The terminal takes the amount less its VAT, and the VAT beside it.
        /// </summary>
        static string Total(string amount, string tax)
        {
            int value;
            int vat;
            return int.TryParse(amount, out value) && int.TryParse(tax, out vat) ? (value + vat).ToString(CultureInfo.InvariantCulture) : amount;
        }

        /// <summary>
        /// A request with no port open never reaches the terminal.
        /// </summary>
        string Refuse()
        {
            _lastErrorCode = ERROR_OPEN_COMPORT;
            return FAIL;
        }

        string Reply(string name)
        {
            string value;
            return _reply.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
