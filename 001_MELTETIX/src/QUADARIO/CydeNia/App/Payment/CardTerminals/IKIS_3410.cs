/*
 * Adapts one card terminal to ICardTerminal by forwarding calls to members reached through
 * CKIS_3410 and returning their results unchanged. IC card approval and cancel are the exceptions:
 * both return ERROR_DEVICE_TYPE at once without contacting anything, so callers must handle that
 * code for this terminal. The class has no fields of its own. Approval and cancel replies go
 * through the same ParseResultData, and ConnectionTest passes on only the port number.
 */
using QUADARIO.CydeNia.App.Model;
using System.Windows.Forms;


namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// KIS 3410
    /// </summary>
    class IKIS_3410 : ICardTerminal
    {
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // The UNKNOWN_ERROR start value is replaced by the call below. The method therefore
            // returns exactly what CKIS_3410.Approval_Cash returns.
            ECOMMON_PAYMENT_RETURN eReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            eReturn = CKIS_3410.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

            return eReturn;
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Same pattern as Approval_Cash: the start value is overwritten, and the credit card
            // result from CKIS_3410 is what comes back.
            ECOMMON_PAYMENT_RETURN eReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            eReturn = CKIS_3410.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

            return eReturn;
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // This returns without using the port or any argument. strInMsg and strOutMsg keep the
            // values the caller passed in, so a caller reading them afterwards sees its own input,
            // not a terminal reply.
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // The cash cancel reason code and PD are forwarded unchanged.
            return CKIS_3410.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // strIn fills the role strInMsg has in the other methods and is passed on by ref.
            return CKIS_3410.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // This is the same refusal as Approval_ICCard, so an IC card payment cannot be
            // cancelled through this adapter either. The ref strings are left untouched.
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public bool AvailableSimplePayment
        {
            get
            {
                // The value is read through CKIS_3410 on every access, not cached.
                return CKIS_3410.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                // This is fetched on each access, like AvailableSimplePayment.
                return CKIS_3410.SimplePaymentProperty;
            }
        }

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
            bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Unlike IC cards, simple payment approval is forwarded, with the
            // SimplePaymentApprovalParam passed as the same reference.
            return CKIS_3410.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer,
                strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // The simple payment cancel hands PD and its param straight to CKIS_3410.
            return CKIS_3410.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param, ref strInMsg, ref strOutMsg);
        }
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // The ratio request and response pass through without checks here.
            return CKIS_3410.SetMultiVanRatio(request);
        }
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Approval and cancel share ParseResultData. Only eType and the reply text rep let it
            // tell the two apart.
            return CKIS_3410.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // This is identical to ParseApprovalResultData, so editing ParseResultData changes
            // both paths.
            return CKIS_3410.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public bool ConnectionTest(int iPort, Form Parent)
        {
            // Parent is accepted for the interface but not passed on. Only the port reaches
            // CKIS_3410.ConnectionTest.
            return CKIS_3410.ConnectionTest(iPort);
        }
    }
}
