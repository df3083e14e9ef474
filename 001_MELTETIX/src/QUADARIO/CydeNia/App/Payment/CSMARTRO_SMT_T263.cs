/*
 * Drives the terminal over a serial port. Each Approval_ or Cancel_ method builds a fixed-width
 * request text from a message-type header, amount fields and option flags. Send records that text
 * in strInMsg, and Request_ProcessInfo frames it, waits for the terminal's ACK, then reads and
 * checks the reply frame and answers ACK or NAK. The reply body comes back in strOutMsg for
 * ParseResultData, which hands it to CDA_PcPos. Each exchange opens and closes its own port at the
 * baud rate CPaymentMgr reports, while simple payment and multi-VAN ratio calls are answered
 * without touching the port.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 스마트로 SMT-T263 CAT 단말기. 단말기 COM 포트로 PC-POS 요청 전문(CDA_PcPos 와 같은 고정 길이
    /// 전문)을 STX + 전문 + ETX + LRC 로 보내고, 같은 형식의 응답 전문을 받아 CDA_PcPos 의 응답 분석으로
    /// 결과를 만든다.
    /// </summary>
    class CSMARTRO_SMT_T263
    {
        /// <summary>
        /// Control bytes of the serial framing. STX and ETX bracket a frame, ENQ probes the
        /// terminal in ConnectionTest, and ACK and NAK accept or reject a frame.
        /// </summary>
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ENQ = 0x05;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;

        // 카드 입력과 승인까지 기다리는 시간
        private const int RESPONSE_TIME_OUT = 60 * 1000;
        /// <summary>
        /// Bounds the ACK after sending, each reply byte after STX, the trailing LRC and the reply
        /// to the ENQ probe.
        /// </summary>
        private const int ACK_TIME_OUT = 3 * 1000;

        /// <summary>
        /// Reported as unsupported: always false, with no property data.
        /// </summary>
        public static bool AvailableSimplePayment => false;

        public static SimplPaymentPropertyData SimplePaymentProperty => null;

        #region 전문 송수신

        /// <summary>
        /// XOR of count bytes starting at offset. Example: body "AB" framed as STX 0x41 0x42 ETX
        /// gives 0x41 ^ 0x42 ^ 0x03 = 0x00 over indexes 1..3. The checked span covers the body plus
        /// ETX and leaves STX out.
        /// </summary>
        private static byte Lrc(byte[] data, int offset, int count)
        {
            byte lrc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                lrc ^= data[i];
            }
            return lrc;
        }

        /// <summary>
        /// Sets the timeout per call and maps a timeout to -1, so callers can tell it apart from
        /// any byte value 0 to 255. Other exceptions propagate to the caller.
        /// </summary>
        private static int ReadByte(SerialPort port, int timeout)
        {
            port.ReadTimeout = timeout;
            try
            {
                return port.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }

        /// <summary>
        /// 요청 전문을 보내고 응답 전문(STX, ETX, LRC 를 뺀 본문)을 strOutMsg 로 돌려준다.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, string strRequest, ref string strOutMsg)
        {
            // Cleared first so a failure never leaves an old reply in the caller's variable.
            strOutMsg = "";
            SerialPort port = null;
            try
            {
                // Fixed at 8 data bits, no parity and one stop bit; only the baud rate comes from
                // CPaymentMgr.
                port = new SerialPort("COM" + iComPort, CPaymentMgr.GetCurrentBaudRate(), Parity.None, 8, StopBits.One);
                port.Open();
            }
            catch (Exception ex)
            {
                // An open failure returns before the try/finally below, so there is no port to
                // close.
                Log.Error(ex);
                return ECOMMON_PAYMENT_RETURN.COMPORT_OPEN_CLOSE_ERROR;
            }

            try
            {
                // Encoding.Default is the system ANSI code page, so the encoded byte length, not
                // the character count, sizes the frame.
                byte[] body = Encoding.Default.GetBytes(strRequest);
                // Three extra bytes: STX at index 0, ETX at Length-2 and LRC at Length-1. For
                // example, a 40-byte body gives a 43-byte frame, with ETX at 41 and LRC computed
                // over indexes 1..41.
                byte[] frame = new byte[body.Length + 3];
                frame[0] = STX;
                Array.Copy(body, 0, frame, 1, body.Length);
                frame[frame.Length - 2] = ETX;
                frame[frame.Length - 1] = Lrc(frame, 1, body.Length + 1);

                // Old input is discarded before writing, so the next byte read is the terminal's
                // answer to this frame.
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);

                // Anything other than ACK or NAK within ACK_TIME_OUT, whether a timeout (-1) or a
                // stray byte, is reported as a receive timeout.
                int answer = ReadByte(port, ACK_TIME_OUT);
                if (answer == NAK)
                {
                    return ECOMMON_PAYMENT_RETURN.NAK_RECEIVE;
                }
                if (answer != ACK)
                {
                    return ECOMMON_PAYMENT_RETURN.SERIAL_RECV_TIMEOUT;
                }

                // 응답 전문: STX 를 기다린 뒤 ETX 까지 모으고 LRC 를 확인한다.
                int b;
                // RESPONSE_TIME_OUT applies to each read. Any non-STX byte that arrives is dropped
                // and the wait starts again, so the total wait can exceed 60 seconds.
                do
                {
                    b = ReadByte(port, RESPONSE_TIME_OUT);
                    if (b < 0)
                    {
                        return ECOMMON_PAYMENT_RETURN.SERIAL_RECV_TIMEOUT;
                    }
                } while (b != STX);

                List<byte> reply = new List<byte>();
                // Bytes between STX and ETX are gathered with the short per-byte timeout. A gap
                // longer than that inside a frame counts as a data error, not a timeout.
                while ((b = ReadByte(port, ACK_TIME_OUT)) != ETX)
                {
                    if (b < 0)
                    {
                        return ECOMMON_PAYMENT_RETURN.SERIAL_RECV_DATA_ERROR;
                    }
                    reply.Add((byte)b);
                }
                int lrc = ReadByte(port, ACK_TIME_OUT);
                // ETX is appended so the check covers the same body-plus-ETX span that the
                // sender's LRC covers.
                reply.Add(ETX);
                byte[] replyBytes = reply.ToArray();
                // A missing or mismatched LRC is answered with NAK and fails the call; no retry
                // happens here.
                if (lrc < 0 || (byte)lrc != Lrc(replyBytes, 0, replyBytes.Length))
                {
                    port.Write(new byte[] { NAK }, 0, 1);
                    return ECOMMON_PAYMENT_RETURN.SERIAL_RECV_DATA_ERROR;
                }
                // ACK is sent only after the LRC matches.
                port.Write(new byte[] { ACK }, 0, 1);

                // Drops the trailing ETX, so strOutMsg holds just the reply body.
                strOutMsg = Encoding.Default.GetString(replyBytes, 0, replyBytes.Length - 1);
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Any I/O exception after opening maps to a generic serial port error. The finally
                // block still closes the port and swallows any error from closing.
                return ECOMMON_PAYMENT_RETURN.SERIAL_PORT_ERROR;
            }
            finally
            {
                try { port.Close(); } catch (Exception) { }
            }
        }

        /// <summary>
        /// 응답 전문은 CDA_PcPos 와 같은 고정 길이 PC-POS 응답이다.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            return CDA_PcPos.ParseResultData(eType, rep, RMgr, ref strRefExplain, Result);
        }

        #endregion

        #region 요청 전문

        /// <summary>
        /// Every request begins with a 4-character message type followed by a 2-character sub type,
        /// each left-justified into its fixed width.
        /// </summary>
        private static StringBuilder Header(string strMessageType, string strSubType)
        {
            StringBuilder sb = new StringBuilder();
            sb = CPaymentMgr.insertLeftJustify(sb, strMessageType, 4);
            return CPaymentMgr.insertLeftJustify(sb, strSubType, 2);
        }

        // 화면출력, 다중사업자(단말기번호), 전표출력, 면세 여부
        private static StringBuilder Options(StringBuilder sb, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool? bTax_free)
        {
            // Fixed trailer: display flag Y/N, multi-dealer M or space, an 8-character terminal
            // number, statement flag Y/N, and a tax-free Y/N only when bTax_free has a value.
            // Every cancel passes null, so cancel trailers are one character shorter.
            sb = CPaymentMgr.insertLeftJustify(sb, bOutput_Display ? "Y" : "N", 1);
            sb = CPaymentMgr.insertLeftJustify(sb, bMulti_Dealer ? "M" : " ", 1);
            sb = CPaymentMgr.insertLeftJustify(sb, strTerminal_No, 8);
            sb = CPaymentMgr.insertLeftJustify(sb, bOutput_Statement ? "Y" : "N", 1);
            if (bTax_free.HasValue)
            {
                sb = CPaymentMgr.insertLeftJustify(sb, bTax_free.Value ? "Y" : "N", 1);
            }
            return sb;
        }

        private static ECOMMON_PAYMENT_RETURN Send(int iComPort, StringBuilder sbRequest, ref string strInMsg, ref string strOutMsg)
        {
            // The exact request text is kept in strInMsg before sending, so the caller has it even
            // when the exchange fails.
            strInMsg = sbRequest.ToString();
            return Request_ProcessInfo(iComPort, strInMsg, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param,
                                                                ref string strInMsg, ref string strOutMsg)
        {
            // Amount, installment months, service charge and tax are zero-padded on the left to
            // 12, 2, 12 and 12 characters.
            StringBuilder sb = Header("0200", "10");
            sb = CPaymentMgr.insertLeftZero(sb, strAmount, 12);
            sb = CPaymentMgr.insertLeftZero(sb, strMonth, 2);
            sb = CPaymentMgr.insertLeftZero(sb, strService, 12);
            sb = CPaymentMgr.insertLeftZero(sb, strTax, 12);
            sb = Options(sb, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free);
            return Send(iComPort, sb, ref strInMsg, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                              CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            StringBuilder sb = Header("0420", "10");
            // Cancel fields come from the stored PaymentDetail. The approved amount and months are
            // zero-padded, and the approval number and deal date are left-justified to 12 and 8
            // characters.
            sb = CPaymentMgr.insertLeftZero(sb, PD.APPROVAL_AMOUNT, 12);
            sb = CPaymentMgr.insertLeftZero(sb, PD.APPROVAL_MONTH.ToString(), 2);
            sb = CPaymentMgr.insertLeftJustify(sb, PD.APPROVAL_NO, 12);
            sb = CPaymentMgr.insertLeftJustify(sb, PD.DEAL_DATE, 8);
            sb = Options(sb, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, null);
            return Send(iComPort, sb, ref strIn, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display,
                                                          bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            StringBuilder sb = Header("0200", "40");
            // The cash layout places the deal separation after this fixed run of spaces, then
            // amount, service and tax, with no months field.
            sb = CPaymentMgr.insertLeftJustify(sb, "", 23); // 예비필드
            sb = CPaymentMgr.insertLeftJustify(sb, strDeal_Separation, 1);
            sb = CPaymentMgr.insertLeftZero(sb, strAmount, 12);
            sb = CPaymentMgr.insertLeftZero(sb, strService, 12);
            sb = CPaymentMgr.insertLeftZero(sb, strTax, 12);
            sb = Options(sb, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free);
            return Send(iComPort, sb, ref strInMsg, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer,
                                                        string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            // 저장된 거래 구분 1(소득공제)/2(지출증빙)은 취소 전문에서 A/B 로 보낸다.
            string strSeparation;
            // Any other stored value, null or empty included, stops the cancel with
            // INPUT_METHOD_PARAMETER before anything is sent.
            switch (PD.APPROVAL_CASH_DEAL_SEPARATION)
            {
                case "1": strSeparation = "A"; break;
                case "2": strSeparation = "B"; break;
                default: return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }
            // Reason codes outside DEAL..ETC are rejected as well, again before the port is
            // opened.
            if (eCancelReasonCode < ECANCEL_REASON_CODE_CASH.DEAL || eCancelReasonCode > ECANCEL_REASON_CODE_CASH.ETC)
            {
                return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
            }

            StringBuilder sb = Header("0420", "40");
            sb = CPaymentMgr.insertLeftJustify(sb, "", 23); // 예비필드
            sb = CPaymentMgr.insertLeftJustify(sb, strSeparation, 1);
            sb = CPaymentMgr.insertLeftZero(sb, PD.APPROVAL_AMOUNT, 12);
            sb = CPaymentMgr.insertLeftJustify(sb, PD.APPROVAL_NO, 12);
            // Only the first 8 characters of DEAL_DATE are used, left-justified into a
            // 12-character field. Substring throws if DEAL_DATE is null or shorter than 8
            // characters.
            sb = CPaymentMgr.insertLeftJustify(sb, PD.DEAL_DATE.Substring(0, 8), 12);
            // The reason code is written as its integer value in a single character.
            sb = CPaymentMgr.insertLeftJustify(sb, ((int)eCancelReasonCode).ToString(), 1);
            sb = Options(sb, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, null);
            return Send(iComPort, sb, ref strInMsg, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer,
                                                            string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            // IC card approval has no installment field: only amount, service and tax, each
            // zero-padded to 12.
            StringBuilder sb = Header("0100", "50");
            sb = CPaymentMgr.insertLeftZero(sb, strAmount, 12);
            sb = CPaymentMgr.insertLeftZero(sb, strService, 12);
            sb = CPaymentMgr.insertLeftZero(sb, strTax, 12);
            sb = Options(sb, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, bTax_free);
            return Send(iComPort, sb, ref strInMsg, ref strOutMsg);
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                          ref string strInMsg, ref string strOutMsg)
        {
            StringBuilder sb = Header("0400", "50");
            sb = CPaymentMgr.insertLeftZero(sb, PD.APPROVAL_AMOUNT, 12);
            // The approval number field is 13 characters wide here, against 12 in the credit card
            // cancel.
            sb = CPaymentMgr.insertLeftJustify(sb, PD.APPROVAL_NO, 13);
            sb = CPaymentMgr.insertLeftJustify(sb, PD.DEAL_DATE, 8);
            sb = Options(sb, bOutput_Display, bMulti_Dealer, strTerminal_No, bOutput_Statement, null);
            return Send(iComPort, sb, ref strInMsg, ref strOutMsg);
        }

        #endregion

        #region 간편결제 / 기타

        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                   bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
                                                                   SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Answered locally with a display message and COMMON_DISPLAY_RECEIVE_MSG; the port is
            // never opened.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                                 SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Same local refusal as the approval, with strInMsg left untouched.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Always reports Unsupported without contacting the terminal.
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// 단말기에 ENQ 를 보내 ACK 응답이 오는지 확인하고 결과를 메시지로 보여준다.
        /// </summary>
        public static bool ConnectionTest(int iPort)
        {
            // Stays false unless ACK arrives within ACK_TIME_OUT. An open or write exception is
            // logged and counts as a failure.
            bool bConnected = false;
            try
            {
                using (SerialPort port = new SerialPort("COM" + iPort, CPaymentMgr.GetCurrentBaudRate(), Parity.None, 8, StopBits.One))
                {
                    port.Open();
                    port.DiscardInBuffer();
                    // A single ENQ is the probe; any other byte in reply, or a timeout, means not
                    // connected.
                    port.Write(new byte[] { ENQ }, 0, 1);
                    bConnected = ReadByte(port, ACK_TIME_OUT) == ACK;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            if (bConnected)
            {
                // The result is shown to the user here as well as returned.
                MessageBox.Inform("단말기 연결 테스트 성공");
            }
            else
            {
                MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 38400 / 단말기 POS연동 설정 을 확인해 주세요.");
            }
            return bConnected;
        }

        #endregion
    }
}
