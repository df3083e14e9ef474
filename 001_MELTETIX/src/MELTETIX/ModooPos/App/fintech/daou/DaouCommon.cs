/*
 * Holds one provider's coupon type codes and result code, and the checks built on them. Callers
 * should test both layers. isSuccess on the ApiResult says the reward server answered, and
 * isSuccess on the inner approve or cancel response says the provider accepted the request with
 * RESULT "0000".
 */
using MELTETIX.ModooPos.App.fintech.daou.model;

namespace MELTETIX.ModooPos.App.fintech.daou
{
    /// <summary>
    /// 쿠팝(다우) 쿠폰 공통 : 쿠폰 종류 코드 "010" 교환권, "030" 금액권, 결과 코드 "0000" 정상
    /// </summary>
    public class DaouCommon
    {
        public const string COUPON_CODE_EXCHANGE = "010";
        public const string COUPON_CODE_AMOUNT = "030";
        public const string RESULT_SUCCESS = "0000";

        /// <summary>
        /// 결제 구분(FinTechDefine.FINTECH_DAOU_*) => 쿠폰 종류 코드, 모르면 빈 문자열
        /// </summary>
        public static string geDaouCouponCode(string finTechTypeSub)
        {
            // string.Compare is case-sensitive, so a value in different casing, or a null sub
            // type, falls through to the empty string.
            if (string.Compare(FinTechDefine.FINTECH_DAOU_EXCHANGE, finTechTypeSub) == 0)
            {
                return COUPON_CODE_EXCHANGE;
            }
            if (string.Compare(FinTechDefine.FINTECH_DAOU_AMOUNT, finTechTypeSub) == 0)
            {
                return COUPON_CODE_AMOUNT;
            }
            return string.Empty;
        }

        public static bool isCouponExchange(DaouResponseSearch daouResponseSearch)
        {
            return daouResponseSearch != null && string.Compare(COUPON_CODE_EXCHANGE, daouResponseSearch.CPN_TYPE) == 0;
        }

        public static bool isCouponAmount(DaouResponseSearch daouResponseSearch)
        {
            return daouResponseSearch != null && string.Compare(COUPON_CODE_AMOUNT, daouResponseSearch.CPN_TYPE) == 0;
        }

        public static bool isSuccess<T>(ApiResult<T> apiResult)
        {
            // This checks only the server layer: a non-negative retcode with a body can still
            // carry an inner RESULT that was rejected.
            return apiResult != null && apiResult.retcode >= 0 && apiResult.response != null;
        }

        public static bool isSuccess(DaouResponseApprove daouResponseApprove)
        {
            return daouResponseApprove != null && string.Compare(RESULT_SUCCESS, daouResponseApprove.RESULT) == 0;
        }

        public static bool isSuccess(DaouResponseCancel daouResponseCancel)
        {
            return daouResponseCancel != null && string.Compare(RESULT_SUCCESS, daouResponseCancel.RESULT) == 0;
        }
    }
}
