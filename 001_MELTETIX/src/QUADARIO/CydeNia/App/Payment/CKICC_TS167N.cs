/*
 * Forwards every payment operation to CKICC_Deamon unchanged. Each method passes its arguments
 * straight through, ref parameters included, and returns the result from that layer, so request
 * building, sending and response parsing all happen there. The two properties read CKICC_Deamon's
 * values on every access rather than keeping copies.
 */
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// KICC TS-167N CAT 단말기. 단말기는 KICC 이지카드 데몬에 연결되어 데몬 연동(CKICC_Deamon)과
    /// 같은 요청 필드로 승인/취소하므로 요청 작성, 전송, 응답 분석은 CKICC_Deamon 이 한다.
    /// </summary>
    class CKICC_TS167N
    {
        /// <summary>
        /// Expression-bodied, so it reflects CKICC_Deamon's current value each time it is read.
        /// </summary>
        public static bool AvailableSimplePayment => CKICC_Deamon.AvailableSimplePayment;

        /// <summary>
        /// Same as above: this is read through on every access, and null stays null.
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty => CKICC_Deamon.SimplePaymentProperty;

        /// <summary>
        /// strInMsg and strOutMsg are ref, so the request and response text written by CKICC_Deamon
        /// reach the caller.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param,
                                                                ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_Deamon.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request-text parameter is named strIn here. It still passes by ref in the same
        /// position as strInMsg in the other methods.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                              CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return CKICC_Deamon.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        /// <summary>
        /// strDeal_Separation and the amount strings pass through as given, with no formatting or
        /// checks at this layer.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display,
                                                          bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_Deamon.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The cancel reason code goes through without any range check at this layer, unlike
        /// CSMARTRO_SMT_T263.Cancel_Cash.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer,
                                                        string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_Deamon.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Simple payment is not refused here, unlike CSMARTRO_SMT_T263; its outcome comes entirely
        /// from CKICC_Deamon.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                   bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
                                                                   SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_Deamon.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                                 SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_Deamon.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The multi-VAN ratio request object is handed on as is, and its response is returned
        /// unchanged.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CKICC_Deamon.SetMultiVanRatio(request);
        }

        /// <summary>
        /// Parsing uses CKICC_Deamon's logic, so replies from this terminal are read with that
        /// layer's response layout.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKICC_Deamon.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// The connection test belongs to CKICC_Deamon; iPort is not opened or checked here.
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            return CKICC_Deamon.ConnectionTest(iPort);
        }
    }
}
