/*
 * Builds fixed-width text requests for card and cash-receipt payments, barcode simple payments and
 * their cancellations, sends them through two functions of a native DLL, and parses the
 * fixed-width replies into a CApprovalResultMgr. Each Approval_ or Cancel_ method pads its fields
 * with CPaymentMgr helpers, ends the text with '\r', stores amount, installment, tax and terminal
 * id in the static m_AuthReqData, and passes the text to Request_ProcessInfo. ParseResultData
 * later copies those stored values into the result, so one request and its parsing must not be
 * interleaved with another request. SetMultiVanRatio and ConnectionTest use the DLL's second entry
 * point.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// All members are static, and the only mutable state is m_AuthReqData. Every payment request
    /// written here starts with the same header: a 4-character service code, a 10-character
    /// terminal id, a 12-character transaction id and a 12-character local time.
    /// </summary>
    internal class CJTNet_DeamonMultiVan
    {
        #region 결제전문 DLL 데이터위치 정의
        /// <summary>
        /// Holds the request values of the most recent Approval_ or Cancel_ call, and each of those
        /// methods replaces it before sending. ParseResultData reads AMOUNT, MONTH, TAX and tid
        /// from it with no null check in several branches. A ParseResultData call therefore has to
        /// follow a request method in the same process, and the values it copies always belong to
        /// the latest request sent.
        /// </summary>
        public static CAuthReqData m_AuthReqData = null;
        #endregion 결제전문 DLL 데이터위치 정의

        #region 단순지불수단 - 바코드형
        /// <summary>
        /// Constant true, returned unchanged by AvailableSimplePayment, so this class always
        /// reports barcode simple payments as available.
        /// </summary>
        private const bool _availableSimplePayment = true;
        /// <summary>
        /// Display text plus the SimplePaymentKakaoPay and SimplePaymentZeropay services.
        /// ParseResultData writes these same two codes to SIMPLE_TYPE in its "80" branches, and
        /// Cancel_SimplePayment compares PD.SIMPLE_TYPE against them.
        /// </summary>
        private static readonly SimplPaymentPropertyData _simplePaymentProperty = new SimplPaymentPropertyData("카카오페이/제로페이 결제 가능합니다.", new List<SimplePaymentService>()
        {
            CPaymentStatic.SimplePaymentKakaoPay,
            CPaymentStatic.SimplePaymentZeropay,
        });
        #endregion 단순지불수단 - 바코드형

        #region INTERFACE LIBRARY 정의
        /// <summary>
        /// Second DLL entry point with the same buffer contract as FN_JTDMAUTHREQ: request bytes,
        /// their count, a response array owned by the caller, and a timeout argument. RequestAblity
        /// and ConnectionTest use it for requests that are not payments: the ratio setting and the
        /// connection check.
        /// </summary>
        [DllImport("JTPosSeqDmDll_mv.dll")]
        private static extern int FN_JTDMABLITY(byte[] _pReqBuf, int _lReqBufLen, byte[] _pResBuf, int _lMinTimeOut);

        /// <summary>
        /// Payment entry point, called only from Request_ProcessInfo, so every approval and cancel
        /// goes through it. The returned number selects the outcome there: 1 is success, -1 is a
        /// configuration error, and anything else means the reply text is shown.
        /// </summary>
        [DllImport("JTPosSeqDmDll_mv.dll")]
        private static extern int FN_JTDMAUTHREQ(byte[] _pReqBuf, int _lReqBufLen, byte[] _pResBuf, int _lMinTimeOut);
        #endregion INTERFACE LIBRARY 정의

        #region 함수 정의

        /// <summary>
        /// 요청전문처리합수(데몬)
        /// </summary>
        /// <param name="strbReq">요청전문</param>
        /// <param name="strOutMsg">닫힌전문</param>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(StringBuilder strbReq, ref string strOutMsg)
        {
            long iFN_JTDMAUTHREQ;

            // The response array's 2048 bytes are the only space the DLL gets for its reply. The
            // request array is replaced below by the encoded text.
            byte[] pszReqBuf = new byte[2048];
            byte[] pResBuf = new byte[2048];

            pszReqBuf.Initialize();
            pResBuf.Initialize();

            // ASCII encoding turns every non-ASCII character into '?', so all request fields must
            // be plain ASCII. The array returned here has exactly the request's length, and that
            // length is what the DLL receives.
            pszReqBuf = System.Text.Encoding.ASCII.GetBytes(strbReq.ToString());
            // The timeout argument is 1. The P/Invoke call blocks the calling thread until the DLL
            // returns.
            iFN_JTDMAUTHREQ = FN_JTDMAUTHREQ(pszReqBuf, pszReqBuf.Length, pResBuf, 1);

            if (iFN_JTDMAUTHREQ == 1)
            {
                // The whole 2048-byte buffer is decoded with code page 949, so bytes the DLL did
                // not fill come back as '\0' characters at the end. The first four characters are
                // then dropped before the text is handed back.
                strOutMsg = System.Text.Encoding.GetEncoding(949).GetString(pResBuf);
                if (strOutMsg.Length > 4)
                    strOutMsg = strOutMsg.Substring(4);

                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else if (iFN_JTDMAUTHREQ == -1)
            {
                // Only a -1 result gets a fixed message, and the response buffer is not read in
                // this case. It still returns COMMON_DISPLAY_RECEIVE_MSG, like every other result
                // that is not 1.
                strOutMsg = "함수 승인 요청 오류(환경 설정)";
            }
            else
            {
                // Any other result, including 0 and other negative values, gives the caller the
                // DLL's reply text for display, trimmed the same way as on success.
                strOutMsg = System.Text.Encoding.GetEncoding(949).GetString(pResBuf);
                if (strOutMsg.Length > 4)
                    strOutMsg = strOutMsg.Substring(4);
            }
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// Same buffers, encoding and result mapping as Request_ProcessInfo, but calls
        /// FN_JTDMABLITY. SetMultiVanRatio parses the text only on SUCCESS and otherwise passes it
        /// through unchanged as the message.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN RequestAblity(StringBuilder requestStringBuilder, ref string message)
        {
            long iFN_JTDMAUTHREQ;

            byte[] pszReqBuf = new byte[2048];
            byte[] pResBuf = new byte[2048];

            pszReqBuf.Initialize();
            pResBuf.Initialize();

            pszReqBuf = System.Text.Encoding.ASCII.GetBytes(requestStringBuilder.ToString());
            iFN_JTDMAUTHREQ = FN_JTDMABLITY(pszReqBuf, pszReqBuf.Length, pResBuf, 1);

            if (iFN_JTDMAUTHREQ == 1)
            {
                message = System.Text.Encoding.GetEncoding(949).GetString(pResBuf);
                if (message.Length > 4)
                    message = message.Substring(4);

                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else if (iFN_JTDMAUTHREQ == -1)
            {
                message = "함수 승인 요청 오류(환경 설정)";
            }
            else
            {
                message = System.Text.Encoding.GetEncoding(949).GetString(pResBuf);
                if (message.Length > 4)
                    message = message.Substring(4);
            }
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// 다중 VAN 비울 설정 전문 파서
        /// </summary>
        static MutltiVanRatioResponse parseMutltiVanRatioResponse(string response)
        {
            // Reads the ratio-setting reply as consecutive fields through offSet, which is passed
            // by ref to each call in turn: a 1-character status, a 1-character use flag, then
            // three 2-character numbers, 8 characters in all. The order of the five reads is the
            // field order of the reply. Any exception is logged and null is returned, and
            // SetMultiVanRatio hands that null on to its caller.
            try
            {
                int offSet = 0;

                string status = StringUtils.substring(response, 1, ref offSet);
                string use = StringUtils.substring(response, 1, ref offSet);
                int main = StringUtils.substringInt(response, 2, ref offSet, 7);
                int index = StringUtils.substringInt(response, 2, ref offSet, 1);
                int ratio = StringUtils.substringInt(response, 2, ref offSet, 7);

                // An empty or missing status gives -10, exactly "S" gives 0, and anything else
                // gives -1. For example, status "F" gives -1, and the message is then the error
                // text.
                int result = string.IsNullOrEmpty(status) ? -10 : string.Compare("S", status) == 0 ? 0 : -1;

                // beforeUse is true only when the use flag is exactly "1". A "0", a blank or a
                // missing character all give false.
                var formResult = new MutltiVanRatioResponse()
                {
                    result = result,
                    message = result < 0 ? "오류" : "성공",
                    beforeUse = string.IsNullOrEmpty(use) ? false : string.Compare("1", use) == 0,
                    beforeMain = main,
                    beforeIndex = index,
                    beforeRatio = ratio
                };
                return formResult;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        /// <summary>
        /// 결제 응답전문 파서
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(
            PAYMENT_TYPE eType,
            string rep,
            CApprovalResultMgr RMgr,
            ref string strRefExplain,
            CApprovalResult Result
        )
        {
            // Walks the reply field by field through RMgr's offset. ParseResult stores a named
            // field of the given width, PluseOffset skips a width, and FindResult reads a stored
            // value back. A null argument or a failed Create returns UNKNOWN_ERROR before anything
            // is read. The first two characters then choose the layout: "10" card, "50" cash
            // receipt, "80" barcode simple payment split by detail code. The final result comes
            // from the stored RETURN_CODE.
            if (rep == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Create receives the reply, 3072 and the caller's Result object. A false return ends
            // parsing before any field is read.
            if (!RMgr.Create(rep, 3072, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // rep needs at least four characters here, or Substring throws, and this method has no
            // catch. The detail code is consulted only in the "80" branch, so "10" and "50"
            // replies use one layout for approval and cancel alike.
            string SERVICE_REQ_CD = rep.Substring(0, 2);
            string SERVICE_REQ_DTL_CD = rep.Substring(2, 2);

            // Skips those same four characters, so every branch starts reading at position 4.
            RMgr.PluseOffset(4); //전문길이

            if (SERVICE_REQ_CD == "10")
            {
                // 카드 승인 처리
                RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                // Amount, installment and tax come from m_AuthReqData, not from the reply, so they
                // describe the latest request this class sent.
                RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);
                // Every card result parsed here is tagged "Y" under this key, whatever the reply
                // contains.
                RMgr.Add("다중 VAN 여부", "Y");

                // DEVICE_NO is added only when a non-empty terminal id was stored. The cash branch
                // never copies a terminal id from the request.
                if (!string.IsNullOrEmpty(m_AuthReqData?.tid))
                {
                    RMgr.Add(CPaymentStatic.DEVICE_NO, m_AuthReqData.tid);
                }

                // The six skipped header fields total 10+12+10+10+32+12 = 86 characters. After the
                // 4-character prefix, the 5-character multi-VAN separator therefore starts 90
                // characters in, PACKET_TYPE 95 in and RETURN_CODE 96 in. The cash and
                // simple-payment layouts reach the same two positions.
                RMgr.PluseOffset(10);   //가맹점번호
                RMgr.PluseOffset(12);   // 여신
                RMgr.PluseOffset(10);   // 봉사료
                RMgr.PluseOffset(10);   // 부가세
                RMgr.PluseOffset(32);   //단말기 트랜젝션 ID
                RMgr.PluseOffset(12);   //단말기일시
                // The separator is stored with spaces removed at both ends, under a key only this
                // card branch fills. The cash branch skips the same 5 characters instead.
                RMgr.ParseResult("다중 VAN구분자", 5, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);

                string PACKET_TYPE = "";
                RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref PACKET_TYPE);
                // A packet type of "E" stops parsing with a fixed message before the return code
                // is read, so such a result has no RETURN_CODE entry.
                if (PACKET_TYPE == "E")
                {
                    strRefExplain = "응답전문 에러(페킷타입)";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // This 4-character code decides both how the next 36 characters are read and the
                // method's final result.
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                string RETURN_CODE = "";
                RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref RETURN_CODE);

                // Both arms consume 36 characters: approval number 12 + date 12 + skipped count 12
                // on success, or a 36-character message on failure. The issuer fields that follow
                // are therefore at the same position in either case.
                if (RETURN_CODE == "0000")
                {
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    string DEAL_DATE = "";
                    RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref DEAL_DATE);
                    // The 12-character date gets "20" in front, becoming 14 characters, and is
                    // written back under the same key.
                    DEAL_DATE = "20" + DEAL_DATE;
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, DEAL_DATE);

                    RMgr.PluseOffset(12);   //대표 건수 (N)건	12
                }
                else
                {
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 36, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    // On failure the reply message lands in strRefExplain. The end of the method
                    // keeps it as the explanation for UNKNOWN_ERROR.
                    RMgr.FindResult(CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);
                }

                // From here both outcomes share one layout: 15 skipped characters, then issuer
                // code and name (4+20), then purchase company code and name (4+20).
                RMgr.PluseOffset(15);   //발급사코드 (C: 국세청발급시)

                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                // These skipped flags, amounts and token fields total 2+1+1+1 + 9×6 + 60+16+64+128
                // = 327 characters before the printed card number.
                RMgr.PluseOffset(2);    //EMV여부(Y:EMV)
                RMgr.PluseOffset(1);    //간편결제여부(간펀결제로 변경예정)
                RMgr.PluseOffset(1);    //팔라우징 발급수단 구분 (U:U pin, C:Credit)
                RMgr.PluseOffset(1);    //NFC결제 여부N: 직접IC 또는 마그네틱 결제F: 비접촉 FELICAK: 비접촉 NFC-K형V:비접촉 NFC-VISAM:비접촉 NFC-MASTER
                RMgr.PluseOffset(9);    //가맹금액(분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //가맹금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(60);   //POS 토큰 SIZE
                RMgr.PluseOffset(16);   //block LENGTH
                RMgr.PluseOffset(64);   //SIGN HASH
                RMgr.PluseOffset(128);   //보관카드 정보

                // The 20-character card number is stored again after Trim, so padding spaces are
                // not kept in the result.
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                string PRINT_CARD_NO = "";
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref PRINT_CARD_NO);
                PRINT_CARD_NO = PRINT_CARD_NO.Trim();
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, PRINT_CARD_NO);

                // The remaining 6×28 + 400 = 568 characters are skipped without storing anything.
                RMgr.PluseOffset(28);   //CI값
                RMgr.PluseOffset(28);   //중복결제 방지값
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(400);  //FILLER
            }
            else if (SERVICE_REQ_CD == "50")
            {
                // Like the card branch, cash results take amount, installment and tax from
                // m_AuthReqData. They get no DEVICE_NO and no multi-VAN flag.
                RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                RMgr.PluseOffset(10);   //가맹점번호
                RMgr.PluseOffset(12);   // 여신
                RMgr.PluseOffset(10);   // 봉사료
                RMgr.PluseOffset(10);   // 부가세
                RMgr.PluseOffset(32);   //단말기 트랜젝션 ID
                RMgr.PluseOffset(12);   //단말기일시
                // Five characters are skipped where the card layout has its multi-VAN separator,
                // which keeps PACKET_TYPE at the same position.
                RMgr.PluseOffset(5);    //스페이스
                RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);

                string PACKET_TYPE = "";
                RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref PACKET_TYPE);
                if (PACKET_TYPE == "E")
                {
                    strRefExplain = "응답전문 에러(페킷타입)";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                string RETURN_CODE = "";
                RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref RETURN_CODE);

                // Success reads 12+12+12 characters and failure reads a 36-character message, so
                // the blocks below line up in both cases.
                if (RETURN_CODE == "0000")
                {
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    string DEAL_DATE = "";
                    RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref DEAL_DATE);
                    DEAL_DATE = "20" + DEAL_DATE;
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, DEAL_DATE);

                    // In cash results, PURCHASE_COMPANY_CODE holds this 12-character field rather
                    // than the 4-character company code the card branch stores under that key.
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);    //핸드폰번호
                }
                else
                {
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 36, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.FindResult(CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);
                }

                // After the shared block, the cash layout skips 20 + 9×3 + 60+16+64+128 = 315
                // characters before the printed card number.
                RMgr.PluseOffset(20);   //밴사코드(사용안함)
                RMgr.PluseOffset(9);    //가맹금액(분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //가맹금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(9);    //금액( 분활 가능하며 1(가맹금액)환1000 / 2(부가세)환 100 / 3(봉사료)환 000)
                RMgr.PluseOffset(60);   //POS 토큰 SIZE
                RMgr.PluseOffset(16);   //block LENGTH
                RMgr.PluseOffset(64);   //SIGN HASH
                RMgr.PluseOffset(128);   //보관카드 정보

                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                string PRINT_CARD_NO = "";
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref PRINT_CARD_NO);
                PRINT_CARD_NO = PRINT_CARD_NO.Trim();
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, PRINT_CARD_NO);

                // The card number is trimmed as in the card branch. Then 6×28 characters are
                // skipped, with no 400-character filler as in the card layout.
                RMgr.PluseOffset(28);   //CI값
                RMgr.PluseOffset(28);   //중복결제 방지값
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(28);   //RESERVED
                RMgr.PluseOffset(28);   //RESERVED
            }
            else if (SERVICE_REQ_CD == "80")
            {
                // DEVICE_NO is first taken from the request. Each handled detail code then also
                // parses a 10-character DEVICE_NO from the reply under the same key.
                if (!string.IsNullOrEmpty(m_AuthReqData?.tid))
                {
                    RMgr.Add(CPaymentStatic.DEVICE_NO, m_AuthReqData.tid);
                }

                // Detail codes 40 and 41 end with UNKNOWN_ERROR and an explanation naming the
                // four-character code, for example "8040". No field is parsed for them.
                if (string.Compare("40", SERVICE_REQ_DTL_CD) == 0)
                {
                    // 카카오페이 승인 조회(응답없음)
                    strRefExplain = $"카카오페이 승인조회는 응답은 지원하지 않습니다.({SERVICE_REQ_CD}{SERVICE_REQ_DTL_CD})";
                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }
                else if (string.Compare("41", SERVICE_REQ_DTL_CD) == 0)
                {
                    // 카카오페이 취소 조회(응답없음)
                    strRefExplain = $"카카오페이 취소조회는 응답은 지원하지 않습니다.({SERVICE_REQ_CD}{SERVICE_REQ_DTL_CD})";
                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }
                else if (string.Compare("42", SERVICE_REQ_DTL_CD) == 0)
                {
                    // 카카오페이 승인 처리
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentKakaoPay.code);

                    // Detail 42 tags the result with the SimplePaymentKakaoPay code and copies
                    // installment and tax from the request. The amount is not copied from
                    // m_AuthReqData but parsed from the reply further down.
                    RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                    RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                    // Ten characters of terminal id plus 12+10+10+32+12+5 = 81 skipped characters
                    // bring PACKET_TYPE to the same position as in the card and cash layouts.
                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    string PACKET_TYPE = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref PACKET_TYPE);
                    if (PACKET_TYPE == "E")
                    {
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    string RETURN_CODE = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref RETURN_CODE);

                    // Approval number 10 + date 14 + skipped count 12 = 36 characters, matching
                    // the 36 skipped on failure. Unlike the card branch, the 14-character date is
                    // stored as read, with no "20" prefix.
                    if (RETURN_CODE == "0000")
                    {
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14, EPARSE_RESULT_TYPE.DEFAULT, 0);

                        RMgr.PluseOffset(12);   // 대표건수
                    }
                    else
                    {
                        // In this layout the failure message is skipped, not stored. strRefExplain
                        // stays as the caller passed it, and the closing fallback text is used if
                        // it is empty.
                        RMgr.PluseOffset(36);   // 응답메시지
                    }

                    // The 1-character payment method is stored twice: under the "결제수단" key, which
                    // Cancel_SimplePayment reads back from the saved result, and under
                    // SIMPLE_TYPE_SUB.
                    string SimplePaymentService = null;
                    RMgr.ParseResult("결제수단", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.FindResult("결제수단", ref SimplePaymentService);
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE_SUB, SimplePaymentService);

                    // Cancel_SimplePayment later sends this stored 12-character transaction number
                    // as the original transaction number. The amount and discount fields that
                    // follow are parsed with REMOVE_FRONT_ZERO_STRING.
                    RMgr.ParseResult("거래고유번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
                    RMgr.ParseResult("할인금액", 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    // The printed number here is a 100-character field stored with spaces removed
                    // at both ends, instead of the 20-character Trim used in the card layout.
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 100, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);

                    // Sixty skipped characters come before a 50-character RETURN_MESSAGE. That
                    // message is stored but not copied into strRefExplain, and 470 filler
                    // characters follow it.
                    RMgr.PluseOffset(16);   // 결재고유번호
                    RMgr.PluseOffset(8);    // 취소고유번호
                    RMgr.PluseOffset(16);   // 제로페이 거래고유번호
                    RMgr.PluseOffset(20);   // 제로페이 가맹점식별번호
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 50, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.PluseOffset(470);  //FILLER

                    // Barcode type (1) and barcode (37) are stored so that Cancel_SimplePayment
                    // can resend them when Settings.SimplePaymentCancelUseSaved is on.
                    RMgr.ParseResult("바코드 타입", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult("바코드", 37, EPARSE_RESULT_TYPE.DEFAULT, 0);
                }
                else if (string.Compare("43", SERVICE_REQ_DTL_CD) == 0)
                {
                    // 카카오페이 취소 처리
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentKakaoPay.code);

                    // Detail 43 reads the same layout as 42. Its only added value from outside the
                    // reply is SIMPLE_TYPE, since installment and tax are not copied from
                    // m_AuthReqData here.
                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    string PACKET_TYPE = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref PACKET_TYPE);
                    if (PACKET_TYPE == "E")
                    {
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    string RETURN_CODE = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref RETURN_CODE);

                    if (RETURN_CODE == "0000")
                    {
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14, EPARSE_RESULT_TYPE.DEFAULT, 0);

                        RMgr.PluseOffset(12);   // 대표건수
                    }
                    else
                    {
                        RMgr.PluseOffset(36);   // 응답메시지
                    }

                    string SimplePaymentService = null;
                    RMgr.ParseResult("결제수단", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.FindResult("결제수단", ref SimplePaymentService);
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE_SUB, SimplePaymentService);

                    RMgr.ParseResult("거래고유번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);
                    RMgr.ParseResult("할인금액", 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 100, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);

                    RMgr.PluseOffset(16);   // 결재고유번호
                    RMgr.PluseOffset(8);    // 취소고유번호
                    RMgr.PluseOffset(16);   // 제로페이 거래고유번호
                    RMgr.PluseOffset(20);   // 제로페이 가맹점식별번호
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 50, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.PluseOffset(470);  //FILLER

                    RMgr.ParseResult("바코드 타입", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult("바코드", 37, EPARSE_RESULT_TYPE.DEFAULT, 0);
                }
                else if (string.Compare("50", SERVICE_REQ_DTL_CD) == 0)
                {
                    // 제로페이 승인 처리
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentZeropay.code);

                    // Detail 50 tags the result with the SimplePaymentZeropay code and copies
                    // amount, installment and tax from the request. AMOUNT is parsed again from
                    // the reply further down under the same key.
                    RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                    RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                    RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    string PACKET_TYPE = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref PACKET_TYPE);
                    if (PACKET_TYPE == "E")
                    {
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    string RETURN_CODE = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref RETURN_CODE);

                    // Success reads approval 12, date 12 and a 12-character transaction number
                    // stored under its Korean key. That is 36 characters, like the 36 skipped on
                    // failure.
                    if (RETURN_CODE == "0000")
                    {
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                        string DEAL_DATE = string.Empty;
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                        RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref DEAL_DATE);
                        // The prefix is the first two characters of the current year formatted as
                        // "yyyy". It equals the card branch's fixed "20" while the current year
                        // starts with 20.
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, DateTime.Now.ToString("yyyy").Substring(0, 2) + DEAL_DATE);

                        RMgr.ParseResult("거래고유번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0); // 대표건수
                    }
                    else
                    {
                        RMgr.PluseOffset(36);   // 응답메시지
                    }

                    // Unlike the 42/43 layout, this one has no "결제수단" field. Cancel_SimplePayment
                    // therefore finds no payment method in a saved Zeropay result and skips its
                    // transaction-number check.
                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                    RMgr.PluseOffset(12);
                    // The five firm-banking fields total 3+20+10+20+20 = 73 characters, each
                    // stored with spaces removed at both ends. Then 50+64 = 114 filler characters
                    // precede the barcode.
                    RMgr.ParseResult("펌뱅킹 대표기관코드", 3, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 이용기관코드", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 하위이용기관코드", 10, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 전문번호", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 부가정보", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.PluseOffset(50);   //FILLER
                    RMgr.PluseOffset(64);   //FILLER

                    // Stored under the same key as in the 42/43 layout, but 38 characters wide. No
                    // barcode-type field is parsed here.
                    RMgr.ParseResult("바코드", 38, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    RMgr.PluseOffset(26);
                    // After a 26-character skip, six 28-character lines fill RETURN_MESSAGE
                    // through RETURN_MESSAGE6, each stripped of spaces at both ends.
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE5, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE6, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                }
                else if (string.Compare("51", SERVICE_REQ_DTL_CD) == 0)
                {
                    // 제로페이 취소 처리
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentZeropay.code);

                    // Detail 51 repeats the 50 layout field for field, including the request
                    // values copied from m_AuthReqData.
                    RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                    RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                    RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    string PACKET_TYPE = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref PACKET_TYPE);
                    if (PACKET_TYPE == "E")
                    {
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    string RETURN_CODE = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref RETURN_CODE);

                    if (RETURN_CODE == "0000")
                    {
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                        string DEAL_DATE = string.Empty;
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12, EPARSE_RESULT_TYPE.DEFAULT, 0);
                        RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref DEAL_DATE);
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, DateTime.Now.ToString("yyyy").Substring(0, 2) + DEAL_DATE);
                        RMgr.ParseResult("거래고유번호", 12, EPARSE_RESULT_TYPE.DEFAULT, 0); // 대표건수
                    }
                    else
                    {
                        RMgr.PluseOffset(36);   // 응답메시지
                    }

                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20, EPARSE_RESULT_TYPE.DEFAULT, 0);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING, 0);

                    RMgr.PluseOffset(12);
                    RMgr.ParseResult("펌뱅킹 대표기관코드", 3, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 이용기관코드", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 하위이용기관코드", 10, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 전문번호", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult("펌뱅킹 부가정보", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.PluseOffset(50);   //FILLER
                    RMgr.PluseOffset(64);   //FILLER

                    RMgr.ParseResult("바코드", 38, EPARSE_RESULT_TYPE.DEFAULT, 0);

                    RMgr.PluseOffset(26);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE5, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE6, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE, 0);
                }
                else
                {
                    // An explanation already in strRefExplain is kept. Only an empty one is
                    // replaced with a message naming the unsupported four-character code.
                    if (string.IsNullOrEmpty(strRefExplain))
                    {
                        strRefExplain = $"지원하지 않는 응답코드 입니다.({SERVICE_REQ_CD}{SERVICE_REQ_DTL_CD})";
                    }
                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }
            }
            else
            {
                // A first pair other than 10, 50 or 80 ends with PARSE_DATA_ERROR and leaves
                // strRefExplain unchanged.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            string Key;
            Key = "";
            // The outcome depends only on the stored RETURN_CODE. "0000" gives SUCCESS and
            // overwrites strRefExplain with the approval text. Anything else, including a missing
            // code, gives UNKNOWN_ERROR with the reply message or a fallback text.
            RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref Key);
            if (Key == "0000")
            {
                strRefExplain = "정상 승인";
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
            {
                if (string.IsNullOrEmpty(strRefExplain))
                {
                    strRefExplain = "전문응답오류:응답 메시지 없음";
                }
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// Builds a service-code 5010 cash receipt request and sends it through
        /// Request_ProcessInfo. It returns INPUT_METHOD_PARAMETER when the deal separation is not
        /// numeric or is not DEDUCTION, EVIDENCE or VOLUNTARY. Exceptions, such as a non-numeric
        /// amount or tax, are reported through strOutMsg with UNKNOWN_ERROR.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRtn_Code = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // Stored before any validation, so even a rejected request replaces the previous
                // m_AuthReqData. Installment is fixed at "0" for cash.
                m_AuthReqData = new CAuthReqData(strAmount.Trim(), "0", strTax.Trim(), Settings.Data.Payment.JTNET_READER_DEVICE_NO, null);

                int iParse = 0;
                if (CPaymentMgr.ParseText2Int(strDeal_Separation, ref iParse) == false)
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

                // The parsed number is cast straight to the enum. An undefined value passes here
                // and is rejected by the switch further down.
                var meDealSeparation = (PAYMENT_CASH_DEAL_SEPARATION)iParse;

                StringBuilder strbReq = new StringBuilder();
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "5010", 4);                                                 // 서비스코드
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, Settings.Data.Payment.JTNET_READER_DEVICE_NO, 10);           // 단말기번호
                // Guid.ToString() gives 32 hex digits with four hyphens. Removing the hyphens and
                // keeping the first 12 gives a new 12-character transaction id for each request.
                Guid guid = Guid.NewGuid();
                string guidStr = guid.ToString().Replace("-", "").Substring(0, 12);                                                // 임의문자 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, guidStr, 12);                                               // 단말기 트랜젝션 고유번호 12
                // The yyMMddHHmmss format is exactly 12 characters, so it fills the field without
                // padding.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);                 // 단말기거래시간 (YYMMDDhhmmss) 12
                // Only VOLUNTARY sends the input method "K" with the fixed track-2 text. The other
                // two send a blank and a blank 100-character field.
                strbReq.Append(meDealSeparation == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "K" : " ");                       // 입력방법
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, meDealSeparation == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "110100001234=" : " ", 100); // Track2 Data

                // Supply amount is total minus tax minus a service charge fixed at 0. For example,
                // amount 11000 with tax 1000 gives 10000 in the 9-character field, while the tax
                // field takes strTax as given.
                int iTax = System.Convert.ToInt32(strTax);
                int iService = 0;
                int iSupTotalAmount = System.Convert.ToInt32(strAmount) - iTax - iService;
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupTotalAmount.ToString(), 9);                                // 현금거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);                                                    // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9);                                       // 봉사료

                // DEDUCTION and VOLUNTARY both send "0" and EVIDENCE sends "1". Any other value
                // returns INPUT_METHOD_PARAMETER before the DLL is called.
                switch (meDealSeparation)                                                                                    // 거래용도구분
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION: strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1); break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1); break;
                    case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY: strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1); break;
                    default: return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // An approval leaves every original-transaction field blank or zero. Cancel_Cash
                // fills the date, approval number and issued flag at these same positions.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);           // 원거래일자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);          // 원거래승인번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);           // 원거래계산서 발행여부
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);              // 원거래계산서 발행금액
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);          // 사업자 번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);          // 사업자 거래번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);          // 휴대폰 번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);          // 계산서 일련번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);         // 점주 정보(카카오페이머니)
                // A trailing carriage return ends the request text in every builder in this class.
                strbReq.Append('\r');                                               // BD01

                return Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
            }
            return eRtn_Code;
        }

        /// <summary>
        /// Builds a service-code 1010 card approval. The terminal id is JTNET_READER_DEVICE_NO,
        /// unless multi-business use is on and param.Param1 is not true; then tid_2 is used and
        /// must be present. The chosen id is both sent and stored in m_AuthReqData, so
        /// ParseResultData reports the same DEVICE_NO.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRtn_Code = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string tid = Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                // useMainTid is false only when Param1 is present and true. A Param1 that is not a
                // bool throws on the cast, and the throw is reported through strOutMsg.
                bool useMainTid = !((param?.Param1 != null) && ((bool)param.Param1));
                // 운영PG
                if (useMainTid && Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.use_multi_business)
                {
                    // With multi-business use on, an empty tid_2 does not fall back to the reader
                    // id; the request stops with a message instead.
                    tid = Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_2;

                    if (string.IsNullOrEmpty(tid))//운영PG사용하도록 설정했으나 운성PG TID가 없는 경우
                    {
                        strOutMsg = "오프PG TID 값이 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                // Covers the path without tid_2, where an empty reader id also stops the request
                // before anything is sent.
                if (string.IsNullOrEmpty(tid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                m_AuthReqData = new CAuthReqData(strAmount.Trim(), strMonth.Trim(), strTax.Trim(), tid, null);

                StringBuilder strbReq = new StringBuilder();
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1010", 4);                                                 // 서비스코드
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, tid, 10);                                                   // 단말기번호
                Guid guid = Guid.NewGuid();
                string guidStr = guid.ToString().Replace("-", "").Substring(0, 12);                                                // 임의문자 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, guidStr, 12);                                               // 단말기 트랜젝션 고유번호 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);                 // 단말기거래시간 (YYMMDDhhmmss) 12
                strbReq.Append(" ");                                                                                        // 입력 구분자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 100);                                                 // Track2 Data

                // Zero months sends "00". Any other value sends strMonth through insertLeftZero
                // with width 2. strMonth must be numeric, or Convert.ToInt32 throws first.
                int iMonth = System.Convert.ToInt32(strMonth);
                if (iMonth == 0)
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);                                              // 할부개월
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, strMonth, 2);                                             // 할부개월
                }

                int iTax = System.Convert.ToInt32(strTax);
                int iService = 0;
                int iSupTotalAmount = System.Convert.ToInt32(strAmount) - iTax - iService;
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupTotalAmount.ToString(), 9);                               // 공급가액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);                                                   // 세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9);                                      // 봉사료

                // At their stated widths, the fields of this request add up to 168 characters
                // before this line and 516 in all before the '\r'. There are no separators, so
                // every width must match the layout the DLL expects.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);                                                 // 통화코드
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);                                                   // 유효기간 (A)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                  // 암호화 카드입력
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                  // 폐기
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);                                                   // POS 입력 방식
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);                                                   // CAM 입력 방식
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 8);                                                   // 폐기
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                                                      // 그룹할인 금액
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 18);                                                  // 암호화 옵션
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 24);                                                  // 포스정보 암호화 KEY-IN  데이타
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);                                                  // 고객 ID
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);                                                  // 제로페이 거래고유 번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);                                                  // 제로페이 가맹점 식별번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                                                  // 홈택스 팝업여부 : [Y]:OK  / [N] OR SPACE : SKIP  
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                  // ISP 버전 정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);                                                  // 고객 정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                                                  // 제로페이 고객 식별정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);                                                  // 은련위쳇페이 팝업여부 : [Y]:OK  / [N] OR SPACE : SKIP  
                strbReq.Append('\r');                                                                                       // BD01

                eRtn_Code = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
            }

            return eRtn_Code;
        }

        /// <summary>
        /// Returns UNKNOWN_ERROR for every call, without building a request or touching
        /// m_AuthReqData.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Builds a service-code 5050 cash receipt cancellation in Approval_Cash's layout, but
        /// fills the original date, approval number and issued flag. Amount, tax, month and deal
        /// separation all come from PD rather than from arguments.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRtn_Code = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                var APPROVAL_AMOUNT = PD.APPROVAL_AMOUNT;
                var APPROVAL_MONTH = PD.APPROVAL_MONTH;
                // Stored before validation, and with the reader id even when PD.DEVICE_NO is the
                // id sent below.
                m_AuthReqData = new CAuthReqData(APPROVAL_AMOUNT, APPROVAL_MONTH.ToString(), PD.APPROVAL_TAX, Settings.Data.Payment.JTNET_READER_DEVICE_NO, null);
                {
                    int iParse = 0;
                    if (CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iParse) == false)
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

                    var meDealSeparation = (PAYMENT_CASH_DEAL_SEPARATION)iParse;

                    StringBuilder strbReq = new StringBuilder();
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "5050", 4);                                                                // 서비스코드
                    // A saved PD.DEVICE_NO takes precedence over the configured reader id in the
                    // request text.
                    if (string.IsNullOrEmpty(PD.DEVICE_NO))
                    {
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, Settings.Data.Payment.JTNET_READER_DEVICE_NO, 10);                     // 단말기번호
                    }
                    else
                    {
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEVICE_NO, 10);                     // 단말기번호
                    }

                    Guid guid = Guid.NewGuid();
                    string guidStr = guid.ToString().Replace("-", "").Substring(0, 12);                                                                // 임의문자 12
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, guidStr, 12);                                                               // 단말기 트랜젝션 고유번호 12
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);                                // 단말기거래시간 (YYMMDDhhmmss) 12
                    strbReq.Append(meDealSeparation == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "K" : " ");                                       // 입력방법
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, meDealSeparation == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "110100001234=" : " ", 100);    // Track2 Data

                    int iTax = System.Convert.ToInt32(PD.APPROVAL_TAX);
                    int iService = 0;
                    int iSupTotalAmount = System.Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iService;
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupTotalAmount.ToString(), 9);                                               // 현금거래금액
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 9);                                                         // 부가세
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9);                                                      // 봉사료

                    switch (meDealSeparation)                                                                                                   // 거래용도구분
                    {
                        case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION: strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1); break;
                        case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE: strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1); break;
                        case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY: strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1); break;
                        default: return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                    }

                    // PD.DEAL_DATE must start with eight digits in year, month, day order. A
                    // shorter string or an impossible day makes Substring, int.Parse or the
                    // DateTime constructor throw, and the catch reports it with UNKNOWN_ERROR. The
                    // date is then sent as six characters, yyMMdd.
                    int y = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                    int m = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                    int d = int.Parse(PD.DEAL_DATE.Substring(6, 2));

                    DateTime dt = new DateTime(y, m, d);
                    string sDealDate = dt.ToString("yyMMdd");

                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, sDealDate, 6);											// 원거래일자
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);                                                        // 원거래승인번호
                    // A cancel sends "1" here, where an approval sends a blank.
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);                                              // 원거래계산서 발행여부
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                 // 원거래계산서 발행금액
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);                                                                  // 사업자 번호
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);                                                                  // 사업자 거래번호
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                                  // 휴대폰 번호
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);                                                                  // 계산서 일련번호
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);                                                                 // 점주 정보(카카오페이머니)
                    strbReq.Append('\r');                                                                                                       // BD01

                    return Request_ProcessInfo(strbReq, ref strOutMsg);
                }
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
            }
            return eRtn_Code;
        }

        /// <summary>
        /// Builds a service-code 1050 card cancellation from PD. The terminal id is PD.DEVICE_NO
        /// when saved, else the reader id; with neither, nothing is sent. After the common header
        /// it carries the original date and approval number, plus a 64-character block whose
        /// content depends on PD's multi-VAN fields.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRtn_Code = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // 카드사 tpay용 tid 설정
                string tid = string.IsNullOrEmpty(PD?.DEVICE_NO) ? Settings.Data.Payment.JTNET_READER_DEVICE_NO : PD.DEVICE_NO;
                if (string.IsNullOrEmpty(tid))
                {
                    strOutMsg = "승인 TID 값을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                m_AuthReqData = new CAuthReqData(
                    PD.APPROVAL_AMOUNT,
                    PD.APPROVAL_MONTH.ToString(),
                    PD.APPROVAL_TAX,
                    tid,
                    null);

                StringBuilder strbReq = new StringBuilder();
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1050", 4);                                                                // 서비스코드
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, tid, 10);                                                                  // 단말기번호
                Guid guid = Guid.NewGuid();
                string guidStr = guid.ToString().Replace("-", "").Substring(0, 12);                                                         // 임의문자 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, guidStr, 12);                                                              // 단말기 트랜젝션 고유번호 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);                                // 단말기거래시간 (YYMMDDhhmmss) 12
                strbReq.Append(" ");                                                                                                        // 입력 구분자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 100);                                                                 // Track2 Data

                // Zero months sends "00". Otherwise the month number's text goes through
                // insertLeftZero with width 2.
                if (PD.APPROVAL_MONTH == 0)
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);                                                              // 할부개월
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH.ToString(), 2);                                         // 할부개월
                }

                int iTax = System.Convert.ToInt32(PD.APPROVAL_TAX);
                int iService = 0;
                int iSupTotalAmount = System.Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iService;
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupTotalAmount.ToString(), 9);                                               // 공급가액
                // Unlike the approval, the tax field is written from the parsed integer, so
                // surrounding spaces in PD.APPROVAL_TAX, which Convert.ToInt32 accepts, are not
                // sent.
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTax.ToString(), 9);                                                          // 세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9);                                                      // 봉사료

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);                                                                 // 통화코드

                // Same eight-digit date rule as Cancel_Cash. Failures are caught and reported with
                // UNKNOWN_ERROR.
                int y = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                int m = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int d = int.Parse(PD.DEAL_DATE.Substring(6, 2));

                DateTime dt = new DateTime(y, m, d);
                string sDealDate = dt.ToString("yyMMdd");

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, sDealDate, 6);                                                             // 원거래일자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);                                                       // 원승인번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                                  // 유효기간 (A)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);                                                                   // POS 입력 방식
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);                                                                   // CAM 입력 방식
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 8);                                                                   // 폐기
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                                                                      // 그룹할인 금액
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 18);                                                                  // 암호화 옵션
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 24);                                                                  // 포스정보 암호화 KEY-IN  데이타
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);                                                                  // 고객 ID
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);                                                                  // 제로페이 거래고유 번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);                                                                  // 제로페이 가맹점 식별번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                                                                  // 홈택스 팝업여부 : [Y]:OK  / [N] OR SPACE : SKIP  
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                                  // 전문길이 TLV 사용여부
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);                                                                  // 고객 정보

                // Every path writes exactly 64 characters: 64 blanks when multi-VAN use is off or
                // has no division, otherwise 36 blanks, the 2-character division and 26 blanks.
                // The final 1-character field and '\r' therefore keep their position.
                if (!string.IsNullOrEmpty(PD?.MULTI_VAN_USE) && StringUtils.isYes(PD.MULTI_VAN_USE, false))
                {
                    if (string.IsNullOrEmpty(PD?.MULTI_VAN_DIVISION))
                    {
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                                                          // 공백 : 구분없음
                    }
                    else
                    {
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 36);                                                          // 제로페이 추가항목
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.MULTI_VAN_DIVISION, 2);                                         // 다중VAN구분자
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 26);                                                          // 제로페이 추가항목
                    }
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                                                              // 은행코드
                }
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);                                                                   // 거래고유번호

                strbReq.Append('\r');                                                                                                       // BD01

                eRtn_Code = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
            }

            return eRtn_Code;
        }

        /// <summary>
        /// Like Approval_ICCard, returns UNKNOWN_ERROR for every call without sending anything.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        #endregion 함수 정의

        #region < 단순 지불수단 정의 >
        /// <summary>
        /// Always true, taken from the constant field.
        /// </summary>
        public static bool AvailableSimplePayment => _availableSimplePayment;
        /// <summary>
        /// Returns the one instance built at type initialization, so every access sees the same
        /// object.
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty => _simplePaymentProperty;

        /// <summary>
        /// Builds a service-code 8099 barcode payment request whose body embeds a nested 1010
        /// card-style block. A non-empty string in param.Param1 is sent as the barcode with input
        /// marker "B"; otherwise the barcode area is blank. The 8099 code is also stored in
        /// m_AuthReqData through its sixth constructor argument.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRtn_Code = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string tid = Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                // A Param1 that is not a string becomes null through as, which counts the same as
                // having no barcode.
                string paymentCode = param?.Param1 == null ? null : (param.Param1 as string);
                bool useBarcode = (paymentCode?.Length ?? 0) > 0;

                // Only the configured reader id is used here. Unlike card approval, there is no
                // multi-business terminal choice.
                if (string.IsNullOrEmpty(tid))
                {
                    strOutMsg = "VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // 결제 구분코드는 kis에서 외부사명이과 다르게 결제서비스로 등록되어 있으므로 단순지불수단에 대한 구분 코드를 설정
                string SERVICE_REQ_CD = "8099";
                m_AuthReqData = new CAuthReqData(strAmount.Trim(), strMonth.Trim(), strTax.Trim(), tid, null, SERVICE_REQ_CD);

                StringBuilder strbReq = new StringBuilder();
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, SERVICE_REQ_CD, 4);                                                        // 서비스코드
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, tid, 10);                                                                  // 단말기번호
                Guid guid = Guid.NewGuid();
                string guidStr = guid.ToString().Replace("-", "").Substring(0, 12);                                                                // 임의문자 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, guidStr, 12);                                                               // 단말기 트랜젝션 고유번호 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);                                // 단말기거래시간 (YYMMDDhhmmss) 12

                if (useBarcode)
                {
                    strbReq.Append("B");                                                                                                    // 입력 구분자
                }
                else
                {
                    strbReq.Append(" ");                                                                                                    // 입력 구분자
                }

                // Both arms fill 1024 characters: a 4-character length plus the barcode
                // left-justified in 1020, or 1024 blanks. For example, a 20-character barcode
                // sends the length text "20" in the 4-wide field.
                if (useBarcode)
                {
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, paymentCode.Length.ToString(), 4);                                      // 바코드길이(4)
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, paymentCode, 1020);                                                    // 바코드바이트(1020)   
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1024);                                                            // 바코드길이(4)+바코드바이트(1020)
                }

                // Nested service code for the card-style part of the body. Cancel_SimplePayment
                // writes 1050 at this position.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1010", 4);
                // A negative month sends "00". Zero or a positive month sends strMonth as given,
                // for example "0", through insertLeftZero with width 2.
                int iMonth = System.Convert.ToInt32(strMonth);
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iMonth < 0 ? "00" : strMonth, 2);                                             // 할부개월

                int iTax = System.Convert.ToInt32(strTax);
                int iService = 0;
                int iSupTotalAmount = System.Convert.ToInt32(strAmount) - iTax - iService;
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupTotalAmount.ToString(), 9);                                               // 공급가액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);                                                                   // 세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9);                                                      // 봉사료

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);                                                                   // 초기화

                strbReq.Append(" ");                                                                                                        // 입력 구분cnf
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);                                                                 // 통화코드

                // These 15 + 6 + 12 characters plus the single blank appended below occupy the 34
                // positions where Cancel_SimplePayment writes the original approval number, date,
                // transaction number and payment method. The widths must stay paired with that
                // method.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 15);                                                                  // POS암호화정보                        15

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);                                                                   // 거래길이                             6
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                                  // 선결제번호                           12

                strbReq.Append(" ");
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                                                                      // 그룹할인금액                         9
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);                                                                  // 고객 ID
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                                  // ISP 버전 정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);                                                                  // 고객 정비
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 50);                                                                  // TLV TAG
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);                                                                  // 제로페이 고객 식별자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 46);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);                                                                 // FILLER
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);                                                                 // 은련바코드정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);                                                                 // 위쳇페이바코드정보

                strbReq.Append('\r');                                                                                                       // BD01
                eRtn_Code = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
            }
            return eRtn_Code;
        }

        /// <summary>
        /// Builds an 8099 barcode cancellation from PD and the result saved at approval time.
        /// PD.APPROVAL_RAW_DATA is read as UTF-8 JSON back into a CApprovalResultMgr, so the method
        /// depends on keys written by ParseResultData's "80" branches. The barcode comes from that
        /// saved result, from param.Param3 when an external reader is configured, or is left blank.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            ECOMMON_PAYMENT_RETURN eRtn_Code = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // 카드사 tpay용 tid 설정
                string tid = string.IsNullOrEmpty(PD?.DEVICE_NO) ? Settings.Data.Payment.JTNET_READER_DEVICE_NO : PD.DEVICE_NO;
                if (string.IsNullOrEmpty(tid))
                {
                    strOutMsg = "승인 TID 값을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // An absent or empty saved result stops the cancel before any deserialization.
                if ((PD.APPROVAL_RAW_DATA?.Length ?? 0) <= 0)
                {
                    strOutMsg = "결제 승인 데이터를 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                string RMgrString = System.Text.Encoding.UTF8.GetString(PD.APPROVAL_RAW_DATA);
                // Json.NET returns null for a JSON null literal and throws on malformed text. The
                // throw is caught below and reported with UNKNOWN_ERROR.
                CApprovalResultMgr RMgr = JsonConvert.DeserializeObject<CApprovalResultMgr>(RMgrString);
                if (RMgr == null)
                {
                    strOutMsg = "결제 승인 데이터를 형식을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                string ORG_PAY_DATE = string.Empty;
                string SimplePaymentService = string.Empty;

                // The payment-method key exists only in results from detail codes 42 and 43. When
                // it is present, the saved transaction number is required; when it is absent,
                // ORG_PAY_DATE stays empty and that check is skipped.
                RMgr.FindResult("결제수단", ref SimplePaymentService);
                if ((!string.IsNullOrEmpty(SimplePaymentService)) &&
                    (!RMgr.FindResult("거래고유번호", ref ORG_PAY_DATE)))
                {
                    strOutMsg = "원거래 고유번호를 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                string paymentCode = string.Empty;
                string paymentData = string.Empty;
                // In saved-barcode mode, a missing barcode type or barcode in the saved result
                // stops the cancel. Results from detail codes 50 and 51 store no "바코드 타입" key, so
                // they stop here.
                if (Settings.SimplePaymentCancelUseSaved)
                {
                    RMgr.FindResult("바코드 타입", ref paymentCode);
                    if (!RMgr.FindResult("바코드 타입", ref paymentCode))
                    {
                        strOutMsg = "원거래 바코드를 형식을 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                    RMgr.FindResult("바코드", ref paymentData);
                    if (!RMgr.FindResult("바코드", ref paymentData))
                    {
                        strOutMsg = "원거래 바코드를 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }
                else if (Settings.UseExternalBarcodeReader)
                {
                    // External-reader mode takes the barcode from param.Param3. The marker is "B"
                    // for the SimplePaymentKakaoPay code. For the SimplePaymentZeropay code it is
                    // "B" when the barcode starts with "800" and "Q" otherwise. Any other
                    // SIMPLE_TYPE leaves the marker empty.
                    string externalBarcodeReaderData = param.Param3 as string;
                    if (string.IsNullOrEmpty(externalBarcodeReaderData))
                    {
                        strOutMsg = "취소할 바코드를 데이터를 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    paymentData = externalBarcodeReaderData;

                    if (!(string.IsNullOrEmpty(PD.SIMPLE_TYPE)))
                    {
                        if (string.Compare(CPaymentStatic.SimplePaymentKakaoPay.code, PD.SIMPLE_TYPE) == 0)
                        {
                            paymentCode = "B";
                        }
                        else if (string.Compare(CPaymentStatic.SimplePaymentZeropay.code, PD.SIMPLE_TYPE) == 0)
                        {
                            paymentCode = (paymentData.IndexOf("800") == 0) ? "B":"Q";
                        }
                    }
                }

                // m_AuthReqData is replaced only after every check above has passed, so a rejected
                // cancel leaves the previous request values in place.
                string SERVICE_REQ_CD = "8099";
                m_AuthReqData = new CAuthReqData(
                    PD.APPROVAL_AMOUNT,
                    PD.APPROVAL_MONTH.ToString(),
                    PD.APPROVAL_TAX,
                    tid,
                    null,
                    SERVICE_REQ_CD);

                int iTax = System.Convert.ToInt32(PD.APPROVAL_TAX);
                int iService = 0;
                int iSupTotalAmount = System.Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iService;

                StringBuilder strbReq = new StringBuilder();
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, SERVICE_REQ_CD, 4);                                                        // 서비스코드
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, tid, 10);                                                                  // 단말기번호
                Guid guid = Guid.NewGuid();
                string guidStr = guid.ToString().Replace("-", "").Substring(0, 12);                                                                // 임의문자 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, guidStr, 12);                                                               // 단말기 트랜젝션 고유번호 12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);                                // 단말기거래시간 (YYMMDDhhmmss) 12

                // When neither saved nor external barcode mode applies, paymentCode and
                // paymentData stay empty. The request then carries a blank marker and a 1024-blank
                // barcode area.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, string.IsNullOrEmpty(paymentCode)?" ":paymentCode, 1);                     // 입력 구분자

                if (string.IsNullOrEmpty(paymentData))
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1024);                                                            // 바코드길이
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, paymentData.Length.ToString(), 4);                                        // 바코드 길이
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, paymentData, 1020);                                                    // 바코드바이트(1020)   
                }

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1050", 4);
                // Zero months sends "00". Other months send their number's text in the 2-wide
                // field.
                strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH == 0 ? "00" : PD.APPROVAL_MONTH.ToString(), 2);             // 할부개월

                
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iSupTotalAmount.ToString(), 9);                                               // 공급가액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTax.ToString(), 9);                                                          // 세금
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iService.ToString(), 9);                                                      // 봉사료

                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);                                                                   // 초기화

                strbReq.Append(" ");                                                                                                        // 입력 구분cnf
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);                                                                 // 통화코드

                // These fields take the 34 positions the approval fills with blanks. The original
                // approval number uses 15, characters 2–7 of the stored deal date use 6 (yyMMdd
                // when the date starts with a four-digit year), the saved transaction number uses
                // 12 and the saved payment method uses 1. A deal date shorter than 8 characters
                // throws and is reported through the catch.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 15);                                                       // 원승인번호                            15
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEAL_DATE.Substring(2, 6), 6);                                          // 원거래일자yymmdd
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, ORG_PAY_DATE, 12);                                                         // 원거래고유번호                        12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, SimplePaymentService, 1);                                                        // SP구분
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);                                                                      // 그룹할인금액                         9
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);                                                                  // 고객 ID
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);                                                                  // ISP 버전 정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);                                                                  // 고객 정비
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 50);                                                                  // TLV TAG
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);                                                                  // 제로페이 고객 식별자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 46);                                                                  // 초기화
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);                                                                 // FILLER
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);                                                                 // 은련바코드정보
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);                                                                 // 위쳇페이바코드정보

                strbReq.Append('\r');                                                                                                       // BD01

                eRtn_Code = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (Exception e)
            {
                strOutMsg = e.Message;
            }

            return eRtn_Code;
        }

        #endregion < 단순 지불수단 정의>

        #region 다중 VAN 비율 설정/취득

        /// <summary>
        /// 다중 VAN 비율 설정
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Sends an "MS" ratio-setting request through RequestAblity and turns the reply into a
            // MutltiVanRatioResponse. A non-success result returns that enum value as an int in
            // result, with the reply or configuration text as message. On success the reply is
            // parsed, which yields null if parsing throws. Any exception while building or sending
            // gives result -99 with the exception message.
            try
            {
                StringBuilder strbReq = new StringBuilder();
                // Field widths are 2 + 12 + 1 + 2 + 2 + 2 + 64 + 64 = 149 characters, then '\r'.
                // The positions of the use flag, the fixed "01" and both ratios follow from this
                // order.
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "MS", 2);                  // 우선설정서비스구분
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);  // 단말기거래시간 (YYMMDDhhmmss)
                strbReq.Append(request.use ? "1" : "0");                                    // 우선 설정 사용유무
                // Both ratio fields are two characters wide, so the main values are expected
                // within 0 to 99.
                strbReq = CPaymentMgr.insertLeftZero(strbReq, request.defaultValue.main.ToString(), 2);    // 우선 설정 사용유무 : 기본값 기준 다중 VAN 비율
                strbReq.Append("01");                                                       // 고정
                strbReq = CPaymentMgr.insertLeftZero(strbReq, request.newValue.main.ToString(), 2);    // 우선 설정 사용유무 : 설정값 기준 다중 VAN 비율
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                  // FILLER
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);                  // FILLER

                strbReq.Append('\r');                                                       // BD01

                string message = null;
                // Uses the ability entry point, not the payment one. The reply, minus its first
                // four characters, is what reaches the parser.
                var code = RequestAblity(strbReq, ref message);

                //-4	전문전송실패	인수처리시 오류가 발생한경우
                //-5	승인대기	데몬이 미가동중 또는 승인데이터 수신대기중
                //-6	시간초과	시간을 설정할 경우 인수처리시 오류나 전문전송실패 발생시 시간초과 오류 발생가능
                //-7	전문송수신 매개변수오류	대외파라미터 매개변수 처리방식 잘못된 경우
                //-99	기타오류	기타오류
                if (code != ECOMMON_PAYMENT_RETURN.SUCCESS)
                {
                    // result holds the enum's integer value rather than a raw DLL code, because
                    // RequestAblity has already mapped the DLL result to an enum.
                    var response = new MutltiVanRatioResponse();
                    response.result = (int)code;
                    response.message = message;
                    return response;
                }
                else
                {
                    return parseMutltiVanRatioResponse(message);
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return new MutltiVanRatioResponse()
                {
                    result = -99,
                    message = e.Message
                };
            }
        }


        #endregion

        #region INIT JTNet VAN
        ////////////////////////////////////////////////////////////////////////////////
        // JTNet VAN 함수 정의
        ////////////////////////////////////////////////////////////////////////////////

        public static bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            // Sends the two-character "DC" command and a carriage return through FN_JTDMABLITY,
            // and reports the outcome in a dialog. Only a result of 0 counts as failure; every
            // other value, including negative ones, shows success and returns true. An exception,
            // for example when the DLL cannot be loaded, shows an error dialog and returns false.
            try
            {
                byte[] pszReqBuf = new byte[2048];
                byte[] pszResBuf = new byte[2048];

                pszReqBuf.Initialize();
                pszResBuf.Initialize();

                string strReq;
                strReq = strReq = "DC" + "\r";

                // Encoded with code page 949, while payment requests use ASCII. For this
                // ASCII-only text, both encodings produce the same bytes.
                pszReqBuf = System.Text.Encoding.GetEncoding(949).GetBytes(strReq);
                int iFN_JTDMABLITY = FN_JTDMABLITY(pszReqBuf, pszReqBuf.Length, pszResBuf, 1);

                if (iFN_JTDMABLITY == 0) //고정
                {
                    MessageBox.Error(string.Format("[데몬 연결 테스트 실패]\ntPayDeamon 실행 중인지 확인 해 주세요.", string.Empty));
                    return false;
                }
                else
                {
                    MessageBox.Inform("데몬 연결 테스트 성공");
                    return true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Error(e);
            }
            return false;
        }

        #endregion
    }
}
