using System;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Each member is an integer result code from a payment module. The codes are grouped into one
    /// numeric range per terminal vendor, so a caller can map a returned number back to exactly one
    /// meaning. Keep each value unique.
    /// </summary>
    public enum ECOMMON_PAYMENT_RETURN     // 리턴 값 중복되게 만들지 말 것
    {
        // 결제모듈 공통
        UNKNOWN_ERROR = 0,

        /// <summary>
        /// Success is the only positive code in this enum. Every failure is zero or negative.
        /// </summary>
        SUCCESS = 1,
        TERMINAL_CANCEL = -1,
        INPUT_MSG_FORMAT = -2,
        FORCE_CLOSE = -3,


    /// <summary>
    /// The -10 to -12 range covers opening, connecting and disconnecting the COM port.
    /// </summary>
    COMPORT_OPEN_CLOSE_ERROR = -10,
        COMPORT_CONNECT_ERROR = -11,
        COMPORT_DISCONNECT_ERROR = -12,


        /// <summary>
        /// The -20 to -22 range covers talking to the terminal itself.
        /// </summary>
        TERMINAL_CONNECT_ERROR = -20,
        TERMINAL_WRITE_ERROR = -21,
        TERMINAL_READ_ERROR = -22,


        /// <summary>
        /// The -30 to -35 range covers network socket failures, including loss of the VAN socket.
        /// </summary>
        SOCKET_CONNECT_ERROR = -30,
        SOCKET_DISCONNECT_ERROR = -31,
        SOCKET_ERROR = -32,
        SOCKET_READ_ERROR = -33,
        SOCKET_WRITE_ERROR = -34,
        VAN_SOCKET_DISCONNECT = -35,


        TIMER_ERROR = -40,
        STARTRAN_TIME_OUT = -41,

        // 시리얼
        COMPORT_ERROR = -44,
        SERIAL_RECV_DATA_ERROR = -45,
        SERIAL_RECV_TIMEOUT = -46,
        NAK_RECEIVE = -47,

        SERIAL_PORT_ERROR = -55,
        SERIAL_PORT_ERROR1 = -56,

        SERIAL_PORT_ERROR2 = -98,

        // ERPS 에러코드 (-1000045 ~ -1000000)
        // ERPS는 -1000045 ~ -1000042까지 사용함
        COMMON_TIME_OUT = -1000042,
        COMMON_INIT_DEVICE_ERROR = -1000043,
        COMMON_APPROVAL_REQ_ERROR = -1000044,
        COMMON_TIME_OUT2 = -1000045,

        // 다우 이지체크카드
        ERROR_DEVICE_TYPE = -101,
        INPUT_METHOD_PARAMETER = -102,
        CHECK_CONNECT_ERROR = -103,
        APPROVAL_REQ_ERROR = -104,
        PARSE_DATA_ERROR = -105,
        WAKE_UP_PRINTER_ERROR = -106,

        // KSNET
        RECEIVED_EMPTY_DATA = -1000,
        TOTAL_DATA_REQ_FAILED = -1001,
        SEND_DATA_ERROR = -1002,
        SEND_ACK_ERROR = -1003,
        RECEIVE_EOT_ERROR = -1004,
        CANCEL_PROCESS = -1005,
        TERMINAL_ID_ERROR = -1006,
        DCC_OFFER_ERROR = -1007,
        RFCARD_RECOGNITION_ERROR = -1008,
        SEND_NAK_ERROR = -1009,
        THREAD_ERROR = -1010,
        TIMEOUT_END_ERROR = -1011,

        // NICE
        NICE_RESPONSE_FAIL = -2000,
        NICE_PORT_OPEN_ERROR = -2001,
        NICE_ALREADY_PORT_OPEN = -2002,
        NICE_REQUEST_FAIL = -2003,         // 소비자 결제 요청 실패
        NICE_LRC_FAIL_OR_CAT_CANCEL = -2004,  // 통신 실패
        NICE_REFUSE_APPROVAL = -2005,         // 상기단말기는 당사대리점을 통해 설치된 단말기가 아님

        // KFTC
        KFTC_PARAM_ERROR = -3000,
        KFTC_OPEN_COMPORT_ERROR = -3001,
        KFTC_ACK_ERROR = -30002,
        KFTC_TIME_OUT = -3003,
        KFTC_CHECK_STATUS_ERROR = -3004,
        KFTC_FAILED_CHECK_LRC = -3005,
        KFTC_OVERFLOW_BUFFER = -3006,
        KFTC_FAILED_RECEIVE_DATA = -3007,

        // KSNET
        KSNET_INIT = -4000,
        KSNET_CHECK_NETWORK_SUCCESS = -4001,
        KSNET_CHECK_NETWORK_IC_CARD = -4002,
        KSNET_START_COMMUNICATION = -4003,
        KSNET_SEND_MONEY_RES = -4004,
        KSNET_REMOVE_IC_CARD = -4005,
        KSNET_BLOCK_IC_CARD = -4006,
        KSNET_FALL_BACK = -4007,
        KSNET_FIRST_REJECTION = -4008,
        KSNET_START_DIGITAL_SIGN = -4009,
        KSNET_END_DIGITAL_SIGN = -4010,
        KSNET_ERROR_COMMUNICATION = -4011,
        KSNET_COMMUNICATION_CANCEL_NET_SUCCESS = -4012,
        KSNET_COMMUNICATION_CANCEL_NET_FAIELD = -4013,
        KSNET_CACEL_NET_SUCCESS_REMOVE_IC_CARD = -4014,
        KSNET_CACEL_NET_FAIELD_REMOVE_IC_CARD = -4015,
        KSNET_CACEL_NET_SUCCESS_SECOND_REJECTION = -4016,
        KSNET_CACEL_NET_FAILED_SECOND_REJECTION = -4017,

        // KSNET CAT모드(이건 CPP DLL에러코드)
        KSNET_WINDOWS_SYSTEM_ERROR = -4500,        // 윈도우 API(FileWrite, FileRead) 호출 에러
        KSNET_FAILED_OPEN_COMPORT = -4501,         // 시리얼포트 오픈 실패시
        KSNET_FAILED_COMMUNICATE = -4502,          // 결제 통신 오류시 
        KSNET_REFUSE_APPROVAL = -4503,             // KSNet DLL과의 약속된 코드가 잘못 왔을 때(이 오류는 윈도우 FILE API에러 코드 리턴 중)

        // KOVAN
        KOVAN_ERROR_COMMUICATION = -5001,        // 전송오류
        KOVAN_CHECK_SERIAL_PORT_OPEN = -5002,    // 장비회신요망
        KOVAN_ERROR_INIT = -5003,                // 카드 재투입하여 주십시요
        KOVAN_ERROR_RETRY = -5004,               // 다시 거래하십시요
        KOVAN_ERROR_PUSH_END_BUTTON = -5005,     // 키입력 취소
        KOVAN_CHECK_VAN_CONFIG = -5010,          // 단말기 설정에 문제가 있습니다. 설치사에 문의 바랍니다.
        KOVAN_CHECK_APPROVAL_RETRY = -5011,      // 승인을 확인하지 못했습니다. 재시도 하십시요
        KOVAN_ERROR_RETRY_12 = -5012,            // 취소 거래로 재거래 하십시요.
        KOVAN_ERROR_RETRY_13 = -5013,            // 다른 카드를 인식시켜 주십시요.
        KOVAN_REMOVE_IC_CARD = -5014,            // 거래 오류, 카드를 제거하였다가 다시 투입하여 주십시요.
        /// <summary>
        /// The KOVAN response codes use -5102 to -5111.
        /// </summary>
        KOVAN_RESPONSE_2 = -5102,                // 부분취소시 원거래 에러
        KOVAN_RESPONSE_3 = -5103,                // 취소시 응답코드
        KOVAN_RESPONSE_4 = -5104,                // 미지원카드사 전용 카드
        KOVAN_RESPONSE_5 = -5105,                // 사용할 수 없는 카드
        KOVAN_RESPONSE_6 = -5106,                // 사용할 수 없는 카드(VAN사 관리)
        KOVAN_RESPONSE_7 = -5107,                // 사용할 수 없는 카드(VAN사 제한)
        KOVAN_RESPONSE_8 = -5108,                // 첫번째 카드번호만 사용가능한 카드
        KOVAN_RESPONSE_9 = -5109,                // 카드번호 오류
        KOVAN_RESPONSE_10 = -5110,               // 미지원카드사
        KOVAN_RESPONSE_11 = -5111,               // 지원하지 않는 거래
        /// <summary>
        /// The KOVAN error codes map the terminal's own four-digit codes into the -5200 range. The
        /// member names keep the terminal code.
        /// </summary>
        KOVAN_ERROR_0000 = -5200,                // 다시 처리 바랍니다.
        KOVAN_ERROR_4001 = -5201,                // Void Error
        KOVAN_ERROR_4002 = -5202,                // 카드 또는 제조사 거래불가
        KOVAN_ERROR_4003 = -5203,                // 거래불가(출력)
        KOVAN_ERROR_4004 = -5204,                // 단말기 실행 오류
        KOVAN_ERROR_4005 = -5205,                // 단말기 구매자 거래불가
        KOVAN_ERROR_4006 = -5206,                // EMV에 의한 거래불가
        KOVAN_ERROR_4007 = -5207,                // 음성출력 없음
        KOVAN_ERROR_4008 = -5208,                // 음성출력 있음
        KOVAN_ERROR_5001 = -5209,                // 등록되지 않은 카드
        KOVAN_ERROR_5002 = -5210,                // 제조카드사 전용카드
        KOVAN_ERROR_5003 = -5211,                // 지원하지 않는 카드
        KOVAN_ERROR_5004 = -5212,                // 사용할 수 없는 카드
        KOVAN_ERROR_5005 = -5213,                // 카드사 관리 카드 거래불가
        KOVAN_ERROR_5006 = -5214,                // 본 카드로 제로페이 사용 불가된 카드
        KOVAN_ERROR_5007 = -5215,                // 가맹점 관리 카드 거래불가
        KOVAN_ERROR_5008 = -5216,                // 가맹점 금일 누적금액 초과
        KOVAN_ERROR_5009 = -5217,                // 거래 전 카드를 제거
        KOVAN_ERROR_5010 = -5218,                // 카드사 신용거래 한도초과
        KOVAN_ERROR_5011 = -5219,                // 카드사 신용거래 횟수 초과
        KOVAN_ERROR_5012 = -5220,                // 계약에 등록되지 않은 카드
        KOVAN_ERROR_5013 = -5221,                // 지정하지 않은 캐시백 발행대행사 발행요청
        KOVAN_ERROR_5014 = -5222,                // 네트워크 취소 실패, 망 취소 실패
        KOVAN_ERROR_5015 = -5223,                // 네트워크 실패, 망 오류
        KOVAN_ERROR_5016 = -5224,                // 은련 포인트 승인금액 초과
        KOVAN_ERROR_5017 = -5225,                // 제로페이계좌 변경불가
        KOVAN_ERROR_5018 = -5226,                // 사용라인 초과
        KOVAN_ERROR_7001 = -5227,                // 잘못된 LRC
        KOVAN_ERROR_7002 = -5228,                // 네트워크 응답 Null
        KOVAN_ERROR_7003 = -5229,                // 응답 Time Out
        KOVAN_ERROR_8001 = -5230,                // 미등록 가맹정보
        KOVAN_ERROR_8002 = -5231,                // Ready Request
        KOVAN_ERROR_8003 = -5232,                // Busy
        KOVAN_ERROR_8004 = -5233,                // 미지원 단말기
        KOVAN_ERROR_8005 = -5234,                // 미지원 결제수단 
        KOVAN_ERROR_8006 = -5235,                // 미지원 통신사
        KOVAN_ERROR_8324 = -5236,                // 망전환에러
        KOVAN_ERROR_8325 = -5237,                // 망전송에러
        KOVAN_ERROR_8326 = -5238,                // 망종료실패
        KOVAN_ERROR_8555 = -5239,                // 타임아웃시간 초과
        KOVAN_ERROR_8899 = -5240,                // 망연결실패
        KOVAN_ERROR_8999 = -5241,                // 상점코드에러
        KOVAN_ERROR_9999 = -5242,                // 알 수 없는 에러
                                 
        // KICC
        KICC_ERROR_PARSE_PACKET = -6000,                   // 패킷 분석 실패 입니다. 여러사용자 또는 여러 창에서 작업하지 마시고 포스 프로그램을 재시작 하세요.
        KICC_ERROR_PARSE_PACKET2 = -6001,                  // 패킷 파싱 오류
                                                           // KIS                                                        
        KIS_ORIGINAL_DEAL_NOT_EXIST = -7000,               // 원거래번호 없음 or 원거래금액 과다 
        KIS_ALREADY_CANCELLED = -7001,                     // 이미 취소 된 거래건
        KIS_WRONG_PUSH_NUMBER = -7002,                     // 승인번호 6자리 또는 10자리 입력 불가 에러
        KIS_ERROR_NETWORK = -7003,                         // 발신베이스에서 ErrorCode 를 보내준 상태. (SendKftcData 의 결과가 ERROR 인상태)
        KIS_TIMEOUT_NET_SUCCESS = -7004,                   // (타임아웃) 망취소 성공
        KIS_TIMEOUT_NET_TIMEOUT = -7005,                   // (타임아웃) 망취소 타임아웃으로 발생한 자료 전송시 발생하는 에러
        KIS_TIMEOUT_NET_CANCEL = -7006,                    // (타임아웃) 사용자가 망취소 동작시 발생하는 에러
                                                           // POS AGENT                                                        
        KIS_POS_AGENT_PRE_REJECT_APPROVAL = -8000,         // 서비스가 시작 하지 않은 상태에서 승인 시도    
        KIS_REJECT_CODE = -8001,                           // 승인결과 아래 [응답코드 및 메시지] 항목 참고  
                                                           // KSNET(CAT 방식)                                                        
        KSNET_KSCAT_NOT_EXIST_DEVICE_NO = -9000,           // 등록되지 않은 단말기 번호입니다.      
                                                           // KCP WIRE
        KCP_ERROR_INIT_LIBRARY = -10000,                   // 라이브러리 초기화
        KCP_ERROR_RELEASE_LIBRARY = -10001,                // 라이브러리 초기화
        KCP_ERROR_KEY_VALUE = -10002,                      // KEY 가 없는경우
        KCP_ERROR_DUPLICATE = -10003,                      // 중복키 에러(키값이 이미 있음)
                                                           // Through PaycoLgUplus
        KICC_WAITING_RESPONSE = -60000,                        // 결제 응답대기

        // KCP STREAM 16에서 Demon.dll에서 오는 코드 를 -100000을 더해서 리턴함
        // 데몬에서 조회한 응답값에서 숫자로 조합된 5자리 숫자가 리턴됨
        COMMON_DISPLAY_RECEIVE_MSG = -100000,    // 이 값을 더해서 나머지값은 데몬의 응답 코드하고 같음
    }

    /// <summary>
    /// These are reasons for cancelling a cash receipt, numbered 1 to 3.
    /// </summary>
    public enum ECANCEL_REASON_CODE_CASH
    {
        DEAL = 1,
        ERROR = 2,
        ETC = 3,
    }

    /// <summary>
    /// Selects how a parsed field is post-processed. For example, REMOVE_FRONT_ZERO_STRING strips
    /// leading zeros and REMOVE_BOTH_SPACE trims spaces.
    /// </summary>
    public enum EPARSE_RESULT_TYPE
    {
        DEFAULT = 0,
        REMOVE_FRONT_ZERO_STRING = 1,
        REMOVE_BOTH_SPACE = 2,
        NICE_CHECK_FILE_SPERATOR = 3,
        VARIABLE_SIZE = 4,
        CHECK_FILE_SPERATOR = NICE_CHECK_FILE_SPERATOR,
    }
}
