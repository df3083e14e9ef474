/*
 * Builds fixed-width request messages for credit card, cash receipt and IC card approvals and
 * cancellations, passes each one to the native DA_PcPos.dll through Request_ProcessInfo, and hands
 * back the library's integer result cast to ECOMMON_PAYMENT_RETURN, together with the sent text
 * and the received reply. ParseResultData is the later step: it picks a field layout from the
 * reply's first six characters, has CApprovalResultMgr split the reply into titled fields, and
 * reports success only when the return-code field parses to 0. Every request builder ends with the
 * same option tail of display flag, multi-dealer marker, terminal number and statement flag;
 * approvals also add a tax-free flag. Simple payment and multi-VAN ratio calls answer with fixed
 * unsupported results without touching the device. ConnectionTest polls the terminal through
 * da_PcPos_Rsp and reports the outcome in a message box.
 */
using MELTETIX.ModooPos.App.common;
using System;
using System.Runtime.InteropServices;
using System.Text;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Every member is static and no field changes at run time, so calls share no state; the only
    /// link between methods is the request, reply and result values that callers pass from one
    /// method to the next.
    /// </summary>
    class CDA_PcPos
    {
        // 간편결제 지원 여부
        private const bool _availableSimplePayment = false;
        /// <summary>
        /// Both simple-payment constants are fixed at compile time: the flag is false and this data
        /// is null, so the two properties below always return false and null.
        /// </summary>
        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        /// <summary>
        /// Sends one request buffer to the terminal on the given COM port number and fills
        /// output_msg with the reply; the int result is cast straight to ECOMMON_PAYMENT_RETURN by
        /// Request_ProcessInfo, so its values must line up with that enum.
        /// </summary>
        [DllImport("DA_PcPos.dll")]
        public static extern int da_PcPos(int comport, byte[] input_msg, byte[] output_msg);

        /// <summary>
        /// Reads a response from the terminal without sending a request; in this class it is used
        /// only by ConnectionTest.
        /// </summary>
        [DllImport("DA_PcPos.dll")]
        public static extern int da_PcPos_Rsp(int comport, byte[] output_msg);

        #region Common

        /// <summary>
        /// Shared send step for all six request builders: encodes the built request, calls
        /// da_PcPos, and decodes the reply buffer into strOutMsg. The return value is whatever the
        /// library returned, cast to the enum, or UNKNOWN_ERROR if anything in the try block
        /// throws.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort,
                                            StringBuilder strbReq,
                                            ref string strOutMsg)
        {
            // Stays UNKNOWN_ERROR when an exception skips the native call, so the caller still
            // gets a failure code.
            ECOMMON_PAYMENT_RETURN erReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // 2049 bytes is the reply space handed to the native call; the input array is replaced
            // by the encoded request a few lines below.
            byte[] byIn = new byte[2049];
            byte[] byOut = new byte[2049];
            Array.Clear(byIn, 0, byIn.Length);
            Array.Clear(byOut, 0, byOut.Length);
            // Cleared up front so that on an exception the caller sees an empty reply rather than
            // its old value.
            strOutMsg = "";

            try
            {
                // A null strbReq throws here and is caught below, giving UNKNOWN_ERROR with an
                // error box instead of a crash.
                byIn = Encoding.UTF8.GetBytes(strbReq.ToString());
                // The library writes its reply into byOut; the integer it returns becomes this
                // method's result unchanged.
                erReturn = (ECOMMON_PAYMENT_RETURN)da_PcPos(iComPort, byIn, byOut);
                // The whole 2049-byte buffer is decoded with the system default encoding, so bytes
                // after the reply that are still zero turn into trailing '\0' characters in
                // strOutMsg.
                strOutMsg = Encoding.Default.GetString(byOut);
            }
            catch (Exception ex)
            {
                // The exception is shown to the user and not rethrown, so callers learn of it only
                // through the UNKNOWN_ERROR result.
                MessageBox.Error(ex);
            }

            // The value reaching here is the library's code when the call completed, and
            // UNKNOWN_ERROR only when something threw.
            return erReturn;
        }

        /// <summary>
        /// Turns a terminal reply into titled fields inside RMgr and Result, copies the reply
        /// message into strRefExplain, and returns SUCCESS only when the return-code field parses
        /// to 0. Any other outcome gives UNKNOWN_ERROR, or PARSE_DATA_ERROR for an unknown reply
        /// code. rep must have at least six characters once Create succeeds, or Substring throws.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Null reply or manager ends the parse early, before RMgr is touched.
            if (null == rep || null == RMgr)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Create gets the reply, the number 1025 and the Result object before any field is
            // read; if it reports false, no field layout is applied.
            if (!RMgr.Create(rep, 1025, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // 신용 승인(021010), 신용 취소(043010), 현금 승인(021040), 현금 취소(043040)
            if (rep.Substring(0, 6) == "021010")           // 신용승인
            {
                // Each call names one field and gives it a width; the order and widths differ per
                // reply code. This credit-approval layout's widths add up to 229. The first two
                // widths, 4 and 2, cover the six characters compared above, and the last two of
                // those ("10", "40", "50") match the second field each request builder writes.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_SEPARATION, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 23, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SERVICE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.TAX, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else if (rep.Substring(0, 6) == "043010")      // 신용취소
            {
                // Credit cancel uses the approval layout but drops SERVICE and TAX and adds an
                // 8-wide original deal date and a 13-wide original approval number before the
                // statement flag.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_SEPARATION, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 23, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 13, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else if (rep.Substring(0, 6) == "021040")      // 현금승인
            {
                // Cash approval has no card company, purchase or store-number fields; apart from
                // those it keeps the credit-approval order.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 23, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SERVICE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.TAX, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else if (rep.Substring(0, 6) == "043040")      // 현금취소
            {
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 23, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 13, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            // IC승인(011050), IC취소(041050)
            else if (rep.Substring(0, 6) == "011050")       // IC승인
            {
                // IC approval differs from credit approval in its 13-wide APPROVAL_NO, matching
                // the 13-wide approval number that Cancel_ICCard sends, and it has no purchase or
                // month fields.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 13, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 23, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SERVICE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.TAX, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else if (rep.Substring(0, 6) == "041050") // IC취소
            {
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 13, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 23, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 13, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else
            {
                // A reply code outside the six handled ones is rejected here, after Create has
                // already run but before any field is parsed.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // Stays empty unless the eType branch below finds a RETURN_CODE field, and then
            // SUCCESS depends on ParseText2Int both succeeding and yielding 0.
            string strReturnCode = "";
            // Only the three approval types scan the parsed fields; any other PAYMENT_TYPE value
            // falls to default, leaving strReturnCode empty and strRefExplain unchanged.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    {
                        // Titles and explanations are read as parallel lists at the same index; if
                        // a title appears more than once, the later entry wins.
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                // The explanation at the matching index is the field's text as
                                // parsed, kept as a string until the check below.
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain = RMgr.m_Result.m_strExplainList[i];

                            }
                        }
                    }
                    break;
                // Same scan as the credit case; the layout chosen above already decides which
                // fields exist.
                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                    {
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain = RMgr.m_Result.m_strExplainList[i];

                            }
                        }
                    }
                    break;
                // Same scan again for IC replies, so all three approval types read the return code
                // and message in the same way.
                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                    {
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strReturnCode = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain = RMgr.m_Result.m_strExplainList[i];

                            }
                        }
                    }
                    break;
                // Cancel types and any other value skip the scan and so reach the final check with
                // an empty return code.
                default:
                    break;
            }

            // Starts at -1 so that a failed parse can never pass the zero test.
            int nReturnCode = -1;
            // Success needs both a numeric return code and the value 0; a non-zero code such as
            // 8001 gives UNKNOWN_ERROR.
            if (true == CPaymentMgr.ParseText2Int(strReturnCode, ref nReturnCode) && 0 == nReturnCode)
            {
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }

            // Every non-zero or unparseable return code maps to this one result; the detail is
            // left in strRefExplain and in RMgr's parsed fields.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        #endregion

        #region Private

        /// <summary>
        /// Builds the credit approval request and sends it. The caller gets the request text in
        /// strInMsg and the raw reply in strOutMsg for passing to ParseResultData. The widths
        /// passed add up to 44 for the body and 12 for the option tail.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort,
                                            string strAmount,
                                            string strMonth,
                                            string strService,
                                            string strTax,
                                            bool bOutput_Display,
                                            bool bMulti_Dealer,
                                            string strTerminal_No,
                                            bool bOutput_Statement,
                                            bool bTax_free,
                                            Payment.CardApprovalParam param,
                                            ref string strInMsg,
                                            ref string strOutMsg)
        {
            // Each helper call takes the builder and a field width, and its result replaces
            // sbRequest, so fields build up in call order and the order must not change.
            StringBuilder sbRequest = new StringBuilder();

            // 요청문
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "0200", 4);
            // The second field, "10", is the same suffix ParseResultData looks for in a credit
            // reply code.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "10", 2);
            // Numeric amounts go through insertLeftZero at fixed widths: 12 for amount, service
            // and tax, 2 for the month.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strAmount, 12);
            // The month field sits between amount and service only in the credit request; the cash
            // and IC requests have no month.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strMonth, 2);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strService, 12);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strTax, 12);

            // Option
            if (bOutput_Display == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // The terminal number is written in both branches; the multi-dealer flag only chooses
            // "M" or a space for the character before it.
            if (bMulti_Dealer == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "M", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, " ", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }

            // Statement flag is "Y" or "N"; ParseResultData reads a one-character OUTPUT_STATEMENT
            // field back from the reply.
            if (bOutput_Statement == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Only the approval builders send a tax-free flag, so cancel requests are one
            // character shorter in the option tail.
            if (bTax_free == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Captured before sending, so the caller has the exact request text even if the native
            // call fails.
            strInMsg = sbRequest.ToString();
            // Returns the native library's code unchanged; this method does not parse the reply.
            return Request_ProcessInfo(iComPort, sbRequest, ref strOutMsg);
        }

        /// <summary>
        /// Builds a credit cancel request from the stored PaymentDetail of the original approval
        /// rather than from fresh amounts, then sends it through Request_ProcessInfo. It writes no
        /// service, tax or tax-free fields.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort,
                                            QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                            bool bOutput_Display,
                                            bool bMulti_Dealer,
                                            string strTerminal_No,
                                            bool bOutput_Statement,
                                            Payment.CardCancelParam param,
                                            ref string strIn,
                                            ref string strOutMsg)
        {
            StringBuilder sbRequest = new StringBuilder();

            // 요청문
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "0420", 4);
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "10", 2);
            // APPROVAL_AMOUNT is passed as stored, zero-filled to 12 like the approval amount.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, PD.APPROVAL_AMOUNT, 12);
            // The stored month is converted to text and zero-filled to width 2, the same width the
            // approval wrote.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, PD.APPROVAL_MONTH.ToString(), 2);
            // Approval number is left-justified at 12 here, while the IC cancel uses 13.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, PD.APPROVAL_NO, 12);
            // The stored deal date goes in at width 8 as is, with no reformatting; Cancel_Cash
            // instead rebuilds it.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, PD.DEAL_DATE, 8);

            // Option
            if (bOutput_Display == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Same option-tail rule as the approval: the terminal number follows either "M" or a
            // space.
            if (bMulti_Dealer == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "M", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, " ", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }

            if (bOutput_Statement == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // The request text goes back through strIn, which is this method's name for what the
            // others call strInMsg.
            strIn = sbRequest.ToString();
            return Request_ProcessInfo(iComPort, sbRequest, ref strOutMsg);
        }

        /// <summary>
        /// Builds a cash receipt approval request: header, a 23-wide reserved field, a
        /// one-character deal separation, then amount, service and tax, each zero-filled to 12. The
        /// option tail and send step match the credit approval.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort,
                                            string strDeal_Separation,
                                            string strAmount,
                                            string strService,
                                            string strTax,
                                            bool bOutput_Display,
                                            bool bMulti_Dealer,
                                            string strTerminal_No,
                                            bool bOutput_Statement,
                                            bool bTax_free,
                                            ref string strInMsg,
                                            ref string strOutMsg)
        {
            StringBuilder sbRequest = new StringBuilder();

            // 요청문
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "0200", 4);
            // "40" marks cash requests, matching the last two characters of the cash reply codes
            // in ParseResultData.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "40", 2);
            // Reserved field passed at width 23 from a literal of spaces only; no caller value
            // goes into it.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "                    ", 23); // 예비필드
            // strDeal_Separation is copied in without checks; Cancel_Cash later expects the stored
            // value to be "1" or "2".
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strDeal_Separation, 1);
            // Cash requests carry no month, so the amount follows the separation field directly.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strAmount, 12);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strService, 12);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strTax, 12);

            // Option
            if (bOutput_Display == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Terminal number is always sent after the "M" or space marker.
            if (bMulti_Dealer == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "M", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, " ", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }

            if (bOutput_Statement == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Cash approval sends the tax-free flag like the card approvals.
            if (bTax_free == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Request text is kept for the caller before the device call.
            strInMsg = sbRequest.ToString();
            return Request_ProcessInfo(iComPort, sbRequest, ref strOutMsg);
        }

        /// <summary>
        /// Builds a cash receipt cancel from the stored PaymentDetail plus a reason code. An
        /// unknown stored separation or reason returns INPUT_METHOD_PARAMETER before anything is
        /// sent, and strInMsg then keeps the caller's value. A bad DEAL_DATE throws from the
        /// parsing below, outside any try block.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort,
                                            QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                            ECANCEL_REASON_CODE_CASH eCancelReasonCode,
                                            bool bOutput_Display,
                                            bool bMulti_Dealer,
                                            string strTerminal_No,
                                            bool bOutput_Statement,
                                            ref string strInMsg,  
                                            ref string strOutMsg)
        {
            StringBuilder sbRequest = new StringBuilder();

            // 요청문
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "0420", 4);
            // Same "40" header and 23-wide reserved field as the cash approval, so both requests
            // line up up to the separation field.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "40", 2);
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "                    ", 23); // 예비필드
            // The stored separation "1" or "2" becomes the letter "A" or "B" in the cancel
            // request.
            switch (PD.APPROVAL_CASH_DEAL_SEPARATION)
            {
                case "1":
                    sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "A", 1);
                    break;
                case "2":
                    sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "B", 1);
                    break;
                // Any other stored value stops the cancel here, since the request would lack its
                // separation field.
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }
            // Amount zero-filled to 12 as in the approval; no service or tax fields follow in a
            // cancel.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, PD.APPROVAL_AMOUNT, 12);
            // Cash approval number is left-justified at 12.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, PD.APPROVAL_NO, 12);

            int year = 0;
            int month = 0;
            int day = 0;
            // DEAL_DATE's first eight characters are read as year, month and day; a shorter string
            // makes Substring throw and non-digits make int.Parse throw.
            year = int.Parse(PD.DEAL_DATE.Substring(0, 4));
            month = int.Parse(PD.DEAL_DATE.Substring(4, 2));
            day = int.Parse(PD.DEAL_DATE.Substring(6, 2));

            // The DateTime constructor throws for an impossible date such as month 13 or day 32,
            // so only real calendar dates reach the request.
            DateTime dt = new DateTime(year, month, day);
            string strOutput = dt.ToString("yyyyMMdd");
            // The date is rebuilt as yyyyMMdd and written at width 12, not the width 8 the card
            // cancels use.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strOutput, 12);



            // 현금영수증 거래 정보
            switch (eCancelReasonCode)
            {
                // Reason codes map to one digit: DEAL gives "1", ERROR gives "2", ETC gives "3".
                case ECANCEL_REASON_CODE_CASH.DEAL:
                    sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "1", 1);
                    break;
                case ECANCEL_REASON_CODE_CASH.ERROR:
                    sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "2", 1);
                    break;
                case ECANCEL_REASON_CODE_CASH.ETC:
                    sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "3", 1);
                    break;
                // Any other enum value returns before sending; the partly built request is
                // discarded.
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            // Option
            if (bOutput_Display == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Option tail as elsewhere, without the tax-free flag.
            if (bMulti_Dealer == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "M", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, " ", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }

            if (bOutput_Statement == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Request text is exposed only when every check above has passed.
            strInMsg = sbRequest.ToString();
            return Request_ProcessInfo(iComPort, sbRequest, ref strOutMsg);
        }

        /// <summary>
        /// Builds the IC card approval request with header "0100" and "50", then amount, service
        /// and tax each zero-filled to 12, then the full option tail, and sends it.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort,
                                            string strAmount,
                                            string strService,
                                            string strTax,
                                            bool bOutput_Display,
                                            bool bMulti_Dealer,
                                            string strTerminal_No,
                                            bool bOutput_Statement,
                                            bool bTax_free,
                                            ref string strInMsg,
                                            ref string strOutMsg)
        {
            StringBuilder sbRequest = new StringBuilder();

            // 요청문
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "0100", 4);
            // "50" marks IC requests, matching the IC reply codes in ParseResultData.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "50", 2);
            // IC approval has no month field, unlike the credit approval.
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strAmount, 12);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strService, 12);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, strTax, 12);

            // Option
            if (bOutput_Display == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            if (bMulti_Dealer == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "M", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, " ", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }

            if (bOutput_Statement == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Tax-free flag closes the request, as in the other approvals.
            if (bTax_free == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            // Request text is saved for the caller before the device call.
            strInMsg = sbRequest.ToString();
            return Request_ProcessInfo(iComPort, sbRequest, ref strOutMsg);
        }

        /// <summary>
        /// Builds an IC card cancel from the stored PaymentDetail (amount, approval number, deal
        /// date) and sends it; no reason code or month is involved.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort,
                                            QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                            bool bOutput_Display,
                                            bool bMulti_Dealer,
                                            string strTerminal_No,
                                            bool bOutput_Statement,
                                            ref string strInMsg,
                                            ref string strOutMsg)
        {
            StringBuilder sbRequest = new StringBuilder();

            // 요청문
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "0400", 4);
            // Header "0400" with "50"; the credit cancel uses "0420".
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "50", 2);
            sbRequest = CPaymentMgr.insertLeftZero(sbRequest, PD.APPROVAL_AMOUNT, 12);
            // The approval number is 13 wide here, the same width ParseResultData gives
            // APPROVAL_NO in IC replies.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, PD.APPROVAL_NO, 13);
            // The stored deal date is passed as is at width 8, without the reformatting
            // Cancel_Cash does.
            sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, PD.DEAL_DATE, 8);

            // Option
            if (bOutput_Display == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            if (bMulti_Dealer == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "M", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, " ", 1); sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, strTerminal_No, 8); }

            if (bOutput_Statement == true) { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "Y", 1); }
            else { sbRequest = CPaymentMgr.insertLeftJustify(sbRequest, "N", 1); }

            strInMsg = sbRequest.ToString();
            return Request_ProcessInfo(iComPort, sbRequest, ref strOutMsg);
        }

        #endregion

        #region @@@@@@@@@@   간편결제   @@@@@@@@@@

        /// <summary>
        /// Always false, from the compile-time constant above, so callers can check it before
        /// offering simple payment.
        /// </summary>
        public static bool AvailableSimplePayment
        {
            get
            {
                return _availableSimplePayment;
            }
        }

        /// <summary>
        /// Always null for this terminal, from the compile-time constant above.
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                return _simplePaymentProperty;
            }
        }

        /// <summary>
        /// Never contacts the terminal: it sets a fixed Korean "not supported" message and returns
        /// COMMON_DISPLAY_RECEIVE_MSG, leaving strInMsg as the caller passed it.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort,
                                                                     string strAmount,
                                                                     string strMonth,
                                                                     string strService,
                                                                     string strTax,
                                                                     bool bOutput_Display,
                                                                     bool bMulti_Dealer,
                                                                     string strTerminal_No,
                                                                     bool bOutput_Statement,
                                                                     bool bTax_free,
                                                                     Payment.SimplePaymentApprovalParam param,
                                                                     ref string strInMsg,
                                                                     ref string strOutMsg)
        {
            // The message goes back through strOutMsg so the caller can show it as the reply text.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// Same fixed answer as the simple-payment approval; PD and the other arguments are not
        /// read.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort,
                                                                  QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                                                  bool bOutput_Display,
                                                                  bool bMulti_Dealer,
                                                                  string strTerminal_No,
                                                                  bool bOutput_Statement,
                                                                  Payment.SimplePaymentCancelParam param,
                                                                  ref string strInMsg,
                                                                  ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        #endregion @@@@@@@@@@   간편결제   @@@@@@@@@@

        #region @@@@@@@@@@   Local Function   @@@@@@@@@@

        /// <summary>
        /// Returns Unsupported for every request, whatever it contains.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// 단말기 연결 테스트
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            // Starts at -1 and is overwritten by the native call below.
            int iRet = -1;
            StringBuilder strbOutMsg = new StringBuilder();
            string strOutMsg = "";

            byte[] byOut = new byte[2049];
            Array.Clear(byOut, 0, byOut.Length);

            // Reads a response with a zeroed 2049-byte buffer, the same size the request path
            // uses.
            iRet = da_PcPos_Rsp(iPort, byOut);
            strOutMsg = Encoding.Default.GetString(byOut);

            // Only negative codes other than -4 count as failure; -4 and every value of zero or
            // more show the success message.
            if ((iRet < 0) && (iRet != -4))
            {
                // The raw negative code is cast to the enum for the error text, and the number
                // itself is also shown in the message.
                string strErrMsg = CPaymentMgr.GetErrorMsg((ECOMMON_PAYMENT_RETURN)iRet);

                MessageBox.Error($"[단말기 연결 테스트 실패]\n" +
                                 $"단말기 연결선 / COM포트 번호 / 속도 38400 / 단말기 POS연동 설정 을 확인해 주세요.\n" +
                                 $"ERROR CODE[{iRet}] : {strErrMsg}");
            }
            else
            {
                // A success box is shown even when iRet is -4, as follows from the condition
                // above.
                MessageBox.Inform("단말기 연결 테스트 성공");
            }

            // Returns true on both paths, so the result is visible to the user only through the
            // message boxes above.
            return true;
        }

        #endregion @@@@@@@@@@   Local Function   @@@@@@@@@@
    }
}
