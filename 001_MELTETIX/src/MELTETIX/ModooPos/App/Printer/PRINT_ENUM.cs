using System;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 프린터의 종류
    /// </summary>
    public enum PRINTER_TYPE
    {
        /// <summary>
        /// Zero means no printer configured.
        /// </summary>
        NONE = 0,
        SERIAL_PRT,
        BIXOLON,
        DEFAULT,
        SERIAL_NETWORK,
    }
    /// <summary>
    /// 프린트 처리 모드
    /// </summary>
    public enum EPRINT_PROCESS_MODE
    {
        //서버의 정의와 정확히 일치해야 한다.
        //주문접수, 주문취소시 발생
        ALL_PRINT_ALL_OPTION__ORDER_APPROVAL,
        /// <summary>
        /// Values are positional, so inserting members shifts every later number that the server
        /// relies on.
        /// </summary>
        ALL_PRINT_ALL_OPTION__ORDER_CANCEL,

        //결제영수증, 결제취소 영수증 발생
        FIRST_PRINT_ALL_OPTION__PAYMENT_APPROVAL_RECEIPT,
        FIRST_PRINT_ALL_OPTION__PAYMENT_CANCEL_RECEIPT,

        /// <summary>
        /// The ONE_OPTION entries are in the same order as the EPRINT_OPTION_TYPE members.
        /// </summary>
        FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT,
        FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER,
        FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT,
        FIRST_PRINT_ONE_OPTION__SHOP_BILL,
        FIRST_PRINT_ONE_OPTION__SHOP_ORDER,
        FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT,
        FIRST_PRINT_ONE_OPTION__KIOSK_ORDER,

        FIRST_PRINT_NO_PREVIEW__CANCEL_ANOTHER_DEVICE_PAYMENT,
        FIRST_PRINT_NO_PREVIEW__SALES_CLOSE,
        FIRST_PRINT_NO_PREVIEW__SALES_CLOSE_ITEM,
        FIRST_PRINT_NO_PREVIEW__TEST,
        // 테이블 이동 프린트
        FIRST_PRINT_TABLE_MOVE,
        // 테이블 합석 프린트
        FIRST_PRINT_TABLE_MERGE,
        FIRST_PRINT_WAITING_NUMBER,
        //직원 호출은 미리 보기가 없다.
        PRINT_STAFF_CALL,
        //영수증 재출력은 미리 보기가 없다.
        PRINT_RECEIPT,

        // 호출하는 곳에서 쓰는 다른 이름 (값은 위의 항목과 같다)
        SHOP_ORDER = FIRST_PRINT_ONE_OPTION__SHOP_ORDER,
        DELIVERY_ORDER = FIRST_PRINT_ONE_OPTION__DELIVERY_ORDER,
        // 순수 매장 주문의 픽업 영수증, 그 외 주문의 고객 영수증
        FIRST_PRINT_ONE_OPTION__PICKUP_RECEIPT = FIRST_PRINT_ONE_OPTION__SHOP_RECEIPT,
        FIRST_PRINT_ONE_OPTION__CLIENT_RECEIPT = FIRST_PRINT_ONE_OPTION__DELIVERY_RECEIPT,
        // 배달대행(메이트) 주문: 라이더용 배달전표, 매장 주문은 고객 주문서
        FIRST_PRINT_ONE_OPTION__RIDER_MATE = FIRST_PRINT_ONE_OPTION__DELIVERY_STATEMENT,
        FIRST_PRINT_ONE_OPTION__DELIVERY_MATE_SHOP = FIRST_PRINT_ONE_OPTION__SHOP_BILL,
        FIRST_PRINT_ONE_OPTION__DELIVERY_MATE_SHOP_CHECK = FIRST_PRINT_ONE_OPTION__SHOP_BILL,
    }

    /// <summary>
    /// 영수증 출력 종류
    /// </summary>
    public enum EPRINT_RECEIPT_TYPE
    {
        FOR_DELIVERY_OR_SHOP = 0,
        FOR_SHOP_PAYMENT,
        LOCAL_CASH,
    }

    /// <summary>
    /// 프린트 영역
    /// </summary>
    public enum EPRINT_REGION
    {
        RECEIPT_TITLE,               //영수증 제목
        RECEIPT_SHOP_INFO,           //영수증 매장 정보
        RECEIPT_ORDER_LIST,          //영수증 주문 목록
        RECEIPT_RESULT,              //영수증 결과

        DELIVERY_TITLE,              //배달전표 제목 
        DELIVERY_ORDER_INFO,         //배달전표 주문 정보
        DELIVERY_ORDER_LIST,         //배달전표 주문 목록
        DELIVERY_CUSTOMER_INFO,      //배달전표 고객 정보
        DELIVERY_MEMO,               //배달전표 메모 정보

        ORDER_INFO_TITLE,            //주문표 제목 
        ORDER_INFO_INFO,             //주문표 주문 정보
        ORDER_INFO_GOODS_LIST,       //주문표 상품 목록

        CALC_PAPER_TITLE,            //계산 영수증 제목
        CALC_PAPER_INFO,             //계산 영수증 주문 정보
        CALC_PAPER_GOODS_LIST,       //계산 영수증 상품 목록
        CALC_PAPER_RESULT,           //계산 영수증

        RECEIPT_PAYMENT_TITLE,       //결제 영수증 제목 정보
        RECEIPT_PAYMENT,             //결제 영수증 결제 수단
        RECEIPT_PAYMENT_RESULT_BIG,  //결제 영수증 결과
        ETC_DEFAULT_TEXT,            //기타 프린트 (일반 문장만 있을 경우 사용)
        ETC_DOUBLE_HEIGHT,           //기타 프린트 (2배 이상만 있을 경우 사용)
        //배민 수정으로 주문표 수정작업으로 ORDER_INFO_GOODS_LIST 을 가변폰트 타입으로 변경
        ETC_DEFAULT_TEXT_BOLD,       //기타 프린트 (일반 문장 굵게만 있을 경우 사용)
        ETC_DEFAULT_TEXT_BOLD_AND_DOUBLE_HEIGHT,       //기타 프린트 (일반 문장 굵은 부문  2배 높이)
        ETC_PASS_STYLE,              //기타 프린트 (간격이 필요할 경우 사용)
        ETC_BIG_TEXT_HEADER,         //기타 프린트 (가로세로 2배 제목)
    }

    /// <summary>
    /// Values are positional; MAX_COUNT must stay last to serve as the item count.
    /// </summary>
    public enum EPrintItemCode
    {
        NONE = 0,

        DASH_0,                     // "--------------------------------"
        DASH_1,                     // "================================"
        STAR_0,                     // "********************************"
        ORDER_NO,                   // 주문번호
        ORDER_METHOD,               // 주문방법( 직원입력, 전화주문, 배달(포장_방문)주문, 방문주문, 테이블오더)
        ORDER_TIME,                 // 주문시간
        CONTACT,                    // 연락처
        DELIVERY_ADDRESS,           // 배달주소
        GOODS_LIST,                 // 주문상품
        PAYMENT_METHOD,             // 결제방법(배달 : 먼저주문, 나중결제 / 나머지매장은 : 카드, 현금영수증, 현금)
        MEMO,                       // 메모
        FOOTER,                     // 사장님스토리 및 푸터를 표시
        // 매장주문서 및 영수증에 출력되는 매장 정보
        SHOP_INFO,                  // 매장정보(상호, 대표, 주소, 연락처, 사업자번호)
        SHOP_TABLE_INFO,            // 매장 주문 시 테이블 정보, (테이블이동Slip)
        // "__원산지 표시 및 원재료/영양성분 표시"
        ORIGIN,                     // 원산지
        APP_ORDER_NO,               // "배달대행에 사용되는 매장주문번호"
        PAYMENT_INFO,               // 결제공통 여부
        ORDERED_STORE_NAME,         // 주문매장 상호
        ORDER_WAITING_NO,            // 호출번호
        ORDER_PAGER_NO,             // 페이저 번호
        MAX_COUNT,
    }

    public enum ERECEIPT_PRINT_TYPE
    {
        NONE,
        CUSTOMER,
        SHOP,
    }
    /// <summary>
    /// 프린터의 속성들의 코드 갯수
    /// </summary>
    public enum EPRINT_OPTION_TYPE
    {
        //print.config의 내용과 일치되어야 함.
        //print.config의 SHOP_OPTION = 0
        DELIVERY_STATEMENT,
        /// <summary>
        /// Positions must match print.config, beginning at 0.
        /// </summary>
        DELIVERY_ORDER,
        DELIVERY_RECEIPT,
        SHOP_BILL,
        SHOP_ORDER,
        SHOP_RECEIPT,
        KIOSK_ORDER,

        /// <summary>
        /// Count of option kinds; keep it last.
        /// </summary>
        MAX_COUNT,

        // 호출하는 곳에서 쓰는 다른 이름 (값은 위의 항목과 같다)
        OPTION_MAX = MAX_COUNT,
        DELIVERY_STATMENT = DELIVERY_STATEMENT,
        // 출력 위치별 이름: 주방/바/하단은 배달 출력물, 카운터/조리완료/배달/포장은 매장 출력물
        ON_BAR = DELIVERY_STATEMENT,
        ON_KITCHEN = DELIVERY_ORDER,
        ON_BOTTOM = DELIVERY_RECEIPT,
        ON_COUNTER = SHOP_BILL,
        ON_COOKING_COMPLETE = SHOP_ORDER,
        ON_DELIVER = SHOP_RECEIPT,
        ON_TAKEOUT = KIOSK_ORDER,
    }

    /// <summary>
    /// 출력 옵션 목록(PRINT_OPTION_LIST)에서 기능별로 쓰는 옵션의 위치
    /// </summary>
    public enum EPRINT_OPTION_INDEX
    {
        // 다른 기기 결제 취소 전표는 매장 영수증 설정을 따른다.
        CANCEL_PAYMENT = EPRINT_OPTION_TYPE.SHOP_RECEIPT,
    }

    /// <summary>
    /// CPrinterStatic.PRINTER_SUPORTED 의 위치 (이름의 번호는 PRINTER_TYPE 값)
    /// </summary>
    public enum EPRINTER_SUPPORTED_INDEX
    {
        INDEX_1_TRP300_DEF = PRINTER_TYPE.SERIAL_PRT - 1,
        INDEX_4_SPP_N300_LAN = PRINTER_TYPE.SERIAL_NETWORK - 1,
    }
    //프린트 타입
    public enum EPRINT_DOCUMENT_TYPE
    {
        /// <summary>
        /// Position of a document in a multi-part print job: a single part, or the start, middle or
        /// end.
        /// </summary>
        ONE,
        START,
        MID,
        END
    }

    /// <summary>
    /// 출력 주문서 종류. 배달매장용, 주방주문서.
    /// </summary>
    public enum EORDER_PAPER_PRINT_TYPE
    {
        DEFAULT = 0,
        TYPE1,
    }

    /// <summary>
    /// 시재금 마감시 출력 모드(기본 출력/출력안함/물어보기)
    /// </summary>
    public enum ESALES_CLOSE_PRINT_MODE
    {
        //출력
        PRINT = 0,

        //출력 안함
        NOT_PRINT,

        //물어보고 체크 상태면 출력 모드 변경 (사용 안함)
        ASK_PRINT,
    }

    public enum EDRAW_LINE_TYPE
    {
        DASH_0,     // "--------------------------------"
        DASH_1,     // "================================"
        STAR_0,     // "********************************"

        MAX_COUNT,
    }

    /// <summary>
    /// 주문이 발생했을 때 포장(배달)의 경우 영수증을 출력할 것인지 옵션
    /// </summary>
    public enum EPOIWCO_Type
    {
        //출력하지 않음
        DO_NOT_ASK,

        //물어보고 출력하지 않음
        DO_NOT_PRINT,

        //물어보고 출력
        ASK_BEFORE_PRINT,

        //갯수
        MAX_COUNT
    }

    public enum EPRINT_CONST
    {
        /// <summary>
        /// Characters per line on a Bixolon printer.
        /// </summary>
        BIXOLON_MAX_CHAR_IN_ONELINE = 42,
    }

    /// <summary>
    /// Enum member를 추가 변경 하면 안됩니다.(서버에서 디폴트 프로퍼티 값에서 사용중 입니다.)
    /// </summary>
    public enum EPRINTER_PROPERTY_VALUE_TYPE
    {
        NONE,
        STRING,
        INT,
        BOOL,

        /// <summary>
        /// Count sentinel; do not move it.
        /// </summary>
        MAX_COUNT,
    }
    public enum EPRINTER_INDEX
    {
        INDEX_0 = 0,
        INDEX_1,
        INDEX_2,
        INDEX_3,
        INDEX_4,
        INDEX_5,
        INDEX_6,
        INDEX_7,
        INDEX_8,
        INDEX_9,

        /// <summary>
        /// Ten printer slots, 0 through 9; MAX_COUNT equals 10.
        /// </summary>
        MAX_COUNT,

        // 영수증 프린터(첫번째 프린터)
        RECEIPT = INDEX_0,
    }

    /// <summary>
    /// 프린트 출력 내용 정렬 종류.
    /// </summary>
    public enum EPRINT_ALIGN
    {
        LEFT = 0,
        CENTER,
        RIGHT,
    }

    /// <summary>
    /// 영수증 종류
    /// </summary>
    public enum eRECEIPT_FOR
    {
        /// <summary>
        /// 고객용 영수증
        /// </summary>
        RECEIPT_FOR_CUSTOMER = 0,

        /// <summary>
        /// 매장주인용 영수증
        /// </summary>
        RECEIPT_FOR_SHOP,
    }

    /// <summary>
    /// 프린터의 속성들의 코드 갯수
    /// </summary>
    public enum EPRINT_COMMON
    {
        //한번에 처리할 수 있는 프린트 아이템 갯수
        PRINT_ITEM_MAX_COUNT = 20,
        //minimum paper need to cut.
        CUT_PAPER_ADD_MARGINE_MAX_COUNT = 15,
        /// <summary>
        /// Shares its value with the cut margin; enum values may be duplicated.
        /// </summary>
        PRINT_TOP_MARGINE_MAX_COUNT = 15,
    }

    /// <summary>
    /// 프린트 출력 폰트 종류.
    /// </summary>
    public enum EPRINT_REGION_FONT_SIZE
    {
        DEFAULT = 0,
        DOUBLE_HEIGHT,
        DOUBLE_WIDTH,
        DOUBLE_WIDTH_HEIGHT,

        MAX_COUNT,

        // 폰트 크기를 적용하지 않음(기본 크기로 출력)
        DO_NOT_APPLY = -1,
    }

    /// <summary>
    /// Bit flags, combined with OR, for the printer's print mode byte; for example, EMPHASIZED |
    /// DOUBLE_HEIGHT = 0x18.
    /// </summary>
    internal enum ESelectPrintMode
    {
        CHARACTER_FONT_B = 0x1,
        EMPHASIZED = 0x8,
        DOUBLE_HEIGHT = 0x10,
        DOUBLE_WITH = 0x20,
        UNDERLINE = 0x80,
    }

    /// <summary>
    /// 프린터 처리를 관리하는 매니저 모드.
    /// </summary>
    public enum PRINTER_MGR_MODE
    {
        NONE = 0,
        DELIVERY_SHOP,
        PAYMENT,
        EXCHANGE_BOX,
        MAX,
    }
    /// <summary>
    /// 프린트 크기
    /// </summary>
    public enum EPRINT_SIZE
    {
        SMALL,
        MEDIUM,
        BIG,
    }

    /// <summary>
    /// 출력 방식 : 잠에서 깨우고 출력
    /// </summary>
    public enum ePRINTING_METHOD
    {
        DEFAULT,

        /// <summary>
        /// 잠에서 깨우고 프린트
        /// ENQ 보내고 출력하도록 수정.
        /// </summary>
        REMOVE_WAKE_UP,
    }


    /// <summary>
    /// Pairs one region name in the Baemin form with the same region in the other naming.
    /// </summary>
    public struct SBEMIN_SIGUNGU
    {
        public string strBeMin;
        public string strMybell;
    }

    public struct SPRINTER_PROPERTY_DATA
    {
        public EPRINTER_PROPERTY_VALUE_TYPE eType;
        public string DefaultValue;
    }

    public enum EExchangeBoxOpen_PaymentType
    {
        /// <summary>
        /// 항상 오픈
        /// </summary>
        FORCE = 0,

        /// <summary>
        /// 카드 결제 시 오픈
        /// </summary>
        PAYMENT_CARD,

        /// <summary>
        /// 현금 결제 시 오픈
        /// </summary>
        PAYMENT_CASH,

        /// <summary>
        /// 다중 결제 수단(카드 + 현금) 결제 시 오픈
        /// </summary>
        PAYMENT_MULTI,

        /// <summary>
        /// 사용 금지
        /// </summary>
        UNKNOWN
    }

    /// <summary>
    /// Layout size of delivery app receipts.
    /// </summary>
    public enum ePRINT_DELIVERY_APP_OPT
    {
        /// <summary>
        /// BEAM09, BEAM13 등 작은 영수증 용지
        /// </summary>
        SIMPLE,

        /// <summary>
        /// BEAM11 등 A4 규격의 영수증 용지
        /// </summary>
        DEFAULT,

        /// <summary>
        /// BEAM14 등 A4 규격에서 공급자 용을 포함한 확장 버전
        /// </summary>
        BIG,
    }
}
