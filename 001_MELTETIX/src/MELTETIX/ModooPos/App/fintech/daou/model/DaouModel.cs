/*
 * Shapes for the coupon calls. ApiResult wraps each call. The response classes mirror the server
 * bodies, with the provider's own answer nested under data.DAOU. DaouApproveItem is the JSON kept
 * as APPROVAL_RAW_DATA, which FinTechUtils reads back into a DaouApproveCommonItem.
 */
namespace MELTETIX.ModooPos.App.fintech.daou.model
{
    /// <summary>
    /// 호출 결과 (retcode 0 이상 성공, 음수 실패)
    /// </summary>
    public class ApiResult<T>
    {
        /// <summary>
        /// Set by DaouOpenApi.post: -1 for an HTTP failure or a missing body, -99 for an exception,
        /// and otherwise the server body's own retcode.
        /// </summary>
        public int retcode { get; set; }
        public string message { get; set; }
        public T response { get; set; }
    }

    /// <summary>
    /// 쿠폰 조회 정보 (CPN_TYPE : "010" 교환권, "030" 금액권)
    /// </summary>
    public class DaouResponseSearch
    {
        public string RESULT { get; set; }
        public string RESULT_MSG { get; set; }
        /// <summary>
        /// DaouCommon.isCouponExchange and isCouponAmount compare this field with "010" and "030".
        /// </summary>
        public string CPN_TYPE { get; set; }
        public string CPN_NO { get; set; }
        public int REMAIN_AMT { get; set; }
        public string ADVANCE_PAY_YN { get; set; }
        public string VCPN_YN { get; set; }
        public string GOODS { get; set; }
    }

    public class DaouResponseApprove
    {
        public string RESULT { get; set; }
        public string RESULT_MSG { get; set; }
        public string CPN_NO { get; set; }
        public string APPROVE_NO { get; set; }
        public int APPROVE_AMT { get; set; }
        /// <summary>
        /// The balance left after approval. FinTechUtils copies it as balance and uses 0 when no
        /// approval part was stored.
        /// </summary>
        public int REMAIN_AMT { get; set; }
    }

    public class DaouResponseCancel
    {
        public string RESULT { get; set; }
        public string RESULT_MSG { get; set; }
        public string CPN_NO { get; set; }
        public string APPROVE_NO { get; set; }
        public int REMAIN_AMT { get; set; }
    }

    public class ResponseApproveData
    {
        public DaouResponseApprove DAOU { get; set; }
    }

    /// <summary>
    /// 승인 응답 : data.DAOU 가 쿠폰사의 응답입니다.
    /// </summary>
    public class ResponseApprove
    {
        public int retcode { get; set; }
        public string message { get; set; }
        public ResponseApproveData data { get; set; }
    }

    public class ResponseCancelData
    {
        public DaouResponseCancel DAOU { get; set; }
    }

    public class ResponseCancel
    {
        public int retcode { get; set; }
        public string message { get; set; }
        public ResponseCancelData data { get; set; }
    }

    /// <summary>
    /// 승인 저장 데이터 (APPROVAL_RAW_DATA) : 조회 결과와 승인 결과
    /// </summary>
    public class DaouApproveItem
    {
        /// <summary>
        /// Either part may be missing from the stored JSON. The reader takes coupon_no from approve
        /// first, and takes the type and name only from coupon.
        /// </summary>
        public DaouResponseSearch coupon { get; set; }
        public DaouResponseApprove approve { get; set; }
    }

    /// <summary>
    /// 승인 저장 데이터에서 취소와 출력에 쓰는 값만 모은 것
    /// </summary>
    public class DaouApproveCommonItem
    {
        public string coupon_type { get; set; }
        public string coupon_no { get; set; }
        public string coupon_name { get; set; }
        public string approval_no { get; set; }
        public int balance { get; set; }
    }
}
