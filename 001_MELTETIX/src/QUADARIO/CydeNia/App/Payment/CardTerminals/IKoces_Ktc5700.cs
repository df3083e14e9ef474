/*
 * Adapts the ICardTerminal contract to the static CKOCES module. Cash, credit card,
 * simple-payment, multi-VAN ratio and connection-test calls forward their arguments unchanged,
 * including the ref request and response strings, so results and messages come entirely from
 * CKOCES. The IC card operations are not forwarded and report ERROR_DEVICE_TYPE. Approval and
 * cancel responses both go to the same CKOCES.ParseResultData.
 */
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    // 코벤 KTC-5700
    class IKoces_Ktc5700 : ICardTerminal
    {
        /// <summary>
        /// strInMsg and strOutMsg are ref, so whatever CKOCES writes into them reaches the caller
        /// directly.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => CKOCES.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// strMonth and the card approval param are passed through as received, with no checks in
        /// this wrapper.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CKOCES.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Returns ERROR_DEVICE_TYPE without opening the port, so both message strings keep the
        /// values the caller passed in.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;

        /// <summary>
        /// The original payment's PaymentDetail and the cash cancel reason code go to CKOCES
        /// unchanged.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => CKOCES.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// strIn plays the same role as strInMsg in the other methods and is forwarded by ref in
        /// the same way.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
            => CKOCES.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);

        /// <summary>
        /// Like IC approval, this refuses with ERROR_DEVICE_TYPE and does not touch the message
        /// strings.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;

        #region 간편결제
        /// <summary>
        /// Read from CKOCES on every access and never cached here, so it always reflects that
        /// module's current value.
        /// </summary>
        public bool AvailableSimplePayment { get { return CKOCES.AvailableSimplePayment; } }

        public SimplPaymentPropertyData SimplePaymentProperty { get { return CKOCES.SimplePaymentProperty; } }

        /// <summary>
        /// Simple-payment approval is forwarded as is and uses its own SimplePaymentApprovalParam.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CKOCES.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
            => CKOCES.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);

        #endregion 간편결제

        /// <summary>
        /// The ratio request and response pass straight through to CKOCES.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
            => CKOCES.SetMultiVanRatio(request);

        /// <summary>
        /// Approval parsing and cancel parsing share one CKOCES parser, with eType the only
        /// distinction, so a change there affects both paths.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CKOCES.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);

        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CKOCES.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// Parent is dropped, and only the port number reaches CKOCES.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent)
            => CKOCES.ConnectionTest(iPort);
    }
}
