/*
 * Maps payment result codes to operator-facing message text, joins explain fields from an approval
 * result into one comma-separated string, and wraps eight card-terminal operations: approve and
 * cancel for credit card, cash, IC card and simple payment. Each wrapper checks the COM port
 * first. Approvals then also call WakeUpPrinter, and cancels go straight on. The wrapper then asks
 * CardTerminalFactory for the current ICardTerminal and passes its own arguments to that
 * terminal's method of the same name, returning the terminal's ECOMMON_PAYMENT_RETURN unchanged. A
 * failure code from any wrapper can be turned into text with GetErrorMsg, which shares no state
 * with the wrappers.
 */
using System;
using System.Windows.Forms;
using System.Management;

using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment.CardTerminals;

/*
 *  함수명  : GetErrorMsg                           
 *  Comment : 기능에 대한 Error Message    
 *  Input   : eErr : Err 코드 정보
 *  Output  : 
 *  Return  :  
 *  Version :  
 */
namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        /*
	        NAME   : GetErrorMsg                        
	        Return : string
	        Param1 : eErr
	        Comment: 에러 매세지
	    */
        public static string GetErrorMsg(ECOMMON_PAYMENT_RETURN eErr)
        {
            // Starts empty because the SUCCESS case assigns nothing, so an empty return value
            // means exactly SUCCESS; every other listed case sets non-empty text and the default
            // sets a fallback.
            string strErrMsg = "";
            // Cases are grouped by the prefix in the enum name (KFTC, NICE, KSNET, KOVAN, KICC,
            // KIS, KCP), followed by codes without a vendor prefix; each case only picks a string,
            // so adding a new enum value needs a case here or it will show the default text.
            switch (eErr)
            {
                // KFTC codes cover port open, ACK, timeout, status read, LRC, buffer overflow and
                // response read failures.
                case ECOMMON_PAYMENT_RETURN.KFTC_PARAM_ERROR:
                    strErrMsg = "파라미터 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_OPEN_COMPORT_ERROR:
                    strErrMsg = "포트 OPEN 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_ACK_ERROR:
                    strErrMsg = "ACK 미수신";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_TIME_OUT:
                    strErrMsg = "강제 종료 또는 Timeout";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_CHECK_STATUS_ERROR:
                    strErrMsg = "상태체크 응답데이터 읽기 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_FAILED_CHECK_LRC:
                    strErrMsg = "LRC 체크 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_OVERFLOW_BUFFER:
                    strErrMsg = "버퍼 Overflow";
                    break;
                case ECOMMON_PAYMENT_RETURN.KFTC_FAILED_RECEIVE_DATA:
                    strErrMsg = "거래 응답데이터 읽기 실패";
                    break;

                // NICE codes mix English and Korean text; NICE_REFUSE_APPROVAL and
                // KSNET_REFUSE_APPROVAL differ only by a trailing period.
                case ECOMMON_PAYMENT_RETURN.NICE_ALREADY_PORT_OPEN:
                    strErrMsg = "Already Port Open";
                    break;
                case ECOMMON_PAYMENT_RETURN.NICE_REQUEST_FAIL:
                    strErrMsg = "Request Fail (Cat Connect Fail) ";
                    break;
                case ECOMMON_PAYMENT_RETURN.NICE_RESPONSE_FAIL:
                    strErrMsg = "Response Fail (After Cat Request), Time out";
                    break;
                case ECOMMON_PAYMENT_RETURN.NICE_LRC_FAIL_OR_CAT_CANCEL:
                    strErrMsg = "LRC Fail or CAT Cancel";
                    break;
                case ECOMMON_PAYMENT_RETURN.NICE_REFUSE_APPROVAL:
                    strErrMsg = "승인이 거절 되었습니다.";
                    break;
                // Several KSNET codes name progress states or successful outcomes rather than
                // failures, such as KSNET_INIT or KSNET_CHECK_NETWORK_SUCCESS, yet they still get
                // text here because the function returns text for any listed code, not only
                // errors.
                case ECOMMON_PAYMENT_RETURN.KSNET_INIT:
                    strErrMsg = "초기화";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_CHECK_NETWORK_SUCCESS:
                    strErrMsg = "통신상태 확인 시 정상응답(ACK)";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_CHECK_NETWORK_IC_CARD:
                    strErrMsg = "통신상태 확인 시 IC 카드 결합 상태(NAK)";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_START_COMMUNICATION:
                    strErrMsg = "통신시작";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_SEND_MONEY_RES:
                    strErrMsg = "금액전송응답";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_REMOVE_IC_CARD:
                    strErrMsg = "IC 카드제거 (통신 전)";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_BLOCK_IC_CARD:
                    strErrMsg = "IC 카드 Block";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_FALL_BACK:
                    strErrMsg = "Fallback";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_FIRST_REJECTION:
                    strErrMsg = "1차 거절";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_START_DIGITAL_SIGN:
                    strErrMsg = "전자서명시작";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_END_DIGITAL_SIGN:
                    strErrMsg = "전자서명종료";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_ERROR_COMMUNICATION:
                    strErrMsg = "통신장애";
                    break;
                // The four network-cancel pairs below split by cause (communication fault, IC card
                // removal, second rejection) and by whether the cancel succeeded, giving eight
                // distinct messages.
                case ECOMMON_PAYMENT_RETURN.KSNET_COMMUNICATION_CANCEL_NET_SUCCESS:
                    strErrMsg = "통신장애로 인한 망취소 성공";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_COMMUNICATION_CANCEL_NET_FAIELD:
                    strErrMsg = "통신장애로 인한 망취소 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_SUCCESS_REMOVE_IC_CARD:
                    strErrMsg = "IC 제거에 따른 망취소 성공";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_FAIELD_REMOVE_IC_CARD:
                    strErrMsg = "IC 제거에 따른 망취소 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_SUCCESS_SECOND_REJECTION:
                    strErrMsg = "2차 거절에 따른 망취소 성공";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_FAILED_SECOND_REJECTION:
                    strErrMsg = "2차 거절에 따른 망취소 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_WINDOWS_SYSTEM_ERROR:
                    strErrMsg = "윈도우 시스템 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_FAILED_OPEN_COMPORT:
                    strErrMsg = "결제기 포트 오픈 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_FAILED_COMMUNICATE:
                    strErrMsg = "결제기의 통신 상태 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KSNET_REFUSE_APPROVAL:
                    strErrMsg = "승인이 거절 되었습니다";
                    break;
                // KOVAN texts are written as instructions to the operator, such as retrying,
                // checking the serial port or pressing the terminal's end button.
                case ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_COMMUICATION:
                    strErrMsg = "통신장애, 재시도해 주세요.";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_SERIAL_PORT_OPEN:
                    strErrMsg = "POS 의 시리얼 포트 확인 해 주세요.";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_INIT:
                    strErrMsg = "결제기 초기화 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY:
                    strErrMsg = "재 시도해 주세요.";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_PUSH_END_BUTTON:
                    strErrMsg = "단말기 종료 버튼을 눌러주세요.";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_VAN_CONFIG:
                    strErrMsg = "밴사 환경설정 파일 확인 요망";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_APPROVAL_RETRY:
                    strErrMsg = "승인 여부 확인 후 재시도 요망";
                    break;
                // KOVAN_ERROR_RETRY_12 and KOVAN_ERROR_RETRY_13 map to the same text, so only the
                // enum value tells them apart.
                case ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY_12:
                    strErrMsg = "재 시도 요망";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY_13:
                    strErrMsg = "재 시도 요망";
                    break;
                case ECOMMON_PAYMENT_RETURN.KOVAN_REMOVE_IC_CARD:
                    strErrMsg = "단말기에서 카드를 제거해주세요.";
                    break;

                // KICC codes separate a parse failure of the received message from a length
                // failure.
                case ECOMMON_PAYMENT_RETURN.KICC_ERROR_PARSE_PACKET:
                    strErrMsg = "받은 전문의 분석 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KICC_ERROR_PARSE_PACKET2:
                    strErrMsg = "받은 전문의 길이 에러";
                    break;
                // KIS codes cover a missing original deal, an already cancelled deal, wrong input,
                // server connection failure and three outcomes of the terminal's automatic
                // handling after a timeout.
                case ECOMMON_PAYMENT_RETURN.KIS_ORIGINAL_DEAL_NOT_EXIST:
                    strErrMsg = "원거래 미존재";
                    break;
                case ECOMMON_PAYMENT_RETURN.KIS_ALREADY_CANCELLED:
                    strErrMsg = "기 취소 거래";
                    break;
                case ECOMMON_PAYMENT_RETURN.KIS_WRONG_PUSH_NUMBER:
                    strErrMsg = "번호 입력 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.KIS_ERROR_NETWORK:
                    strErrMsg = "네트워크 오류. KIS서버 접속 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.KIS_TIMEOUT_NET_SUCCESS:
                    strErrMsg = "Timeout발생 후 단말기에서 자동 망상 처리 성공";
                    break;
                case ECOMMON_PAYMENT_RETURN.KIS_TIMEOUT_NET_TIMEOUT:
                    strErrMsg = "Timeout발생 후 단말기에서 자동 망상 처리 Timeout";
                    break;
                case ECOMMON_PAYMENT_RETURN.KIS_TIMEOUT_NET_CANCEL:
                    strErrMsg = "Timeout발생 후 단말기에서 자동 망상 처리실패";
                    break;
                // This KSNET code sits among the KIS and KCP cases; its text tells the operator to
                // enter the terminal number in the payment device settings.
                case ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO:
                    strErrMsg = "단말기번호가 설정 되지 않았습니다. 결제기 설정에서 입력 해 주세요.";
                    break;
                // KCP codes report library init and release errors, key/value errors and a
                // duplicate-call error.
                case ECOMMON_PAYMENT_RETURN.KCP_ERROR_INIT_LIBRARY:
                    strErrMsg = "라이브러리 초기화 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KCP_ERROR_RELEASE_LIBRARY:
                    strErrMsg = "라이브러리 종료 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KCP_ERROR_KEY_VALUE:
                    strErrMsg = "Key or Value 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.KCP_ERROR_DUPLICATE:
                    strErrMsg = "libKCP 중복호출 오류";
                    break;

                // From here the codes carry no vendor prefix and can come from any terminal
                // implementation.
                case ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE:
                    strErrMsg = "결제기 타입 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER:
                    strErrMsg = "메소드 입력 파라메터 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.CHECK_CONNECT_ERROR:
                    strErrMsg = "연결 체크 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.APPROVAL_REQ_ERROR:
                    strErrMsg = "승인 요청 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR:
                    strErrMsg = "리턴값 파싱 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.RECEIVED_EMPTY_DATA:
                    strErrMsg = "수신 데이터 없음";
                    break;
                case ECOMMON_PAYMENT_RETURN.TOTAL_DATA_REQ_FAILED:
                    strErrMsg = "통합 데이터 요청 실패";
                    break;
                case ECOMMON_PAYMENT_RETURN.SEND_DATA_ERROR:
                    strErrMsg = "데이터 전송 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.SEND_ACK_ERROR:
                    strErrMsg = "ACK 송신 오류";
                    break;
                // RECEIVE_EOT_ERROR returns the same text as RECEIVED_EMPTY_DATA, so a log that
                // needs to tell them apart must record the enum value, not the message.
                case ECOMMON_PAYMENT_RETURN.RECEIVE_EOT_ERROR:
                    strErrMsg = "수신 데이터 없음";
                    break;
                case ECOMMON_PAYMENT_RETURN.TERMINAL_ID_ERROR:
                    strErrMsg = "단말기 ID 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.DCC_OFFER_ERROR:
                    strErrMsg = "DCC Offer 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.RFCARD_RECOGNITION_ERROR:
                    strErrMsg = "RF 카드인식 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.SEND_NAK_ERROR:
                    strErrMsg = "NAK 송신 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.THREAD_ERROR:
                    strErrMsg = "쓰레드 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.TIMEOUT_END_ERROR:
                    strErrMsg = "타임아웃 종료 오류";
                    break;
                // CANCEL_PROCESS gets a plain "cancelled" text rather than an error wording.
                case ECOMMON_PAYMENT_RETURN.CANCEL_PROCESS:
                    strErrMsg = "취소 되었습니다";
                    break;
                // This is the code the four approval wrappers below return when WakeUpPrinter
                // reports false.
                case ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR:
                    strErrMsg = "결제기 인쇄 초기화 에러";
                    break;


                //COMMON
                case ECOMMON_PAYMENT_RETURN.COMMON_INIT_DEVICE_ERROR:
                    // COMMON_INIT_DEVICE_ERROR shares its text with KOVAN_ERROR_INIT, and
                    // COMMON_APPROVAL_REQ_ERROR shares its text with APPROVAL_REQ_ERROR.
                    strErrMsg = "결제기 초기화 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.COMMON_APPROVAL_REQ_ERROR:
                    strErrMsg = "승인 요청 에러";
                    break;
                // The two COMMON timeouts get different wording: one for waiting on a response,
                // one for the terminal's response time running out.
                case ECOMMON_PAYMENT_RETURN.COMMON_TIME_OUT:
                    strErrMsg = "응답 대기 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.COMMON_TIME_OUT2:
                    strErrMsg = "결제기 응답 시간 종료";
                    break;


                // The remaining cases cover terminal cancel, input format, forced close, and
                // failures of the COM port, terminal link, sockets, timer and serial transport.
                case ECOMMON_PAYMENT_RETURN.TERMINAL_CANCEL:
                    strErrMsg = "단말기 취소";
                    break;
                case ECOMMON_PAYMENT_RETURN.INPUT_MSG_FORMAT:
                    strErrMsg = "입력 메시지 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.FORCE_CLOSE:
                    strErrMsg = "사용자 강제 종료";
                    break;
                case ECOMMON_PAYMENT_RETURN.COMPORT_OPEN_CLOSE_ERROR:
                    strErrMsg = "COMPORT 열기/닫기 에러";
                    break;
                // COMPORT_CONNECT_ERROR is the code all eight wrappers below return when
                // CheckComPort reports false.
                case ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR:
                    strErrMsg = "COMPORT 접속 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.COMPORT_DISCONNECT_ERROR:
                    strErrMsg = "COMPRT 연결 끊김 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.TERMINAL_CONNECT_ERROR:
                    strErrMsg = "결제기 연결 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.TERMINAL_WRITE_ERROR:
                    strErrMsg = "결제기 쓰기 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.TERMINAL_READ_ERROR:
                    strErrMsg = "결제기 읽기 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.SOCKET_CONNECT_ERROR:
                    strErrMsg = "소켓 접속 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.SOCKET_DISCONNECT_ERROR:
                    strErrMsg = "소켓 연결 끊김 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.SOCKET_ERROR:
                    strErrMsg = "소켓 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.SOCKET_READ_ERROR:
                    strErrMsg = "소켓 읽기 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.SOCKET_WRITE_ERROR:
                    strErrMsg = "소켓 쓰기 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.VAN_SOCKET_DISCONNECT:
                    strErrMsg = "거래중 VAN과 소켓이 끊어짐";
                    break;
                case ECOMMON_PAYMENT_RETURN.TIMER_ERROR:
                    strErrMsg = "타이머 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.STARTRAN_TIME_OUT:
                    strErrMsg = "스타벤 타임 오버 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.COMPORT_ERROR:
                    strErrMsg = "ComPort로 연 결 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.SERIAL_RECV_DATA_ERROR:
                    strErrMsg = "Serial로 전문 수신 DATA 에러";
                    break;
                case ECOMMON_PAYMENT_RETURN.SERIAL_RECV_TIMEOUT:
                    strErrMsg = "응답 시간 초과";
                    break;
                case ECOMMON_PAYMENT_RETURN.NAK_RECEIVE:
                    strErrMsg = "Serial 확인 요망";
                    break;
                case ECOMMON_PAYMENT_RETURN.SERIAL_PORT_ERROR:
                    strErrMsg = "시리얼 연결 오류";
                    break;
                case ECOMMON_PAYMENT_RETURN.SERIAL_PORT_ERROR1:
                    strErrMsg = "Did not create a serial class";
                    break;
                case ECOMMON_PAYMENT_RETURN.SERIAL_PORT_ERROR2:
                    strErrMsg = "시리얼 사용중";
                    break;

                // SUCCESS deliberately leaves strErrMsg empty so callers can show nothing.
                case ECOMMON_PAYMENT_RETURN.SUCCESS:
                    break;

                // Any value without a case, including UNKNOWN_ERROR, lands here and gets a message
                // asking the user to check the terminal connection.
                default:
                    strErrMsg = "UNKNOWN ERROR : 단말기와 연결을 확인 해 주세요.";
                    break;
            }

            // The method never returns null: the result is either empty (SUCCESS) or one of the
            // texts above.
            return strErrMsg;
        }

        //메시지에 Explain 정보를 추가하기 위한 함수
        public static void AddExplainString(CApprovalResultMgr RMgr, int i, string title, ref string strRefExplain)
        {
            // Reads entry i of the result's explain list and appends it to the caller's
            // accumulator; i must be a valid index into m_strExplainList and the entry must be
            // non-null, or the lookup or the Trim call throws.
            string strExplain;
            // Trim(' ') strips only space characters, so tabs or line breaks around the text are
            // kept, and an entry of only spaces becomes empty.
            strExplain = RMgr.m_Result.m_strExplainList[i].Trim(' ');
            // Empty entries are skipped entirely so they never add a stray comma. Example:
            // accumulator "", entries "A ", "   ", " B" give "A", then unchanged "A", then "A,B".
            if (strExplain != "")
            {
                // A comma goes in only when something is already in the accumulator, so the first
                // piece has no leading separator and later pieces are joined with single commas.
                if (strRefExplain != "")
                    strRefExplain += ",";

                strRefExplain += strExplain;
            }
        }

        /*
    NAME   : Approval_CreditCard
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 거래금액
    Param3 : 할부개월수
    Param4 : 봉사료
    Param5 : 부가세
    Param6 : 카드전용단말기의 DISPLAY 사용여부
    Param7 : 복수거래처 사용여부
    Param8 : 단말기 번호
    Param9 : 전표출력여부
    Param10 : 면세여부
    Param11 : 승인요청 Param 정보
    Param12 : 승인요청응답 전문 수신 후 리턴 정보
    Param13 : 승인요청응답 전문 송신 정보
    Comment: 결제기로 카드 승인 요청
*/
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                                    bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // The port is checked before anything else; on failure the method returns at once and
            // strInMsg and strOutMsg are left exactly as the caller passed them.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            // The printer wake-up runs only after the port check passes; a false result stops the
            // approval before any request reaches the terminal.
            if (!WakeUpPrinter())
            {
                return ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR;
            }

            // UNKNOWN_ERROR is only a starting value; the terminal call on the next statements
            // always overwrites it.
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // The wrapper does not choose a vendor itself; whichever ICardTerminal the factory
            // returns receives the request, so switching terminals means changing the factory, not
            // this method.
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // All arguments, including the approval parameter object, go through as given; the ref
            // messages let the terminal fill in the request and response texts, which this wrapper
            // neither reads nor alters.
            eRet = oCardTerminal.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer,
                                                                 strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

            return eRet;
        }

        /*
    NAME   : Cancel_CreditCard
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 원거래 승인요청응답 정보
    Param3 : 카드전용단말기의 DISPLAY 사용여부
    Param4 : 복수거래처 사용여부
    Param5 : 단말기 번호
    Param6 : 전표출력여부
    Param7 : 취소요청 Param 정보(Ex. 취소사유 등)
    Param8 : 취소요청전문
    Param9 : 취소요청응답전문
    Comment: 결제기로 카드 승인 취소 요청
*/

        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display,
                                                               bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // Cancels check only the port; unlike the approvals, no printer wake-up happens before
            // the terminal is called.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // The same factory lookup as the approvals, so a cancel goes to the implementation
            // that is current when it is called.
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // PD carries the original approval's details and param carries cancel options; both
            // are passed on untouched along with the ref messages.
            eRet = oCardTerminal.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param,
                                                            ref strIn, ref strOutMsg); 

            return eRet;
        }

        /*
    NAME   : Approval_Cash
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 거래구분
    Param3 : 거래금액
    Param4 : 봉사료
    Param5 : 부가세
    Param6 : 카드전용단말기의 DiSPLAY 사용여부
    Param7 : 복수거래처 사용여부
    Param8 : 단말기 번호
    Param9 : 전표출력여부
    Param10 : 면세여부
    Param11 : 승인요청전문
    Param12 : 승인요청응답전문
    Comment: 결제기로 현금 승인 요청
*/
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display,
                                                                                        bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Cash approval follows the approval order: port check first, then printer wake-up,
            // then the terminal call.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            // A false result returns WAKE_UP_PRINTER_ERROR before the terminal sees any request.
            if (!WakeUpPrinter())
            {
                return ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            // The factory result is used once for this single request.
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // strDeal_Separation is forwarded as given; cash approval takes no installment months
            // and no parameter object.
            eRet = oCardTerminal.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No,
                                                               bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

            return eRet;
        }

        /*
    NAME   : Cancel_Cash
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 원거래 승인요청응답 정보
    Param3 : 취소사유코드
    Param4 : 결제기의 DiSPLAY 사용여부
    Param5 : 복수거래처 사용여부
    Param6 : 단말기 번호
    Param7 : 전표출력여부
    Param8 : 취소요청전문
    Param9 : 취소요청응답전문
    Comment: 결제기로 현금 승인 취소 요청
*/
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display,
                                                               bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Cash cancel checks only the port before delegating, like the other cancels.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // The cash cancel reason code is passed through to the terminal as the caller chose
            // it.
            eRet = oCardTerminal.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                                                     ref strInMsg, ref strOutMsg);

            return eRet;
        }

        /*
    NAME   : Approval_ICCard
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 거래금액
    Param3 : 봉사료
    Param4 : 부가세
    Param5 : 카드전용단말기의 DiSPLAY 사용여부
    Param6 : 복수거래처 사용여부
    Param7 : 단말기 번호
    Param8 : 전표출력여부
    Param9 : 면세여부
    Param10 : 승인요청전문
    Param11 : 승인요청응답전문
    Comment: 결제기로 I.C 카드 승인 요청
*/
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display,
                                                                                    bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, 
                                                                                    ref string strInMsg, ref string strOutMsg)
        {

            // IC card approval uses the same order as the other approvals: port, printer, then
            // terminal.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            // A false result from WakeUpPrinter ends the call with WAKE_UP_PRINTER_ERROR.
            if (!WakeUpPrinter())
            {
                return ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // Unlike the credit card approval, no installment months or parameter object are
            // passed for an IC card.
            eRet = oCardTerminal.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer,
                                                                strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

            return eRet;
        }

        /*
    NAME   : Cancel_ICCard
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 원거래 승인요청응답 정보
    Param3 : 카드전용단말기의 DiSPLAY 사용여부
    Param4 : 복수거래처 사용여부
    Param5 : 단말기 번호
    Param6 : 전표출력여부
    Param7 : 취소요청전문
    Param8 : 취소요청응답전문
    Comment: 결제기로 I.C 카드 승인 취소 요청
*/
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display,
                                                               bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // IC card cancel returns COMPORT_CONNECT_ERROR at once if the port check fails,
            // without a printer step.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // The original payment detail and the ref message strings go through unchanged.
            eRet = oCardTerminal.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                                                    ref strInMsg, ref strOutMsg);  

            return eRet;
        }

        /*
    NAME   : Approval_SimplePayment
    Return : ECOMMON_PAYMENT_RETURN
    Param1 : 카드전용단말기와 연결된 COM PORT 번호
    Param2 : 거래금액
    Param3 : 할부개월수
    Param4 : 봉사료
    Param5 : 부가세 
    Param6 : 카드전용단말기의 DISPLAY 사용여부
    Param7 : 복수거래처 사용여부
    Param8 : 단말기 번호
    Param9 : 전표출력여부
    Param10 : 면세여부
    Param11 : 간편결제 승인요청 Param 정보
    Param12 : 승인요청응답 전문 수신 후 리턴 정보
    Param13 : 승인요청응답 전문 송신 정보
    Comment: 결제기로 간편결제 승인 요청
*/
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                                    bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Simple payment approval has the same shape as the credit card approval, with a
            // SimplePaymentApprovalParam in place of CardApprovalParam.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            // The printer is woken only after the port check has passed.
            if (!WakeUpPrinter())
            {
                return ECOMMON_PAYMENT_RETURN.WAKE_UP_PRINTER_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // The terminal's return code comes back to the caller without translation; GetErrorMsg
            // can turn it into text.
            eRet = oCardTerminal.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer,
                                                                 strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

            return eRet;
        }

        /*
        NAME   : Cancel_SimplePayment
        Return : ECOMMON_PAYMENT_RETURN
        Param1 : 카드전용단말기와 연결된 COM PORT 번호
        Param2 : 원거래 승인요청응답 정보
        Param3 : 카드전용단말기의 DISPLAY 사용여부
        Param4 : 복수거래처 사용여부
        Param5 : 단말기 번호
        Param6 : 전표출력여부
        Param7 : 취소요청 Param 정보
        Param8 : 취소요청전문
        Param9 : 취소요청응답전문
        Comment: 결제기로 간편결제 승인 취소 요청
    */
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display,
                                                               bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // Simple payment cancel checks only the port, then hands PD and the
            // SimplePaymentCancelParam to the current terminal.
            if (!CheckComPort(iComPort))
            {
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            ICardTerminal oCardTerminal = CardTerminalFactory.GetCardTerminal();

            // The ref strIn and strOutMsg are filled only by the terminal call, so they stay
            // unchanged when the port check fails.
            eRet = oCardTerminal.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param,
                                                            ref strIn, ref strOutMsg);

            return eRet;
        }
    }
}
