/*
 * Routes ICardTerminal calls to CKICC_TS167N, forwarding each argument in order and returning its
 * result unchanged. The IC card approval and cancel calls are the exception: this class answers
 * them itself with ERROR_DEVICE_TYPE. The class has no fields, so any state that spans calls
 * belongs to CKICC_TS167N. One parser, ParseResultData, serves both approval and cancel replies.
 * The connection test sends only the port and drops the Parent form.
 */
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class IKicc_TS167N : ICardTerminal
    {
        /// <summary>
        /// strDeal_Separation, bTax_free and the amount strings are forwarded untouched. The ref
        /// strings return whatever CKICC_TS167N writes into them.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_TS167N.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// param and strMonth pass straight through. An empty or malformed strAmount is not caught
        /// at this layer.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_TS167N.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// IC card approval never reaches CKICC_TS167N. ERROR_DEVICE_TYPE is returned for every
        /// input, and strInMsg and strOutMsg are left as the caller passed them.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// eCancelReasonCode and PD are passed on as given, with no null check at this layer.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_TS167N.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return CKICC_TS167N.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        /// <summary>
        /// This mirrors Approval_ICCard. IC card cancellation always returns ERROR_DEVICE_TYPE
        /// without contacting the device.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// Evaluated on every access, so both simple-payment properties show CKICC_TS167N's current
        /// values.
        /// </summary>
        public bool AvailableSimplePayment => CKICC_TS167N.AvailableSimplePayment;

        public SimplPaymentPropertyData SimplePaymentProperty => CKICC_TS167N.SimplePaymentProperty;

        /// <summary>
        /// Simple payment is forwarded regardless of AvailableSimplePayment. Deciding availability
        /// is left to the caller or to CKICC_TS167N.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_TS167N.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_TS167N.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request object is forwarded unmodified, and the response is returned as is.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CKICC_TS167N.SetMultiVanRatio(request);
        }

        /// <summary>
        /// strRefExplain travels by ref, so the caller receives any explanation ParseResultData
        /// writes. Result and RMgr are passed along for it to fill.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKICC_TS167N.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// This takes the same arguments as ParseApprovalResultData and calls the same parser. A
        /// cancel reply is told apart only through eType or the content of rep.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKICC_TS167N.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// Parent is not forwarded; only iPort reaches CKICC_TS167N.ConnectionTest, whose bool is
        /// returned unchanged.
        /// </summary>
        public bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            var result = CKICC_TS167N.ConnectionTest(iPort);
            return result;
        }
    }
}
