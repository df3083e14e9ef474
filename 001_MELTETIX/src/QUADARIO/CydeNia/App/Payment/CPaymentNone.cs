/*
 * Builds fixed-width request messages for card and cash-receipt approvals and cancellations, sends
 * them to a card terminal through a native DLL over a serial link, and parses the terminal's
 * replies into a result manager. Each Approval_ or Cancel_ method first stores the amount,
 * installment and tax in the static m_AuthReqData. It then assembles the message field by field
 * with the CPaymentMgr padding helpers and hands it to Request_ProcessInfo, which blocks until the
 * terminal answers. ParseResultData later reads the reply by fixed widths and copies the month and
 * tax from m_AuthReqData, so it must run before another request overwrites that field. SetInitData
 * opens the port, and ConnectionTest queries the device ID.
 */
using System;
using System.Text;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 승인 요청 데이터 구조
    /// 카테고리 : CAT
    /// </summary>
    public class CAuthReqData_Cat
    {
        /// <summary>
        /// Values are kept as strings; ParseResultData copies MONTH and TAX straight into the
        /// result, and AMOUNT is stored but not read anywhere here.
        /// </summary>
        public string AMOUNT = "";			//승인금액
        public string MONTH = "";				//할부기간
        public string TAX = "";					//세금
        /// <summary>
        /// 승인 요청 데이터 구조
        /// 카테고리 : CAT
        /// </summary>
        public CAuthReqData_Cat(string amount, string month, string tax)
        {
            // Stores the arguments as given; the approval methods trim them before calling, while
            // the cancel methods pass the stored payment values unchanged.
            this.AMOUNT = amount;
            this.MONTH = month;
            this.TAX = tax;
        }
    }

    /// <summary>
    /// Stateless apart from m_AuthReqData: every method is static, and each request builds its own
    /// message and buffers.
    /// </summary>
    internal class CJTNet_CAT_Device
    {
        /// <summary>
        /// Shared between a request and the parse of its reply. The Approval_ and Cancel_ methods
        /// overwrite it at the start of each request, even when they return an error before
        /// sending, and ParseResultData reads MONTH and TAX from it.
        /// </summary>
        public static CAuthReqData_Cat m_AuthReqData;

        /// <summary>
        /// Backs AvailableSimplePayment; the simple-payment methods below reject every call
        /// regardless.
        /// </summary>
        private const bool _availableSimplePayment = false;

        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        /// <summary>
        /// Opens the serial (or virtual serial) port, per its declaration comment; SetInitData
        /// passes the current port, baud rate and 1 for the dialog flag.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("JTPayPosSEQD.dll")]
        static extern int FN_TPAYPOS_SERIAL_SET(int serialPortNo, int serialBaud, int dialogShowFlag);           // 시리얼(가상시리얼)포트 '개방'
        /// <summary>
        /// Sends a request and writes the reply into the caller's output buffer.
        /// Request_ProcessInfo passes job kind 0 for payment messages, and ConnectionTest passes 1
        /// for the device ID query.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("JTPayPosSEQD.dll")]
        static extern int FN_TPAYPOS_AUTH_SERIAL(int jobKind, int detailKind, byte[] input, int inputLen, byte[] output);   // 시리얼(가상시리얼)포트 '처리요청'
        [System.Runtime.InteropServices.DllImport("JTPayPosSEQD.dll")]
        static extern int FN_TPAYPOS_WINSOCK_SET([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string IP, int port);               // 소켓포트 '개방'
        [System.Runtime.InteropServices.DllImport("JTPayPosSEQD.dll")]
        static extern int FN_TPAYPOS_AUTH_SOCKET(int jobKind, int detailKind, byte[] input, int inputLen, byte[] output);       // 소켓포트 '처리요청'


        /// <summary>
        /// CAT기와 통신하여 응답을 받는다.
        /// </summary>
        /// <param name="strbReq">전문</param>
        /// <param name="strOutMsg">응답 메시지</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(StringBuilder strbReq, ref string strOutMsg)
        {
            byte[] chrInput = new byte[1024];
            chrInput.Initialize();

            byte[] chrOutput = new byte[1024];
            chrOutput.Initialize();

            // Replaces the preallocated buffer with the ASCII bytes of the message, so the input
            // length is exactly the message length. Encoding.ASCII turns any non-ASCII character
            // into '?', so request fields must stay ASCII.
            chrInput = Encoding.ASCII.GetBytes(strbReq.ToString());

            // Serial 통신 - 응답까지 블락
            int result = FN_TPAYPOS_AUTH_SERIAL(0, 0, chrInput, chrInput.Length, chrOutput);

            // Decodes the whole 1024-byte buffer with code page 949, not just the reply bytes.
            // Unused trailing zero bytes therefore appear as NUL characters at the end of the
            // string.
            strOutMsg = Encoding.GetEncoding(949).GetString(chrOutput);
            // The first reply character is the status flag, compared case-insensitively against
            // "S" below.
            string s_result = strOutMsg[0].ToString().ToUpper();

            // Drops the first five characters of the reply. A reply of "S" plus four header
            // characters plus a body leaves only the body in strOutMsg, and callers receive it
            // that way on every return path.
            if (strOutMsg.Length > 5)
            {
                strOutMsg = strOutMsg.Substring(5);
            }

            // Only a DLL result of exactly 1 counts as delivered. With an "S" flag it is SUCCESS,
            // and with any other flag it is COMMON_APPROVAL_REQ_ERROR. Any other DLL result gives
            // COMMON_DISPLAY_RECEIVE_MSG, so the caller shows the reply text.
            if (result == 1)
            {
                if (s_result == "S")
                {
                    return ECOMMON_PAYMENT_RETURN.SUCCESS;
                }

                else
                {
                    return ECOMMON_PAYMENT_RETURN.COMMON_APPROVAL_REQ_ERROR;
                }
            }

            else
            {
                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
        }

        /// <summary>
        /// 구입, 결제취소 결과의 전문을 해석
        /// </summary>
        /// <param name="eType">응답 구분</param>
        /// <param name="rep">수신전문</param>
        /// <param name="RMgr">파싱을 위한 구조체</param> 
        /// <param name="strRefExplain">수신메시지</param> 
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Without a reply or a manager nothing can be parsed, so the method returns before
            // touching Result.
            if (rep == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Create binds the reply and Result to the manager with a size of 3072; a false return
            // aborts before any field is read.
            if (!RMgr.Create(rep, 3072, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
            // The first two reply characters choose the layout: "10" and "50" are parsed below,
            // and anything else returns PARSE_DATA_ERROR.
            string sResponseDivistion = rep.Substring(0, 2);
            string sMedia = rep.Substring(2, 2);

            // Skips the four characters just read (division and the two after it), so the field
            // widths below start after them.
            RMgr.PluseOffset(4);

            string strRetCode;

            // Each ParseResult and PluseOffset call is given its width in reply order. Changing,
            // removing or reordering one width shifts every later field in this layout.
            if (sResponseDivistion == "10")
            {
                // 요청할부
                RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);

                // 요청세금
                RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                // These two skips move past 22 characters of identifier and device number before
                // the return code.
                RMgr.PluseOffset(12); 	//식별자, 장치변호
                RMgr.PluseOffset(10); 	//장치번호

                // The return code is read here, but the decision on it is made only after parsing,
                // at the shared check below.
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);

                strRetCode = string.Empty;
                RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRetCode);

                // The 64-character message goes into strRefExplain through the ref argument. A
                // "0000" return code later replaces it with a fixed text.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT);
                RMgr.FindResult(CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);

                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT);

                // The terminal sends a 12-character date and time. Prefixing "20" turns it into
                // the 14-character YYYYMMDDHHMMSS form stored back under DEAL_DATE.
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT);
                string DealDate = "";
                RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref DealDate);
                DealDate = "20" + DealDate;	//YYYYMMDDHHMMSS
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, DealDate);

                // These 12 characters duplicate the approved amount and are not stored.
                RMgr.PluseOffset(12); 	//승인금액과 중복되는 부분

                // The 9-digit amount is normalised through an integer: "000015000" becomes 15000
                // and is stored as "15000". A non-numeric field throws from Convert.ToInt32, and
                // with no catch here the exception reaches the caller.
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.DEFAULT);
                string StrAmount = "";
                RMgr.FindResult(CPaymentStatic.AMOUNT, ref StrAmount);
                int iAmount = Convert.ToInt32(StrAmount);
                RMgr.SetResult(CPaymentStatic.AMOUNT, iAmount.ToString());

                // This layout carries issuer and purchaser codes and names (4 + 20 characters
                // each), which the "50" layout lacks.
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT);

                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT);

                // Together these skips pass 183 characters (15 + 1 + 2 + 5 × 9 + 60 + 60) before
                // the printable card number.
                RMgr.PluseOffset(15); 	//가맹점번호
                RMgr.PluseOffset(1); 	//카드구분
                RMgr.PluseOffset(2); 	//할부유무
                RMgr.PluseOffset(9); 	// 포인트금융보상금(바로할인금액)
                RMgr.PluseOffset(9); 	// 포인트사용잔액(포인트차감)
                RMgr.PluseOffset(9); 	// 포인트누적금액(포인트적립)
                RMgr.PluseOffset(9); 	//1%청구할인금액(K-BOX할인금액)
                RMgr.PluseOffset(9); 	//특별할인이용금액(시럽할인)
                RMgr.PluseOffset(60);
                RMgr.PluseOffset(60);

                // The 20-character card number is trimmed of padding and written back, so later
                // readers of PRINT_CARD_NO get it without spaces.
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 20, EPARSE_RESULT_TYPE.DEFAULT);
                string strPrintCardNo = "";
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strPrintCardNo);
                strPrintCardNo = strPrintCardNo.Trim();
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, strPrintCardNo);

                // The last 48 characters (1 + 15 + 32) are skipped; nothing after the card number
                // is stored.
                RMgr.PluseOffset(1);	//체크구분
                RMgr.PluseOffset(15);	// USIM
                RMgr.PluseOffset(32);	// 예비
            }
            else if (sResponseDivistion == "50")
            {
                // 요청할부
                RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);

                // 요청세금
                RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                // Same head as the "10" layout: 22 characters skipped, then the return code,
                // message, approval number and date with the same widths.
                RMgr.PluseOffset(12); 	//식별자, 장치변호
                RMgr.PluseOffset(10); 	//장치번호
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);


                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 64, EPARSE_RESULT_TYPE.DEFAULT);
                RMgr.FindResult(CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);

                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT);

                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT);
                string DealDate = "";
                RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref DealDate);
                DealDate = "20" + DealDate;	//YYYYMMDDHHMMSS
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, DealDate);

                // As in the "10" layout, these 12 characters repeat the amount and are skipped
                // before the 9-digit amount.
                RMgr.PluseOffset(12); 	//승인금액과 중복되는 부분

                RMgr.ParseResult(CPaymentStatic.AMOUNT, 9, EPARSE_RESULT_TYPE.DEFAULT);

                string StrAmount = "";
                RMgr.FindResult(CPaymentStatic.AMOUNT, ref StrAmount);
                // Same normalisation as above: leading zeros are removed by the integer round
                // trip, and non-digits throw to the caller.
                int iAmount = Convert.ToInt32(StrAmount);
                RMgr.SetResult(CPaymentStatic.AMOUNT, iAmount.ToString());

                // This layout skips 107 characters (20 + 9 + 9 + 9 + 60) of merchant number,
                // supply value, service charge, tax and a reserved block instead of the company
                // fields.
                RMgr.PluseOffset(20); 	//가맹점번호
                RMgr.PluseOffset(9); 	//공급가액
                RMgr.PluseOffset(9); 	//봉사료
                RMgr.PluseOffset(9); 	//세금
                RMgr.PluseOffset(60);

                // The card number is trimmed and stored back exactly as in the "10" layout.
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 20, EPARSE_RESULT_TYPE.DEFAULT);
                string strPrintCardNo = "";
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strPrintCardNo);
                strPrintCardNo = strPrintCardNo.Trim();
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, strPrintCardNo);

                // The trailing block here is 48 characters (16 + 32), a different split from the
                // "10" layout but the same total.
                RMgr.PluseOffset(16);	// USIM
                RMgr.PluseOffset(32);	// 예비
            }
            else
            {
                // Returns before adding MONTH or TAX, so nothing from this method is added to the
                // manager for an unknown layout.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }
            //해석 완료 //

            strRetCode = string.Empty;
            // A return code of exactly "0000" is the only success. Any other code keeps the
            // terminal's message, or a fixed fallback text when that message is empty, and returns
            // UNKNOWN_ERROR.
            RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRetCode);
            if (strRetCode == "0000")
            {
                strRefExplain = "정상 승인";
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
            {
                if (String.IsNullOrEmpty(strRefExplain))
                {
                    strRefExplain = "전문응답오류:응답 메시지 없음";
                }
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// 현금영수증 거래 승인을 진행
        ///     JTNerCAT DLL을 사용.
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <param name="eReturn">결과</param>
        /// <param name="iComPort">포트번호</param>
        /// <param name="strDeal_Separation">거래 구분(공제, 증빙, 자진발급)</param>
        /// <param name="strAmount">승인금액</param>
        /// <param name="strService">봉사료</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">시스템시리얼번호 출력여부</param>
        /// <param name="bMulti_Dealer">멀티 가맹점사용 유무</param>
        /// <param name="strTerminal_No">단말기 식별변호</param>
        /// <param name="bOutput_Statement">전표발행 출력여부</param>
        /// <param name="bTax_free">비과세여부</param>
        /// <param name="strIn">승인전문</param>
        /// <param name="strOut">거래결과전문</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Stays UNKNOWN_ERROR only when an exception is caught. Every other path returns its
            // own value.
            ECOMMON_PAYMENT_RETURN eReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // Cash receipts have no installment, so MONTH is recorded as "0" for the later
                // parse.
                m_AuthReqData = new CAuthReqData_Cat(strAmount.Trim(), "0", strTax.Trim());

                StringBuilder strbReq = new StringBuilder();

                // Cash approvals use the code "5010". Unlike the card layouts, no media or device
                // number fields follow.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "5010", 4);						// 거래코드													
                System.Guid guid = Guid.NewGuid();
                // The first 9 hex digits of a new GUID plus "POS" make exactly 12 characters,
                // filling the network ID field. A new value is drawn for every request.
                string strNetId = guid.ToString("N").Substring(0, 9);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "POS" + strNetId, 12);					// 망접속ID(단말ID)
                int iDeal_Separation = 0;
                // A non-numeric separation value returns before sending. m_AuthReqData has already
                // been replaced by then.
                if (!CPaymentMgr.ParseText2Int(strDeal_Separation, ref iDeal_Separation))
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                string strCardNo = " ";

                // Maps the separation to a one-character code: DEDUCTION "0", EVIDENCE "1",
                // VOLUNTARY "9". Only VOLUNTARY also sets a fixed track-2 string in place of a
                // card number, and any other value is rejected.
                switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal_Separation)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);			// 거래구분
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);			// 거래구분
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY:
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "9", 1);			// 거래구분
                        strCardNo = "            0100001234=         ";
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // The service charge is always 0 here, so supply value = amount − tax. For amount
                // 11000 and tax 1000 it is 10000, written as "000010000". Non-numeric amount or
                // tax throws and is caught below.
                int iTax = Convert.ToInt32(strTax);
                int iService = 0;
                int iSupplyValue = Convert.ToInt32(strAmount) - iTax - iService;

                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupplyValue.ToString(), 9);			 		//공급가액
                // The tax field takes the caller's string as passed, while the supply value comes
                // from the parsed integers.
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9); 					//세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9); 						//봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9); 						//“000000000”

                // The original approval date, number and reason fields are blank on an approval;
                // Cancel_Cash fills them from the stored payment.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6); 					//원승인일자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12); 				//원승인번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1); 					//비과세 미사용
                // The 32-character track-2 field is a single space for deduction and evidence
                // receipts, and the fixed string set above for voluntary issue.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, strCardNo, 32); 			//Track2 데이타	
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);					//사용 안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);					//사용 안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);					//사용안함

                // Blocks until the terminal replies; strOutMsg receives the reply body.
                eReturn = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception ex)
            {
                // Any exception while building or sending, such as a bad number or a null
                // argument, ends here with its message in strOutMsg and UNKNOWN_ERROR returned.
                strOutMsg = ex.Message;
            }
            return eReturn;
        }

        /// <summary>
        /// 신용카드 거래 승인을 진행
        ///     JTNerCAT DLL을 사용.
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <param name="eReturn">결과</param>
        /// <param name="iComPort">포트번호</param>
        /// <param name="strAmount">승인금액</param>
        /// <param name="strMonth">할부개월</param>
        /// <param name="strService">봉사료</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">시스템시리얼번호 출력여부</param>
        /// <param name="bMulti_Dealer">멀티 가맹점사용 유무</param>
        /// <param name="strTerminal_No">단말기 식별변호</param>
        /// <param name="bOutput_Statement">전표발행 출력여부</param>
        /// <param name="bTax_free">비과세여부</param>
        /// <param name="strIn">승인전문</param>
        /// <param name="strOut">거래결과전문</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // Unlike cash, the installment month is recorded so ParseResultData can store it
                // with the result.
                m_AuthReqData = new CAuthReqData_Cat(strAmount.Trim(), strMonth.Trim(), strTax.Trim());

                StringBuilder strbReq = new StringBuilder();

                // Card approvals use the code "1010", followed by a blank 2-character media field.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1010", 4);												// 거래코드													
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);																			// 매체구분
                System.Guid guid = Guid.NewGuid();
                string strNetId = guid.ToString("N").Substring(0, 9);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "POS" + strNetId, 12);											// 망접속ID(단말ID)
                // The 16-character device number comes from the payment settings; the card cancel
                // uses the number stored with the payment when it has one.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, global::MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_CAT_DEVICE_NO, 16);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);

                // Same split as for cash: with service fixed at 0, amount 50000 and tax 5000 give
                // a supply value of 45000.
                int iTax = Convert.ToInt32(strTax);
                int iService = 0;

                int iSupplyValue = Convert.ToInt32(strAmount) - iTax - iService;
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupplyValue.ToString(), 9);			 	//공급가액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9); 				//세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9); 					//봉사료

                // Zero months is written as "00". Any other value goes into the 2-character field
                // exactly as the caller passed it, and non-numeric text throws and is caught
                // below.
                int iInterest = Convert.ToInt32(strMonth);

                if (iInterest == 0)
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);		// 할부개월
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, strMonth, 2);				// 할부개월
                }

                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);						 			//“000000000”

                // For an approval the 30 characters of filter, original date and original number
                // stay blank; the card cancel fills the same 30 characters with date, number and
                // reserved space.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);				 				//Filter
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);				 				//원거래일자	
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);				 				//원승인번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);				 				//Filter
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 24);							 	//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);				 				//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);							 	//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);				 				//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);							 	//예약사용


                // As for cash, the reply body returns in strOutMsg and the status comes from
                // Request_ProcessInfo.
                eReturn = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception ex)
            {
                // A format or null error while building ends here with UNKNOWN_ERROR and the
                // exception text.
                strOutMsg = ex.Message;
            }

            return eReturn;
        }

        /// <summary>
        /// IC카드 거래 승인을 진행
        ///     JTNerCAT DLL을 사용.
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <param name="eReturn">결과</param>
        /// <param name="iComPort">포트번호</param>
        /// <param name="strAmount">승인금액</param>
        /// <param name="strService">봉사료</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">시스템시리얼번호 출력여부</param>
        /// <param name="bMulti_Dealer">멀티 가맹점사용 유무</param>
        /// <param name="strTerminal_No">단말기 식별변호</param>
        /// <param name="bOutput_Statement">전표발행 출력여부</param>
        /// <param name="bTax_free">비과세여부</param>
        /// <param name="strIn">승인전문</param>
        /// <param name="strOut">거래결과전문</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Returns UNKNOWN_ERROR without contacting the terminal.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// 현금영수증 거래 취소를 진행
        ///     JTNerCAT DLL을 사용.
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <param name="eReturn">결과</param>
        /// <param name="iComPort">포트번호</param>
        /// <param name="PD">취소하고자 하는 승인정보(DB 검색 이용)</param>
        /// <param name="iCancel_Reason_Code">취소 사유</param>
        /// <param name="bOutput_Display">시스템시리얼번호 출력여부</param>
        /// <param name="bMulti_Dealer">멀티 가맹점사용 유무</param>
        /// <param name="strTerminal_No">단말기 식별변호</param>
        /// <param name="bOutput_Statement">전표발행 출력여부</param>
        /// <param name="strIn">승인전문</param>
        /// <param name="strOut">거래결과전문</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // Values come from the stored payment without trimming, and APPROVAL_MONTH is
                // turned into text for the later parse.
                m_AuthReqData = new CAuthReqData_Cat(PD.APPROVAL_AMOUNT, PD.APPROVAL_MONTH.ToString(), PD.APPROVAL_TAX);

                StringBuilder strbReq = new StringBuilder();

                // Cash cancellations use the code "5050", otherwise following the cash approval
                // layout.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "5050", 4);							// 거래코드														
                System.Guid guid = Guid.NewGuid();
                string strNetId = guid.ToString("N").Substring(0, 9);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "POS" + strNetId, 12);					// 망접속ID(단말ID)

                int iDeal_Separation = 0;
                // The separation code comes from the stored payment, so a cancel maps to the same
                // "0", "1" or "9" as its approval.
                if (!CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iDeal_Separation))
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                string strCardNo = " ";

                switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal_Separation)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);			// 거래구분
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);			// 거래구분
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY:
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "9", 1);			// 거래구분
                        strCardNo = "            0100001234=         ";
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // Here the tax field is written from the parsed integer rather than the stored
                // string.
                int iTax = Convert.ToInt32(PD.APPROVAL_TAX);
                int iService = 0;
                int iSupplyValue = Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iService;

                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupplyValue.ToString(), 9);			 		//공급가액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTax.ToString(), 9); 					//세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9); 						//봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                         //“000000000”

                // DEAL_DATE must start with yyyyMMdd. ParseResultData stores it as "20" plus the
                // terminal's date, so the round trip matches. A short string or an impossible date
                // throws and is caught below.
                int iYear = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                int iMonth = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int iDay = int.Parse(PD.DEAL_DATE.Substring(6, 2));

                DateTime Ddate = new DateTime(iYear, iMonth, iDay);

                // The original date is sent in six characters without the century, reversing the
                // "20" prefix added when the approval was parsed.
                string strdtm = Ddate.ToString("yyMMdd");
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, strdtm, 6);                              //원승인일자
                // The original approval number, with the date above, identifies which approval the
                // terminal cancels.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);                      //원승인번호

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);  //취소사유는 "1"로 고정
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, strCardNo, 32);           			//Track2 데이타	
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);//사용 안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);//사용 안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);//사용안함

                eReturn = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception ex)
            {
                strOutMsg = ex.Message;
            }
            return eReturn;
        }

        /// <summary>
        /// 신용카드 거래 취소를 진행
        ///     JTNerCAT DLL을 사용.
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <param name="eReturn">결과</param>
        /// <param name="iComPort">포트번호</param>
        /// <param name="PD">취소하고자 승인정보</param>
        /// <param name="bOutput_Display">시스템시리얼번호 출력여부</param>
        /// <param name="bMulti_Dealer">멀티 가맹점사용 유무</param>
        /// <param name="strTerminal_No">단말기 식별변호</param>
        /// <param name="bOutput_Statement">전표발행 출력여부</param>
        /// <param name="strIn">승인전문</param>
        /// <param name="strOut">거래결과전문</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // Stays UNKNOWN_ERROR only if building or sending throws.
            ECOMMON_PAYMENT_RETURN eReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            try
            {
                m_AuthReqData = new CAuthReqData_Cat(PD.APPROVAL_AMOUNT, PD.APPROVAL_MONTH.ToString(), PD.APPROVAL_TAX);

                StringBuilder strbReq = new StringBuilder();

                // Card cancellations use the code "1050", with the same media, network ID, device
                // and "0" fields as the approval.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1050", 4);				// 거래코드													
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);															// 매체구분
                System.Guid guid = Guid.NewGuid();
                string strNetId = guid.ToString("N").Substring(0, 9);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "POS" + strNetId, 12);	// 망접속ID(단말ID)

                // Prefers the device number saved with the payment and falls back to the
                // configured one when it is null or empty.
                if (string.IsNullOrEmpty(PD.DEVICE_NO))
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, global::MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_CAT_DEVICE_NO, 16);
                else
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEVICE_NO, 16);


                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);

                // The supply value is recomputed from the stored amount and tax with service 0,
                // the same split as the approval.
                int iTax = Convert.ToInt32(PD.APPROVAL_TAX);
                int iService = 0;
                int iSupplyValue = Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iService;

                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupplyValue.ToString(), 9);			 	//공급가액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 9); 				//세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9); 					//봉사료

                // A stored month of 0 becomes "00"; any other value is written as its text form.
                int iInterest = Convert.ToInt32(PD.APPROVAL_MONTH);

                if (iInterest == 0)
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);		// 할부개월
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_MONTH + "", 2);				// 할부개월
                }

                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);							//“000000000”

                // Same date handling as Cash: the yyyyMMdd prefix becomes yyMMdd, and a bad date
                // throws into the catch below.
                int iYear = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                int iMonth = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int iDay = int.Parse(PD.DEAL_DATE.Substring(6, 2));

                DateTime Ddate = new DateTime(iYear, iMonth, iDay);

                string strdtm = Ddate.ToString("yyMMdd");
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, strdtm, 6);	              //원승인일자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);                   //원승인번호

                // These 12 reserved characters keep the cancel at the approval's length: 6 + 12 +
                // 12 here match the approval's 6 + 12 + 12 blank characters.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);							 	//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);				 				//Filter

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 24);							 	//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);				 				//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);							 	//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);				 				//예약사용
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);							 	//예약사용

                // The reply is returned for the caller to parse; no field of PD is changed here.
                eReturn = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception ex)
            {
                strOutMsg = ex.Message;
            }
            return eReturn;
        }

        /// <summary>
        /// IC카드 거래 취소를 진행
        ///     JTNerCAT DLL을 사용.
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <param name="eReturn">결과</param>
        /// <param name="iComPort">포트번호</param>
        /// <param name="PD">취소하고자 승인정보</param>
        /// <param name="bOutput_Display">시스템시리얼번호 출력여부</param>
        /// <param name="bMulti_Dealer">멀티 가맹점사용 유무</param>
        /// <param name="strTerminal_No">단말기 식별변호</param>
        /// <param name="bOutput_Statement">전표발행 출력여부</param>
        /// <param name="strIn">승인전문</param>
        /// <param name="strOut">거래결과전문</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Returns UNKNOWN_ERROR without contacting the terminal.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        #region 간편결제
        /// <summary>
        /// 간편결제 지원 여부.
        /// DLL에서 지원하지않을 경우 과세/면세 분리결제 불가.
        /// </summary>
        public static bool AvailableSimplePayment { get { return _availableSimplePayment; } }

        /// <summary>
        /// 간편결제에 표시되는 프로퍼티
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty { get { return _simplePaymentProperty; } }

        /// <summary>
        /// 간편결제
        ///     JTNerCAT DLL을 사용
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Fails at once with a displayable message and COMMON_DISPLAY_RECEIVE_MSG, so the
            // caller shows the text instead of treating it as a device fault.
            strOutMsg = "간편결제 지원하지 않습니다.";

            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// 간편결제 거래 취소를 진행
        ///     JTNerCAT DLL을 사용
        ///     COM포트 접속이 가능한 CAT 사용
        /// </summary>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Rejected the same way as the simple-payment approval, without contacting the
            // terminal.
            strOutMsg = "간편결제 지원하지 않습니다.";

            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

    #endregion

        /// <summary>
        /// Reports that setting the ratio is unsupported, without contacting the terminal.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// 단말기 연결 테스트
        /// </summary>
        /// <param name="iPort">포트번호</param>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public static bool ConnectionTest(int iPort, Form Parent)
        {
            try
            {
                // This buffer receives the terminal's reply; the request goes out in chtemp.
                byte[] chrInput = new byte[1024];
                chrInput.Initialize();

                string strtemp = string.Empty;
                #region 전문 구성
                DateTime DT = DateTime.Now;
                // The query is the current time as 14 characters plus 32 spaces, 46 bytes in code
                // page 949.
                strtemp = DT.ToString("yyyyMMddHHmmss");
                strtemp += string.Empty.PadLeft(32);

                byte[] chtemp = Encoding.GetEncoding(949).GetBytes(strtemp);
                #endregion

                #region 전문 원거리 송신
                // device id 조회 전문
                int result = FN_TPAYPOS_AUTH_SERIAL(1, 0, chtemp, chtemp.Length, chrInput);
                #endregion

                // Here any nonzero result counts as success, unlike Request_ProcessInfo, which
                // accepts only 1. A zero result shows a checklist that includes the expected 38400
                // baud.
                if (result == 0)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 38400 / 단말기 POS연동 설정 을 확인해 주세요."));
                    return false;
                }
                else
                {
                    // The first 10 characters of the decoded reply are shown as the device ID.
                    string strTemp = Encoding.GetEncoding(949).GetString(chrInput);

                    MELTETIX.ModooPos.App.common.MessageBox.Inform(string.Format("JTNet CAT 단말기 연결 테스트 성공\n단말기ID: " + strTemp.Substring(0, 10)));
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and the test reports false.
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// 단말기 초기화
        /// </summary>
        public static void SetInitData()
        {
            // Uses the port and baud rate currently chosen in CPaymentMgr, with dialog flag 1; the
            // DLL's return value is not checked here.
            int result = FN_TPAYPOS_SERIAL_SET(CPaymentMgr.GetCurrentPort(), CPaymentMgr.GetCurrentBaudRate(), 1);
        }


    }
    #region 기존 구조체

    /// <summary>
    /// 승인 요청 데이터 구조
    /// </summary>
    public class CAuthReqData
    {
        /// <summary>
        /// Same three request fields as CAuthReqData_Cat, plus tid, business_no and tr_code.
        /// </summary>
        public string AMOUNT = "";			//승인금액

        public string MONTH = "";				//할부기간

        public string TAX = "";					//세금


        public string tid { get; set; }



        /// <summary>
        /// 사업자번호
        /// </summary>
        public string business_no { get; set; }

        /// <summary>
        /// 거래코드. 일반결제: 10, 취소결제: 50
        /// </summary>
        public string tr_code { get; set; }

        /// <summary>
        /// business_no and tr_code are optional and stay null when omitted.
        /// </summary>
        public CAuthReqData(string amount, string month, string tax, string tid, string business_no = null, string tr_code = null)
        {
            this.AMOUNT = amount;
            this.MONTH = month;
            this.TAX = tax;
            this.tid = tid;
            this.business_no = business_no;
            this.tr_code = tr_code;
        }
    }
#endregion
}
