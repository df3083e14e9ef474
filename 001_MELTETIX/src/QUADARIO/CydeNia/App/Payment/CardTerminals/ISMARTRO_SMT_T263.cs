/*
 * Adapts one card terminal to ICardTerminal by forwarding every call to the matching member
 * reached through CSMARTRO_SMT_T263 and returning its result unchanged. Cash, credit card, IC card
 * and simple payment approval and cancel are all forwarded, and none is refused here. The class
 * has no fields, so any state lives behind CSMARTRO_SMT_T263. Approval and cancel replies share
 * one ParseResultData, and ConnectionTest passes only the port number, dropping the Form.
 */
using QUADARIO.CydeNia.App.Model;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// 스마트로 T263 모델
    /// </summary>
    class ISMARTRO_SMT_T263 : ICardTerminal
    {
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Cash approval adds no checks. The deal separation, amount, service and tax strings
            // reach CSMARTRO_SMT_T263 as given.
            return CSMARTRO_SMT_T263.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Because the message strings are passed by ref, text written by the target comes back
            // to the caller. The CardApprovalParam reference is handed over as is.
            return CSMARTRO_SMT_T263.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // IC card approval is forwarded here, unlike IKIS_3410 and IKSNet_Device_KSCat, which
            // return ERROR_DEVICE_TYPE.
            return CSMARTRO_SMT_T263.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the cash cancel reason code are passed on unchanged.
            return CSMARTRO_SMT_T263.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // strIn fills the role strInMsg has in the other methods and is forwarded by ref.
            return CSMARTRO_SMT_T263.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // IC card cancel is forwarded as well, so IC payments can be both approved and
            // cancelled through this adapter.
            return CSMARTRO_SMT_T263.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public bool AvailableSimplePayment
        {
            get
            {
                // The value is read through CSMARTRO_SMT_T263 on every access, not cached.
                return CSMARTRO_SMT_T263.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                // This is fetched on each access in the same way.
                return CSMARTRO_SMT_T263.SimplePaymentProperty;
            }
        }

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
            bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Simple payment approval takes the credit card inputs plus a
            // SimplePaymentApprovalParam, passed as the same reference.
            return CSMARTRO_SMT_T263.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer,
                strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the SimplePaymentCancelParam go straight through.
            return CSMARTRO_SMT_T263.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param, ref strInMsg, ref strOutMsg);
        }
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // The ratio request and response pass through without checks here.
            return CSMARTRO_SMT_T263.SetMultiVanRatio(request);
        }
        public bool ConnectionTest(int iPort, Form Parent)
        {
            // Parent is accepted for the interface but not forwarded. Only the port reaches
            // CSMARTRO_SMT_T263.ConnectionTest.
            return CSMARTRO_SMT_T263.ConnectionTest(iPort);
        }


        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Both parse methods call the same ParseResultData, so approval and cancel differ only
            // through eType and the content of rep.
            return CSMARTRO_SMT_T263.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // This is identical to ParseApprovalResultData. A change to cancel parsing for this
            // terminal also changes approval parsing.
            return CSMARTRO_SMT_T263.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
    }
}
