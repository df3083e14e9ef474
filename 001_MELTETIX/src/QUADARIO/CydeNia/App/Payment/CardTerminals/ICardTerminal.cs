/*
 * Declares the operations that a card terminal implementation supplies to approve and cancel
 * payments. There are four payment kinds: credit card, cash, IC card and simple payment. Each kind
 * has an approval call and a cancel call. Each call takes a serial port number, returns an
 * ECOMMON_PAYMENT_RETURN and exposes its in and out message strings as ref parameters, so the
 * caller's strings may be replaced. Simple payment also has a read-only flag and a property
 * describing it. ConnectionTest is separate: it takes a port and a parent Form and returns only a
 * bool.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using QUADARIO.CydeNia.App.Model;
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// The interface has no access modifier, so it is internal to its assembly. Every
    /// implementation must supply all of the members below, including the simple payment ones,
    /// whatever its AvailableSimplePayment reports.
    /// </summary>
    interface ICardTerminal
    {
        /// <summary>
        /// Amount, service and tax arrive as strings, so the caller and the implementation must
        /// agree on their format. Only this call and Approval_SimplePayment take strMonth.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort,
                                                                string strAmount,
                                                                string strMonth,
                                                                string strService,
                                                                string strTax,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                bool bTax_free,
                                                                CardApprovalParam param,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// Cancels from a stored PaymentDetail rather than from an amount and tax, so the detail
        /// must be supplied. Unlike the approval call, it has no bTax_free flag, and its incoming
        /// message parameter is named strIn rather than strInMsg.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort,
                                                                QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                CardCancelParam param,
                                                                ref string strIn,
                                                                ref string strOutMsg);

        /// <summary>
        /// Cash approval takes strDeal_Separation ahead of the amount and has no param object,
        /// unlike the card and simple payment approvals.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort,
                                                                string strDeal_Separation,
                                                                string strAmount,
                                                                string strService,
                                                                string strTax,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                bool bTax_free,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// Among the four cancel calls, only the cash cancel also requires a reason code, given as
        /// ECANCEL_REASON_CODE_CASH.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort,
                                                                QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                                                ECANCEL_REASON_CODE_CASH eCancelReasonCode,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// Has the same shape as Approval_CreditCard, minus strMonth and the param object.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort,
                                                                string strAmount,
                                                                string strService,
                                                                string strTax,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                bool bTax_free,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// Cancels from the PaymentDetail with the same display, dealer, terminal number and
        /// statement arguments as the other cancel calls, but takes no param object and no reason
        /// code.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort,
                                                                QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// This is a read-only flag that callers can consult before using SimplePaymentProperty or
        /// the two simple payment calls.
        /// </summary>
        bool AvailableSimplePayment { get; }

        SimplPaymentPropertyData SimplePaymentProperty { get; }

        /// <summary>
        /// Takes exactly the arguments of Approval_CreditCard, in the same order, except that
        /// SimplePaymentApprovalParam replaces CardApprovalParam.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort,
                                                                string strAmount,
                                                                string strMonth,
                                                                string strService,
                                                                string strTax,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                bool bTax_free,
                                                                SimplePaymentApprovalParam param,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// Matches Cancel_CreditCard argument for argument, with SimplePaymentCancelParam in place
        /// of CardCancelParam.
        /// </summary>
        ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort,
                                                                QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                                                                bool bOutput_Display,
                                                                bool bMulti_Dealer,
                                                                string strTerminal_No,
                                                                bool bOutput_Statement,
                                                                SimplePaymentCancelParam param,
                                                                ref string strInMsg,
                                                                ref string strOutMsg);

        /// <summary>
        /// Unlike the payment calls, it takes no port and no ref strings; a request object goes in
        /// and a response object comes back.
        /// </summary>
        MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request);

        /// <summary>
        /// 단말기 개별 거래시 보내온 string 형을 결과 객체로 변환한다.
        /// </summary>
        ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result);

        /// <summary>
        /// 단말기 개별 취소 승인 시 보내온 Srtring 형을 결과 객체로 변환한다.
        /// </summary>
        ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result);

        /// <summary>
        /// Reports only success or failure as a bool, not an ECOMMON_PAYMENT_RETURN.
        /// </summary>
        bool ConnectionTest(int iPort, Form Parent);      
    }
}
