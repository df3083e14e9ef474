/*
 * Adapts the ICardTerminal contract to CDA_PcPos by forwarding every call one to one, with the
 * same arguments in the same order, and returns CDA_PcPos's result unchanged. The class has no
 * fields, so any port, session or simple-payment state lives behind CDA_PcPos. Approval and cancel
 * replies both go through the single parser CDA_PcPos.ParseResultData. ConnectionTest is the only
 * call whose arguments differ: the Parent form is not passed on.
 */
namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    class IDaou_Sv7500 : ICardTerminal
    {
        /// <summary>
        /// strInMsg and strOutMsg are passed by ref. Whatever CDA_PcPos writes into them reaches
        /// the caller, and whatever the caller set beforehand goes in as their starting contents.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// strMonth and param go through untouched. This layer checks none of the amount strings,
        /// so an empty or non-numeric strAmount reaches CDA_PcPos exactly as given.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// IC card approval is forwarded here. IKSNet_KsCat and IKicc_TS167N instead answer the
        /// same call with ERROR_DEVICE_TYPE.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// PD and eCancelReasonCode are handed over as they are. There is no null or range check on
        /// them at this layer.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// This ref parameter is named strIn rather than strInMsg, but it is forwarded by ref in
        /// the same way as strInMsg in the other calls.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// Both simple-payment properties are expression-bodied, so CDA_PcPos is read on every
        /// access. They follow its current values rather than a cached snapshot.
        /// </summary>
        public bool AvailableSimplePayment => CDA_PcPos.AvailableSimplePayment;

        public SimplPaymentPropertyData SimplePaymentProperty => CDA_PcPos.SimplePaymentProperty;

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The request object is forwarded and the response returned as is. No fallback to
        /// MutltiVanRatioResponse.Unsupported happens here, as it does in IDefault.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CDA_PcPos.SetMultiVanRatio(request);
        }

        /// <summary>
        /// Parent is accepted to satisfy the contract but is not passed on. Only the port number
        /// reaches CDA_PcPos.ConnectionTest, and its bool is returned.
        /// </summary>
        public bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            return CDA_PcPos.ConnectionTest(iPort);
        }

        /// <summary>
        /// eType, rep, RMgr and Result are forwarded unchanged. strRefExplain is passed by ref, so
        /// the caller gets back whatever ParseResultData writes there.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CDA_PcPos.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// The arguments here are identical to those of ParseApprovalResultData. Anything that
        /// separates a cancel reply from an approval reply must therefore come from eType or from
        /// the content of rep.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CDA_PcPos.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
    }
}
