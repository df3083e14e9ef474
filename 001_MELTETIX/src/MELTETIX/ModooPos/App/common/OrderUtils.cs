/*
 * Maps order-server payment records into the POS's local payment rows, and answers yes/no and
 * display-text questions about orders. convertFromOrderServerPayment is the main path: it
 * serializes the incoming payment to UTF-8 JSON, then builds one of three shapes, reward point,
 * fintech coupon or ordinary payment, using getFinTechPayment and
 * convertOrderServerPaymentToSimplePayment to pick the type codes. The order predicates compare
 * ORDER_TYPE, ORDER_TYPE_SUB, PRODUCT_CODE or ORDER_FROM against fixed codes, and the display
 * helpers are built on those predicates. Shared state is only read: GlobalValue.SalesDate for the
 * sales-date check and CPaymentStatic.SimplePayments for simple-payment names. Where a method
 * catches exceptions, it logs or drops them and falls back to false, null, -99 or an empty string
 * instead of throwing.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.fintech;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.ui.order;
using System;
using System.Collections.Generic;
using System.Text;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;

using PaymentType = MELTETIX.ModooPos.App.model.orderServer.PaymentData;
using PaymentType2 = MELTETIX.ModooPos.App.webSocket.model.PaymentData;

using SimplePayment = QUADARIO.CydeNia.App.Payment.SimplePaymentService;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        /// <summary>
        /// Classifies a coupon-style payment into fintech type codes from FinTechDefine. Only
        /// pay_method "COUPON" is considered; pay_van then picks the type, and pay_code or
        /// pay_sub_method picks the subtype. For example pay_method "COUPON", pay_van "MOPO" and
        /// pay_sub_method "GIFTCARD" give FINTECH_TYPE_SELF_ISSUED with FINTECH_SELF_ISSUED_AMOUNT.
        /// A known van with an unlisted code sets the type but leaves the subtype null. Any other
        /// input leaves both null, which convertFromOrderServerPayment reads as not a fintech
        /// payment.
        /// </summary>
        public static void getFinTechPayment(PaymentType payment, out string FINTECH_TYPE, out string FINTECH_TYPE_SUB)
        {
            // Both outputs are assigned before the try, so they are definite even if the body
            // throws.
            FINTECH_TYPE        = null;
            FINTECH_TYPE_SUB    = null;
            
            try {
                if (payment != null)
                {
                    // string.Compare returns nonzero when pay_method is null, so a null method
                    // falls through without an exception.
                    if (string.Compare("COUPON", payment.pay_method) == 0)
                    {
                        if (string.Compare("DAOU", payment.pay_van) == 0)       // 다우존 추가금액 관리
                        {
                            FINTECH_TYPE = FinTechDefine.FINTECH_TYPE_DAOU;
                            // pay_code is matched as an exact string. Codes other than these two
                            // leave FINTECH_TYPE_SUB null while FINTECH_TYPE stays set.
                            if (string.Compare("010", payment.pay_code) == 0)
                            {                                
                                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_DAOU_EXCHANGE;
                            }
                            else if (string.Compare("030", payment.pay_code) == 0)
                            {                                
                                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_DAOU_AMOUNT;
                            }
                        }
                        else if (string.Compare("MOPO", payment.pay_van) == 0)  // 자사 추가금 관리
                        {
                            FINTECH_TYPE = FinTechDefine.FINTECH_TYPE_SELF_ISSUED;
                            // For this van the subtype comes from pay_sub_method instead of
                            // pay_code.
                            if (string.Compare("VOUCHER", payment.pay_sub_method) == 0)
                            {                                
                                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE;
                            }
                            else if (string.Compare("GIFTCARD", payment.pay_sub_method) == 0)
                            {                                
                                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT;
                            }
                            else if (string.Compare("DISCOUNT", payment.pay_sub_method) == 0)
                            {                                
                                FINTECH_TYPE_SUB = FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT;
                            }
                        }
                    }
                }
            }
            catch (Exception e) { Log.Error(e); }
        }
        /// <summary>
        /// UMS 결제수단을 간편결제로 변환
        /// </summary>
        /// <param name="payment"></param>
        /// <param name="SIMPLE_TYPE"></param>
        /// <param name="SIMPLE_TYPE_SUB"></param>
        /// <returns>
        ///  0: 성공
        ///  -1: 일반 결제수단
        ///  -99: Exception 발생
        /// </returns>
        public static int convertOrderServerPaymentToSimplePayment(PaymentType payment, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB)
        {
            // Returns 0 when convertToPAYMENT_TYPEfromKioskPayMethod maps pay_method to
            // PAYMENT_TYPE.SIMPLE, -1 for any other method or a null payment, and -99 if a
            // conversion throws. The outputs are reset to null first, so a -1 or -99 result leaves
            // them null.
            SIMPLE_TYPE     = null;
            SIMPLE_TYPE_SUB = null;
            
            try {
                if (payment != null)
                {
                    // The pay_method mapping is the only test; pay_sub_method is read only after
                    // it says SIMPLE.
                    if (PAYMENT_TYPE.SIMPLE == convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method))
                    {
                        SIMPLE_TYPE     = convertToSIMPLE_TYPEfromPaySubMethod(payment.pay_sub_method);
                        // The subtype is never derived. On success only SIMPLE_TYPE carries a
                        // value, taken from pay_sub_method.
                        SIMPLE_TYPE_SUB = null;
                        return 0;
                    }                    
                }
                return -1;
            }
            catch (Exception e) { Log.Error(e);  }
            return -99;
        }

        /// <summary>
        /// UMS 결제수단을 간편결제로 변환
        /// </summary>
        /// <param name="payment"></param>
        /// <param name="SIMPLE_TYPE"></param>
        /// <param name="SIMPLE_TYPE_SUB"></param>
        /// <returns>
        ///  0: 성공
        ///  -1: 일반 결제수단
        ///  -99: Exception 발생
        /// </returns>
        public static int convertOrderServerPaymentToSimplePayment(PaymentType2 payment, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB)
        {
            // Same mapping as the overload above but for the web-socket PaymentData model; the
            // return codes 0, -1 and -99 mean the same.
            SIMPLE_TYPE = null;
            SIMPLE_TYPE_SUB = null;

            try
            {
                if (payment != null)
                {
                    if (PAYMENT_TYPE.SIMPLE == convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method))
                    {
                        SIMPLE_TYPE     = convertToSIMPLE_TYPEfromPaySubMethod(payment.pay_sub_method);
                        SIMPLE_TYPE_SUB = null;
                        return 0;
                    }
                }
                return -1;
            }
            catch (Exception e) { Log.Error(e); }
            return -99;
        }

        /// <summary>
        /// UMS 결제수단을 간편결제로 변환
        /// </summary>
        /// <param name="payments"></param>
        /// <param name="SIMPLE_TYPE"></param>
        /// <param name="SIMPLE_TYPE_SUB"></param>
        public static void convertOrderServerPaymentToSimplePayment(List<PaymentType> payments, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB)
        {
            // Scans payments in order and stops at the first one whose conversion returns 0,
            // leaving its codes in the outputs. Each call resets the outputs to null, so when no
            // payment is a simple payment both end null. Example: a card payment, then a simple
            // payment with sub-method X, then one with Y, gives the code converted from X. A null
            // list throws inside the try and is only logged, with the outputs left null.
            SIMPLE_TYPE         = null;
            SIMPLE_TYPE_SUB     = null;
            try
            {                
                foreach (var payment in payments) {
                    int rcd = convertOrderServerPaymentToSimplePayment(payment, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB);
                    // -1 and -99 are both negative, so a payment that is not simple or fails to
                    // convert is skipped rather than ending the scan.
                    if (rcd >= 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception e) { Log.Error(e); }   
        }

        /// <summary>
        /// UMS 결제수단을 간편결제로 변환
        /// </summary>
        /// <param name="payments"></param>
        /// <param name="SIMPLE_TYPE"></param>
        /// <param name="SIMPLE_TYPE_SUB"></param>
        public static void convertOrderServerPaymentToSimplePayment(List<PaymentType2> payments, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB)
        {
            // Same first-match scan as the overload above, over web-socket payment records.
            SIMPLE_TYPE = null;
            SIMPLE_TYPE_SUB = null;
            try
            {
                foreach (var payment in payments) {
                    int rcd = convertOrderServerPaymentToSimplePayment(payment, out SIMPLE_TYPE, out SIMPLE_TYPE_SUB);
                    if (rcd >= 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception e) { Log.Error(e); }
        }


        /// <summary>
        /// 오더서버에서 수신한 PaymentData를 PaymentDetail로 변환
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <param name="ORDER_UUID"></param>
        /// <param name="request"></param>
        /// <param name="placeOrder"></param>
        /// <param name="payment"></param>
        /// <param name="PAYMENT_CHANGE_NO"></param>
        /// <returns></returns>
        public static OrderServerPaymentConvert convertFromOrderServerPayment(string ORDER_NO, string ORDER_UUID, MELTETIX.ModooPos.App.model.orderServer.Request request,
                                                            MELTETIX.ModooPos.App.model.orderServer.PlaceOrderData placeOrder, PaymentType payment, int PAYMENT_CHANGE_NO)
        {
            // Builds the local records for one order-server payment and returns them bundled with
            // the original payment. Branch order matters: a reward point payment is handled first
            // and never reaches the fintech or simple-type checks, then a payment with a fintech
            // type, and everything else becomes an ordinary PaymentDetail. Any exception,
            // including one from a null payment, placeOrder or request, is logged and yields null,
            // so callers must check for null.
            try
            {
                //오더서버 응답 PaymentData를 JSON 문자열로 변환하고 Byte 배열로 변환, 최종 RAW 데이터로 저장함
                string jsonPayment  = Newtonsoft.Json.JsonConvert.SerializeObject(payment, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                // The JSON is written with null properties omitted and no indentation. The same
                // byte array is assigned to every record built below that keeps raw data.
                byte[] rawPayment   = Encoding.UTF8.GetBytes(jsonPayment);

                #region POINT 결제파트
                // Both checks must pass; a reward pay_method with another sub-method falls through
                // to the fintech and ordinary branches.
                if (isRewardPayMethod(payment.pay_method) && isRewardPointPaySubMethod(payment.pay_sub_method))
                {
                    // Point payments never produce a cash receipt record.
                    var issueCash = (IssueCashReceipt?)null;
                    // The point use is recorded with a zero approval amount and fixed "reward"
                    // labels for company name and issuer code, while tax, approval and device data
                    // still come from the payment.
                    var detail = new PaymentDetail
                    {
                        ORDER_NO                = ORDER_NO,
                        ORDER_NO_SUB            = placeOrder.order_id,
                        ORDER_UUID              = ORDER_UUID,
                        PAYMENT_CHANGE_NO       = PAYMENT_CHANGE_NO,
                        DEAL_DATE               = DateTimeUtils.convertToDealDate(payment),
                        APPROVAL_TYPE           = (int)PAYMENT_TYPE.REWARD,                                                 // 4=REWARD                                
                        APPROVAL_CHANGE_TYPE    = 0,
                        APPROVAL_NO             = payment.res_approval_num,
                        APPROVAL_AMOUNT         = "0",                                                                      // POINT approval_amount = 0                                
                        APPROVAL_COMPANY_NAME   = "reward",
                        APPROVAL_MONTH          = payment.ins_mon,
                        APPROVAL_CARD_NO        = payment.res_card_bin,
                        APPROVAL_CASH_DEAL_SEPARATION = string.Empty,
                        APPROVAL_TAX            = $"{payment.tax_amt}",
                        APPROVAL_NONE_TAX_AMOUNT = 0,
                        ISSUER_CODE             = "reward",
                        ISSUER_NAME             = payment.res_card_issuer,
                        ACQUIRER_CODE           = payment.res_acquirer_code,
                        ACQUIRER_NAME           = payment.res_acquirer,
                        APPROVAL_RAW_DATA       = rawPayment,                                                               // 오더서버에서 수신한 PaymentData를 JSON문자열로 변환 및 바이트 배열로 변환
                        APPROVAL_CANCEL_RAW_DATA = null,
                        FINTECH_TYPE            = null,
                        FINTECH_TYPE_SUB        = null,
                        SIMPLE_TYPE             = null,
                        SIMPLE_TYPE_SUB         = null,
                        DEVICE_NO               = payment.res_terminal_id,
                        DEVICE_VAN_CODE         = payment.pay_van,
                        DEVICE_BUSINESS_NO      = payment.res_business_no,
                        APPROVAL_PRODUCT_CODE   = request.from_product_code ??  string.Empty,
                        APPROVAL_DEVICE_ID      = request.from_device_id ?? string.Empty,
                        APPROVAL_DEVICE_NO      = request.from_device_no ?? string.Empty,
                        CANCEL_PRODUCT_CODE     = string.Empty,
                        CANCEL_DEVICE_ID        = string.Empty,
                        CANCEL_DEVICE_NO        = string.Empty,
                        HANDWRITING             = "N",
                    };

                    // POINT 충전시 TReward 테이블에 현황을 저장
                    var rewards = new List<TReward>()
                    {
                        new TReward()
                        {
                            // One TReward row per point payment: the approved total is stored in
                            // point while amount stays 0, and no payment_id or original approval
                            // number is set.
                            approval_no         = payment.res_approval_num,
                            order_no            = ORDER_NO,
                            order_id            = ORDER_UUID,
                            payment_id          = null,
                            phone               = payment.res_card_bin,                         // 회원번호
                            action              = payment.pay_code,                             // 010=CHARGE, 011=PAY, 012=CANCEL
                            amount              = 0,                                            // 결제금액(통신을 통해 받은 결제금액)
                            point               = payment.tot_amt,                              // 최종결제금액
                            balance             = payment.res_balance,                          // 잔액
                            origin_arppoval_no  = null,
                            product_code        = request.from_product_code ?? string.Empty,    // 판매장비 PRODUCT_CODE
                            device_id           = request.from_device_id ?? string.Empty,       // 판매장비 DEVCIE_ID
                            approval_datetime   = payment.res_approval_datetime,
                            raw_data            = rawPayment
                        }
                    };

                    // Only this branch fills Rewards; the other two returns leave it unset.
                    return new OrderServerPaymentConvert
                    {
                        Payment     = payment,
                        Detail      = detail,
                        IssueCash   = issueCash,
                        Rewards     = rewards
                    };
                }
                #endregion // POINT 결제파트

                // Computed for every non-point payment. When FINTECH_TYPE comes back set, the
                // simple-payment codes below go unused, because the fintech branch writes null for
                // them.
                getFinTechPayment(payment, out string FINTECH_TYPE, out string FINTECH_TYPE_SUB);                               // 핀테크 결제수단
                // Its return code is discarded; a non-simple payment just leaves both simple codes
                // null for the ordinary branch.
                convertOrderServerPaymentToSimplePayment(payment, out string SIMPLE_TYPE, out string SIMPLE_TYPE_SUB);          // UMS 결제수단 -> 간편결제 변환

                #region 핀테크 추가금
                // Entered for any coupon payment from a recognized van, even when FINTECH_TYPE_SUB
                // is null.
                if (!string.IsNullOrEmpty(FINTECH_TYPE))
                {
                    var issueCash   = (IssueCashReceipt?)null;
                    // Unlike the ordinary branch, the fintech type goes into APPROVAL_COMPANY_NAME
                    // and the subtype into APPROVAL_CASH_DEAL_SEPARATION.
                    var detail      = new PaymentDetail
                    {
                        ORDER_NO                = ORDER_NO,
                        ORDER_NO_SUB            = placeOrder.order_id,
                        ORDER_UUID              = ORDER_UUID,
                        PAYMENT_CHANGE_NO       = PAYMENT_CHANGE_NO,
                        DEAL_DATE               = DateTimeUtils.convertToDealDate(payment),
                        APPROVAL_TYPE           = (int)convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method),
                        APPROVAL_CHANGE_TYPE    = 0,                                
                        APPROVAL_NO             = payment.res_approval_num,         // 승인번호
                        APPROVAL_AMOUNT         = $"{payment.tot_amt}",             // 최종결제금액                           
                        APPROVAL_COMPANY_NAME   = FINTECH_TYPE,                     // 핀테크 추가금 처리광료
                        APPROVAL_MONTH          = payment.ins_mon,                  // 할부기간
                        APPROVAL_CARD_NO        = payment.res_card_bin,
                        APPROVAL_CASH_DEAL_SEPARATION = FINTECH_TYPE_SUB,
                        APPROVAL_TAX            = $"{payment.tax_amt}",
                        APPROVAL_NONE_TAX_AMOUNT = 0,
                        ISSUER_CODE             = payment.res_issuer_code,
                        ISSUER_NAME             = payment.res_card_issuer,
                        ACQUIRER_CODE           = payment.res_acquirer_code,
                        ACQUIRER_NAME           = payment.res_acquirer,
                        APPROVAL_RAW_DATA       = rawPayment,               // 오더서버에서 받은 PaymentData를 JSON문자열로 변환 및 바이트 배열로 변환
                        APPROVAL_CANCEL_RAW_DATA = null,                    // null 처리
                        FINTECH_TYPE            = FINTECH_TYPE,
                        FINTECH_TYPE_SUB        = FINTECH_TYPE_SUB,
                        SIMPLE_TYPE             = null,
                        SIMPLE_TYPE_SUB         = null, 
                        
                        DEVICE_NO               = payment.res_terminal_id,    
                        DEVICE_VAN_CODE         = payment.pay_van,
                        DEVICE_BUSINESS_NO      = payment.res_business_no,
                        APPROVAL_PRODUCT_CODE   = request.from_product_code ?? string.Empty,
                        APPROVAL_DEVICE_ID      = request.from_device_id ?? string.Empty,
                        APPROVAL_DEVICE_NO      = request.from_device_no ?? string.Empty,
                        CANCEL_PRODUCT_CODE     = string.Empty,
                        CANCEL_DEVICE_ID        = string.Empty,
                        CANCEL_DEVICE_NO        = string.Empty,
                        HANDWRITING             = "N",
                    };

                    // A cash receipt record is created only when the payment carries an external
                    // approval number.
                    if (!string.IsNullOrEmpty(payment.res_ext_approval_num))
                    {
                        // res_ext_code is translated by a helper into the receipt's
                        // deal-separation value.
                        string APPROVAL_DEAL_SEPARATION = convertCashReceiptToAPPROVAL_DEAL_SEPARATION(payment.res_ext_code);
                        
                        // The receipt gets a new random 21-character PAYMENT_ID drawn from the
                        // listed alphabet, and its sale amount is total minus tax. For example
                        // tot_amt 11000 with tax_amt 1000 gives APPROVAL_SALE_AMOUNT 10000.
                        issueCash = new IssueCashReceipt()
                        {
                            ORDER_NO                = ORDER_NO,
                            PAYMENT_ID              = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 21),
                            APPROVAL_STATUS         = "A",                              // A=승인, C=승인취소
                            APPROVAL_NO             = payment.res_ext_approval_num,
                            APPROVAL_CANCEL_NO      = null,
                            APPROVAL_ID_NO          = payment.res_ext_id,
                            APPROVAL_DEAL_SEPARATION = APPROVAL_DEAL_SEPARATION,
                            APPROVAL_TOTAL_AMOUNT   = payment.tot_amt,
                            APPROVAL_SALE_AMOUNT    = payment.tot_amt - payment.tax_amt,
                            APPROVAL_TAX            = payment.tax_amt,
                            APPROVAL_RAW_DATA       = null,                             // null 처리
                            APPROVAL_CANCEL_RAW_DATA= null,                             // null 처리
                            APPROVAL_DATETIME       = payment.res_ext_approval_datetime,
                            APPROVAL_CANCEL_DATETIME= null,
                            CREATE_DATE             = null,
                            UPDATE_DATE             = null,
                        };
                    }

                    // Rewards is not set in this result.
                    return new OrderServerPaymentConvert
                    {
                        Payment     = payment,
                        Detail      = detail,
                        IssueCash   = issueCash
                    };
                }
                #endregion // 핀테크 추가금

                #region 일반 결제수단
                // Ordinary payments never produce a cash receipt record, even when external
                // approval fields are present.
                var _issueCash  = (IssueCashReceipt?)null;
                // Here the card issuer name fills APPROVAL_COMPANY_NAME, the fintech fields are
                // null, and the simple-payment codes from the earlier conversion are stored; they
                // are null for non-simple methods.
                var _detail     = new PaymentDetail
                {
                    ORDER_NO                = ORDER_NO,
                    ORDER_NO_SUB            = placeOrder.order_id,
                    ORDER_UUID              = ORDER_UUID,
                    PAYMENT_CHANGE_NO       = PAYMENT_CHANGE_NO,
                    DEAL_DATE               = DateTimeUtils.convertToDealDate(payment),
                    APPROVAL_TYPE           = (int)convertToPAYMENT_TYPEfromKioskPayMethod(payment.pay_method),
                    APPROVAL_CHANGE_TYPE    = 0,                                                                // 0= -
                    APPROVAL_NO             = payment.res_approval_num,                                         // 승인번호
                    APPROVAL_AMOUNT         = $"{payment.tot_amt}",                                             // 최종결제금액
                    APPROVAL_COMPANY_NAME   = payment.res_card_issuer,                                          // (추정) 카드발급사
                    APPROVAL_MONTH          = payment.ins_mon,                                                  // 할부개월
                    APPROVAL_CARD_NO        = payment.res_card_bin,
                    APPROVAL_CASH_DEAL_SEPARATION = string.Empty,                                               // 현금영수증 거래구분값
                    APPROVAL_TAX            = $"{payment.tax_amt}",                                             // 부가세
                    APPROVAL_NONE_TAX_AMOUNT = 0,
                    ISSUER_CODE             = payment.res_issuer_code,
                    ISSUER_NAME             = payment.res_card_issuer,                                          // 카드발급사
                    ACQUIRER_CODE           = payment.res_acquirer_code,
                    ACQUIRER_NAME           = payment.res_acquirer,
                    APPROVAL_RAW_DATA       = rawPayment,                                                       // 오더서버에서 받은 PaymentData 원본 JSON 형태
                    APPROVAL_CANCEL_RAW_DATA = null,                                                            // null 처리
                    FINTECH_TYPE            = null,
                    FINTECH_TYPE_SUB        = null,
                    SIMPLE_TYPE             = SIMPLE_TYPE,
                    SIMPLE_TYPE_SUB         = SIMPLE_TYPE_SUB,
                    DEVICE_NO               = payment.res_terminal_id,      // 결제장비 단말기 번호
                    DEVICE_VAN_CODE         = payment.pay_van,              // VAN 값
                    DEVICE_BUSINESS_NO      = payment.res_business_no,      // 사업자번호                             
                    APPROVAL_PRODUCT_CODE   = request.from_product_code ?? string.Empty,
                    APPROVAL_DEVICE_ID      = request.from_device_id ?? string.Empty,
                    APPROVAL_DEVICE_NO      = request.from_device_no ?? string.Empty,
                    CANCEL_PRODUCT_CODE     = string.Empty,
                    CANCEL_DEVICE_ID        = string.Empty,
                    CANCEL_DEVICE_NO        = string.Empty,
                    HANDWRITING             = "N",
                };

                return new OrderServerPaymentConvert
                {
                    Payment     = payment,
                    Detail      = _detail,
                    IssueCash   = _issueCash
                };

                #endregion // 일반 결제수단
            }
            catch (Exception e) { 
                // Only the exception message is logged; the null returned below is the failure
                // signal for callers.
                Log.Error(e.Message); 
            }
            return null;
        }

        /// <summary>
        /// A null order passes a null type; the matching rule itself lives in StringUtils.isMatch.
        /// </summary>
        public static bool isMatchOrderType(string name, Order? order)
        {
            return StringUtils.isMatch(name, order?.ORDER_TYPE);
        }
        /// <summary>
        /// True only when ORDER_TYPE is exactly "D". Null or any other value gives false, because
        /// string.Compare does not throw on null.
        /// </summary>
        public static bool isDeliveryOrder(string ORDER_TYPE)
        {
            try {
                return (0 == string.Compare("D", ORDER_TYPE));
            }
            catch (Exception e) { }
            return false;
        }
        /// <summary>
        /// Like the other Order overloads below, a null order becomes a null code through ?. and so
        /// yields false.
        /// </summary>
        public static bool isDeliveryOrder(Order? order)
        {
            return isDeliveryOrder(order?.ORDER_TYPE);
        }
        /// <summary>
        /// 순수 배달 주문 여부. 포장, 배민1, 배민익스프레스 주문건이 아닌 배달 주문건
        /// </summary>
        /// <param name="ORDER_TYPE"></param>
        /// <param name="ORDER_TYPE_SUB"></param>
        /// <returns></returns>
        public static bool isPureDeliveryOrder(string ORDER_TYPE, string ORDER_TYPE_SUB)
        {
            // A delivery type that isTogoOrder does not report as takeout by its sub-type. The
            // sub-type check runs first.
            try {
                return (
                    false == isTogoOrder(ORDER_TYPE_SUB) &&
                    isDeliveryOrder(ORDER_TYPE)
                );
            }
            catch (Exception e) { }
            return false;
        }
        public static bool isPureDeliveryOrder(Order? order)
        {
            return isPureDeliveryOrder(order?.ORDER_TYPE, order?.ORDER_TYPE_SUB);
        }

        /// <summary>
        /// Kiosk orders carry ORDER_TYPE "K"; the match is exact and case-sensitive.
        /// </summary>
        public static bool isKioskOrder(string ORDER_TYPE)
        {
            try {
                return (0 == string.Compare("K", ORDER_TYPE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isKioskOrder(Order? order)
        {
            return isKioskOrder(order?.ORDER_TYPE);
        }
        /// <summary>
        /// 순수 키오스크 주문 여부. 포장, 배민1, 배민익스프레스 주문건이 아닌 키오스크 주문건
        /// </summary>
        /// <param name="ORDER_TYPE"></param>
        /// <param name="ORDER_TYPE_SUB"></param>
        /// <returns></returns>
        public static bool isPureKioskOrder(string ORDER_TYPE, string ORDER_TYPE_SUB)
        {
            // Same shape as isPureDeliveryOrder, with the kiosk check in place of the delivery
            // one.
            try {
                return (
                    false == isTogoOrder(ORDER_TYPE_SUB) &&
                    isKioskOrder(ORDER_TYPE)
                );
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isPureKioskOrder(Order? order)
        {
            return isPureKioskOrder(order?.ORDER_TYPE, order?.ORDER_TYPE_SUB);
        }
        /// <summary>
        /// 순수 전화 주문 여부.
        /// </summary>       
        /// <returns></returns>
        public static bool isPhoneOrder(Order? order)
        {
            // A phone order is a delivery order with no ORDER_FROM. The && short-circuits: a null
            // order fails isDeliveryOrder first, so order.ORDER_FROM is read only when order is
            // non-null.
            try
            {
                return (isDeliveryOrder(order?.ORDER_TYPE) && (string.IsNullOrEmpty(order.ORDER_FROM)));
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Shop orders carry ORDER_TYPE "S".
        /// </summary>
        public static bool isShopOrder(string ORDER_TYPE)
        {
            try {
                return (0 == string.Compare("S", ORDER_TYPE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isShopOrder(Order? order)
        {
            return isShopOrder(order?.ORDER_TYPE);
        }
        /// <summary>
        /// <br/>순수 매장 주문 여부. 포장, 배민1, 배민익스프레스 주문건이 아닌 매장 주문건
        /// </summary>
        /// <param name="ORDER_TYPE"></param>
        /// <param name="ORDER_TYPE_SUB"></param>
        /// <returns></returns>
        public static bool isPureShopOrder(string ORDER_TYPE, string ORDER_TYPE_SUB)
        {
            // Shop check combined with the same takeout exclusion used by the other pure-type
            // checks.
            try {
                return (
                    false == isTogoOrder(ORDER_TYPE_SUB) &&
                    isShopOrder(ORDER_TYPE)
                );
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isPureShopOrder(Order? order)
        {
            return isPureShopOrder(order?.ORDER_TYPE, order?.ORDER_TYPE_SUB);
        }

        /// <summary>
        /// PRODUCT_CODE checks like this one identify the source product, independent of
        /// ORDER_TYPE. The match is exact and case-sensitive, and null gives false.
        /// </summary>
        public static bool isOrderTabOrder(string PRODUCT_CODE)
        {
            try
            {
                return (0 == string.Compare("order_tab", PRODUCT_CODE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isOrderTabOrder(Order? order)
        {
            return isOrderTabOrder(order?.PRODUCT_CODE);
        }

        /// <summary>
        /// True only for the exact code "order_qr".
        /// </summary>
        public static bool isOrderQR(string PRODUCT_CODE)
        {
            try
            {
                return (0 == string.Compare("order_qr", PRODUCT_CODE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isOrderQR(Order? order)
        {
            return isOrderQR(order?.PRODUCT_CODE);
        }
        /// <summary>
        /// Matches PRODUCT_CODE "rms_server"; its Order overload follows getReceiptOfOrderType.
        /// </summary>
        public static bool isRMSOrder(string PRODUCT_CODE)
        {
            try
            {
                return (0 == string.Compare("rms_server", PRODUCT_CODE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }

        /// <summary>
        /// Anything that is not a shop order, including kiosk orders and a null order, is treated
        /// as delivery for the receipt.
        /// </summary>
        public static FormOrder.ReceiptOfOrderType getReceiptOfOrderType(Order order)
        {
            if (!isShopOrder(order))
            {                
                return FormOrder.ReceiptOfOrderType.DELIVERY;
            }
            return FormOrder.ReceiptOfOrderType.SHOP;
        }

        public static bool isRMSOrder(Order? order)
        {
            return isRMSOrder(order?.PRODUCT_CODE);
        }

        /// <summary>
        /// Matches PRODUCT_CODE "mate_connect".
        /// </summary>
        public static bool isMateConnectOrder(string PRODUCT_CODE)
        {
            try
            {
                return (0 == string.Compare("mate_connect", PRODUCT_CODE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isMateConnectOrder(Order? order)
        {
            return isMateConnectOrder(order?.PRODUCT_CODE);
        }
        /// <summary>
        /// Requires both the mate_connect product code and the shop order type.
        /// </summary>
        public static bool isMateConnectOrderShop(Order? order)
        {
            return (isMateConnectOrder(order?.PRODUCT_CODE) && isShopOrder(order));
        }

        /// <summary>
        /// Maps ORDER_FROM to a numeric source code with OrderFrom.getFrom and tests it against one
        /// fixed code. Any exception from the lookup is logged and gives false.
        /// </summary>
        public static bool isYogiyoOrder(string ORDER_FROM)
        {
            try {
                int rcd = OrderFrom.getFrom(ORDER_FROM);
                return 102 == rcd;      // 요기요
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isYogiyoOrder(Order? order)
        {
            return isYogiyoOrder(order?.ORDER_FROM);
        }

        /// <summary>
        /// Same lookup as isYogiyoOrder with a different target code; isNeedCalculate uses this
        /// result.
        /// </summary>
        public static bool isCoupangEatsOrder(string ORDER_FROM)
        {
            try {
                int rcd = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(ORDER_FROM);
                return 104 == rcd;      // 쿠팡이츠
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isCoupangEatsOrder(Order? order)
        {
            return isCoupangEatsOrder(order?.ORDER_FROM);
        }
        /// <summary>
        /// Matches PRODUCT_CODE "bmagent".
        /// </summary>
        public static bool isBmagentOrder(string PRODUCT_CODE)
        {
            try
            {
                return (0 == string.Compare("bmagent", PRODUCT_CODE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isBmagentOrder(Order? order)
        {
            return isBmagentOrder(order?.PRODUCT_CODE);
        }
        public static bool isNorOrder(string PRODUCT_CODE)
        {
            try
            {
                return (0 == string.Compare("order_qr", PRODUCT_CODE));
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isNorOrder(Order? order)
        {
            return isNorOrder(order?.PRODUCT_CODE);
        }
        /// <summary>
        /// 데이터보호처리 주문건 여부 판단(외부 오더앱의 경우)
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static bool isDataProtectionOrder(Order? order)
        {
            // Only the two order-app agent sources are checked, and both defer to
            // isPrivacyProtection with the same second argument. Any other order, including a null
            // one, is reported as not protected.
            try
            {
                if (isBmagentOrder(order))
                { 
                    return isPrivacyProtection(order, 3);
                }
                if (isMateConnectOrder(order))
                {
                    return isPrivacyProtection(order, 3);
                }
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }
        public static bool isOrderAppAgentOrder(Order? order)
        {
            // True for the bmagent or mate_connect product codes, false otherwise, including for a
            // null order.
            try
            {
                if (isBmagentOrder(order))
                {
                    return true;
                }
                if (isMateConnectOrder(order))
                {
                    return true;
                }
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }

        public static bool isSalesDateMatch(Order order)
        {
            // Requires a non-empty global sales date equal to the order's SALES_DATE, so an empty
            // global date never matches. A null order throws inside the try and gives false.
            try
            {
                return (
                    false == string.IsNullOrEmpty(GlobalValue.SalesDate) &&
                    (0 == string.Compare(GlobalValue.SalesDate, order.SALES_DATE))
                );
            }
            catch (Exception e) { Log.Error(e); }
            return false;
        }        

        /// <summary>
        /// 정산을 생성해야 하는지 판단
        /// </summary>
        /// <returns></returns>
        public static bool isNeedCalculate(Order order)
        {
            // Settlement is skipped only when both flags hold. For example PRODUCT_CODE
            // "mate_connect" with an ORDER_FROM that isCoupangEatsOrder accepts gives false;
            // either condition alone gives true.
            bool isMateConnect      = isMateConnectOrder(order);
            bool isCoupangEats      = isCoupangEatsOrder(order);

            return (!(isMateConnect && isCoupangEats));
        }

        public static string getOrderTypeDisplayName(Order order)
        {
            // Checks run delivery, then shop, then kiosk, so an order matching none gets an empty
            // string. Shop orders from the order_tab product get their own label.
            try
            {
                if (isDeliveryOrder(order))
                {
                    return "배달";
                }
                if (isShopOrder(order))
                {
                    return (isOrderTabOrder(order)) ? "매장(오더탭)" : "매장";
                }
                if (isKioskOrder(order))
                {
                    return "키오스크";
                }
            }
            catch (Exception e) { }
            return string.Empty;
        }
        public static string getOrderTypeDisplayNameIncludeTogo(Order order)
        {
            try
            {
                // The takeout sub-type is tested before ORDER_TYPE, so a takeout order shows the
                // takeout label whatever its type. A null order throws here, is swallowed, and
                // gives an empty string.
                if (0 == string.Compare("T", order.ORDER_TYPE_SUB))
                {
                    return "포장";
                }
                else if (0 == string.Compare("D", order.ORDER_TYPE))
                {
                    return "배달";
                }
                else if (0 == string.Compare("S", order.ORDER_TYPE))
                {
                    return "매장";
                }
                else if (0 == string.Compare("K", order.ORDER_TYPE))      // 키오스크 Kiosk 주문
                {
                    return "KIOSK";
                }
            }
            catch (Exception e) { }
            return string.Empty;
        }

        public static string getOrderTypeSubDisplayName(Order order)
        {
            // Only the sub-types "T", "1" and "E" have labels; a null or other sub-type gives an
            // empty string.
            try
            {
                if (0 == string.Compare("T", order.ORDER_TYPE_SUB))
                {
                    return "포장";
                }
                else if (0 == string.Compare("1", order.ORDER_TYPE_SUB))
                {
                    return "배민1";
                }
                else if (0 == string.Compare("E", order.ORDER_TYPE_SUB))
                {
                    return "익스프레스";
                }
            }
            catch (Exception e) { }
            return string.Empty;
        }

        public static bool isCallableDeliveryOrder(Order order)
        {
            // Callable means a delivery order whose sub-type is none of "T", "1" or "E", so a null
            // or other sub-type returns true. Non-delivery orders and a null order return false.
            try
            {
                if (0 == string.Compare("D", order.ORDER_TYPE))      // 배달 Delivery 주문
                {
                    if (0 == string.Compare("T", order.ORDER_TYPE_SUB))
                    {
                        return false;
                    }
                    else if (0 == string.Compare("1", order.ORDER_TYPE_SUB))
                    {
                        return false;
                    }
                    else if (0 == string.Compare("E", order.ORDER_TYPE_SUB))
                    {
                        return false;
                    }
                    return true;
                }                
            }
            catch (Exception e) { }
            return false;
        }

        public static string getOrdererTypeName(Order order)
        {
            try
            {
                // Orders from a delivery app are named by their source. Otherwise a delivery type
                // means a phone order and anything else a hall order.
                int rcd = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(order.ORDER_FROM);
                if (QUADARIO.CydeNia.App.Model.OrderFrom.isDeliveryApp(rcd))
                {
                    return QUADARIO.CydeNia.App.Model.OrderFrom.getFromString(rcd);
                }
                return (isDeliveryOrder(order)) ? "전화 접수" : "홀 접수";                
            }
            catch (Exception e) { }
            return string.Empty;
        }

        public static string getOrdererDisplayName(Order order)
        {            
            try
            {
                // For delivery-app orders the display name is blanked in three cases: code 101
                // with the EXPRESS sub-type, 102 with NOW, and 104 always. Otherwise delivery
                // orders show the customer phone as formatted by StringUtils, and other orders
                // show the table name.
                int rcd = QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(order.ORDER_FROM);
                if (QUADARIO.CydeNia.App.Model.OrderFrom.isDeliveryApp(rcd))
                {                    
                    // An empty ORDER_TYPE_SUB becomes OrderTypeSub.NONE without calling the
                    // parser.
                    var OrderTypeSub = (string.IsNullOrEmpty(order.ORDER_TYPE_SUB)) ? MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.NONE : MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(order.ORDER_TYPE_SUB);
                    if (101 == rcd && MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.EXPRESS == OrderTypeSub)         // 배민
                    {
                        return string.Empty;
                    }
                    else if (102 == rcd && MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.NOW == OrderTypeSub)        // 요기요
                    {
                        return string.Empty;
                    }
                    else if (104 == rcd)        // 쿠팡이츠
                    { 
                        return string.Empty;                    
                    }
                }
                return (isDeliveryOrder(order)) ? StringUtils.toPhoneNumFormat(order.CUSTOMER_TEL_NUM) : order.TABLE_NAME;
            }
            catch (Exception e) { }
            return string.Empty;
        }

        public static string getDisplayPaymentStatus(Order order)
        {
            try {
                // Complete when the method is "P", the amount is 0, or PAYMENT equals PAID plus
                // UNPAID; otherwise in progress if anything is paid, else not yet paid. Example:
                // method "C", AMOUNT 10000, PAYMENT 10000, PAID 3000 and UNPAID 2000 give 5000,
                // which is not 10000, and PAID is above 0, so the order is in progress.
                return (0 == string.Compare("P", order.PAYMENT_METHOD) || 0 == order.AMOUNT || order.PAYMENT == (order.PAID + order.UNPAID)) ? "완료" : (0 < order.PAID) ? "결제중" : "결제전";
            }
            catch (Exception e) { }
            return string.Empty;
        }
        public static string getStatusDisplayTextPayment(string PAYMENT_STATUS)
        {
            try
            {
                // The status predicates are tried in order: before, in progress, complete,
                // cancelled. A status that none of them accepts yields an empty string.
                if (isStatusInBefore(PAYMENT_STATUS))
                {
                    return "결제전";
                }
                else if (isStatusInProcess(PAYMENT_STATUS))
                {
                    return "결제중";
                }
                else if (isStatusInComplete(PAYMENT_STATUS))
                {
                    return "결제완료";
                }
                else if (isStatusInCancel(PAYMENT_STATUS))
                {
                    return "결제취소";
                }                
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            return string.Empty;
        }

        public static string getStatusDisplayTextPayment(Order order)
        {
            return getStatusDisplayTextPayment(order.PAYMENT_STATUS);
        }

        /// <summary>
        /// One-letter payment method codes map to fixed labels; a null or unknown code gives an
        /// empty string.
        /// </summary>
        public static string getPaymentMethodDisplayName(string PAYMENT_METHOD)
        { 
            try {
                if (0 == string.Compare("C", PAYMENT_METHOD))
                {
                    return "카드";
                }
                else if (0 == string.Compare("S", PAYMENT_METHOD))
                {
                    return "현금";
                }
                else if (0 == string.Compare("P", PAYMENT_METHOD))
                {
                    return "선결제";
                }
                else if (0 == string.Compare("F", PAYMENT_METHOD))
                {
                    return "쿠폰결제";
                }
                else if (0 == string.Compare("N", PAYMENT_METHOD))
                {
                    return "미수";
                }
                else if (0 == string.Compare("M", PAYMENT_METHOD))
                {
                    return "복합";
                }
            }
            catch (Exception e)
            {
            }
            return string.Empty;
        }
        public static string getOrderPaymentMethodDisplayName(Order order)
        {
            try
            {

                // Pure delivery orders with a payment method skip the status check and show the
                // method directly. Other orders show the before or in-progress label first, and
                // only then the method name from StringUtils.convPayMethodStr.
                if (isPureDeliveryOrder(order))
                {
                    // !!!배달 주문은 승인전 문제가 있어 결제수단에 대한 초기값이 없어 결제전으로 표시될 수 있음
                    // !!!선승인(POINT 처리)된 내역으로 판단하여 처리 필요
                    if (!string.IsNullOrEmpty(order?.PAYMENT_METHOD))
                    { 
                        return StringUtils.convPayMethodStr(order?.PAYMENT_METHOD);
                    }
                }
                if (isStatusInBefore(order?.PAYMENT_STATUS))
                {
                    return "결제전";
                }
                else if (isStatusInProcess(order?.PAYMENT_STATUS))
                {
                    return "결제중";
                }
                var display_name = StringUtils.convPayMethodStr(order?.PAYMENT_METHOD);
                return display_name;
            }
            catch (Exception e)
            { }
            return string.Empty;
        }
        public static string getOrderPaymetSimpleTypeDisplayName(Order order)
        {
            try {            
                if (!string.IsNullOrEmpty(order?.SIMPLE_TYPE))
                {
                    // Looks the code up by exact match in the shared CPaymentStatic.SimplePayments
                    // list. If the list is null or has no match this returns null, not an empty
                    // string; a null or empty SIMPLE_TYPE returns an empty string.
                    var SimplePay = QUADARIO.CydeNia.App.Payment.CPaymentStatic.SimplePayments?.Find(o => 0 == string.Compare(o.code, order.SIMPLE_TYPE));
                    return SimplePay?.name;
                }
            }
            catch (Exception e) { Log.Error(e); }
            return string.Empty;
        }
        public static string getOrderPaymetSimpleTypeDisplayName2(Order order)
        {
            // Unlike the lookup above, this returns the raw SIMPLE_TYPE code itself, or an empty
            // string when it is absent.
            try
            {
                if (!string.IsNullOrEmpty(order?.SIMPLE_TYPE))
                {
                    return order.SIMPLE_TYPE;
                }
            }
            catch (Exception e) { Log.Error(e); }
            return string.Empty;
        }
        public static string getOrderPaymetSimpleTypeDisplayName2InBrackets(Order order, string prefix = "(", string suffix = ")")
        { 
            try 
            {
                // Wraps a non-empty code in prefix and suffix, so code "ABC" with the defaults
                // gives "(ABC)". With no code it returns an empty string without brackets.
                var v = getOrderPaymetSimpleTypeDisplayName2(order);
                if (!string.IsNullOrEmpty(v))
                { 
                    return string.Format("{0}{1}{2}", prefix, v, suffix);
                }
            }
            catch (Exception e) { Log.Error(e); }
            return string.Empty;

        }
    }
}
