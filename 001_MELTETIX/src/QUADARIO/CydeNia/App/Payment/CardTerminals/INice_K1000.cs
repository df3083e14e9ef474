/*
 * Adapts the ICardTerminal contract to the static CNice module. Every operation, including IC card
 * approval and cancel, is forwarded with its arguments and ref message strings unchanged. Return
 * codes and messages are therefore exactly what CNice produces. Approval and cancel responses go
 * to the same CNice.ParseResultData, and the connection test passes on only the port.
 */
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    // 나이스정보 K1000
    class INice_K1000 : ICardTerminal
    {
        /// <summary>
        /// The ref strInMsg and strOutMsg carry CNice's request and response text back to the
        /// caller.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => CNice.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// strMonth and the card approval param are forwarded as given.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CNice.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// IC card approval is delegated to CNice rather than refused, so the result depends on
        /// CNice.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => CNice.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Cash cancel relies on the original PaymentDetail and the chosen reason code, both
        /// forwarded.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => CNice.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// strIn is the request-message ref parameter and is passed by ref to CNice.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
            => CNice.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);

        /// <summary>
        /// IC card cancel is likewise delegated, matching the IC approval path.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => CNice.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

        #region 간편결제
        /// <summary>
        /// Fetched from CNice on each read, so it never goes stale in this wrapper.
        /// </summary>
        public bool AvailableSimplePayment { get { return CNice.AvailableSimplePayment; } }

        /// <summary>
        /// Simple-payment properties are CNice's own object, returned without a copy made here.
        /// </summary>
        public SimplPaymentPropertyData SimplePaymentProperty { get { return CNice.SimplePaymentProperty; } }

        /// <summary>
        /// Simple-payment approval forwards its SimplePaymentApprovalParam unchanged.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CNice.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Simple-payment cancel uses the original PaymentDetail and the cancel param.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
            => CNice.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        #endregion 간편결제

        /// <summary>
        /// Whatever ratio response CNice produces for the request is returned.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
            => CNice.SetMultiVanRatio(request);

        /// <summary>
        /// Approval and cancel both use one CNice parser that distinguishes them only through
        /// eType, so changing it affects both paths.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CNice.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// Cancel parsing goes to the same CNice.ParseResultData as approval.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CNice.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// The Parent form is dropped, and CNice sees only the port number.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent)
            => CNice.ConnectionTest(iPort);
    }
}
