/*
 * Routes ICardTerminal calls to CKSNet_KSCat, passing each argument through in order and returning
 * its result unchanged. The two IC card operations are the exception: this class answers them
 * itself with ERROR_DEVICE_TYPE. There are no fields, so any state carried between calls lives in
 * CKSNet_KSCat. Approval and cancel replies share one parser, ParseResultData. The connection test
 * drops the Parent form and sends only the port.
 */
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class IKSNet_KsCat : ICardTerminal
    {
        /// <summary>
        /// strDeal_Separation and bTax_free are forwarded untouched. The ref strings carry back
        /// whatever CKSNet_KSCat writes into them.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CKSNet_KSCat.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// param and strMonth go straight through with no validation here. An empty strAmount
        /// reaches CKSNet_KSCat as given.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKSNet_KSCat.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// IC card approval never reaches CKSNet_KSCat. ERROR_DEVICE_TYPE comes back at once for
        /// every input, and strInMsg and strOutMsg keep their incoming values.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// eCancelReasonCode is passed on as given, and PD is not checked for null at this layer.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CKSNet_KSCat.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return CKSNet_KSCat.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        /// <summary>
        /// This matches Approval_ICCard. IC card cancellation is answered locally with
        /// ERROR_DEVICE_TYPE, so no IC card payment can be cancelled through this class.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        /// <summary>
        /// Both simple-payment properties are evaluated on each access. They reflect CKSNet_KSCat's
        /// current values rather than a copy taken when this object was created.
        /// </summary>
        public bool AvailableSimplePayment => CKSNet_KSCat.AvailableSimplePayment;

        public SimplPaymentPropertyData SimplePaymentProperty => CKSNet_KSCat.SimplePaymentProperty;

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKSNet_KSCat.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CKSNet_KSCat.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request object is forwarded unmodified, and CKSNet_KSCat's response is returned as
        /// is.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CKSNet_KSCat.SetMultiVanRatio(request);
        }

        /// <summary>
        /// rep, RMgr and Result are forwarded together with eType. strRefExplain goes by ref, so
        /// any explanation written by ParseResultData reaches the caller.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKSNet_KSCat.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// The arguments are identical to those of ParseApprovalResultData. Approval and cancel
        /// replies are therefore told apart only by eType or by what rep contains.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKSNet_KSCat.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// Parent is not forwarded; only iPort reaches CKSNet_KSCat. The local variable only holds
        /// the bool before it is returned.
        /// </summary>
        public bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            var result = CKSNet_KSCat.ConnectionTest(iPort);
            return result;
        }
    }
}
