// Stand-in for the KFTC CAT terminal ActiveX control (AxKFTC_ASYNCFORPOSLib.AxKFTC_AsyncforPOS,
// the AxImp wrapper of KFTC_AsyncforPOS.ocx). It opens the named serial port for real, but speaks
// no terminal protocol: every transaction request is refused with error code "E04" (상태체크 실패),
// no reply event is ever raised, and the reply getters return the (empty) last reply fields.
using System;
using System.IO.Ports;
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
        const string ERROR_CHECK_STATUS = "E04";

        SerialPort _port;
        string _lastErrorCode = string.Empty;

        public event _DKFTC_AsyncforPOSEvents_OnRecvCatDataEventHandler OnRecvCatData;
        public event _DKFTC_AsyncforPOSEvents_OnRecvArrvDataEventHandler OnRecvArrvData;

        public string OpenComPort(string port, string baudRate, string dataBits, string parity, string stopBits)
        {
            try
            {
                CloseComPort();
                _port = new SerialPort(SerialPortName(port), int.Parse(baudRate), (Parity)int.Parse(parity), int.Parse(dataBits),
                    int.Parse(stopBits) == 0 ? StopBits.One : (StopBits)int.Parse(stopBits));
                _port.Open();
                _lastErrorCode = string.Empty;
                return SUCCESS;
            }
            catch (Exception)
            {
                _port = null;
                _lastErrorCode = ERROR_OPEN_COMPORT;
                return FAIL;
            }
        }

        public string CloseComPort()
        {
            if (_port != null)
            {
                try { _port.Close(); } catch (Exception) { }
                _port = null;
            }
            return SUCCESS;
        }

        public string SetComTimeOut(string timeOut)
        {
            if (_port == null) return FAIL;
            _port.ReadTimeout = _port.WriteTimeout = int.Parse(timeOut);
            return SUCCESS;
        }

        public string CheckComState(string command) => Refuse();

        public string TransactCom(string command) => Refuse();

        public string TransactCreditApp(string catId, string month, string amount, string tax) => Refuse();

        public string TransactCreditCan(string catId, string month, string amount, string appNumber, string appDate) => Refuse();

        public string TransactCashApp(string catId, string separation, string amount, string tax) => Refuse();

        public string TransactCashCan(string catId, string separation, string amount, string appNumber, string appDate) => Refuse();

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
        /// No terminal protocol is spoken here, so a request is refused as a failed status check.
        /// </summary>
        string Refuse()
        {
            _lastErrorCode = _port == null ? ERROR_OPEN_COMPORT : ERROR_CHECK_STATUS;
            return FAIL;
        }

        /// <summary>
        /// No terminal ever answers, so every reply field is empty.
        /// </summary>
        static string Reply(string name)
        {
            return string.Empty;
        }

        static string SerialPortName(string port)
        {
            return Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyS" + (int.Parse(port) - 1) : "COM" + port;
        }
    }
}
