/*
 * Drives a payment terminal through the native PosToCatReq.dll. Each Approval_ and Cancel_ method
 * builds a request string from a two-letter code and fields split by m_FS, copies it into the
 * caller's ref string, and passes it to Request_ProcessInfo. Request_ProcessInfo encodes the
 * request, calls ReqToCat at the current baud rate, returns the raw reply text and maps the native
 * return code onto ECOMMON_PAYMENT_RETURN. ParseResultData takes a reply string, picks a field
 * layout from its code (D1 from Approval_CreditCard, D2 from Cancel_CreditCard, D3 from
 * Approval_Cash, D4 from Cancel_Cash, A1 from Approval_ICCard, A2 from Cancel_ICCard), stores each
 * field in a CApprovalResultMgr under a title, and turns the return code field into the final
 * result. The simple payment and multi-VAN ratio members answer without any port traffic, and
 * ConnectionTest sends a D5 request to check the link.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Has only static members, and each request is built in its own local StringBuilder, so calls
    /// share no per-request state apart from the public separator field m_FS.
    /// </summary>
    class CNice        
    {
        #region Function

        /// <summary>
        /// Sends SendBuf to the terminal on serial port Port at speed Baud, and the reply comes
        /// back in RecvBuf. Request_ProcessInfo maps its return codes: 1 success, 0 and -1 to -4
        /// specific failures, anything else unknown. No argument is a string, so all text encoding
        /// happens in managed code before the call. The receive buffer's size is not passed, so the
        /// caller must allocate it large enough; every caller in this class uses 3072 bytes.
        /// </summary>
        [DllImport("PosToCatReq.dll", CharSet = CharSet.Unicode)]
        public static extern int ReqToCat(Int32 Port, Int32 Baud, byte[] SendBuf, byte[] RecvBuf);


        /// <summary>
        /// Takes no arguments. Its only caller in this class is ConnectionTest, which calls it
        /// before the D5 request and ignores its return value.
        /// </summary>
        [DllImport("PosToCatReq.dll", CharSet = CharSet.Unicode)]
        public static extern int ReqStop();
        #endregion



        /// <summary>
        /// The ASCII file separator control character (0x1C). Every request builder and
        /// ConnectionTest puts it between fields. It is public, static and not readonly, so an
        /// assignment anywhere else would change every message built after it.
        /// </summary>
        static public char m_FS = (char)0x1c;
        /// <summary>
        /// A compile-time false. AvailableSimplePayment exposes it, and the simple payment methods
        /// below refuse without reading it.
        /// </summary>
        private const bool _availableSimplePayment = false;
        /// <summary>
        /// In C# a const of a reference type can only be null, so SimplePaymentProperty always
        /// returns null.
        /// </summary>
        private const SimplPaymentPropertyData _simplePaymentProperty = null;
        #region ProcessInfo

        /// <summary>
        /// Sends one prebuilt request and waits for the reply. strbReq is encoded as-is, so it must
        /// already hold the request code and all separators. strOutMsg receives the decoded
        /// 3072-byte buffer whether or not the call succeeded. The return value comes only from the
        /// native return code, never from the reply text; ParseResultData must read the reply
        /// separately to learn whether the terminal approved.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
                        
            // Starts at 0 so that if an exception is thrown before ReqToCat returns, the switch
            // below reports NICE_RESPONSE_FAIL instead of leaving the value unset. If the
            // exception comes later, while decoding the reply, rtn still holds the real native
            // code.
            Int32 rtn = 0;

            try
            {
                // Code page 1252 is a single-byte code page, so the byte count equals the request
                // string's length. Characters outside that code page cannot come through
                // unchanged, which matters for any field value that is not plain ASCII.
                byte[] byOutBuffer = Encoding.GetEncoding(1252).GetBytes(strbReq.ToString()); 
                
                // A newly allocated array is all zeros, so any bytes the terminal does not fill
                // stay zero. 3072 matches the size that ParseResultData passes to RMgr.Create, and
                // the two must change together.
                byte[] RecvBuff = new byte[3072];


                // The baud rate is read from CPaymentMgr on every request, so changing the
                // configured speed takes effect on the next call without reinitialising anything
                // here.
                rtn = ReqToCat(iComPort, CPaymentMgr.GetCurrentBaudRate(), byOutBuffer, RecvBuff);

                // Decodes with Encoding.Default rather than the 1252 used for sending, and decodes
                // the whole buffer. The unfilled zero bytes therefore become trailing '\0'
                // characters in strOutMsg, which later reaches ParseResultData as rep.
                strOutMsg = Encoding.Default.GetString(RecvBuff);
               
            }
            catch (Exception ex)
            {
                // The exception is only shown to the user and not rethrown, so callers see a
                // failure only through the mapped return value.
                MessageBox.Error(ex);
            }

            // Any native code without a case below, for example -5 or 2, stays UNKNOWN_ERROR.
            ECOMMON_PAYMENT_RETURN eReturnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            switch (rtn)
            {
                // Only 1 maps to SUCCESS. SUCCESS here means only that the exchange with the
                // terminal finished; whether the terminal approved is decided later from the
                // reply's return code field.
                case 1:
                    eReturnValue = ECOMMON_PAYMENT_RETURN.SUCCESS;
                    break;

                case 0:
                    eReturnValue = ECOMMON_PAYMENT_RETURN.NICE_RESPONSE_FAIL;
                    break;

                // Each negative code from -1 to -4 maps to its own NICE_ value, so
                // CPaymentMgr.GetErrorMsg can show a specific message for a port or transfer
                // problem.
                case -1:
                    eReturnValue = ECOMMON_PAYMENT_RETURN.NICE_PORT_OPEN_ERROR;
                    break;

                case -2:
                    eReturnValue = ECOMMON_PAYMENT_RETURN.NICE_ALREADY_PORT_OPEN;
                    break;

                case -3:
                    eReturnValue = ECOMMON_PAYMENT_RETURN.NICE_REQUEST_FAIL;
                    break;

                case -4:
                    eReturnValue = ECOMMON_PAYMENT_RETURN.NICE_LRC_FAIL_OR_CAT_CANCEL;
                    break;

            }

            // This is always a mapped value, even after an exception, because the catch block
            // falls through to the switch.
            return eReturnValue;
        }
        #endregion

        #region ParseResult

        /// <summary>
        /// Parses one terminal reply into RMgr and Result and returns the outcome. The layout is
        /// chosen from the reply's code, and each field is read in a fixed order that defines which
        /// title it is stored under, so inserting or removing a read shifts the title of every
        /// later field. strRefExplain is appended to, never replaced. After parsing, eType picks
        /// whether the return code and message fields are collected at all. For other types the
        /// code stays empty and the method returns UNKNOWN_ERROR.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Result and eType are not checked here. A null Result goes straight to RMgr.Create.
            if (rep == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // 3072 is the same buffer size that Request_ProcessInfo receives into. If Create
            // fails, no field is parsed.
            if (!RMgr.Create(rep, 3072, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // The code is taken from positions 1 and 2, after one leading character. A rep shorter
            // than 3 characters makes Substring throw ArgumentOutOfRangeException, which nothing
            // in this method catches. The same Substring runs again in each else-if until one
            // matches.
            if (rep.Substring(1, 2) == "D1")
            {
                // Each field read is preceded by a one-step offset advance, the same pattern as
                // every pair below. The first pair reads SUBJECT_MAIN, then return code, two
                // messages and the deal date.
                RMgr.PluseOffset(1);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);

                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);///* 01.null*/;
                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  02.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        03.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // The deal date arrives as a two-digit-year value and is widened right after being
                // read, before any later field, so that it can be checked and rejected early.
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            04.초기값*/;
                string strTemp  = "";
                // FindResult fails when no DEAL_DATE entry was stored. In that case parsing stops
                // with PARSE_DATA_ERROR and the fields already read stay in RMgr.
                if(RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strTemp) == true)
                {
                    // Adds the century prefix, for example "240315" becomes "20240315". This is
                    // the eight-character yyyyMMdd form that Cancel_CreditCard later splits at
                    // offsets 0, 4 and 6, and that Cancel_Cash and Cancel_ICCard cut from offset
                    // 2.
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20"+strTemp);
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                
                RMgr.PluseOffset(1);////*구분자*/;
                // From here on the D1 layout reads amount, tax, approval number, two company codes
                // and names, member store number, printed card number and months, then the fields
                // with literal titles.
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               05.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                  06.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        07.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        08.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//09.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         10.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//       11.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     12.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);                //13.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               14.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // These titles are literal strings, not CPaymentStatic constants. Any lookup
                // elsewhere must use exactly the same text, including spaces, to find them.
                RMgr.ParseResult("처리번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     15.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("승인CATID", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   16.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("전자서명", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   17.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // The last field is stored under the title "ETX". Anything after it in rep, such
                // as the trailing '\0' characters from Request_ProcessInfo, is not read by this
                // branch.
                RMgr.ParseResult("ETX", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         18.null*/;
            }
            else if (rep.Substring(1, 2) == "D2")
            {
                RMgr.PluseOffset(1);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);

                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);///* 01.null*/;
                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  02.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        03.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            04.초기값*/;
                string strTemp = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strTemp) == true)
                {
                    // The same century widening as in D1, so that cancel replies store their deal
                    // date in the same eight-digit form.
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + strTemp);
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               05.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                  06.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        07.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        08.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//09.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         10.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//       11.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     12.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);                //13.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               14.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("처리번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     15.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("승인CATID", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   16.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("전자서명", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   17.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("ETX", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         18.null*/;
            }
            else if (rep.Substring(1, 2) == "D3")
            {
                RMgr.PluseOffset(1);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);

                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);///* 01.null*/;
                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  02.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        03.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            04.초기값*/;
                string strTemp = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strTemp) == true)
                {
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + strTemp);
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               05.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                  06.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        07.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // In this layout COMPANY_NAME is read in slot 8, so it holds a different part of
                // the reply than COMPANY_NAME in the D1 layout, where it is slot 10.
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        08.발행자 상호*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("현금영수증 타입", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  09.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         10.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//       11.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     12.십자리*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("현금영수증 알림메시지", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                13.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("ETX", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         14.null*/;
            }
            else if (rep.Substring(1, 2) == "D4")
            {
                RMgr.PluseOffset(1);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);

                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);///* 01.null*/;
                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  02.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        03.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            04.초기값*/;
                string strTemp = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strTemp) == true)
                {
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + strTemp);
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               05.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                  06.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        07.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        08.발행자 상호*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("현금영수증 타입", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  09.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         10.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//       11.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     12.십자리*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("현금영수증 알림메시지", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                13.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("ETX", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         14.null*/;
            }
            else if (rep.Substring(1, 2) == "A1")
            {
                RMgr.PluseOffset(1);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);

                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);///* 01.null*/;
                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  02.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        03.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            04.초기값*/;
                string strTemp = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strTemp) == true)
                {
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + strTemp);
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               05.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                  06.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            07.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // APPROVAL_NO moves to slot 8 here because of the inserted SERVICE field. This is
                // the slot shift that every later field in this layout follows.
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        08.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        09.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//10.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         11.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//       12.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     13.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);                //14.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               15.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("처리번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     16.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("승인CATID", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   17.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("발급기관명", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   18.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // PURCHASE_COMPANY_NAME is read a second time, as are COMPANY_CODE and
                // PURCHASE_COMPANY_CODE below, so RMgr holds two entries under each of these
                // titles. Which one a lookup returns depends on how RMgr handles duplicate titles.
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//19.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("시스템 구분코드", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          20.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // DEAL_UNIQUE_NO and ORIGINAL_DEAL_DATE come only from the A1 and A2 layouts, so
                // later code that reads them finds them only after a prepaid card reply.
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          21.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          22.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          23.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("트랙3 정보", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          24.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("IC카드 일련번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          25.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("잔액", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          26.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("출력용 출금계좌번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          27.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // Unlike DEAL_DATE, ORIGINAL_DEAL_DATE gets no century prefix, so it keeps
                // whatever form the reply gives it.
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          28.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("수취조회 거래고유번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          29.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                // The signature data is stored under the literal title "SignData", unlike the
                // "전자서명" title the D1 and D2 layouts use for slot 17.
                RMgr.ParseResult("SignData", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                 30.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("ETX", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                       31.null*/;
            }
            else if (rep.Substring(1, 2) == "A2")
            {
                RMgr.PluseOffset(1);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);

                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);///* 01.null*/;
                RMgr.PluseOffset(1);///*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//  02.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        03.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            04.초기값*/;
                string strTemp = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strTemp) == true)
                {
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + strTemp);
                }
                else
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               05.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                  06.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//            07.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        08.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//        09.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//10.초기값*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//         11.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//       12.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     13.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);                //14.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//               15.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("처리번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//     16.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("승인CATID", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   17.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("발급기관명", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//   18.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//19.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("시스템 구분코드", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          20.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          21.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          22.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          23.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("트랙3 정보", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          24.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("IC카드 일련번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          25.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("잔액", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          26.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("출력용 출금계좌번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          27.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          28.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("수취조회 거래고유번호", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//          29.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("SignData", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                 30.null*/;
                RMgr.PluseOffset(1);////*구분자*/;
                RMgr.ParseResult("ETX", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR);//                       31.null*/;
            }
            else
            {
                // Any other code, including D5 from ConnectionTest, is rejected before any field
                // is read beyond what Create did.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // Stays empty unless eType is one of the three cases below and a RETURN_CODE entry
            // exists. An empty code falls through to UNKNOWN_ERROR.
            string strReturnCode = "";

            // The three cases run the same loop. Any other PAYMENT_TYPE, such as a simple payment,
            // skips it, so that reply can never yield SUCCESS here.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    // Walks the parallel title and value lists by index. If RETURN_CODE appears
                    // more than once, the last one wins.
                    for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                    {
                        if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                        {
                            strReturnCode = RMgr.m_Result.m_strExplainList[i];
                        }
                        else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                        {
                            // The two message fields are concatenated in list order with no
                            // separator. If the caller passes null, C# concatenation treats it as
                            // empty, so the result is just the messages.
                            strRefExplain += RMgr.m_Result.m_strExplainList[i];
                        }
                        else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                        {
                            strRefExplain += RMgr.m_Result.m_strExplainList[i];
                        }
                    }
                    break;
                // The same extraction as the credit card case.
                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                    for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                    {
                        if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                        {
                            strReturnCode = RMgr.m_Result.m_strExplainList[i];
                        }
                        else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                        {
                            strRefExplain += RMgr.m_Result.m_strExplainList[i];
                        }
                        else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                        {
                            strRefExplain += RMgr.m_Result.m_strExplainList[i];
                        }
                    }
                    break;

                // The same extraction again, used for prepaid card replies.
                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                    for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                    {
                        if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                        {
                            strReturnCode = RMgr.m_Result.m_strExplainList[i];
                        }
                        else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                        {
                            strRefExplain += RMgr.m_Result.m_strExplainList[i];
                        }
                        else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                        {
                            strRefExplain += RMgr.m_Result.m_strExplainList[i];
                        }
                    }
                    break;
            }

            // The comparison is exact and case-sensitive. "A" means approved, and "B" is reported
            // as a refusal, so strRefExplain then holds the terminal's message text.
            if (strReturnCode == "A")
            {
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else if (strReturnCode == "B")
            {
                return ECOMMON_PAYMENT_RETURN.NICE_REFUSE_APPROVAL;
            }

            // Any other code, an empty code, or an unhandled eType ends here.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion

        #region 신용카드
        /// <summary>
        /// Builds the D1 credit card request. Only strMonth, strTax and strAmount go into the
        /// message, with fixed widths 2, 9 and 9. Slots between them are left as empty fields
        /// marked only by separators. strInMsg receives the exact text sent, so it can be logged or
        /// compared with the reply.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN  Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            StringBuilder strSend = new StringBuilder();

            // The request code comes first. ParseResultData reads the reply's code from positions
            // 1 and 2.
            strSend = CPaymentMgr.insertLeftJustify(strSend, "D1", 2);

            // Three separators in a row produce empty fields. The terminal finds fields by
            // counting separators, so their number, not the contents, sets which field each value
            // lands in.
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // The months value goes in a two-character field after the third separator. It is
            // written as given, so callers are responsible for its form.
            strSend = CPaymentMgr.insertLeftJustify(strSend, strMonth, 2);			//할부개월

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자


            // Tax is placed before amount in this request, the reverse of the order in which the
            // reply lists them.
            strSend = CPaymentMgr.insertLeftJustify(strSend, strTax, 9);			//부가세

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend, strAmount, 9);			// 금액

            // Five trailing separators close the remaining empty fields. Dropping one would change
            // the field count the terminal sees.
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // Set before sending, so it holds the request even when the port call fails.
            strInMsg = strSend.ToString();
            return Request_ProcessInfo(iComPort, strSend, ref strOutMsg);
        }


        /// <summary>
        /// Builds the D2 cancel from the stored PaymentDetail. It repeats the D1 layout but also
        /// fills the original approval number and the original date in the slots D1 leaves empty.
        /// PD.DEAL_DATE must be an eight-digit yyyyMMdd string such as the one ParseResultData
        /// stores. A shorter value or a non-digit makes Substring or int.Parse throw, and nothing
        /// here catches it.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort,  PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            StringBuilder strSend = new StringBuilder();

            strSend = CPaymentMgr.insertLeftJustify(strSend, "D2", 2);
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // ToString() is used, so the stored months are written in their default text form. A
            // value of 3 is written as "3", not "03".
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_MONTH.ToString(), 2);			//할부개월

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // Tax and amount come from the stored approval, so a cancel always repeats the
            // original sums rather than taking new ones.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_TAX, 9);			//부가세

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_AMOUNT, 9);			// 금액

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // The width is the approval number's own length, so this field has no fixed size. A
            // null APPROVAL_NO throws NullReferenceException here.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_NO, PD.APPROVAL_NO.Length);			// 승인번호

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // For example, "20240315" splits into 2024, 3 and 15.
            int year = int.Parse(PD.DEAL_DATE.Substring(0, 4));
            int month = int.Parse(PD.DEAL_DATE.Substring(4, 2));
            int day = int.Parse(PD.DEAL_DATE.Substring(6, 2));
            // The DateTime constructor checks that the date exists. A value such as "20240231"
            // throws ArgumentOutOfRangeException before anything is sent.
            DateTime DT = new DateTime(year, month, day);
            // "yyMMdd" turns 2024-03-15 into "240315", the two-digit-year form that the reply's
            // date field also uses before ParseResultData adds "20".
            string yymmdd = DT.ToString("yyMMdd");
            // The six-character date is passed with width 8, unlike the width 6 that Cancel_Cash
            // uses for the same date.
            strSend = CPaymentMgr.insertLeftJustify(strSend, yymmdd, 8);

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // Set only after the whole message was built, so a date parsing exception leaves the
            // caller's strIn unchanged.
            strIn = strSend.ToString();

            return Request_ProcessInfo(iComPort,strSend ,ref strOutMsg );
        }

        #endregion

        #region 현금영수증 발행

        /// <summary>
        /// Builds the D3 cash receipt request. strDeal_Separation must parse to an integer that
        /// names DEDUCTION or EVIDENCE, which become the codes "01" and "02". Any other input
        /// returns INPUT_METHOD_PARAMETER before anything is sent and leaves both ref strings
        /// untouched.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer,
                                                          string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            StringBuilder strSend = new StringBuilder();

            strSend = CPaymentMgr.insertLeftJustify(strSend, "D3", 2);
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자


            int iDealSeparation = 0;
            // ParseText2Int fails on text that is not an integer, for example an empty string.
            // That is rejected the same way as an unknown value.
            if (CPaymentMgr.ParseText2Int(strDeal_Separation, ref iDealSeparation) == false)
            {
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            // Casting an int to an enum never fails in C#, so numbers that name no member reach
            // the default case.
            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDealSeparation)
            {
                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                    strSend = CPaymentMgr.insertLeftJustify(strSend, "01", 2);
                    break;

                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                    strSend = CPaymentMgr.insertLeftJustify(strSend, "02", 2);
                    break;

                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            // The same fixed "@" value is sent in Cancel_Cash, so both requests carry the same
            // marker in this slot.
            strSend = CPaymentMgr.insertLeftJustify(strSend, "@", 1);	// 고객식별번호 사용여부값 

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // Tax and amount use the same width-9 slots and the same tax-then-amount order as the
            // credit card request.
            strSend = CPaymentMgr.insertLeftJustify(strSend, strTax, 9);				//부가세

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend, strAmount, 9);				// 금액

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // Reached only after the deal type was accepted, so strInMsg is never set for a
            // request that was not sent.
            strInMsg = strSend.ToString();
            return Request_ProcessInfo(iComPort, strSend, ref strOutMsg);
        }
        /// <summary>
        /// Builds the D4 cash receipt cancel. It takes the deal type, tax, amount, approval number
        /// and date from PaymentDetail instead of from parameters. It also adds a fixed
        /// original-document value "1" and the original date and approval number.
        /// APPROVAL_CASH_DEAL_SEPARATION must hold the same integer text that Approval_Cash
        /// accepted.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN  Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer,
                                                      string strTerminal_No, bool bOutput_Statement,ref string strInMsg, ref string strOutMsg)
        {
            StringBuilder strSend = new StringBuilder();
            strSend = CPaymentMgr.insertLeftJustify(strSend, "D4", 2);
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            int iDealSeparation = 0;
            // An invalid stored deal type returns INPUT_METHOD_PARAMETER, just as in
            // Approval_Cash, with nothing sent.
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iDealSeparation) == false)
            {
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDealSeparation)
            {
                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                    strSend = CPaymentMgr.insertLeftJustify(strSend, "01", 2);
                    break;

                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                    strSend = CPaymentMgr.insertLeftJustify(strSend, "02", 2);
                    break;

                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, "@", 1);	// 고객식별번호 사용여부값 

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // Tax and amount come from the stored approval, so a cancel always repeats the
            // original sums.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_TAX, 9);				//부가세

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            strSend = CPaymentMgr.insertLeftJustify(strSend,PD.APPROVAL_AMOUNT , 9);				// 금액

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // A constant, independent of PD, so every cash cancel sends the same original-document
            // value.
            strSend = CPaymentMgr.insertLeftJustify(strSend, "1", 1);				// 원거래서류구분

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // Cuts the two-digit year out of the stored date, so "20240315" becomes "240315".
            // PD.DEAL_DATE must be at least 8 characters long, or Substring throws.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.DEAL_DATE.Substring(2, 6), 6);			// 원거래일자 yymmdd

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // Unlike Cancel_CreditCard, the approval number here goes into a fixed width of 12.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_NO, 12);				// 승인번호

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);		// 특수문자

            // Set only after every PD field was read, so an exception while reading them leaves
            // strInMsg unchanged.
            strInMsg = strSend.ToString();
            return Request_ProcessInfo(iComPort ,strSend ,ref strOutMsg );
        }
        #endregion

        #region 선불카드

        /// <summary>
        /// Builds the A1 prepaid card request. It sends only a fixed "00" and the amount. strTax is
        /// not placed in the message, and the reply is parsed with the 31-field A1 layout.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax,
                                                            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            StringBuilder strSend = new StringBuilder();

            strSend = CPaymentMgr.insertLeftJustify(strSend, "A1", 2);

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            // The fixed "00" fills the slot that Cancel_ICCard fills with the stored
            // APPROVAL_MONTH.
            strSend = CPaymentMgr.insertLeftJustify(strSend, "00", 2);	

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // Unlike the D requests, no tax field precedes the amount here.
            strSend = CPaymentMgr.insertLeftJustify(strSend, strAmount, 9);			//금액

            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend, m_FS.ToString(), 1);	// 특수문자

            // As in the other builders, the request text is copied out before sending so it
            // survives a failed exchange.
            strInMsg = strSend.ToString();
             return Request_ProcessInfo(iComPort, strSend,ref strOutMsg );
        }

        /// <summary>
        /// Builds a prepaid card cancel. It is sent with request code A2, so the reply is parsed
        /// with the A2 layout.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN  Cancel_ICCard(int iComPort, PaymentDetail PD,bool bOutput_Display, bool bMulti_Dealer, 
                                                        string strTerminal_No, bool bOutput_Statement,ref string strInMsg, ref string strOutMsg)
        {
            // The field order matches Approval_ICCard for the first two values, then adds the
            // approval number and the original date before the closing separators.
            StringBuilder strSend = new StringBuilder();

            strSend = CPaymentMgr.insertLeftJustify(strSend, "A2", 2);
            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자

            // This writes the stored months in their default text form, so a value of 0 becomes
            // "0", not the "00" sent on approval.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_MONTH.ToString(), 2);
            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자


            // The amount comes from the stored approval, so a cancel always repeats the original
            // sum.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_AMOUNT, 9);					//금액

            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자

            // The approval number gets the same fixed width of 12 as in Cancel_Cash.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.APPROVAL_NO, 12);					//승인번호

            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자


            // The six-character yyMMdd date, for example "240315" from "20240315", is passed with
            // width 12, wider than the 6 used in Cancel_Cash. Substring throws if DEAL_DATE is
            // shorter than 8 characters.
            strSend = CPaymentMgr.insertLeftJustify(strSend, PD.DEAL_DATE.Substring(2, 6), 12);

            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자
            strSend = CPaymentMgr.insertLeftJustify(strSend,m_FS.ToString(), 1);	// 특수문자

            strInMsg = strSend.ToString();

            return Request_ProcessInfo(iComPort, strSend,ref strOutMsg);
        }
        #endregion

        #region 간편결제 property
        /// <summary>
        /// Always false, because it returns the constant _availableSimplePayment.
        /// </summary>
        public static bool AvailableSimplePayment => _availableSimplePayment;

        /// <summary>
        /// Always null, because the backing const can only be null.
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty => _simplePaymentProperty;
        #endregion

        #region 간편결제
        /// <summary>
        /// Never contacts the terminal. It writes a fixed message to strOutMsg, leaves strInMsg
        /// unchanged and returns COMMON_DISPLAY_RECEIVE_MSG, which tells the caller to show that
        /// text.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax,
                                                            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, 
                                                            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// The cancel gives the same fixed refusal as Approval_SimplePayment, with no port traffic
        /// and strInMsg left unchanged.
        /// </summary>
        static public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD,
                                                        bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, 
                                                        SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// SetMultiVanRatio 다중밴사 비율변경
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Returns Unsupported for every request, without reading it.
            return MutltiVanRatioResponse.Unsupported;
        }

        #endregion

        #region 연결 테스트
        /// <summary>
        /// Checks the terminal link, reporting the outcome only through message boxes. It returns
        /// false only when WakeUpPrinter fails. Once the D5 request has been sent it returns true,
        /// whatever code the terminal gave.
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            // The printer check runs first. If it fails, no call to the DLL is made at all.
            if (CPaymentMgr.WakeUpPrinter() == false)
            {
                MessageBox.Error("결제기 인쇄 초기화 에러");

                return false;
            }

            // Called before the D5 request. Its return value is not checked, so the test goes
            // ahead whatever it reports.
            ReqStop();

            StringBuilder strSend = new StringBuilder();

            // D5 is followed by just one separator. ParseResultData has no layout for D5, so this
            // reply is never parsed.
            strSend.Append("D5" + CNice.m_FS.ToString());

            Int32 rtn = 0;

            // The same 1252 encoding and 3072-byte buffer as Request_ProcessInfo. This path calls
            // ReqToCat directly, without its try/catch, so an exception here reaches
            // ConnectionTest's caller.
            byte[] byOutBuffer = Encoding.GetEncoding(1252).GetBytes(strSend.ToString());
            byte[] RecvBuff = new byte[3072];

            // The reply buffer is never read. Only the return code decides which message is shown.
            rtn = ReqToCat(iPort, CPaymentMgr.GetCurrentBaudRate(), byOutBuffer, RecvBuff);
            
            // As in Request_ProcessInfo, only 1 counts as success. Every other value, including 0,
            // gives the error message.
            if (rtn != 1)
            {
                // The raw return code is cast straight to ECOMMON_PAYMENT_RETURN, not mapped
                // through the switch in Request_ProcessInfo. The text therefore comes from
                // whichever enum member has that numeric value, while the box also shows the raw
                // number.
                string strErrorMsg = CPaymentMgr.GetErrorMsg((ECOMMON_PAYMENT_RETURN)rtn);

                MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 9600 / 단말기 POS연동 설정 을 확인해 주세요.\nERROR CODE[{0}] : {1}", rtn, strErrorMsg));
            }    
            else
            {
                MessageBox.Inform("단말기 연결 테스트 성공");
            }
            // This point is reached after both the success and the failure message, so true here
            // means only that the test ran, not that the terminal answered.
            return true;
        }
        #endregion
    }
}
