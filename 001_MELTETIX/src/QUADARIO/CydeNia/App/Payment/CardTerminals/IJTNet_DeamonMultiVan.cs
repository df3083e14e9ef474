/*
 * Adapts the static CJTNet_DeamonMultiVan implementation to the ICardTerminal interface, so
 * callers can use it through the same interface as any other card terminal. Every member passes
 * its arguments unchanged to a static CJTNet_DeamonMultiVan member and returns that member's
 * result. The class has no fields of its own, so its instances add no state.
 */
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment.CardTerminals;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// Every instance delegates to the same static members, so all instances behave alike.
    /// </summary>
    internal class IJTNet_DeamonMultiVan : ICardTerminal
    {
        /// <summary>
        /// strInMsg and strOutMsg are passed by ref, so whatever the static method writes into them
        /// reaches the caller. Amount, service and tax strings are forwarded as given, with no
        /// parsing here.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash( int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Approval_Cash( iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg );
        }

        /// <summary>
        /// Unlike the cash and IC card approvals, this also forwards the instalment string strMonth
        /// and a CardApprovalParam object.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard( int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Approval_CreditCard( iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg );
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard( int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Approval_ICCard( iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg );
        }

        /// <summary>
        /// Cancels take the original PaymentDetail instead of amounts; a cash cancel also forwards
        /// a reason code.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_Cash( int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Cancel_Cash( iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg );
        }

        /// <summary>
        /// The request buffer here is named strIn but takes the same ref position as strInMsg in
        /// the other methods.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard( int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Cancel_CreditCard( iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg );
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard( int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Cancel_ICCard( iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg );
        }

        /// <summary>
        /// Read from the static property on every access, so a change there shows up at once.
        /// </summary>
        public bool AvailableSimplePayment
        {
            get
            {
                return CJTNet_DeamonMultiVan.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                return CJTNet_DeamonMultiVan.SimplePaymentProperty;
            }
        }

        /// <summary>
        /// Forwards a SimplePaymentApprovalParam in the same slot where the card approval passes
        /// its CardApprovalParam.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment( int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Approval_SimplePayment( iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg );
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment( int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg )
        {
            return CJTNet_DeamonMultiVan.Cancel_SimplePayment( iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg );
        }

        /// <summary>
        /// The request and response objects pass through untouched.
        /// </summary>
        public MutltiVanRatioResponse SetMultiVanRatio( MutltiVanRatioRequest request )
        {
            return CJTNet_DeamonMultiVan.SetMultiVanRatio( request );
        }

        /// <summary>
        /// Passes the port and parent form through and returns the static test's result.
        /// </summary>
        public bool ConnectionTest( int iPort, Form Parent )
        {
            return CJTNet_DeamonMultiVan.ConnectionTest( iPort, Parent );
        }

        /// <summary>
        /// The approval and cancel parsers both call the single ParseResultData, so any difference
        /// between the two cases depends on eType and the reply text.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData( PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result )
        {
            return CJTNet_DeamonMultiVan.ParseResultData( eType, rep, RMgr, ref strRefExplain, Result );
        }

        public ECOMMON_PAYMENT_RETURN ParseCancelResultData( PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result )
        {
            return CJTNet_DeamonMultiVan.ParseResultData( eType, rep, RMgr, ref strRefExplain, Result );
        }
    }
}
