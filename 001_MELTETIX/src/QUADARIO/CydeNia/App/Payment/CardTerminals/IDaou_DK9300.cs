/*
 * Adapts one card terminal to the ICardTerminal interface. Every call is handed, with its
 * arguments unchanged, to the matching member reached through CDA_PcPos_New, and that member's
 * result is returned as is. The class has no fields, so any connection or session state lives
 * behind CDA_PcPos_New, and the order in which calls may be made is set there. The ref message
 * strings flow both ways, so whatever the target writes into them is what the caller reads back.
 * Approval and cancel replies share one parser, and the connection test drops the Form argument.
 */
using QUADARIO.CydeNia.App.Model;
using System.Windows.Forms;


namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
    /// <summary>
    /// 다우DK9300 모델
    /// </summary>
    class IDaou_DK9300 : ICardTerminal
    {
        /// <summary>
        /// Cash approval adds no checks. Any formatting or validation of strDeal_Separation and the
        /// amount strings happens in CDA_PcPos_New.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Because strInMsg and strOutMsg are passed by ref, the request and response text the
            // target writes reaches this method's caller.
            return CDA_PcPos_New.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // The CardApprovalParam reference is handed over as is, so any change the target makes
            // to that object is visible to the caller.
            return CDA_PcPos_New.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // IC card approval is forwarded here rather than refused, unlike IKIS_3410 and
            // IKSNet_Device_KSCat, which return ERROR_DEVICE_TYPE.
            return CDA_PcPos_New.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // PD and the cash cancel reason code are passed along unchanged.
            return CDA_PcPos_New.Cancel_Cash(iComPort, PD, eCancelReasonCode,bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // The inbound message parameter is named strIn here but plays the same role as
            // strInMsg elsewhere, and it is forwarded by ref the same way.
            return CDA_PcPos_New.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos_New.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
        }

        public bool AvailableSimplePayment
        {
            get
            {
                // The value is read from CDA_PcPos_New on every access and not cached, so a change
                // there shows on the next read.
                return CDA_PcPos_New.AvailableSimplePayment;
            }
        }

        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                // This is fetched on each access, the same way as AvailableSimplePayment.
                return CDA_PcPos_New.SimplePaymentProperty;
                
            }
        }

        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
            bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos_New.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, 
                strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
        }

        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            return CDA_PcPos_New.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, 
                param, ref strInMsg, ref strOutMsg);
        }
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Request and response objects pass straight through without checks in this adapter.
            return CDA_PcPos_New.SetMultiVanRatio(request);
        }
        public bool ConnectionTest(int iPort, Form Parent)
        {
            // Parent is taken only to satisfy the interface. Only the port number reaches
            // CDA_PcPos_New.ConnectionTest.
            return CDA_PcPos_New.ConnectionTest(iPort);
        }
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Both parse methods call the same ParseResultData. Any difference between approval
            // and cancel parsing must therefore come from eType or the content of rep.
            return CDA_PcPos_New.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // This is identical to ParseApprovalResultData. A change to cancel parsing for this
            // terminal has to be made in ParseResultData, and it will affect approvals as well.
            return CDA_PcPos_New.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }
    }
}
