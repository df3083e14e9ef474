/*
 * Drives a serial-attached card terminal through the native Term.dll. The card and cash approval
 * and cancel builders each build a fixed-width request record, pass it back through a ref string,
 * and hand it to Request_ProcessInfo. Request_ProcessInfo reopens the COM port, checks the
 * terminal, sends the record and reads the reply through TradeData. The reply text is later given
 * to ParseResultData, which splits it into named fields in a CApprovalResultMgr according to its
 * leading four-character code and maps the return-code field to a result. Every exchange begins
 * with CloseCom and ends by closing the port again, and simple payment and multi-VAN ratio
 * requests are answered locally as unsupported.
 */
using MELTETIX.ModooPos.App.common;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
	internal partial class CKOCES
	{
		/// <summary>
		/// Simple payment is switched off at compile time; the two public properties further down
		/// only expose these constants.
		/// </summary>
		private const bool _availableSimplePayment = false;
		private const SimplPaymentPropertyData _simplePaymentProperty = null;

		/// <summary>
		/// All imports use the stdcall ANSI convention. As the callers read them, InitializeComB
		/// and CheckTerm return 0 on failure, while SendTotalCmd returns 0 on success, so the
		/// success test differs from call to call.
		/// </summary>
		[DllImport("Term.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "InitializeComB", ExactSpelling = true, SetLastError = true)]
		public static extern int InitializeComB(int nPort, int nBand);

		[DllImport("Term.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseCom", ExactSpelling = true, SetLastError = true)]
		public static extern int CloseCom();

		[DllImport("Term.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "CheckTerm", ExactSpelling = true, SetLastError = true)]
		public static extern int CheckTerm();

		[DllImport("Term.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "SendTotalCmd", ExactSpelling = true, SetLastError = true)]
		public static extern int SendTotalCmd(string pReq);

		/// <summary>
		/// The terminal writes its reply into caller-owned memory, so the pointer must stay pinned
		/// for the whole call, as TradeData does with fixed.
		/// </summary>
		[DllImport("Term.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, EntryPoint = "TradeCmd", ExactSpelling = true, SetLastError = true)]
		public unsafe static extern int TradeCmd(byte* pReq);

		/// <summary>
		/// 응답이 있는 전송: 단말기 응답 전문을 받아 strOutMsg 에 담는다.
		/// </summary>
		private unsafe static ECOMMON_PAYMENT_RETURN TradeData(ref string strOutMsg)
		{
			// The reply is read into a 4096-byte buffer; the fixed block pins it so the garbage
			// collector cannot move it while native code writes into it.
			byte[] byOut = new byte[4096];
			int iRet;
			fixed (byte* pOut = byOut)
			{
				iRet = TradeCmd(pOut);
			}
			// The whole buffer is decoded with the system ANSI code page and trailing NUL padding
			// is removed, so a reply that wrote nothing becomes an empty string and is reported as
			// a read error below.
			strOutMsg = Encoding.Default.GetString(byOut).TrimEnd('\0');
			if (iRet < 0 || strOutMsg.Length == 0)
				return ECOMMON_PAYMENT_RETURN.TERMINAL_READ_ERROR;
			return ECOMMON_PAYMENT_RETURN.SUCCESS;
		}

		/// <summary>
		/// Runs one request/response exchange on the given port. It returns SUCCESS only if the
		/// port opens, the terminal answers CheckTerm, the record is accepted and a non-empty reply
		/// is read. strOutMsg is cleared first so a failed exchange never leaves an earlier reply
		/// in it.
		/// </summary>
		public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
		{
			ECOMMON_PAYMENT_RETURN result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
			strOutMsg = "";
			try
			{
				// Closing first drops any connection an earlier call left open before the port is
				// reopened at the configured baud rate.
				CloseCom();
				// Returning here bypasses the closing loop below; the port did not open.
				if (InitializeComB(iComPort, CPaymentMgr.GetCurrentBaudRate()) == 0)
					return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;

				if (CheckTerm() == 0)
				{
					result = ECOMMON_PAYMENT_RETURN.CHECK_CONNECT_ERROR;
				}
				else if (SendTotalCmd(strbReq.ToString()) == 0)
				{
					result = TradeData(ref strOutMsg);
				}
				else
				{
					// A rejected send closes the port at once, and the loop below still runs
					// afterwards.
					CloseCom();
					result = ECOMMON_PAYMENT_RETURN.APPROVAL_REQ_ERROR;
				}
			}
			catch (Exception e)
			{
				// Any exception from the native calls is shown to the user and turned into
				// UNKNOWN_ERROR, so execution still reaches the closing loop.
				MessageBox.Error(e);
				result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
			}
			// CloseCom is retried up to 11 times, 100 ms apart, until it returns nonzero, so the
			// result can be delayed by about one second when closing keeps failing.
			for (int i = 0; i <= 10; i++)
			{
				if (CloseCom() != 0)
					break;
				Thread.Sleep(100);
			}
			return result;
		}

		/// <summary>
		/// Builds the credit card approval record: a one-character prefix, the code A120, the
		/// two-character strMonth, four 9-wide numeric fields (amount net of tax, tax, and two
		/// zeros), then blank fields 8, 12 and 10 wide. The given widths add up to 73 characters.
		/// strInMsg receives the record before sending, so callers keep what was sent.
		/// </summary>
		public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
		{
			StringBuilder strbBase = new StringBuilder();
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A", 1);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A120", 4);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, strMonth, 2);
			int iTemp = 0;
			if (!CPaymentMgr.ParseText2Int(strAmount, ref iTemp))
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			int iTaxTemp = 0;
			if (!CPaymentMgr.ParseText2Int(strTax, ref iTaxTemp))
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			// The amount field carries the total minus tax: strAmount "11000" with strTax "1000"
			// gives 10000. Non-numeric input, or a tax equal to or above the total, rejects the
			// call before the port is touched.
			iTemp -= iTaxTemp;
			if (iTemp <= 0)
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			strbBase = CPaymentMgr.insertLeftZero(strbBase, iTemp.ToString(), 9);
			// Tax is appended from the caller's original text, not from the parsed value.
			strbBase = CPaymentMgr.insertLeftZero(strbBase, strTax, 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 8);			// Request Date
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 12);		// Request No
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 10);		// Enterprisecod
			strInMsg = strbBase.ToString();
			return Request_ProcessInfo(iComPort, strbBase, ref strOutMsg);
		}

		/// <summary>
		/// Builds a card cancel record with the same layout and code as the approval, filled from
		/// the stored PaymentDetail. Its amount and tax go in unchanged, and the original deal date
		/// and approval number fill the 8- and 12-wide fields that an approval leaves blank. No
		/// numeric check is made here, so whatever those fields hold is sent.
		/// </summary>
		public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
		{
			StringBuilder strbBase = new StringBuilder();
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A", 1);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A120", 4);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, PD.APPROVAL_MONTH.ToString(), 2);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, PD.APPROVAL_AMOUNT, 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, PD.APPROVAL_TAX, 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, PD.DEAL_DATE, 8);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, PD.APPROVAL_NO, 12);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 10);
			strIn = strbBase.ToString();
			return Request_ProcessInfo(iComPort, strbBase, ref strOutMsg);
		}

		/// <summary>
		/// Builds a cash approval record with code A130. Unlike the card record it has no month;
		/// the next two characters come from strDeal_Separation instead.
		/// </summary>
		public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
		{
			StringBuilder strbBase = new StringBuilder();
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A", 1);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A130", 4);
			int iTemp = 0;
			if (!CPaymentMgr.ParseText2Int(strDeal_Separation, ref iTemp))
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			// Only DEDUCTION and EVIDENCE map to a two-character code ("10" or "20"). Any other
			// number, or text that does not parse, fails with INPUT_METHOD_PARAMETER.
			switch ((PAYMENT_CASH_DEAL_SEPARATION)iTemp)
			{
				case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
					strbBase = CPaymentMgr.insertLeftZero(strbBase, "10", 2);
					break;
				case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
					strbBase = CPaymentMgr.insertLeftZero(strbBase, "20", 2);
					break;
				default:
					return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
			}
			int iAmount = 0;
			if (!CPaymentMgr.ParseText2Int(strAmount, ref iAmount))
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			int iTaxTemp = 0;
			if (!CPaymentMgr.ParseText2Int(strTax, ref iTaxTemp))
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			// Same net-of-tax rule as the card approval: the amount field is total minus tax and
			// must stay above zero.
			iAmount -= iTaxTemp;
			if (iAmount <= 0)
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			strbBase = CPaymentMgr.insertLeftZero(strbBase, iAmount.ToString(), 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, strTax, 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 8);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 12);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 10);
			strInMsg = strbBase.ToString();
			return Request_ProcessInfo(iComPort, strbBase, ref strOutMsg);
		}

		/// <summary>
		/// Builds a cash cancel record from the stored payment; the separation code is the
		/// approval's code with its second digit changed to 1 ("11" or "21").
		/// </summary>
		public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
		{
			StringBuilder strbBase = new StringBuilder();
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A", 1);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "A130", 4);
			int iTemp = 0;
			if (!CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iTemp))
				return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

			switch ((PAYMENT_CASH_DEAL_SEPARATION)iTemp)
			{
				case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
					strbBase = CPaymentMgr.insertLeftZero(strbBase, "11", 2);
					break;
				case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
					strbBase = CPaymentMgr.insertLeftZero(strbBase, "21", 2);
					break;
				default:
					return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
			}
			// Only the stored amount is sent; the tax and the other two amount fields are zero
			// here, whereas the card cancel sends the stored tax.
			strbBase = CPaymentMgr.insertLeftZero(strbBase, PD.APPROVAL_AMOUNT, 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftZero(strbBase, "0", 9);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, PD.DEAL_DATE, 8);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, PD.APPROVAL_NO, 12);
			strbBase = CPaymentMgr.insertLeftJustify(strbBase, " ", 10);
			strInMsg = strbBase.ToString();
			return Request_ProcessInfo(iComPort, strbBase, ref strOutMsg);
		}

		public static bool AvailableSimplePayment { get { return _availableSimplePayment; } }
		public static SimplPaymentPropertyData SimplePaymentProperty { get { return _simplePaymentProperty; } }
		public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
			int iComPort
			, string strAmount
			, string strMonth
			, string strService
			, string strTax
			, bool bOutput_Display
			, bool bMulti_Dealer
			, string strTerminal_No
			, bool bOutput_Statement
			, bool bTax_free
			, SimplePaymentApprovalParam param
			, ref string strInMsg
			, ref string strOutMsg
		)
		{
			// Simple payment returns a display-message result carrying a fixed notice that it is
			// not supported; nothing is sent to the terminal and strInMsg is left as passed in.
			strOutMsg = "간편결제 지원하지 않습니다.";
			return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
		}
		public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
			    int iComPort
			    , PaymentDetail PD
			    , bool bOutput_Display
			    , bool bMulti_Dealer
			    , string strTerminal_No
			    , bool bOutput_Statement
			    , SimplePaymentCancelParam param
				, ref string strInMsg, ref string strOutMsg
		)
		{
			// Cancels are refused the same way as approvals.
			strOutMsg = "간편결제 지원하지 않습니다.";
			return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
		}
		public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
		{
			// Setting a multi-VAN ratio is reported as unsupported without contacting the
			// terminal.
			return MutltiVanRatioResponse.Unsupported;
		}

		/// <summary>
		/// Splits a terminal reply into named fields inside RMgr and derives the outcome. A null
		/// reply or manager, or a failed Create, gives PARSE_DATA_ERROR, and the first four
		/// characters choose the field layout. SUCCESS is returned only when the parsed return-code
		/// field is "0000", and strRefExplain receives the return message for the three handled
		/// payment types.
		/// </summary>
		public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
		{
			if (rep == null || RMgr == null)
			{
				return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
			}
			if (!RMgr.Create(rep, 1024, Result))
			{
				return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
			}
			bool bFontSubject = false;
			// Replies beginning with A120 use the card layout and A130 the cash layout, matching
			// the codes the request builders write; anything else fails.
			if (rep.Substring(0, 4) == "A120")
			{
				// The four-character code is skipped and fields are then read in the listed order
				// with the given widths, so inserting or resizing one entry shifts every field
				// after it.
				RMgr.PluseOffset(4);
				RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT);
				string strTemp2 = "";
				if (!RMgr.FindResult(CPaymentStatic.SUBJECT_MAIN, ref strTemp2))
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				// Only these four subject values are accepted. Two of them set bFontSubject, which
				// later adds the tax back into the amount, and two leave it false.
				if (strTemp2 == "2415")
				{
					bFontSubject = true;
				}
				else if (strTemp2 == "2425")
				{
					bFontSubject = false;
				}
				else if (strTemp2 == "2416")
				{
					bFontSubject = true;
				}
				else if (strTemp2 == "2426")
				{
					bFontSubject = false;
				}
				else
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 10, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.DEVICE_VERSION, 5, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.MONTH, 2, EPARSE_RESULT_TYPE.DEFAULT);
				// Fields without a CPaymentStatic title are stored under bracketed literal titles;
				// they still take up their width and keep later fields aligned.
				RMgr.ParseResult("[KeyIn 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				// The card number is trimmed and the amount and tax lose their leading zeros, so
				// the amount and tax can be parsed as integers further down.
				RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 40, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
				RMgr.ParseResult(CPaymentStatic.AMOUNT, 10, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
				RMgr.ParseResult(CPaymentStatic.TAX, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
				RMgr.ParseResult(CPaymentStatic.SERVICE, 9, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[비과세]", 9, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[DDC 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[EDC 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[전표구분]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[전표번호]", 4, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[기관코드]", 4, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 12, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[가맹점번호]", 16, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 8, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[전표구분명]", 10, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[거래종류명]", 8, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 40, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[면세유 공급구분]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[유종코드]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[유량]", 6, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[외상결제일자]", 8, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[거래고유번호]", 20, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[여유필드1]", 20, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[여유필드2]", 10, EPARSE_RESULT_TYPE.DEFAULT);
			}
			else if (rep.Substring(0, 4) == "A130")
			{
				RMgr.PluseOffset(4);
				RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT);
				PAYMENT_TYPE eType2 = PAYMENT_TYPE.NONE;
				string strTemp = "";
				if (!RMgr.FindResult(CPaymentStatic.SUBJECT_MAIN, ref strTemp))
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				// For cash only 2815 and 2825 are accepted, both treated as cash receipt replies;
				// 2835, 2845 and any other value end parsing with PARSE_DATA_ERROR.
				if (strTemp == "2815")
				{
					eType2 = PAYMENT_TYPE.APPROVAL_RECEIPT_CASH;
					bFontSubject = true;
				}
				else if (strTemp == "2825")
				{
					eType2 = PAYMENT_TYPE.APPROVAL_RECEIPT_CASH;
					bFontSubject = false;
				}
				else if (strTemp == "2835")
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				else if (strTemp == "2845")
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				else
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				// A cash reply is also rejected unless the caller asked to parse a cash receipt;
				// card replies have no such check.
				if (eType != eType2)
				{
					return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
				}
				RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 10, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.DEVICE_VERSION, 5, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[신분확인]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[신분확인번호]", 20, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 40, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
				RMgr.ParseResult(CPaymentStatic.AMOUNT, 10, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
				RMgr.ParseResult(CPaymentStatic.TAX, 9, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
				RMgr.ParseResult(CPaymentStatic.SERVICE, 9, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[비과세]", 9, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 8, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.ORIGINAL_AMOUNT, 10, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[KeyIn 여부]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[개인법인 구분]", 1, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT);
				// The cash layout's return message is 80 wide, twice the card layout's 40.
				RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 80, EPARSE_RESULT_TYPE.DEFAULT);
				RMgr.ParseResult("[취소사유]", 1, EPARSE_RESULT_TYPE.DEFAULT);
			}
			else
			{
				return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
			}
			string ret_code = "";
			// The return code and message are found by scanning the parsed title list, and when a
			// title repeats the last match wins. Any eType other than these three leaves ret_code
			// empty, so the method ends in UNKNOWN_ERROR.
			switch (eType)
			{
				case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
					{
						for (int k = 0; k < RMgr.m_Result.m_strTitleList.Count; k++)
						{
							if (RMgr.m_Result.m_strTitleList[k] == CPaymentStatic.RETURN_CODE)
							{
								ret_code = RMgr.m_Result.m_strExplainList[k];
							}
							else if (RMgr.m_Result.m_strTitleList[k] == CPaymentStatic.RETURN_MESSAGE)
							{
								strRefExplain = RMgr.m_Result.m_strExplainList[k];
							}
						}
						break;
					}
				case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:
					{
						for (int j = 0; j < RMgr.m_Result.m_strTitleList.Count; j++)
						{
							if (RMgr.m_Result.m_strTitleList[j] == CPaymentStatic.RETURN_CODE)
							{
								ret_code = RMgr.m_Result.m_strExplainList[j];
							}
							else if (RMgr.m_Result.m_strTitleList[j] == CPaymentStatic.RETURN_MESSAGE)
							{
								strRefExplain = RMgr.m_Result.m_strExplainList[j];
							}
						}
						break;
					}
				case PAYMENT_TYPE.APPROVAL_IC_CARD:
					{
						for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++)
						{
							if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
							{
								ret_code = RMgr.m_Result.m_strExplainList[i];
							}
							else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
							{
								strRefExplain = RMgr.m_Result.m_strExplainList[i];
							}
						}
						break;
					}
			}
			// For the flagged subject values, the stored AMOUNT is rewritten as amount plus tax,
			// the reverse of the subtraction the approval builders make. For example, a parsed
			// AMOUNT of "10000" and TAX of "1000" are saved back as "11000".
			if (bFontSubject)
			{
				string strAmount = "";
				string strTax = "";
				if (!RMgr.FindResult(CPaymentStatic.AMOUNT, ref strAmount) || !RMgr.FindResult(CPaymentStatic.TAX, ref strTax))
				{
					// A missing or non-numeric amount or tax at this point yields UNKNOWN_ERROR
					// rather than PARSE_DATA_ERROR.
					return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
				}
				int iTempAmount = 0;
				int iTempTax = 0;
				if (!CPaymentMgr.ParseText2Int(strAmount, ref iTempAmount) || !CPaymentMgr.ParseText2Int(strTax, ref iTempTax))
				{
					return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
				}
				iTempAmount += iTempTax;
				RMgr.SetResult(CPaymentStatic.AMOUNT, iTempAmount.ToString());
			}
			// Only an exact "0000" return code counts as success; the parsed fields stay in RMgr
			// for the caller either way.
			if (ret_code == "0000")
			{
				return ECOMMON_PAYMENT_RETURN.SUCCESS;
			}
			return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
		}

		/// <summary>
		/// Checks the printer and then the terminal for a setup screen and reports each outcome in
		/// a message box. It returns false only when WakeUpPrinter fails; every later outcome,
		/// including a port that will not open, returns true.
		/// </summary>
		public static bool ConnectionTest(int iPort)
		{
			if (!CPaymentMgr.WakeUpPrinter())
			{
                MessageBox.Error("결제기 인쇄 초기화 에러");
				return false;
			}
			// As in Request_ProcessInfo, any earlier connection is closed before the port is
			// opened at the configured baud rate.
			CloseCom();
			if (InitializeComB(iPort, CPaymentMgr.GetCurrentBaudRate()) == 0)
			{
                MessageBox.Error("[단말기 연결 테스트 실패]\n" +
                    "단말기 연결선 / COM포트 번호 / 속도 9600 / 단말기 POS연동 설정 을 확인해 주세요.");
                return true;
			}
			if (CheckTerm() == 0)
			{
                MessageBox.Error("[단말기 통신 테스트 실패]\n단말기를 껐다가 켜주세요. ");
            }
			else
			{
				MessageBox.Inform("단말기 연결 테스트 성공");
			}
			// A single close is attempted here, without the retry loop used for payment exchanges.
			CloseCom();
			return true;
		}
	}
}
