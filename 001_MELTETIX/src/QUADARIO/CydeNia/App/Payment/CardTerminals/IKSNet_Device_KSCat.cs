/*
 * Adapts one card terminal to ICardTerminal by forwarding calls to members reached through
 * CKSNet_Device_KSCat and returning their results unchanged. IC card approval and cancel are
 * refused on the spot with ERROR_DEVICE_TYPE, so callers must handle that code for this terminal.
 * Cash, credit card and simple payment operations, the multi-VAN ratio and result parsing are all
 * passed on. The class has no fields. Approval and cancel replies share one parser, and
 * ConnectionTest drops the Form argument.
 */
using QUADARIO.CydeNia.App.Model;
using System.Windows.Forms;


namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// 킹스넷 DEVICE_KSCat 모델
    /// </summary>
    class IKSNet_Device_KSCat : ICardTerminal
    {
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Cash approval adds no checks. Any validation of the amount strings or
            // strDeal_Separation happens in CKSNet_Device_KSCat.
            return CKSNet_Device_KSCat.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // The ref strings let request and response text from the target reach the caller. The
            // CardApprovalParam reference is handed over as is.
            return CKSNet_Device_KSCat.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // This returns without using the port or any argument. strInMsg and strOutMsg keep the
            // caller's own values, so they hold no terminal reply.
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the cash cancel reason code are forwarded unchanged.
            return CKSNet_Device_KSCat.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // strIn plays the role strInMsg has elsewhere and is passed on by ref.
            return CKSNet_Device_KSCat.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // This is the same refusal as Approval_ICCard, so an IC card payment cannot be
            // cancelled through this adapter. The ref strings are untouched.
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public bool AvailableSimplePayment
        {
            get 
            {
                // The value is read through CKSNet_Device_KSCat on every access, not cached.
                return CKSNet_Device_KSCat.AvailableSimplePayment; 
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                // This is fetched on each access, like AvailableSimplePayment.
                return CKSNet_Device_KSCat.SimplePaymentProperty; 
            }
        }

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
            bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Simple payment is forwarded even though IC cards are not. The
            // SimplePaymentApprovalParam goes through as the same reference.
            return CKSNet_Device_KSCat.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer,
                strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the cancel param are handed straight to CKSNet_Device_KSCat.
            return CKSNet_Device_KSCat.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param, ref strInMsg, ref strOutMsg);
        }
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // The ratio request and response pass through without checks here.
            return CKSNet_Device_KSCat.SetMultiVanRatio(request);
        }
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Approval and cancel share ParseResultData, so only eType and the content of rep let
            // it tell them apart.
            return CKSNet_Device_KSCat.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // This is identical to ParseApprovalResultData. Editing ParseResultData changes both
            // paths.
            return CKSNet_Device_KSCat.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public bool ConnectionTest(int iPort, Form Parent)
        {
            // Parent is taken only for the interface. Just the port reaches
            // CKSNet_Device_KSCat.ConnectionTest.
            return CKSNet_Device_KSCat.ConnectionTest(iPort);
        }
    }
}
