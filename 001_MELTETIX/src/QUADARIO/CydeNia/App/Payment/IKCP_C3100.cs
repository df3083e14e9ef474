/*
 * Adapts the static CKCP_C3100 payment routines to the ICardTerminal interface, so a caller can
 * hold this terminal as an instance. Every member forwards its arguments unchanged to the static
 * member of the same purpose and returns its result. Behaviour, state and any needed call order
 * therefore come from CKCP_C3100. The only reshaping is that both result parsers share one routine
 * and ConnectionTest drops its Parent form.
 */
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment.CardTerminals;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Holds no fields of its own; every call goes to CKCP_C3100.
    /// </summary>
    class IKCP_C3100 : ICardTerminal
    {
        #region 일반거래

        /// <summary>
        /// The ref arguments are passed through, so strInMsg and strOutMsg end with whatever
        /// CKCP_C3100.Approval_Cash leaves in them.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, 
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// strMonth and param reach CKCP_C3100.Approval_CreditCard in the same order they arrive
        /// here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, 
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free, CardApprovalParam param,            
            ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, 
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param,
                ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free,
            ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Approval_ICCard(iComPort, strAmount, strService, strTax,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, 
            string strTerminal_No, bool bOutput_Statement,
            ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        /// <summary>
        /// The cancel routines take the stored PaymentDetail PD instead of amounts and pass it on
        /// as given.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, CardCancelParam param,
            ref string strIn, ref string strOutMsg)
        {
            return CKCP_C3100.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement,
            ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }
        #endregion

        #region 간편결제
        /// <summary>
        /// Simple payment support and settings are read from CKCP_C3100 on every access, not cached
        /// here.
        /// </summary>
        public bool AvailableSimplePayment => CKCP_C3100.AvailableSimplePayment;

        public SimplPaymentPropertyData SimplePaymentProperty => CKCP_C3100.SimplePaymentProperty;

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax,
               bOutput_Display, bMulti_Dealer, strTerminal_No,
               bOutput_Statement, bTax_free, param,
               ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
            bool bOutput_Statement, SimplePaymentCancelParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            return CKCP_C3100.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No,
               bOutput_Statement, param, ref strInMsg, ref strOutMsg);
        }
        #endregion

        #region 동적멀티밴

        /// <summary>
        /// Returns whatever response CKCP_C3100 gives for the ratio request.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return CKCP_C3100.SetMultiVanRatio(request);
        }

        #endregion
        /// <summary>
        /// Approval and cancel replies go to the same CKCP_C3100.ParseResultData, and eType is what
        /// tells the two apart there.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKCP_C3100.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// Same body as ParseApprovalResultData; a cancel-specific parse would only need to change
        /// here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CKCP_C3100.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        /// <summary>
        /// Parent is not forwarded; CKCP_C3100.ConnectionTest receives only the port.
        /// </summary>
        public bool ConnectionTest(int iPort, Form Parent)
        {
            return CKCP_C3100.ConnectionTest(iPort);
        }
        
    }
}
