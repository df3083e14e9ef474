/*
 * Holds shared lookup data for card, cash-receipt and simple-payment integration. It has Korean
 * label strings used as keys for slip, terminal-response and firm-banking fields, and a 12 by 3
 * table of terminal integration variants indexed by VAN row and variant slot. It also has the VAN,
 * issuer, acquirer and simple-payment lists, plus the control bytes and response codes of terminal
 * frames. There are no methods: everything is static and set up during type initialization, so the
 * only ordering concern is the textual order of non-const static initializers. Several bank names
 * appear in both the card and securities sections of the issuer list, all with null codes.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Has no instance members, so everything is read through the class name. Most string keys from
    /// here to the table are plain static fields rather than const or readonly. That means they can
    /// be reassigned at runtime and cannot be used as switch case labels.
    /// </summary>
    internal class CPaymentStatic
    {
        //전표 쪽지
        public static string DEAL_DATE = "거래일시";
        /// <summary>
        /// Like the other keys here, each value is a Korean label that works as an identity for one
        /// slip field. It carries no width, format or type, so a mismatch in text is the only way
        /// two keys differ.
        /// </summary>
        public static string APPROVAL_NO = "승인번호";
        public static string AMOUNT = "거래금액";
        public static string TAX = "세금";
        public static string COMPANY_NAME = "발급사명";
        /// <summary>
        /// Label for the installment-months field of the slip.
        /// </summary>
        public static string MONTH = "할부개월";
        public static string PRINT_CARD_NO = "인쇄용카드번호";
        public static string DEVICE_NO = "단말기번호";
        /// <summary>
        /// Kept separate from DEVICE_NO, so the terminal number and the terminal's business
        /// registration number are looked up under different keys.
        /// </summary>
        public static string DEVICE_BUSINESS_NO = "단말기사업자번호";

        /// <summary>
        /// In the device table, useSimplePayment is true in only three slots: index 6 slot 1 and
        /// index 11 slots 1 and 2. Every slot leaves simplePayments null.
        /// </summary>
        public static string SIMPLE_TYPE = "간편결제 구분";
        public static string SIMPLE_TYPE_SUB = "간편결제 하위 구분";

        /// <summary>
        /// PAYMENT_CASH_NONE has the same text as STR_NONE and as the name of the first VAN entry,
        /// so comparing a value with any of the three gives the same result.
        /// </summary>
        public static string PAYMENT_CASH_NONE = "없음";
        public static string PAYMENT_CASH_DEDUCTION = "소득공제";
        public static string PAYMENT_CASH_EVIDENCE = "지출증빙";
        /// <summary>
        /// In the device table, useVoluntaryCashReceipt is true in five slots: index 6 slots 0 and
        /// 1, and all three slots of index 11.
        /// </summary>
        public static string PAYMENT_CASH_VOLUNTARY = "자진발급";


        /// <summary>
        /// The values hold only the label. The byte widths in the trailing notes are not enforced
        /// or padded anywhere in this class, so any length handling must happen where the message
        /// is parsed.
        /// </summary>
        public static string RETURN_CODE = "응답코드";                      //No 전문 72Byte
        public static string RETURN_MESSAGE = "응답메세지";                 //No 전문 32Byte
        public static string RETURN_MESSAGE2 = "응답메시지2";             //No 전문 16Byte
        public static string RETURN_MESSAGE3 = "응답메시지3";             //No 전문 20Byte
        public static string RETURN_MESSAGE4 = "응답메시지4";             //No 전문 64Byte
        public static string RETURN_MESSAGE5 = "응답메시지5";             //No 전문 32Byte
        public static string RETURN_MESSAGE6 = "응답메시지6";             //No 전문 32Byte
        /// <summary>
        /// OUTPUT_DISPLAY and OUTPUT_STATEMENT hold identical text. Used as keys in one dictionary,
        /// they address the same entry, so writing one replaces the other.
        /// </summary>
        public static string OUTPUT_DISPLAY = "출력제어";             //No 전문 42Byte
        //====================================================
        // 패킷 타입
        //====================================================
        public static string PACKET_TYPE = "패킷타입";              //No 전문 2Byte
        // 거래 결과
        public static string TRADE_TYPE = "거래구분";               //No 전문 1Byte

        // 펌뱅킹
        public static string SUBJECT_MAIN = "전문구분";
        /// <summary>
        /// Firm-banking message-kind and business-kind keys, which are static fields, unlike the
        /// const firm-banking keys further down.
        /// </summary>
        public static string SUBJECT_SUB = "업무구분";
        /// <summary>
        /// Aliases the transaction-unique-number key. This works although TRAND_ID is declared much
        /// further down, because TRAND_ID is const and substituted at compile time. If it were a
        /// plain static field, this initializer would run first in textual order and copy null.
        /// </summary>
        public static string DEAL_UNIQUE_NO = TRAND_ID;          //No 전문 22Byte
        //====================================================
        // 카드 승인/취소 전문
        //====================================================

        // 발급사
        public static string COMPANY_CODE = "발급사코드";             //No 전문 4Byte

        // 매입구분
        public static string PURCHASE_SEPARATION = "매입구분";  //No 전문 1Byte

        // 매입사
        public static string PURCHASE_COMPANY_CODE = "매입사코드";   //No 전문 4Byte
        /// <summary>
        /// The Acquirers list below leaves every code null, so a purchase company can be matched
        /// against it only by the name stored under this key.
        /// </summary>
        public static string PURCHASE_COMPANY_NAME = "매입사명";   //No 전문 16Byte

        // 가맹점 번호
        public static string MEMBER_STORE_NO = "가맹점번호";              //No 전문 15Byte

        // 가맹점 코드
        public static string MEMBER_STORE_CODE = "가맹점코드";           //No 전문 10Byte

        // 봉사료
        public static string SERVICE = "봉사료";                          //No 전문 9Byte

        // 출력제어 승인취소 전문수신문 (256Byte)
        //12.출력제어      X(42)
        public static string OUTPUT_STATEMENT = "출력제어";         //No 전문 42Byte

        // 원거래일자
        public static string ORIGINAL_DEAL_DATE = "원거래일자";      //No 전문 12Byte

        // 원승인번호
        public static string ORIGINAL_APPROVAL_NO = "원승인번호";      //No 전문 12Byte

        // 터미널 아이디
        public static string TERMINAL_ID = "터미널아이디";              //No 전문 16Byte

        // 단말기버전 (256Byte)
        public static string DEVICE_VERSION = "단말기 버전";          //No 전문 12Byte

        // 원거래금액(수정또는취소금액) (256Byte)
        public static string ORIGINAL_AMOUNT = "원거래금액";          //No 전문 9Byte

        /// <summary>
        /// Holds the two-character text "28", not a single control character like the STX and ETX
        /// bytes at the end of the class. Comparing it with a received byte or char therefore needs
        /// a conversion first.
        /// </summary>
        public static string FILE_SEPARATOR = "28";


        /// <summary>
        /// Notice and help-desk keys for one VAN's terminal responses. KSNET_HELP_DESK's value is
        /// the label for the server's reply on rejection, not a contact.
        /// </summary>
        public static string KSNET_NOTICE1 = "KSNET경고1";
        public static string KSNET_NOTICE2 = "KSNET경고2";
        public static string KSNET_HELP_DESK = "거절시서버응답";

        /// <summary>
        /// These response-status keys mix English values ("Status", "Message1", "Message2") with
        /// Korean labels for the standard and card-company response codes. Lookups must use the
        /// exact text, since an ordinal or case-sensitive comparison will not match a variant
        /// spelling.
        /// </summary>
        public static string KSNET_KSCAT_STATUS = "Status";
        public static string KSNET_KSCAT_DEFAULT_RES_CODE = "표준응답코드";
        public static string KSNET_KSCAT_CARD_RES_CODE = "카드사응답코드";
        public static string KSNET_KSCAT_MESSAGE1 = "Message1";
        public static string KSNET_KSCAT_MESSAGE2 = "Message2";


        /// <summary>
        /// Display strings for approval kinds. STR_NONE shares its text with PAYMENT_CASH_NONE, so
        /// the two are indistinguishable once stored as text.
        /// </summary>
        public static string STR_NONE = "없음";
        public static string STR_APPROVAL_CREDIT_CARD = "신용카드";
        public static string STR_APPROVAL_RECEIPT_CASH = "현금 영수증";
        /// <summary>
        /// Cash IC card approval applies where the device table sets bApplyCashICCard. That is four
        /// slots: index 1 slots 0 and 1, index 6 slot 0 and index 9 slot 0.
        /// </summary>
        public static string STR_APPROVAL_IC_CARD = "현금 IC 카드";
        public static string STR_APPROVAL_SIMPLE = "간편결제";
        public static string STR_LOCAL_CASH = "현금";
        public static string STR_APPROVAL_CANCEL = "취소";

        /// <summary>
        /// Marker key for the start of a header in one VAN's CAT exchange. Unlike most keys here,
        /// its value is uppercase English.
        /// </summary>
        public static string KSNET_CAT_MYBELL_START_HEADER = "MYBELL_START_HEADER";
        //====================================================
        // 카드 승인/취소 전문
        //====================================================

        #region NEW PAYMENT 결제기 리스트
        public static SPAYMENT_DEVICE_COMPANY[,] m_sPaymentDeviceCompanyData = new SPAYMENT_DEVICE_COMPANY[12, 3] {
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "결제기 없음", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = false, strShowDeatilDeviceInfoFlag = "", bCatDevice = true, strDetailDeviceInfo = "", strExtCode = "", bDeviceNumber = false, strPrintSetting = "", strExplain = "결제기 없음을 선택 하면 은행 및 카드사 승인 없이 결제 내역이 컴퓨터에 저장만 됩니다." , useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false},
                new SPAYMENT_DEVICE_COMPANY(),
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "DAOU((주)다우데이타)", bControlPrint = true, bApplyCashICCard = true, bMultipleApprovalMsgBox = false, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동(SV7500)",  strExtCode = EXTCODE_DAOU_SV7500_OLD, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 38400권장 (38400 , 57600, 115200 지원)\r\nSV7500 계열의 단말기 지원(old version dll)", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "DAOU((주)다우데이타)", bControlPrint = true, bApplyCashICCard = true, bMultipleApprovalMsgBox = false, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동(DK9300)",  strExtCode = EXTCODE_DAOU_DK9300_NEW, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 38400권장 (38400 , 57600, 115200 지원)\r\nDK9300 계열의 단말기 지원(new version dll)", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "KOCES(한국신용카드결제(주))", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동(KTC-5700)",  strExtCode = EXTCODE_KOCES_CAT_5700, bDeviceNumber = false, strPrintSetting = "[결제기 영수증 안나오게 하는 방법]: ★특수 => 비번입력 => 7.주변장치설정 => 4.PC설정(통합) => <PC설정여부> : 사용 => <거래내역전송> : 사용 => <전표출력여부> : 미사용\r\n[결제시 전표 출력 질문 없애기]★특수 => 4.기타정보설정 => 계속 입력후<신용전표설정> => 2.전자서명전표 => 고객전표출력여부 : 미사용", strExplain = "기기속도 9600권장\r\nKTC-5700 계열의 단말기 지원", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "KOCES(한국신용카드결제(주))", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동(KTC-D500)",  strExtCode = EXTCODE_KOCES_CAT_D500, bDeviceNumber = false, strPrintSetting = "[결제기 영수증 안나오게 하는 방법]: ★특수 => 비번입력 => 7.주변장치설정 => 4.PC설정(통합) => <PC설정여부> : 사용 => <거래내역전송> : 사용 => <전표출력여부> : 미사용\r\n[결제시 전표 출력 질문 없애기]★특수 => 4.기타정보설정 => 계속 입력후<신용전표설정> => 2.전자서명전표 => 고객전표출력여부 : 미사용", strExplain = "기기속도 9600권장\r\nKTC-D500 계열의 단말기 지원", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "NICE정보통신(주)", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_NICE_CAT, bDeviceNumber = false, strPrintSetting = "[결제기 영수증 안나오게 하는 방법]: ★특수기능 버튼 => 비번입력(암호:1234) => 3)Pos연동설정 => 2)전용프로그램 => 신NICE POS 사용 : 1)사용 => 통신속도선택 : (9600 = 0) => POS연동시 단말기 프린터사용여부 : 0)미사용", strExplain = "기기속도 9600권장\r\n[결제시 판매금액 확인 안하게 하는 설정법]: ★특수기능 버튼 => 6423 => 9번 부가기능2 => 계속 입력 버튼 눌러서 <판매 금액 확인>메뉴에서 비사용 선택", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_NAME_KFTC, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_KFTC_CAT, bDeviceNumber = false, strPrintSetting = "[결제기 영수증 안나오게 하는 방법]: ★특수기능 버튼 => 비번입력(암호:1234) => 11.장치 => POS프린터사용 2:아니오", strExplain = "기기속도 115200권장", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(), /** 신용카드 연동불가*/
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KSNET, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동", strExtCode = EXTCODE_KSNET_CAT, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 38400권장\r\n★펌웨어를 2.9버전 이상으로 업그레이드 해야 합니다 : 단말기 -> 특수 버튼 -> 시스템 -> 9999 입력 -> 온라인(TMS) -> 업그레이드진행 -> 03 PC연동 (2.95 or 2.9C)", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KSNET, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, bDeviceNumber = false, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, strDetailDeviceInfo = "데몬 프로그램 연동(CAT단말기용)", strExtCode = EXTCODE_KSNET_DEAMON_CAT, strPrintSetting = "", strExplain = "대표지원모델:CAT단말기\r\nhttps://www.ksnet.co.kr/Bbs/Details/?id=2671&ci=PDS에서 데몬을 다운 받아 설치 해야 합니다.", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false }, /** 신용카드만 가능 */
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KSNET, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, bDeviceNumber = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, strDetailDeviceInfo = "데몬 프로그램 연동(리더기용)", strExtCode = EXTCODE_KSNET_DEAMON_READER, strPrintSetting = "", strExplain = "대표지원모델:KSR-HSMS100\r\nhttps://www.ksnet.co.kr/Bbs/Details/?id=2671&ci=PDS에서 데몬을 다운 받아 설치 해야 합니다.", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false }, /** 신용카드만 가능 */
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KOVAN, bControlPrint = false, bApplyCashICCard = true, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_KOVAN_CAT, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 38400권장", useVoluntaryCashReceipt = true, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KOVAN, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, strDetailDeviceInfo = "데몬(VPOS) 프로그램 연동",  strExtCode = EXTCODE_KOVAN_DEAMON, bDeviceNumber = true, strPrintSetting = "", strExplain = "VPOS 프로그램이 설치 되어 있어야합니다.", useVoluntaryCashReceipt = true, useSimplePayment = true, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KICC, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_KICC_CAT, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 57600권장",  useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KICC, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, strDetailDeviceInfo = "데몬 프로그램 연동",  strExtCode = EXTCODE_KICC_DEAMON, bDeviceNumber = true, strPrintSetting = "", strExplain = "EasyCard(이지카드) 3.0 프로그램이 설치 되어 있어야 합니다.\r\n이지카드의 설정에 멀티TID를 사용함으로 설정해야합니다.\r\n단말기 번호를 입력해 주세요.", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KIS, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_KIS_CAT, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 115200권장",  useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KIS, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, strDetailDeviceInfo = "데몬 프로그램 연동",  strExtCode = EXTCODE_KIS_DEAMON, bDeviceNumber = false, strPrintSetting = "", strExplain = "KIS 모델명(N-POS)기기에 KIS-POS-AGENT가 설치 되어 있어야합니다.", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KCP, bControlPrint = false, bApplyCashICCard = true, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_KCP_CAT, bDeviceNumber = false, strPrintSetting = "", strExplain = $"기기속도 38400권장", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false},
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = VAN_CODE_KCP, bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, strDetailDeviceInfo = "데몬 프로그램 연동",  strExtCode = EXTCODE_KCP_DEAMON, bDeviceNumber = false, strPrintSetting = "", strExplain = "KCP 데몬프로그램이 설치 및 설정이 되어 있어야 합니다.\r\n(윈도우XP:NHNKCPSecurePOS, 윈도우7 SP1이상:NHNKCPSecureVCAT)", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY(),
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "SMARTRO", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_SMARTRO_CAT, bDeviceNumber = false, strPrintSetting = "", strExplain = "기기속도 38400권장", useVoluntaryCashReceipt = false, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false},
                new SPAYMENT_DEVICE_COMPANY(), /** 신용카드 연동불가 */
                new SPAYMENT_DEVICE_COMPANY(), /** 신용카드 연동불가 */
            },
            {
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "JTNet(Nice페이먼츠)", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = true, strDetailDeviceInfo = "CAT 단말기 연동",  strExtCode = EXTCODE_JTNET_CAT, bDeviceNumber = true, strPrintSetting = "", strExplain = "기기속도 38400권장 (38400 , 57600, 115200 지원)", useVoluntaryCashReceipt = true, useSimplePayment = false, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "JTNet(Nice페이먼츠)", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, bDeviceNumber = true, strDetailDeviceInfo = "데몬 프로그램 연동", strExtCode = EXTCODE_JTNET_DEAMON, strPrintSetting = "", strExplain = "tPayDaemon 프로그램이 설치 되어 있어야합니다.", useVoluntaryCashReceipt = true, useSimplePayment = true, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = false },
                new SPAYMENT_DEVICE_COMPANY{ strCompanyName = "JTNet(Nice페이먼츠)", bControlPrint = false, bApplyCashICCard = false, bMultipleApprovalMsgBox = true, strShowDeatilDeviceInfoFlag = "Y", bCatDevice = false, bDeviceNumber = true, strDetailDeviceInfo = "데몬 프로그램 연동(다중밴)", strExtCode = EXTCODE_JTNET_DEAMON, strPrintSetting = "", strExplain = "tPayDaemon 프로그램이 설치 되어 있어야합니다.", useVoluntaryCashReceipt = true, useSimplePayment = true, simplePayments = null, simplePaymentDescription = string.Empty, multiVan = true },
            }
        };
        #endregion

        /// <summary>
        /// From here the keys are const. They are fixed at compile time, copied into every calling
        /// assembly, and usable as switch case labels. They are also usable in the device table
        /// initializer above regardless of declaration order.
        /// </summary>
        public const string BARCODE = "바코드";
        public const string BARCODE_TYPE = "바코드 타입";
        public const string TRAND_ID = "거래고유번호";
        /// <summary>
        /// Key for the payment method; the trailing note points to where its sub-type values are
        /// defined.
        /// </summary>
        public const string PAYMENT_METHOD = "결제수단";  // CCardStatic.CardPaymentMethodSubTypes
        public const string DISCOUNT_AMOUNT = "할인금액";
        /// <summary>
        /// The firm-banking keys for representative, using and sub-using institution codes, message
        /// number and extra info all carry a common Korean prefix. That prefix keeps them distinct
        /// from similarly named card keys in the same dictionary.
        /// </summary>
        public const string FBS_ORG_CD_REP = "펌뱅킹 대표기관코드";
        public const string FBS_ORG_CD_USE = "펌뱅킹 이용기관코드";
        public const string FBS_ORG_CD_USE_SUB = "펌뱅킹 하위이용기관코드";
        public const string FBS_TR_NO = "펌뱅킹 전문번호";
        public const string FBS_AD_INFO = "펌뱅킹 부가정보";
        /// <summary>
        /// Keys for the multi-VAN flag and the company identifier. In the device table, multiVan is
        /// true in only one slot, index 11 slot 2.
        /// </summary>
        public const string MULTI_VAN_USE = "다중 VAN 여부";
        public const string MULTI_VAN_COMPANY_IDENTIFIER = "다중 VAN구분자";

        /// <summary>
        /// Each extension code names one integration variant and is stored in a slot's strExtCode;
        /// every code here is used by at least one slot. The stored value is the string itself.
        /// Renaming the constant changes nothing at runtime, but changing its text changes what
        /// every slot and caller sees.
        /// </summary>
        public const string EXTCODE_DAOU_SV7500_OLD = "DAOU_SV7500";

        /// <summary>
        /// Index 1 holds both this code's slot 0 and the code above in slot 1. Apart from their
        /// detail text, code and explanation, both slots carry the same flags. They are the only
        /// slots with bControlPrint true.
        /// </summary>
        public const string EXTCODE_DAOU_DK9300_NEW = "DAOU_DK9300";

        /// <summary>
        /// Index 2 slots 0 and 1 use these two codes. bMultipleApprovalMsgBox is false in index 0
        /// and index 1 only; every other populated slot sets it true.
        /// </summary>
        public const string EXTCODE_KOCES_CAT_5700 = "KOCES_5700";
        public const string EXTCODE_KOCES_CAT_D500 = "KOCES_D500";

        /// <summary>
        /// Used only by index 3 slot 0; slots 1 and 2 of that row are default-constructed
        /// placeholders.
        /// </summary>
        public const string EXTCODE_NICE_CAT = "NICE_CAT";

        /// <summary>
        /// Used only by index 4 slot 0. That row's company name comes from VAN_NAME_KFTC rather
        /// than a literal or a code.
        /// </summary>
        public const string EXTCODE_KFTC_CAT = "KFTC_CAT";

        /// <summary>
        /// Index 5 is the only row besides index 11 with all three slots populated. Slot 0 is a CAT
        /// link with bCatDevice true; slots 1 and 2 are daemon links with bCatDevice false.
        /// </summary>
        public const string EXTCODE_KSNET_CAT = "KSNET_CAT";
        public const string EXTCODE_KSNET_DEAMON_CAT = "KSNET_DEAMON_CAT";
        /// <summary>
        /// Of the three slots in index 5, only slot 2, which uses this code, sets bDeviceNumber
        /// true.
        /// </summary>
        public const string EXTCODE_KSNET_DEAMON_READER = "KSNET_DEAMON_DREADER";

        /// <summary>
        /// Index 6 uses this code in slot 0 and the daemon code below in slot 1. Only slot 1 sets
        /// bDeviceNumber and useSimplePayment true.
        /// </summary>
        public const string EXTCODE_KOVAN_CAT = "KOVAN_CAT";
        public const string EXTCODE_KOVAN_DEAMON = "KOVAN_DEAMON";

        /// <summary>
        /// Index 7; only the daemon slot, which uses the code below, sets bDeviceNumber true.
        /// </summary>
        public const string EXTCODE_KICC_CAT = "KICC_CAT";
        public const string EXTCODE_KICC_DEAMON = "KICC_DEAMON";

        /// <summary>
        /// Index 8; neither its CAT slot nor its daemon slot sets bDeviceNumber.
        /// </summary>
        public const string EXTCODE_KIS_CAT = "KIS_CAT";
        public const string EXTCODE_KIS_DEAMON = "KIS_DEAMON";

        /// <summary>
        /// Index 9; neither slot sets bDeviceNumber, and only the CAT slot sets bApplyCashICCard.
        /// </summary>
        public const string EXTCODE_KCP_CAT = "KCP_CAT";
        public const string EXTCODE_KCP_DEAMON = "KCP_DEAMON";

        /// <summary>
        /// Used only by index 10 slot 0; its other two slots are default-constructed placeholders.
        /// </summary>
        public const string EXTCODE_SMARTRO_CAT = "SMARTRO_CAT";

        /// <summary>
        /// Index 11 slot 0 is the only CAT slot in the table with bDeviceNumber true.
        /// </summary>
        public const string EXTCODE_JTNET_CAT = "JTNET_CAT";
        /// <summary>
        /// Shared by index 11 slots 1 and 2, which differ only in strDetailDeviceInfo and multiVan.
        /// The extension code alone cannot tell those two slots apart; multiVan has to be read as
        /// well.
        /// </summary>
        public const string EXTCODE_JTNET_DEAMON = "JTNET_DEAMON";

        #region VAN 정보

        /// <summary>
        /// CALMEVIK and SPCN have a code here but no entry in VAN and no row in the device table.
        /// </summary>
        public const string VAN_CODE_CALMEVIK = "CALMEVIK";

        /// <summary>
        /// Indexes 5 through 9 of the device table store these codes, not the display names below,
        /// in strCompanyName. Index 4 stores a display name and the other rows store literal text,
        /// so strCompanyName is not a uniform key across rows.
        /// </summary>
        public const string VAN_CODE_DAOU = "DAOU";
        public const string VAN_CODE_KOCES = "KOCES";
        public const string VAN_CODE_NICE = "NICE";
        public const string VAN_CODE_KFTC = "KFTC";
        public const string VAN_CODE_KSNET = "KSNET";
        public const string VAN_CODE_KOVAN = "KOVAN";
        public const string VAN_CODE_KICC = "KICC";
        public const string VAN_CODE_KIS = "KIS";
        public const string VAN_CODE_KCP = "KCP";
        public const string VAN_CODE_SMATRO = "SMATRO";
        public const string VAN_CODE_JTNET = "JTNET";
        public const string VAN_CODE_SPCN = "SPCN";

        /// <summary>
        /// Display names for the VANs. Of these, only VAN_NAME_KFTC also appears in the device
        /// table.
        /// </summary>
        public const string VAN_NAME_DAOU = "다우";
        public const string VAN_NAME_KOCES = "한국신용카드결제";
        public const string VAN_NAME_NICE = "나이스정보통신";
        public const string VAN_NAME_KFTC = "금융결제원";
        public const string VAN_NAME_KSNET = "케이에스넷";
        public const string VAN_NAME_KOVAN = "코밴";
        public const string VAN_NAME_KICC = "한국정보통신";
        public const string VAN_NAME_KIS = "KIS정보통신";
        public const string VAN_NAME_KCP = "한국사이버결제";
        public const string VAN_NAME_SMATRO = "스마트로";
        public const string VAN_NAME_JTNET = "제이티넷";
        public const string VAN_NAME_SPCN = "에스피씨네트웍스";

        /// <summary>
        /// Has twelve entries, one for each device table row and in the same order. The first entry
        /// has a null code, so a search by code has to allow for it. For example, calling
        /// code.Equals(x) on each entry would throw at the first item.
        /// </summary>
        public static readonly List<VANCompany> VAN = new List<VANCompany>
        {
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.NONE,        code = null,        name = "없음"},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.DAOU_DATA,  code = VAN_CODE_DAOU,    name = VAN_NAME_DAOU},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KOCES,       code = VAN_CODE_KOCES,   name = VAN_NAME_KOCES},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.NICE,        code = VAN_CODE_NICE,    name = VAN_NAME_NICE},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KFTC,        code = VAN_CODE_KFTC,    name = VAN_NAME_KFTC},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KSNET,       code = VAN_CODE_KSNET,   name = VAN_NAME_KSNET},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KOVAN,       code = VAN_CODE_KOVAN,   name = VAN_NAME_KOVAN},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KICC,        code = VAN_CODE_KICC,    name = VAN_NAME_KICC},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KIS,         code = VAN_CODE_KIS,     name = VAN_NAME_KIS},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.KCP,         code = VAN_CODE_KCP,     name = VAN_NAME_KCP},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.SMARTRO,     code = VAN_CODE_SMATRO,  name = VAN_NAME_SMATRO},
            new VANCompany {id = EPAYMENT_DEVICE_COMPANY.JT_NET,      code = VAN_CODE_JTNET,   name = VAN_NAME_JTNET},
        };

        /// <summary>
        /// https://m.tgkorea.com/col/mobileList.do?mobileColDVO.searchType=&mobileColDVO.searchKeyword=&pager.offset=0&col_aplyyn=n
        /// </summary>
        public static readonly List<IssuerCompany> Issuers = new List<IssuerCompany>
        {
            // 카드사
            new IssuerCompany { code = null, name = "BC카드" },
            new IssuerCompany { code = null, name = "JCB" },
            new IssuerCompany { code = null, name = "KB국민카드" },
            new IssuerCompany { code = null, name = "KDB산업은행" },
            new IssuerCompany { code = null, name = "NH농협카드" },
            new IssuerCompany { code = null, name = "Sh수협은행" },
            new IssuerCompany { code = null, name = "VISA" },
            new IssuerCompany { code = null, name = "광주은행" },
            new IssuerCompany { code = null, name = "기업 BC" },
            new IssuerCompany { code = null, name = "다이너스 클럽" },
            new IssuerCompany { code = null, name = "롯데카드" },
            new IssuerCompany { code = null, name = "마스터카드" },
            new IssuerCompany { code = null, name = "삼성카드" },
            new IssuerCompany { code = null, name = "새마을금고" },
            new IssuerCompany { code = null, name = "신한카드" },
            new IssuerCompany { code = null, name = "신협" },
            new IssuerCompany { code = null, name = "씨티카드" },
            new IssuerCompany { code = null, name = "아메리칸 익스프레스" },
            new IssuerCompany { code = null, name = "우리BC카드(BC 매입)" },
            new IssuerCompany { code = null, name = "우리카드(우리 매입)" },
            new IssuerCompany { code = null, name = "우체국예금보험" },
            new IssuerCompany { code = null, name = "유니온페이" },
            new IssuerCompany { code = null, name = "저축은행중앙회" },
            new IssuerCompany { code = null, name = "전북은행" },
            new IssuerCompany { code = null, name = "제주은행" },
            new IssuerCompany { code = null, name = "카카오뱅크" },
            new IssuerCompany { code = null, name = "케이뱅크" },
            new IssuerCompany { code = null, name = "토스뱅크" },
            new IssuerCompany { code = null, name = "하나카드" },
            new IssuerCompany { code = null, name = "현대카드" },

            // 증권사
            new IssuerCompany { code = null, name = "DB금융투자" },
            new IssuerCompany { code = null, name = "DGB대구은행" },
            new IssuerCompany { code = null, name = "IBK기업은행" },
            new IssuerCompany { code = null, name = "KB국민은행" },
            new IssuerCompany { code = null, name = "KB증권" },
            new IssuerCompany { code = null, name = "KDB산업은행" },
            new IssuerCompany { code = null, name = "KTB투자증권(다올투자증권)" },
            new IssuerCompany { code = null, name = "LIG투자증권" },
            new IssuerCompany { code = null, name = "NH농협은행" },
            new IssuerCompany { code = null, name = "NH투자증권" },
            new IssuerCompany { code = null, name = "SC제일은행" },
            new IssuerCompany { code = null, name = "Sh수협은행" },
            new IssuerCompany { code = null, name = "SK증권" },
            new IssuerCompany { code = null, name = "경남은행" },
            new IssuerCompany { code = null, name = "광주은행" },
            new IssuerCompany { code = null, name = "교보증권" },
            new IssuerCompany { code = null, name = "단위농협(지역농축협)" },
            new IssuerCompany { code = null, name = "대신증권" },
            new IssuerCompany { code = null, name = "메리츠증권" },
            new IssuerCompany { code = null, name = "미래에셋증권" },
            new IssuerCompany { code = null, name = "부국증권" },
            new IssuerCompany { code = null, name = "부산은행" },
            new IssuerCompany { code = null, name = "산림조합" },
            new IssuerCompany { code = null, name = "삼성증권" },
            new IssuerCompany { code = null, name = "새마을금고" },
            new IssuerCompany { code = null, name = "신영증권" },
            new IssuerCompany { code = null, name = "신한금융투자" },
            new IssuerCompany { code = null, name = "신한은행" },
            new IssuerCompany { code = null, name = "신협" },
            new IssuerCompany { code = null, name = "씨티은행" },
            new IssuerCompany { code = null, name = "우리은행" },
            new IssuerCompany { code = null, name = "우체국예금보험" },
            new IssuerCompany { code = null, name = "유안타증권" },
            new IssuerCompany { code = null, name = "유진투자증권" },
            new IssuerCompany { code = null, name = "저축은행중앙회" },
            new IssuerCompany { code = null, name = "전북은행" },
            new IssuerCompany { code = null, name = "제주은행" },
            new IssuerCompany { code = null, name = "카카오뱅크" },
            new IssuerCompany { code = null, name = "카카오페이증권" },
            new IssuerCompany { code = null, name = "케이뱅크" },
            new IssuerCompany { code = null, name = "키움증권" },
            new IssuerCompany { code = null, name = "토스머니" },
            new IssuerCompany { code = null, name = "토스뱅크" },
            new IssuerCompany { code = null, name = "토스증권" },
            new IssuerCompany { code = null, name = "펀드온라인코리아(한국포스증권)" },
            new IssuerCompany { code = null, name = "하나금융투자" },
            new IssuerCompany { code = null, name = "하나은행" },
            new IssuerCompany { code = null, name = "하이투자증권" },
            new IssuerCompany { code = null, name = "한국투자증권" },
            new IssuerCompany { code = null, name = "한화투자증권" },
            new IssuerCompany { code = null, name = "현대차증권" },
            new IssuerCompany { code = null, name = "홍콩상하이은행" },

            // 간편결제
            new IssuerCompany { code = null, name = "SSG페이" },
            new IssuerCompany { code = null, name = "네이버페이" },
            new IssuerCompany { code = null, name = "삼성페이" },
            new IssuerCompany { code = null, name = "애플페이" },
            new IssuerCompany { code = null, name = "엘페이" },
            new IssuerCompany { code = null, name = "카카오페이" },
            new IssuerCompany { code = null, name = "토스페이" },
            new IssuerCompany { code = null, name = "페이코" },
        };

        /// <summary>
        /// Unlike the issuer list above, each name here appears once. A name lookup finds at most
        /// one entry, while every code stays null.
        /// </summary>
        public static readonly List<AcquirerCompany> Acquirers = new List<AcquirerCompany>
        {
            new AcquirerCompany { code = null, name = "국민카드" },
            new AcquirerCompany { code = null, name = "농협카드" },
            new AcquirerCompany { code = null, name = "롯데카드" },
            new AcquirerCompany { code = null, name = "비씨카드" },
            new AcquirerCompany { code = null, name = "삼성카드" },
            new AcquirerCompany { code = null, name = "신한카드" },
            new AcquirerCompany { code = null, name = "우리카드" },
            new AcquirerCompany { code = null, name = "하나카드" },
            new AcquirerCompany { code = null, name = "현대카드" },
        };

        #endregion

        #region 간편결제 서비스

        /// <summary>
        /// The list on the last line of this region reads these three fields. They must stay above
        /// it, because static readonly initializers run in textual order; declared below it, they
        /// would still be null and the list would hold three nulls.
        /// </summary>
        public static readonly SimplePaymentService SimplePaymentIntegrated = new SimplePaymentService() { code = "", name = "통합" };
        public static readonly SimplePaymentService SimplePaymentKakaoPay = new SimplePaymentService() { code = "KAKAO", name = "카카오페이" };
        /// <summary>
        /// Of the three services, only this one and the one above carry uppercase English codes.
        /// </summary>
        public static readonly SimplePaymentService SimplePaymentZeropay = new SimplePaymentService() { code = "ZERO", name = "제로페이" };

        /// <summary>
        /// Index 0 is the integrated entry, followed by the two named services, in the order their
        /// fields are declared above.
        /// </summary>
        public static readonly List<SimplePaymentService> SimplePayments = new List<SimplePaymentService>() { SimplePaymentIntegrated, SimplePaymentKakaoPay, SimplePaymentZeropay };

        #endregion

        #region 단말기 통신 제어 문자 / KSNET 응답 코드

        /// <summary>
        /// Standard ASCII start-of-text and end-of-text control bytes that bound a terminal frame.
        /// They are bytes, not strings like FILE_SEPARATOR.
        /// </summary>
        public const byte STX = 0x02;
        public const byte ETX = 0x03;

        // KSNET CAT 응답 코드(응답 프레임 6번째 바이트). 성공 0, 응답 전 초기값 1(CKSNet_RES),
        // 나머지는 ECOMMON_PAYMENT_RETURN 의 KSNET 코드 순서를 따른다.
        public const byte RESCODE_SUCCESS = 0x00;
        /// <summary>
        /// Because the initial value is 1 rather than 0, a frame that never arrives cannot be
        /// mistaken for success.
        /// </summary>
        public const byte RESCODE_INIT = 0x01;
        /// <summary>
        /// Codes 0x02 through 0x12 are seventeen consecutive values, each set explicitly. Adding or
        /// removing one leaves the others' values unchanged.
        /// </summary>
        public const byte RESCODE_KSNET_CHECK_NETWORK_SUCCESS = 0x02;
        public const byte RESCODE_KSNET_CHECK_NETWORK_IC_CARD = 0x03;
        public const byte RESCODE_KSNET_START_COMMUNICATION = 0x04;
        public const byte RESCODE_KSNET_SEND_MONEY = 0x05;
        public const byte RESCODE_KSNET_REMOVE_IC_CARD = 0x06;
        public const byte RESCODE_KSNET_BLOCK_IC_CARD = 0x07;
        public const byte RESCODE_KSNET_FALL_BACK = 0x08;
        public const byte RESCODE_KSNET_FIRST_REJECTION = 0x09;
        /// <summary>
        /// The digital-signature codes come as a start and end pair, 0x0A then 0x0B.
        /// </summary>
        public const byte RESCODE_KSNET_START_DIGITAL_SIGN = 0x0A;
        public const byte RESCODE_KSNET_END_DIGITAL_SIGN = 0x0B;
        public const byte RESCODE_KSNET_ERROR_COMMUNICATION = 0x0C;
        /// <summary>
        /// The cancel-net codes come in success and failure pairs: 0x0D/0x0E, 0x0F/0x10 and
        /// 0x11/0x12. In each pair the first, lower value is the success case.
        /// </summary>
        public const byte RESCODE_KSNET_COMMUNICATION_CANCEL_NET_SUCCESS = 0x0D;
        public const byte RESCODE_KSNET_COMMUNICATION_CANCEL_NET_FAIELD = 0x0E;
        public const byte RESCODE_KSNET_CACEL_NET_SUCCESS_REMOVE_IC_CARD = 0x0F;
        public const byte RESCODE_KSNET_CACEL_NET_FAILED_REMOVE_IC_CARD = 0x10;
        public const byte RESCODE_KSNET_CACEL_NET_SUCCESS_SECOND_REJECTION = 0x11;
        /// <summary>
        /// 0x12 is the highest code defined here. A received byte above it matches none of these
        /// constants.
        /// </summary>
        public const byte RESCODE_KSNET_CACEL_NET_FAILED_SECOND_REJECTION = 0x12;

        #endregion
    }
}
