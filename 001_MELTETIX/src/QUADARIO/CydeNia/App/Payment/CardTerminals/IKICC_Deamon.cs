/*
 * Exposes the KICC daemon through ICardTerminal by forwarding most calls to static members of
 * CKICC_Deamon with arguments and results untouched. IC-card approval and IC-card cancel never
 * reach the device; both return ERROR_DEVICE_TYPE straight away, so callers get a type error
 * instead of a device attempt. The connection test drops the Parent form and passes only the port.
 * No state is kept and no exceptions are caught, and ref message strings are shared by reference
 * with the callee.
 */
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals {
    class IKICC_Deamon : ICardTerminal {

        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg) {
            // Forwards cash approval unchanged, including strDeal_Separation and the string
            // amounts.
            return CKICC_Deamon.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg) {
            // The card path adds strMonth and CardApprovalParam, passed straight through.
            return CKICC_Deamon.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg) {
            // IC cards are refused here without contacting CKICC_Deamon, so strInMsg and strOutMsg
            // are left exactly as the caller supplied them.
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg) {
            // Cash cancel forwards the reason code and the stored PaymentDetail that identify the
            // payment being reversed.
            return CKICC_Deamon.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg) {
            return CKICC_Deamon.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg) {
            // As with IC approval, the IC cancel returns ERROR_DEVICE_TYPE at once and writes
            // nothing to the ref strings.
            return ECOMMON_PAYMENT_RETURN.ERROR_DEVICE_TYPE;
        }


        public bool AvailableSimplePayment
        {
            get
            {
                // Re-read from CKICC_Deamon on each access with no caching.
                return CKICC_Deamon.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                return CKICC_Deamon.SimplePaymentProperty;
            }
        }

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg) {

            // Simple-payment approval forwards the SimplePaymentApprovalParam along with the usual
            // amounts and flags.
            return CKICC_Deamon.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free,
                param, ref strInMsg, ref strOutMsg);
        }
        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param,
            ref string strInMsg, ref string strOutMsg)
        {
            return CKICC_Deamon.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param,
                ref strInMsg, ref strOutMsg);
        }

        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // The callee's response object is returned as is.
            return CKICC_Deamon.SetMultiVanRatio(request);
        }

        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result) {
            // Approval and cancel parsing both go through CKICC_Deamon.ParseResultData, so that
            // one routine must handle both reply kinds using eType.
            return CKICC_Deamon.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result) {
            return CKICC_Deamon.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        public bool ConnectionTest(int iPort, Form Parent) {
            // Only the port is forwarded. The Parent form is accepted to satisfy the interface but
            // not used.
            return CKICC_Deamon.ConnectionTest(iPort);
        }


    }
}
