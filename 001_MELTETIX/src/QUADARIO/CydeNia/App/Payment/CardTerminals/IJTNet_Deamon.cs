/*
 * Maps every ICardTerminal member onto the matching static member of CJTNet_Deamon, giving the
 * terminal-selection code a uniform object for this device. Each call is a straight pass-through:
 * arguments go in unchanged, the callee's return value comes back unchanged, and ref strings are
 * shared so the callee can fill in the request and response messages. Nothing is stored between
 * calls and no exceptions are caught, so any error from CJTNet_Deamon propagates to whoever
 * invoked the interface method.
 */
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;
using log4net.Plugin;
using MELTETIX.ModooPos.App;


namespace QUADARIO.CydeNia.App.Payment.CardTerminals {
    class IJTNet_Deamon:ICardTerminal {

        /// <summary>
        /// The cash path alone receives strDeal_Separation. All monetary values are forwarded as
        /// strings without parsing here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_Deamon.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// strMonth and the CardApprovalParam object go to the callee untouched. This adapter does
        /// not inspect or default them.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_Deamon.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_Deamon.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The cancel reason code and the stored PaymentDetail are what identify the transaction
        /// being reversed. No amounts are passed for the cancel.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_Deamon.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// strIn plays the role strInMsg has elsewhere and is passed by ref, so the callee's
        /// request text reaches the caller.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg) {
            return CJTNet_Deamon.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param,
                ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg) {
            return CJTNet_Deamon.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }


        /// <summary>
        /// Not cached; each read goes to CJTNet_Deamon, so a change there is seen immediately.
        /// </summary>
        public bool AvailableSimplePayment
        {
            get
            {
                return CJTNet_Deamon.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                return CJTNet_Deamon.SimplePaymentProperty;
            }
        }

        /// <summary>
        /// Simple-payment approval has the same shape as card approval, with a
        /// SimplePaymentApprovalParam in place of the card parameter object.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg) {

            return CJTNet_Deamon.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free,
                param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Forwards the simple-payment cancel parameters and the stored PaymentDetail directly to
        /// the callee.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param,
            ref string strInMsg, ref string strOutMsg) {
             return CJTNet_Deamon.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param,
                ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The response object is whatever CJTNet_Deamon returns. No copy or check is made here.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio( MutltiVanRatioRequest request)
        {
            return CJTNet_Deamon.SetMultiVanRatio(request);
        }
        /// <summary>
        /// Both the port number and the Parent form are forwarded for the connection test.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent) {
            return CJTNet_Deamon.ConnectionTest(iPort, Parent);
        }

        /// <summary>
        /// Approval and cancel replies share one parser, ParseResultData, so the callee must tell
        /// them apart from eType and rep alone.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result) {
            return CJTNet_Deamon.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result) {
            return CJTNet_Deamon.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }


    }
}
