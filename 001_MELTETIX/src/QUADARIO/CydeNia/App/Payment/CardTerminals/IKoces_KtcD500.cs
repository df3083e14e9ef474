/*
 * Adapts the ICardTerminal contract to the static CKOCES_D500 module. Cash, credit card,
 * simple-payment, multi-VAN ratio and connection-test calls forward their arguments and ref
 * message strings unchanged. This means return codes and messages come only from CKOCES_D500. IC
 * card approval and cancel are refused with ERROR_DEVICE_TYPE. Unlike the KTC-5700 wrapper,
 * approval and cancel responses go to separate parse methods on CKOCES_D500.
 */
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    // 코벤 KTC-D500
    class IKoces_KtcD500 : ICardTerminal
    {
        /// <summary>
        /// The ref strInMsg and strOutMsg let CKOCES_D500 hand the request and response text back
        /// to the caller.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => CKOCES_D500.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Card approval options in param, together with strMonth, are forwarded without change.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CKOCES_D500.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// The IC card path is unsupported here and returns ERROR_DEVICE_TYPE before any device
        /// I/O, leaving the ref strings as they were.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;

        /// <summary>
        /// Cancelling cash needs the stored PaymentDetail of the original payment plus a reason
        /// code, and both are forwarded.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => CKOCES_D500.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// strIn is this method's name for the request-message ref parameter and is forwarded the
        /// same way.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
            => CKOCES_D500.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);

        /// <summary>
        /// Returns ERROR_DEVICE_TYPE with no device contact, matching the IC approval refusal.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;

        #region 간편결제
        /// <summary>
        /// Evaluated against CKOCES_D500 on each read, with no copy kept in this class.
        /// </summary>
        public bool AvailableSimplePayment { get { return CKOCES_D500.AvailableSimplePayment; } }

        public SimplPaymentPropertyData SimplePaymentProperty { get { return CKOCES_D500.SimplePaymentProperty; } }

        /// <summary>
        /// Simple-payment approval has its own param type and is passed straight through.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CKOCES_D500.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Cancels a simple payment using the original PaymentDetail and the cancel param.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
            => CKOCES_D500.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        #endregion 간편결제

        /// <summary>
        /// The ratio request goes directly to CKOCES_D500, and its response is returned unmodified.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
            => CKOCES_D500.SetMultiVanRatio(request);

        /// <summary>
        /// Approval responses use the D500 module's dedicated approval parser.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CKOCES_D500.ParseApprovalResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// Cancel responses use a separate parser, so the two can be changed independently for this
        /// model.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CKOCES_D500.ParseCancelResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// The Parent form is not passed on, and only the port number is used.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent)
            => CKOCES_D500.ConnectionTest(iPort);
    }
}
