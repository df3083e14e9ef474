/*
 * Holds shared constants for three voucher providers: a voucher-kind letter, a type string, a
 * numeric type code and display names for each. Callers read them as static fields; they are
 * readonly, so nothing here changes at run time.
 */
namespace MELTETIX.ModooPos.App.fintech
{
    public class FinTechDefine
    {
        // 모두의 상품권 코드 정의
        // 자사 상품
        public static readonly string FINTECH_SELF_ISSUED_EXCHANGE = "E"; // 교환권
        /// <summary>
        /// The letters "E" and "A" repeat across all three providers, so a letter alone does not
        /// identify the provider; pair it with the type string or numeric code.
        /// </summary>
        public static readonly string FINTECH_SELF_ISSUED_AMOUNT   = "A"; // 금액권
        /// <summary>
        /// "D" is defined only for this provider; the other two define just "E" and "A".
        /// </summary>
        public static readonly string FINTECH_SELF_ISSUED_DISCOUNT = "D"; // 할인권

        public static readonly string FINTECH_TYPE_SELF_ISSUED      = "selfIssued";
        /// <summary>
        /// The numeric codes are 3 here, 1 and 2 below, all distinct, so each one identifies a
        /// single provider.
        /// </summary>
        public static readonly int    FINTECH_TYPE_CODE_SELF_ISSUED = 3;
        public static readonly string FINTECH_TYPE_NAME_SELF_ISSUED = "모두의 상품권";

        public static readonly string FINTECH_TYPE_NAME_SELF_ISSUED_EXCHANGE = "교환권";
        public static readonly string FINTECH_TYPE_NAME_SELF_ISSUED_AMOUNT   = "금액권";
        public static readonly string FINTECH_TYPE_NAME_SELF_ISSUED_DISCOUNT = "할인권";
        // 스마트콘
        public static readonly string FINTECH_SMARTCON_EXCHANGE = "E"; // 교환권
        public static readonly string FINTECH_SMARTCON_AMOUNT   = "A"; // 금액권

        public static readonly string FINTECH_TYPE_SMARTCON      = "smartcon";
        public static readonly int    FINTECH_TYPE_CODE_SMARTCON = 1;
        public static readonly string FINTECH_TYPE_NAME_SMARTCON = "스마트콘";

        public static readonly string FINTECH_TYPE_NAME_SMARTCON_EXCHANGE = "스마트콘 교환권";
        public static readonly string FINTECH_TYPE_NAME_SMARTCON_AMOUNT   = "스마트콘 금액권";
        // 다우
        public static readonly string FINTECH_DAOU_EXCHANGE = "E"; // 교환권
        public static readonly string FINTECH_DAOU_AMOUNT   = "A"; // 금액권

        public static readonly string FINTECH_TYPE_DAOU      = "daou";
        public static readonly int    FINTECH_TYPE_CODE_DAOU = 2;
        public static readonly string FINTECH_TYPE_NAME_DAOU = "쿠팝(다우)";

        public static readonly string FINTECH_TYPE_NAME_DAOU_EXCHANGE = "쿠팝(다우) 교환권";
        public static readonly string FINTECH_TYPE_NAME_DAOU_AMOUNT   = "쿠팝(다우) 금액권";
    }
}
