/*
 * Drives card and cash-receipt payments through the native libKCPSecure.dll daemon interface and
 * turns its replies into approval results. Each approval or cancel method fills the single static
 * _DataSet with request fields, joins header and body text, and passes it to Request_ProcessInfo,
 * which sends it through ClassDllUse.KCPSendTrans and keeps the FS-separated reply in the static
 * m_sResDaemonData. A caller then runs ParseResultData, which reads fixed reply positions into a
 * CApprovalResultMgr and clears the stored reply. Send and parse must therefore happen in that
 * order, with no other request between them. ClassUtil supplies control characters, EUC-KR
 * decoding and byte-width string helpers for double-byte text.
 */
using MELTETIX.ModooPos.App.common;

using System;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Timers;

namespace QUADARIO.CydeNia.App.Payment
{
    //===============================================
    //====================KCP========================
    //| KCP 카드사 다이렉트 카드 클래스            |
    //===============================================
    class CKCP_Deamon
    {
        #region << 단순결제 >>

        // Simple Payment Availablility.
        private const bool _availableSimplePayment = false;
        /// <summary>
        /// Both simple-payment settings are compile-time constants, read only through the
        /// AvailableSimplePayment and SimplePaymentProperty properties further down.
        /// </summary>
        private const QUADARIO.CydeNia.App.Payment.SimplPaymentPropertyData _simplePaymentProperty = null;

        #endregion // << 단순결제 >>

        #region << public >>

        #region << 공통 >>

        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(string sReqDaemonData, ref string strOutMsg)
        {
            // The reply array is static, so it is reset before the send. The reply then stays here
            // until ParseResultData consumes it or the next request replaces it.
            m_sResDaemonData = null;
            m_sResDaemonData = ClassDllUse.KCPSendTrans(sReqDaemonData);

            // Field 1 of the split reply is the response code. Only "0000" counts as success and
            // leaves the fields in place for ParseResultData. If the daemon returned no fields at
            // all, this index throws, and the calling approval or cancel method turns that into
            // UNKNOWN_ERROR.
            if (m_sResDaemonData[1].Equals("0000"))
            {

                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
            {
                // A three-field reply carries two codes, in fields 1 and 2, and is formatted
                // differently from the usual reply. That usual reply has a code in field 1 and up
                // to three message lines in fields 2 to 4.
                if (m_sResDaemonData.Length == 3) //PAYCO Return
                {
                    strOutMsg = "PAYCO OTC [" + m_sResDaemonData[1] + "]\r\n";

                    strOutMsg += "PAYCO GB [" + m_sResDaemonData[2] + "]\r\n";

                }
                else //Direct Return
                {
                    strOutMsg = "응답코드 [" + m_sResDaemonData[1] + "]\r\n";

                    // Empty message fields are skipped, so the displayed text only holds lines
                    // that have content.
                    if (m_sResDaemonData[2] != "")
                    {
                        strOutMsg += "응답메세지1 [" + m_sResDaemonData[2] + "]\r\n";
                    }
                    if (m_sResDaemonData[3] != "")
                    {
                        strOutMsg += "응답메세지2 [" + m_sResDaemonData[3] + "]\r\n";
                    }
                    if (m_sResDaemonData[4] != "")
                    {
                        strOutMsg += "응답메세지3 [" + m_sResDaemonData[4] + "]\r\n";
                    }
                }
                // COMMON_DISPLAY_RECEIVE_MSG tells the caller to show strOutMsg, which was built
                // above from the reply fields.
                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }

        }
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep,
                                                            CApprovalResultMgr RMgr, ref string strRefExplain,
                                                            CApprovalResult Result)
        {
            // A null reply means Request_ProcessInfo has not run since the last parse, or its
            // result was already consumed. Nothing is read in that case.
            if (m_sResDaemonData == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            String ToToDay = "reserved";

            if (!RMgr.Create(ToToDay, 10, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            int Num;
            // Only the approval types listed here record a deal date. Other payment types go
            // straight to the common fields below.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT:              // 승인_신용카드
                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:        // 승인_지출증빙
                case PAYMENT_TYPE.APPROVAL_INCOME:              // 승인_소득공제
                    {
                        //날짜, 시간 정보

                        String DateTime = "20" + m_sResDaemonData[12];

                        // The local variable named DateTime hides the type name, which is why the
                        // parse and format calls below spell out System.DateTime.
                        if (!String.IsNullOrEmpty(DateTime))
                        {
                            var Today = "";

                            // Field 12 holds a two-digit-year timestamp, and "20" is prefixed to
                            // get yyyyMMddHHmmss. If that text does not parse, the current local
                            // time is stored instead, so DEAL_DATE is always set for these types.
                            try
                            {
                                System.DateTime dt = System.DateTime.ParseExact(DateTime, "yyyyMMddHHmmss", null);
                                Today = dt.ToString("yyyyMMddHHmmss");
                            }
                            catch
                            {
                                Today = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                            }

                            RMgr.Add(CPaymentStatic.DEAL_DATE, Today);
                        }
                    }
                    break;
            }

            RMgr.Add(CPaymentStatic.APPROVAL_NO, m_sResDaemonData[21]);				//승인번호

            // Converting through int strips leading zeros from the fixed-width amount field. For
            // example, "000011000" becomes "11000".
            Num = Convert.ToInt32(m_sResDaemonData[15]);
            RMgr.Add(CPaymentStatic.AMOUNT, Num.ToString());						//금액

            RMgr.Add(CPaymentStatic.COMPANY_NAME, m_sResDaemonData[10]);			//카드가맹사명

            // Cash receipts record 0 months whatever field 14 holds.
            if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH) // 미사용 196(현금영수증은 당월개월 불가능)
            {
                RMgr.Add(CPaymentStatic.MONTH, "0");			//할부개월
            }
            else
            {
                // An empty installment field means no installments and is stored as "0". Otherwise
                // Int16 conversion turns "03" into "3".
                if (m_sResDaemonData[14] == "")
                {
                    RMgr.Add(CPaymentStatic.MONTH, "0");			//할부개월
                }
                else
                {
                    Num = Convert.ToInt16(m_sResDaemonData[14]);
                    RMgr.Add(CPaymentStatic.MONTH, Num.ToString());	//할부개월
                }
            }
            RMgr.Add(CPaymentStatic.PRINT_CARD_NO, m_sResDaemonData[6]);	//카드번호 PRINT

            Num = Convert.ToInt32(m_sResDaemonData[19]);
            RMgr.Add(CPaymentStatic.TAX, Num.ToString());					//부가세

            // The response code and the three message fields are joined with CRLF for the caller's
            // explanation text.
            strRefExplain = m_sResDaemonData[1] + "\r\n" + m_sResDaemonData[2] + "\r\n" + m_sResDaemonData[3] + "\r\n" + m_sResDaemonData[4];

            // Clearing the reply here makes a second ParseResultData call without a new request
            // return UNKNOWN_ERROR.
            m_sResDaemonData = null;

            return ECOMMON_PAYMENT_RETURN.SUCCESS;

        }
        #endregion // << 공통 >>

        #region << 신용 카드 >>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, String strAmount, String strMonth,
                                                                 String strService, String strTax, bool bOutput_Display,
                                                                 bool bMulti_Dealer, String strTerminal_No, bool bOutput_Statement,
                                                                 bool bTax_free, CardApprovalParam param, ref String strInMsg, ref String strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            try
            {
                // _DataSet is one static instance that every request shares. ClassDLLInit is
                // called before any field is set for this request.
                CKCP_Deamon._DataSet.ClassDLLInit();

                String sHeader = "";
                String sBody = "";

                CKCP_Deamon._DataSet.TR_CODE = "0100";
                CKCP_Deamon._DataSet.PROC_CODE = "A01000";
                CKCP_Deamon._DataSet.USALE_NO_YN = "N";
                CKCP_Deamon._DataSet.FORM_HIDE_YN = "N";

                CKCP_Deamon._DataSet.TX_TYPE = "99";

                // The installment month is sent as at least two characters. "3" becomes "03", "12"
                // stays "12", and an empty string becomes "0".
                CKCP_Deamon._DataSet.INS_MON = strMonth.Length >= 2 ? strMonth : "0" + strMonth;
                CKCP_Deamon._DataSet.TOT_AMT = strAmount;
                // The net amount is the total minus tax. For example, 11000 and 1000 give "10000".
                // Non-numeric amount or tax text throws here, and the catch below reports
                // UNKNOWN_ERROR.
                CKCP_Deamon._DataSet.ORG_AMT = (Convert.ToInt32(strAmount) - Convert.ToInt32(strTax)).ToString();
                CKCP_Deamon._DataSet.DUTY_AMT = "0";
                CKCP_Deamon._DataSet.SVC_AMT = "0";
                CKCP_Deamon._DataSet.TAX_AMT = strTax;
                // A new approval carries today's date as yyMMdd.
                CKCP_Deamon._DataSet.OTX_DT = DateTime.Now.ToString("yyMMdd");
                CKCP_Deamon._DataSet.KIOSK_YN = "N";

                sHeader = CKCP_Deamon._DataSet.MakeHeader();
                sBody = CKCP_Deamon._DataSet.MakeCreditBody();

                String sReqData = sHeader + sBody;

                // On success the reply stays in m_sResDaemonData, and the caller must call
                // ParseResultData next to read it.
                rtnValue = Request_ProcessInfo(sReqData, ref strOutMsg);

            }
            catch
            {
                // Any exception while building or sending the request, such as a bad number or a
                // reply with too few fields, ends up as UNKNOWN_ERROR.
                rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return rtnValue;
        }

        /// <summary>
        /// 카드 결제 취소
        /// </summary>
        /// <param name="PD"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display,
                                                               bool bMulti_Dealer, String strTerminal_No, bool bOutput_Statement,
                                                               CardCancelParam param, ref String strIn, ref String strOutMsg)
        {

            ECOMMON_PAYMENT_RETURN rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                CKCP_Deamon._DataSet.ClassDLLInit();

                String sHeader = "";
                String sBody = "";

                // A cancel uses the same processing code and credit body as the approval. It
                // differs in TR_CODE "0420" and in the original-deal fields set below.
                CKCP_Deamon._DataSet.TR_CODE = "0420";
                CKCP_Deamon._DataSet.PROC_CODE = "A01000";
                CKCP_Deamon._DataSet.USALE_NO_YN = "N";
                CKCP_Deamon._DataSet.FORM_HIDE_YN = "N";

                CKCP_Deamon._DataSet.TX_TYPE = "99";

                // The stored installment month is an integer, and "D2" formats it as two digits.
                // For example, 3 becomes "03".
                CKCP_Deamon._DataSet.INS_MON = PD.APPROVAL_MONTH.ToString("D2");
                CKCP_Deamon._DataSet.TOT_AMT = PD.APPROVAL_AMOUNT;
                CKCP_Deamon._DataSet.ORG_AMT = (Convert.ToInt32(PD.APPROVAL_AMOUNT) - Convert.ToInt32(PD.APPROVAL_TAX)).ToString();
                CKCP_Deamon._DataSet.DUTY_AMT = "0";
                CKCP_Deamon._DataSet.SVC_AMT = "0";
                CKCP_Deamon._DataSet.TAX_AMT = PD.APPROVAL_TAX;
                // The original deal date is stored as yyyyMMddHHmmss. Substring(2, 6) keeps
                // yyMMdd, the same form OTX_DT gets on approval. A DEAL_DATE shorter than eight
                // characters throws and is reported as UNKNOWN_ERROR.
                CKCP_Deamon._DataSet.OTX_DT = PD.DEAL_DATE.Substring(2, 6);
                // The original approval number identifies which transaction is being reversed.
                CKCP_Deamon._DataSet.APP_NO = PD.APPROVAL_NO;
                CKCP_Deamon._DataSet.KIOSK_YN = "N";

                sHeader = CKCP_Deamon._DataSet.MakeHeader();
                sBody = CKCP_Deamon._DataSet.MakeCreditBody();

                String sReqData = sHeader + sBody;

                rtnValue = Request_ProcessInfo(sReqData, ref strOutMsg);

            }
            catch
            {
                rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return rtnValue;
        }
        #endregion // << 신용 카드 >>

        #region << 현금 영수증 >>
        /// <summary>
        /// 현금 결제 승인
        /// </summary>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, String strDeal_Separation, String strAmount,
                                                          String strService, String strTax, bool bOutput_Display,
                                                          bool bMulti_Dealer, String strTerminal_No, bool bOutput_Statement,
                                                          bool bTax_free, ref String strInMsg, ref String strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            try
            {
                CKCP_Deamon._DataSet.ClassDLLInit();

                String sHeader = "";
                String sBody = "";

                CKCP_Deamon._DataSet.TR_CODE = "0100";
                CKCP_Deamon._DataSet.PROC_CODE = "C01000";
                CKCP_Deamon._DataSet.USALE_NO_YN = "N";
                CKCP_Deamon._DataSet.FORM_HIDE_YN = "N";

                CKCP_Deamon._DataSet.TX_TYPE = "10";

                int iDeal = 0;

                // A deal separation that is not an integer stops before any request is built or
                // sent.
                if (!CPaymentMgr.ParseText2Int(strDeal_Separation, ref iDeal))
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }
                // Only income deduction (sent as "0") and expense evidence (sent as "1") are
                // accepted. Any other value returns INPUT_METHOD_PARAMETER without contacting the
                // daemon.
                switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION: //소득공제
                        CKCP_Deamon._DataSet.CASH_GBN = "0";
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: //지출증빙
                        CKCP_Deamon._DataSet.CASH_GBN = "1";
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // Cash receipts have no installments, so the month is fixed at "0" rather than
                // padded like the credit request.
                CKCP_Deamon._DataSet.INS_MON = "0";
                CKCP_Deamon._DataSet.TOT_AMT = strAmount;
                CKCP_Deamon._DataSet.ORG_AMT = (Convert.ToInt32(strAmount) - Convert.ToInt32(strTax)).ToString();
                CKCP_Deamon._DataSet.DUTY_AMT = "0";
                CKCP_Deamon._DataSet.SVC_AMT = "0";
                CKCP_Deamon._DataSet.TAX_AMT = strTax;
                CKCP_Deamon._DataSet.OTX_DT = DateTime.Now.ToString("yyMMdd");
                // CANCEL_CD distinguishes approval ("0") from cancel ("1") in the cash body,
                // alongside TR_CODE.
                CKCP_Deamon._DataSet.CANCEL_CD = "0";
                CKCP_Deamon._DataSet.KIOSK_YN = "N";

                sHeader = CKCP_Deamon._DataSet.MakeHeader();
                sBody = CKCP_Deamon._DataSet.MakeCashBody();

                String sReqData = sHeader + sBody;

                rtnValue = Request_ProcessInfo(sReqData, ref strOutMsg);

            }
            catch
            {
                rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return rtnValue;
        }
        /// <summary>
        /// 현금 결제 취소
        /// </summary>
        /// <param name="PD"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode,
                                                        bool bOutput_Display, bool bMulti_Dealer, String strTerminal_No,
                                                        bool bOutput_Statement, ref String strInMsg, ref String strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                CKCP_Deamon._DataSet.ClassDLLInit();

                String sHeader = "";
                String sBody = "";

                CKCP_Deamon._DataSet.TR_CODE = "0420";
                CKCP_Deamon._DataSet.PROC_CODE = "C01000";
                CKCP_Deamon._DataSet.USALE_NO_YN = "N";
                CKCP_Deamon._DataSet.FORM_HIDE_YN = "N";

                CKCP_Deamon._DataSet.TX_TYPE = "10";

                int iDeal = 0;

                // The cash type is taken from the stored payment detail, so the cancel is sent
                // with the same separation as the original receipt.
                if (!CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iDeal))
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION: //소득공제
                        CKCP_Deamon._DataSet.CASH_GBN = "0";
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: //지출증빙
                        CKCP_Deamon._DataSet.CASH_GBN = "1";
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // Amount, tax, date and approval number all come from the stored payment detail
                // rather than from new input. The net amount is recomputed as amount minus tax,
                // the same way as at approval.
                CKCP_Deamon._DataSet.INS_MON = "0";
                CKCP_Deamon._DataSet.TOT_AMT = PD.APPROVAL_AMOUNT;
                CKCP_Deamon._DataSet.ORG_AMT = (Convert.ToInt32(PD.APPROVAL_AMOUNT) - Convert.ToInt32(PD.APPROVAL_TAX)).ToString();
                CKCP_Deamon._DataSet.DUTY_AMT = "0";
                CKCP_Deamon._DataSet.SVC_AMT = "0";
                CKCP_Deamon._DataSet.TAX_AMT = PD.APPROVAL_TAX;
                CKCP_Deamon._DataSet.OTX_DT = PD.DEAL_DATE.Substring(2, 6);
                CKCP_Deamon._DataSet.APP_NO = PD.APPROVAL_NO;
                CKCP_Deamon._DataSet.CANCEL_CD = "1";
                CKCP_Deamon._DataSet.KIOSK_YN = "N";

                sHeader = CKCP_Deamon._DataSet.MakeHeader();
                sBody = CKCP_Deamon._DataSet.MakeCashBody();

                String sReqData = sHeader + sBody;

                rtnValue = Request_ProcessInfo(sReqData, ref strOutMsg);

            }
            catch
            {
                rtnValue = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return rtnValue;
        }

        #endregion // << 현금 영수증 >>

        #region << IC 직불 체크 카드  >>
        /// <summary>
        /// IC 결제 승인
        /// </summary>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, String strAmount, String strService, String strTax, bool bOutput_Display,
                                                             bool bMulti_Dealer, String strTerminal_No, bool bOutput_Statement,
                                                             bool bTax_free, ref String strInMsg, ref String strOutMsg)
        {
            // Returns UNKNOWN_ERROR immediately, without building or sending any request.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// IC 직불 카드 결제 취소
        /// </summary>
        /// <param name="PD"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display,
                                                           bool bMulti_Dealer, String strTerminal_No, bool bOutput_Statement,
                                                           ref String strInMsg, ref String strOutMsg)
        {
            // Returns UNKNOWN_ERROR immediately, without building or sending any request.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        #endregion // << IC 직불 체크 카드  >>

        #region  << 간편결제 >>

        /// <summary>
        /// Reports the constant _availableSimplePayment, so callers can check availability before
        /// calling the simple-payment methods.
        /// </summary>
        public static bool AvailableSimplePayment { get { return _availableSimplePayment; } }

        public static QUADARIO.CydeNia.App.Payment.SimplPaymentPropertyData SimplePaymentProperty { get { return _simplePaymentProperty; } }

        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth,
                                               string strService, string strTax, bool bOutput_Display,
                                               bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                               bool bTax_free, SimplePaymentApprovalParam param,
                                               ref string strInMsg, ref string strOutMsg)
        {
            //지원하지 않습니다.
            strOutMsg = "간편결제 지원하지 않습니다.";
            // No request is sent. The fixed message in strOutMsg is passed back for the caller to
            // display.
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// 간편결제 취소
        /// </summary>
        /// <param name="PD"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display,
                                                                 bool bMulti_Dealer, String strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param,
                                                                 ref String strInMsg, ref String strOutMsg)
        {
            //지원하지 않습니다.
            strOutMsg = "간편결제 지원하지 않습니다.";
            // No request is sent. The fixed message in strOutMsg is passed back for the caller to
            // display.
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        #endregion // << 간편결제 >>

        #region  << 설정 >>

        /// <summary>
        /// Returns MutltiVanRatioResponse.Unsupported for every request, without reading it.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            //지원하지 않습니다.
            return MutltiVanRatioResponse.Unsupported;
        }

        #endregion // << 설정 >>

        #endregion //------<< public >>------

        #region << private >>

        #region << 공통 >>

        public static bool ConnectionTest(int iPort)
        {
            bool rtnVal = false;

            try
            {
                string sData = "";

                // The status check reuses the shared _DataSet but sets only these two fields. The
                // request is the header alone, closed with ETX.
                CKCP_Deamon._DataSet.PROC_CODE = "F01000";
                CKCP_Deamon._DataSet.TR_CODE = "0100";

                sData = CKCP_Deamon._DataSet.MakeHeader();
                sData += ClassUtil.ETX;

                // This goes through the function entry point with a 2048-byte reply buffer, not
                // through the transaction path. Exceptions from it are caught below.
                String[] sResDataSet = ClassDllUse.KCPSendFunction(sData);

                String sState = sResDataSet[1];

                String sMessage = "";

                if (sState.Equals("0000"))
                {
                    // Field 6 is the reader's integrity result. When it is "00", fields 7 to 9
                    // hold the reader's serial number, certification number and firmware version.
                    if (sResDataSet[6] == "00")
                    {
                        sMessage = "무결성 상태 정상\n";
                        sMessage += "리더기 시리얼 번호 [" + sResDataSet[7] + "]\n";
                        sMessage += "리더기 인증 번호 [" + sResDataSet[8] + "]\n";
                        sMessage += "리더기 펌웨어 버전 [" + sResDataSet[9] + "]\n";
                    }
                    else
                    {
                        sMessage = "제조사 A/S 요망";
                    }

                }
                else
                {
                    // On a failed status check, the code and up to four message fields (1 to 5)
                    // are appended. Empty message fields are skipped.
                    sMessage = "[단말기 연결 테스트 실패]\n단말기 연결 / SecureDeamon 서비스 시작 및 환경설정 을 확인 해 주세요.\n";

                    sMessage += "응답코드 [" + sResDataSet[1] + "]\n";

                    if (sResDataSet[2] != "")
                    {
                        sMessage += "응답메세지1 [" + sResDataSet[2] + "]\n";
                    }
                    if (sResDataSet[3] != "")
                    {
                        sMessage += "응답메세지2 [" + sResDataSet[3] + "]\n";
                    }
                    if (sResDataSet[4] != "")
                    {
                        sMessage += "응답메세지3 [" + sResDataSet[4] + "]\n";
                    }
                    if (sResDataSet[5] != "")
                    {
                        sMessage += "응답메세지4 [" + sResDataSet[5] + "]\n";
                    }
                }

                // The result text is shown in an error box whether the check passed or failed.
                MessageBox.Error(sMessage);
            }
            catch
            {
                // Any exception, including a reply with too few fields, shows only the generic
                // connection-failure text.
                MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결 / SecureDeamon 서비스 시작 및 환경설정 을 확인 해 주세요.");
            }

            return rtnVal;
        }
        #endregion // << 공통 >>

        #endregion //------<< private >>------

        #region << variable >>
        /// <summary>
        /// Shared request builder for every method above. Because it is static, requests must not
        /// overlap.
        /// </summary>
        public static ClassDllData _DataSet = new ClassDllData();

        //|KCP DLL Response Data Set
        public static String[] m_sResDaemonData = null;

        /// <summary>
        /// Lists credit approval and credit cancel.
        /// </summary>
        private enum TRAN_TYPE
        {
            CREDIT_AUTH,		//신용승인
            CREDIT_CAN,			//신용승인취소
        }
        #endregion //------<< variable >>------
    }

    //==============================================
    //=====================KCP======================
    //| KCP 단말기 카드사 다이렉트 DLL 클래스      |
    //==============================================
    public class ClassDllUse
    {
        //KCP Daemon DLL Method =====================================
        [System.Runtime.InteropServices.DllImport("libKCPSecure.dll",
                    EntryPoint = "KCPDaemonTrans",
                    CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,
                    CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern Int32 KCPDaemonTransW(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
            Byte[] sReqData, Int32 nReqLen,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
            Byte[] sResData);

        /// <summary>
        /// Same request/reply byte-array signature as KCPDaemonTrans, but bound to the status and
        /// settings entry point used by KCPSendFunction.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libKCPSecure.dll",
                    EntryPoint = "KCPDaemonFunction",
                    CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,
                    CharSet = System.Runtime.InteropServices.CharSet.Ansi,
                    ExactSpelling = false)]
        public static extern Int32 KCPDaemonFunctionW(
                                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
                                    Byte[] sReqData, Int32 nReqLen,
                                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
                                    Byte[] sResData);

        /// <summary>
        /// Takes no arguments and returns nothing. This binds the daemon run entry point in the
        /// same library.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libKCPSecure.dll",
            EntryPoint = "KCPDaemonRun",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,
            CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern void KCPDaemonRunW();
        //===========================================================

        [System.Runtime.InteropServices.DllImport("libKCP.dll",
                                       EntryPoint = "KcpPrtCommand",
                                       CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,
                                       CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int KcpPrtCommandW(
                                                    string sConMode,
                                                    string sConInfo1,
                                                    string sConInfo2,
                                                    string sMsg
                                                    );

        //메신저 승인
        public static String[] KCPSendTrans(String sData)
        {
            // The reply buffer is 2048 * 64 = 131072 bytes, filled by the native call and decoded
            // after trailing NULs are trimmed.
            Int32 nRet = 0;
            byte[] sReqData = ClassUtil.ToByteArray(sData);
            byte[] sResBuf = new byte[2048 * 64];
            String sTempHexaAsc1 = "";
            String sTempHexaAsc2 = "";

            #region 전문 변경
            // Bytes 1 to 4 of the request are overwritten with the message length as four digits,
            // counting everything after the first five bytes. For example, a 105-byte message gets
            // "0100". ClassUtil.GetByteSize counts double-byte characters as two.
            int dataSize = ClassUtil.GetByteSize(sData) - 5;
            byte[] strLen = new byte[5];
            strLen = ClassUtil.ToByteArray(String.Format("{0:D4}", dataSize));
            Array.Copy(strLen, 0, sReqData, 1, 4);
            #endregion

            sTempHexaAsc2 = ClassUtil.ToStringKor(sReqData);
            string strTempData = "[" + System.DateTime.Now.ToString("yyyyMMddhh:mm:ss") + "]" + sTempHexaAsc2;


            try
            {
                // If the native call throws, the error is shown and processing goes on with the
                // untouched zero buffer. That decodes to an empty string and yields a one-element
                // array, so callers indexing field 1 throw.
                nRet = KCPDaemonTransW(sReqData, sReqData.Length, sResBuf);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex.ToString());
            }

            sData = string.Empty;

            // The reply is decoded as EUC-KR, and the NUL padding left in the fixed buffer is
            // trimmed.
            sTempHexaAsc1 = ClassUtil.ToStringKor(sResBuf);
            sTempHexaAsc1 = "[" + System.DateTime.Now.ToString("yyyyMMddhh:mm:ss") + "]" + sTempHexaAsc1;


            // Both buffers are zeroed once the reply has been copied into a string, so request and
            // reply bytes do not remain in the arrays.
            Array.Clear(sReqData, 0, sReqData.Length);
            Array.Clear(sResBuf, 0, sResBuf.Length);

            // ETX is removed before splitting so it does not stick to the last field. The FS
            // separator then yields the fields by position, with index 1 holding the response
            // code.
            sTempHexaAsc1 = sTempHexaAsc1.Replace(ClassUtil.ETX, "");

            return sTempHexaAsc1.Split(Convert.ToChar(ClassUtil.FS));

        }

        //상태체크,환경설정
        public static String[] KCPSendFunction(String sData)
        {
            // Works like KCPSendTrans, but with a 2048-byte reply buffer and no exception
            // handling. Errors from the native call reach the caller, which ConnectionTest
            // catches.
            Int32 nRet = 0;

            byte[] sReqData = ClassUtil.ToByteArray(sData);
            byte[] sResBuf = new byte[2048];
            String sTempHexaAsc = "";

            // The length prefix is written into bytes 1 to 4 the same way as in KCPSendTrans.
            int dataSize = ClassUtil.GetByteSize(sData) - 5;
            byte[] strLen = new byte[5];
            strLen = ClassUtil.ToByteArray(String.Format("{0:D4}", dataSize));
            Array.Copy(strLen, 0, sReqData, 1, 4);

            nRet = KCPDaemonFunctionW(sReqData, sReqData.Length, sResBuf);

            sTempHexaAsc = ClassUtil.ToStringKor(sResBuf);

            sTempHexaAsc = sTempHexaAsc.Replace(ClassUtil.ETX, "");

            return sTempHexaAsc.Split(Convert.ToChar(ClassUtil.FS));

        }
    }

    #region << Util >>
    /// <summary>
    /// Util Class
    /// </summary>
    public static class ClassUtil
    {

        #region << Use Function >>

        /// <summary>
        /// Alignment choice for MaskZeroPadding. Left puts the zeros after the data, right puts
        /// them before it.
        /// </summary>
        public enum Align
        {
            left,
            right
        };

        /// <summary>
        /// Reply fields are split on this separator in KCPSendTrans and KCPSendFunction.
        /// </summary>
        public static string FS = "\x1C";  //| File Seperator
        public static string SI = "\x0F";  //| Shift In
        public static string STX = "\x02";
        /// <summary>
        /// ETX ends the status request in ConnectionTest and is removed from replies before
        /// splitting.
        /// </summary>
        public static string ETX = "\x03";
        public static string SPACE(int nNum)
        {
            string sRet = "";
            // Padding an empty string gives nNum spaces. A negative count throws
            // ArgumentOutOfRangeException.
            sRet = sRet.PadRight(nNum);

            return sRet;
        }

        //| 문자열을 배열로 변경
        public static Byte[] ToByteArray(String sStr)
        {
            // Uses the process default encoding. KCPSendTrans writes its length prefix into these
            // bytes at offsets 1 to 4, so the result must be at least five bytes long.
            return Encoding.Default.GetBytes(sStr);
        }

        //| 배열을 문자열로 변경 EUC-KR
        public static string ToStringKor(byte[] data)
        {
            string tempStr = System.Text.Encoding.GetEncoding("EUC-KR").GetString(data);
            // Fixed-size reply buffers end in NUL bytes, which are trimmed after decoding.
            return tempStr.Trim('\0');
        }

        /// <summary>
        /// A 1-based substring in the style of Visual Basic. Mid("ABCDE", 2, 3) gives "BCD", and a
        /// length running past the end returns the rest, so Mid("ABCDE", 4, 5) gives "DE". A start
        /// of 0 or less, or a negative length, throws. A null string, a zero length, or a start
        /// past the end gives "".
        /// </summary>
        public static string Mid(string str, int start, int length)
        {
            if (start <= 0)
                throw new ArgumentException("Argument Length Zero");
            if (length < 0)
                throw new ArgumentException("Argument Length Zero");

            if ((length == 0) || (str == null))
                return ("");

            int x_len = str.Length;
            if (start > x_len)
                return ("");
            if (start + length > x_len)
                return (str.Substring((start - 1)));
            return (str.Substring((start - 1), length));
        }

        /// <summary>
        /// Selects characters by byte position rather than character index: a character with a
        /// negative Asc value counts as two bytes, any other as one. A character is kept when its
        /// last byte lies in (startPoint, startPoint + strLength]. For "가나AB" with 1 and 3, the
        /// running ends are 2, 4, 5 and 6, so the result is "가나". The result is trimmed.
        /// </summary>
        public static string MidC(string str, int startPoint, int strLength)
        {
            string rtnValue = "";
            int iPoint = 0;

            for (int i = 1; i <= str.Length; ++i)
            {
                if (ClassUtil.Asc(ClassUtil.Mid(str, i, 1)) < 0)
                {
                    iPoint += 2;
                }
                else
                {
                    ++iPoint;
                }
                if (startPoint < iPoint & iPoint <= (startPoint + strLength))
                {
                    rtnValue += ClassUtil.Mid(str, i, 1);
                }
            }
            return rtnValue.Trim();
        }

        /// <summary>
        /// Reads the first character only. Null or empty input throws.
        /// </summary>
        private static int Asc(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                throw new ArgumentException("Argument Length Zero");
            }

            char chr = str[0];
            return Asc(chr);
        }

        // C#에서는 Int 형으로 반환
        public static int Asc(char chr)
        {
            // Character codes below 128 return their code unchanged.
            int ret;
            int n16AscVal = Convert.ToInt32(chr);
            byte[] arrVal;


            if (n16AscVal < 128)
            {
                return n16AscVal;
            }

            try
            {
                //
                // DBCS인지 확인합니다.
                //

                System.Text.Encoding eucenc = Encoding.Default;
                char[] arrCHR = new char[] { chr };
                // For a single-byte default code page, the encoded byte (0 to 255) is returned.
                if (eucenc.IsSingleByte == true)
                {
                    arrVal = new byte[1];
                    eucenc.GetBytes(arrCHR, 0, 1, arrVal, 0);
                    return arrVal[0];
                }

                arrVal = new byte[2];

                // A character that encodes to one byte in a multibyte code page also returns that
                // byte.
                if (eucenc.GetBytes(arrCHR, 0, 1, arrVal, 0) == 1)
                {
                    return arrVal[0];
                }
                //
                // DBCS 인코딩인경우.
                // Win98 에서는 문제를 막기위하여.
                // 코드를 뒤집어서 음수처리를 하였습니다.
                //
                if (System.BitConverter.IsLittleEndian)
                {
                    byte bt = arrVal[0];
                    arrVal[0] = arrVal[1];
                    arrVal[1] = bt;
                }

                ret = BitConverter.ToInt16(arrVal, 0);
            }
            catch (Exception ex)
            {
                // Any encoding failure surfaces as a plain Exception carrying only the original
                // message.
                throw new Exception(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 한글,영문 문자열 Byte 리턴
        /// </summary>
        /// <param name="strValue">문자열</param>
        /// <returns></returns>
        public static Int32 GetByteSize(string strValue)
        {
            // Null or empty input counts as 0 bytes.
            int len = 0;
            if (string.IsNullOrEmpty(strValue))
            {
                return len;
            }

            len = strValue.Length;
            // The string is round-tripped through ASCII, which turns every non-ASCII character
            // into '?' (code 63). Each such character adds one to the character count, so "가A"
            // gives 2 + 1 = 3.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] bytes = encoding.GetBytes(strValue);
            string enStr = encoding.GetString(bytes);
            for (int i = 0; i <= enStr.Length - 1; i++)
            {
                if (ClassUtil.Asc(enStr[i]).Equals(63))
                {
                    len += 1;
                }
            }
            return len;

        }

        /// <summary>
        /// Pads the left text to 24 bytes before appending the right text. A left part of exactly
        /// 24 bytes gets no padding, and a longer one makes PadRight throw.
        /// </summary>
        public static string MakeAlignMsg(string sLeft, string sRight)
        {
            string sMsg = "";
            int nLeftByte = GetByteSize(sLeft);
            int nPadCount = 24 - nLeftByte;

            sMsg = sLeft + "".PadRight(nPadCount) + sRight;

            return sMsg;
        }

        /// <summary>
        /// Fills with '0' up to nLen bytes. For example, "123" right-aligned to 6 gives "000123".
        /// Data wider than nLen makes the string constructor throw.
        /// </summary>
        public static string MaskZeroPadding(string sData, Align aAlign, int nLen)
        {
            string sRtn = "";
            int dataLen = GetByteSize(sData);
            string sZero = new string('0', nLen - dataLen);

            if (aAlign == Align.left)
            {
                sRtn = sData + sZero;
            }
            else if (aAlign == Align.right)
            {
                sRtn = sZero + sData;
            }
            return sRtn;
        }


        /// <summary>
        /// Builds one line with the title on the left and the formatted amount on the right, in a
        /// 42-byte width. Bits 0x10, 0x20 and 0x80 of nOpt are read as center, zoom and underline.
        /// </summary>
        public static string MakeMoneyMsg(string sTitle, string sAmt, int nOpt, bool isCancel)
        {

            String sPrintLine = "";
            Boolean bIsCenter = false;
            Boolean bIsZoom = false;
            Boolean bIsUnderline = false;

            if ((nOpt & 0x10) > 0) bIsCenter = true;
            if ((nOpt & 0x20) > 0) bIsZoom = true;
            if ((nOpt & 0x80) > 0) bIsUnderline = true;

            String sMoney;

            // A zero amount is written as "0 원". Other amounts use thousands grouping, so 12000
            // gives "12,000 원", with a leading '-' for cancels. Non-numeric text throws.
            if (Convert.ToInt32(sAmt) == 0)
                sMoney = "0 원";
            else
            {
                if (isCancel)
                    sMoney = String.Format("-{0:#,000} 원", Convert.ToDecimal(sAmt, System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                else
                    sMoney = String.Format("{0:#,000} 원", Convert.ToDecimal(sAmt, System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            }


            int titleLength = GetByteSize(sTitle);
            int moneyLength = GetByteSize(sMoney);

            // The gap is 42 minus both byte widths. Title "합계" (4 bytes) and "12,000 원" (9 bytes)
            // give 42 - 4 - 9 = 29 spaces.
            int startPoint = 42 - titleLength - moneyLength;

            // Zoomed text is twice as wide, so both widths are doubled and the gap halved. The
            // same example gives (42 - 8 - 18) / 2 = 8 spaces.
            if (bIsZoom)
            {
                titleLength = titleLength * 2;
                moneyLength = moneyLength * 2;
                startPoint = (42 - titleLength - moneyLength) / 2;
            }
            // A negative gap, from a title and amount wider than the line, makes PadRight throw.
            sPrintLine = sTitle + "".PadRight(startPoint) + sMoney;

            return sPrintLine;
        }


        #endregion //<< Use Function >>
    }
    #endregion //<< Util >>

}
