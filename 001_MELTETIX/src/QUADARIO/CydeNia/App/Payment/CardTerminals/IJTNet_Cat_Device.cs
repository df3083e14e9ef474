/*
 * Adapts the ICardTerminal contract onto static members of CJTNet_CAT_Device, so payment code can
 * hold this terminal behind the shared interface. Every method and property forwards its arguments
 * unchanged and returns whatever the static call returns. The class holds no state and does no
 * validation or exception handling, so failures reach the caller exactly as CJTNet_CAT_Device
 * raises them. The ref message strings are passed through by reference, so any request or response
 * text the static method writes lands directly in the caller's variables.
 */
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals {
    class IJTNet_Cat_Device:ICardTerminal {

        /// <summary>
        /// Cash approval forwards strDeal_Separation as given. Amounts, service and tax stay
        /// strings, so any format or range rules for them are enforced by the callee, not here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_CAT_Device.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Card approval additionally carries strMonth and a CardApprovalParam object, both
        /// forwarded untouched.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_CAT_Device.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_CAT_Device.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Cancellations take the earlier PaymentDetail instead of amount strings, so the callee
        /// works from the recorded payment. The cash variant also passes a cancel reason code.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_CAT_Device.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request parameter is named strIn here rather than strInMsg. It is still forwarded by
        /// ref in the same position, so the caller sees the same write-back as in the other cancel
        /// methods.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg) {
            return CJTNet_CAT_Device.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param,
                ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_CAT_Device.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }


        /// <summary>
        /// Read on every access and never cached, so the value follows the static property at the
        /// moment of the call.
        /// </summary>
        public bool AvailableSimplePayment
        {
            get
            {
                return CJTNet_CAT_Device.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                return CJTNet_CAT_Device.SimplePaymentProperty;
            }
        }
        /// <summary>
        /// Simple-payment approval mirrors card approval but takes a SimplePaymentApprovalParam,
        /// passed through as is.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {

            return CJTNet_CAT_Device.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free,
                param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            return CJTNet_CAT_Device.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param,
                ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Forwards the request object and returns the callee's response object directly.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CJTNet_CAT_Device.SetMultiVanRatio(request);
        }
        /// <summary>
        /// Unlike the IKICC_Deamon adapter, this one passes the Parent form on to the callee along
        /// with the port.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent) {
            return CJTNet_CAT_Device.ConnectionTest(iPort, Parent);
        }

        /// <summary>
        /// ParseApprovalResultData and ParseCancelResultData both call the same ParseResultData.
        /// Approval and cancel replies are therefore parsed by one routine, told apart only by
        /// eType and the reply text in rep, and changing that routine affects both paths.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result) {
            return CJTNet_CAT_Device.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result) {
            return CJTNet_CAT_Device.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }


    }
}
