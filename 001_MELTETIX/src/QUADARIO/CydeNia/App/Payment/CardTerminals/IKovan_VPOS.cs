/*
 * Adapts the ICardTerminal contract onto static members of CKOVAN_VPOS. The approval, cancel and
 * parse methods wrap their forwarded calls so that any exception is logged and turned into
 * UNKNOWN_ERROR instead of escaping. The simple-payment members, the two properties and
 * SetMultiVanRatio forward without a try block, so their exceptions still reach the caller. Unlike
 * the other adapters, approval and cancel replies go to separate parsers. ConnectionTest runs a
 * VPOS integrity check, reads a result code from a text buffer, and reports the outcome through
 * toast messages as well as the returned bool.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App;
using common = MELTETIX.ModooPos.App.common;
using Log = MELTETIX.ModooPos.App.common.Log;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
#region CKOVAN_VPOS
    class IKovan_VPOS : ICardTerminal
    {
        /// <summary>
        /// When CKOVAN_VPOS throws, the result is UNKNOWN_ERROR, and any partial writes the callee
        /// made to the ref strings before throwing remain visible to the caller.
        /// </summary>
        public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort,
            string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {

            try
            {
                return CKOVAN_VPOS.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax,
                    bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // Reached only after an exception has been caught and logged, because the try block
            // returns on every other path.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            CardCancelParam param, ref string strIn,
            ref string strOutMsg)
        {
            try
            {
                // The request string is named strIn here but is still passed by ref to the callee
                // in the usual position.
                return CKOVAN_VPOS .Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                    param,
                    ref strIn, ref strOutMsg);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation,
            string strAmount, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                // Cash approval is guarded the same way: the device result is returned on success,
                // and any exception becomes UNKNOWN_ERROR after logging.
                return CKOVAN_VPOS.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax,
                    bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
            }
            catch(Exception ex)
            {
                Log.Error(ex);
            }
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort,
            PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, 
            ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                // The cancel reason code and stored PaymentDetail are forwarded, and exceptions
                // are handled as in the other wrapped calls.
                return CKOVAN_VPOS.Cancel_Cash(iComPort, PD, eCancelReasonCode,
                    bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort,
            string strAmount, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            try 
            { 
            // IC-card approval is forwarded to the device here, unlike the KICC adapter, which
            // refuses IC cards.
            return CKOVAN_VPOS.Approval_ICCard(iComPort, strAmount, strService, strTax,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort,
            PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                // IC-card cancel is forwarded likewise, with the same log-then-UNKNOWN_ERROR
                // fallback.
                return CKOVAN_VPOS.Cancel_ICCard(iComPort, PD,
                    bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        public bool AvailableSimplePayment
        {
            get
            {
                // Unguarded, so an exception raised by the static property propagates to whoever
                // reads it.
                return CKOVAN_VPOS.AvailableSimplePayment;
            }
        }
        public SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                return CKOVAN_VPOS.SimplePaymentProperty;
            }
        }
        public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort, string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Forwarded with no try block, so simple-payment errors are not converted to
            // UNKNOWN_ERROR the way card and cash errors are.
            return CKOVAN_VPOS.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax,
                bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free,
                param, ref strInMsg, ref strOutMsg);
        }
        public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
            SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Simple-payment cancel is also unguarded and forwards its arguments straight through.
            return CKOVAN_VPOS.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement,
                param,
                ref strInMsg, ref strOutMsg);
        }
        public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Returns the callee's response object directly. Any exception propagates.
            return CKOVAN_VPOS.SetMultiVanRatio(request);
        }
        public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            try
            {
                // Uses the approval-specific parser rather than one shared routine, so approval
                // and cancel reply handling can be changed independently.
                return CKOVAN_VPOS.ParseApprovalResultData(eType, rep, RMgr, ref strRefExplain, Result);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            try
            {
                // The cancel-specific parser, guarded the same way as the approval parser.
                return CKOVAN_VPOS.ParseCancelResultData(eType, rep, RMgr, ref strRefExplain, Result);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        public bool ConnectionTest(int iPort, Form Parent)
        {
            try
            {
                // The buffer is created with a capacity of iBufSize characters, and the same size
                // is passed to the check so it knows how much room it has for the result text.
                int iBufSize = 32;
                System.Text.StringBuilder bSt = new StringBuilder(iBufSize);
                // A negative return means the check itself could not run. In that case the buffer
                // is not read at all.
                int componentVerify = CKOVAN_VPOS.kovanVPosKovanA7_ALL(0, bSt, iBufSize);
                if (componentVerify < 0)
                {
                    common.ToastsManager.toastsWarning("VPOS 무결성 검사를 실행 할 수 없습니다.", 10000);
                    return false;
                }
                // Only the text before the first '/' is taken as the result code. For example, a
                // buffer of "00/..." gives strCode "00". An empty buffer splits into a single
                // empty string, so strCode is "" and the next test rejects it.
                var list = bSt.ToString().Split(new char[] { '/' })?.ToList();
                var strCode = list?.FirstOrDefault();
                if (string.IsNullOrEmpty(strCode))
                {
                    common.ToastsManager.toastsWarning("VPOS 무결성 검사 결과를 확인 할 수 없습니다.", 10000);
                    return false;
                }
                
                // An exact "00" is the only code that yields true and the informational toast,
                // which uses a shorter display value than the warnings.
                if (string.Compare("00", strCode) == 0)
                {
                    common.ToastsManager.toastsInformation("VPOS 무결성 검사 결과 정상입니다.", 5000);
                    return true;
                }
                else
                {
                    string strMessage;
                    // Any other code is looked up through getA7Response. A negative return means
                    // the code is unknown, and the warning shows the raw code in parentheses;
                    // otherwise the looked-up message is appended to the warning.
                    if (CKOVAN_VPOS.getA7Response(strCode, out strMessage) < 0)
                    {
                        common.ToastsManager.toastsWarning($"알 수 없는 VPOS 무결성 검사 결과입니다.({strCode})", 10000);
                        return false;
                    }

                    common.ToastsManager.toastsWarning($"VPOS 무결성 검사 오류\r\n" + strMessage, 10000);
                    return false;
                }
                
            }
            catch (Exception ex)
            {
                // Any exception during the check is logged and its message shown as an error
                // toast, and the method then returns false.
                Log.Error(ex);
                common.ToastsManager.toastsError(ex.Message, 10000);
            }
            return false;
        }
    }
}
#endregion
