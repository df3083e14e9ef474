/*
 * Builds fixed-width request telegrams for credit card and cash receipt approval and cancellation,
 * sends them to a local KSCAT agent through the KSCATApproval export of ksnetcomm.dll, and parses
 * the reply into a CApprovalResultMgr. Each request method fills a StringBuilder field by field
 * through CPaymentMgr helpers and ends it with ETX (0x03). It then hands the body to
 * Request_ProcessInfo, which prefixes STX and a four-digit length, calls the agent and decodes the
 * reply into strOutMsg. Callers pass that reply text to ParseResultData, which walks its fields in
 * order with RMgr's running offset. All state is static: the agent address, port and receive
 * buffer size are shared by every call, and the IC card, simple payment and multi-VAN entry points
 * answer without contacting the agent.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /** @class CKSNet_Device_KSCat 
     *  @brief be.KSN 결제 
     */
    internal class CKSNet_Device_KSCat
    {
        #region KSCAT_IP / PORT
        // kscat 설치하면 127.0.0.1 포트 27015 번으로 접속 한다.         
        public static string m_KSCatIP = "127.0.0.1";
        public static int m_iKSPort = 27015;

        /// <summary>
        /// Size of the reply buffer given to KSCATApproval; ParseResultData also passes it to
        /// RMgr.Create, so both uses follow this one value.
        /// </summary>
        public static int m_iReceiveBufferSize = 4096;
        /// <summary>
        /// AvailableSimplePayment and SimplePaymentProperty return these two constants, so they
        /// report false and null on every call.
        /// </summary>
        private const bool _availableSimplePayment = false;
        private const SimplPaymentPropertyData _simplePaymentProperty = null;
        #endregion

        #region KSNet DLL InterOp
        /// <summary>
        /// KSCATApproval Description.
        /// </summary>  
        [DllImport("ksnetcomm.dll", EntryPoint = "KSCATApproval")]   // KSCAT 신버전 연결 함수
        public static extern int KSCATApproval(byte[] responseTelegram, string ip, int port, string requestTelegram, int RequestLen, int option);
        #endregion
        #region 공통함수 영역
        /** 
         * @desc    서버와 통신
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
            // Stays UNKNOWN_ERROR if anything below throws, because the catch only reports the
            // exception.
            ECOMMON_PAYMENT_RETURN emRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // STX (0x02) opens the frame; the body built by the request methods already ends
                // with ETX.
                string strASTX = Convert.ToChar(0x02).ToString();

                // The native call writes the reply into this buffer, sized by
                // m_iReceiveBufferSize.
                byte[] byteRcv = new byte[m_iReceiveBufferSize];
                Array.Clear(byteRcv, 0, byteRcv.Length);

                strOutMsg = "";

                // KSNET 수신 데이터 EST 포함
                string strPacketLength = string.Format("{0:0000}", strbReq.ToString().Length);

                // The length counts every body character including the trailing ETX. A
                // 76-character body gives "0076", and strSend becomes STX + "0076" + body, 81
                // characters.
                string strSend = strPacketLength + strbReq.ToString();
                strSend = strASTX + strSend;

                // The agent is reached only through m_KSCatIP and m_iKSPort; the reply lands in
                // byteRcv and the return value alone decides success.
                int iRetVal = KSCATApproval(byteRcv, m_KSCatIP, m_iKSPort, (string)strSend, strSend.Length, 0);

                // The reply is decoded with the Korean code page ks_c_5601-1987 before the return
                // value is checked, so strOutMsg holds the buffer text even when the call fails.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("ks_c_5601-1987");
                strOutMsg = enc.GetString(byteRcv, 0, byteRcv.Length);

                // 밴에서 데이터 수신 여부로 판별
                if (iRetVal <= 0)
                {
                    // Zero or below means no data came back; the caller still gets whatever text
                    // was decoded.
                    emRet = ECOMMON_PAYMENT_RETURN.COMMON_APPROVAL_REQ_ERROR;
                }
                else
                {
                    emRet = ECOMMON_PAYMENT_RETURN.SUCCESS;
                }
            }
            catch (Exception ex)
            {
                // The exception is shown to the user and emRet keeps UNKNOWN_ERROR.
                MessageBox.Error(ex);
            }
            return emRet;
        }

        /// <summary>
        /// Reads a reply produced by Request_ProcessInfo. RMgr walks rep with a running offset, so
        /// every ParseResult and PluseOffset call here and in ParseResultData_Internal must keep
        /// the reply's field order and widths. Returns SUCCESS for accepted replies and
        /// KSNET_REFUSE_APPROVAL for NE/KC replies, which are still fully parsed. Otherwise it
        /// returns PARSE_DATA_ERROR or UNKNOWN_ERROR.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Only rep and RMgr are checked here; Result goes straight to RMgr.Create.
            if (rep == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            ECOMMON_PAYMENT_RETURN emRet = ECOMMON_PAYMENT_RETURN.SUCCESS;

            if (!RMgr.Create(rep, m_iReceiveBufferSize, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Skips the STX character at index 0 so the next field read is the four-digit length.
            RMgr.PluseOffset(1);

            // Consumes indexes 1 to 4, leaving the offset at 5, where the response code starts.
            RMgr.ParseResult("전문길이", 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

            // Read straight from rep rather than through RMgr, so the offset stays at 5 and
            // ParseResultData_Internal parses these same two characters as SUBJECT_MAIN. A reply
            // shorter than 7 characters throws here.
            string strRespCode = rep.Substring(5, 2);

            ECOMMON_PAYMENT_RETURN emRetFlag = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // Request codes a1 to d1 are accepted in either letter case; NE and KC are parsed like
            // approvals but reported as refusals; Z1, Z2 and any other code are rejected without
            // parsing the body.
            switch (strRespCode)
            {
                case "A1":
                case "a1":
                case "B1":
                case "b1":
                case "C1":
                case "c1":
                case "D1":
                case "d1":
                    emRetFlag = ParseResultData_Internal(rep, ref RMgr, ref strRefExplain);
                    if (emRetFlag != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        return emRetFlag;
                    }
                    break;
                case "Z1":
                case "Z2":
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                case "NE":
                case "KC":
                    emRetFlag = ParseResultData_Internal(rep, ref RMgr, ref strRefExplain);
                    if (emRetFlag != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    {
                        return emRetFlag;
                    }
                    // Set rather than returned, so the loop below still gathers the refusal's
                    // message fields into strRefExplain.
                    emRet = ECOMMON_PAYMENT_RETURN.KSNET_REFUSE_APPROVAL;
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // For approval and cancel results only, the message, notice and help-desk fields are
            // appended to strRefExplain in the order their titles appear in m_strTitleList.
            if (eType == PAYMENT_TYPE.EPAYMENT_APPROVAL ||
                eType == PAYMENT_TYPE.EPAYMENT_CANCEL)
            {
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.RETURN_MESSAGE2, ref strRefExplain);
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.KSNET_NOTICE1)
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.KSNET_NOTICE1, ref strRefExplain);
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.KSNET_NOTICE2)
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.KSNET_NOTICE2, ref strRefExplain);
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.KSNET_HELP_DESK)
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.KSNET_HELP_DESK, ref strRefExplain);
                    }
                }
            }

            return emRet;
        }


        /// <summary>
        /// Continues from offset 5 and reads the reply body. Each field's width advances RMgr's
        /// offset, so inserting or resizing one field shifts every field after it.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData_Internal(string rep, ref CApprovalResultMgr RMgr, ref string strRefExplain)
        {
            // These two characters are the response code the caller already switched on.
            RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            // Two one-character positions are skipped, matching the two single-character fields
            // after the month in the request layout.
            RMgr.PluseOffset(1);
            RMgr.PluseOffset(1);

            RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
            RMgr.ParseResult(CPaymentStatic.TAX, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
            // Two nine-character positions are skipped; in the request these carry the zero-filled
            // non-taxable and service amounts.
            RMgr.PluseOffset(9);
            RMgr.PluseOffset(9);
            // Thirteen characters are consumed to keep the offset right, even though only 12 are
            // kept below.
            RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 13, EPARSE_RESULT_TYPE.DEFAULT, 0);

            string strParsedText = "";

            // Keeps the first 12 characters and prefixes "20" so the stored value starts with a
            // four-digit year, the same layout the cancel methods read from PD.DEAL_DATE. A value
            // shorter than 12 characters throws in Substring.
            if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strParsedText))
            {
                // 13 자리 수신 인데 1자리 값 없어질 수 있으니(NULL)?? 때문에 12자리도 처리 함.
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + strParsedText.Substring(0, 12));
            }
            else
            {
                // Without DEAL_DATE the reply is rejected and none of the later fields are parsed.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // The remaining fixed-width fields follow in reply order; ParseResultData later looks
            // up RETURN_MESSAGE, RETURN_MESSAGE2 and the notice and help-desk titles by name.
            RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE1, 40, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE2, 40, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.KSNET_HELP_DESK, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
            // The last field uses the variable-size mode with width 0 and argument 3, so it has to
            // stay after every fixed-width field.
            RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, 3);

            RMgr.TrimAllExplain();

            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        #endregion

        #region 신용승인

        /** 
         * @desc    신용승인 (일반, KSCat 버전)
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth,
            string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free, CardApprovalParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            // The widths passed below sum to 76 characters (2+2+1+1+9+9+9+9+6+12+4+11+1), so
            // Request_ProcessInfo writes "0076" as the length. The leading positions match the
            // ones ParseResultData_Internal reads back.
            StringBuilder strbReq = new StringBuilder();

            // 전문 끝 문자
            string strAETX = Convert.ToChar(0x03).ToString();

            // Request beginning
            CPaymentMgr.insertLeftJustify(strbReq, "a1", 2);

            // 할부 개월
            CPaymentMgr.insertLeftZero(strbReq, strMonth, 2);

            // 가명거래구분: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 1);

            // 서명거래구분: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 1);

            // 승인 금액            
            CPaymentMgr.insertLeftZero(strbReq, strAmount, 9);

            // 부가세
            CPaymentMgr.insertLeftZero(strbReq, strTax, 9);

            // 비과세 사용하지 않으므로 Zero 세팅
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);
            // 봉사료 사용하지 않으므로 Zero 세팅
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);
            // 원거래일자: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 6);
            // 원승인번호: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
            // 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 4);
            // 거래고유번호
            CPaymentMgr.insertLeftJustify(strbReq, "", 11);

            //전문 끝 문자
            CPaymentMgr.insertLeftJustify(strbReq, strAETX, 1);
            // strInMsg records the body as built, with ETX but without the STX and length prefix
            // that Request_ProcessInfo adds.
            strInMsg = strbReq.ToString();

            ECOMMON_PAYMENT_RETURN emRet = Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);

            return emRet;
        }


        /** 
         * @desc    신용취소 (일반, KSCat 버전)
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, CardCancelParam param,
            ref string strIn, ref string strOutMsg)
        {
            // Same 76-character layout as Approval_CreditCard with code b1, filled from the stored
            // PaymentDetail; the original date and approval number carry values here instead of
            // blanks.
            StringBuilder strbReq = new StringBuilder();

            string strAETX = Convert.ToChar(0x03).ToString();

            // beginning of data
            CPaymentMgr.insertLeftJustify(strbReq, "b1", 2);

            // 할부개월
            CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH.ToString(), 2);
            // 가명거래구분: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 서명거래구분 : 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 승인 금액
            CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_AMOUNT, 9);
            // 부가가치세
            CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 9);
            // 비과세: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);
            // 봉사료: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);

            // 원거래일자
            int iYear = int.Parse(PD.DEAL_DATE.Substring(0, 4));
            // PD.DEAL_DATE must begin with yyyyMMdd digits: int.Parse throws on non-digits and the
            // DateTime constructor throws on an impossible date, and neither is caught in this
            // method.
            int iMonth = int.Parse(PD.DEAL_DATE.Substring(4, 2));
            int iDate = int.Parse(PD.DEAL_DATE.Substring(6, 2));
            DateTime t = new DateTime(iYear, iMonth, iDate);
            // yyMMdd drops the century so the date fits the six-character original-date field.
            string strOriginDealDate = t.ToString("yyMMdd");

            CPaymentMgr.insertLeftJustify(strbReq, strOriginDealDate, 6);

            // 원승인번호
            CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);
            // 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 4);
            // 거래 고유번호
            CPaymentMgr.insertLeftJustify(strbReq, "", 11);

            // End of Packet
            CPaymentMgr.insertLeftJustify(strbReq, strAETX, 1);

            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }

        #endregion

        #region 현금영수증
        /** 
         * @desc    현금영수증 요청 (일반, KSCat 버전)
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax,
             bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Cash receipt request with code c1 in the same 76-character frame. The installment
            // month is fixed to 00, and the next single-character position carries the deduction
            // or evidence choice.
            StringBuilder strbReq = new StringBuilder();

            string strAETX = Convert.ToChar(0x03).ToString();

            // Request beginning
            CPaymentMgr.insertLeftJustify(strbReq, "c1", 2);

            // 할부 개월
            CPaymentMgr.insertLeftZero(strbReq, "00", 2);
            // strDeal_Separation must parse to an int equal to DEDUCTION or EVIDENCE. Anything
            // else returns INPUT_METHOD_PARAMETER before any request is sent, and strInMsg is left
            // unchanged.
            int iDeal_Separation = 0;
            if (!CPaymentMgr.ParseText2Int(strDeal_Separation, ref iDeal_Separation))
            {
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            switch (iDeal_Separation)
            {
                case (int)PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:   // 소득공제
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);
                    break;
                case (int)PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: // 지출증빙
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "2", 1);
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }             
            // 발급수단: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 승인 금액            
            CPaymentMgr.insertLeftZero(strbReq, strAmount, 9);
            // 부가세
            CPaymentMgr.insertLeftZero(strbReq, strTax, 9);
            // 비과세: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);
            // 봉사료: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);
            // 원거래일자: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 6);
            // 원승인번호: 사용하지 않음
            CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
            // 원승인시각: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 4);
            // 거래고유번호
            CPaymentMgr.insertLeftJustify(strbReq, "", 11);

            //전문 끝 문자
            CPaymentMgr.insertLeftJustify(strbReq, strAETX, 1);
            strInMsg = strbReq.ToString();

            ECOMMON_PAYMENT_RETURN emRet = Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);

            return emRet;
        }

        /** 
         * @desc    현금영수증 취소 (일반, KSCat 버전)
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Cancel of a cash receipt with code d1; its two single-character positions carry the
            // stored deal separation and a cancel reason of 1, 2 or 3.
            StringBuilder strbReq = new StringBuilder();

            string strAETX = Convert.ToChar(0x03).ToString();

            // beginning of data
            CPaymentMgr.insertLeftJustify(strbReq, "d1", 2);

            // 할부개월
            CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH.ToString(), 2);
            // 거래구분
            CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_CASH_DEAL_SEPARATION, 1);
            // A reason outside the three listed values returns INPUT_METHOD_PARAMETER before the
            // request is sent.
            switch (eCancelReasonCode)
            {
                case ECANCEL_REASON_CODE_CASH.DEAL:   // 거래 취소
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);
                    break;
                case ECANCEL_REASON_CODE_CASH.ERROR: // 오류발급
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "2", 1);
                    break;
                case ECANCEL_REASON_CODE_CASH.ETC: // 기타
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "3", 1);
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }
            // 승인 금액
            CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_AMOUNT, 9);
            // 부가가치세
            CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 9);
            // 비과세: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);
            // 봉사료: 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 9);

            // 원거래일자
            int iYear = int.Parse(PD.DEAL_DATE.Substring(0, 4));
            // Same date handling as Cancel_CreditCard; a malformed PD.DEAL_DATE throws out of this
            // method to the caller.
            int iMonth = int.Parse(PD.DEAL_DATE.Substring(4, 2));
            int iDate = int.Parse(PD.DEAL_DATE.Substring(6, 2));
            DateTime t = new DateTime(iYear, iMonth, iDate);
            string strOriginDealDate = t.ToString("yyMMdd");

            CPaymentMgr.insertLeftJustify(strbReq, strOriginDealDate, 6);

            // 원승인번호
            CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);
            // 사용하지 않음
            CPaymentMgr.insertLeftZero(strbReq, "0", 4);
            // 거래 고유번호
            CPaymentMgr.insertLeftJustify(strbReq, "", 11);

            // End of Packet
            CPaymentMgr.insertLeftJustify(strbReq, strAETX, 1);

            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }

        #endregion

        #region IC카드
        /** 
         * @desc    IC카드 승인 (KSCat 버전)
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free,
            ref string strInMsg, ref string strOutMsg)
        {
            // IC card approval builds no request here and returns UNKNOWN_ERROR without contacting
            // the agent.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /** 
         * @desc    IC카드 취소 (KSCat 버전)
         * @author  
         * @date    
         * @param   
         * @return  
         */
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Like Approval_ICCard, it returns UNKNOWN_ERROR without sending anything.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion

        #region 간편결제
        // 간편에 대한 설정 //
        public static bool AvailableSimplePayment => _availableSimplePayment;
        public static SimplPaymentPropertyData SimplePaymentProperty => _simplePaymentProperty;

        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            // No request is built; the method returns COMMON_DISPLAY_RECEIVE_MSG with a fixed
            // Korean message in strOutMsg.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, SimplePaymentCancelParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            // Gives the same fixed reply as Approval_SimplePayment.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }
        #endregion

        #region 동적멀티밴
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // For this device, every ratio request answers Unsupported.
            return MutltiVanRatioResponse.Unsupported;
        }

        #endregion

        /// <summary>
        /// Sends a hand-built Z1 frame that already carries STX, the length "0076" and ETX, so it
        /// calls KSCATApproval directly instead of going through Request_ProcessInfo.
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            try
            {
                string strASTX = Convert.ToChar(0x02).ToString();
                string strAETX = Convert.ToChar(0x03).ToString();
                string strCR = Convert.ToChar(0x0d).ToString();
                StringBuilder strbReq = new StringBuilder();

                byte[] byteRcv = new byte[m_iReceiveBufferSize];
                Array.Clear(byteRcv, 0, byteRcv.Length);
                string strOutMsg = "";

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, strASTX, 1);
                // "0076" counts the 2-character code, the 73 filler characters and the ETX,
                // matching the 76-character bodies of the request methods.
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "76", 4);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "Z1", 2);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 73);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, strAETX, 1);

                string strSend = strbReq.ToString();

                int iRetVal = KSCATApproval(byteRcv, m_KSCatIP, m_iKSPort, (string)strSend, strSend.Length, 0);

                // The reply is decoded but never parsed; only iRetVal decides the outcome.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("ks_c_5601-1987");
                strOutMsg = enc.GetString(byteRcv, 0, byteRcv.Length);

                if (iRetVal <= 0) // 0보다 같거나 작으면 에러
                {
                    // Shows a failure message listing the connection, installation, firmware
                    // setting and service to check, then returns false.
                    MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결/ KSCAT 설치 / KSCAT 설정(펌웨어:PC-연동) / KSCAT 서비스 시작 중인지 확인 해 주세요."));
                    return false;
                }

                MessageBox.Inform("단말기 연결 테스트 성공");
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            // Reached after the success message and also after a caught exception.
            return true;
        }
    }
}
