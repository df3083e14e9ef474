/*
 * Runs card and cash payments through a native terminal library over a serial port: credit card,
 * IC card and cash approvals and cancellations. Each transaction method starts the library with a
 * transaction code and a process code. It then writes the request fields one by one as
 * NUL-terminated key/value byte arrays and calls Request_ProcessInfo. That call adds the port and
 * baud rate, runs the exchange and copies the reply fields into the shared static m_ResData
 * dictionary; the library is released in a finally block. The caller then runs ParseResultData,
 * which moves those fields into a CApprovalResultMgr and nulls the dictionary, so the two calls
 * must come in that order with no other transaction between them. Simple payment and
 * SetMultiVanRatio return fixed unsupported results, and ConnectionTest runs the same serial
 * exchange only to show terminal details in a message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Holds only static members, so every operation shares one library session pattern and one
    /// reply buffer; each public operation is a self-contained init, set, transmit, release cycle.
    /// </summary>
    class CKCP_C3100
    {
        /// <summary>
        /// Fixed at false and exposed through AvailableSimplePayment; the simple payment methods
        /// below do not read it and always answer with the unsupported message.
        /// </summary>
        private const bool _availableSimplePayment = false;
        /// <summary>
        /// Fixed at null and exposed through SimplePaymentProperty, so anything reading that
        /// property must handle null.
        /// </summary>
        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        #region DLL
        /// <summary>
        /// Every entry point uses stdcall with ANSI string marshaling, so a string argument reaches
        /// the library as a NUL-terminated single-byte string; byte[] parameters are passed as
        /// pointers to buffers the caller allocates and owns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpCatInitLibrary", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpCatInitLibraryW(string sTrCode, string sProcCode);

        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpCatReleaseLibrary", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpCatReleaseLibraryW();

        /// <summary>
        /// Key and value arrive as raw byte arrays with no length, so the library can only find
        /// where each ends by a trailing NUL; SetData appends one before encoding.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpCatSetData", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpCatSetDataW([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sValue);

        /// <summary>
        /// The library writes into sValue without being told its size, so the buffer must be big
        /// enough for any reply field; GetData allocates 12 KB for this.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpCatGetData", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpCatGetDataW([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sValue);

        /// <summary>
        /// The shown code always passes KCP_CONNECT_MODE_SERIAL here, through TransKCP, which also
        /// normalizes the returned code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpCatTrans", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpCatTransW(string sConMode);

        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpSignConvBitmap", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpSignConvBitmapW(int nEncSignLen, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sEncSign, string sFilePath);

        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpSignConvImage", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpSignConvImageW(int nEncSignLen, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sEncSign, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sDecSign);

        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpModuleVer", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpModuleVerW([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] sOutData);

        [System.Runtime.InteropServices.DllImport("libKCP.dll", EntryPoint = "KcpPadInitLibrary", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int KcpPadInitLibraryW([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] string sMode);


        #endregion

        #region C# -> Dll
        /// <summary>
        /// ASCIIEncoding replaces every byte above 0x7F with '?', so this only suits plain ASCII
        /// data; the Kor variants use Encoding.Default instead.
        /// </summary>
        public static string ToString(byte[] data)
        {
            string sStr = "";
            System.Text.ASCIIEncoding aEncod = new System.Text.ASCIIEncoding();
            sStr = aEncod.GetString(data);
            return sStr;
        }
        /// <summary>
        /// Uses the same Encoding.Default as ToByteArrayKor, so values written through SetData and
        /// read back through GetData pass through one code page and non-ASCII message text is not
        /// reduced to '?'.
        /// </summary>
        public static string ToStringKor(byte[] data)
        {
            return System.Text.Encoding.Default.GetString(data);
        }

        /// <summary>
        /// Request keys are encoded with this, so every key must be ASCII; values go through
        /// ToByteArrayKor.
        /// </summary>
        public static byte[] ToByteArray(string sStr)
        {
            System.Text.ASCIIEncoding aEncod = new System.Text.ASCIIEncoding();
            return aEncod.GetBytes(sStr);
        }
        public static byte[] ToByteArrayKor(string sStr)
        {
            return System.Text.Encoding.Default.GetBytes(sStr);
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for text that is not an integer and
        /// OverflowException for values outside the Int32 range.
        /// </summary>
        public static int ToInt(byte[] data)
        {
            string sStr = "";
            System.Text.ASCIIEncoding aEncod = new System.Text.ASCIIEncoding();
            sStr = aEncod.GetString(data);
            return Convert.ToInt32(sStr);
        }



        /// <summary>
        /// Every transaction method calls this first and returns KCP_ERROR_INIT_LIBRARY on a
        /// negative result without calling ReleaseLibrary; once it succeeds, ReleaseLibrary runs in
        /// that method's finally block.
        /// </summary>
        protected static int InitLibrary(string tr, string proc)
        {
            int iRes = KcpCatInitLibraryW(tr, proc);
            return iRes;
        }
        /// <summary>
        /// Every caller in this class ignores the return value, since it runs only from finally
        /// blocks.
        /// </summary>
        protected static int ReleaseLibrary()
        {
            int iRes = KcpCatReleaseLibraryW();
            return iRes;
        }
        /// <summary>
        /// Maps the library result: -1 becomes -10000, -2 becomes -10002, any other value below 1
        /// (0 included) becomes 0, and positive values pass through. Callers only test for a
        /// negative result, so a library result of 0 or -5 is reported as 0 and the transaction
        /// carries on.
        /// </summary>
        protected static int SetData(string key, string value)
        {
            // The appended NUL is the terminator the library needs to find the end of each byte
            // array; the value gets its own NUL for the same reason.
            byte[] bKey = CKCP_C3100.ToByteArray(key + "\0");
            byte[] bValue = CKCP_C3100.ToByteArrayKor(value + "\0");
            int iRes = KcpCatSetDataW(bKey, bValue);
            if (iRes == -1) return -10000;
            if (iRes == -2) return -10002;
            if (iRes < 1) return 0;
            return iRes;

        }

        /// <summary>
        /// Reads one reply field into a fixed 12K buffer, decoded with the system default
        /// code page and with NUL padding removed. The library's -1 and -2 become -10000 and
        /// -10002, and any other negative becomes 0. Only those two codes make GetDataEx return "".
        /// </summary>
        protected static int GetData(string key, ref string strRet)
        {
            // The key is encoded and terminated exactly as in SetData.
            byte[] bKey = CKCP_C3100.ToByteArray(key + "\0");
            // 12 * 1024 = 12288 bytes, the same size the reply comment gives for sign_img, the
            // largest field read here.
            byte[] bValue = new byte[12 * 1024];
            int iRes = KcpCatGetDataW(bKey, bValue);

            if (iRes == -1) return -10000;
            if (iRes == -2) return -10002;
            if (iRes < 0) return 0;

            // The whole 12288-byte buffer is decoded, not just up to the first NUL, and every NUL
            // is then removed, which turns the zero padding into nothing.
            string text = CKCP_C3100.ToStringKor(bValue);
            strRet = text.Replace("\0", "");
            return iRes;
        }
        /// <summary>
        /// When GetData returns 0 for a library error other than -1 or -2, strRet keeps its initial
        /// "" and that is returned as well, so callers cannot tell a failed read from an empty
        /// field.
        /// </summary>
        protected static string GetDataEx(string key)
        {
            string strRet = "";
            int ilen = GetData(key, ref strRet);
            if (ilen < 0) return "";
            return strRet;
        }

        /// <summary>
        /// Same normalization as SetData except that -2 becomes -10003, so the library's -2 maps to
        /// a different code depending on the step; all callers only check for a negative result.
        /// </summary>
        protected static int TransKCP(string mode)
        {
            int iRes = KcpCatTransW(mode);
            if (iRes == -1) return -10000;
            if (iRes == -2) return -10003;
            if (iRes < 1) return 0;
            return iRes;
        }
        #endregion

        #region 기본 함수

        /// <summary>
        /// Passed to TransKCP by both Request_ProcessInfo and ConnectionTest; it is a writable
        /// public static field, so changing it changes the mode for every later exchange.
        /// </summary>
        public static string KCP_CONNECT_MODE_SERIAL = "SERIAL";

        /// <summary>
        /// Reply buffer filled by Request_ProcessInfo and read, then nulled, by ParseResultData;
        /// null means no reply is waiting, and ParseResultData refuses to run in that state.
        /// </summary>
        public static Dictionary<string, string> m_ResData = null;

        /// <summary>
        /// Both branches end with a fresh empty dictionary; the else branch just drops the old one,
        /// so any reply left from an earlier transaction is always discarded.
        /// </summary>
        public static void ResetResultData()
        {
            if (m_ResData == null)
            {
                m_ResData = new Dictionary<string, string>();
            }
            else
            {
                m_ResData = null;
                m_ResData = new Dictionary<string, string>();
            }
        }
        /// <summary>
        /// Returns the stored value trimmed, or "" when the key is null or empty, the buffer is
        /// null, or the key is absent, so it never returns null.
        /// </summary>
        public static string GetReultData(string key)
        {
            if (string.IsNullOrEmpty(key)) return "";
            if (m_ResData == null) return "";
            if (!m_ResData.ContainsKey(key)) return "";
            return m_ResData[key].Trim();
        }

        /// <summary>
        /// Sends the request fields the caller has already set, plus the connection info, and
        /// captures the reply. It must run between InitLibrary and ReleaseLibrary. It resets
        /// m_ResData first, so a failure leaves an empty buffer rather than the previous
        /// transaction's data.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, ref string strOutMsg)
        {
            // 응답값 버퍼를 비운다
            ResetResultData();

            // con_info1 gets the port as decimal text, for example port 3 becomes "3", and
            // con_info2 gets the configured baud rate text from CPaymentMgr.
            if (SetData("con_info1", iComPort.ToString()) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            if (SetData("con_info2", CPaymentMgr.GetCurrentBaudRateStr()) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // A failure at any point up to here returns UNKNOWN_ERROR with m_ResData empty and
            // strOutMsg untouched.
            if (TransKCP(KCP_CONNECT_MODE_SERIAL) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // Only the exact text "0000" counts as success; GetDataEx removes NULs but not spaces,
            // and a failed read gives "", which also takes the failure branch.
            string strResCd = GetDataEx("res_cd");// [#, +, -, **, !, X]
            if (strResCd == "0000")
            {
                // Each reply field is read once and stored under the same key; the dictionary was
                // just recreated and the keys are distinct, so Add cannot hit a duplicate, and a
                // field that failed to read is stored as "".
                m_ResData.Add("term_id", GetDataEx("term_id"));	// 단말기 ID 
                m_ResData.Add("reader_cert", GetDataEx("reader_cert")); // 단말기 인증번호
                m_ResData.Add("reader_ver", GetDataEx("reader_ver")); // 단말기 SW 버전
                m_ResData.Add("trace_no", GetDataEx("trace_no")); //	단말기 Trace Number
                m_ResData.Add("resmsg1", GetDataEx("resmsg1")); //	화면 응답메세지 1
                m_ResData.Add("resmsg2", GetDataEx("resmsg2")); //	화면 응답메세지 2
                m_ResData.Add("resmsg3", GetDataEx("resmsg3")); //	화면 응답메세지 3
                m_ResData.Add("resmsg4", GetDataEx("resmsg4")); //	화면 응답메세지 4
                m_ResData.Add("ac_name", GetDataEx("ac_name")); //	거래종류
                m_ResData.Add("cc_name", GetDataEx("cc_name")); //	발급사명
                m_ResData.Add("ms_data", GetDataEx("ms_data")); //	마스킹 사용자 카드번호
                m_ResData.Add("tx_dt", GetDataEx("tx_dt")); //	단말기 거래일자 (YYMMDDhhmmss)
                m_ResData.Add("tx_no", GetDataEx("tx_no")); //	단말기 거래번호
                m_ResData.Add("app_no", GetDataEx("app_no")); //	승인번호
                m_ResData.Add("prt_cd", GetDataEx("prt_cd")); //	출력코드
                m_ResData.Add("card_gbn", GetDataEx("card_gbn")); // 카드 구분(IC/MSR)
                m_ResData.Add("prtmsg1", GetDataEx("prtmsg1")); //	Printer 출력 메세지 1
                m_ResData.Add("prtmsg2", GetDataEx("prtmsg2")); //	Printer 출력 메세지 2
                m_ResData.Add("prtmsg3", GetDataEx("prtmsg3")); //	Printer 출력 메세지 3
                m_ResData.Add("prtmsg4", GetDataEx("prtmsg4")); //	Printer 출력 메세지 4
                m_ResData.Add("sign_img", GetDataEx("sign_img")); //	암호화 Sign IMAGE (메모리에 버퍼링, 12K)
                m_ResData.Add("tot_amt", GetDataEx("tot_amt")); //	[저장] 총 거래금액 ( 신용/IC 거래금액 )
                m_ResData.Add("ins_mon", GetDataEx("ins_mon")); //	[저장] 할부기간 (  신용 )
                m_ResData.Add("tax_amt", GetDataEx("tax_amt")); //  [저장] 세금

                // On this result the caller is expected to call ParseResultData next, before any
                // other transaction resets the buffer.
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
            {
                // 사업자 번호 오류를 세분화할 방법이 없음.
                strOutMsg = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", GetDataEx("resmsg1"), GetDataEx("resmsg2"), GetDataEx("resmsg3"), GetDataEx("resmsg4"));
                // The four display lines are joined with CRLF into strOutMsg for the caller to
                // show; m_ResData stays empty here, so ParseResultData would find no fields.
                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
        }


        /// <summary>
        /// Moves the fields captured by Request_ProcessInfo into RMgr under CPaymentStatic keys.
        /// Because the buffer is nulled at the end, it works once per captured reply, and a second
        /// call returns UNKNOWN_ERROR.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            int iTemp;
            if (rep == null || RMgr == null) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            if (m_ResData == null) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            //기본 예약 Data생성.
            string strTmp1 = "reserved";
            // Create must succeed before any Add; on failure nothing is added and UNKNOWN_ERROR is
            // returned.
            if (!RMgr.Create(strTmp1, 10, Result))
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;			// 실패하면 안됨.

            // The deal date is only recorded for these three payment types; for any other
            // PAYMENT_TYPE no DEAL_DATE is added here.
            if (eType == PAYMENT_TYPE.CREDIT_CARD || eType == PAYMENT_TYPE.IC_CARD || eType == PAYMENT_TYPE.SIMPLE)
            {
                string val = GetReultData("tx_dt");
                // An empty or missing tx_dt skips DEAL_DATE entirely rather than substituting the
                // current time.
                if (!string.IsNullOrEmpty(val))
                {
                    string strDateFormat = "";
                    try
                    {
                        // Turns the terminal's 12-digit yyMMddHHmmss into the 14-digit
                        // yyyyMMddHHmmss form. The cancel methods later take Substring(2, 6) of a
                        // deal date in this form to get yyMMdd back.
                        DateTime tempTime = DateTime.ParseExact(val, "yyMMddHHmmss", null);
                        strDateFormat = tempTime.ToString("yyyyMMddHHmmss");
                    }
                    catch 
                    { 
                       // Text that does not fit the 12-digit pattern is replaced with the local
                       // time at parse time, so DEAL_DATE is always set once tx_dt is non-empty.
                       strDateFormat =  DateTime.Now.ToString("yyyyMMddHHmmss");
                    }
                    RMgr.Add(CPaymentStatic.DEAL_DATE, strDateFormat);
                }
            }

            // The approval number is stored as returned; an empty value is added as "".
            RMgr.Add(CPaymentStatic.APPROVAL_NO, GetReultData("app_no"));

            // The round trip through int normalizes the text, for example "0011000" becomes
            // "11000"; an empty or non-numeric tot_amt makes Convert.ToInt32 throw
            // FormatException, which propagates to the caller.
            iTemp = Convert.ToInt32(GetReultData("tot_amt"));  //총 거래금액 ( 신용/IC 거래금액 )
            RMgr.Add(CPaymentStatic.AMOUNT, iTemp.ToString());

            RMgr.Add(CPaymentStatic.COMPANY_NAME, GetReultData("cc_name"));   //3.발급사
            RMgr.Add(CPaymentStatic.MONTH, GetReultData("ins_mon"));  //할부기간 
            RMgr.Add(CPaymentStatic.PRINT_CARD_NO, GetReultData("ms_data")); //19. 승인카드번호

            // Same normalization and same exception rule as the total amount.
            iTemp = Convert.ToInt32(GetReultData("tax_amt"));   //세금
            RMgr.Add(CPaymentStatic.TAX, iTemp.ToString());

            // Same CRLF layout as the failure message in Request_ProcessInfo, so callers can show
            // either the same way.
            strRefExplain = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", GetReultData("resmsg1"), GetReultData("resmsg2"), GetReultData("resmsg3"), GetReultData("resmsg4"));
            // set null배열
            m_ResData = null;
            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        #endregion

        #region 각각의 승인/취소 루틴

        // Credit card
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // UNKNOWN_ERROR is the default and is kept when the catch block runs.
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // Approvals here pass "0100" and cancels "0420" as the first code; the second code
            // differs per payment kind and is the same for the approval and the cancel of one
            // kind.
            if (InitLibrary("0100", "E00002") < 0)
            {
                return ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY;
            }
            try
            {
                // Pads a one-character month to two: "3" becomes "03", "12" stays "12", and ""
                // becomes "0"; a null strMonth throws and is caught as UNKNOWN_ERROR.
                string strMonth_1 = strMonth.Length >= 2 ? strMonth : "0" + strMonth;
                // SetData fails only on the library's -1 or -2; an early return inside the try
                // still runs the finally, so the library is released.
                if (SetData("ins_mon", strMonth_1) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 할부개월	    ETX/ACK/NAK
                if (SetData("amtopt", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;         // 부가세		    ETX/ACK/NAK
                if (SetData("cpx_flag", "N") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 복합거래 구분	ETX/ACK/NAK
                if (SetData("tax_info", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 과면세구분	    ETX/ACK/NAK
                if (SetData("tot_amt", strAmount) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // TOTAL 금액	ETX/ACK/NAK

                // The supply amount is the total minus the tax: "11000" with tax "1000" gives
                // org_amt "10000". A non-numeric strAmount makes Convert.ToInt32 throw, which the
                // catch turns into UNKNOWN_ERROR.
                int originAmt = Convert.ToInt32(strAmount) - StringUtil.StringToIntWithoutExcept(strTax);
                if (SetData("org_amt", originAmt.ToString()) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 공급가액	    ETX/ACK/NAK
                // Duty-free and service amounts are sent as fixed "0".
                if (SetData("duty_amt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 면세금액	    ETX/ACK/NAK
                if (SetData("svc_amt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 봉사료  	    ETX/ACK/NAK
                if (SetData("tax_amt", strTax) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 세금     	    ETX/ACK/NAK
                if (SetData("prt_cd", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;         // 영수증 출력구분	ETX/ACK/NAK
                if (SetData("prtopt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;         // 출력옵션  	ETX/ACK/NAK
                if (SetData("mask_cdno_yn", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;   //카드번호 MASKING

                // Sends everything set above plus the port and baud rate; its result becomes this
                // method's result.
                eRet = Request_ProcessInfo(iComPort, ref strOutMsg);
            }
            catch { eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; }
            finally { ReleaseLibrary(); }
            return eRet;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // The original approval is identified by its date and approval number, set below.
            if (CKCP_C3100.InitLibrary("0420", "E00002") < 0)
            {
                return ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY;
            }
            try
            {
                // ToString("D2") pads the stored month: 3 gives "03" and 0 gives "00".
                if (SetData("ins_mon", PD.APPROVAL_MONTH.ToString("D2")) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 할부개월	            ETX/ACK/NAK
                // Takes six characters from index 2, which turns a 14-digit yyyyMMddHHmmss deal
                // date into yyMMdd. A DEAL_DATE shorter than 8 characters or null throws, and the
                // exception is caught as UNKNOWN_ERROR.
                if (SetData("otx_dt", PD.DEAL_DATE.Substring(2, 6)) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 원승인거래일자	    ETX/ACK/NAK
                if (SetData("app_no", PD.APPROVAL_NO) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;   // 신용승인번호	    ETX/ACK/NAK
                if (SetData("amtopt", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 부가세		        ETX/ACK/NAK
                if (SetData("cpx_flag", "N") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 복합거래 구분	    ETX/ACK/NAK
                if (SetData("tax_info", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 과면세구분	        ETX/ACK/NAK
                // The original total is sent again; unlike the approval, no org_amt, duty_amt,
                // svc_amt or tax_amt is set.
                if (SetData("tot_amt", PD.APPROVAL_AMOUNT) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;    // TOTAL 금액	        ETX/ACK/NAK

                if (SetData("prt_cd", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 영수증 출력구분	    ETX/ACK/NAK
                if (SetData("prtopt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 출력옵션  	        ETX/ACK/NAK
                if (SetData("mask_cdno_yn", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; //카드번호 MASKING
                eRet = Request_ProcessInfo(iComPort, ref strOutMsg);
            }
            catch { eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; }
            finally { CKCP_C3100.ReleaseLibrary(); }
            return eRet;
        }

        //Cash
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // Same cycle as the credit approval, with the cash process code.
            if (InitLibrary("0100", "E00005") < 0)
            {
                return ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY;
            }
            try
            {
                int iTemp = 0;
                // strDeal_Separation must parse as an integer naming DEDUCTION or EVIDENCE. Text
                // that fails to parse, or any other value, returns INPUT_METHOD_PARAMETER before
                // anything is sent, and the finally block still releases the library.
                if (!CPaymentMgr.ParseText2Int(strDeal_Separation, ref iTemp)) return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                switch ((PAYMENT_CASH_DEAL_SEPARATION)iTemp)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION://소득공제
                        // Approval sends "00" or "10", while Cancel_Cash sends "01" or "11" for
                        // the same two separations.
                        if (SetData("pass_wd", "00") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE://지출증빙
                        if (SetData("pass_wd", "10") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // No ins_mon is sent for cash; the remaining fields match the credit approval.
                if (SetData("amtopt", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 부가세		    ETX/ACK/NAK
                if (SetData("cpx_flag", "N") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 복합거래 구분	ETX/ACK/NAK
                if (SetData("tax_info", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 과면세구분	    ETX/ACK/NAK
                if (SetData("tot_amt", strAmount) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // TOTAL 금액	ETX/ACK/NAK

                // Same derivation as in the credit approval: the total minus the tax.
                int originAmt = Convert.ToInt32(strAmount) - StringUtil.StringToIntWithoutExcept(strTax);
                if (SetData("org_amt", originAmt.ToString()) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 공급가액	    ETX/ACK/NAK
                if (SetData("duty_amt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 면세금액	    ETX/ACK/NAK
                if (SetData("svc_amt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 봉사료  	    ETX/ACK/NAK
                if (SetData("tax_amt", strTax) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 세금     	    ETX/ACK/NAK
                if (SetData("prt_cd", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 영수증 출력구분	ETX/ACK/NAK
                if (SetData("prtopt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 출력옵션  	    ETX/ACK/NAK
                if (SetData("mask_cdno_yn", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     //카드번호 MASKING

                eRet = Request_ProcessInfo(iComPort, ref strOutMsg);
            }
            catch { eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; }
            finally { ReleaseLibrary(); }
            return eRet;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool
            bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // Uses "0420" with the same cash process code as Approval_Cash.
            if (InitLibrary("0420", "E00005") < 0)
            {
                return ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY;
            }
            try
            {
                int iTemp = 0;
                // The separation stored with the original payment picks the cancel code, so PD
                // must carry the value that was used at approval time.
                if (!CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iTemp)) return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                switch ((PAYMENT_CASH_DEAL_SEPARATION)iTemp)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION://소득공제
                        if (SetData("pass_wd", "01") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE://지출증빙
                        if (SetData("pass_wd", "11") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }
                // Same yyMMdd extraction and exception rule as in Cancel_CreditCard.
                if (SetData("otx_dt", PD.DEAL_DATE.Substring(2, 6)) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 원승인거래일자	 ETX/ACK/NAK
                if (SetData("app_no", PD.APPROVAL_NO) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;   // 신용승인번호	 ETX/ACK/NAK
                if (SetData("amtopt", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 부가세		 ETX/ACK/NAK
                if (SetData("cpx_flag", "N") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 복합거래 구분	 ETX/ACK/NAK
                if (SetData("tax_info", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 과면세구분	 ETX/ACK/NAK
                if (SetData("tot_amt", PD.APPROVAL_AMOUNT) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // TOTAL 금액	 ETX/ACK/NAK

                if (SetData("prt_cd", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 영수증 출력구분	ETX/ACK/NAK
                if (SetData("prtopt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 출력옵션  	    ETX/ACK/NAK
                if (SetData("mask_cdno_yn", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     //카드번호 MASKING

                eRet = Request_ProcessInfo(iComPort, ref strOutMsg);
            }
            catch { eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; }
            finally { ReleaseLibrary(); }
            return eRet;
        }



        // ICCARD
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // Unlike the credit approval, no installment month is set for an IC card.
            if (InitLibrary("0100", "E00003") < 0)
            {
                return ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY;
            }
            try
            {
                if (SetData("amtopt", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 부가세		    ETX/ACK/NAK
                if (SetData("cpx_flag", "N") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 복합거래 구분	ETX/ACK/NAK
                if (SetData("tax_info", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 과면세구분	    ETX/ACK/NAK
                if (SetData("tot_amt", strAmount) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // TOTAL 금액	ETX/ACK/NAK

                // Same supply amount derivation as the credit approval.
                int originAmt = Convert.ToInt32(strAmount) - StringUtil.StringToIntWithoutExcept(strTax);
                if (SetData("org_amt", originAmt.ToString()) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 공급가액	    ETX/ACK/NAK
                if (SetData("duty_amt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 면세금액	    ETX/ACK/NAK
                if (SetData("svc_amt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 봉사료  	    ETX/ACK/NAK
                if (SetData("tax_amt", strTax) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 세금     	    ETX/ACK/NAK

                if (SetData("prt_cd", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 영수증 출력구분	ETX/ACK/NAK
                if (SetData("prtopt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 출력옵션  	    ETX/ACK/NAK

                if (SetData("mask_cdno_yn", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     //카드번호 MASKING

                eRet = Request_ProcessInfo(iComPort, ref strOutMsg);
            }
            catch { eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; }
            finally { ReleaseLibrary(); }
            return eRet;
        }


        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // Same cancel field set as Cancel_CreditCard without ins_mon.
            if (InitLibrary("0420", "E00003") < 0)
            {
                return ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY;
            }
            try
            {
                // Same yyMMdd extraction from the stored deal date as the other cancels.
                if (SetData("otx_dt", PD.DEAL_DATE.Substring(2, 6)) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // 원승인거래일자	    ETX/ACK/NAK
                if (SetData("app_no", PD.APPROVAL_NO) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;   // 신용승인번호	    ETX/ACK/NAK
                if (SetData("amtopt", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;        // 부가세		    ETX/ACK/NAK
                if (SetData("cpx_flag", "N") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;      // 복합거래 구분	ETX/ACK/NAK
                if (SetData("tax_info", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 과면세구분	    ETX/ACK/NAK
                if (SetData("tot_amt", PD.APPROVAL_AMOUNT) < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     // TOTAL 금액	    ETX/ACK/NAK

                if (SetData("prt_cd", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 영수증 출력구분	ETX/ACK/NAK
                if (SetData("prtopt", "0") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;       // 출력옵션  	    ETX/ACK/NAK

                if (SetData("mask_cdno_yn", "Y") < 0) return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;     //카드번호 MASKING
                eRet = Request_ProcessInfo(iComPort, ref strOutMsg);
            }
            catch { eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR; }
            finally { ReleaseLibrary(); }
            return eRet;
        }
        #endregion
        #region 간편결제
        /// <summary>
        /// Reads the constant, so it is always false.
        /// </summary>
        public static bool AvailableSimplePayment => _availableSimplePayment;

        public static SimplPaymentPropertyData SimplePaymentProperty => _simplePaymentProperty;

        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Returns COMMON_DISPLAY_RECEIVE_MSG so the caller shows strOutMsg; the native library
            // is never started.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }


        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Same fixed reply as Approval_SimplePayment, for the cancel direction.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }
        #endregion
        #region 멀티밴
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
           // The request is not read; the answer is always Unsupported.
           return MutltiVanRatioResponse.Unsupported;
        }
        #endregion
        #region misc Test
        public static bool ConnectionTest(int iPort)
        {
            // Uses its own process code and never touches m_ResData, so a reply waiting for
            // ParseResultData is not disturbed. An init failure shows an error and returns false
            // without a release.
            if (CKCP_C3100.InitLibrary("0100", "E00001") < 0)
            {
                MessageBox.Error("라이브러리 초기화 에러");
                return false;
            }

            bool bRet = false;
            try
            {
                // A failing step throws a plain Exception to jump to the catch, which shows the
                // "-2" form of the message; the "-1" form means the exchange ran but res_cd was
                // not "0000".
                if (CKCP_C3100.SetData("con_info1", iPort.ToString()) < 0)
                {
                    throw new Exception();
                }
                if (CKCP_C3100.SetData("con_info2", CPaymentMgr.GetCurrentBaudRateStr()) < 0)
                {
                    throw new Exception();
                }

                if (TransKCP(KCP_CONNECT_MODE_SERIAL) < 0)
                {
                    throw new Exception();
                }

                string strResCd = GetDataEx("res_cd");
                string strRes = "";
                if (strResCd == "0000")
                {
                    // The fields are read straight from the library, including four merchant
                    // fields that Request_ProcessInfo does not capture.
                    strRes = "===== 연결 확인 성공 : 매 장 정 보 =====\n"
                                + "단말기ID = [" + GetDataEx("term_id") + "]\n"
                                + "인증번호 = [" + GetDataEx("reader_cert") + "]\n"
                                + "펌웨어버전 = [" + GetDataEx("reader_ver") + "]\n"
                                + "등록일시 =  [" + GetDataEx("tx_dt") + "]\n"
                                + "가맹점명 =  [" + GetDataEx("m_name") + "]\n"
                                + "대표자명 =  [" + GetDataEx("o_name") + "]\n"
                                + "가맹점주소 =  [" + GetDataEx("m_addr") + "]\n"
                                + "가맹점전화번호 =  [" + GetDataEx("mtelno") + "]\n";
                    MessageBox.Inform(strRes);
                    // This is the only path that returns true.
                    bRet = true;
                }
                else
                {
                    MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 {0} / 단말기 POS연동 설정 을 확인해 주세요.-1",
                        CPaymentMgr.GetCurrentBaudRateStr()));
                }
            }
            catch
            {
                MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 {0} / 단말기 POS연동 설정 을 확인해 주세요.-2",
                    CPaymentMgr.GetCurrentBaudRateStr()));
            }
            finally { CKCP_C3100.ReleaseLibrary(); }
            return bRet;
        }
        #endregion
    }
}
