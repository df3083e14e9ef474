/*
 * Routes every ICardTerminal call to CKFTC, passing arguments through in order and returning
 * CKFTC's result unchanged. This includes IC card approval and cancel. The class keeps no state,
 * so port handling and simple-payment settings are whatever CKFTC holds. Approval and cancel
 * replies go through one parser, ParseResultData. Of the adapters in this folder, only this one
 * hands the Parent form on to the connection test.
 */
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class IKftc_Jtec310 : ICardTerminal
    {
        /// <summary>
        /// strInMsg and strOutMsg are passed by ref. Whatever CKFTC writes into them is what the
        /// caller sees afterwards.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// strMonth, param and the amount strings go through untouched, and no validation happens
        /// at this layer.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// IC card approval is supported through CKFTC. The ERROR_DEVICE_TYPE that IKSNet_KsCat and
        /// IKicc_TS167N return for this same call does not arise here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// PD and eCancelReasonCode are forwarded as given, with no null check here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The ref parameter is named strIn rather than strInMsg, but it is forwarded by ref just
        /// like strInMsg in the other calls.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return CKFTC.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        /// <summary>
        /// IC card cancellation is also forwarded, so IC card payments approved through CKFTC can
        /// be cancelled through this class.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Read from CKFTC on every access, so the value follows CKFTC's current state.
        /// </summary>
        public bool AvailableSimplePayment => CKFTC.AvailableSimplePayment;

        public SimplPaymentPropertyData SimplePaymentProperty => CKFTC.SimplePaymentProperty;        

        /// <summary>
        /// Simple payment is forwarded without consulting AvailableSimplePayment. Any availability
        /// check is left to the caller or to CKFTC.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKFTC.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request object is forwarded, and CKFTC's response is returned unmodified.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CKFTC.SetMultiVanRatio(request);
        }

        /// <summary>
        /// strRefExplain is passed by ref. Result and RMgr are handed over for
        /// CKFTC.ParseResultData to work on.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKFTC.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// The arguments are the same as in ParseApprovalResultData. Only eType and rep can
        /// distinguish a cancel reply from an approval reply.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKFTC.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// Both the port and Parent are passed to CKFTC.ConnectionTest, and a null Parent is not
        /// checked here. The bool result is returned as is.
        /// </summary>
        public bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            var result = CKFTC.ConnectionTest(iPort, Parent);

            return result;
        }
    }
}
