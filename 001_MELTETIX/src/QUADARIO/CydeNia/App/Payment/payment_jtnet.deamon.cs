using System;
using System.Text;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using System.Runtime.InteropServices;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// JTNet 통합데몬
    /// </summary> 
    internal class CJTNet_Deamon
    {
        /// <summary>
        /// Shared by every request method and by ParseResultData, and it holds only the most recent
        /// request's values. Each Approval_/Cancel_ method replaces it with the amount, months, tax
        /// and device number of the request it is building; Approval_Cash always stores months "0".
        /// ParseResultData copies AMOUNT, MONTH, TAX and tid from it into the result. It stays null
        /// until the first request method runs. In both cash methods it is replaced before input
        /// validation, so a request rejected by those checks still overwrites it.
        /// </summary>
        public static CAuthReqData m_AuthReqData = null;

        /// <summary>
        /// 단순결제 서비스 지원 여부
        /// true(지원), false(미지원)
        /// </summary>
        private const bool _availableSimplePayment = true;

        /// <summary>
        /// 단순결제 서비스 지원 속성
        /// </summary>
        private static readonly SimplPaymentPropertyData _simplePaymentProperty = new SimplPaymentPropertyData
        (
            $"카카오페이/제로페이 결제 가능합니다.",
            new System.Collections.Generic.List<SimplePaymentService>()
            {
                CPaymentStatic.SimplePaymentKakaoPay,
                CPaymentStatic.SimplePaymentZeropay,
            }
        );

        /// <summary>
        /// 통합다몬 블럭 처리 여부
        /// </summary>
        /// <param name="_pReqBuf"></param>
        /// <param name="_lReqBufLen"></param>
        /// <param name="_pResBuf"></param>
        /// <param name="_lMinTimeOut"></param>
        /// <returns></returns>
        [DllImport("JTPosSeqDmDll.dll")]
        private static extern int FN_JTDMABLITY(byte[] _pReqBuf, Int32 _lReqBufLen, byte[] _pResBuf, Int32 _lMinTimeOut);

        /// <summary>
        /// 신유형 승인요청
        /// </summary>
        /// <param name="_pReqBuf"></param>
        /// <param name="_lReqBufLen"></param>
        /// <param name="_pResBuf"></param>
        /// <param name="_lMinTimeOut"></param>
        /// <returns></returns>
        [DllImport("JTPosSeqDmDll.dll")]
        private static extern int FN_JTDMAUTHREQ(byte[] _pReqBuf, Int32 _lReqBufLen, byte[] _pResBuf, Int32 _lMinTimeOut);

        /// <summary>
        /// 구유형 승인요청
        /// </summary>
        /// <param name="strbReq"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(StringBuilder strbReq, ref string strOutMsg)
        {
            // Sends one request text to the native approval function and turns the reply buffer
            // into text. A return of 1 gives SUCCESS. A return of -1 gives a fixed
            // configuration-error message. Any other value passes the decoded reply back. Both
            // non-success cases return COMMON_DISPLAY_RECEIVE_MSG, which tells the caller to show
            // strOutMsg. Result is declared Int64 but only ever holds the int the native call
            // returns.
            Int64 Result = 0;

            // RecvData is the fixed 2048-byte area the native call writes into, so its size bounds
            // the reply that can come back. SendData is replaced by the encoded request a few
            // lines down, so the length actually passed is that of the request text.
            byte[] SendData = new byte[2048];
            byte[] RecvData = new byte[2048];
            SendData.Initialize();
            RecvData.Initialize();

            // Encoding.ASCII turns every character above 0x7F into '?', so request fields must
            // hold only ASCII text to arrive unchanged. Each character becomes one byte, so
            // SendData.Length equals the request's character count.
            SendData = Encoding.ASCII.GetBytes(strbReq.ToString());

            // The last argument is the minimum wait in seconds, set to 1 as the inline note says.
            // The branches below treat 1, -1 and every other value differently.
            Result = FN_JTDMAUTHREQ(SendData, SendData.Length, RecvData, 1);//[최소 대기시간(초)]을 1로 설정하여 실시간 통신을 유도

            if (Result == 1)
            {
                // The whole 2048-byte buffer is decoded with code page 949 (Korean), not just the
                // part the native side filled. Bytes left at zero therefore become '\0' characters
                // at the end of the string. The text is longer than the reply itself, but fixed
                // positions from its start are unaffected.
                strOutMsg = Encoding.GetEncoding(949).GetString(RecvData); //byte[] to 한글
                // The first four characters are the interface type and are dropped. The length
                // check stops Substring from throwing, so text of four characters or fewer is
                // returned whole. A 2048-character decoded text comes back as 2044 characters.
                if (strOutMsg.Length > 4)
                {
                    strOutMsg = strOutMsg.Substring(4); //인터페이스 유형 자르기
                }

                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else if (Result == -1)
            {
                // Only -1 gets this fixed text. On this path the buffer is not read, and whatever
                // the native side wrote is ignored.
                strOutMsg = "함수 승인 요청 오류(환경 설정)";

                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
            else
            {
                // Any other return value, including 0, is treated as a reply that carries a
                // message. It is decoded and trimmed exactly as on success, so the caller can show
                // or parse the same form.
                strOutMsg = Encoding.GetEncoding(949).GetString(RecvData); //byte[] to 한글
                if (strOutMsg.Length > 4)
                {
                    strOutMsg = strOutMsg.Substring(4); //인터페이스 유형 자르기
                }

                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
            }
        }

        /// <summary>
        /// 응답데이터 파싱
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="rep"></param>
        /// <param name="RMgr"></param>
        /// <param name="strRefExplain"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Splits one reply into keyed fields on RMgr and maps it to a result code. rep must
            // have at least four characters: the first two select the layout (10 card approval, 50
            // card cancel, 80 plus a sub-code), and Substring throws on shorter text. Each branch
            // reads consecutive fixed-width fields. PluseOffset(n) skips n characters, and
            // ParseResult(key, n[, option]) stores the next n under key, so changing one width
            // moves every later field. Positions below count from 0 at the start of rep.
            if(rep == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Create receives the reply, a length of 3072 and the caller's Result object. If it
            // reports failure, nothing is parsed and strRefExplain is left as the caller passed
            // it, as it also is on the null check above.
            if(RMgr.Create(rep, 3072, Result) == false)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
                        
            // code and codeSub are characters 0-1 and 2-3. PluseOffset(4) then steps past them, so
            // the first field read starts at position 4.
            string code = rep.Substring(0, 2);
            string codeSub = rep.Substring(2, 2);
            RMgr.PluseOffset(4);

            // Card approval layout. Amount, months and tax are not read from the reply but copied
            // from m_AuthReqData, so m_AuthReqData must describe the request this reply answers.
            // If it is still null, the next line throws, and this method does not catch it.
            if (code == "10")
            {
                //신용카드 승인
                RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);
                // The device number is added only when the stored request has a non-empty tid.
                // Results for requests without one carry no DEVICE_NO key.
                if (string.IsNullOrEmpty(m_AuthReqData?.tid) == false)
                {
                    RMgr.Add(CPaymentStatic.DEVICE_NO, m_AuthReqData.tid);
                }

                // These seven skips cover 10+12+10+10+32+12+5 = 91 characters. With the 4 code
                // characters already passed, the packet type is at position 95 and the return code
                // at 96-99. Every other branch starts with the same 91 characters, so all layouts
                // share these two positions.
                RMgr.PluseOffset(10);
                RMgr.PluseOffset(12);
                RMgr.PluseOffset(10);
                RMgr.PluseOffset(10);
                RMgr.PluseOffset(32);
                RMgr.PluseOffset(12);
                RMgr.PluseOffset(5);

                // Only an explicit "E" stops parsing. Any other value, "A" or a blank included,
                // continues. The early return skips RETURN_CODE and the final check, and it always
                // sets the fixed packet-type text.
                RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1);
                string strRefResult = "";
                RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref strRefResult);
                if (strRefResult == "E")
                {
                    //응답전문 Packet Type오류(정상응답:A로 전송)
                    strRefExplain = "응답전문 에러(페킷타입)";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4);
                string strRefResult2 = "";
                RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult2);

                // Both branches consume 36 characters: 12+12+12 on success, a 36-character message
                // otherwise. This keeps the following fields at position 136 onward either way. On
                // failure the message goes straight into strRefExplain, which the final check then
                // keeps.
                if (strRefResult2 == "0000")
                {
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12);
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12);
                    string strRefResult3 = "";
                    RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strRefResult3);
                    // The 12-character date has a two-digit year. Prefixing "20" makes it 14
                    // characters with a four-digit year, the yyyyMMdd-first form that Cancel_Cash
                    // and Cancel_CreditCard slice from PD.DEAL_DATE.
                    strRefResult3 = "20" + strRefResult3;
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, strRefResult3);

                    RMgr.PluseOffset(12);
                }
                else
                {
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 36);
                    RMgr.FindResult(CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);
                }

                // After 15 skipped characters, the issuer and purchaser code/name pairs take
                // 4+20+4+20 = 48 characters, positions 151 to 198.
                RMgr.PluseOffset(15);
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4);
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4);
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20);

                // The skips total 327 characters: 2+1+1+1, six 9-character fields (54), then
                // 60+16+64+128. That puts the card number at positions 526-545.
                RMgr.PluseOffset(2);
                RMgr.PluseOffset(1);
                RMgr.PluseOffset(1);
                RMgr.PluseOffset(1);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(60);
                RMgr.PluseOffset(16);
                RMgr.PluseOffset(64);
                RMgr.PluseOffset(128);

                // The 20-character printable card number is read, trimmed of surrounding spaces
                // and written back under the same key through SetResult, replacing the padded
                // value.
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 20);
                string strRefResult4 = "";
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strRefResult4);
                strRefResult4 = strRefResult4.Trim();
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, strRefResult4);

                // Six 28-character fields and then 400 more are skipped, ending at position 1114.
                // Nothing after them is read here. The outcome is decided by the common
                // RETURN_CODE check after the branches.
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(400);
            }
            else if (code == "50")
            {
                //신용카드 취소
                RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                // Card cancellation layout. Like the approval branch it takes amount, months and
                // tax from m_AuthReqData, but it does not add DEVICE_NO from the stored tid.
                RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                // Same 91-character run as the approval layout, so the packet type is again at
                // position 95 and the return code at 96-99.
                RMgr.PluseOffset(10);
                RMgr.PluseOffset(12);
                RMgr.PluseOffset(10);
                RMgr.PluseOffset(10);
                RMgr.PluseOffset(32);
                RMgr.PluseOffset(12);
                RMgr.PluseOffset(5);

                //응답구분(E/A)
                RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1);
                string strRefResult = "";
                RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref strRefResult);
                if (strRefResult == "E")
                {
                    //응답전문 Packet Type오류(정상응답:A로 전송)
                    strRefExplain = "응답전문 에러(페킷타입)";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                //응답코드
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4);
                string strRefResult2 = "";
                RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult2);

                // On success, 36 characters are read as approval number, date and a 12-character
                // PURCHASE_COMPANY_CODE. On failure, the 36-character message goes to
                // strRefExplain instead. Position 136 follows either way, and the date gets the
                // same "20" prefix as in the approval layout.
                if (strRefResult2 == "0000")
                {
                    //승인번호
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12);
                    //거래일자
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12);
                    string strRefResult3 = "";
                    RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strRefResult3);
                    strRefResult3 = "20" + strRefResult3;
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, strRefResult3);

                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 12);
                }
                else
                {
                    //응답메시지
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 36);
                    RMgr.FindResult(CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);
                }

                // From 136, 20+9+9+9 = 47 characters and then 268 more are skipped. The card
                // number is at 451-470, and the six 28-character fields skipped afterwards end at
                // 639. This layout reads no issuer or purchaser names apart from the success-only
                // purchase code above.
                RMgr.PluseOffset(20);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);
                RMgr.PluseOffset(9);

                RMgr.PluseOffset(60);
                RMgr.PluseOffset(16);
                RMgr.PluseOffset(64);
                RMgr.PluseOffset(128);

                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 20);
                string strRefResult4 = "";
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strRefResult4);
                strRefResult4 = strRefResult4.Trim();
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, strRefResult4);

                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
                RMgr.PluseOffset(28);
            }
            else if (code == "80")
            {
                // Sub-code layouts for barcode and simple payments. The stored tid is added before
                // the sub-code is checked, so even the rejected sub-codes 40 and 41 leave
                // DEVICE_NO on RMgr. Those two return UNKNOWN_ERROR with text that ends in the
                // four code characters, for example "(8040)".
                if (string.IsNullOrEmpty(m_AuthReqData?.tid) == false)
                {
                    RMgr.Add(CPaymentStatic.DEVICE_NO, m_AuthReqData.tid);
                }
                if (string.Compare("40", codeSub) == 0)
                {
                    strRefExplain = $"카카오페이 승인조회는 응답은 지원하지 않습니다.({code}{codeSub})";
                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }
                else if (string.Compare("41", codeSub) == 0)
                {
                    strRefExplain = $"카카오페이 취소조회는 응답은 지원하지 않습니다.({code}{codeSub})";
                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }
                else if (string.Compare("42", codeSub) == 0)
                {
                    //신용카드 결제

                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentKakaoPay.code);
                    // Sub-code 42 tags the result with the SimplePaymentKakaoPay code and takes
                    // months and tax from m_AuthReqData, but not the amount. AMOUNT is read from
                    // the reply further down.
                    RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                    RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                    // Here the 10 characters after the code are read as DEVICE_NO instead of
                    // skipped. The reply's own device number is therefore parsed after the one
                    // added from m_AuthReqData. 10 plus the 81 skipped characters put the packet
                    // type at position 95 again.
                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    //응답구분(E/A)
                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1);
                    string strRefResult = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref strRefResult);
                    if (strRefResult == "E")
                    {
                        //응답전문 Packet Type오류(정상응답:A로 전송)
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    //응답코드
                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4);
                    string strRefResult2 = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult2);

                    // This success block is 10+14+12 = 36 characters, and the 14-character date
                    // already has its full year, so no prefix is added. A failure skips the same
                    // 36 characters without reading a message. strRefExplain then keeps the
                    // caller's text until the final fallback.
                    if (strRefResult2 == "0000")
                    {
                        //승인번호
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 10);
                        //거래일자
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14);

                        RMgr.PluseOffset(12);
                    }
                    else
                    {
                        RMgr.PluseOffset(36);
                    }

                    // The one-character value at position 136 is stored under the literal key
                    // "결제수단" and copied to SIMPLE_TYPE_SUB. Cancel_SimplePayment looks up this
                    // key, "거래고유번호", "바코드 타입" and "바코드" in a stored result, so these literal
                    // strings must stay identical in both methods.
                    string SIMPLE_TYPE_SUB = null;
                    RMgr.ParseResult("결제수단", 1);
                    RMgr.FindResult("결제수단", ref SIMPLE_TYPE_SUB);
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE_SUB, SIMPLE_TYPE_SUB);


                    // 거래고유번호 takes 137-148. The amount (149-160) and the discount (161-172) are 12
                    // characters each with the leading-zero option applied. For example,
                    // "000000015000" would be stored as "15000" if the option removes leading '0'
                    // characters as its name says.
                    RMgr.ParseResult("거래고유번호", 12);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
                    RMgr.ParseResult("할인금액", 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);

                    // The issuer and purchaser code/name pairs run from 173 to 220. The card
                    // number here is 100 characters (221-320) trimmed on both sides, unlike the
                    // 20-character field in the card layouts.
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20);
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 100, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);

                    // 16+8+16+20 = 60 characters are skipped, and RETURN_MESSAGE takes 381-430.
                    // This message is stored on RMgr but not copied to strRefExplain. The 470
                    // skipped characters that follow put the barcode type at 901.
                    RMgr.PluseOffset(16);
                    RMgr.PluseOffset(8);
                    RMgr.PluseOffset(16);
                    RMgr.PluseOffset(20);

                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 50);

                    RMgr.PluseOffset(470);

                    // The one-character barcode type is at 901 and the 37-character barcode at
                    // 902-938. Cancel_SimplePayment requires both keys when
                    // SimplePaymentCancelUseSaved is on, so it can resend the original type and
                    // barcode.
                    RMgr.ParseResult("바코드 타입", 1);
                    RMgr.ParseResult("바코드", 37);

                }
                else if (string.Compare("43", codeSub) == 0)
                {
                    //부분 신용카드 결제

                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentKakaoPay.code);

                    // Sub-code 43 reads the same positions as 42 but adds only SIMPLE_TYPE up
                    // front. It adds no months, tax or amount from m_AuthReqData, so the amount
                    // comes only from the reply and MONTH and TAX are not set by this branch.
                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    //응답구분(E/A)
                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1);
                    string strRefResult = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref strRefResult);
                    if (strRefResult == "E")
                    {
                        //응답전문 Packet Type오류(정상응답:A로 전송)
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    //응답코드
                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4);
                    string strRefResult2 = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult2);

                    // Same 36-character success/failure block as sub-code 42, which keeps 결제수단 at
                    // position 136 and the rest of the layout aligned.
                    if (strRefResult2 == "0000")
                    {
                        //승인번호
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 10);
                        //거래일자
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 14);

                        RMgr.PluseOffset(12);
                    }
                    else
                    {
                        RMgr.PluseOffset(36);
                    }

                    // Same key strings as sub-code 42, so a stored result from either sub-code can
                    // be read back by Cancel_SimplePayment in the same way.
                    string SIMPLE_TYPE_SUB = null;
                    RMgr.ParseResult("결제수단", 1);
                    RMgr.FindResult("결제수단", ref SIMPLE_TYPE_SUB);
                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE_SUB, SIMPLE_TYPE_SUB);

                    RMgr.ParseResult("거래고유번호", 12);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
                    RMgr.ParseResult("할인금액", 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);

                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20);
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 100, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);

                    RMgr.PluseOffset(16);
                    RMgr.PluseOffset(8);
                    RMgr.PluseOffset(16);
                    RMgr.PluseOffset(20);

                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 50);

                    RMgr.PluseOffset(470);

                    RMgr.ParseResult("바코드 타입", 1);
                    RMgr.ParseResult("바코드", 37);

                }
                else if (string.Compare("50", codeSub) == 0)
                {
                    //간편 결제

                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentZeropay.code);
                    // Sub-code 50 tags the result with the SimplePaymentZeropay code and adds
                    // amount, months and tax from m_AuthReqData. AMOUNT is also parsed from the
                    // reply at 199-210, so the key is written twice, and how RMgr treats the
                    // repeat decides which value remains.
                    RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                    RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                    RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                    // DEVICE_NO read plus 81 skipped characters, so the packet type is at 95 and
                    // the return code at 96-99, as in the other layouts.
                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    //응답구분(E/A)
                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1);
                    string strRefResult = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref strRefResult);
                    if (strRefResult == "E")
                    {
                        //응답전문 Packet Type오류(정상응답:A로 전송)
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    //응답코드
                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4);
                    string strRefResult2 = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult2);

                    // Success reads approval number, date and 거래고유번호, 12 characters each. Failure
                    // skips the same 36, so MEMBER_STORE_NO starts at 136 either way. This means
                    // 거래고유번호 is stored only for a successful reply.
                    if (strRefResult2 == "0000")
                    {
                        //승인번호
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12);

                        //거래일자
                        var dealDateStr = string.Empty;
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12);
                        RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref dealDateStr);
                        // The century comes from the running clock: the first two digits of the
                        // current four-digit year are put in front of the two-digit-year date,
                        // turning 12 characters into 14. The card layouts use a fixed "20"
                        // instead.
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, DateTime.Now.ToString("yyyy").Substring(0, 2) + dealDateStr);

                        RMgr.ParseResult("거래고유번호", 12);
                    }
                    else
                    {
                        RMgr.PluseOffset(36);
                    }

                    // Member store number at 136-150, issuer pair at 151-174, purchaser pair at
                    // 175-198, and amount at 199-210 with the leading-zero option. 12 skipped
                    // characters follow, so position 223 comes next.
                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15);

                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20);

                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20);

                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
                    RMgr.PluseOffset(12);


                    // Five space-trimmed fields of 3+20+10+20+20 = 73 characters run from 223 to
                    // 295. The 50+64 = 114 skipped characters after them put the barcode at 410.
                    RMgr.ParseResult("펌뱅킹 대표기관코드", 3, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 이용기관코드", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 하위이용기관코드", 10, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 전문번호", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 부가정보", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);

                    RMgr.PluseOffset(50);
                    RMgr.PluseOffset(64);


                    // This barcode is 38 characters at 410-447, and this layout writes no "바코드 타입"
                    // key. Cancel_SimplePayment's saved-data path looks that key up, so results
                    // from this layout give it no stored type.
                    RMgr.ParseResult("바코드", 38);
                    RMgr.PluseOffset(26);

                    // After 26 skipped characters, six trimmed 28-character message lines run from
                    // 474 to 641. They are stored under RETURN_MESSAGE through RETURN_MESSAGE6 but
                    // not copied into strRefExplain.
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE5, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE6, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);

                }
                else if (string.Compare("51", codeSub) == 0)
                {
                    //간편 취소

                    RMgr.Add(CPaymentStatic.SIMPLE_TYPE, CPaymentStatic.SimplePaymentZeropay.code);
                    // Sub-code 51 reads exactly the same layout, keys and positions as sub-code
                    // 50. A width changed in one branch is not reflected in the other.
                    RMgr.Add(CPaymentStatic.AMOUNT, m_AuthReqData.AMOUNT);
                    RMgr.Add(CPaymentStatic.MONTH, m_AuthReqData.MONTH);
                    RMgr.Add(CPaymentStatic.TAX, m_AuthReqData.TAX);

                    RMgr.ParseResult(CPaymentStatic.DEVICE_NO, 10);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(10);
                    RMgr.PluseOffset(32);
                    RMgr.PluseOffset(12);
                    RMgr.PluseOffset(5);

                    //응답구분(E/A)
                    RMgr.ParseResult(CPaymentStatic.PACKET_TYPE, 1);
                    string strRefResult = "";
                    RMgr.FindResult(CPaymentStatic.PACKET_TYPE, ref strRefResult);
                    if (strRefResult == "E")
                    {
                        //응답전문 Packet Type오류(정상응답:A로 전송)
                        strRefExplain = "응답전문 에러(페킷타입)";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    //응답코드
                    RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4);
                    string strRefResult2 = "";
                    RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult2);

                    if (strRefResult2 == "0000")
                    {
                        //승인번호
                        RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 12);

                        //거래일자
                        var dealDateStr = string.Empty;
                        RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 12);
                        RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref dealDateStr);
                        // Same clock-based century prefix as sub-code 50, giving a 14-character
                        // date.
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, DateTime.Now.ToString("yyyy").Substring(0, 2) + dealDateStr);

                        RMgr.ParseResult("거래고유번호", 12);
                    }
                    else
                    {
                        RMgr.PluseOffset(36);
                    }

                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 15);

                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 20);

                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 4);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 20);

                    RMgr.ParseResult(CPaymentStatic.AMOUNT, 12, EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING);
                    RMgr.PluseOffset(12);


                    RMgr.ParseResult("펌뱅킹 대표기관코드", 3, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 이용기관코드", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 하위이용기관코드", 10, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 전문번호", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult("펌뱅킹 부가정보", 20, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);

                    RMgr.PluseOffset(50);
                    RMgr.PluseOffset(64);


                    RMgr.ParseResult("바코드", 38);
                    RMgr.PluseOffset(26);

                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE5, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE6, 28, EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE);

                }
                else
                {
                    // Any other sub-code fills strRefExplain only when the caller left it empty,
                    // so existing text is preserved. The message ends with the four code
                    // characters, for example "(8099)" for code 80 with sub-code 99.
                    if (string.IsNullOrEmpty(strRefExplain))
                    {
                        strRefExplain = $"지원하지 않는 응답코드 입니다.({code}{codeSub})";
                    }

                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }

            }
            else
            {
                // Codes other than 10, 50 and 80 return before any field is parsed and leave
                // strRefExplain untouched. RMgr has already been created from the reply by this
                // point.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // Common outcome for every branch that parsed to the end. "0000" overwrites
            // strRefExplain with the fixed success text. Any other code keeps the message set
            // earlier (the 36-character message in the 10 and 50 layouts) or the caller's text. If
            // both are empty, a fixed no-message text is used.
            string strRefResult10 = "";
            RMgr.FindResult(CPaymentStatic.RETURN_CODE, ref strRefResult10);
            if (strRefResult10 == "0000")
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
        /// 현금 승인처리
        /// </summary>
        /// <param name="iComPort"> 카드리더기 포트 </param>
        /// <param name="strDeal_Separation"> 거래구분 { “10”:소득공제, “20” : 지출증빙, “30” : 자진발급} </param>
        /// <param name="strAmount"> 총액 </param>
        /// <param name="strService"> 봉사료 </param>
        /// <param name="strTax"> 세금 </param>
        /// <param name="bOutput_Display"> 전문출력창 표시여부 { TRUE:출력, FALSE:비출력} </param>
        /// <param name="bMulti_Dealer"> 다중사업자 여부 </param>
        /// <param name="strTerminal_No"> POS 단말기 번호(다중사업자인 경우 필수 입력) </param>
        /// <param name="bOutput_Statement"> Pos에서 결제내역서 출력 </param>
        /// <param name="bTax_free"> 과세/면세 여부 </param>
        /// <param name="strInMsg"> ---- </param>
        /// <param name="strOutMsg"> 에러 메시지 </param>		
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display,
                    bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Builds a cash-receipt approval request (code 5010) and sends it through
            // Request_ProcessInfo. Result starts as UNKNOWN_ERROR. An exception from trimming,
            // number conversion or the native call is therefore returned as UNKNOWN_ERROR with the
            // exception message in strOutMsg.
            ECOMMON_PAYMENT_RETURN Result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                // Months are fixed to "0" for cash, and the device number comes from settings.
                // Trim() on a null strAmount or strTax throws, which the catch reports.
                m_AuthReqData = new CAuthReqData(strAmount.Trim(), "0", strTax.Trim(), MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO);

                //거래구분
                int nDeal_SerarationIndex = 0;
                // strDeal_Separation must parse as an integer; text that does not parse returns
                // INPUT_METHOD_PARAMETER before anything is built. The cast on the next line
                // accepts any integer, so a value that matches no enum member is only stopped by
                // the switch default further down.
                if (CPaymentMgr.ParseText2Int(strDeal_Separation, ref nDeal_SerarationIndex) == false)
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                PAYMENT_CASH_DEAL_SEPARATION eDealSeparationIndex = (PAYMENT_CASH_DEAL_SEPARATION)nDeal_SerarationIndex;


                // The request is built left to right. Each insertLeftJustify or insertLeftZero
                // call appends one field of the stated width, so the order and widths of these
                // calls are the layout the native side reads.
                StringBuilder strbReq = new StringBuilder();
                // 전문코드 (L4)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "5010", 4);
                // 단말기번호 (L10)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO, 10);
                // 거래번호(L12)
                var Guid = System.Guid.NewGuid();
                // The deal number is the first 12 hexadecimal digits of a new GUID with the dashes
                // removed, so each request gets a fresh 12-character value. The timestamp that
                // follows uses yyMMddHHmmss, exactly 12 characters.
                var TSeqDealNo = Guid.ToString().Replace("-", "").Substring(0, 12);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, TSeqDealNo, 12);
                // 거래일시(L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);
                // S -> z or 1형 , Y -> 2 or 4 형
                strbReq.Append(eDealSeparationIndex == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "K" : " ");
                // Track1 ( L1, R100 )
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, eDealSeparationIndex == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "110100001234=" : " ", 100);

                // Just above, VOLUNTARY sends "K" as the one-character type and a fixed value in
                // the 100-character track field. Every other separation sends a space and a blank
                // track. Convert.ToInt32 throws on text that is not a number, which the catch
                // reports.
                int iTax = Convert.ToInt32(strTax);
                int iServiceCash = 0;

                // The sent trade amount is the total minus tax minus service, with service fixed
                // at 0. For example, strAmount "11000" and strTax "1000" give 10000. The tax field
                // after it is written from strTax as passed, not from iTax.
                int iTradeCash = Convert.ToInt32(strAmount) - iTax - iServiceCash;

                // 거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTradeCash.ToString(), 9);
                // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);
                // 봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iServiceCash.ToString(), 9);


                // The one-character application code is "1" for EVIDENCE and "0" for DEDUCTION and
                // VOLUNTARY. Any other enum value returns INPUT_METHOD_PARAMETER after the request
                // has been partly built, so nothing is sent.
                switch (eDealSeparationIndex)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                        // 신청코드 (R1)
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                        // 신청코드 (R1)
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY:
                        // 자진발급 신청코드
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // 원거래일자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);
                // 취소원거래번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 암호화 신청 (L1,'1':암호화, '0':평문, ' ':사용안함 > 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
                // 할인금액 (R9)
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);
                // 일련번호 (L10)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
                // 승인번호 (L16)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);
                // 요청KIS일련번호 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 원KIS일련번호 (L20)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
                // 사용자 임시저장 필드 (L128)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);
                // 전문끝 표지(X1, 0x0d)
                strbReq.Append('\x0d');


                // Every field after the application code is blank or zero for a new approval,
                // since there is no original date or number. The closing 0x0D marks the end of the
                // text. Request_ProcessInfo's code and message are returned unchanged.
                Result = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (System.Exception e)
            {
                strOutMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// 신용승인 처리
        /// </summary>
        /// <param name="iComPort"> 카드리더기 포트 </param>
        /// <param name="strAmount"> 총액 </param>
        /// <param name="strMonth"> 할부 개월 수 </param>
        /// <param name="strService"> 봉사료 </param>
        /// <param name="strTax"> 세금 </param>
        /// <param name="bOutput_Display"> 전문출력창 표시여부 { TRUE:출력, FALSE:비출력} </param>
        /// <param name="bMulti_Dealer"> 다중사업자 여부 </param>
        /// <param name="strTerminal_No"> POS 단말기 번호(다중사업자인 경우 필수 입력) </param>
        /// <param name="bOutput_Statement"> Pos에서 결제내역서 출력 </param>
        /// <param name="bTax_free"> 과세/면세 여부 </param>
        /// <param name="param"> 리모콘 사용여부, 1.원격결제 사용여부 </param>
        /// <param name="strInMsg"> ---- </param>
        /// <param name="strOutMsg"> 에러 메시지 </param>		
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth,
                string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
                bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Builds a card approval request (code 1010) with installment months and sends it
            // through Request_ProcessInfo. If the device number cannot be determined, the method
            // returns COMMON_DISPLAY_RECEIVE_MSG with a message before m_AuthReqData is replaced.
            ECOMMON_PAYMENT_RETURN Result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string deviceNo = MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                // isOnlineCardReader is false only when param.Param1 is non-null and true; a null
                // param or null Param1 gives true. A non-null Param1 that is not a bool makes the
                // cast throw, which the catch reports.
                var isOnlineCardReader = !(param?.Param1 != null && (bool)param.Param1 == true); //리모콘 사용여부

                //오프PG 다중사업자 사용여부 확인
                if (isOnlineCardReader && MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.use_multi_business == true)
                {
                    // tid_2 replaces the reader device number only in the online, multi-business
                    // case. An empty tid_2 stops the request here rather than falling back to the
                    // reader number.
                    var _deviceNo = MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_2;
                    if (string.IsNullOrEmpty(_deviceNo))
                    {
                        strOutMsg = $"오프PG TID 값이 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                    else
                    {
                        deviceNo = _deviceNo;
                    }
                }

                // Checked after the substitution above, so it only triggers when the settings
                // device number is empty on a path that did not use tid_2.
                if (string.IsNullOrEmpty(deviceNo))
                {
                    strOutMsg = $"VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // Set only after the device checks pass. It holds the trimmed amount, months and
                // tax and the device number actually sent, which ParseResultData later copies into
                // the result.
                m_AuthReqData = new CAuthReqData(strAmount.Trim(), strMonth.Trim(), strTax.Trim(), deviceNo);

                StringBuilder strbReq = new StringBuilder();
                // 전문코드 (L4)  
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1010", 4);
                // 단말기번호 (L10)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, deviceNo, 10);
                // 거래번호(L12)
                var Guid = System.Guid.NewGuid();
                // Same GUID-based 12-character deal number as the other requests, followed by the
                // 12-character yyMMddHHmmss timestamp, a blank type character and a blank
                // 100-character track.
                var TSeqDealNo = Guid.ToString().Replace("-", "").Substring(0, 12);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, TSeqDealNo, 12);
                // 거래일시(L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);
                // S -> z or 1형 , Y -> 2 or 4 형
                strbReq.Append(" ");
                // Track1 ( L1, R100 )
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 100);
                // 할부개월 (R2)
                int iMonth = Convert.ToInt32(strMonth);
                // Months of 0 are sent as "00". Any other value is sent from strMonth through
                // insertLeftZero into two characters, so "3" fills the field with a leading zero.
                // Convert.ToInt32 on the line above throws on text that is not a number.
                if (iMonth == 0)
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, strMonth, 2);
                }

                int iTax = Convert.ToInt32(strTax);
                int iServiceTerminal = 0;

                // Trade amount = total - tax - 0 service, the same arithmetic as Approval_Cash.
                // Amount, tax and service are 9-character fields, followed by the three-character
                // "KRW" currency code.
                int iTradeTerminal = Convert.ToInt32(strAmount) - iTax - iServiceTerminal;

                // 거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTradeTerminal.ToString(), 9);
                // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);
                // 봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iServiceTerminal.ToString(), 9);

                // 거래통화코드( R3)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);
                // 원거래일자
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);
                // 취소원거래번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 몰 승인번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 원KIS가맹점번호 (L3)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);
                // 사용자 트랜잭션 구분코드 (L2)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);
                //DCC 환율 예비 사용 (L8, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 8);
                //DCC 통화금액 예비사용 (R9, 사용안함)
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);

                //지불형태 (L18, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 18);
                //몰 URL (L24, VAN거래시 생략가능 > 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 24);
                //PVT 인증지시서 (L10, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
                //CAVV (L16, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);
                //SET거래인경우 필수(명품SET인경우) (L32, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);
                //SET데이터 예비 (L64, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);
                // 원KIS일련번호 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                //  경품 (L52, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);
                // 사용자 임시저장 필드 (L64)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);
                //응답KIS일련번호 요청 (L1,'1':요청, ' ':사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
                //전문끝 표지(X1, 0x0d)
                strbReq.Append('\x0d');

                // After the currency, every field is blank or zero for a new approval, in the
                // fixed widths given by the inline notes, ending with 0x0D. The returned code and
                // message come straight from Request_ProcessInfo.
                Result = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (System.Exception e)
            {
                strOutMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// IC 카드 승인
        /// </summary>
        /// <param name="iComPort"></param>
        /// <param name="strAmount"></param>
        /// <param name="strService"></param>
        /// <param name="strTax"></param>
        /// <param name="bOutput_Display"></param>
        /// <param name="bMulti_Dealer"></param>
        /// <param name="strTerminal_No"></param>
        /// <param name="bOutput_Statement"></param>
        /// <param name="bTax_free"></param>
        /// <param name="strInMsg"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService,
                    string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
                    ref string strInMsg, ref string strOutMsg)
        {
            // Sends nothing and returns UNKNOWN_ERROR for every call, leaving strOutMsg as the
            // caller passed it.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// 현금 취소
        /// </summary>
        /// <param name="iComPort"> 카드리더기 포트 </param>
        /// <param name="PD"> 결제 정보 </param>
        /// <param name="eCancelReasonCode"> 취소사유코드 </param>
        /// <param name="bOutput_Display"> 전문출력창 표시여부 { TRUE:출력, FALSE:비출력} </param>
        /// <param name="bMulti_Dealer"> 다중사업자 여부 </param>
        /// <param name="strTerminal_No"> POS 단말기 번호(다중사업자인 경우 필수 입력) </param>
        /// <param name="bOutput_Statement"> Pos에서 결제내역서 출력 </param>
        /// <param name="strInMsg"> --- </param>
        /// <param name="strOutMsg"> 에러 메일 </param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                    ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer,
                    string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Builds a cash-receipt cancellation (code 5050) from a stored payment detail. Amount,
            // months, tax, separation, original date and approval number all come from PD. The
            // request uses PD.DEVICE_NO when it is non-empty and the settings value otherwise.
            // m_AuthReqData always records the settings value.
            ECOMMON_PAYMENT_RETURN Result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string approvalAmount = PD.APPROVAL_AMOUNT;
                int approvalMonth = PD.APPROVAL_MONTH;
                m_AuthReqData = new CAuthReqData(approvalAmount, approvalMonth.ToString(), PD.APPROVAL_TAX, MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO);
                int nDeal_SerarationIndex = 0;
                // PD.APPROVAL_CASH_DEAL_SEPARATION goes through the same parse and the same three
                // cases as in Approval_Cash. Unparseable text returns INPUT_METHOD_PARAMETER with
                // m_AuthReqData already replaced.
                if (CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref nDeal_SerarationIndex) == false)
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }
                PAYMENT_CASH_DEAL_SEPARATION eDealSeparationIndex = (PAYMENT_CASH_DEAL_SEPARATION)nDeal_SerarationIndex;


                StringBuilder strbReq = new StringBuilder();
                // 전문코드 (L4)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "5050", 4);
                // 단말기번호 (L10)
                if (string.IsNullOrEmpty(PD.DEVICE_NO))
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO, 10);
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEVICE_NO, 10);
                }
                // 거래번호(L12)
                var Guid = System.Guid.NewGuid();
                var TSeqDealNo = Guid.ToString().Replace("-", "").Substring(0, 12);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, TSeqDealNo, 12);
                // 거래일시(L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);
                // S -> z or 1형 , Y -> 2 or 4 형
                strbReq.Append(eDealSeparationIndex == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "K" : " ");
                // Track1 ( L1, R100 )
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, eDealSeparationIndex == PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY ? "110100001234=" : " ", 100);

                // Same split as Approval_Cash: PD.APPROVAL_AMOUNT minus PD.APPROVAL_TAX minus a
                // service of 0. Both must be integer text, or Convert.ToInt32 throws into the
                // catch.
                int iTax = Convert.ToInt32(PD.APPROVAL_TAX);
                int iServiceCash = 0;

                int iTradeCash = Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iServiceCash;

                // 거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTradeCash.ToString(), 9);
                // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_TAX, 9);
                // 봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iServiceCash.ToString(), 9);

                // Same mapping as in Approval_Cash: "1" for EVIDENCE, "0" for the other two, and
                // INPUT_METHOD_PARAMETER for any other value before sending.
                switch (eDealSeparationIndex)
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                        // 발급신청코드
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                        // 신청코드 (R1)
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY:
                        // 자진발급 신청코드
                        strbReq = CPaymentMgr.insertLeftJustify(strbReq, "0", 1);
                        break;
                    default:
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                // 원거래일자 (L6, YYMMDD)
                int approveYear = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                // PD.DEAL_DATE must begin with yyyyMMdd. Its first eight characters are turned
                // into a DateTime and written as yyMMdd, and anything after them is ignored. Text
                // shorter than eight characters, non-digits or an impossible date throw, and the
                // catch reports the exception.
                int approveMonth = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int approveDay = int.Parse(PD.DEAL_DATE.Substring(6, 2));
                DateTime approveDate = new DateTime(approveYear, approveMonth, approveDay);
                String originDate = approveDate.ToString("yyMMdd");
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, originDate, 6);
                // 원거래고유번호 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);
                // 암호화 신청 (L1,'1':암호화, '0':평문, ' ':사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1", 1);
                // 할인금액 (R9, 사용안함)
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);
                // 일련번호 (L10, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
                // 승인번호 (L16, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);
                // 원KIS일련번호 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 원KIS일련번호 (L20)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 20);
                // 사용자 임시저장 필드 (L128)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);
                // 전문끝 표지(X1, 0x0d)
                strbReq.Append('\x0d');

                // Unlike the approval, the encryption flag here is "1" and PD.APPROVAL_NO fills
                // the 12-character original-number field. The blank tail and closing 0x0D match
                // Approval_Cash's widths.
                Result = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (System.Exception e)
            {
                strOutMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// 신용승인 취소
        /// </summary>
        /// <param name="iComPort"> 카드리더기 포트 </param>
        /// <param name="PD"> 결제 정보 </param>
        /// <param name="bOutput_Display"> 전문출력창 표시여부 { TRUE:출력, FALSE:비출력} </param>
        /// <param name="bMulti_Dealer"> 다중사업자 여부 </param>
        /// <param name="strTerminal_No"> POS 단말기 번호(다중사업자인 경우 필수 입력) </param>
        /// <param name="bOutput_Statement"> Pos에서 결제내역서 출력 </param>
        /// <param name="param"> 리모콘 사용여부, 1.원격결제 사용여부 </param>
        /// <param name="strInMsg"> --- </param>
        /// <param name="strOutMsg"> 에러 메일 </param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            // Builds a card cancellation (code 1050) from PD, using the same layout as
            // Approval_CreditCard with the original date and approval number filled in. The device
            // number is PD.DEVICE_NO, or the settings value when that is empty, and the same
            // number goes into m_AuthReqData. The multi-business tid_2 is not consulted here.
            ECOMMON_PAYMENT_RETURN Result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string deviceNo = string.IsNullOrEmpty(PD?.DEVICE_NO) ? MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO : PD.DEVICE_NO;
                if (string.IsNullOrEmpty(deviceNo))
                {
                    strOutMsg = $"승인 TID 값을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                m_AuthReqData = new CAuthReqData(PD.APPROVAL_AMOUNT, PD.APPROVAL_MONTH.ToString(), PD.APPROVAL_TAX, deviceNo);

                StringBuilder strbReq = new StringBuilder();
                // 전문코드 (L4)  
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1050", 4);
                // 단말기번호 (L10)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, deviceNo, 10);
                // 거래번호(L12)
                var Guid = System.Guid.NewGuid();
                var TSeqDealNo = Guid.ToString().Replace("-", "").Substring(0, 12);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, TSeqDealNo, 12);
                // 거래일시(L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);
                // S -> z or 1형 , Y -> 2 or 4 형
                strbReq.Append(" ");
                // Track1 ( L1, R100 )
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 100);
                // 할부개월 (R2)
                if (PD.APPROVAL_MONTH == 0)
                {
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, "00", 2);
                }
                else
                {
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH.ToString(), 2);
                }

                // The tax field is written from iTax, so PD.APPROVAL_TAX must be integer text.
                // Trade amount = PD.APPROVAL_AMOUNT - tax - 0 service. For example, 33000 and 3000
                // give 30000.
                int iTax = Convert.ToInt32(PD.APPROVAL_TAX);
                int iServiceTerminal = 0;

                int iTradeTerminal = Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iServiceTerminal;

                // 거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTradeTerminal.ToString(), 9);
                // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTax.ToString(), 9);
                // 봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iServiceTerminal.ToString(), 9);

                // 거래통화코드( R3)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);
                // 원거래일자
                int approveYear = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                // Same yyyyMMdd-to-yyMMdd conversion of PD.DEAL_DATE as Cancel_Cash, with the year
                // parsed on the line above. The same short or invalid text throws into the catch.
                int approveMonth = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int approveDay = int.Parse(PD.DEAL_DATE.Substring(6, 2));
                DateTime approveDate = new DateTime(approveYear, approveMonth, approveDay);
                String originDate = approveDate.ToString("yyMMdd");
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, originDate, 6);
                // 취소원거래번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 12);
                // 몰 승인번호
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 원KIS가맹점번호 (L3)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);
                // 사용자 트랜잭션 구분코드 (L2)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 2);
                //DCC 환율 예비 사용 (L8, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 8);
                //DCC 통화금액 예비사용 (R9, 사용안함)
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);

                //지불형태 (L18, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 18);
                //몰 URL (L24, VAN거래시 생략가능 > 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 24);
                //PVT 인증지시서 (L10, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
                //CAVV (L16, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 16);
                //SET거래인경우 필수(명품SET인경우) (L32, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 32);
                //SET데이터 예비 (L64, SSL승인 거래과 / 인터넷 거래시 공백)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);
                // 원KIS일련번호 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                //  경품 (L52, 사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);
                // 사용자 임시저장 필드 (L64)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 64);
                //응답KIS일련번호 요청 (L1,'1':요청, ' ':사용안함)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1);
                //전문끝 표지(X1, 0x0d)
                strbReq.Append('\x0d');

                // PD.APPROVAL_NO goes into the 12-character original-number field. Every field
                // after it matches Approval_CreditCard's blank tail ending in 0x0D.
                Result = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (System.Exception e)
            {
                strOutMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// IC 카드 취소
        /// </summary>
        /// <param name="iComPort"></param>
        /// <param name="PD"></param>
        /// <param name="bOutput_Display"></param>
        /// <param name="bMulti_Dealer"></param>
        /// <param name="strTerminal_No"></param>
        /// <param name="bOutput_Statement"></param>
        /// <param name="strInMsg"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display,
                    bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Sends nothing and returns UNKNOWN_ERROR for every call.
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// 단순결제 서비스 지원 여부
        /// true(지원), false(미지원)
        /// </summary>
        public static bool AvailableSimplePayment { get { return _availableSimplePayment; } }

        /// <summary>
        /// 단순결제 서비스 지원 속성
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty { get { return _simplePaymentProperty; } }

        /// <summary>
        /// 간편결제 승인응청
        /// </summary>
        /// <param name="iComPort"></param>
        /// <param name="strAmount"></param>
        /// <param name="strMonth"></param>
        /// <param name="strService"></param>
        /// <param name="strTax"></param>
        /// <param name="bOutput_Display"></param>
        /// <param name="bMulti_Dealer"></param>
        /// <param name="strTerminal_No"></param>
        /// <param name="bOutput_Statement"></param>
        /// <param name="bTax_free"></param>
        /// <param name="param"></param>
        /// <param name="strInMsg"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth,
                string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
                bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Builds a simple/barcode payment approval under business code 8099, with an inner
            // card approval code 1010, and sends it through Request_ProcessInfo. When Param1 is a
            // non-empty string, it is the scanned barcode and the type character becomes "B".
            // Otherwise a blank type and blank track data are sent.
            ECOMMON_PAYMENT_RETURN Result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string deviceNo = MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                // as string gives null for any non-string Param1, so anything other than a
                // non-empty string counts as having no barcode.
                var barcode = param?.Param1 == null ? null : param.Param1 as string;
                var hasBarcode = (barcode?.Length ?? 0) > 0;

                if (string.IsNullOrEmpty(deviceNo))
                {
                    strOutMsg = $"VAN TID 값이 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // bizCode becomes both the first four characters of the request and the last
                // CAuthReqData argument, so both always carry the same value.
                string bizCode = "8099";
                m_AuthReqData = new CAuthReqData(strAmount.Trim(), strMonth.Trim(), strTax.Trim(), deviceNo, null, bizCode);

                StringBuilder strbReq = new StringBuilder();
                // 전함코드 L4, R8099
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, bizCode, 4);
                // 단말기번호 (L10)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, deviceNo, 10);
                // 거래번호 (L12)
                var Guid = System.Guid.NewGuid();
                // Same GUID-based 12-character deal number and 12-character timestamp as the card
                // requests.
                var TSeqDealNo = Guid.ToString().Replace("-", "").Substring(0, 12);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, TSeqDealNo, 12);
                // 거래일시 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);
                // 거래구분
                if (hasBarcode)
                {
                    strbReq.Append("B");
                }
                else
                {
                    // A single space is sent when there is no barcode. The track block after it is
                    // 1024 characters either way: a four-character length plus the barcode padded
                    // to 1020, or 1024 spaces. The fields after it therefore keep the same offset.
                    // A 20-character barcode is sent as its length, the code and 1000 padding
                    // characters.
                    strbReq.Append(" ");
                }
                // Track Data (L1 + R1020)
                if (hasBarcode)
                {
                    // 데이터길이
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, barcode.Length.ToString(), 4);
                    // 데이터
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, barcode, 1020);
                }
                else
                {
                    // 빈값
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1024);
                }
                // 전문코드(L4, 십원단위 승인요청:1010)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1010", 4);
                // 할부개월(R2)
                int iMonth = Convert.ToInt32(strMonth);
                // Months below zero are sent as "00"; zero or more are sent from strMonth as
                // given, zero-filled to two characters. Convert.ToInt32 on the line above throws
                // on text that is not a number. The preceding inner code 1010 marks this as an
                // approval inside the 8099 request.
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iMonth < 0 ? "00" : strMonth, 2);

                int iTax = Convert.ToInt32(strTax);
                int iServiceTerminal = 0;

                // Trade amount = total - tax - 0 service, as in the card requests. The tax field
                // is then written from strTax as passed.
                int iTradeTerminal = Convert.ToInt32(strAmount) - iTax - iServiceTerminal;

                // 거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTradeTerminal.ToString(), 9);
                // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, strTax, 9);
                // 봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iServiceTerminal.ToString(), 9);
                // 원KIS 가맹점번호 L3 사용안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);
                // 컬처패스 L1 사용안함
                strbReq.Append(" ");
                // 결제통화 L3 "KRW"
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);
                // 사용안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 15);
                // 원거래일자 L6
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 6);
                // 원거래고유번호 L12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 미판 승인번호 L1
                strbReq.Append(" ");
                // 할인금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);
                // 원KIS 일련번호 L10
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
                // 할인카드 L12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 할인정보 L52
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);
                // QR범용코드 L50
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 50);
                // 부가정보 L78
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 78);
                // 사용자 임시 저장 필드 L128
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);
                // 사설증명서 L256
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);
                // 예비 L256
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);
                // The blank or zero fields after the amounts follow the widths in the inline
                // notes, with "KRW" as currency and two 256-character blank blocks last. The
                // carriage return ends the text.
                strbReq.Append('\x0d');

                Result = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (System.Exception e)
            {
                strOutMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// 간편결제 승인취소
        /// 카카오페이 결제 정보의 단순결제 타임은 항상 “B” 입니다.
        /// </summary>
        /// <param name="iComPort"></param>
        /// <param name="PD"></param>
        /// <param name="bOutput_Display"></param>
        /// <param name="bMulti_Dealer"></param>
        /// <param name="strTerminal_No"></param>
        /// <param name="bOutput_Statement"></param>
        /// <param name="param"></param>
        /// <param name="strInMsg"></param>
        /// <param name="strOutMsg"></param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD,
                bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Cancels a simple/barcode payment by sending an 8099 request with inner code 1050 and
            // the original values. It needs PD's device number (or the settings one) and the
            // stored approval result in PD.APPROVAL_RAW_DATA as UTF-8 JSON of a
            // CApprovalResultMgr. It also needs a trade type and barcode, taken from that result
            // or from param.Param3 depending on two settings. Each missing prerequisite returns
            // COMMON_DISPLAY_RECEIVE_MSG with a message and sends nothing.
            ECOMMON_PAYMENT_RETURN Result = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            try
            {
                string deviceNo = string.IsNullOrEmpty(PD?.DEVICE_NO) ? MELTETIX.ModooPos.App.common.Settings.Data.Payment.JTNET_READER_DEVICE_NO : PD.DEVICE_NO;
                if (string.IsNullOrEmpty(deviceNo))
                {
                    strOutMsg = $"승인 TID 값을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // A null or empty byte array stops here. The bytes are then decoded as UTF-8 and
                // deserialized with Newtonsoft.Json. Malformed JSON throws and is reported by the
                // catch, while the literal JSON null gives null and gets the format message below.
                if((PD.APPROVAL_RAW_DATA?.Length ?? 0) <= 0)
                {
                    strOutMsg = $"결제 승인 데이터를 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }
                var jsonString = System.Text.Encoding.UTF8.GetString(PD.APPROVAL_RAW_DATA);
                var rMgr = Newtonsoft.Json.JsonConvert.DeserializeObject<CApprovalResultMgr>(jsonString);
                if(rMgr == null)
                {
                    strOutMsg = $"결제 승인 데이터를 형식을 확인 할 수 없습니다.";
                    return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                }

                // 거래고유번호 is required only when the stored result has a non-empty 결제수단. Without it,
                // the cancellation sends a blank 12-character original number and a blank type
                // character. ParseResultData writes 결제수단 for sub-codes 42 and 43, and 거래고유번호 for
                // 42, 43 and successful 50 and 51.
                string dealNo = string.Empty;
                string simpleType = string.Empty;
                rMgr.FindResult("결제수단", ref simpleType);
                if (string.IsNullOrEmpty(simpleType) == false)
                {
                    var result = rMgr.FindResult("거래고유번호", ref dealNo);
                    if (result == false)
                    {
                        strOutMsg = $"원거래 고유번호를 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }

                var tradeType = string.Empty;
                var barcode = string.Empty;
                // With SimplePaymentCancelUseSaved on, the stored result must hold both the
                // barcode type and the barcode, each checked by the lookup's return value. Only
                // ParseResultData's sub-codes 42 and 43 write the type key.
                if (MELTETIX.ModooPos.App.common.Settings.SimplePaymentCancelUseSaved == true)
                {
                    rMgr.FindResult("바코드 타입", ref tradeType);

                    var result = rMgr.FindResult("바코드 타입", ref tradeType);
                    if (result == false)
                    {
                        strOutMsg = $"원거래 바코드를 형식을 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                    rMgr.FindResult("바코드", ref barcode);
                    result = rMgr.FindResult("바코드", ref barcode);
                    if (result == false)
                    {
                        strOutMsg = $"원거래 바코드를 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }
                }
                else if (MELTETIX.ModooPos.App.common.Settings.UseExternalBarcodeReader == true)
                {
                    // Otherwise, when an external barcode reader is configured, param.Param3 must
                    // be a non-empty string and becomes the barcode. The type comes from
                    // PD.SIMPLE_TYPE. It is "B" for the SimplePaymentKakaoPay code. For the
                    // SimplePaymentZeropay code it is "B" when the barcode begins with "800" and
                    // "Q" otherwise. Any other SIMPLE_TYPE leaves it empty, which is sent as a
                    // space.
                    var b = param.Param3 as string;
                    if (string.IsNullOrEmpty(b))
                    {
                        strOutMsg = $"취소할 바코드를 데이터를 확인 할 수 없습니다.";
                        return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
                    }

                    barcode = b;
                    if (string.IsNullOrEmpty(PD.SIMPLE_TYPE) == false)
                    {
                        if (string.Compare(CPaymentStatic.SimplePaymentKakaoPay.code, PD.SIMPLE_TYPE) == 0)
                        {
                            tradeType = "B";
                        }
                        else if (string.Compare(CPaymentStatic.SimplePaymentZeropay.code, PD.SIMPLE_TYPE) == 0)
                        {
                            tradeType = barcode.IndexOf("800") == 0 ? "B" : "Q";
                        }
                    }
                }

                // If neither setting is on, barcode and tradeType stay empty, and the request
                // carries a blank type and 1024 blank track characters. m_AuthReqData records PD's
                // amount, months and tax with the chosen device number and 8099.
                string bizCode = "8099";
                m_AuthReqData = new CAuthReqData(PD.APPROVAL_AMOUNT, PD.APPROVAL_MONTH.ToString(), PD.APPROVAL_TAX, deviceNo, null, bizCode);

                // 세금
                int iTax = Convert.ToInt32(PD.APPROVAL_TAX);
                // Service is 0, so the trade amount below is PD.APPROVAL_AMOUNT minus
                // PD.APPROVAL_TAX. For example, 22000 and 2000 give 20000. Both must be integer
                // text.
                int iServiceTerminal = 0;

                // 거래금액(봉사료 + 세금 + 순수거래금액)
                int iTradeTerminal = Convert.ToInt32(PD.APPROVAL_AMOUNT) - iTax - iServiceTerminal;

                StringBuilder strbReq = new StringBuilder();
                // 전문코드 (L4, R8099)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, bizCode, 4);
                // 단말기번호 (L10)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, deviceNo, 10);
                // 거래번호 (L12)
                var Guid = System.Guid.NewGuid();
                // Same GUID-based deal number and timestamp as the approval, followed by the
                // one-character type and the 1024-character track block built the same way as in
                // Approval_SimplePayment.
                var TSeqDealNo = Guid.ToString().Replace("-", "").Substring(0, 12);
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, TSeqDealNo, 12);
                // 거래일시 (L12)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, DateTime.Now.ToString("yyMMddHHmmss"), 12);
                // 거래구분 (L1)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, string.IsNullOrEmpty(tradeType) ? " " : tradeType, 1);
                // Track Data (L1 + R1020)
                if (string.IsNullOrEmpty(barcode))
                {
                    // 빈값
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 1024);
                }
                else
                {
                    // 데이터길이
                    strbReq = CPaymentMgr.insertLeftZero(strbReq, barcode.Length.ToString(), 4);
                    // 데이터
                    strbReq = CPaymentMgr.insertLeftJustify(strbReq, barcode, 1020);
                }
                // 전문코드(L4, 취소요청:1050)
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "1050", 4);
                // 할부개월(R2)
                strbReq = CPaymentMgr.insertLeftZero(strbReq, PD.APPROVAL_MONTH == 0 ? "00" : PD.APPROVAL_MONTH.ToString(), 2);
                // 거래금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTradeTerminal.ToString(), 9);
                // 부가세
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iTax.ToString(), 9);
                // 봉사료
                strbReq = CPaymentMgr.insertLeftZero(strbReq, iServiceTerminal.ToString(), 9);
                // 원KIS 가맹점번호 L3 사용안함
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 3);
                // 컬처패스 L1 사용안함
                strbReq.Append(" ");
                // 결제통화 L3 "KRW"
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, "KRW", 3);
                // 원거래고유번호 L15
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.APPROVAL_NO, 15);
                // 원거래일자 L6
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, PD.DEAL_DATE.Substring(2, 6), 6);
                // 원거래고유번호 L12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, dealNo, 12);
                // 미판 승인번호 L1
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, simpleType, 1);
                // 할인금액
                strbReq = CPaymentMgr.insertLeftZero(strbReq, "0", 9);
                // 원KIS 일련번호 L10
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 10);
                // 할인카드 L12
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 12);
                // 할인정보 L52
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 52);
                // QR범용코드 L50
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 50);
                // 부가정보 L78
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 78);
                // 사용자 임시 저장 필드 L128
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 128);
                // 사설증명서 L256
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);
                // 예비 L256
                strbReq = CPaymentMgr.insertLeftJustify(strbReq, " ", 256);
                // In this tail, PD.APPROVAL_NO takes the 15 characters that the approval leaves
                // blank. The original date is characters 2-7 of PD.DEAL_DATE, which is yyMMdd for
                // a yyyyMMdd-first value, and shorter text throws into the catch. dealNo fills the
                // next 12 characters and simpleType the following single character.
                strbReq.Append('\x0d');

                Result = Request_ProcessInfo(strbReq, ref strOutMsg);
            }
            catch (System.Exception e)
            {
                strOutMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// Returns Unsupported for every request without calling the native library.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// Probes the native side with "DC" plus a carriage return, encoded with code page 949,
        /// through the second native function with a 1-second minimum wait. A return of 0 shows an
        /// error box and gives false. Any other value, negative ones included, shows a success box
        /// and gives true. Exceptions, such as a DLL that cannot be loaded, show an error box and
        /// give false.
        /// </summary>
        public static bool ConnectionTest(int iPort, System.Windows.Forms.Form Parent)
        {
            try
            {
                byte[] SendData = new byte[2048];
                byte[] RecvData = new byte[2048];
                SendData.Initialize();
                RecvData.Initialize();

                string tmpData1 = "";

                tmpData1 = tmpData1 = "DC" + '\x0d';
                SendData = Encoding.GetEncoding(949).GetBytes(tmpData1);

                Int32 Result = FN_JTDMABLITY(SendData, SendData.Length, RecvData, 1);//[최소 대기시간(초)]을 1로 설정하여 실시간 통신을 유도

                if (Result == 0)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error($"[데몬 연결 테스트 실패]\ntPayDeamon 실행 중인지 확인 해 주세요.");
                    return false;
                }
                else
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Inform("데몬 연결 테스트 성공");
                    return true;
                }
            }
            catch(Exception err)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(err);
            }
            return false;
        }
    }
}
