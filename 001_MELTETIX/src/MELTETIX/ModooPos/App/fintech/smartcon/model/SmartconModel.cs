/*
 * Request results and response bodies for the second provider's admit and cancel calls. Each
 * response has a result code, a message and a data part. ApiResult wraps them with an error code
 * set by SmartconOpenApi.
 */
namespace MELTETIX.ModooPos.App.fintech.smartcon.model
{
    /// <summary>
    /// 호출 결과 (error 0 성공, 음수 실패)
    /// </summary>
    public class ApiResult<T>
    {
        /// <summary>
        /// 0 for success, -1 for an HTTP failure or no body, -2 for a result other than "00", and
        /// -99 for an exception. response is null for -1 and -99.
        /// </summary>
        public int error { get; set; }
        public string message { get; set; }
        public T response { get; set; }
    }

    /// <summary>
    /// 쿠폰 조회 정보 : 금액권은 AMT_NO 가 있습니다.
    /// </summary>
    public class CouponData
    {
        public string CouponNum { get; set; }
        /// <summary>
        /// The value that admitCouponAmount sends. Exchange coupons use CouponNum with
        /// admitCouponExchange instead.
        /// </summary>
        public string AMT_NO { get; set; }
        public string ProductName { get; set; }
        public string PRICE { get; set; }
    }

    public class ResponseAdmitCouponExchangeData
    {
        /// <summary>
        /// Keep this code to cancel the admit later with admitCancelCouponExchange.
        /// </summary>
        public string widget_admit_code { get; set; }
        public string CouponNum { get; set; }
        public string ProductName { get; set; }
    }

    public class ResponseAdmitCouponExchange
    {
        public string result { get; set; }
        public string message { get; set; }
        public ResponseAdmitCouponExchangeData data { get; set; }
    }

    public class ResponseAdmitCouponAmountData
    {
        public string widget_admit_code { get; set; }
        public string AMT_NO { get; set; }
        public string USE_AMT { get; set; }
        /// <summary>
        /// The amount types differ here: USE_AMT is text and BALANCE is an integer.
        /// </summary>
        public int BALANCE { get; set; }
    }

    public class ResponseAdmitCouponAmount
    {
        public string result { get; set; }
        public string message { get; set; }
        public ResponseAdmitCouponAmountData data { get; set; }
    }

    public class ResponseAdmitCancelCouponExchangeData
    {
        public string widget_admit_code { get; set; }
        public string AdmitNum { get; set; }
    }

    public class ResponseAdmitCancelCouponExchange
    {
        public string result { get; set; }
        public string message { get; set; }
        public ResponseAdmitCancelCouponExchangeData data { get; set; }
    }

    public class ResponseAdmitCancelCouponAmountData
    {
        public string widget_admit_code { get; set; }
        public string AdmitNum { get; set; }
        /// <summary>
        /// The balance after the cancel.
        /// </summary>
        public int BALANCE { get; set; }
    }

    public class ResponseAdmitCancelCouponAmount
    {
        public string result { get; set; }
        public string message { get; set; }
        public ResponseAdmitCancelCouponAmountData data { get; set; }
    }
}
