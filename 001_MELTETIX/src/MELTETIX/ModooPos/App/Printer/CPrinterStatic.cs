/*
 * Holds shared, read-mostly lookup tables that the printer code uses: display names, serial
 * baud-rate choices, separator strings, a region-name mapping, document titles, font-size labels,
 * print-item names, and a default item layout for each document type. Each default layout is a
 * `PrintItemData` array in print order, pairing an `EPrintItemCode` with font settings; the same
 * codes key `PRINT_ITEM_NAME_DIC`, and the document kinds that key `PRINT_TITLE_DIC` match the
 * seven layout arrays. Every table is built in static field initializers, so a duplicate key in
 * either dictionary initializer throws when the type is first used. `readonly` only fixes each
 * array or dictionary reference; elements and entries can still be changed at run time. Two fields
 * are fully mutable shared state: `REPRESENTATIVE_PRINT_METHOD_STRING` is not readonly, and
 * `PRINT_PREVIEW_DATA_DIC` starts empty.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.Printer
{
    // 프린터에서 공통으로 쓰이는 함수들을 모아놓은 class
    class CPrinterStatic
    {
        // 대표자 출력 방식
        public static string[] REPRESENTATIVE_PRINT_METHOD_STRING = { "대표자", "관리자", "담당자" };

        // 프린터 리스트 뷰에 출력될 프린터 이름
        public static readonly string PRINTER_NONE = "사용 안함";

        /// <summary>
        /// Four supported printer names at indexes 0 to 3, kept apart from `PRINTER_NONE`. Even
        /// though the field is `readonly`, any caller can still overwrite an element, and that
        /// change is seen process-wide. Inserting a name in the middle shifts the positions of the
        /// names after it, which matters to any code that stores an index instead of the text.
        /// </summary>
        public static readonly string[] PRINTER_SUPORTED = { "시리얼프린터",
                                                             "BIXOLON",
                                                             "VENDOR THERMAL PRINTER",
                                                             "시리얼네트워크프린터"
                                                          };

        /// <summary>
        /// Baud rates are kept as strings in ascending order so they can be shown as-is. They must
        /// be parsed before use as a number; each value fits in an `int`, so `int.Parse("115200")`
        /// yields 115200. Because they are strings, sorting them as text would not keep numeric
        /// order; for example, "115200" would sort before "14400".
        /// </summary>
        public static readonly string[] PRINTER_BAUD_RATE_LIST = { "4800", "7200", "9600", "14400", "19200", "28800", "38400", "57600", "115200", "119200" };

        /// <summary>
        /// Three separator styles, each a single row of one repeated character: dashes, equals
        /// signs and asterisks, at indexes 0, 1 and 2. Editing one string changes the printed rule
        /// for whichever caller picks that index.
        /// </summary>
        public static readonly string[] PRINT_LINE_DATA = { "------------------------------------------", "==========================================", "******************************************" };

        /// <summary>
        /// Maps a short region name (`strBeMin`) to a full administrative region name
        /// (`strMybell`). The declared size of 18 must equal the number of initializers, or the
        /// code does not compile, so adding or removing a pair also means changing the 18. The
        /// first 17 pairs run in Korean alphabetical order of the short name; the last pair, "세종" →
        /// "세종시", sits outside that order. Sejong appears twice with different short names: "세종시"
        /// maps to "세종특별자치시", while "세종" maps to "세종시". So an exact match on "세종" finds only index
        /// 17, and an exact match on "세종시" finds only index 9.
        /// </summary>
        public static readonly SBEMIN_SIGUNGU[] m_sBeminSiGunGu = new SBEMIN_SIGUNGU[18]
        {
            new SBEMIN_SIGUNGU
            {
                // Example pair: the short form "강원" maps to the full form "강원도". Every pair here
                // fills both fields, so neither value is left unset.
                strBeMin = "강원",
                strMybell = "강원도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "경기",
                strMybell = "경기도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "경남",
                strMybell = "경상남도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "경북",
                strMybell = "경상북도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "광주",
                strMybell = "광주광역시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "대구",
                strMybell = "대구광역시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "대전",
                strMybell = "대전광역시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "부산",
                strMybell = "부산광역시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "서울",
                strMybell = "서울특별시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "세종시",
                strMybell = "세종특별자치시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "울산",
                strMybell = "울산광역시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "인천",
                strMybell = "인천광역시"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "전남",
                strMybell = "전라남도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "전북",
                strMybell = "전라북도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "제주",
                strMybell = "제주특별자치도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "충남",
                strMybell = "충청남도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "충북",
                strMybell = "충청북도"
            },
            new SBEMIN_SIGUNGU
            {
                strBeMin = "세종",
                strMybell = "세종시"
            }
        };

        // 프린터 구분에 따른 출력물 이름
        public static readonly Dictionary<EPRINT_OPTION_TYPE, string> PRINT_TITLE_DIC = new Dictionary<EPRINT_OPTION_TYPE, string>()
        {
            { EPRINT_OPTION_TYPE.DELIVERY_STATEMENT, "배달 주문서" },
            { EPRINT_OPTION_TYPE.DELIVERY_ORDER, "주방 주문서" },
            { EPRINT_OPTION_TYPE.DELIVERY_RECEIPT, "영수증" },
            { EPRINT_OPTION_TYPE.SHOP_BILL, "고객 주문서" },
            { EPRINT_OPTION_TYPE.SHOP_ORDER, "주방 주문서" },
            { EPRINT_OPTION_TYPE.SHOP_RECEIPT, "영수증" },
            { EPRINT_OPTION_TYPE.KIOSK_ORDER, "주방 주문서" }
        };

        /// <summary>
        /// Four font-size labels in this order: normal, double height, double width, and both
        /// doubled. A layout entry asks for the largest of these through
        /// `EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT`, which the default layouts below give to
        /// the waiting-number and pager-number items together with bold.
        /// </summary>
        public static readonly string[] FONT_SIZE = { "기본", "세로2배", "가로2배", "모두2배" };

        // 출력 대상 버튼 클릭이벤트 혹은 출력 옵션 리스트 뷰에 표시될 출력 대상명
        public static readonly Dictionary<EPrintItemCode, string> PRINT_ITEM_NAME_DIC = new Dictionary<EPrintItemCode, string>()
        {
            { EPrintItemCode.NONE, "없음" },
            { EPrintItemCode.DASH_0, "얇은 점선" },
            { EPrintItemCode.DASH_1, "굵은 점선" },
            { EPrintItemCode.STAR_0, "별모양선" },
            { EPrintItemCode.ORDER_NO, "주문 번호" },
            { EPrintItemCode.ORDER_METHOD, "주문 방법" },
            { EPrintItemCode.ORDER_TIME, "주문 시간" },
            { EPrintItemCode.CONTACT, "연락처" },
            { EPrintItemCode.DELIVERY_ADDRESS, "배달 주소" },
            { EPrintItemCode.GOODS_LIST, "구매 상품" },
            { EPrintItemCode.PAYMENT_METHOD, "결제 방법" },
            { EPrintItemCode.MEMO, "메모" },
            { EPrintItemCode.FOOTER, "꼬리말" },
            { EPrintItemCode.SHOP_INFO, "매장 정보" },
            { EPrintItemCode.SHOP_TABLE_INFO, "테이블 정보" },
            { EPrintItemCode.ORIGIN, "원산지 표시" },
            { EPrintItemCode.APP_ORDER_NO, "배달앱 주문 번호" },
            { EPrintItemCode.PAYMENT_INFO, "결제 정보" },
            { EPrintItemCode.ORDERED_STORE_NAME, "주문매장" },
            { EPrintItemCode.ORDER_WAITING_NO, "대기번호" },
            { EPrintItemCode.ORDER_PAGER_NO, "진동벨번호" },
        };

        /// <summary>
        /// Unlike the tables around it, this field is neither `readonly` nor filled by an
        /// initializer, so it starts with no entries. Any code can add, replace or clear entries
        /// keyed by print item. Reading a key that was never added through the indexer throws
        /// `KeyNotFoundException`, so readers need `TryGetValue` or `ContainsKey` when an item may
        /// be missing. `Dictionary` is not synchronized, so writes from more than one thread need
        /// outside locking.
        /// </summary>
        public static Dictionary<EPrintItemCode, List<string>> PRINT_PREVIEW_DATA_DIC = new Dictionary<EPrintItemCode, List<string>>();

        // 배달 - 주문서 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_DELIVERY_STATEMENT =  {
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },    // [주문 번호]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_METHOD, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },    // [주문 방법]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.APP_ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },    // [배달앱 주문 번호]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDERED_STORE_NAME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },    // [주문매장]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                               // [주문 시간]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                   // 얇은 점선
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.CONTACT, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                      // [전화번호]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DELIVERY_ADDRESS, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                          // [배달 주소]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.MEMO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                       // [메모]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                  // 굵은 점선
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                               // [구매상품]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                  // 굵은 점선
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.PAYMENT_METHOD, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                          // [결제방법]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                   // 얇은 점선
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.SHOP_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                   // [매장 정보]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                   // 얇은 점선
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.ORIGIN, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                   // [원산지 표시]
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },                                                                   // 얇은 점선
                                                                                             new PrintItemData() { ITEM_CODE = EPrintItemCode.FOOTER, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } }                                                                         // [출력 옵션에서 사용자가 입력한 텍스트]    
                                                                                         };

        /// 배달 - 주방 주문서 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_DELIVERY_ORDER = {
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.CONTACT           , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [전화번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DELIVERY_ADDRESS  , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [배달 주소]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_METHOD      , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [주문 방법]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.APP_ORDER_NO      , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [배달앱 주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDERED_STORE_NAME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [주문매장]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0            , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO          , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_WAITING_NO  , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true  } },     // [대기 번호 string.Format("# {0:D3}", num)]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_PAGER_NO    , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true  } },     // [진동벨 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME        , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [주문 시간]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0            , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.MEMO              , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [메모]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1            , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST        , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // [구매상품]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1            , ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT               , FONT_BOLD = false } },     // 굵은 점선
                                                                                  };

        // 배달 - 영수증 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_DELIVERY_RECEIPT = {
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.SHOP_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [매장 정보]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_WAITING_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [대기 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_PAGER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [진동벨 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 시간]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.APP_ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [배달앱 주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDERED_STORE_NAME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문매장]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.MEMO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [메모]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [구매상품]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.PAYMENT_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [결제 정보]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORIGIN, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [원산지 표시]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.FOOTER, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } }     // [출력 옵션에서 사용자가 입력한 텍스트]
                                                                                };

        // 매장 - 고객 주문서 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_SHOP_BILL = {
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.SHOP_TABLE_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = true } },     // 테이블 번호
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_METHOD, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 방법 혹은 대표자명]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 시간]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_WAITING_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [대기 번호 string.Format("# {0:D3}", num)]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_PAGER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [진동벨 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },    // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.MEMO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [메모]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [구매상품]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.FOOTER, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } }     // [출력 옵션에서 사용자가 입력한 텍스트]
                                                                              };

        // 매장 - 주방 주문서 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_SHOP_ORDER = {
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.SHOP_TABLE_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = true } },     // 테이블 번호
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_METHOD, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 방법 혹은 대표자명]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 시간]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_WAITING_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [대기 번호 string.Format("# {0:D3}", num)]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_PAGER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [진동벨 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },    // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.MEMO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [메모]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [구매상품]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                  };
        
        // 매장 - 영수증 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_SHOP_RECEIPT = {
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.SHOP_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [매장 정보]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_WAITING_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [대기 번호 string.Format("# {0:D3}", num)]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_PAGER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [진동벨 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_METHOD, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 방법 혹은 매장명]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 시간]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [구매상품]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.PAYMENT_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [결제 정보]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORIGIN, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [원산지 표시]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.FOOTER, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } }     // [출력 옵션에서 사용자가 입력한 텍스트]
                                                                                };

        // 키오스크 - 주방 주문서 - 출력 옵션 아이템 생성을 위한 구조체
        public static readonly PrintItemData[] PRINT_DEFAULT_ITEM_KIOSK_ORDER = {
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.SHOP_TABLE_INFO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = true } },     // 테이블 번호
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_METHOD, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 방법 혹은 매장명]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_TIME, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주문 시간]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [주방 주문 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_WAITING_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [대기 번호 string.Format("# {0:D3}", num)]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.ORDER_PAGER_NO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DOUBLE_WIDTH_HEIGHT, FONT_BOLD = true } },     // [진동벨 번호]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_0, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 얇은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.MEMO, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [메모]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.GOODS_LIST, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // [구매상품]
                                                                                    new PrintItemData() { ITEM_CODE = EPrintItemCode.DASH_1, ITEM_FONT_DATA = new PrintFontData() { FONT_SIZE = EPRINT_REGION_FONT_SIZE.DEFAULT, FONT_BOLD = false } },     // 굵은 점선
                                                                                };
    }
}
