/*
 * Turns fintech prepayment codes into display names and runs approval and approval-cancel calls
 * against three coupon back ends. Every outcome comes back as a FinTechPaymentApiResult whose
 * error is 0 on success and negative otherwise. A FinTechPayment carries an integer Type plus a
 * data object from an earlier coupon lookup. getFinTechType and getFinTechTypeSub derive the
 * string codes FINTECH_TYPE and FINTECH_TYPE_SUB from that pair, and doApproval uses the same pair
 * to call MopoCoupon, SmartconOpenApi or DaouOpenApi. doApprovalCancel works from a PaymentDetail
 * instead, branching on those string codes and rebuilding call arguments from APPROVAL_RAW_DATA,
 * and every method catches its own exceptions.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech.daou;
using MELTETIX.ModooPos.App.fintech.daou.model;
using MELTETIX.ModooPos.App.fintech.mopoCoupon;
using MELTETIX.ModooPos.App.fintech.mopoCoupon.model;
using MELTETIX.ModooPos.App.fintech.smartcon;
using MELTETIX.ModooPos.App.fintech.smartcon.model;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.reward.data;
using MELTETIX.ModooPos.App.model.openapi.reward.response;
using MELTETIX.ModooPos.App.openapi.reward;
using System;
using System.Text;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.fintech {
	/// <summary>
	/// Holds only static methods and no fields, so no call depends on another having run first.
	/// Name lookups return an empty string, and the API wrappers return a result object rather than
	/// letting exceptions escape.
	/// </summary>
	public class FinTechPaymentManager {

        /// <summary>
        /// Maps a top-level FINTECH_TYPE code to its display name by comparing it with the three
        /// FinTechDefine codes. Null, empty or unmatched input falls through to an empty string, so
        /// callers can use the result directly without a null check.
        /// </summary>
        public static string getFintechName(string FINTECH_TYPE)
        {
            try
            {
                // Null or empty input skips every comparison and reaches the empty-string return
                // below.
                if(!string.IsNullOrEmpty(FINTECH_TYPE))
                {
                    // The two-argument string.Compare is case-sensitive and culture-aware, and 0
                    // means equal, so a code that differs only in letter case does not match.
                    if(string.Compare(FinTechDefine.FINTECH_TYPE_SELF_ISSUED, FINTECH_TYPE) == 0)
                    {
                        return FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED;
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_TYPE_SMARTCON, FINTECH_TYPE) == 0)
                    {
                        return FinTechDefine.FINTECH_TYPE_NAME_SMARTCON;
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_TYPE_DAOU, FINTECH_TYPE) == 0)
                    {
                        return FinTechDefine.FINTECH_TYPE_NAME_DAOU;
                    }
                }
            }
            catch (Exception Err)
            {
            }
            // Reached for an unknown code and after any caught exception.
            return "";
        }

        /// <summary>
        /// Resolves a display name from the top-level code and the sub code together. A known sub
        /// code for that type gives the more specific name; otherwise the plain type name is
        /// returned, as getFintechName would. For example, FINTECH_TYPE_SMARTCON with a null sub
        /// code yields FINTECH_TYPE_NAME_SMARTCON, while with FINTECH_SMARTCON_AMOUNT it yields
        /// FINTECH_TYPE_NAME_SMARTCON_AMOUNT.
        /// </summary>
        public static string getFintechNameDetail(string FINTECH_TYPE, string FINTECH_TYPE_SUB)
        {
            try
            {
                if (!string.IsNullOrEmpty(FINTECH_TYPE))
                {
                    if (string.Compare(FinTechDefine.FINTECH_TYPE_SELF_ISSUED, FINTECH_TYPE) == 0)
                    {
                        if (!string.IsNullOrEmpty(FINTECH_TYPE_SUB))
                        {
                            if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED_EXCHANGE;
                            }
                            else if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED_AMOUNT;
                            }
                            else if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED_DISCOUNT;
                            }
                        }
                        // An unknown or missing sub code still returns the generic type name
                        // rather than an empty string.
                        return FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED;
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_TYPE_SMARTCON, FINTECH_TYPE) == 0)
                    {
                        if (!string.IsNullOrEmpty(FINTECH_TYPE_SUB))
                        {
                            if (string.Compare(FinTechDefine.FINTECH_SMARTCON_EXCHANGE, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_SMARTCON_EXCHANGE;
                            }
                            else if (string.Compare(FinTechDefine.FINTECH_SMARTCON_AMOUNT, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_SMARTCON_AMOUNT;
                            }
                        }
                        // Same fallback as the self-issued branch: an unrecognised sub code
                        // degrades to the generic SMARTCON name.
                        return FinTechDefine.FINTECH_TYPE_NAME_SMARTCON;
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_TYPE_DAOU, FINTECH_TYPE) == 0)
                    {
                        if (!string.IsNullOrEmpty(FINTECH_TYPE_SUB))
                        {
                            if (string.Compare(FinTechDefine.FINTECH_DAOU_EXCHANGE, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_DAOU_EXCHANGE;
                            }
                            else if (string.Compare(FinTechDefine.FINTECH_DAOU_AMOUNT, FINTECH_TYPE_SUB) == 0)
                            {
                                return FinTechDefine.FINTECH_TYPE_NAME_DAOU_AMOUNT;
                            }
                        }
                        // Same fallback for DAOU.
                        return FinTechDefine.FINTECH_TYPE_NAME_DAOU;
                    }
                }
            }
            catch (Exception Err)
            {
            }
            // Empty only when the top-level code is null, empty or unknown, or after an exception.
            return "";
        }

		/// <summary>
		/// Order overload: delegates on FINTECH_TYPE alone, so the result never includes sub-type
		/// detail; a null order returns an empty string.
		/// </summary>
		public static string getFintechName(Order order) {
			try {
                if(order != null)
                {
                    return getFintechName(order.FINTECH_TYPE);
                }
			} catch (Exception Err) { }
			return "";
		}

        /// <summary>
        /// Uses both FINTECH_TYPE and FINTECH_TYPE_SUB of the order, so the result can be the more
        /// specific sub-type name.
        /// </summary>
        public static string getFintechNameDetail(Order order)
        {
            try
            {
                if (order != null)
                {
                    return getFintechNameDetail(order.FINTECH_TYPE, order.FINTECH_TYPE_SUB);
                }
            }
            catch (Exception Err) { }
            return "";
        }

        /// <summary>
        /// PaymentDetail overload of the plain name lookup; a null detail yields an empty string.
        /// </summary>
        public static string getFintechName(PaymentDetail paymentDetail)
        {
            try
            {
                if (paymentDetail != null)
                {
                    return getFintechName(paymentDetail.FINTECH_TYPE);
                }
            }
            catch (Exception Err) { }
            return "";
        }

		/// <summary>
		/// Unlike the other overloads, this one keys on the integer Type code. It translates each
		/// FINTECH_TYPE_CODE_* value to the matching string code and reuses the string overload.
		/// There is no explicit null check: a null argument raises NullReferenceException on the
		/// Type access, and the catch turns that into an empty string, the same result as an
		/// unmatched code.
		/// </summary>
		public static string getFintechName(FinTechPayment finTechPayment) {
			try {
                if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED)
                {
                    return getFintechName(FinTechDefine.FINTECH_TYPE_SELF_ISSUED);
                }
                else if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SMARTCON)
                {
                    return getFintechName(FinTechDefine.FINTECH_TYPE_SMARTCON);
                }
                else if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_DAOU)
                {
                    return getFintechName(FinTechDefine.FINTECH_TYPE_DAOU);
                }
            } catch (Exception Err) { }
			return "";
		}

        /// <summary>
        /// PaymentDetail overload of the detailed lookup, passing both stored codes through.
        /// </summary>
        public static string getFintechNameDetail(PaymentDetail paymentDetail)
        {
            try
            {
                if (paymentDetail != null)
                {
                    return getFintechNameDetail(paymentDetail.FINTECH_TYPE, paymentDetail.FINTECH_TYPE_SUB);
                }
            }
            catch (Exception Err) { }
            return "";
        }

        /// <summary>
        /// PaymentSplit overload; behaves like the Order and PaymentDetail versions.
        /// </summary>
        public static string getFintechName(PaymentSplit paymentSplit)
        {
            try
            {
                if (paymentSplit != null)
                {
                    return getFintechName(paymentSplit.FINTECH_TYPE);
                }
            }
            catch (Exception Err) { }
            return "";
        }

        /// <summary>
        /// PaymentSplit overload of the detailed lookup, reading the split's own FINTECH_TYPE and
        /// FINTECH_TYPE_SUB.
        /// </summary>
        public static string getFintechNameDetail(PaymentSplit paymentSplit)
        {
            try
            {
                if (paymentSplit != null)
                {
                    return getFintechNameDetail(paymentSplit.FINTECH_TYPE, paymentSplit.FINTECH_TYPE_SUB);
                }
            }
            catch (Exception Err) { }
            return "";
        }

        /// <summary>
        /// Derives the string FINTECH_TYPE code for a payment, but only when data holds the model
        /// class that belongs to its Type. The as-casts yield null on a mismatch, so a SMARTCON
        /// Type carrying a SearchResponseData returns null. Null also results for an unknown Type,
        /// null data, or a null payment through the caught exception. The returned code is one of
        /// the constants doApprovalCancel compares PaymentDetail.FINTECH_TYPE against.
        /// </summary>
        public static string? getFinTechType(FinTechPayment finTechPayment) {
			try {
                if(finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED)
                {
                    // Each branch reuses this variable name for a different model type; only its
                    // non-null check matters here.
                    SearchResponseData? searchCouponResponseData = finTechPayment.data as SearchResponseData;
                    if (searchCouponResponseData != null)
                    {
                        return FinTechDefine.FINTECH_TYPE_SELF_ISSUED;
                    }
                }
                if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SMARTCON)
                {
                    // CouponData is the model the SMARTCON approval and sub-type checks expect.
                    CouponData? searchCouponResponseData = finTechPayment.data as CouponData;
                    if (searchCouponResponseData != null)
                    {
                        return FinTechDefine.FINTECH_TYPE_SMARTCON;
                    }
                }
                if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_DAOU)
                {
                    // DaouResponseSearch is the model the DAOU approval and sub-type checks
                    // expect.
                    DaouResponseSearch? searchCouponResponseData = finTechPayment.data as DaouResponseSearch;
                    if (searchCouponResponseData != null)
                    {
                        return FinTechDefine.FINTECH_TYPE_DAOU;
                    }
                }
            } catch (Exception Err) { }
            return null;
		}

        /// <summary>
        /// Classifies the coupon into a sub code by asking the provider's Common helper. It checks
        /// exchange first, then amount, then, for self-issued only, discount percent, and the first
        /// predicate that holds wins. Null means the data did not match Type, no predicate held, or
        /// an exception was caught.
        /// </summary>
        public static string? getFinTechTypeSub(FinTechPayment finTechPayment)
        {
            try
            {
                if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED)
                {
                    SearchResponseData? searchCouponResponseData = finTechPayment.data as SearchResponseData;
                    if (searchCouponResponseData != null)
                    {
                        // The check order decides the result if more than one predicate holds for
                        // the same data.
                        if (MopoCouponCommon.isCouponExchange(searchCouponResponseData))
                        {
                            return FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE;
                        }
                        else if (MopoCouponCommon.isCouponAmount(searchCouponResponseData))
                        {
                            return FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT;
                        }
                        else if (MopoCouponCommon.isCouponDiscountPercent(searchCouponResponseData))
                        {
                            return FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT;
                        }
                    }
                }
                if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SMARTCON)
                {
                    // SMARTCON data is classified only as exchange or amount; anything else falls
                    // through to null.
                    CouponData? couponData= finTechPayment.data as CouponData;
                    if (couponData != null)
                    {
                        if(SmartconCommon.isCouponExchange(couponData))
                        {
                            return FinTechDefine.FINTECH_SMARTCON_EXCHANGE;
                        }else if (SmartconCommon.isCouponAmount(couponData))
                        {
                            return FinTechDefine.FINTECH_SMARTCON_AMOUNT;
                        }
                    }
                }
                else if (finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_DAOU)
                {
                    // DAOU data is classified with DaouCommon, again exchange before amount.
                    DaouResponseSearch? daouResponseSearch = finTechPayment.data as DaouResponseSearch;
                    if (daouResponseSearch != null)
                    {
                        if (DaouCommon.isCouponExchange(daouResponseSearch))
                        {
                            return FinTechDefine.FINTECH_DAOU_EXCHANGE;
                        }else if (DaouCommon.isCouponAmount(daouResponseSearch))
                        {
                            return FinTechDefine.FINTECH_DAOU_AMOUNT;
                        }
                    }
                }
            }
            catch (Exception Err) { }
            return null;
        }

        /// <summary>
        /// Requests approval of a prepayment use at the provider matching finTechPayment.Type and
        /// puts the provider response in result on success. Each branch first checks that data has
        /// the right model type (error -10), then calls the provider and maps its failures to
        /// negative codes. An unknown Type gives -1, and any exception gives -99 with the exception
        /// text as message. ORDER_NO and ORDER_ID are forwarded only on the self-issued path.
        /// </summary>
        public static FinTechPaymentApiResult doApproval(FinTechPayment finTechPayment, string ORDER_NO, string ORDER_ID) {
            // Created up front so the catch block can fill the same object, and the single return
            // at the end covers both the unknown-type and the exception paths.
            FinTechPaymentApiResult finTechPaymentApiResult = new FinTechPaymentApiResult();
			try {
				if(finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED) {
					SearchResponseData searchCouponResponseData = finTechPayment.data as SearchResponseData;
					if(searchCouponResponseData == null) {
                        finTechPaymentApiResult.error = -10;
                        finTechPaymentApiResult.message = "상품권 정보를 확인 할 수 없습니다.";
                        finTechPaymentApiResult.result = null;
                        return finTechPaymentApiResult;
                    }
					// The null-conditional accesses pass null instead of throwing when
					// mopo_coupon_info or mopo_coupon_no_info is missing, leaving that case to
					// MopoCoupon.approval. The amount sent is the payment's PaymentAmount, not a
					// value from the lookup data.
					RestApiResult<ResponseApproval> restApiResult_ResponseApproval = MopoCoupon.approval(
						searchCouponResponseData.mopo_coupon_info?.mopo_coupon_type,
						searchCouponResponseData.mopo_coupon_no_info?.mopo_coupon_no,
						finTechPayment.PaymentAmount,
						ORDER_NO,
						ORDER_ID
					);
					// Success is checked at two levels: first the RestApiResult wrapper (failure
					// gives -12), then, only if that passes, the response inside it (failure gives
					// -11 with its result message appended).
					if (!ApiUtils.isSuccess(restApiResult_ResponseApproval)) {
                        finTechPaymentApiResult.error = -12;
                        finTechPaymentApiResult.message = "상품권 사용 승인 응답을 확인 할 수 없습니다.";
                        finTechPaymentApiResult.result = null;
                        return finTechPaymentApiResult;
                    }
					if (!ApiUtils.isSuccess(restApiResult_ResponseApproval.response)) {
                        finTechPaymentApiResult.error = -11;
                        finTechPaymentApiResult.message = string.Format("상품권 사용 승인 오류 - {0}", ApiUtils.getResultMessage(restApiResult_ResponseApproval.response));
                        finTechPaymentApiResult.result = null;
                        return finTechPaymentApiResult;
                    }
                    finTechPaymentApiResult.error = 0;
                    finTechPaymentApiResult.message = "success";
                    // result carries the ResponseApproval object itself, not the RestApiResult
                    // wrapper.
                    finTechPaymentApiResult.result = restApiResult_ResponseApproval.response;
                    return finTechPaymentApiResult;
                }
				if(finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_SMARTCON) {
					CouponData? couponData = finTechPayment.data as CouponData;
					if(couponData == null) {
                        finTechPaymentApiResult.error = -10;
                        finTechPaymentApiResult.message = "스마트콘 쿠폰 정보를 확인 할 수 없습니다.";
                        finTechPaymentApiResult.result = null;
                        return finTechPaymentApiResult;
                    }
                    // An exchange coupon is admitted by CouponNum alone with no amount, while an
                    // amount coupon is admitted by AMT_NO together with PaymentAmount; the
                    // exchange check runs first.
                    if (SmartconCommon.isCouponExchange(couponData))
                    {
                        smartcon.model.ApiResult<ResponseAdmitCouponExchange> apiResult = SmartconOpenApi.admitCouponExchange(couponData.CouponNum);
                        // SmartconOpenApi reports failure through a negative error field. The
                        // provider's error and message are joined with " - ", so error -3 with
                        // message "x" becomes "-3 - x"; the exchange branch maps this failure to
                        // -11 and the amount branch to -12, so the code shows which call failed.
                        if (apiResult.error < 0)
                        {
                            finTechPaymentApiResult.error = -11;
                            finTechPaymentApiResult.message = string.Format("{0} - {1}", apiResult.error, apiResult.message);
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        finTechPaymentApiResult.error = 0;
                        finTechPaymentApiResult.message = "success";
                        finTechPaymentApiResult.result = apiResult.response;
                        return finTechPaymentApiResult;
                    }else if (SmartconCommon.isCouponAmount(couponData))
                    {
                        // The amount admit call charges PaymentAmount against the coupon
                        // identified by AMT_NO.
                        smartcon.model.ApiResult<ResponseAdmitCouponAmount> apiResult = SmartconOpenApi.admitCouponAmount(couponData.AMT_NO, finTechPayment.PaymentAmount);
                        if (apiResult.error < 0)
                        {
                            finTechPaymentApiResult.error = -12;
                            finTechPaymentApiResult.message = string.Format("{0} - {1}", apiResult.error, apiResult.message);
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        finTechPaymentApiResult.error = 0;
                        finTechPaymentApiResult.message = "success";
                        finTechPaymentApiResult.result = apiResult.response;
                        return finTechPaymentApiResult;
                    }
                    // Reached when the coupon is neither exchange nor amount, so no SMARTCON call
                    // is made.
                    finTechPaymentApiResult.error = -2;
                    finTechPaymentApiResult.message = "알 수 없는 스마트콘 쿠폰 정보입니다.";
                    finTechPaymentApiResult.result = null;
                    return finTechPaymentApiResult;
                }
                if(finTechPayment.Type == FinTechDefine.FINTECH_TYPE_CODE_DAOU)
                {
                    DaouResponseSearch? daouResponseSearch = finTechPayment.data as DaouResponseSearch;
					if(daouResponseSearch == null) {
                        finTechPaymentApiResult.error = -10;
                        finTechPaymentApiResult.message = "쿠팝(다우) 쿠폰 정보를 확인 할 수 없습니다.";
                        finTechPaymentApiResult.result = null;
                        return finTechPaymentApiResult;
                    }

					// Both DAOU branches call the same approval method and differ only in the
					// amount. The exchange path passes REMAIN_AMT from the lookup, and the amount
					// path passes PaymentAmount. A coupon with REMAIN_AMT 5000 is therefore
					// approved for 5000 on the exchange path whatever PaymentAmount holds.
					if(DaouCommon.isCouponExchange(daouResponseSearch)) {
                        daou.model.ApiResult<ResponseApprove> apiResult = DaouOpenApi.approval(daouResponseSearch.CPN_TYPE, daouResponseSearch.CPN_NO, daouResponseSearch.REMAIN_AMT);
                        // Three checks run in order: the call wrapper (-11 with retcode and
                        // message), presence of response.data.DAOU (-12), then the RESULT inside
                        // it (-11 with RESULT and RESULT_MSG). The null-conditional chain turns a
                        // missing level into the -12 case rather than an exception.
                        if (!DaouCommon.isSuccess(apiResult))
                        {
                            finTechPaymentApiResult.error = -11;
                            finTechPaymentApiResult.message = string.Format("{0} - {1}", apiResult.retcode, apiResult.message);
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        DaouResponseApprove? daouResponseApprove = apiResult.response?.data?.DAOU;
                        if (daouResponseApprove == null)
                        {
                            finTechPaymentApiResult.error = -12;
                            finTechPaymentApiResult.message = "쿠팝(다우) 응답을 확인 할 수 없습니다.";
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        if (!DaouCommon.isSuccess(daouResponseApprove))
                        {
                            finTechPaymentApiResult.error = -11;
                            finTechPaymentApiResult.message = string.Format("{0} - {1}", daouResponseApprove.RESULT, daouResponseApprove.RESULT_MSG);
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        finTechPaymentApiResult.error = 0;
                        finTechPaymentApiResult.message = "success";
                        // result holds the inner DaouResponseApprove, not the whole wrapper.
                        finTechPaymentApiResult.result = daouResponseApprove;
                        return finTechPaymentApiResult;
                    }else if (DaouCommon.isCouponAmount(daouResponseSearch))
                    {
                        // Same steps and error codes as the exchange branch above, with
                        // PaymentAmount as the approved amount.
                        daou.model.ApiResult<ResponseApprove> apiResult = DaouOpenApi.approval(daouResponseSearch.CPN_TYPE, daouResponseSearch.CPN_NO, finTechPayment.PaymentAmount);
                        if (!DaouCommon.isSuccess(apiResult))
                        {
                            finTechPaymentApiResult.error = -11;
                            finTechPaymentApiResult.message = string.Format("{0} - {1}", apiResult.retcode, apiResult.message);
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        DaouResponseApprove? daouResponseApprove = apiResult.response?.data?.DAOU;
                        if (daouResponseApprove == null)
                        {
                            finTechPaymentApiResult.error = -12;
                            finTechPaymentApiResult.message = "쿠팝(다우) 응답을 확인 할 수 없습니다.";
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        if (!DaouCommon.isSuccess(daouResponseApprove))
                        {
                            finTechPaymentApiResult.error = -11;
                            finTechPaymentApiResult.message = string.Format("{0} - {1}", daouResponseApprove.RESULT, daouResponseApprove.RESULT_MSG);
                            finTechPaymentApiResult.result = null;
                            return finTechPaymentApiResult;
                        }
                        finTechPaymentApiResult.error = 0;
                        finTechPaymentApiResult.message = "success";
                        finTechPaymentApiResult.result = daouResponseApprove;
                        return finTechPaymentApiResult;
                    }
                    // -2 is used by both the SMARTCON and DAOU branches for an unrecognised coupon
                    // kind, so only the message tells them apart.
                    finTechPaymentApiResult.error = -2;
                    finTechPaymentApiResult.message = "알 수 없는 쿠팝(다우) 쿠폰 정보입니다.";
                    finTechPaymentApiResult.result = null;
                    return finTechPaymentApiResult;
                }
                // Reached when Type matches none of the three codes; falls through to the final
                // return.
                finTechPaymentApiResult.error = -1;
                finTechPaymentApiResult.message = "알 수 없는 선결제 정보입니다.";
                finTechPaymentApiResult.result = null;
            } catch (Exception Err) { 
                // Any exception, including a NullReferenceException from a null finTechPayment, is
                // reported here. Exception.ToString includes the stack trace, so message may be
                // long.
                finTechPaymentApiResult.error = -99;
                finTechPaymentApiResult.message = Err.ToString();
                finTechPaymentApiResult.result = null;
            }
			return finTechPaymentApiResult;
		}

        /// <summary>
        /// Reverses an earlier approval described by a PaymentDetail. Guards run in a fixed order:
        /// APPROVAL_TYPE must be 5, APPROVAL_CHANGE_TYPE must not be 999, and FINTECH_TYPE must be
        /// present. Only then does it branch on FINTECH_TYPE and FINTECH_TYPE_SUB. Each branch
        /// rebuilds the provider's cancel arguments from APPROVAL_RAW_DATA rather than from live
        /// lookup data, and every path returns a fresh result object.
        /// </summary>
        public static FinTechPaymentApiResult doApprovalCancel(PaymentDetail paymentDetail)
        {
            try
            {
                // Any other APPROVAL_TYPE stops here with -1 before any provider-specific data is
                // read.
                if(paymentDetail.APPROVAL_TYPE != 5)
                {
                    return new FinTechPaymentApiResult { error = -1, message = "선결제가 아닙니다.", result = null };
                }
                // Checked before the type codes, so a detail with change type 999 is refused with
                // -2 without touching APPROVAL_RAW_DATA.
                if(paymentDetail.APPROVAL_CHANGE_TYPE == 999)
                {
                    return new FinTechPaymentApiResult { error = -2, message = "이미 취소된 선결제 입니다.", result = null };
                }
                if (string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE))
                {
                    return new FinTechPaymentApiResult { error = -3, message = "알 수 없는 선결제 입니다.", result = null };
                }
                // Error codes are reused across providers: -10 means a missing sub code in every
                // branch, and -1000 means an unrecognised sub code.
                if(string.Compare(FinTechDefine.FINTECH_TYPE_SELF_ISSUED, paymentDetail.FINTECH_TYPE) == 0)
                {
                    if(string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE_SUB))
                    {
                        return new FinTechPaymentApiResult { error = -10, message = "알 수 없는 선결제 입니다.", result = null };
                    }
                    if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // All three self-issued sub codes run the same cancel steps. This helper
                        // takes the whole PaymentDetail, whereas the DAOU branch passes only
                        // APPROVAL_RAW_DATA.
                        MopoCouponApproveCommonItem? mopoCouponApproveCommonItem = FinTechUtils.deserializePaymentRawDataMopoCoupon(paymentDetail);
                        if(mopoCouponApproveCommonItem == null)
                        {
                            return new FinTechPaymentApiResult { error = -11, message = "모두의포스 상품권 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        // Cancel replays the stored coupon type, coupon number, approval number,
                        // amount and order identifiers. The amount comes from the decoded item,
                        // not from APPROVAL_AMOUNT.
                        RestApiResult<MELTETIX.ModooPos.App.model.openapi.reward.response.ResponseCancel> restApiResult_ResponseCancel = MopoCoupon.cancel(
                            mopoCouponApproveCommonItem.coupon_type,
                            mopoCouponApproveCommonItem.coupon_no,
                            mopoCouponApproveCommonItem.approval_no,
                            mopoCouponApproveCommonItem.approval_amount,
                            mopoCouponApproveCommonItem.order_no,
                            mopoCouponApproveCommonItem.order_id
                        );
                        // Same two-level check as approval: -12 when the wrapper fails, -11 when
                        // the response inside it fails.
                        if (!ApiUtils.isSuccess(restApiResult_ResponseCancel))
                        {
                            return new FinTechPaymentApiResult { error = -12, message = "모두의포스 상품권 사용 취소 응답을 확인 할 수 없습니다.", result = null };
                        }
                        if (!ApiUtils.isSuccess(restApiResult_ResponseCancel.response))
                        {
                            return new FinTechPaymentApiResult { error = -11, message = string.Format("모두의포스 상품권 사용 취소 오류 - {0}", ApiUtils.getResultMessage(restApiResult_ResponseCancel.response)), result = null };
                        }
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = restApiResult_ResponseCancel.response };
                    }
                    else if(string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // Identical to the exchange branch; only the sub code that selects it
                        // differs.
                        MopoCouponApproveCommonItem? mopoCouponApproveCommonItem = FinTechUtils.deserializePaymentRawDataMopoCoupon(paymentDetail);
                        if (mopoCouponApproveCommonItem == null)
                        {
                            return new FinTechPaymentApiResult { error = -11, message = "모두의포스 상품권 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        RestApiResult<MELTETIX.ModooPos.App.model.openapi.reward.response.ResponseCancel> restApiResult_ResponseCancel = MopoCoupon.cancel(
                            mopoCouponApproveCommonItem.coupon_type,
                            mopoCouponApproveCommonItem.coupon_no,
                            mopoCouponApproveCommonItem.approval_no,
                            mopoCouponApproveCommonItem.approval_amount,
                            mopoCouponApproveCommonItem.order_no,
                            mopoCouponApproveCommonItem.order_id
                        );
                        if (!ApiUtils.isSuccess(restApiResult_ResponseCancel))
                        {
                            return new FinTechPaymentApiResult { error = -12, message = "모두의포스 상품권 사용 취소 응답을 확인 할 수 없습니다.", result = null };
                        }
                        if (!ApiUtils.isSuccess(restApiResult_ResponseCancel.response))
                        {
                            return new FinTechPaymentApiResult { error = -11, message = string.Format("모두의포스 상품권 사용 취소 오류 - {0}", ApiUtils.getResultMessage(restApiResult_ResponseCancel.response)), result = null };
                        }
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = restApiResult_ResponseCancel.response };
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // Identical again, selected by the discount sub code.
                        MopoCouponApproveCommonItem? mopoCouponApproveCommonItem = FinTechUtils.deserializePaymentRawDataMopoCoupon(paymentDetail);
                        if (mopoCouponApproveCommonItem == null)
                        {
                            return new FinTechPaymentApiResult { error = -11, message = "모두의포스 상품권 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        RestApiResult<MELTETIX.ModooPos.App.model.openapi.reward.response.ResponseCancel> restApiResult_ResponseCancel = MopoCoupon.cancel(
                            mopoCouponApproveCommonItem.coupon_type,
                            mopoCouponApproveCommonItem.coupon_no,
                            mopoCouponApproveCommonItem.approval_no,
                            mopoCouponApproveCommonItem.approval_amount,
                            mopoCouponApproveCommonItem.order_no,
                            mopoCouponApproveCommonItem.order_id
                        );
                        if (!ApiUtils.isSuccess(restApiResult_ResponseCancel))
                        {
                            return new FinTechPaymentApiResult { error = -12, message = "모두의포스 상품권 사용 취소 응답을 확인 할 수 없습니다.", result = null };
                        }
                        if (!ApiUtils.isSuccess(restApiResult_ResponseCancel.response))
                        {
                            return new FinTechPaymentApiResult { error = -11, message = string.Format("모두의포스 상품권 사용 취소 오류 - {0}", ApiUtils.getResultMessage(restApiResult_ResponseCancel.response)), result = null };
                        }
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = restApiResult_ResponseCancel.response };
                    }
                    // Reached for a self-issued sub code outside the three known ones.
                    return new FinTechPaymentApiResult { error = -1000, message = "알 수 없는 선결제 입니다.", result = null };
                }else if(string.Compare(FinTechDefine.FINTECH_TYPE_SMARTCON, paymentDetail.FINTECH_TYPE) == 0)
                {
                    if (string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE_SUB))
                    {
                        return new FinTechPaymentApiResult { error = -10, message = "알 수 없는 선결제 입니다.", result = null };
                    }
                    if (string.Compare(FinTechDefine.FINTECH_SMARTCON_EXCHANGE, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // APPROVAL_RAW_DATA is read as UTF-8 JSON and parsed as
                        // ResponseAdmitCouponExchange, the type doApproval returns for a SMARTCON
                        // exchange admit. A null byte array makes GetString throw, which ends in
                        // the -99 catch.
                        string responseJson = Encoding.UTF8.GetString(paymentDetail.APPROVAL_RAW_DATA);
                        ResponseAdmitCouponExchange? responseAdmitCouponExchange = JsonConvert.DeserializeObject<ResponseAdmitCouponExchange>(responseJson);
                        if (responseAdmitCouponExchange == null)
                        {
                            return new FinTechPaymentApiResult { error = -11, message = "스마트콘 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        // Cancelling needs widget_admit_code from the data section; null data
                        // gives -12 here rather than an exception on the next line.
                        if(responseAdmitCouponExchange.data == null)
                        {
                            return new FinTechPaymentApiResult { error = -12, message = "스마트콘 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        // Exchange cancel failures use codes in the -1x range and amount cancel
                        // failures the -2x range, so -19 versus -29 shows which SMARTCON cancel
                        // call failed.
                        smartcon.model.ApiResult<ResponseAdmitCancelCouponExchange> apiResult = SmartconOpenApi.admitCancelCouponExchange(responseAdmitCouponExchange.data.widget_admit_code);
                        if (apiResult.error < 0)
                        {
                            return new FinTechPaymentApiResult { error = -19, message = string.Format("{0} - {1}", apiResult.error, apiResult.message), result = null };
                        }
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = apiResult.response };
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_SMARTCON_AMOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // Same flow as exchange, but parsed as ResponseAdmitCouponAmount and
                        // cancelled through admitCancelCouponAmount.
                        string responseJson = Encoding.UTF8.GetString(paymentDetail.APPROVAL_RAW_DATA);
                        ResponseAdmitCouponAmount? responseAdmitCouponAmount = JsonConvert.DeserializeObject<ResponseAdmitCouponAmount>(responseJson);
                        if (responseAdmitCouponAmount == null)
                        {
                            return new FinTechPaymentApiResult { error = -21, message = "스마트콘 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        if (responseAdmitCouponAmount.data == null)
                        {
                            return new FinTechPaymentApiResult { error = -22, message = "스마트콘 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        smartcon.model.ApiResult<ResponseAdmitCancelCouponAmount> apiResult = SmartconOpenApi.admitCancelCouponAmount(responseAdmitCouponAmount.data.widget_admit_code);
                        if (apiResult.error < 0)
                        {
                            return new FinTechPaymentApiResult { error = -29, message = string.Format("{0} - {1}", apiResult.error, apiResult.message), result = null };
                        }
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = apiResult.response };
                    }
                    return new FinTechPaymentApiResult { error = -1000, message = "알 수 없는 선결제 입니다.", result = null };
                }
                else if(string.Compare(FinTechDefine.FINTECH_TYPE_DAOU, paymentDetail.FINTECH_TYPE) == 0)
                {
                    if (string.IsNullOrEmpty(paymentDetail.FINTECH_TYPE_SUB))
                    {
                        return new FinTechPaymentApiResult { error = -10, message = "알 수 없는 선결제 입니다.", result = null };
                    }
                    // APPROVAL_AMOUNT is a string and must parse as a plain integer before either
                    // DAOU sub code is tried. "15000" gives 15000, but "15,000", "15000.0", null
                    // or empty all return -11, because int.TryParse with default settings allows
                    // no group separators or fraction.
                    int approval_amout = 0;
                    if(!int.TryParse(paymentDetail.APPROVAL_AMOUNT, out approval_amout))
                    {
                        return new FinTechPaymentApiResult { error = -11, message = "취소할 승인 금액을 확인 할 수 없습니다.", result = null };
                    }
                    if (string.Compare(FinTechDefine.FINTECH_DAOU_EXCHANGE, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // The stored approval is decoded from the raw bytes for coupon_no and
                        // approval_no. The amount sent to cancel is the parsed APPROVAL_AMOUNT,
                        // not a value from the decoded item.
                        DaouApproveCommonItem? daouApproveCommonItem = FinTechUtils.deserializePaymentRawDataDaou(paymentDetail.APPROVAL_RAW_DATA);
                        if (daouApproveCommonItem == null)
                        {
                            return new FinTechPaymentApiResult { error = -12, message = "쿠팝(다우) 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        // The exchange and amount branches differ in the literal first argument
                        // passed to DaouOpenApi.cancel ("010" here, "030" below) and in their
                        // error code range.
                        daou.model.ApiResult<daou.model.ResponseCancel> apiResult = DaouOpenApi.cancel("010", daouApproveCommonItem.coupon_no, daouApproveCommonItem.approval_no, approval_amout);
                        // Checks run in the same order as in approval: wrapper result (-13),
                        // presence of response.data.DAOU (-14), then RESULT inside it (-15). The
                        // amount branch maps the same steps to -22, -23 and -24.
                        if (!DaouCommon.isSuccess(apiResult))
                        {
                            return new FinTechPaymentApiResult { error = -13, message = string.Format("쿠팝(다우) {0}({1})", apiResult.message, apiResult.retcode), result = null };
                        }
                        DaouResponseCancel? daouResponseCancel = apiResult.response?.data?.DAOU;
                        if(daouResponseCancel == null)
                        {
                            return new FinTechPaymentApiResult { error = -14, message = "쿠팝(다우) 응답을 확인 할 수 없습니다.", result = null };
                        }
                        if (!DaouCommon.isSuccess(daouResponseCancel))
                        {
                            return new FinTechPaymentApiResult { error = -15, message = string.Format("{0} - {1}", daouResponseCancel.RESULT, daouResponseCancel.RESULT_MSG), result = null };
                        }
                        // result holds the inner DaouResponseCancel, matching what the DAOU
                        // approval path returns.
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = daouResponseCancel };
                    }
                    else if (string.Compare(FinTechDefine.FINTECH_DAOU_AMOUNT, paymentDetail.FINTECH_TYPE_SUB) == 0)
                    {
                        // -21 when the stored approval cannot be decoded from the raw bytes.
                        DaouApproveCommonItem? daouApproveCommonItem = FinTechUtils.deserializePaymentRawDataDaou(paymentDetail.APPROVAL_RAW_DATA);
                        if (daouApproveCommonItem == null)
                        {
                            return new FinTechPaymentApiResult { error = -21, message = "쿠팝(다우) 결제 정보를 확인 할 수 없습니다.", result = null };
                        }
                        daou.model.ApiResult<daou.model.ResponseCancel> apiResult = DaouOpenApi.cancel("030", daouApproveCommonItem.coupon_no, daouApproveCommonItem.approval_no, approval_amout);
                        if (!DaouCommon.isSuccess(apiResult))
                        {
                            return new FinTechPaymentApiResult { error = -22, message = string.Format("{0} - {1}", apiResult.retcode, apiResult.message), result = null };
                        }
                        DaouResponseCancel? daouResponseCancel = apiResult.response?.data?.DAOU;
                        if (daouResponseCancel == null)
                        {
                            return new FinTechPaymentApiResult { error = -23, message = "쿠팝(다우) 응답을 확인 할 수 없습니다.", result = null };
                        }
                        if (!DaouCommon.isSuccess(daouResponseCancel))
                        {
                            return new FinTechPaymentApiResult { error = -24, message = string.Format("{0} - {1}", daouResponseCancel.RESULT, daouResponseCancel.RESULT_MSG), result = null };
                        }
                        return new FinTechPaymentApiResult { error = 0, message = "success", result = daouResponseCancel };
                    }
                    // Reached for a DAOU sub code other than exchange or amount, after the amount
                    // has already been parsed.
                    return new FinTechPaymentApiResult { error = -1000, message = "알 수 없는 선결제 입니다.", result = null };
                }
                // FINTECH_TYPE is non-empty but matches none of the three type codes.
                return new FinTechPaymentApiResult { error = -9, message = "알 수 없는 선결제 정보입니다.", result = null };
            }
            catch (Exception Err)
            {
                // A null paymentDetail, unreadable raw data or any call that throws ends here as
                // -99, with the exception text as message.
                return new FinTechPaymentApiResult { error = -99, message = Err.ToString(), result = null };
            }
        }
	}
}
