/*
 * Adapts a payment terminal to ICardTerminal by forwarding each call to the same-named member
 * reached through CKIS_Pos_Agent. Both parse methods are the exception and call ParseResultData.
 * Cash, credit card, IC card and simple payment operations are all forwarded, and none is refused
 * here. The class holds no fields, so results, messages and any state come from CKIS_Pos_Agent.
 * Unlike IDaou_DK9300, IKIS_3410, IKSNet_Device_KSCat and ISMARTRO_SMT_T263, its ConnectionTest
 * passes the parent Form along as well as the port.
 */
using QUADARIO.CydeNia.App.Model;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// KisPosAgent 모델
    /// </summary>
    class IKIS_Pos_Agent : ICardTerminal
    {
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Cash approval adds no checks. The deal separation, amount, service and tax strings
            // reach CKIS_Pos_Agent as given.
            return CKIS_Pos_Agent.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // The ref strings carry the request and response text written by the target back to
            // the caller. The CardApprovalParam reference is handed over as is.
            return CKIS_Pos_Agent.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // IC card approval is forwarded here, whereas IKIS_3410 and IKSNet_Device_KSCat return
            // ERROR_DEVICE_TYPE for the same call.
            return CKIS_Pos_Agent.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the cash cancel reason code are passed on unchanged.
            return CKIS_Pos_Agent.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // strIn plays the role strInMsg has in the other methods and is forwarded by ref.
            return CKIS_Pos_Agent.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // IC card cancel is forwarded too, so IC payments can be both approved and cancelled
            // through this adapter.
            return CKIS_Pos_Agent.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public bool AvailableSimplePayment
        {
            get
            {
                // The value is read from CKIS_Pos_Agent on every access, not cached.
                return CKIS_Pos_Agent.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                // This is fetched on each access in the same way.
                return CKIS_Pos_Agent.SimplePaymentProperty;
            }
        }

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
            bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Simple payment approval takes the same amount, month, service and tax inputs as
            // credit card approval, plus a SimplePaymentApprovalParam.
            return CKIS_Pos_Agent.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer,
                strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the SimplePaymentCancelParam go straight through to CKIS_Pos_Agent.
            return CKIS_Pos_Agent.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param, ref strInMsg, ref strOutMsg);
        }
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // The ratio request and response pass through without checks here.
            return CKIS_Pos_Agent.SetMultiVanRatio(request);
        }
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Both parse methods call the same ParseResultData, so only eType and the content of
            // rep separate approval from cancel handling.
            return CKIS_Pos_Agent.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // This is identical to ParseApprovalResultData. A change in ParseResultData affects
            // both.
            return CKIS_Pos_Agent.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public bool ConnectionTest(int iPort, Form Parent)
        {
            // Parent is passed on along with the port. What CKIS_Pos_Agent.ConnectionTest does
            // with the form is decided there.
            return CKIS_Pos_Agent.ConnectionTest(iPort, Parent);
        }
    }
}
