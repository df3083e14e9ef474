using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices; //DLLImport 대응
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;
using Newtonsoft.Json;
using System.IO;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Builds framed request messages for the terminal library, sends them over a serial port and
    /// parses the terminal's replies for credit card, cash receipt and IC debit card payments and
    /// their cancellations.
    /// </summary>
    class CKOVAN
    {
        /// <summary>
        /// Native send/receive call. The caller supplies a receive buffer of at least 4096 bytes,
        /// and the library reports the received length in element 0 of the one-element array. A
        /// return of 1 means success, and negative values are the error codes mapped in
        /// Request_ProcessInfo.
        /// </summary>
        [DllImport("KovanSocketCat.dll", CharSet = CharSet.Ansi)]
        private static extern int Kovan_Send_Serial2(int POS_Serial_Port_Num, byte[] Send_message, int Send_message_len, byte[] Recv_message, int[] Recv_message_len);

        /// <summary>
        /// Field separator (FS) that closes each field in the message head. Replies split on this
        /// same byte, so it must match the terminal's protocol.
        /// </summary>
        public static char m_FS = (char)0x1c;
        /// <summary>
        /// Record separator (RS) that closes each field of the RS block in requests, and the later
        /// fields of replies.
        /// </summary>
        public static char m_RS = (char)0x1e;
        /// <summary>
        /// These control characters are public and static but not readonly. Assigning to one
        /// changes both how requests are built and how replies are split.
        /// </summary>
        public static char m_STX = (char)0x02;
        public static char m_ETX = (char)0x03;

        /// <summary>
        /// 코벤 애플리케이션 버전인 경우 유니크한 시퀀스 번호 생성
        /// 밀리초 포함
        /// </summary>
        /// <returns></returns>
        private static String GetUniqueSeq_12()
        {
            // A new Random is created on every call, so two calls within the same tick may get the
            // same suffix.
            Random rand = new Random();
            // Gives 12 characters: 9 from HHmmssfff plus 3 digits from Next(100, 999), which
            // ranges from 100 to 998 because the upper bound is exclusive. The value carries no
            // date, so the same time of day on another day can repeat a sequence.
            return DateTime.Now.ToString("HHmmssfff") + rand.Next(100, 999).ToString();
        }

        #region sourece from payment_comm
        /// <summary>
        /// 단말기로 부터 응답 받은 전문의 LRC를 검사한다.
        /// </summary>
        /// <param name="rep">[I] 단말기로 부터 응답 받은 전문</param>
        /// <returns></returns>
        private static ECOMMON_PAYMENT_RETURN CheckLRC(String rep)
        {
            // Reply layout is STX at index 0, then a 4-digit length at indexes 1 to 4. The reply
            // must be at least 5 characters long, or Substring throws.
            String strLength = rep.Substring(1, 4);

            int iLength = 0;
            if (CPaymentMgr.ParseText2Int(strLength, ref iLength) == false)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // Bytes come from Encoding.Default here, while requests are sent with code page 949.
            // The length field is compared against this byte array.
            byte[] recvMsg = Encoding.Default.GetBytes(rep);
            // The length field covers the first iLength bytes of the reply. If the reply has fewer
            // bytes than that, Array.Copy throws.
            byte[] lrcCheck = new byte[iLength];
            Array.Copy(recvMsg, 0, lrcCheck, 0, iLength);

            byte up = 0;
            // XOR starts at index 1, which leaves out STX. It runs to the end of the length
            // field's span, and that span includes the trailing LRC byte, so a valid reply XORs to
            // 0. For example, the bytes 0x31 0x32 0x03 followed by an LRC of 0x00 give
            // 0x31^0x32^0x03^0x00 = 0.
            for (int i = 1; i < lrcCheck.Length; i++)
                up ^= lrcCheck[i];

            // Any mismatch is reported as UNKNOWN_ERROR rather than as a distinct LRC error.
            if (0 != up)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
#endregion

        #region sourece from CPadProc.cs
        /// <summary>
        /// PAD단말기에서 서버로 응답메시지 전송하는 카운트 타이머에 호출됨
        /// </summary>
        /// <returns></returns>
        public static int ReqToCat(Int32 Port, Int32 Baud,
                                   Byte[] SendBuf, Byte[] RecvBuf)
        {
            // Does nothing here and always returns 0.
            return (0);
        }

        /// <summary>
        /// PAD단말기에서 PAD단말기 KICC에 서버로 응답메시지 요청건 취소
        /// </summary>
        /// <returns></returns>
        public static int ReqStop()
        {
            // Does nothing here and always returns 0.
            return (0);
        }

        /// <summary>
        /// O0 : 단말기 정보 요청 (PASSBIZ 단말기 연결 버튼 클릭 시 테스트형식으로 호출됨)
        /// - "O0" 는 범용단말기 정보 요청 전문
        /// </summary>
        /// <returns></returns>
        public static int Request_TerminalInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
            // Stays 0 if building or sending throws. That value matches no case in the switch
            // below, so it ends up as UNKNOWN_ERROR.
            int iResult = 0;

            try
            {
                StringBuilder strbTelegram = new StringBuilder();

                // STX
                char STX = (char)0x02;
                strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, STX.ToString(), 1);

                // signal field = 길이 : 4 byte + ETX(0x03) 항목 길이 + 1
                string strTeleMsg = strbReq.ToString();
                // The length counts STX (1), the 4-digit length field, the body and ETX (1). For
                // example, a 10-character body gives 16, sent as "0016".
                int length = strTeleMsg.Length + 1 + 4 + 1;
                strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, (length).ToString("D4"), 4);

                // 본문 내용
                strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strTeleMsg, strTeleMsg.Length);

                // ETX
                char ETX = (char)0x03;
                strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, ETX.ToString(), 1);

                // Code page 949 is used for both sending and decoding the reply. Changing it on
                // one side only would garble Korean text.
                byte[] SendBuff = Encoding.GetEncoding(949).GetBytes(strbTelegram.ToString());
                // 4096 bytes matches the buffer size that the parsers pass to RMgr.Create.
                byte[] RecvBuff = new byte[4096];
                int[] Recv_message_len = new int[1];

                iResult = Kovan_Send_Serial2(iComPort, SendBuff, SendBuff.Length, RecvBuff, Recv_message_len);
                // The decoded reply is not returned to the caller. Only the library's return code
                // leaves this method.
                string strRecvMsg = Encoding.GetEncoding(949).GetString(RecvBuff, 0, Recv_message_len[0]);
            }
            catch (Exception e)
            {
                MessageBox.Error(e);
            }

            // Any return code not listed below maps to UNKNOWN_ERROR.
            ECOMMON_PAYMENT_RETURN eRt = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            switch (iResult)
            {
                case 1: eRt = ECOMMON_PAYMENT_RETURN.SUCCESS; break;
                case -1: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_COMMUICATION; break;
                case -2: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_SERIAL_PORT_OPEN; break;
                case -3: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_INIT; break;
                case -4: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY; break;
                case -5: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_PUSH_END_BUTTON; break;
                case -10: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_VAN_CONFIG; break;
                case -11: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_APPROVAL_RETRY; break;
                case -12: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY_12; break;
                case -13: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY_13; break;
                case -14: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_REMOVE_IC_CARD; break;
            }

            string err = CPaymentMgr.GetErrorMsg(eRt);

            // Returns the raw library code, not eRt. ConnectionTest compares this value against 1.
            return iResult;
        }

        /// <summary>
        /// API 공통 - 운용 메시지 요청
        /// </summary>
        /// <param name="strbReq"></param>
        /// <param name="strOutMsg">운영메세지</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
            // Stays 0 if building or sending throws, which maps to UNKNOWN_ERROR below. strOutMsg
            // then keeps whatever the caller passed in.
            int iResult = 0;

            try
            {
                StringBuilder strbTelegram = new StringBuilder();

                // STX
                char STX = (char)0x02;
                strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, STX.ToString(), 1);

                // signal field = 길이 : 4 byte + ETX(0x03) 항목 길이 + 1
                string strTeleMsg = strbReq.ToString();
                // Same framing as Request_TerminalInfo: STX + 4-digit total length + body + ETX.
                // For example, a 200-character body is sent with the length "0206".
                int length = strTeleMsg.Length + 1 + 4 + 1;
                strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, (length).ToString("D4"), 4);

                // 본문 내용
                strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strTeleMsg, strTeleMsg.Length);

                // ETX
                char ETX = (char)0x03;
                strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, ETX.ToString(), 1);

                byte[] SendBuff = Encoding.GetEncoding(949).GetBytes(strbTelegram.ToString());
                byte[] RecvBuff = new byte[4096];
                int[] Recv_message_len = new int[1];

                iResult = Kovan_Send_Serial2(iComPort, SendBuff, SendBuff.Length, RecvBuff, Recv_message_len);
                // Only the first Recv_message_len[0] bytes are decoded, so unused buffer bytes do
                // not reach strOutMsg.
                strOutMsg = Encoding.GetEncoding(949).GetString(RecvBuff, 0, Recv_message_len[0]);
            }
            catch (Exception e)
            {
                MessageBox.Error(e);
            }

            ECOMMON_PAYMENT_RETURN eRt = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            switch (iResult)
            {
                // Library code 1 is the only success value. All other codes become a failure enum
                // that callers can turn into a message.
                case 1: eRt = ECOMMON_PAYMENT_RETURN.SUCCESS; break;
                case -1: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_COMMUICATION; break;
                case -2: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_SERIAL_PORT_OPEN; break;
                case -3: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_INIT; break;
                case -4: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY; break;
                case -5: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_PUSH_END_BUTTON; break;
                case -10: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_VAN_CONFIG; break;
                case -11: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_CHECK_APPROVAL_RETRY; break;
                case -12: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY_12; break;
                case -13: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_ERROR_RETRY_13; break;
                case -14: eRt = ECOMMON_PAYMENT_RETURN.KOVAN_REMOVE_IC_CARD; break;
            }

            // Callers of the Approval_/Cancel_ methods receive this mapped enum, not the raw
            // library code.
            return eRt;
        }
        #endregion

        #region source from payment_credit_card_aprv.cs

        /// <summary>
        /// 단말기로 부터 응답 받은 승인 전문을 조각낸 후 매니저에 등록 한다. 
        /// 승인 전문을 조각낸 결과, 전송받은 승인 의미 문구, 합계 금액은 매개변수에 등록한다.
        /// </summary>
        /// <param name="eType">[I] 거래 승인 종류.</param>
        /// <param name="rep">[I] 단말기로 부터 응답 받은 승인 전문</param>
        /// <param name="RMgr">[I] 단말기로 부터 응답 받은 승인 전문 파싱 매니저</param>
        /// <param name="strRefExplain">[O] 단말기에서 전송 받은 승인 결과 문구</param>
        /// <param name="Result">[O] 승인 완료시 전송 받은 승인 결과 객체</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN ParseApprovalResultData(PAYMENT_TYPE eType, String rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Rejects null input before any parsing. The LRC check that follows still needs a
            // reply of at least 5 characters.
            if (rep == null || RMgr == null)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // The LRC is checked before parsing, so a corrupted reply never fills RMgr.
            if (CheckLRC(rep) != ECOMMON_PAYMENT_RETURN.SUCCESS)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // RMgr.Create must succeed before any ParseResult call, because all parsing reads from
            // the buffer it sets up.
            if (RMgr.Create(rep, 4096, Result) == false)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // The three branches read the same field sequence, except that the cash branch reads a
            // cash receipt type where the card branches read installment months. Each variable
            // field is read up to its separator, and the PluseOffset(1) that follows steps over
            // that separator. The fields must stay in the terminal's reply order, and every
            // ParseResult must be followed by exactly one PluseOffset(1), or each later field
            // shifts by one.
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD)
            {
                // STX
                RMgr.PluseOffset(1);

                // 40. 현재가맹점에서의 전문길이
                RMgr.ParseResult("전문길이", 4);
                // 41. Return Code
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                // Steps over the FS that ended the return code. The same pattern repeats after
                // every variable field below.
                RMgr.PluseOffset(1);

                // 48 합계 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 58 합계 부가세액
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 47 거래 번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-1 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-2 발급사코드("KB")
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-3 발급사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-4 매입사코드("KB")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-5 매입사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                // The head fields end with FS. From the PSU length onward, the fields end with RS.
                RMgr.PluseOffset(1);

                // 73 PSU전문길이 ("00236")
                RMgr.ParseResult("PSU전문길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 74 Spec Format ("0")
                RMgr.ParseResult("Spec Format", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 137 WCC ("D")
                RMgr.ParseResult("WCC", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 138 일련번호 ("720372")
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 158 가맹점 CATID ("09110064")
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 52 Card 번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 57 할부개월
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 39 에러 메시지(1)
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 라인 3 문자열 40 characters, 2줄째 : 40 characters
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 55 거래 시간
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);
                
                // The deal time must be at least 12 characters, in the form YYMMDDhhmmss, or
                // ToCharArray(0, 12) throws. "20" is prepended, so "YYMMDDhhmmss" becomes
                // "20YYMMDDhhmmss". The cancel methods depend on this stored form when they take
                // Substring(2, 6).
                string strDealDate = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate))
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(strDealDate.ToCharArray(0, 12))));
                else
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

                RMgr.PluseOffset(1);

                // 139 전표검증번호
                RMgr.ParseResult("전표검증번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 156 자동이체구분코드
                RMgr.ParseResult("자동이체구분코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 144 카드사용 마일리지 ("000000000000")
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 148 포인트카드 발급점
                RMgr.ParseResult("포인트카드 발급점", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 149 포인트카드 발급점코드
                RMgr.ParseResult("포인트카드 발급점코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 141 고객명
                RMgr.ParseResult("고객명", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 206 가용포인트
                RMgr.ParseResult("가용포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 207 발생포인트
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Reuses the title "발생포인트". If FindResult returns the first match, this value
                // cannot be looked up separately from the field before it.
                RMgr.PluseOffset(1);

                // 208 마일리지(사용금액)
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 150 마일리지 출력메세지1
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Reuses the title "출력메세지1", so only one of the two message fields can be looked
                // up by title.
                RMgr.PluseOffset(1);

                // 151 마일리지 출력메세지2
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 209 마일리지 출력메세지3
                RMgr.ParseResult("출력메세지3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 142 포인트 승인번호
                RMgr.ParseResult("포인트 승인번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 143 핸드폰번호
                RMgr.ParseResult("핸드폰번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 봉사료
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 220 할인정보 1
                RMgr.ParseResult("할인정보1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 221 할인금액 1
                RMgr.ParseResult("할인금액1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 222 할인정보 2
                RMgr.ParseResult("할인정보2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 223 할인금액 2
                RMgr.ParseResult("할인금액2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 224 할인정보 3
                RMgr.ParseResult("할인정보3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 225 할인금액 3
                RMgr.ParseResult("할인금액3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 226 제휴사명 수
                RMgr.ParseResult("제휴사수", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 1
                RMgr.ParseResult("제휴사명1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 2
                RMgr.ParseResult("제휴사명2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 3
                RMgr.ParseResult("제휴사명3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 4
                RMgr.ParseResult("제휴사명4", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 5
                RMgr.ParseResult("제휴사명5", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 6
                RMgr.ParseResult("제휴사명6", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 7
                RMgr.ParseResult("제휴사명7", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 8
                RMgr.ParseResult("제휴사명8", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 9
                RMgr.ParseResult("제휴사명9", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 10
                RMgr.ParseResult("제휴사명10", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 서명 데이터
                RMgr.ParseResult("서명데이터 길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // The signature data is read up to ETX rather than RS. The ETX and LRC bytes are
                // then read as fixed 1-byte fields.
                RMgr.PluseOffset(1);
                
                RMgr.ParseResult("서명데이터", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_ETX);

                // ETX
                RMgr.ParseResult("ETX", 1);
                // lrc
                RMgr.ParseResult("LRC", 1);
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                // STX
                RMgr.PluseOffset(1);

                // 40. 현재가맹점에서의 전문길이
                RMgr.ParseResult("전문길이", 4);
                // 41. Return Code
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                // Steps over the FS that ended the return code. This branch then follows the same
                // offset pattern as the credit card branch.
                RMgr.PluseOffset(1);

                // 48 합계 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 58 합계 부가세액
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 47 거래 번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-1 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-2 발급사코드("KB")
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-3 발급사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-4 매입사코드("KB")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-5 매입사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 73 PSU전문길이 ("00236")
                RMgr.ParseResult("PSU전문길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 74 Spec Format ("0")
                RMgr.ParseResult("Spec Format", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 137 WCC ("D")
                RMgr.ParseResult("WCC", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 138 일련번호 ("720372")
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 158 가맹점 CATID ("09110064")
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 52 Card 번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Cash receipt replies carry a cash receipt type at this position instead of
                // installment months. Keep the positions in step with the reply format.
                RMgr.PluseOffset(1);

                // 420 현금영수증 타입
                RMgr.ParseResult("현금영수증 타입", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 39 에러 메시지(1)
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 라인 3 문자열 40 characters, 2줄째 : 40 characters
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 55 거래 시간
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Same rule as the credit card branch: at least 12 characters, with "20"
                // prepended.
                string strDealDate = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate))
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(strDealDate.ToCharArray(0, 12))));
                else
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

                RMgr.PluseOffset(1);

                // 139 전표검증번호
                RMgr.ParseResult("전표검증번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 156 자동이체구분코드
                RMgr.ParseResult("자동이체구분코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 144 카드사용 마일리지 ("000000000000")
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 148 포인트카드 발급점
                RMgr.ParseResult("포인트카드 발급점", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 149 포인트카드 발급점코드
                RMgr.ParseResult("포인트카드 발급점코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 141 고객명
                RMgr.ParseResult("고객명", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 206 가용포인트
                RMgr.ParseResult("가용포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 207 발생포인트
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 208 마일리지(사용금액)
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 150 마일리지 출력메세지1
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 151 마일리지 출력메세지2
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 209 마일리지 출력메세지3
                RMgr.ParseResult("출력메세지3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 142 포인트 승인번호
                RMgr.ParseResult("포인트 승인번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 143 핸드폰번호
                RMgr.ParseResult("핸드폰번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 봉사료
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 220 할인정보 1
                RMgr.ParseResult("할인정보1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 221 할인금액 1
                RMgr.ParseResult("할인금액1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 222 할인정보 2
                RMgr.ParseResult("할인정보2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 223 할인금액 2
                RMgr.ParseResult("할인금액2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 224 할인정보 3
                RMgr.ParseResult("할인정보3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 225 할인금액 3
                RMgr.ParseResult("할인금액3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 226 제휴사명 수
                RMgr.ParseResult("제휴사수", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 1
                RMgr.ParseResult("제휴사명1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 2
                RMgr.ParseResult("제휴사명2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 3
                RMgr.ParseResult("제휴사명3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 4
                RMgr.ParseResult("제휴사명4", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 5
                RMgr.ParseResult("제휴사명5", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 6
                RMgr.ParseResult("제휴사명6", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 7
                RMgr.ParseResult("제휴사명7", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 8
                RMgr.ParseResult("제휴사명8", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 9
                RMgr.ParseResult("제휴사명9", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 10
                RMgr.ParseResult("제휴사명10", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 서명 데이터
                RMgr.ParseResult("서명데이터 길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                RMgr.ParseResult("서명데이터", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_ETX);

                // ETX
                RMgr.ParseResult("ETX", 1);
                // lrc
                RMgr.ParseResult("LRC", 1);
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                // STX
                RMgr.PluseOffset(1);

                // 40. 현재가맹점에서의 전문길이
                RMgr.ParseResult("전문길이", 4);
                // 41. Return Code
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                // The IC card branch reads the same field sequence as the credit card branch,
                // including the installment months field.
                RMgr.PluseOffset(1);

                // 48 합계 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 58 합계 부가세액
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 47 거래 번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-1 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-2 발급사코드("KB")
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-3 발급사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-4 매입사코드("KB")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-5 매입사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 73 PSU전문길이 ("00236")
                RMgr.ParseResult("PSU전문길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 74 Spec Format ("0")
                RMgr.ParseResult("Spec Format", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 137 WCC ("D")
                RMgr.ParseResult("WCC", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 138 일련번호 ("720372")
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 158 가맹점 CATID ("09110064")
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 52 Card 번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 57 할부개월
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 39 에러 메시지(1)
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 라인 3 문자열 40 characters, 2줄째 : 40 characters
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 55 거래 시간
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Same deal date rule as the other branches.
                string strDealDate = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate))
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(strDealDate.ToCharArray(0, 12))));
                else
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

                RMgr.PluseOffset(1);

                // 139 전표검증번호
                RMgr.ParseResult("전표검증번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 156 자동이체구분코드
                RMgr.ParseResult("자동이체구분코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 144 카드사용 마일리지 ("000000000000")
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 148 포인트카드 발급점
                RMgr.ParseResult("포인트카드 발급점", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 149 포인트카드 발급점코드
                RMgr.ParseResult("포인트카드 발급점코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 141 고객명
                RMgr.ParseResult("고객명", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 206 가용포인트
                RMgr.ParseResult("가용포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 207 발생포인트
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 208 마일리지(사용금액)
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 150 마일리지 출력메세지1
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 151 마일리지 출력메세지2
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 209 마일리지 출력메세지3
                RMgr.ParseResult("출력메세지3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 142 포인트 승인번호
                RMgr.ParseResult("포인트 승인번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 143 핸드폰번호
                RMgr.ParseResult("핸드폰번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 봉사료
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 220 할인정보 1
                RMgr.ParseResult("할인정보1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 221 할인금액 1
                RMgr.ParseResult("할인금액1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 222 할인정보 2
                RMgr.ParseResult("할인정보2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 223 할인금액 2
                RMgr.ParseResult("할인금액2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 224 할인정보 3
                RMgr.ParseResult("할인정보3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 225 할인금액 3
                RMgr.ParseResult("할인금액3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 226 제휴사명 수
                RMgr.ParseResult("제휴사수", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 1
                RMgr.ParseResult("제휴사명1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 2
                RMgr.ParseResult("제휴사명2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 3
                RMgr.ParseResult("제휴사명3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 4
                RMgr.ParseResult("제휴사명4", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 5
                RMgr.ParseResult("제휴사명5", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 6
                RMgr.ParseResult("제휴사명6", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 7
                RMgr.ParseResult("제휴사명7", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 8
                RMgr.ParseResult("제휴사명8", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 9
                RMgr.ParseResult("제휴사명9", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 10
                RMgr.ParseResult("제휴사명10", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 서명 데이터
                RMgr.ParseResult("서명데이터 길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                RMgr.ParseResult("서명데이터", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_ETX);

                // ETX
                RMgr.ParseResult("ETX", 1);
                // lrc
                RMgr.ParseResult("LRC", 1);
            }
            else
            {
                // An unsupported payment type ends parsing here, so no amount or return code is
                // produced.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // If no RETURN_CODE entry is found, this stays empty and the reply is reported as a
            // refusal.
            String strReRes = "";

            // 단말기에서 전송받은 거래 응답 메시지로 승인 또는 거절 확인
            // 단말기 정상 전송 메시지 X = 정상 데이터, O = 정상 처리
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD)
            {
                // Lists m_strTitleList and m_strExplainList are read by the same index, so they
                // must stay parallel.
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        strReRes = RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        // The message is appended, not assigned, so text already in strRefExplain
                        // is kept. Pass in an empty string to get only this reply's message.
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                }
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        strReRes = RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                }
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        strReRes = RMgr.m_Result.m_strExplainList[i];
                    } 
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                }
            }

            // 승인금액 = 승인금액 + 부가세액
            String strAmount = "";
            // Both the amount and tax fields must be present and parse as integers, or the whole
            // reply is treated as UNKNOWN_ERROR even when it was approved.
            String strTax = "";

            if (RMgr.FindResult(CPaymentStatic.AMOUNT, ref strAmount) == false ||
                RMgr.FindResult(CPaymentStatic.TAX, ref strTax) == false)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            int iAmount = 0;
            int iTax = 0;

            if (CPaymentMgr.ParseText2Int(strAmount, ref iAmount) == false ||
                CPaymentMgr.ParseText2Int(strTax, ref iTax) == false)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // The stored AMOUNT becomes the total including tax. For example, 9091 + 909 is stored
            // as "10000". This reverses the amount - tax subtraction done when the request was
            // built.
            iAmount += iTax;
            RMgr.SetResult(CPaymentStatic.AMOUNT, iAmount.ToString());

            // 최종 승인 여부 판단
            if (strReRes == "O" || strReRes == "R")
                return ECOMMON_PAYMENT_RETURN.SUCCESS;

            // 단말기에서 거절 처리될 경우 NICE_REFUSE_APPROVAL 반환
            return ECOMMON_PAYMENT_RETURN.NICE_REFUSE_APPROVAL;
        }
        #endregion

        #region source from payment_credit_card_cancel.cs

        /// <summary>
        /// 단말기로 부터 응답 받은 승인 취소 전문을 조각낸 후 매니저에 등록 한다.
        /// 승인 전문을 조각낸 결과, 전송받은 승인 의미 문구, 합계 금액은 매개변수에 등록한다.
        /// KOVAN 솔루션이 호출
        /// </summary>
        /// <param name="eType">[I] 거래 승인 종류</param>
        /// <param name="rep">[I] 단말기로 부터 응답 받은 승인 전문 메시지</param>
        /// <param name="RMgr">[I] 단말기로 부터 응답 받은 승인 전문 파싱 매니저</param>
        /// <param name="strRefExplain">[O]단말기에서 전송 받은 승인 결과 문구</param>
        /// <param name="Result">[O] 승인 완료시 전송 받은 승인 결과 객체</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN ParseCancelResultData(PAYMENT_TYPE eType, String rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            // Parses a cancellation reply using the same layout and the same approval rule as
            // ParseApprovalResultData. The only difference is that the AMOUNT is not adjusted by
            // tax afterwards.
            if (rep == null || RMgr == null)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // A reply that fails the LRC check is rejected before any field is parsed.
            if (CheckLRC(rep) != ECOMMON_PAYMENT_RETURN.SUCCESS)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;


            if (RMgr.Create(rep, 4096, Result) == false)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // The first byte is skipped as in the approval parser. The field order and the offset
            // stepping must match the reply exactly.
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD)
            {
                // DLE
                RMgr.PluseOffset(1);

                // 40. 현재가맹점에서의 전문길이
                RMgr.ParseResult("전문길이", 4);
                // 41. Return Code
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 48 합계 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 58 합계 부가세액
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 47 거래 번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-1 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-2 발급사코드("KB")
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-3 발급사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-4 매입사코드("KB")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-5 매입사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 73 PSU전문길이 ("00236")
                RMgr.ParseResult("PSU전문길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 74 Spec Format ("0")
                RMgr.ParseResult("Spec Format", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 137 WCC ("D")
                RMgr.ParseResult("WCC", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 138 일련번호 ("720372")
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 158 가맹점 CATID ("09110064")
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 52 Card 번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 57 할부개월
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 39 에러 메시지(1)
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 라인 3 문자열 40 characters, 2줄째 : 40 characters
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 55 거래 시간
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // The deal time must be at least 12 characters, and "20" is prepended as in the
                // approval parser.
                string strDealDate = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate))
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(strDealDate.ToCharArray(0, 12))));
                else
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

                RMgr.PluseOffset(1);

                // 139 전표검증번호
                RMgr.ParseResult("전표검증번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 156 자동이체구분코드
                RMgr.ParseResult("자동이체구분코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);
                
                // 144 카드사용 마일리지 ("000000000000")
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 148 포인트카드 발급점
                RMgr.ParseResult("포인트카드 발급점", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 149 포인트카드 발급점코드
                RMgr.ParseResult("포인트카드 발급점코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 141 고객명
                RMgr.ParseResult("고객명", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 206 가용포인트
                RMgr.ParseResult("가용포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 207 발생포인트
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 208 마일리지(사용금액)
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 150 마일리지 출력메세지1
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 151 마일리지 출력메세지2
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 209 마일리지 출력메세지3
                RMgr.ParseResult("출력메세지3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 142 포인트 승인번호
                RMgr.ParseResult("포인트 승인번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 143 핸드폰번호
                RMgr.ParseResult("핸드폰번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 봉사료
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 220 할인정보 1
                RMgr.ParseResult("할인정보1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 221 할인금액 1
                RMgr.ParseResult("할인금액1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 222 할인정보 2
                RMgr.ParseResult("할인정보2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 223 할인금액 2
                RMgr.ParseResult("할인금액2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 224 할인정보 3
                RMgr.ParseResult("할인정보3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 225 할인금액 3
                RMgr.ParseResult("할인금액3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 226 제휴사명 수
                RMgr.ParseResult("제휴사수", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 1
                RMgr.ParseResult("제휴사명1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 2
                RMgr.ParseResult("제휴사명2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 3
                RMgr.ParseResult("제휴사명3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 4
                RMgr.ParseResult("제휴사명4", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 5
                RMgr.ParseResult("제휴사명5", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 6
                RMgr.ParseResult("제휴사명6", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 7
                RMgr.ParseResult("제휴사명7", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 8
                RMgr.ParseResult("제휴사명8", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 9
                RMgr.ParseResult("제휴사명9", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 10
                RMgr.ParseResult("제휴사명10", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 서명 데이터
                RMgr.ParseResult("서명데이터 길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                RMgr.ParseResult("서명데이터", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_ETX);

                // ETX
                RMgr.ParseResult("ETX", 1);
                // lrc
                RMgr.ParseResult("LRC", 1);
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                // DLE
                RMgr.PluseOffset(1);

                // 40. 현재가맹점에서의 전문길이
                RMgr.ParseResult("전문길이", 4);
                // 41. Return Code
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 48 합계 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 58 합계 부가세액
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 47 거래 번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-1 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-2 발급사코드("KB")
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-3 발급사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-4 매입사코드("KB")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-5 매입사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 73 PSU전문길이 ("00236")
                RMgr.ParseResult("PSU전문길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 74 Spec Format ("0")
                RMgr.ParseResult("Spec Format", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 137 WCC ("D")
                RMgr.ParseResult("WCC", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 138 일련번호 ("720372")
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 158 가맹점 CATID ("09110064")
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 52 Card 번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // The cash receipt type sits where the card branches carry installment months.
                RMgr.PluseOffset(1);

                // 420 현금영수증 타입
                RMgr.ParseResult("현금영수증 타입", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 39 에러 메시지(1)
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 라인 3 문자열 40 characters, 2줄째 : 40 characters
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 55 거래 시간
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Same deal date rule: at least 12 characters, with "20" prepended.
                string strDealDate = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate))
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(strDealDate.ToCharArray(0, 12))));
                else
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

                RMgr.PluseOffset(1);

                // 139 전표검증번호
                RMgr.ParseResult("전표검증번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 156 자동이체구분코드
                RMgr.ParseResult("자동이체구분코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 144 카드사용 마일리지 ("000000000000")
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 148 포인트카드 발급점
                RMgr.ParseResult("포인트카드 발급점", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 149 포인트카드 발급점코드
                RMgr.ParseResult("포인트카드 발급점코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 141 고객명
                RMgr.ParseResult("고객명", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 206 가용포인트
                RMgr.ParseResult("가용포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 207 발생포인트
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 208 마일리지(사용금액)
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 150 마일리지 출력메세지1
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 151 마일리지 출력메세지2
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 209 마일리지 출력메세지3
                RMgr.ParseResult("출력메세지3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 142 포인트 승인번호
                RMgr.ParseResult("포인트 승인번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 143 핸드폰번호
                RMgr.ParseResult("핸드폰번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 봉사료
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 220 할인정보 1
                RMgr.ParseResult("할인정보1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 221 할인금액 1
                RMgr.ParseResult("할인금액1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 222 할인정보 2
                RMgr.ParseResult("할인정보2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 223 할인금액 2
                RMgr.ParseResult("할인금액2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 224 할인정보 3
                RMgr.ParseResult("할인정보3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 225 할인금액 3
                RMgr.ParseResult("할인금액3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 226 제휴사명 수
                RMgr.ParseResult("제휴사수", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 1
                RMgr.ParseResult("제휴사명1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 2
                RMgr.ParseResult("제휴사명2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 3
                RMgr.ParseResult("제휴사명3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 4
                RMgr.ParseResult("제휴사명4", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 5
                RMgr.ParseResult("제휴사명5", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 6
                RMgr.ParseResult("제휴사명6", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 7
                RMgr.ParseResult("제휴사명7", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 8
                RMgr.ParseResult("제휴사명8", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 9
                RMgr.ParseResult("제휴사명9", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 10
                RMgr.ParseResult("제휴사명10", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 서명 데이터
                RMgr.ParseResult("서명데이터 길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                RMgr.ParseResult("서명데이터", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_ETX);

                // ETX
                RMgr.ParseResult("ETX", 1);
                // lrc
                RMgr.ParseResult("LRC", 1);
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                // DLE
                RMgr.PluseOffset(1);

                // 40. 현재가맹점에서의 전문길이
                RMgr.ParseResult("전문길이", 4);
                // 41. Return Code
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 48 합계 금액
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 58 합계 부가세액
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 47 거래 번호
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-1 가맹점번호
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-2 발급사코드("KB")
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-3 발급사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-4 매입사코드("KB")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 45-5 매입사명("국민카드")
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_FS);

                RMgr.PluseOffset(1);

                // 73 PSU전문길이 ("00236")
                RMgr.ParseResult("PSU전문길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 74 Spec Format ("0")
                RMgr.ParseResult("Spec Format", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 137 WCC ("D")
                RMgr.ParseResult("WCC", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 138 일련번호 ("720372")
                RMgr.ParseResult("일련번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 158 가맹점 CATID ("09110064")
                RMgr.ParseResult("가맹점 CATID", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 52 Card 번호
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 57 할부개월
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 39 에러 메시지(1)
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 라인 3 문자열 40 characters, 2줄째 : 40 characters
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 55 거래 시간
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                // Same deal date rule as the other branches.
                string strDealDate = "";
                if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate))
                    RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + (new string(strDealDate.ToCharArray(0, 12))));
                else
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;

                RMgr.PluseOffset(1);

                // 139 전표검증번호
                RMgr.ParseResult("전표검증번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 156 자동이체구분코드
                RMgr.ParseResult("자동이체구분코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 144 카드사용 마일리지 ("000000000000")
                RMgr.ParseResult(CPaymentStatic.OUTPUT_STATEMENT, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 148 포인트카드 발급점
                RMgr.ParseResult("포인트카드 발급점", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 149 포인트카드 발급점코드
                RMgr.ParseResult("포인트카드 발급점코드", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 141 고객명
                RMgr.ParseResult("고객명", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 206 가용포인트
                RMgr.ParseResult("가용포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 207 발생포인트
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 208 마일리지(사용금액)
                RMgr.ParseResult("발생포인트", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 150 마일리지 출력메세지1
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 151 마일리지 출력메세지2
                RMgr.ParseResult("출력메세지1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 209 마일리지 출력메세지3
                RMgr.ParseResult("출력메세지3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 142 포인트 승인번호
                RMgr.ParseResult("포인트 승인번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 143 핸드폰번호
                RMgr.ParseResult("핸드폰번호", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 봉사료
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 220 할인정보 1
                RMgr.ParseResult("할인정보1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 221 할인금액 1
                RMgr.ParseResult("할인금액1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 222 할인정보 2
                RMgr.ParseResult("할인정보2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 223 할인금액 2
                RMgr.ParseResult("할인금액2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 224 할인정보 3
                RMgr.ParseResult("할인정보3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 225 할인금액 3
                RMgr.ParseResult("할인금액3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 226 제휴사명 수
                RMgr.ParseResult("제휴사수", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 1
                RMgr.ParseResult("제휴사명1", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 2
                RMgr.ParseResult("제휴사명2", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 3
                RMgr.ParseResult("제휴사명3", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 4
                RMgr.ParseResult("제휴사명4", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 5
                RMgr.ParseResult("제휴사명5", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 6
                RMgr.ParseResult("제휴사명6", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 7
                RMgr.ParseResult("제휴사명7", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 8
                RMgr.ParseResult("제휴사명8", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 9
                RMgr.ParseResult("제휴사명9", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 제휴사명 번호 10
                RMgr.ParseResult("제휴사명10", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                // 서명 데이터
                RMgr.ParseResult("서명데이터 길이", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_RS);

                RMgr.PluseOffset(1);

                RMgr.ParseResult("서명데이터", 0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, (byte)m_ETX);

                // ETX
                RMgr.ParseResult("ETX", 1);
                // lrc
                RMgr.ParseResult("LRC", 1);
            }
            else
            {
                // An unknown payment type ends parsing without producing a result.
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // If no RETURN_CODE is found, this stays empty and the cancellation is reported as
            // refused.
            String strReRes = "";

            // 단말기에서 전송받은 거래 응답 메시지로 승인취소 또는 거절 확인
            // 단말기 정상 전송 메시지 X = 정상 데이터, O = 정상 처리
            if (eType == PAYMENT_TYPE.APPROVAL_CREDIT_CARD)
            {
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        strReRes = RMgr.m_Result.m_strExplainList[i];
                    } else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        // The message is appended to whatever the caller passed in.
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                }
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
            {
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        strReRes = RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                }
            }
            else if (eType == PAYMENT_TYPE.APPROVAL_IC_CARD)
            {
                for (int i = 0; i < RMgr.m_Result.m_strTitleList.Count; ++i)
                {
                    if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_CODE)
                    {
                        strReRes = RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                    else if (RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2)
                    {
                        strRefExplain += RMgr.m_Result.m_strExplainList[i];
                    }
                }
            }

            // 최종 승인 여부 판단
            if (strReRes == "O" || strReRes == "R")
                return ECOMMON_PAYMENT_RETURN.SUCCESS;

            // 단말기에서 거절 처리될 경우 NICE_REFUSE_APPROVAL 반환
            return ECOMMON_PAYMENT_RETURN.NICE_REFUSE_APPROVAL;
        }
        #endregion 


        #region source payment_credit_card_aprv.cs

        /// <summary>
        /// 신용카드 결제 시작.
        /// 결제를 위해 완료에 대한 정보를 입력한 후 결제 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="iMonth">[I] 신용카드 할부</param>
        /// <param name="strService">[I] 봉사료</param>
        /// <param name="strTax">[I] 부가세</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="bTax_free">[I] 이중 POS 포델에서만 사용, default - false</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Message head is "X0" FS month FS amount FS FS FS, then a 4-digit length of the RS
            // block, then the RS block itself. Request_ProcessInfo adds STX, the total length and
            // ETX around it.
            StringBuilder strbTelegram = new StringBuilder();

            // 업무 구분(승인) 2 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "X0", 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 결제유형 - 2byte (01:일시불, 02~24:할부)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strMonth, 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iAmount = 0;
            // The amount and tax must both parse as integers before anything is sent. Otherwise
            // nothing reaches the terminal.
            if (CPaymentMgr.ParseText2Int(strAmount, ref iAmount) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            int iTax = 0;
            if (CPaymentMgr.ParseText2Int(strTax, ref iTax) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            //거래 금액 = 카드에서 빠지는 총 금액 - 부가세
            //PASSBIZ에서 금액이 공급가액인지(판매가-세액) 총액(판매가)인지 다를 수 있음
            iAmount = iAmount - iTax;

            // For example, an amount of 11000 with tax 1000 sends 10000 as "000010000". If the tax
            // is equal to or greater than the amount, the request is rejected before sending.
            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // 거래금액- 9byte (좌측 ZERO filling)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, iAmount.ToString(), 9);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 계좌번호(가상계좌) - 20 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 가맹점 주문번호(전표 연동) - 12 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // DLE와 FS 사이 - RS 전문
            // DLE --------------------
            System.Text.StringBuilder strbTeleRs = new System.Text.StringBuilder();

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 유니크한 승인번호 12자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, GetUniqueSeq_12(), 12);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 발급사 코드 3자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "NYX", 3);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 부가세
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, strTax, 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 봉사료
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// 자동이체구분코드 - 나머지 입력 항목 전체 안함
			strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

			// RS
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// The two bare RS separators leave their fields empty. Removing either one would shift
			// every later field in the RS block.
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            // 카드 사용 마일리지 포인트 처리 부분을 제외하기 위해 single station 값을 N(single) 으로 설정
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // This second "N" fills the next RS field. Its position is fixed by the field order.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // The length prefix is the RS block's character count in 4 digits. For example, a
            // 60-character block gives "0060". The block must be fully built before this line.
            string strbTelegramRs = strbTeleRs.ToString();
			// DLE --------------------

			strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strbTelegramRs.Length.ToString("D4"), 4);
			// The RS block is appended after its length, so the terminal reads exactly that many
			// characters as the block.
			strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strbTelegramRs, strbTelegramRs.Length);

            // This append happens after the block was copied into the message, so it does not
            // change what is sent.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // strInMsg holds the message without STX, length and ETX, because Request_ProcessInfo
            // adds those.
            strInMsg = strbTelegram.ToString();

            return Request_ProcessInfo(iComPort, strbTelegram, ref strOutMsg);
        }
        #endregion

        #region source payment_credit_card_cancel.cs

        /// <summary>
        /// 신용카드 결제 취소 시작.
        /// 결제를 위해 완료에 대한 정보를 입력한 후 결제 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="PD">[I] 신용카드 결제 취소건</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Same layout as Approval_CreditCard, with code "X1" and the original date and
            // approval number added to the head.
            StringBuilder strbTelegram = new StringBuilder();

            // 업무 구분(승인취소) 2 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "X1", 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 결제유형 - 2byte (01:일시불, 02~24:할부)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, PD.APPROVAL_MONTH.ToString(), 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iAmount = 0;
            // The stored approval amount already includes tax, because the parser added it.
            // Subtracting the tax here gives back the amount that was originally sent.
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_AMOUNT, ref iAmount) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            int iTax = 0;
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_TAX, ref iTax) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            //거래 금액 = 카드에서 빠지는 총 금액 - 부가세
            //PASSBIZ에서 금액이 공급가액인지(판매가-세액) 총액(판매가)인지 다를 수 있음
            iAmount = iAmount - iTax;

            // A stored tax equal to or greater than the amount blocks the cancellation before
            // sending.
            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // 거래금액- 9byte (좌측 ZERO filling)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, iAmount.ToString(), 9);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 원거래일자 6 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, PD.DEAL_DATE.Substring(2, 6), 6);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 원거래 승인번호 12 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, PD.APPROVAL_NO, 12);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);


            /* -------------- DLE부터 전송 데이터 ------------------------- */
            System.Text.StringBuilder strbTeleRs = new System.Text.StringBuilder();

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 유니크한 승인번호 12자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, GetUniqueSeq_12(), 12);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 발급사 코드 3자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "NYX", 3);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 부가세
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, PD.APPROVAL_TAX, 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 봉사료
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// 자동이체구분코드 - 나머지 입력 항목 전체 안함
			strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

			// RS
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// Empty RS fields must stay at these positions so the later fields line up.
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            // 카드 사용 마일리지 포인트 처리 부분을 제외하기 위해 single station 값을 N(single) 으로 설정
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // This fills the second single-station style field, following the approval layout.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // The RS block length is computed after the last field is added.
            string strbTelegramRs = strbTeleRs.ToString();
			/* -------------- DLE부터 전송 데이터 ------------------------- */

			strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strbTelegramRs.Length.ToString("D4"), 4);
			// The appended RS block must follow its 4-digit length directly.
			strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strbTelegramRs, strbTelegramRs.Length);

            // This append does not affect the message, which was already built.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            strInMsg = strbTelegram.ToString();
            // The caller parses the reply with ParseCancelResultData. The date sent here is YYMMDD
            // because the stored "20YYMMDDhhmmss" form is cut at Substring(2, 6).
            return Request_ProcessInfo(iComPort, strbTelegram, ref strOutMsg);
        }
        #endregion

        #region source from payment_cash_aprv.cs

        /// <summary>
        /// 현금 결제 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="strDeal_Separation">[I] 현금영수증 종류</param>
        /// <param name="strAmount">[I] 공급가</param>
        /// <param name="strService">[I] 봉사료</param>
        /// <param name="strTax">[I] 부가세</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="bTax_free">[I] 이중 POS 포델에서만 사용, default - false</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // Cash receipt approval is code "41". The second head field is the receipt kind rather
            // than installment months.
            StringBuilder strbTelegram = new StringBuilder();

            // 업무 구분(승인) 2 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "41", 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iDeal_Separation = 0;
            // The receipt kind must parse to an int and match one of the three cases below. Any
            // other value returns INPUT_METHOD_PARAMETER before sending.
            if (CPaymentMgr.ParseText2Int(strDeal_Separation, ref iDeal_Separation) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // Stays null except for VOLUNTARY. When null, the identity field in the RS block is
            // left empty.
            string strIdentity = null;

            //임의식별 번호(010-0000-1234) - CASH_IDENTITY
            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal_Separation)
            {
                // 원천징수 D00건 - 00
                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                    strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "00", 2);
                    break;
                // 지출증빙 D01건 - 01
                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                    strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "01", 2);
                    break;
                // VOLUNTARY sends the same kind code as DEDUCTION. It is told apart only by the
                // fixed identity number placed in the RS block.
                case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY:
                    strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "00", 2);
                    strIdentity = "0100001234";
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iAmount = 0;
            // For example, 5500 with tax 500 sends "000005000". A non-positive result is rejected.
            if (CPaymentMgr.ParseText2Int(strAmount, ref iAmount) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            int iTax = 0;
            if (CPaymentMgr.ParseText2Int(strTax, ref iTax) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            //거래 금액 = 카드에서 빠지는 총 금액 - 부가세
            //PASSBIZ에서 금액이 공급가액인지(판매가-세액) 총액(판매가)인지 다를 수 있음
            iAmount = iAmount - iTax;

            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // 거래금액- 9byte (좌측 ZERO filling)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, iAmount.ToString(), 9);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 계좌번호(가상계좌) - 20 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 가맹점 주문번호(전표 연동) - 12 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // DLE와 FS 사이 - RS 전문
            /* -------------- DLE부터 전송 데이터 ------------------------- */
            System.Text.StringBuilder strbTeleRs = new System.Text.StringBuilder();

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 유니크한 승인번호 12자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, GetUniqueSeq_12(), 12);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // The identity goes between the second and third RS. When it is absent, the two RS
            // stay adjacent, which keeps the field count the same.
            if (!String.IsNullOrEmpty(strIdentity))
            {
                strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, strIdentity, strIdentity.Length);
            } 

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 발급사 코드 3자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "NYX", 3);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 부가세
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, strTax, 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 봉사료
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// 자동이체구분코드 - 나머지 입력 항목 전체 안함
			strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

			// RS
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// These empty RS fields keep the field positions aligned with the card requests.
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            // 카드 사용 마일리지 포인트 처리 부분을 제외하기 위해 single station 값을 N(single) 으로 설정
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Second "N" field, as in the card requests.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Its length becomes the 4-digit prefix in front of the block.
            string strbTelegramRs = strbTeleRs.ToString();
			/* -------------- DLE부터 전송 데이터 ------------------------- */

			strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strbTelegramRs.Length.ToString("D4"), 4);
			// The RS block follows its length directly.
			strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strbTelegramRs, strbTelegramRs.Length);

            // This append does not change the message that is sent.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // This is the message without STX, length and ETX.
            strInMsg = strbTelegram.ToString();

            // The reply is to be parsed with PAYMENT_TYPE.APPROVAL_RECEIPT_CASH, the branch that
            // reads the cash receipt type.
            return Request_ProcessInfo(iComPort, strbTelegram, ref strOutMsg);
        }
        #endregion

        #region source payment_cash_cancel.cs

        /// <summary>
        /// 현금 결제 취소 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="strDeal_Separation">[I] 현금영수증 종류</param>
        /// <param name="PD">[I] 결제 취소 정보</param>
        /// <param name="eCancelReasonCode">[I] 결제 취소 사유</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // Cash cancellation is code "42". Its kind codes are 10 and 11, where the approval
            // used 00 and 01.
            StringBuilder strbTelegram = new StringBuilder();

            // 업무 구분(승인취소) 2 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "42", 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iDeal_Separation = 0;
            // The kind comes from the stored payment, so it matches the kind used for the original
            // approval.
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_CASH_DEAL_SEPARATION, ref iDeal_Separation) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            string strIdentity = null;

            //임의식별 번호(010-0000-1234) - CASH_IDENTITY
            switch ((PAYMENT_CASH_DEAL_SEPARATION)iDeal_Separation)
            {
                // 원천징수 D00 - 10
                case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION:
                    strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "10", 2);
                    break;
                // 지출증빙 D01 - 11
                case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE:
                    strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "11", 2);
                    break;
                // As in Approval_Cash, VOLUNTARY shares a code with DEDUCTION and adds the fixed
                // identity.
                case PAYMENT_CASH_DEAL_SEPARATION.VOLUNTARY:
                    strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "10", 2);
                    strIdentity = "0100001234";
                    break;
                default:
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iAmount = 0;
            // The stored amount includes tax, so it is reduced by the tax before sending.
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_AMOUNT, ref iAmount) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            int iTax = 0;
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_TAX, ref iTax) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            //거래 금액 = 카드에서 빠지는 총 금액 - 부가세
            //PASSBIZ에서 금액이 공급가액인지(판매가-세액) 총액(판매가)인지 다를 수 있음
            iAmount = iAmount - iTax;

            // Rejected before sending if the tax is equal to or greater than the stored amount.
            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // 거래금액- 9byte (좌측 ZERO filling)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, iAmount.ToString(), 9);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 원거래일자 6 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, PD.DEAL_DATE.Substring(2, 6), 6);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 원거래 승인번호 12 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, PD.APPROVAL_NO, 12);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            /* -------------- DLE부터 전송 데이터 ------------------------- */
            System.Text.StringBuilder strbTeleRs = new System.Text.StringBuilder();

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 유니크한 승인번호 12자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, GetUniqueSeq_12(), 12);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // The identity position is kept even when the identity is empty.
            if (!String.IsNullOrEmpty(strIdentity))
            {
                strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, strIdentity, strIdentity.Length);
            }

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 발급사 코드 3자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "NYX", 3);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 부가세
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, PD.APPROVAL_TAX, 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 봉사료
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// 자동이체구분코드 - 나머지 입력 항목 전체 안함
			strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

			// RS
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// Empty RS fields that keep later fields aligned.
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            // 카드 사용 마일리지 포인트 처리 부분을 제외하기 위해 single station 값을 N(single) 으로 설정
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Second "N" field.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Determines the 4-digit length prefix.
            string strbTelegramRs = strbTeleRs.ToString();
			/* -------------- DLE부터 전송 데이터 ------------------------- */

			strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strbTelegramRs.Length.ToString("D4"), 4);
			// The block follows its length directly.
			strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strbTelegramRs, strbTelegramRs.Length);

            // This append has no effect on the sent message.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // This is the message without framing.
            strInMsg = strbTelegram.ToString();

            // The reply is parsed by ParseCancelResultData under the cash branch.
            return Request_ProcessInfo(iComPort, strbTelegram, ref strOutMsg);
        }

        #endregion

        #region source payment_reward_aprv.cs

        /// <summary>
        /// IC 직불 카드 승인 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="strAmount">[I] 공급가</param>
        /// <param name="strService">[I] 봉사료</param>
        /// <param name="strTax">[I] 부가세</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="bTax_free">[I] 이중 POS 포델에서만 사용, default - false</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // IC debit approval is code "H0", with "00" fixed as the second head field.
            StringBuilder strbTelegram = new StringBuilder();

            // 업무 구분(IC 승인) 2 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "H0", 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 직불/카드결제 구분
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "00", 2);
            //FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iAmount = 0;
            // The amount and tax must both parse, or nothing is sent.
            if (CPaymentMgr.ParseText2Int(strAmount, ref iAmount) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            int iTax = 0;
            if (CPaymentMgr.ParseText2Int(strTax, ref iTax) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            //거래 금액 = 카드에서 빠지는 총 금액 - 부가세
            //PASSBIZ에서 금액이 공급가액인지(판매가-세액) 총액(판매가)인지 다를 수 있음
            iAmount = iAmount - iTax;

            // For example, 3300 with tax 300 sends "000003000". A non-positive result is rejected.
            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // 거래금액- 9byte (좌측 ZERO filling)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, iAmount.ToString(), 9);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 계좌번호(가상계좌) - 20 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 가맹점 주문번호(전표 연동) - 12 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // DLE와 FS 사이 - RS 전문
            /* -------------- DLE부터 전송 데이터 ------------------------- */
            System.Text.StringBuilder strbTeleRs = new System.Text.StringBuilder();

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 유니크한 승인번호 12자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, GetUniqueSeq_12(), 12);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 발급사 코드 3자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "NYX", 3);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 부가세
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, strTax, 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 봉사료
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// 자동이체구분코드 - 나머지 입력 항목 전체 안함
			strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

			// RS
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// Empty RS fields, placed as in the other requests.
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            // 카드 사용 마일리지 포인트 처리 부분을 제외하기 위해 single station 값을 N(single) 으로 설정
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Second "N" field.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Gives the 4-digit prefix for the RS block.
            string strbTelegramRs = strbTeleRs.ToString();
			/* -------------- DLE부터 전송 데이터 ------------------------- */

			strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strbTelegramRs.Length.ToString("D4"), 4);
			// The block follows its length.
			strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strbTelegramRs, strbTelegramRs.Length);

            // This append does not affect the message.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // This is the message without framing.
            strInMsg = strbTelegram.ToString();

            // The reply is parsed with the IC card branch, which reads installment months.
            return Request_ProcessInfo(iComPort, strbTelegram, ref strOutMsg);
        }
        #endregion

        #region source payment_reward_cancel.cs

        /// <summary>
        /// IC 직불 카드 승인 취소 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="PD">[I] IC 직불 카드 결제 취소 데이터</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // IC debit cancellation is code "H1". The head carries months, amount, original date
            // and approval number.
            StringBuilder strbTelegram = new StringBuilder();

            // 업무 구분(승인취소) 2 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "H1", 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 할부 개월
            CPaymentMgr.insertLeftZero(strbTelegram, PD.APPROVAL_MONTH.ToString(), 2);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            //수신 변수는 ref int로 받는다
            int iAmount = 0;
            // The stored amount includes tax, which is subtracted before sending.
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_AMOUNT, ref iAmount) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            int iTax = 0;
            if (CPaymentMgr.ParseText2Int(PD.APPROVAL_TAX, ref iTax) == false)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            //거래 금액 = 카드에서 빠지는 총 금액 - 부가세
            //PASSBIZ에서 금액이 공급가액인지(판매가-세액) 총액(판매가)인지 다를 수 있음
            iAmount = iAmount - iTax;

            // Rejected before sending if the result is not positive.
            if (iAmount <= 0)
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;

            // 거래금액- 9byte (좌측 ZERO filling)
            strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, iAmount.ToString(), 9);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 원거래일자 6 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, PD.DEAL_DATE.Substring(2, 6), 6);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 원거래 승인번호 12 BYTE
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, PD.APPROVAL_NO, 12);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            /* -------------- DLE부터 전송 데이터 ------------------------- */
            System.Text.StringBuilder strbTeleRs = new System.Text.StringBuilder();

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 유니크한 승인번호 12자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, GetUniqueSeq_12(), 12);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 발급사 코드 3자리
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "NYX", 3);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 부가세
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, PD.APPROVAL_TAX, 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // 봉사료
            strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// 자동이체구분코드 - 나머지 입력 항목 전체 안함
			strbTeleRs = CPaymentMgr.insertLeftZero(strbTeleRs, "0", 9);

			// RS
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			// Empty RS fields, placed as in the other requests.
			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

			strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            // 카드 사용 마일리지 포인트 처리 부분을 제외하기 위해 single station 값을 N(single) 으로 설정
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Second "N" field.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, "N", 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // RS
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // Gives the 4-digit prefix for the RS block.
            string strbTelegramRs = strbTeleRs.ToString();
			/* -------------- DLE부터 전송 데이터 ------------------------- */

			strbTelegram = CPaymentMgr.insertLeftZero(strbTelegram, strbTelegramRs.Length.ToString("D4"), 4);
			// The block follows its length.
			strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, strbTelegramRs, strbTelegramRs.Length);

            // This append does not change the sent message.
            strbTeleRs = CPaymentMgr.insertLeftJustify(strbTeleRs, m_RS.ToString(), 1);

            // This is the message without framing.
            strInMsg = strbTelegram.ToString();

            // The reply is parsed by ParseCancelResultData under the IC card branch.
            return Request_ProcessInfo(iComPort, strbTelegram, ref strOutMsg);
        }
        #endregion

        /// <summary>
        /// Simple payment is reported as unavailable, and the two simple payment methods below only
        /// return a message.
        /// </summary>
        public static bool AvailableSimplePayment { get { return false; } }
        private const bool _availableSimplePayment = false;
        public static SimplPaymentPropertyData SimplePaymentProperty { get; } = null;
        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        /// <summary>
        /// 간편결제 승인
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="strAmount">[I] 공급가</param>
        /// <param name="strMonth">[I] 신용카드 할부</param>
        /// <param name="strService">[I] 봉사료</param>
        /// <param name="strTax">[I] 부가세</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="bTax_free">[I] 이중 POS 포델에서만 사용, default - false</param>
        /// <param name="param">[I] 간편결제 승인 파라미터</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Nothing is sent to the terminal. Callers are told to show strOutMsg to the user.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }


        /// <summary>
        /// 간편결제 승인을 취소 진행
        /// </summary>
        /// <param name="iComPort">[I] 결제할 단말기의 포트 번호</param>
        /// <param name="PD">[I] 간편결제 결제 취소건</param>
        /// <param name="bOutput_Display">[I] 이중 POS 모델에서만 사용, 단말기의 거래완료 화면(정부 인증 마크 + 법정 하단 문구)을 잠시 띄우는 옵션</param>
        /// <param name="bMulti_Dealer">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="strTerminal_No">[I] 이중 POS 모델에서만 사용, default - ""</param>
        /// <param name="bOutput_Statement">[I] 이중 POS 모델에서만 사용, default - false</param>
        /// <param name="param">[I] 간편결제 승인 파라미터</param>
        /// <param name="strInMsg">[O]승인 요청 응답 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <param name="strOutMsg">[O]승인 요청 결과 전문[오류 시 로그 등을 기록하는 용으로 사용]</param>
        /// <returns></returns>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Cancellation is refused the same way, without contacting the terminal.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// 분할결제 - 밴 수수료율 설정
        /// </summary>
        /// <param name="request">[I]수수료율 설정 요청건</param>
        /// <returns>[O], 응답 건수</returns>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Split payment ratios are not supported, and no terminal call is made.
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        ///  단말연결 테스트
        /// </summary>
        /// <param name="iPort"></param>
        /// <returns></returns>
        public static bool ConnectionTest(int iPort)
        {
            // Sends a "GD" request with a zero sequence number and a space-padded field of width
            // 80, and reports the result in a message box.
            string strInMsg = string.Empty;
            string strOutMsg = string.Empty;

            // 업무 구분(승인) 2 BYTE - GD : 운영메세지 요청
            StringBuilder strbTelegram = new StringBuilder();

            // "GD" asks for an operation message, which is used here only to check that the
            // terminal answers.
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "GD", 2);

            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 거래SEQUNCE Number - 12byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, "000000000000", 12);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // 계좌번호(가상계좌) - 20 byte
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, " ", 80);
            // FS
            strbTelegram = CPaymentMgr.insertLeftJustify(strbTelegram, m_FS.ToString(), 1);

            // strInMsg is kept only for local inspection and is not returned.
            strInMsg = strbTelegram.ToString();
            // Uses the raw library code, where 1 means the terminal answered.
            int iRt = Request_TerminalInfo(iPort, strbTelegram, ref strOutMsg);

            // Any code other than 1 counts as a failed connection.
            if (iRt != 1)
            {
                // Casts the library code directly to ECOMMON_PAYMENT_RETURN, so the text depends
                // on how the enum values line up with the raw codes.
                string strError = CPaymentMgr.GetErrorMsg((ECOMMON_PAYMENT_RETURN)iRt);
                // Shows the raw code next to the text and asks the user to check the cable, COM
                // port, 38400 speed and the terminal's POS link setting.
                MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 38400 / 단말기 POS연동 설정 을 확인해 주세요.\nERROR CODE[{0}] : {1}", iRt, strError));
                // The method returns true on this path too, so the outcome is visible only through
                // the message box.
                return true;
            }

            // Shown only when the library returned 1.
            MessageBox.Inform("단말기 연결 테스트 성공");
            return true;

        }
    }
}
