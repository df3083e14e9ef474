/*
 * Adapts the ICardTerminal contract to the static CKOVAN module. Every operation is forwarded with
 * its arguments and ref message strings unchanged, including IC card approval and cancel. That
 * makes this wrapper's behaviour equal to CKOVAN's for each call. Approval and cancel responses go
 * to separate CKOVAN parse methods, and the connection test passes on only the port.
 */
using System.Windows.Forms;

using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment.CardTerminals
{
	/// <summary>
	/// 코밴 VAN 장비
	/// </summary>
	class IKovan_Lc7401S : ICardTerminal
	{
		/// <summary>
		/// Cash approval, with CKOVAN filling the ref request and response strings.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Approval_Cash(iComPort, strDeal_Separation, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

		/// <summary>
		/// strMonth and the card approval param reach CKOVAN exactly as the caller supplied them.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Approval_CreditCard(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

		/// <summary>
		/// Unlike several other wrappers, IC card approval is delegated here, so its result is
		/// CKOVAN's rather than a fixed ERROR_DEVICE_TYPE.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Approval_ICCard(iComPort, strAmount, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, ref strInMsg, ref strOutMsg);

		/// <summary>
		/// Cash cancel forwards the original PaymentDetail and the reason code.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Cancel_Cash(iComPort, PD, eCancelReasonCode, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

		/// <summary>
		/// strIn is the request-message ref parameter under another name, forwarded by ref.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
			=> CKOVAN.Cancel_CreditCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strIn, ref strOutMsg);

		/// <summary>
		/// IC card cancel is also delegated and mirrors the IC approval path.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Cancel_ICCard(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, ref strInMsg, ref strOutMsg);

		#region 간편결제
		/// <summary>
		/// Queried from CKOVAN on every access, so it always reflects that module's current value.
		/// </summary>
		public bool AvailableSimplePayment { get { return CKOVAN.AvailableSimplePayment; } }

		/// <summary>
		/// Simple-payment settings come from CKOVAN, and this wrapper neither copies nor caches
		/// them.
		/// </summary>
		public SimplPaymentPropertyData SimplePaymentProperty { get { return CKOVAN.SimplePaymentProperty; } }

		/// <summary>
		/// Simple-payment approval forwards its own SimplePaymentApprovalParam unchanged.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Approval_SimplePayment(iComPort, strAmount, strMonth, strService, strTax, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free, param, ref strInMsg, ref strOutMsg);

		/// <summary>
		/// Simple-payment cancel takes the original PaymentDetail and the cancel param.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
			=> CKOVAN.Cancel_SimplePayment(iComPort, PD, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, param, ref strInMsg, ref strOutMsg);
		#endregion 간편결제

		/// <summary>
		/// The ratio response is whatever CKOVAN returns for the request.
		/// </summary>
		public MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
		{
			return CKOVAN.SetMultiVanRatio(request);
		}

		/// <summary>
		/// Parent is ignored, and CKOVAN receives only the port number.
		/// </summary>
		public bool ConnectionTest(int iPort, Form Parent)
		{
			return CKOVAN.ConnectionTest(iPort);
		}

		/// <summary>
		/// Approval responses are parsed by CKOVAN's approval-specific parser.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
		{
			return CKOVAN.ParseApprovalResultData(eType, rep, RMgr, ref strRefExplain, Result);
		}

		/// <summary>
		/// Cancel responses use a separate CKOVAN parser, so changing one leaves the other path
		/// alone.
		/// </summary>
		public ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
		{
			return CKOVAN.ParseCancelResultData(eType, rep, RMgr, ref strRefExplain, Result);
		}
	}
}
