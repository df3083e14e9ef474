/*
 * Every member forwards its arguments unchanged to the same-named member of CDA_PcPos and returns
 * that result. Message building, sending and reply parsing for this terminal family therefore
 * behave exactly as in CDA_PcPos. The class has no state of its own. Anything CDA_PcPos assigns to
 * the ref parameters reaches the caller.
 */
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// DAOU DK9300 계열 CAT 단말기. 요청/응답 전문은 SV7500 계열(CDA_PcPos)과 같은 DAOU PC-POS
    /// 전문을 쓰므로 전문 작성, 전송, 응답 분석은 CDA_PcPos 가 한다.
    /// </summary>
    class CDA_PcPos_New
    {
        /// <summary>
        /// Read from CDA_PcPos on every access, not cached, so it always reflects that class's
        /// current value.
        /// </summary>
        public static bool AvailableSimplePayment => CDA_PcPos.AvailableSimplePayment;

        /// <summary>
        /// Also a live pass-through. A change to CDA_PcPos.SimplePaymentProperty is seen here
        /// immediately.
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty => CDA_PcPos.SimplePaymentProperty;

        /// <summary>
        /// The ref strInMsg and strOutMsg are passed straight through, so the caller's variables
        /// receive whatever CDA_PcPos writes. The CardApprovalParam goes unchanged.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param,
                                                                ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The PaymentDetail PD is handed over as is, together with the CardCancelParam. How the
        /// original approval is matched is decided entirely in CDA_PcPos.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                              CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        /// <summary>
        /// strDeal_Separation is passed through untouched; this wrapper adds no validation of it or
        /// of the amount strings.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display,
                                                          bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The cash cancel is the only cancel here that takes an ECANCEL_REASON_CODE_CASH, and it
        /// forwards it unchanged.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer,
                                                        string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Unlike the credit card approval, this signature has no installment month and no param
        /// object, matching CDA_PcPos.Approval_ICCard.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer,
                                                            string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Forwards with the same argument order, including the ref messages, so callers can switch
        /// between the two classes without changing calls.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                          ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Takes both strMonth and a SimplePaymentApprovalParam. Callers may check
        /// AvailableSimplePayment first, but the forward is made whether or not it is true.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                   bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
                                                                   SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The PaymentDetail and SimplePaymentCancelParam pass through unchanged.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                                 SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request and response objects are passed through as is; this wrapper neither inspects
        /// nor modifies them.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CDA_PcPos.SetMultiVanRatio(request);
        }

        /// <summary>
        /// RMgr and Result are object references, so CDA_PcPos can fill them in place.
        /// strRefExplain is ref and returns through the caller's variable.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CDA_PcPos.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// The port number is forwarded unchanged, and the result is exactly
        /// CDA_PcPos.ConnectionTest's bool.
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            return CDA_PcPos.ConnectionTest(iPort);
        }
    }
}
