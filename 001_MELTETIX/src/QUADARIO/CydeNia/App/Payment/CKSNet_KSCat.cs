/*
 * Approves and cancels credit-card and cash payments through ksnetcomm.dll and parses the
 * fixed-width replies. Each approval or cancel method lays out a request telegram field by field
 * with CPaymentMgr helpers. It then hands the telegram to Request_ProcessInfo, which prefixes a
 * four-digit length, calls KSCATApproval at the shared address and port, and decodes the reply as
 * Korean text. After a successful approval, the amount, tax and month are appended to the reply
 * behind a marker header. ParseResultData later reads the reply through CApprovalResultMgr,
 * chooses the message kind from fixed positions, and recovers the appended values with
 * GetExtraData. The IC-card and simple-payment entry points answer without contacting the agent,
 * and ConnectionTest probes the agent by sending a zero-amount card cancel.
 */
using System;
using System.Text;

using System.Data;

using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;
using System.Runtime.InteropServices;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Holds only static members; the address, port and buffer size below are shared by every call,
    /// so changing them affects all later requests.
    /// </summary>
    class CKSNet_KSCat
    {

        /// <summary>
        /// Address passed to KSCATApproval on every request; the loopback default points at an
        /// agent running on the same machine.
        /// </summary>
        public static string m_KSCatIP = "127.0.0.1";
        /// <summary>
        /// Port paired with m_KSCatIP for every KSCATApproval call.
        /// </summary>
        public static int m_iKSPort = 27015;

        /// <summary>
        /// Read both for the reply buffer allocated in Request_ProcessInfo and as the size given to
        /// RMgr.Create in ParseResultData, so the native call is never handed more than this many
        /// bytes to fill.
        /// </summary>
        public static int m_iReceiveBufferSize = 4096;

        /// <summary>
        /// Native entry point using stdcall. The reply is written into the caller's byte array, and
        /// Request_ProcessInfo treats a return value of zero or less as a failed request. The
        /// single call site passes 0 as the last argument.
        /// </summary>
        [DllImport("ksnetcomm.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int KSCATApproval(Byte[] responseTelegram, String ip, Int32 port, String requestTelegram, Int32 RequestLen, Int32 option);

        #region CAT 공통 함수(카드, 현금, IC, 간편결제)
        /// <summary>
        /// Sends one request telegram and returns the decoded reply through strOutMsg. The length
        /// prefix is written here, in front of the body, so the builders must not include it
        /// themselves. It counts characters of strbReq, not encoded bytes.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRetErrorCode = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            try
            {
                // A fresh buffer for each call, so no bytes from a previous reply can appear in
                // this one.
                Byte[] CResponse1 = new Byte[m_iReceiveBufferSize];
                Array.Clear(CResponse1, 0, CResponse1.Length);
                // Emptied before the native call, so an exception thrown afterwards leaves an
                // empty string rather than the caller's old value.
                strOutMsg = "";

                // Four-digit zero-padded character count, e.g. a 452-character body gives "0452".
                // A body of 10000 or more characters would produce five digits instead of four.
                String LenStr = String.Format("{0:0000}", strbReq.ToString().Length);
                String CRequest1 = LenStr + strbReq.ToString();

                // The length passed to the DLL includes the four prefix digits, because it is
                // taken from CRequest1, not from strbReq.
                int errorChk = KSCATApproval(CResponse1, m_KSCatIP, m_iKSPort, CRequest1, CRequest1.Length, 0);

                // Korean code page. The whole buffer is decoded, so unused trailing zero bytes
                // become NUL characters at the end of strOutMsg, and SetExtraData later appends
                // after them.
                Encoding enc = Encoding.GetEncoding("ks_c_5601-1987");
                strOutMsg = enc.GetString(CResponse1, 0, CResponse1.Length);

                // Only the DLL's return value decides SUCCESS here; whether the payment was
                // approved is read later from the status field by ParseResultData.
                if (errorChk <= 0)
                    eRetErrorCode = ECOMMON_PAYMENT_RETURN.COMMON_APPROVAL_REQ_ERROR;
                else
                    eRetErrorCode = ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            catch (Exception e)
            {
                // The exception is shown to the user and swallowed; eRetErrorCode keeps its
                // initial UNKNOWN_ERROR, which is what the caller receives.
                MessageBox.Error(e);
            }

            return eRetErrorCode;
        }

        /// <summary>
        /// Appends the marker header and then the amount, tax and month, padded to 12, 12 and 4
        /// characters by insertLeftZero, to the reply string. This lets GetExtraData recover the
        /// values the request was built from after the reply has been stored or passed on.
        /// </summary>
        static void SetExtraData(ref string strData, string strAmount, string strTax, string strMonth)
        {
            StringBuilder strbData = new StringBuilder();

            strbData = CPaymentMgr.insertVarJustify(strbData, CPaymentStatic.KSNET_CAT_MYBELL_START_HEADER, CPaymentStatic.KSNET_CAT_MYBELL_START_HEADER.Length);
            strbData = CPaymentMgr.insertLeftZero(strbData, strAmount, 12);
            strbData = CPaymentMgr.insertLeftZero(strbData, strTax, 12);
            strbData = CPaymentMgr.insertLeftZero(strbData, strMonth, 4);

            // The block goes after everything already in strData, including the NUL padding left
            // from decoding the full reply buffer.
            strData = strData + strbData.ToString();
        }

        /// <summary>
        /// Finds the marker appended by SetExtraData and reads the 12-, 12- and 4-character fields
        /// right after it, storing them in RMgr under AMOUNT, TAX and MONTH. Nothing is added when
        /// the marker is missing or sits at index 0.
        /// </summary>
        static void GetExtraData(string rep, CApprovalResultMgr RMgr)
        {
            int idx = rep.IndexOf(CPaymentStatic.KSNET_CAT_MYBELL_START_HEADER);
            if (idx > 0)
            {
                // Convert.ToInt32 drops the zero padding: "000000011000" becomes 11000, stored as
                // "11000". A non-numeric field throws FormatException, and a reply too short after
                // the marker makes Substring throw; neither is caught here or in ParseResultData.
                string strAmount = rep.Substring(idx + CPaymentStatic.KSNET_CAT_MYBELL_START_HEADER.Length, 12);
                int iAmount = Convert.ToInt32(strAmount);
                RMgr.Add(CPaymentStatic.AMOUNT, iAmount.ToString());

                string strTax = rep.Substring(idx + CPaymentStatic.KSNET_CAT_MYBELL_START_HEADER.Length + 12, 12);
                int iTax = Convert.ToInt32(strTax);
                RMgr.Add(CPaymentStatic.TAX, iTax.ToString());

                // Month starts 24 characters after the end of the header; for a cash approval it
                // is "0000", which is stored as "0".
                string strMonth = rep.Substring(idx + CPaymentStatic.KSNET_CAT_MYBELL_START_HEADER.Length + 12 + 12, 4);
                int iMonth = Convert.ToInt32(strMonth);
                RMgr.Add(CPaymentStatic.MONTH, iMonth.ToString());
            }
        }

        /// <summary>
        /// Parses a reply from Request_ProcessInfo, together with any appended extra block, into
        /// RMgr and maps it to a return code. It dispatches on the device, business and message
        /// codes and delegates the shared fields to ParseResultData_Internal. It returns SUCCESS
        /// only when the stored status is "O".
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // A null reply or manager, or a failed Create, ends parsing with UNKNOWN_ERROR before
            // any field is read.
            if (rep == null || RMgr == null)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            if (!RMgr.Create(rep, m_iReceiveBufferSize, Result))
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // Consumes the four-digit length prefix, then skips one character, the position where
            // request telegrams carry STX; this is why the direct Substring reads below start at
            // index 5.
            RMgr.ParseResult("전문길이", 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.PluseOffset(1);

            // These direct reads need rep to hold at least 13 characters; a shorter string throws
            // ArgumentOutOfRangeException, which is not caught here.
            string strDeviceCode = rep.Substring(5, 2);
            string strBzCode = rep.Substring(7, 2);
            string strMessageClassification = rep.Substring(9, 4);

            string strResStatus;
            // 0210 is handled with GetExtraData, because the approval methods that send 0200
            // append the extra block. 0430 is handled without it, because the cancel methods that
            // send 0420 append nothing.
            if ((strDeviceCode == "IC" && strBzCode == "01" && strMessageClassification == "0210") || (strDeviceCode == "MS" && strBzCode == "01" && strMessageClassification == "0210"))
            {
                // A refusal or other failure from the shared parser is returned at once, so
                // GetExtraData never runs for a refused approval.
                var result = ParseResultData_Internal(rep, ref RMgr, ref strRefExplain);
                if (result != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    return result;

                // Recovers the amount, tax and month appended by Approval_CreditCard; the HK 0210
                // branch below does the same for cash.
                GetExtraData(rep, RMgr);
            }
            else if ((strDeviceCode == "IC" && strBzCode == "01" && strMessageClassification == "0430") || (strDeviceCode == "MS" && strBzCode == "01" && strMessageClassification == "0430"))
            {
                var result = ParseResultData_Internal(rep, ref RMgr, ref strRefExplain);
                if (result != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    return result;
            }
            else if (strDeviceCode == "HK" && strBzCode == "01" && strMessageClassification == "0210")
            {
                var result = ParseResultData_Internal(rep, ref RMgr, ref strRefExplain);
                if (result != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    return result;

                GetExtraData(rep, RMgr);
            }
            else if (strDeviceCode == "HK" && strBzCode == "01" && strMessageClassification == "0430")
            {
                var result = ParseResultData_Internal(rep, ref RMgr, ref strRefExplain);
                if (result != ECOMMON_PAYMENT_RETURN.SUCCESS)
                    return result;
            }
            else
            {
                // Any other combination of device, business and message codes is rejected without
                // reading further fields.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            strResStatus = "";
            // Only the card and cash types copy the status and rebuild strRefExplain. IC-card,
            // simple-pay and any other types leave strResStatus empty, so they end with
            // UNKNOWN_ERROR even when the internal parse succeeded.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CARD:
                case PAYMENT_TYPE.APPROVAL_CASH:
                    RMgr.FindResult(CPaymentStatic.KSNET_KSCAT_STATUS, ref strResStatus);
                    string strMsg1 = "";
                    string strMsg2 = "";
                    RMgr.FindResult(CPaymentStatic.KSNET_KSCAT_MESSAGE1, ref strMsg1);
                    RMgr.FindResult(CPaymentStatic.KSNET_KSCAT_MESSAGE2, ref strMsg2);
                    // Overwrites any text the internal parser left in strRefExplain, joining the
                    // two trimmed 16-character messages with CRLF.
                    strRefExplain = strMsg1.Trim() + "\r\n" + strMsg2.Trim();
                    break;
                case PAYMENT_TYPE.APPROVAL_IC_CARD:
                    break;
                case PAYMENT_TYPE.APPROVAL_SIMPLE_PAY:
                    break;
            }


            // Compared exactly, so only an uppercase "O" yields SUCCESS.
            if (strResStatus == "O")
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Reads the shared part of an approval or cancel reply into RMgr, in telegram order.
        /// ParseResult and PluseOffset take widths only, never positions, so changing a width or
        /// dropping a skip shifts every later field. On a refused status it stops after the two
        /// message fields and returns KSNET_REFUSE_APPROVAL with strRefExplain filled in. Otherwise
        /// it goes on to the approval number, company fields and printed card number.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData_Internal(string rep, ref CApprovalResultMgr RMgr, ref string strRefExplain)
        {
            // Widths 2, 2 and 4 match the device, business and message codes that ParseResultData
            // reads by Substring at 5, 7 and 9.
            RMgr.ParseResult(CPaymentStatic.TRADE_TYPE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.SUBJECT_SUB, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
            // These skips of 1, 10 and 4 have the same widths as the multi-dealer flag, device
            // number and supplier ID fields in the request layout.
            RMgr.PluseOffset(1);
            RMgr.PluseOffset(10);
            RMgr.PluseOffset(4);

            RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
            // One-character status; both the check below and ParseResultData treat "O" as
            // approved.
            RMgr.ParseResult(CPaymentStatic.KSNET_KSCAT_STATUS, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.KSNET_KSCAT_DEFAULT_RES_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.KSNET_KSCAT_CARD_RES_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);

            //거래 일시가 YYMMDDhhmmss로 옴.
            RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
            //거래 기준 일시는 yyyyMMddhhmmss 로 원함.
            string strDate = "";
            // The reply gives a two-digit year; prefixing "20" turns YYMMDDhhmmss into the
            // 14-character yyyyMMddhhmmss form, stored back under DEAL_DATE. This covers only
            // years 2000 to 2099.
            RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDate);
            strDate = "20" + strDate;
            RMgr.SetResult(CPaymentStatic.DEAL_DATE, strDate);

            // One unread character separates the date from the two message fields.
            RMgr.PluseOffset(1);
            RMgr.ParseResult(CPaymentStatic.KSNET_KSCAT_MESSAGE1, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.KSNET_KSCAT_MESSAGE2, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);

            string strRes = "";
            // ToUpper makes this check case-insensitive. A refusal returns before the
            // approval-only fields are parsed, so APPROVAL_NO and the company fields are absent
            // from RMgr in that case.
            RMgr.FindResult(CPaymentStatic.KSNET_KSCAT_STATUS, ref strRes);
            if (strRes.ToUpper() != "O")
            {
                string msg1 = "";
                string msg2 = "";
                RMgr.FindResult(CPaymentStatic.KSNET_KSCAT_MESSAGE1, ref msg1);
                RMgr.FindResult(CPaymentStatic.KSNET_KSCAT_MESSAGE2, ref msg2);
                strRefExplain = msg1.Trim() + "\r\n" + msg2.Trim();

                return ECOMMON_PAYMENT_RETURN.KSNET_REFUSE_APPROVAL;
            }

            // The approval number is trimmed of spaces on both sides; the skips that follow step
            // over fields this code does not store.
            RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
            RMgr.PluseOffset(20); // 거래고유번호(20) - 여행
            RMgr.PluseOffset(15); // 포인트정보(15) - 우리포인트hhhhhh,법인등록번호nnnn..., 제휴포인트nnnnnnnn.ddd, 사용가능포인트nnnnnnnn.ddd
            RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            // The issuer name is trimmed, while the acquirer name two fields later is stored with
            // its padding.
            RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 16, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
            RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);
            RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 16, EPARSE_RESULT_TYPE.DEFAULT, 0);
            // The skips from here up to PRINT_CARD_NO add up to 159 characters.
            RMgr.PluseOffset(2); // 할부 유형 - 여행
            RMgr.PluseOffset(16); // 가맹점 번호 - 여행
            RMgr.PluseOffset(9); // 무이자원금(9) - 여행
            RMgr.PluseOffset(9); // 예비필드(9) - 스캔코드
            RMgr.PluseOffset(9); // 예비필드(9) - XML URL
            RMgr.PluseOffset(9); // 예비필드(9) - 상점 소비자 전화번호
            RMgr.PluseOffset(20); // 예비필드(20)
            RMgr.PluseOffset(40); // 추가 사용 정보 - 제휴포인트/항공(40) - 승인번호(12), 항공여정(6), 예비(22)
            RMgr.PluseOffset(5); // 삼성SRP 잔액(5)
            RMgr.PluseOffset(40); //원카드 or 하나멤버스 출력 정보
            // The last field read; anything after it, including the block SetExtraData appended,
            // is left to GetExtraData.
            RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 30, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);// 원카드 출력 정보(카드번호) - 30자리

            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        #endregion

        #region 카드 승인 함수

        /// <summary>
        /// 신용카드 승인 - 막벨은 부가세만 계산함.
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="strAmount">키 입력 총 금액(공급가액 + 봉사료 + 세금)</param>
        /// <param name="strMonth">고객이 선택한 할부월, 1~12 1:일시불, 2:2개월, ~12:12개월</param>
        /// <param name="strService">봉사료, 일반업장 0 입력</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="bTax_free">면세 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(
            int iComPort,
            string strAmount,
            string strMonth,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            CardApprovalParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Builds a 0200 approval body without its length prefix, since Request_ProcessInfo
            // adds that; this is why the first field written is STX. If each helper writes exactly
            // its width, the body comes to 452 characters. The device number is checked first, and
            // a missing one returns KSNET_KSCAT_NOT_EXIST_DEVICE_NO before the agent is contacted.
            StringBuilder strbReq = new StringBuilder();

            // Control characters that frame the telegram: STX (2), ETX (3), CR (13) and FS (28),
            // which separates the fixed header from the amount section.
            String STX = Convert.ToChar(2).ToString();
            String ETX = Convert.ToChar(3).ToString();
            String CR = Convert.ToChar(13).ToString();
            String FS = Convert.ToChar(28).ToString();


            // 전문길이
            strbReq = CPaymentMgr.insertVarJustify(strbReq, STX, 1);
            // 장치구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "IC", 2);
            // 업무구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "01", 2);
            // 전문구분코드
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "0200", 4);
            // 다대일 거래여부 다대일거래여부 KSCAT 1.4.0.58 이후 제공, N 또는 Y 다대일이 Y
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "N", 1);
            // 단말기번호
            if (string.IsNullOrEmpty(Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO))
                return ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO;
            else
                strbReq = CPaymentMgr.insertVarJustify(strbReq, Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO, 10);


            // 원거래 공급사ID 거래 취소시공급사 ID, 승인시 Space[4]
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 4);
            // 거래요청 일련번호
            strbReq = CPaymentMgr.insertLeftZero(strbReq, Nanoid.Nanoid.Generate(), 12);
            // 거래구분 VAN : Space, IC : I
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 사인패드 사용유무 KSCAT 1.4.0.62 이후, Y : 사용, N: 미사용
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 1);
            // UUID 파라메터 없이 사용가능
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드(40)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 40);
            // 예비필드(37)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 37);
            // 변환항목
            // FS
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, FS, 1);
            // 할부개월
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strMonth, 2);
            // 승인요청금액
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strAmount, 12);
            // 봉사료
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strService, 12);
            // 부가세액(Default : 자동계산, TAX_FREE = 9)
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 12);
            //면세금액
            int iAmout = Convert.ToInt32(strAmount) - StringUtil.StringToIntWithoutExcept(strTax) - StringUtil.StringToIntWithoutExcept(strService);
            // The tax-free slot gets amount minus tax minus service, e.g. 11000 - 1000 - 0 =
            // 10000. Convert.ToInt32 on the line above throws FormatException for a non-numeric
            // amount, and nothing in this method catches it.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, iAmout.ToString(), 12);
            // 화폐코드
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 12);
            // 원거래 공급사ID
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 2);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 16);
            // 승인번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 12);
            // 원거래일자
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 6);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 163);
            // 거래고유번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "X", 1);
            // ETX
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, ETX, 1);
            // CR
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, CR, 1);
            // In,Out Parameter
            strInMsg = strbReq.ToString();
            // strInMsg, set just above, holds the body without the length prefix. The extra block
            // is appended on SUCCESS, which means the DLL returned a positive value, whatever the
            // reply's status field says.
            var ret = Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
            if (ret == ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                //응답에 이상한 데이터 넣어서 리턴.
                SetExtraData(ref strOutMsg, strAmount, strTax, strMonth);
            }

            return ret;
        }

        /// <summary>
        /// 신용카드 취소
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="PD">PaymentDetail</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="strIn">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(
            int iComPort,
            PaymentDetail PD,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            CardCancelParam param,
            ref string strIn,
            ref string strOutMsg)
        {
            // Builds a 0420 cancel in the same layout as Approval_CreditCard, filled from the
            // stored PaymentDetail: PAYMENT_ID as the request serial, APPROVAL_NO, and the
            // original deal date, with service fixed at zero. The device number comes from PD, or
            // from settings when PD has none. No extra block is appended, which matches the 0430
            // branch in ParseResultData.
            StringBuilder strbReq = new StringBuilder();
            String STX = Convert.ToChar(2).ToString();
            String ETX = Convert.ToChar(3).ToString();
            String CR = Convert.ToChar(13).ToString();
            String FS = Convert.ToChar(28).ToString();

            // 전문길이
            strbReq = CPaymentMgr.insertVarJustify(strbReq, STX, 1);
            // 장치구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "IC", 2);
            // 업무구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "01", 2);
            // 전문구분코드
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "0420", 4);
            // 다대일 거래여부 다대일거래여부 KSCAT 1.4.0.58 이후 제공, N 또는 Y 다대일이 Y
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "N", 1);
            // 단말기번호
            if (string.IsNullOrEmpty(PD.DEVICE_NO))
            {
                //단말기번호가 없는 경우 화면 단말기번호로 ㄱㄱ
                if (string.IsNullOrEmpty(Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO))
                    return ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO;
                else
                    strbReq = CPaymentMgr.insertVarJustify(strbReq, Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO, 10);
            }
            else
            {
                if (string.IsNullOrEmpty(PD.DEVICE_NO))
                    return ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO;
                else
                    strbReq = CPaymentMgr.insertVarJustify(strbReq, PD.DEVICE_NO, 10);
            }
            // 원거래 공급사ID 거래 취소시공급사 ID, 승인시 Space[4]
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 4);
            // 거래요청 일련번호
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.PAYMENT_ID, 12);
            // 거래구분 VAN : Space, IC : I
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 사인패드 사용유무 KSCAT 1.4.0.62 이후, Y : 사용, N: 미사용
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 1);
            // UUID 파라메터 없이 사용가능
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드(40)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 40);
            // 예비필드(37)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 37);
            // 변환항목
            // FS
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, FS, 1);
            // 할부개월
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH.ToString(), 2);
            // 승인요청금액
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_AMOUNT, 12);
            // 봉사료
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 12);
            // 부가세액(Default : 자동계산, TAX_FREE = 9)
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 12);
            //면세금액
            int iAmout = Convert.ToInt32(PD.APPROVAL_AMOUNT) - StringUtil.StringToIntWithoutExcept(PD.APPROVAL_TAX);
            // No service term here, since service is sent as zero: APPROVAL_AMOUNT minus
            // APPROVAL_TAX, e.g. 11000 - 1000 = 10000.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, iAmout.ToString(), 12);
            // 화폐코드
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 12);
            // 원거래 공급사ID
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 2);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 16);
            // 승인번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);
            // 원거래일자
            string strDealDate = PD.DEAL_DATE.Substring(2, 6);  //거래발생일자는  YYMMDD로 변환하여 보냄
            // Substring(2, 6) drops the century from a stored yyyyMMdd... value to give YYMMDD.
            // DEAL_DATE needs at least 8 characters, or Substring throws.
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, strDealDate, 6);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 163);
            // 거래고유번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "X", 1);
            // ETX
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, ETX, 1);
            // CR
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, CR, 1);

            // Returns the transport result only; ParseResultData later decides from the status
            // field whether the cancel was accepted.
            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }
        #endregion

        #region 현금 승인 함수
        /// <summary>
        /// 현금 승인
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="strDeal_Separation">ECASH_DEAL_SEPARATION</param>
        /// <param name="strAmount">키 입력 총 금액(공급가액 + 봉사료 + 세금)</param>
        /// <param name="strService">봉사료, 일반업장 0 입력</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="bTax_free">면세 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(
            int iComPort,
            string strDeal_Separation,
            string strAmount,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Uses the same layout as the card approval with device code HK, except that the two
            // characters after FS carry a cash deal code instead of an installment month.
            // strDeal_Separation is validated only after the header is built, so a bad value
            // returns INPUT_METHOD_PARAMETER and the partly built request is discarded without
            // calling the agent.
            StringBuilder strbReq = new StringBuilder();
            String STX = Convert.ToChar(2).ToString();
            String ETX = Convert.ToChar(3).ToString();
            String CR = Convert.ToChar(13).ToString();
            String FS = Convert.ToChar(28).ToString();

            // 전문길이
            strbReq = CPaymentMgr.insertVarJustify(strbReq, STX, 1);
            // 장치구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "HK", 2);
            // 업무구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "01", 2);
            // 전문구분코드
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "0200", 4);
            // 다대일 거래여부 다대일거래여부 KSCAT 1.4.0.58 이후 제공, N 또는 Y 다대일이 Y
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "N", 1);
            // 단말기번호
            if (string.IsNullOrEmpty(Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO))
                return ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO;
            else
                strbReq = CPaymentMgr.insertVarJustify(strbReq, Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO, 10);


            // 원거래 공급사ID 거래 취소시공급사 ID, 승인시 Space[4]
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 4);
            // 거래요청 일련번호
            strbReq = CPaymentMgr.insertLeftZero(strbReq, Nanoid.Nanoid.Generate(), 12);
            // 거래구분 VAN : Space, IC : I
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 사인패드 사용유무 KSCAT 1.4.0.62 이후, Y : 사용, N: 미사용
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 1);
            // UUID 파라메터 없이 사용가능
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드(40)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 40);
            // 예비필드(37)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 37);
            // 변환항목
            // FS
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, FS, 1);

            // A parse failure and any value other than DEDUCTION or EVIDENCE both end with
            // INPUT_METHOD_PARAMETER.
            int iDeal_Separation = 0;
            // 전달받은 Param 파싱 실패시 error return
            if (!CPaymentMgr.ParseText2Int(strDeal_Separation, ref iDeal_Separation))
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            //거래구분
            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal_Separation)
            {
                // DEDUCTION is sent as "00" and EVIDENCE as "01"; Cancel_Cash uses "10" and "11"
                // for the same two kinds.
                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);
                    break;
                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "01", 2);
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            // 승인요청금액
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strAmount, 12);
            // 봉사료
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strService, 12);
            // 부가세액(Default : 자동계산, TAX_FREE = 9)
            strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 12);
            //면세금액
            int iAmout = Convert.ToInt32(strAmount) - StringUtil.StringToIntWithoutExcept(strTax) - StringUtil.StringToIntWithoutExcept(strService);
            // Same tax-free arithmetic as the card approval: amount minus tax minus service.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, iAmout.ToString(), 12);
            // 화폐코드
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 12);
            // 원거래 공급사ID
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 2);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 16);
            // 승인번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 12);
            // 원거래일자
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 6);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 163);
            // 거래고유번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "X", 1);
            // ETX
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, ETX, 1);
            // CR
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, CR, 1);

            // In,Out Parameter
            strInMsg = strbReq.ToString();
            // On SUCCESS the extra block is appended with month "0", since cash has no
            // installment; GetExtraData then stores MONTH as "0".
            var ret = Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
            if (ret == ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                //응답에 이상한 데이터 넣어서 리턴.
                SetExtraData(ref strOutMsg, strAmount, strTax, "0");
            }

            return ret;
        }

        /// <summary>
        /// 현금 취소
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="PD">PaymentDetail</param>
        /// <param name="eCancelReasonCode">ECANCEL_REASON_CODE_CASH</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(
            int iComPort,
            PaymentDetail PD,
            ECANCEL_REASON_CODE_CASH eCancelReasonCode,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Cancels a cash transaction with a 0420 HK request built from PaymentDetail. The
            // device number comes from PD, or from settings when PD has none, and the deal kind is
            // read again from PD.APPROVAL_CASH_DEAL_SEPARATION.
            StringBuilder strbReq = new StringBuilder();
            String STX = Convert.ToChar(2).ToString();
            String ETX = Convert.ToChar(3).ToString();
            String CR = Convert.ToChar(13).ToString();
            String FS = Convert.ToChar(28).ToString();

            // 전문길이
            strbReq = CPaymentMgr.insertVarJustify(strbReq, STX, 1);
            // 장치구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "HK", 2);
            // 업무구분
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "01", 2);
            // 전문구분코드
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "0420", 4);
            // 다대일 거래여부 다대일거래여부 KSCAT 1.4.0.58 이후 제공, N 또는 Y 다대일이 Y
            strbReq = CPaymentMgr.insertVarJustify(strbReq, "N", 1);
            // 단말기번호
            if (string.IsNullOrEmpty(PD.DEVICE_NO))
            {
                //단말기번호가 없는 경우 화면 단말기번호로 ㄱㄱ
                if (string.IsNullOrEmpty(Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO))
                    return ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO;
                else
                    strbReq = CPaymentMgr.insertVarJustify(strbReq, Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO, 10);
            }
            else
            {
                if (string.IsNullOrEmpty(PD.DEVICE_NO))
                    return ECOMMON_PAYMENT_RETURN.KSNET_KSCAT_NOT_EXIST_DEVICE_NO;
                else
                    strbReq = CPaymentMgr.insertVarJustify(strbReq, PD.DEVICE_NO, 10);
            }
            // 원거래 공급사ID 거래 취소시공급사 ID, 승인시 Space[4]
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 4);
            // 거래요청 일련번호
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.PAYMENT_ID, 12);
            // 거래구분 VAN : Space, IC : I
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 예약필드(20)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 20);
            // 사인패드 사용유무 KSCAT 1.4.0.62 이후, Y : 사용, N: 미사용
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 1);
            // UUID 파라메터 없이 사용가능
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "################", 16);
            // 예비필드(40)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 40);
            // 예비필드(37)
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 37);
            // 변환항목
            // FS
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, FS, 1);

            int iDeal_Separation = 0;
            // 전달받은 Param 파싱 실패시 error return
            if (!CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iDeal_Separation))
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            //거래구분
            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal_Separation)
            {
                // Cancel codes "10" and "11" pair with the approval codes "00" and "01" sent by
                // Approval_Cash.
                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, "10", 2);
                    break;
                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, "11", 2);
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            // 승인요청금액
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_AMOUNT, 12);
            // 봉사료
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 12);
            // 부가세액(Default : 자동계산, TAX_FREE = 9)
            strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 12);
            //면세금액
            int iAmout = Convert.ToInt32(PD.APPROVAL_AMOUNT) - StringUtil.StringToIntWithoutExcept(PD.APPROVAL_TAX);
            // The tax-free slot gets APPROVAL_AMOUNT minus APPROVAL_TAX, with service sent as
            // zero.
            strbReq = CPaymentMgr.insertLeftZero(strbReq, iAmout.ToString(), 12);
            // 화폐코드
            strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 12);
            // 원거래 공급사ID
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 2);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 16);
            // 승인번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);
            // 원거래일자
            string strDealDate = PD.DEAL_DATE.Substring(2, 6);  //거래발생일자는  YYMMDD로 변환하여 보냄
            // Same YYMMDD conversion as Cancel_CreditCard; DEAL_DATE needs at least 8 characters.
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, strDealDate, 6);
            // 예약필드
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "", 163);
            // 거래고유번호
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, "X", 1);
            // ETX
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, ETX, 1);
            // CR
            strbReq = CPaymentMgr.insertLeftJustify(strbReq, CR, 1);

            // Returns the transport result only; the reply still has to go through
            // ParseResultData.
            return Request_ProcessInfo(iComPort, strbReq, ref strOutMsg);
        }
        #endregion

        #region IC 승인 함수
        /// <summary>
        /// IC 카드 승인
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="strAmount">키 입력 총 금액(공급가액 + 봉사료 + 세금)</param>
        /// <param name="strService">봉사료, 일반업장 0 입력</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="bTax_free">면세 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
         public static ECOMMON_PAYMENT_RETURN Approval_ICCard(
            int iComPort,
            string strAmount,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Returns UNKNOWN_ERROR without building a request or contacting the agent.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// IC 카드 취소
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="PD">PaymentDetail</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(
            int iComPort,
            PaymentDetail PD,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Returns UNKNOWN_ERROR without building a request or contacting the agent.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion

        #region 간편결제
        /// <summary>
        /// 간편결제 지원유무
        /// </summary>
        public static bool AvailableSimplePayment { get { return false; } }

        /// <summary>
        /// 간편결제 지원되는 경우, 간편결제 지원사 정보 리스트
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty
        {
            get
            {
                // Backed by a null constant, so this getter always returns null.
                return _simplePaymentProperty;
            }
        }
        private const bool _availableSimplePayment = false;
        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        /// <summary>
        /// 간편결제 승인요청
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="strAmount">키 입력 총 금액(공급가액 + 봉사료 + 세금)</param>
        /// <param name="strMonth">고객이 선택한 할부월, 1~12 1:일시불, 2:2개월, ~12:12개월</param>
        /// <param name="strService">봉사료, 일반업장 0 입력</param>
        /// <param name="strTax">세금</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="bTax_free">면세 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(
            int iComPort,
            string strAmount,
            string strMonth,
            string strService,
            string strTax,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            bool bTax_free,
            SimplePaymentApprovalParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Nothing is sent to the agent; the caller gets COMMON_DISPLAY_RECEIVE_MSG with a
            // fixed notice in strOutMsg.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// 간편결제 승인 취소 요청
        /// </summary>
        /// <param name="iComPort">COM포트</param>
        /// <param name="PD">PaymentDetail</param>
        /// <param name="bOutput_Display">단말기 Display 출력 여부</param>
        /// <param name="bMulti_Dealer">다대일 거래 여부</param>
        /// <param name="strTerminal_No">단말기 번호</param>
        /// <param name="bOutput_Statement">명세서 출력 여부</param>
        /// <param name="strInMsg">입력 메세지</param>
        /// <param name="strOutMsg">출력 메세지</param>
        /// <returns>ECOMMON_PAYMENT_RETURN</returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(
            int iComPort,
            PaymentDetail PD,
            bool bOutput_Display,
            bool bMulti_Dealer,
            string strTerminal_No,
            bool bOutput_Statement,
            SimplePaymentCancelParam param,
            ref string strInMsg,
            ref string strOutMsg)
        {
            // Same fixed reply as Approval_SimplePayment, without contacting the agent.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }
        #endregion

        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Returns Unsupported for every request without reading it.
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// 단말기 연결 테스트
        /// </summary>
        /// <param name="iPort"></param>
        /// <returns></returns>
        public static bool ConnectionTest(int iPort)
        {
            // Probes the agent by sending a credit-card cancel built from a dummy PaymentDetail.
            // The outcome is reported only through message boxes, and the method returns true in
            // every case, including when an exception is caught.
            try
            {
                // Dummy record: zero amount and tax, an empty approval number, and the current
                // time as DEAL_DATE in yyyyMMddHHmmss, so Cancel_CreditCard's Substring(2, 6)
                // yields the current YYMMDD. DEVICE_NO is not set here, so unless PaymentDetail
                // supplies one, the configured device number is used.
                var pd = new PaymentDetail();
                pd.PAYMENT_ID = Nanoid.Nanoid.Generate();
                pd.ORDER_NO = "0";
                pd.PAYMENT_CHANGE_NO = 0;
                pd.DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss");
                pd.APPROVAL_TYPE = 1;
                pd.APPROVAL_CHANGE_TYPE = 0;
                pd.APPROVAL_NO = "";
                pd.APPROVAL_AMOUNT = "0";
                pd.APPROVAL_COMPANY_NAME = "";
                pd.APPROVAL_MONTH = 0;
                pd.APPROVAL_CARD_NO = "";
                pd.APPROVAL_CASH_DEAL_SEPARATION = "";
                pd.APPROVAL_TAX = "0";
                pd.APPROVAL_NONE_TAX_AMOUNT = 0;

                string strInMsg = "";
                string strOutMsg = "";
                ECOMMON_PAYMENT_RETURN Ret = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

                // SUCCESS here only means KSCATApproval returned a positive value; the reply is
                // not parsed, so the test passes whatever the reply's status field says.
                Ret = CKSNet_KSCat.Cancel_CreditCard(
                    0,
                    pd,
                    true,
                    false,
                    "",
                    !Settings.IsSetPaymentPrint(),
                    null,
                    ref strInMsg,
                    ref strOutMsg);

                // A missing configured device number also lands here, since Cancel_CreditCard then
                // returns KSNET_KSCAT_NOT_EXIST_DEVICE_NO before any call.
                if (Ret != ECOMMON_PAYMENT_RETURN.SUCCESS)
                {
                    MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결/ KSCAT 설치 / KSCAT 설정(펌웨어:표준) / KSCAT 서비스 시작 중인지 확인 해 주세요."));
                }
                else
                {
                    MessageBox.Inform("단말기 연결 테스트 성공");
                }
            }
            catch (Exception e)
            {
                // Exceptions escaping Cancel_CreditCard, such as from Convert.ToInt32 or
                // Substring, are shown and swallowed.
                MessageBox.Error(e);
            }
            return true;
        }
    }
}
