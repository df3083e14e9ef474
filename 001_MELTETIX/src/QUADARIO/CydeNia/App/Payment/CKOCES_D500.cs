/*
 * Drives a card terminal through a native serial-port library: it builds fixed-width request
 * strings for credit card and cash receipt approval and cancellation, sends them, and parses the
 * terminal's reply into a result manager. Each request method pads its fields with the CPaymentMgr
 * helpers, copies the finished text into its in-message parameter and hands it to
 * Request_ProcessInfo. Request_ProcessInfo closes, reopens and checks the port, sends the request,
 * reads the reply through TradeData, then closes the port again. The caller passes that reply to
 * ParseApprovalResultData or ParseCancelResultData, and both split the G120 or G130 layout into
 * named fields through ParseResultData. Simple payment and multi-VAN ratio calls are answered
 * without contacting the device.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;


namespace QUADARIO.CydeNia.App.Payment
{
    partial class CKOCES_D500
    {
        #region [ Term_DLL 윈도우 Dll ]

        // 통신포트 Open, BaudRate 설정
        [System.Runtime.InteropServices.DllImport("Term_D500.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int InitializeComB(int nPort, int nBand);

        // 통신포트 Close
        [System.Runtime.InteropServices.DllImport("Term_D500.dll", EntryPoint = "CloseComA", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int CloseCom();

        // 단말기 통신 확인
        [System.Runtime.InteropServices.DllImport("Term_D500.dll", EntryPoint = "CheckTermA", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int CheckTerm();

        /// <summary>
        /// 응답 없는 전송 이 함수는 결과 값을 출력하지 않기 때문에 ET단말기에 연결된 Display Window 창에서 확인하시기 바랍니다.
        /// </summary>
        /// <param name="pReq">[I] - 요청 Data</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("Term_D500.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int SendTotalCmd(string pReq);

        // 응답이 있는 전송
        [System.Runtime.InteropServices.DllImport("Term_D500.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern unsafe int TradeCmd(byte* pReq);

        /// <summary>
        /// 응답이 있는 전송: 단말기 응답 전문을 받아 strOutMsg 에 담는다.
        /// </summary>
        private static unsafe ECOMMON_PAYMENT_RETURN TradeData(ref string strOutMsg)
        {
            // The array starts zero-filled, so any part the native call does not write stays as
            // trailing null bytes, and TrimEnd below strips them.
            byte[] byOut = new byte[4096];
            int iRet;
            // fixed pins the array so the garbage collector cannot move it while the native code
            // writes through the pointer; the pointer is valid only inside this block.
            fixed (byte* pOut = byOut)
            {
                iRet = TradeCmd(pOut);
            }
            // Encoding.Default decodes with the system ANSI code page, which matches the Ansi
            // charset declared on the imports; the result is the reply text without its null
            // padding.
            strOutMsg = Encoding.Default.GetString(byOut).TrimEnd('\0');
            // A negative native result and an empty reply both count as a read failure. strOutMsg
            // keeps whatever was decoded even when the read fails, so the caller may still see
            // partial text.
            if (iRet < 0 || strOutMsg.Length == 0)
                return ECOMMON_PAYMENT_RETURN.TERMINAL_READ_ERROR;
            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        #endregion
        

        /// <summary>
        /// Simple payment is off for this terminal. AvailableSimplePayment exposes this constant,
        /// and the simple-payment methods below never contact the device.
        /// </summary>
        private const bool _availableSimplePayment = false;
        /// <summary>
        /// No property data exists for simple payment, so SimplePaymentProperty returns null.
        /// </summary>
        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        // [ CES에서 사용하는 중요 DLL 함수 소스 ]

        public static ECOMMON_PAYMENT_RETURN
            Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
            // ret starts as UNKNOWN_ERROR, and the reply is cleared so that an early return never
            // leaves text from an earlier call in strOutMsg.
            ECOMMON_PAYMENT_RETURN ret = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            strOutMsg = "";
           
            // The steps run in a fixed order: close any earlier session, open at the configured
            // baud rate, confirm the terminal answers, then send. A failure at each step maps to
            // its own return code.
            try
            {
                // 초기화 시 Port를 닫고
                Int32 retVal = CloseCom();

                // Port를 열고 BaudRate 설정
                if (InitializeComB(iComPort, CPaymentMgr.GetCurrentBaudRate()) == 0)
                {
                    // This returns straight out of the try, so the closing loop below is skipped;
                    // the port did not open.
                    return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
                }
                // 제품 체크
                Int32 ckRet = CheckTerm();
                // For InitializeComB and CheckTerm, 0 means failure. Here the request is not sent,
                // but the loop below still closes the port.
                if (ckRet == 0)
                {
                    ret = ECOMMON_PAYMENT_RETURN.CHECK_CONNECT_ERROR;
                }
                else
                {
                    // 보낸다 전송
                    Int32 reqRet = SendTotalCmd(strbReq.ToString());
                    // For SendTotalCmd, 0 means success, the reverse of the two calls above; only
                    // then is the reply read.
                    if (reqRet == 0)
                    {
                        // TradeData fills strOutMsg and returns SUCCESS or TERMINAL_READ_ERROR,
                        // and that result is passed through unchanged.
                        ret = TradeData(ref strOutMsg);
                    }
                    else
                    {
                        // The port is closed at once on a failed send, and the loop below closes
                        // it again.
                        CloseCom();
                        ret = ECOMMON_PAYMENT_RETURN.APPROVAL_REQ_ERROR;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any managed exception during the exchange is shown to the user and turned into
                // UNKNOWN_ERROR instead of reaching the caller; the port is still closed
                // afterwards.
                MessageBox.Error(ex);
                ret = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // CloseCom is repeated until it returns nonzero, with 100 ms between tries. iCount
            // runs from 0 to 10, so there are at most 11 calls and about 1.1 s of waiting. The
            // outcome of closing never changes ret.
            int iCount = 0;
            do
            {
                if(CloseCom() != 0)
                    break;

                Thread.Sleep(100);
                iCount++;
            } while(iCount <= 10);

            return ret;
        }

#region [ 신용카드 승인 ]
        //5. 신용카드 승인 요청 / 응답 ( G120 )
        //  G120 : 'G' + '120' + 'SEQ'
        public static ECOMMON_PAYMENT_RETURN
            Approval_CreditCard
            (
                Int32 iComPort,
                String strAmount, String strMonth, String strService, String strTax,
                Boolean bOutput_Display, Boolean bMulti_Dealer, String strTerminal_No, Boolean bOutput_Statement, Boolean bTax_free, CardApprovalParam param,
                ref string strInMsg, ref string strOutMsg
            )
        {
            // Builds a G120 request: a one-character 'G', "G120" in four positions, ten blanks,
            // then amount, tax, two zeroed fields, original-deal slots, months, and trailing blank
            // fields. The widths passed add up to 155 characters.
            StringBuilder strbReq = new StringBuilder();

            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G", 1);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G120", 4);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);

            // Amount and tax must both parse as integers; if either fails, nothing is sent.
            Int32 iAmount = 0;
            if (false == CPaymentMgr.ParseText2Int(strAmount, ref iAmount))
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            Int32 iTax = 0;
            if(false == CPaymentMgr.ParseText2Int(strTax,  ref iTax))
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // The request carries the amount without tax. For example, strAmount "11000" and
            // strTax "1000" put 10000 in the first 9-wide field and 1000 in the next. A tax equal
            // to or larger than the amount gives 0 or less and is rejected.
            iAmount = iAmount - iTax;
            if ( iAmount <= 0 )
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            strbReq = CPaymentMgr.insertLeftZero(strbReq, iAmount.ToString(), 9);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);               //봉사료는 0 으로
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);               //봉사료는 0 으로
            // These 8-, 12- and 20-wide blanks are the slots where the cancellation request puts
            // the original deal date, the original approval number and the purchase serial.
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 8);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            // The installment months go in two positions, padded by insertLeftZero.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strMonth, 2);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            // The exact request text is handed back before the device is contacted, so the caller
            // has it even if the exchange fails.
            strInMsg = strbReq.ToString();

            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }
#endregion

        //6. 신용카드 취소 요청 / 응답 ( G120 )
        //  G120 : 'G' + '120' + 'SEQ'
        public static ECOMMON_PAYMENT_RETURN
            Cancel_CreditCard
            (
                Int32 iComPort,
                PaymentDetail PD,
                Boolean bOutput_Display, Boolean bMulti_Dealer, String strTerminal_No, Boolean bOutput_Statement, CardCancelParam param,
                ref string strIn, ref string strOutMsg
            )
        {
            // Builds a G120 cancellation with the same layout as the approval. It takes the
            // amount, the original deal date, the approval number and the months from the stored
            // PaymentDetail, so nothing here is parsed or checked.
            StringBuilder strbReq = new StringBuilder();

            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G", 1);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G120", 4);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
            // The stored amount is sent as it is, with tax 0. Unlike the approval request, the tax
            // is not split off, so this field carries the full stored value.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_AMOUNT, 9);    //총금액
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);       //부가가치세
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);       //봉사료
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);              
            // The original date and approval number fill the 8- and 12-wide slots that the
            // approval request leaves blank; these slots identify the deal being cancelled.
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEAL_DATE, 8);   //원거래 거래일자
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);  //원거래 승인번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);           //원거래 매입일련번호
            // The stored installment count is turned into text with ToString and padded to two
            // positions.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH.ToString(), 2);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strIn = strbReq.ToString();

            return  Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }


        //2. 현금영수증 발급 요청 / 응답 ( G130 )
        //  G130 : 'G' + '130' + 'SEQ'
        public static ECOMMON_PAYMENT_RETURN
            Approval_Cash
            (
                Int32 iComPort,
                String strDeal_Separation, //G:수기 ,  Q:QR 코드
                String strAmount, String strService, String strTax,  
                Boolean bOutput_Display, Boolean bMulti_Dealer, String strTerminal_No, Boolean bOutput_Statement, Boolean bTax_free, 
                ref string strInMsg, ref string strOutMsg
            )
        {
            // Builds a G130 cash receipt request with the same field widths as the credit card
            // request. The deal separation parameter fills the one-character slot after the
            // 20-wide blank.
            StringBuilder strbReq = new StringBuilder();

            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G", 1);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G130", 4);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);

            Int32 iAmount = 0;
            if (false == CPaymentMgr.ParseText2Int(strAmount, ref iAmount))
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            Int32 iTax = 0;
            if (false == CPaymentMgr.ParseText2Int(strTax, ref iTax))
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            
            // The tax is subtracted here as well: "5500" with tax "500" sends 5000 and 500, and a
            // result of zero or below is rejected before any device call.
            iAmount = iAmount - iTax;
            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            strbReq = CPaymentMgr.insertLeftZero(strbReq, iAmount.ToString(), 9);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                   //봉사료는 0 으로
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                   //봉사료는 0 으로
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 8);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            // Cash receipts get a blank in the two-position months field instead of a count.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, " ", 2);               //개월수 숫자형태로 2자리
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);           //부가업무코드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, strDeal_Separation, 1);
            // The deduction type and number are left blank in the request.
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);           //소득공제유형
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);          //소득공제번호/개인카드번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strInMsg = strbReq.ToString();

            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }


        //4. 현금영수증 발급취소 요청 / 응답 ( G130 )
        //  G130 : 'G' + '130' + 'SEQ'
        public static ECOMMON_PAYMENT_RETURN
            Cancel_Cash
            (
                Int32 iComPort,
                PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode,
                Boolean bOutput_Display, Boolean bMulti_Dealer, String strTerminal_No, Boolean bOutput_Statement, 
                ref string strInMsg, ref string strOutMsg
            )
        {
            // Builds a G130 cancellation from the stored payment. It differs from the cash
            // approval in the original date and approval number slots and in the "1" written to
            // the cancellation flag slot, which the approval leaves blank.
            StringBuilder strbReq = new StringBuilder();

            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G", 1);
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "G130", 4);
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
            // As in the credit card cancellation, the stored amount goes out as it is, with tax 0.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_AMOUNT, 9);       //총금액
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);          //부가가치세
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);          //봉사료
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                   //봉사료
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEAL_DATE, 8);    //원거래 거래일자
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);   //원거래 승인번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);              //원거래 매입일련번호
            strbReq = CPaymentMgr.insertLeftZero(strbReq, " ", 2);               //개월수 숫자형태로 2자리
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);           //부가업무코드
            // The separation the original receipt used is sent again, read from PaymentDetail
            // instead of a parameter.
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_CASH_DEAL_SEPARATION, 1);       //Q 전표 바코드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);           //발급취소
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);          
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
            strInMsg = strbReq.ToString();

            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }





        /// <summary>
        /// This always returns false, so callers can check it before calling
        /// Approval_SimplePayment.
        /// </summary>
        public static bool AvailableSimplePayment
        {
            get { return _availableSimplePayment; }
        }
        public static SimplPaymentPropertyData SimplePaymentProperty
        {
            get { return _simplePaymentProperty; }
        }
        //간편결제(승인)
        public static ECOMMON_PAYMENT_RETURN
           Approval_SimplePayment
           (
                Int32 iComPort,
           	    string strAmount, string strMonth, string strService, string strTax,
                Boolean bOutput_Display, Boolean bMulti_Dealer, String strTerminal_No, Boolean bOutput_Statement, Boolean bTax_free,
                SimplePaymentApprovalParam param,
                ref string strInMsg, ref string strOutMsg
           )
        {
            // No device exchange happens. COMMON_DISPLAY_RECEIVE_MSG tells the caller that
            // strOutMsg holds a text to show rather than a terminal reply. strInMsg is left
            // unchanged.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        //간편결제 취소
        public static ECOMMON_PAYMENT_RETURN
            Cancel_SimplePayment
            (
                Int32 iComPort,
                PaymentDetail PD,
                Boolean bOutput_Display, Boolean bMulti_Dealer, String strTerminal_No, Boolean bOutput_Statement,
                SimplePaymentCancelParam param,
                ref string strInMsg, ref string strOutMsg
            )
        {
            // Cancellation answers in the same way: a message to show and no device contact.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Multi-VAN ratio setting always reports Unsupported.
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// Parses an approval reply, then adds the tax back into AMOUNT. This reverses the
        /// subtraction made when the request was built, so the caller sees the total.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            ECOMMON_PAYMENT_RETURN ret = ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
            
            // A parse result other than success is returned as it is, and AMOUNT keeps its parsed
            // value.
            if (ret != ECOMMON_PAYMENT_RETURN.SUCCESS)
                return ret;

            String strAmount = "";
            String strTax = "";

            // Both fields must exist in the parsed result; if either is missing, the method
            // returns UNKNOWN_ERROR even though parsing succeeded.
            if (false == RMgr.FindResult(CPaymentStatic.AMOUNT, ref strAmount) ||
                false == RMgr.FindResult(CPaymentStatic.TAX, ref strTax))
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            Int32 iAmount = 0;
            Int32 iTax = 0;

            if (false == CPaymentMgr.ParseText2Int(strAmount, ref iAmount) ||
                false == CPaymentMgr.ParseText2Int(strTax, ref iTax))
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // Example: a reply with amount 10000 and tax 1000 stores 11000 under AMOUNT, replacing
            // the parsed value.
            iAmount += iTax;

            RMgr.SetResult(CPaymentStatic.AMOUNT, iAmount.ToString());

            return ret;
        }

        /// <summary>
        /// Cancellation replies go through the same parser, but AMOUNT stays as the terminal
        /// reported it, with no tax added back.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return  ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        private static ECOMMON_PAYMENT_RETURN 
            ParseResultData(PAYMENT_TYPE eType, 
                            String rep,
                            CApprovalResultMgr RMgr, 
                            ref String strRefExplain, 
                            CApprovalResult Result)
        {
            // A null reply or a null manager stops the method before either is used.
            if (rep == null || RMgr == null) 
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            // Create loads the reply into the manager with a limit of 1024 and the Result object;
            // if it returns false, nothing is parsed.
            if (false == RMgr.Create(rep, 1024, Result))
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

            // The first four characters choose the layout. Any prefix other than G120 or G130
            // falls to the final else and returns PARSE_DATA_ERROR.
            if ("G120" == rep.Substring(0, 4))
            {
                //신용카드
                RMgr.PluseOffset(4);
                // ParseResult is called in reply order with fixed widths. The fields before the
                // return code take 92 characters after the 4 skipped by PluseOffset, so changing
                // any width moves every later field.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEVICE_VERSION, 5, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                // Amount and tax are read with REMOVE_FRONT_ZERO_STRING, and
                // ParseApprovalResultData later reads these two values as integers.
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 10, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
                RMgr.ParseResult(CPaymentStatic.TAX, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
                RMgr.ParseResult(CPaymentStatic.SERVICE, 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[비과세]", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                String strReturnCode = "";
                if (false == RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strReturnCode))
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                // Only "0000" and "0001" let parsing go on to the message and card fields. Any
                // other code stops here, so strRefExplain is not set and the later fields are not
                // read.
                if ("0000" != strReturnCode && "0001" != strReturnCode)
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                // The rest of the record follows. Titles in square brackets are stored under those
                // literal strings instead of CPaymentStatic keys, so lookups must use exactly the
                // same text.
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 80, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 40, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[매입일련번호]", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[거래종류명]", 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[카드종류]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[발급사코드]", 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[가맹점번호]", 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[DDC 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[EDC 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[전표구분]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[전표번호]", 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[전표구분명]", 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[KeyIn 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[DCC 업체 분]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[DCC 응답여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[자국통화코드]", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[자국통화금액]", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[자국통화 소수점단위]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[환율응답]", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[환율의 소수점단위]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[역 환율]", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[역 환율의 소수점단위]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Inverted Rate Displat Unit]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[MarkUp Percentage]", 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[MarkUp Percentage 표시]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission Percentage]", 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission Percentage Minor Unit]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission통화 Number]", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission통화 Number]", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission Amount Minor Unit]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[RateId]", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[영문전표출력여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[가맹점데이터]", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[여유필드]", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else if ("G130" == rep.Substring(0, 4))
            {
                //현금영수증
                RMgr.PluseOffset(4);
                // The G130 layout matches the G120 one field for field; only the prefix check
                // differs, so a width change in one block has to be made in the other too.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEVICE_VERSION, 5, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 10, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
                RMgr.ParseResult(CPaymentStatic.TAX, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
                RMgr.ParseResult(CPaymentStatic.SERVICE, 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[비과세]", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

                // The return code is checked in the same way as for G120: a missing code, or one
                // other than "0000" or "0001", ends parsing.
                String strReturnCode2 = "";
                if (false == RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strReturnCode2))
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                if ("0000" != strReturnCode2 && "0001" != strReturnCode2)
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 80, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 40, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[매입일련번호]", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[거래종류명]", 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[카드종류]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[발급사코드]", 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[가맹점번호]", 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[DDC 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[EDC 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[전표구분]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[전표번호]", 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[전표구분명]", 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[KeyIn 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[DCC 업체 분]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[DCC 응답여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[자국통화코드]", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[자국통화금액]", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[자국통화 소수점단위]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[환율응답]", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[환율의 소수점단위]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[역 환율]", 9, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[역 환율의 소수점단위]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Inverted Rate Displat Unit]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[MarkUp Percentage]", 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[MarkUp Percentage 표시]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission Percentage]", 8, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission Percentage Minor Unit]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission통화 Number]", 3, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission통화 Number]", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[Commission Amount Minor Unit]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[RateId]", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[영문전표출력여부]", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[가맹점데이터]", 50, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult("[여유필드]", 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
            }
            else
            {
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // strResultValue stays empty unless a case below finds the return code.
            String strResultValue = "";

            // The three handled payment types read the same two fields. Any other eType leaves
            // strResultValue empty, so the method returns UNKNOWN_ERROR whatever the reply says.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    {
                        // The title and explain lists are read in parallel by index. If a title
                        // appears more than once, the last match wins.
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strResultValue = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain = RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
                    {
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strResultValue = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain = RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;

                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                    {
                        for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
                        {
                            if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                            {
                                strResultValue = RMgr.m_Result.m_strExplainList[i];
                            }
                            else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                            {
                                strRefExplain = RMgr.m_Result.m_strExplainList[i];
                            }
                        }
                    }
                    break;
            }

            // Only "0000" counts as success. A "0001" reply passed the earlier check and was fully
            // parsed, with strRefExplain filled, but still returns UNKNOWN_ERROR here.
            if (strResultValue == "0000")
            {
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// Runs the same close, open and check sequence as Request_ProcessInfo, reports the outcome
        /// in message boxes instead of return codes, and returns a plain bool.
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            CloseCom();

            // The baud rate comes from CPaymentMgr, as in the normal exchange. If opening fails,
            // the method returns without closing, since nothing opened.
            if (InitializeComB(iPort, CPaymentMgr.GetCurrentBaudRate()) == 0)
            {
                MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 9600 / 단말기 POS연동 설정 을 확인해 주세요.");
                return false;
            }

            // 잘 연결됐다면 연결 확인 명령
            if (CheckTerm() == 0)
            {
                // The port opened but the terminal did not answer, so it is closed before
                // returning false.
                MessageBox.Error("[단말기 통신 테스트 실패]\n단말기를 껐다가 켜주세요. ");
                CloseCom();
                return false;
            }

            //인경우 정상인 상태이므로 취소명령을 보내보자, 일련번호 그대로 출력해 줌...   
            string tmp = "ZZ9990000000000000000000000000000000000000000000000                                        00                    1                                        ";
            Int32 retC = SendTotalCmd(tmp);

            // Success is reported once the open and check steps have passed, and the port is then
            // closed.
            MessageBox.Inform("단말기 연결 테스트 성공");

            CloseCom();

            return true;
        }
    }
}
