/*
 * Implements ICardTerminal with no device behind it. Every approval and cancel call returns
 * ERROR_DEVICE_TYPE without touching a port, and both parsers return UNKNOWN_ERROR. Simple payment
 * reports itself unavailable, the multi-ratio call reports Unsupported, and the connection test
 * always succeeds. No ref argument is ever written, so strInMsg, strOutMsg and strRefExplain come
 * back exactly as passed. The class holds no state, so it behaves the same on every call.
 */
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class IDefault : ICardTerminal
    {
        /// <summary>
        /// iComPort and every amount are ignored. Even an empty or invalid amount yields
        /// ERROR_DEVICE_TYPE, so from this code a caller cannot tell a bad request apart from the
        /// missing device.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// Cancel ignores PD entirely, so a null PD also just returns ERROR_DEVICE_TYPE rather than
        /// throwing.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// This flag is false while SimplePaymentProperty below is null. A caller that dereferences
        /// the property without first checking this flag, or checking for null, will throw.
        /// </summary>
        public bool AvailableSimplePayment => false;

        public SimplPaymentPropertyData SimplePaymentProperty => null;

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// This method's return type is MutltiVanRatioResponse rather than ECOMMON_PAYMENT_RETURN,
        /// so the refusal is expressed as its Unsupported value instead of ERROR_DEVICE_TYPE.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// Returns UNKNOWN_ERROR rather than ERROR_DEVICE_TYPE. rep is not read, and Result and
        /// RMgr are left exactly as they were passed in.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }


        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Returns true for any port, and the Parent form is ignored. As a result a connection
        /// check passes, while every payment call above still fails with ERROR_DEVICE_TYPE.
        /// </summary>
        public bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            return true;
        }
    }
}
