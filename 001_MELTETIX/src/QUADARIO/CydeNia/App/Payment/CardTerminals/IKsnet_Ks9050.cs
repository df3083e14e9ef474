/*
 * Adapts the ICardTerminal contract to the static CKSNet module for this device model. Cash,
 * credit card, simple-payment, multi-VAN ratio and connection-test calls pass their arguments and
 * ref message strings straight through. Results and messages therefore come only from CKSNet. IC
 * card approval and cancel are refused with ERROR_DEVICE_TYPE. Both approval and cancel responses
 * are parsed by the single CKSNet.ParseResultData.
 */
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class IKsnet_Ks9050 : ICardTerminal
    {
        /// <summary>
        /// CKSNet writes the request and response text through the ref strInMsg and strOutMsg.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => CKSNet.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Credit card approval forwards strMonth and param with no checking in this class.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CKSNet.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Unsupported on this model: ERROR_DEVICE_TYPE is returned immediately, and the ref
        /// strings are left untouched.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
            => ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;

        /// <summary>
        /// The original PaymentDetail and the cash cancel reason code go to CKSNet unchanged.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => CKSNet.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// strIn is the request-message ref parameter and is forwarded by ref like strInMsg
        /// elsewhere.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
            => CKSNet.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);

        /// <summary>
        /// Refused in the same way as IC approval, without any call to CKSNet.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
            => ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;

        #region 간편결제
        /// <summary>
        /// Read from CKSNet on each access rather than stored in this wrapper.
        /// </summary>
        public bool AvailableSimplePayment { get { return CKSNet.AvailableSimplePayment; } }

        /// <summary>
        /// The simple-payment settings object comes straight from CKSNet.
        /// </summary>
        public SimplPaymentPropertyData SimplePaymentProperty { get { return CKSNet.SimplePaymentProperty; } }

        /// <summary>
        /// Simple-payment approval passes its own param type through unchanged.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
            => CKSNet.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

        /// <summary>
        /// Simple-payment cancel forwards the original PaymentDetail and the cancel param.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
            => CKSNet.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        #endregion 간편결제

        /// <summary>
        /// CKSNet handles the ratio request, and its response is returned as is.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
            => CKSNet.SetMultiVanRatio(request);

        /// <summary>
        /// Approval and cancel parsing share one CKSNet parser that is told only eType, so an edit
        /// there changes both.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CKSNet.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// Cancel parsing calls the same parser as approval.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
            => CKSNet.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);

        /// <summary>
        /// Only the port reaches CKSNet, and the Parent form is not used.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent)
        {
            return CKSNet.ConnectionTest(iPort);
        }
    }
}
