/*
 * Builds fixed-layout request frames for card approval, card cancel, cash-receipt approval and
 * cash-receipt cancel, sends each one through Request_ProcessInfo to the imported terminal DLL,
 * and turns the reply into an ECOMMON_PAYMENT_RETURN code. Request_ProcessInfo checks the port,
 * appends a check byte after ETX, calls CAT_Approval2, and reads the status found after the 30th
 * FS of the reply. On success it keeps the whole reply text in the static m_ResData.
 * ParseResultData then reads that text field by field into a CApprovalResultMgr, so a request must
 * succeed before parsing, and each new request replaces the stored reply. Simple payment and
 * SetMultiVanRatio return fixed not-supported results.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Holds only static members, so every caller shares the one stored reply in m_ResData. The
    /// frame builders, Request_ProcessInfo and ParseResultData are meant to be called in that order
    /// for a single transaction at a time.
    /// </summary>
    internal class CKIS_3410
    {
        //DLL 선언
        //--------------------------------------------------------
        //------ 공통 -------------------------------------------
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_Status")]
        private static extern int CAT_Status(int comNo, int baudRate);

        /// <summary>
        /// Sends sendLen bytes of sendData to the terminal on the given port and baud rate and
        /// fills receiveData with the reply. Request_ProcessInfo treats a return of 0 as success
        /// and maps -1, -2 and -3 to specific errors. receiveData must be large enough for the
        /// reply; the caller passes a 4096-byte buffer.
        /// </summary>
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_Approval2")]
        private static extern int CAT_Approval2(int comNo, int baudRate, byte[] sendData, int sendLen, byte[] receiveData);

        /// <summary>
        /// Takes the same port and baud-rate pair as CAT_Status, so any caller would use
        /// CPaymentMgr.GetCurrentBaudRate the way the other calls here do.
        /// </summary>
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_KickDrawer")]
        private static extern int CAT_KickDrawer(int comNo, int baudRate);
        /// <summary>
        /// All text arguments are byte arrays, so the Ansi CharSet has no effect on them; callers
        /// must encode the amount and file-name bytes themselves and pass the file-name buffer
        /// length separately.
        /// </summary>
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_GetSign")]
        private static extern int CAT_GetSign(int comNo, int baudRate, byte[] szTranAmt, byte[] szFileName, int szFileNameLen);

        /// <summary>
        /// Print data goes in as raw bytes with an explicit length, so the caller chooses the
        /// encoding and any terminating byte.
        /// </summary>
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_Print")]
        private static extern int CAT_Print(int comNo, int baudRate, byte[] szPrtData, int szPtrDataLen);

        /// <summary>
        /// Writes its result into the caller's szRecvData buffer without being told its size, so
        /// that buffer must be large enough for whatever the terminal returns.
        /// </summary>
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_GetMemCard")]
        private static extern int CAT_GetMemCard(int comNo, int baudRate, byte[] szRecvData);

        /// <summary>
        /// Same pattern as CAT_GetMemCard: the reply is written into a caller-owned byte buffer
        /// whose length is not passed.
        /// </summary>
        [DllImport("KisCatDll.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "CAT_UploadData")]
        private static extern int CAT_UploadData(int ComNo, int iBaudRate, byte[] szRecvData);
        //------------------------------------------------------


        //전역변수
        //--------------------------------------------------------
        public static KIS_RES m_ResData;
        //--------------------------------------------------------

        //단말기 송신 DATA 조합 및 그 결과 창구사(VAN사)까지 DATA 전송수신하기
        //--------------------------------------------------------
        const char STX = (char)0x2;
        /// <summary>
        /// Field separator byte 0x1c; it is also the byte that Request_ProcessInfo counts in the
        /// reply to find the status field.
        /// </summary>
        const char FS = (char)0x1c;
        /// <summary>
        /// ETX byte 0x03; the check-byte loop in Request_ProcessInfo stops on the first byte with
        /// this value, so no field value may contain it.
        /// </summary>
        const char ETX = (char)0x3;
        /// <summary>
        /// Together with transReq2, forms the fixed first two characters after STX in all four
        /// request frames.
        /// </summary>
        const char transReq1 = 'A';
        const char transReq2 = '0';

        private const bool _availableSimplePayment = false;
        private const SimplPaymentPropertyData _simplePaymentProperty = null;

        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth
                                , string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free
                                , CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {

            // Each insert helper returns the builder it was given, so this one StringBuilder grows
            // field by field. The order of these calls is the wire layout and must not be
            // rearranged.
            StringBuilder strbMake = new StringBuilder();
            // Starts the frame with STX; the check-byte calculation in Request_ProcessInfo skips
            // index 0 because this byte sits there.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, STX.ToString(), 1);     //STX
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq1.ToString(), 1);   //거래구분1
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq2.ToString(), 1);   //거래구분2
            // Request code "D1"; the reply carries the same two characters at offsets 8 and 9, and
            // ParseResultData uses them to choose its parsing branch.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "D1", 2);               //요청구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Installment months are written as a two-character field padded by insertLeftZero.
            strbMake = CPaymentMgr.insertLeftZero(strbMake, strMonth, 2);              //할부개월수
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Amount, tax and service each get a nine-character field from insertVarJustify; the
            // caller passes them as strings already formatted as amounts.
            strbMake = CPaymentMgr.insertVarJustify(strbMake, strAmount, 9);           //사용금액
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, strTax, 9);              //부가세
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, strService, 9);          //봉사료
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Transaction date is today's date on the POS clock in yyMMdd form, six characters.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, DateTime.Now.ToString("yyMMdd"), 6);   //거래일자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // After the date, the frame carries twelve FS separators in total, matching the count
            // in the cancel frames. Cancel frames fill some of these empty slots, so keeping the
            // count equal keeps later fields at the same positions.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "N", 1);                //출력구분
            // ETX closes the frame; Request_ProcessInfo appends the check byte right after it.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, ETX.ToString(), 1);

            // Only strOutMsg is passed on, and Request_ProcessInfo sets it only when the terminal
            // returns a failure detail text; on success the reply text lands in m_ResData instead.
            return Request_ProcessInfo(iComPort, strbMake, ref strOutMsg);
        }


        /// <summary>
        /// Rebuilds the approval frame from the stored PaymentDetail with request code "D2". It
        /// adds the original approval number in the first empty slot after the date.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer
                                , string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {

            // Same frame shape as Approval_CreditCard; only the request code, the data source and
            // the original-number field differ.
            StringBuilder strbMake = new StringBuilder();
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, STX.ToString(), 1);     //STX
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq1.ToString(), 1);   //거래구분1
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq2.ToString(), 1);   //거래구분2
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "D2", 2);               //요청구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // APPROVAL_MONTH is converted to text and padded into the same two-character field
            // that the approval frame used.
            strbMake = CPaymentMgr.insertLeftZero(strbMake, PD.APPROVAL_MONTH.ToString(), 2);    //할부개월수
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Amount and tax are taken from the stored original payment so the cancel matches what
            // was approved.
            strbMake = CPaymentMgr.insertVarJustify(strbMake, PD.APPROVAL_AMOUNT, 9);     //사용금액
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, PD.APPROVAL_TAX, 9);        //부가세
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Service charge is always sent as "0" on a card cancel, whatever service amount the
            // original had.
            strbMake = CPaymentMgr.insertVarJustify(strbMake, "0", 9);                 //봉사료
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // DEAL_DATE is stored as yyyyMMdd (ParseResultData prefixes "20" to the six-digit
            // reply date), so Substring(2, 6) drops the century and gives yyMMdd again. A
            // DEAL_DATE shorter than 8 characters makes Substring throw
            // ArgumentOutOfRangeException.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, PD.DEAL_DATE.Substring(2, 6), 6);     //거래일자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // The original approval number takes a 13-character field. It uses one of the slots
            // left empty in the approval frame, which is why one fewer bare FS follows.
            strbMake = CPaymentMgr.insertVarJustify(strbMake, PD.APPROVAL_NO, 13);       //원거래고유번호(KIS)
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Same trailing output flag "N" that every frame in this class sends.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "N", 1);                //출력구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, ETX.ToString(), 1);     //ETX

            // The result code comes straight from Request_ProcessInfo; a SUCCESS here means the
            // cancel reply is now in m_ResData for ParseResultData.
            return Request_ProcessInfo(iComPort, strbMake, ref strOutMsg);
        }

        /// <summary>
        /// Builds a cash-receipt approval frame with request code "CC". The installment field
        /// carries the in-person or remote indicator, after the value has been remapped.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount
                                , string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
                                  bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {

            // Follows the same order as the card frames, so the same nineteen FS separators appear
            // and ParseResultData can read the reply with the same field walk.
            StringBuilder strbMake = new StringBuilder();
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, STX.ToString(), 1);     //STX
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq1.ToString(), 1);   //거래구분1
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq2.ToString(), 1);   //거래구분2
            // Request code "CC" is echoed in the reply and selects the cash-receipt approval
            // branch in ParseResultData.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "CC", 2);               //요청구분

            //대면비대면구분값 처리
            strDeal_Separation = (strDeal_Separation == "1") ? "2" : "1";

            // The indicator set just above is written into the slot that holds installment months
            // in card frames. The three separators before it match the card layout.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Input "1" becomes "2" before padding and any other value becomes "1", so the field
            // never carries the caller's raw value. An empty or unexpected input is sent as "1".
            strbMake = CPaymentMgr.insertLeftZero(strbMake, strDeal_Separation, 2);    //대면비대면구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, strAmount, 9);           //사용금액
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, strTax, 9);              //부가세
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, strService, 9);          //봉사료
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Like card approval, the date is taken from the POS clock at send time rather than
            // from the caller.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, DateTime.Now.ToString("yyMMdd"), 6);   //거래일자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Twelve separators follow the date, the same count as the card approval frame.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "N", 1);                //출력구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, ETX.ToString(), 1);     //ETX

            return Request_ProcessInfo(iComPort, strbMake, ref strOutMsg);
        }


        /// <summary>
        /// Builds a cash-receipt cancel frame with request code "CR" from the stored PaymentDetail.
        /// It fills the original-number slot and a fixed reason-code slot after the date.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode,
                                    bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No,
                                    bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {

            // Same field order as Approval_Cash, with request code "CR".
            StringBuilder strbMake = new StringBuilder();
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, STX.ToString(), 1);     //STX
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq1.ToString(), 1);   //거래구분1
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, transReq2.ToString(), 1);   //거래구분2
            // "CR" selects the cash-receipt cancel branch in ParseResultData when the reply comes
            // back.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "CR", 2);               //요청구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자

            //대면비대면구분값 처리
            string strDeal_Separation = PD.APPROVAL_CASH_DEAL_SEPARATION;
            //이전 건 취소 시 1이면 2, 2이면 1을 각각 넘기도록 한다(사유: DB에 저장되어 있는 값은 1은 대면,2는 비대면으로 저장되지만 실제 KIS에서는 비대면1로 저장하므로 주의바람)
            strDeal_Separation = (strDeal_Separation == "1") ? "2" : "1";

            // After the flip above, a stored "1" goes out as "2" and anything else, including "2",
            // goes out as "1". This is the same mapping Approval_Cash applies.
            strbMake = CPaymentMgr.insertLeftZero(strbMake, strDeal_Separation, 2);    //대면비대면구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, PD.APPROVAL_AMOUNT, 9);     //사용금액
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertVarJustify(strbMake, PD.APPROVAL_TAX, 9);        //부가세
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Service charge is fixed at "0", as in Cancel_CreditCard.
            strbMake = CPaymentMgr.insertVarJustify(strbMake, "0", 9);                 //봉사료
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Same yyyyMMdd to yyMMdd cut as in Cancel_CreditCard; a DEAL_DATE of fewer than 8
            // characters throws.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, PD.DEAL_DATE.Substring(2, 6), 6);     //거래일자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Thirteen-character original approval number in the first slot after the date, as in
            // the card cancel frame.
            strbMake = CPaymentMgr.insertVarJustify(strbMake, PD.APPROVAL_NO, 13);       //원거래고유번호(KIS)
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자

            //현재 취소사유는 강제'발행거절' 처리했음
            String strResCode_K = "1";
            // The reason code is the fixed value "1" in the third slot after the date. Eight
            // separators follow, so the total after the date stays at twelve.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, strResCode_K, 1);       //발행거절사유코드
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, FS.ToString(), 1);      //필드구분자
            // Output flag "N" and ETX close the frame, as in the other three builders.
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, "N", 1);                //출력구분
            strbMake = CPaymentMgr.insertLeftJustify(strbMake, ETX.ToString(), 1);     //ETX

            // On SUCCESS the cash cancel reply is stored for ParseResultData; otherwise the mapped
            // error code is returned.
            return Request_ProcessInfo(iComPort, strbMake, ref strOutMsg);
        }

        #region ############# 간편결제 #############
        /// <summary>
        /// 간편결제 지원하는지 체크합니다.
        /// </summary>
        public static bool AvailableSimplePayment { get { return false; } }

        /// <summary>
        /// 간편결제 속성입니다.
        /// </summary>
        public static SimplPaymentPropertyData SimplePaymentProperty { get { return null; } }

        /// <summary>
        /// 간편결제를 승인 합니다.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth
                    , string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free
                    , SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Every call ends here without touching the terminal, so callers get a display-message
            // result with this text regardless of the arguments.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// 간편결제를 취소 합니다.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer
                    , string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            // Same fixed reply as Approval_SimplePayment; no cancel request is built or sent.
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }
        #endregion ########################

        /// <summary>
        /// 멀티벤사 비율을 설정합니다.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            // Returns Unsupported for every request without reading it.
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// Sends one prepared frame and maps the outcome. It checks the port with CAT_Status,
        /// copies the frame into a 4096-byte buffer, adds a check byte, calls CAT_Approval2 and
        /// scans the reply. A zero status means connected. Only a "0000" status stores the reply in
        /// m_ResData; other statuses return error codes and may set strOutMsg to the terminal's
        /// detail text.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {

            int iReturn;
            // A nonzero status means the port could not be reached, and the method returns before
            // any frame is sent or any stored reply is cleared.
            iReturn = CAT_Status(iComPort, CPaymentMgr.GetCurrentBaudRate());

            // 단말기와의 connection 을 open 할 수 없을경우
            if (iReturn != 0)
            {
                // Connection failure is reported before ResetResData, so the previous reply in
                // m_ResData is still present in this case.
                return ECOMMON_PAYMENT_RETURN.COMPORT_CONNECT_ERROR;
            }
            else
            {
                // Clears the previous reply before sending, so a failed transaction leaves
                // m_ResData with no reply text and ParseResultData returns UNKNOWN_ERROR.
                ResetResData();

                byte[] byteSnd = null;
                byte[] bytebuf = new byte[4096];
                byte[] bytebufout = new byte[4096];

                // Uses the process default encoding, the same one used later to decode the reply,
                // so request and reply text share one code page.
                byteSnd = Encoding.Default.GetBytes(strbReq.ToString());            //송신

                // The buffer stays zero-filled after the frame. A frame longer than 4096 bytes
                // makes ConstrainedCopy throw ArgumentException.
                Array.ConstrainedCopy(byteSnd, 0, bytebuf, 0, byteSnd.Length);

                byte bLRC = 0x00;
                int i = 0;

                // XORs every byte from index 1, just after STX, up to but not including the first
                // 0x03. When the loop stops, i points at ETX.
                for (i = 1; bytebuf[i] != 0x03 && i < bytebuf.Length; i++)
                {
                    bLRC = (byte)(bLRC ^ bytebuf[i]);
                }
                // Folds ETX itself into the check value, then moves i to the byte just after ETX.
                bLRC = (byte)(bLRC ^ bytebuf[i++]);
                // Sets bit 0x20 on the result. For example, a running XOR of 0x05 is stored as
                // 0x25, and 0x45 stays 0x45.
                bLRC = (byte)(bLRC | 0x20);
                // The check byte goes right after ETX. The whole 4096-byte buffer, with trailing
                // zeros, is then passed to CAT_Approval2.
                bytebuf[i] = bLRC;

                // 결제API 호출
                iReturn = CAT_Approval2(iComPort, CPaymentMgr.GetCurrentBaudRate(), bytebuf, bytebuf.Length, bytebufout);
                // A zero return means the terminal answered. The reply is then scanned for its
                // status; any other return goes to the negative-code mapping below.
                if (iReturn == 0)   // 에러가 없을경우
                {
                    int num = 0;
                    int k = 0;
                    // Walks the reply counting FS bytes. Every branch inside the num == 30 block
                    // returns, so work happens only at the byte that is the 30th FS. A reply with
                    // fewer than 30 separators falls through to TERMINAL_READ_ERROR at the end of
                    // the method.
                    for (k = 0; k < bytebufout.Length; k++)
                        {
                        if (bytebufout[k] == 0x1c)
                            num++;          //KIS전문 상태코드 앞자리 위치 구하기 위해 FS문자 인덱스 카운팅하기

                        if (num == 30)      //30번째 FS 다음부터 상태코드 존재
                            {
                            // Copies the four bytes after the 30th FS as the status text. The rest
                            // of this 4096-byte array stays zero.
                            byte[] bytestat = new byte[4096];
                            Array.ConstrainedCopy(bytebufout, k + 1, bytestat, 0, 4);
                            // Matches below use IndexOf, so a status code is found wherever it
                            // sits in this decoded text.
                            String strStatus = Encoding.Default.GetString(bytestat).Trim();

                            //응답코드 세부내역 가져오기
                            int num2 = 0;
                            int num3 = 0;
                            string strResDetail = "";

                            // num3 is the FS that closes the status field and num2 the next FS.
                            // The detail text lies between them.
                            num3 = Array.IndexOf(bytebufout, (byte)0x1c, k + 1);    //상태코드 다음 FS

                            if (num3 > 0)
                            {
                                num2 = Array.IndexOf(bytebufout, (byte)0x1c, num3 + 1);     //응답코드 세부내용 다음 FS


                                //응답코드 세부내용 존재 시
                                if (num2 > 0 && (num3 + 1 < num2) && (num3 + 1 < num2 - 1))
                                {
                                    // Reads num2 - num3 - 1 bytes. The condition requires at least
                                    // two, so with num3 = 100 and num2 = 103 the two bytes 101 and
                                    // 102 are read, while num2 = 102 (one byte) leaves
                                    // strResDetail empty.
                                    strResDetail = Encoding.Default.GetString(bytebufout, num3 + 1, num2 - num3 - 1);
                                }
                            }


                            // The order of tests matters: an empty status first, then "0000", then
                            // any detail text, and only then the specific status codes. A reply
                            // with detail text never reaches the code-specific returns below.
                            if (strStatus == "")                         // 단말기 통신 실패
                            return ECOMMON_PAYMENT_RETURN.TERMINAL_READ_ERROR;
                            else if (strStatus.IndexOf("0000") > -1)     // 단말기 통신성공, 승인성공 
                            {
                                // Stores the whole 4096-byte reply as text; ParseResultData and
                                // its Substring(8, 2) request-code check read from this string.
                                m_ResData.m_ResStrData = Encoding.Default.GetString(bytebufout);
                                return ECOMMON_PAYMENT_RETURN.SUCCESS;
                            }
                            else if (strResDetail != "")                      // 단말기 통신성공, 승인실패
                            {
                                // Non-"0000" replies that carry detail text return that text in
                                // strOutMsg, so the caller shows the terminal's own message
                                // instead of a mapped code.
                                strOutMsg = strResDetail;
                                return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;   // COMMON_DISPLAY_RECEIVE_MSG 사용하여 응답세부사항 받아오기
                            }
                            else if (strStatus.IndexOf("5008") > -1)     // 단말기 통신성공, 원거리거래 없음 (PG에러)
                                return ECOMMON_PAYMENT_RETURN.KIS_ORIGINAL_DEAL_NOT_EXIST;
                            else if (strStatus.IndexOf("7573") > -1)     // 단말기 통신성공, 이미 취소됨 (PG에러)                                                
                                return ECOMMON_PAYMENT_RETURN.KIS_ALREADY_CANCELLED;
                            else if (strStatus.IndexOf("8037") > -1)     // 단말기 통신성공, 원거리 system-trace-audit-number 틀림 (전문명세서 참조)                                                
                                return ECOMMON_PAYMENT_RETURN.KIS_WRONG_PUSH_NUMBER;
                            else if (strStatus.IndexOf("XX00") > -1)     // 단말기 통신성공, 네트워크 불안                                      
                                return ECOMMON_PAYMENT_RETURN.KIS_ERROR_NETWORK;
                            else if (strStatus.IndexOf("XX01") > -1)     // 단말기 통신성공, 타임아웃여부체크                                        
                                return ECOMMON_PAYMENT_RETURN.KIS_TIMEOUT_NET_SUCCESS;
                            else if (strStatus.IndexOf("XX02") > -1)     // 단말기 통신성공, 타임아웃여부체크                                      
                                return ECOMMON_PAYMENT_RETURN.KIS_TIMEOUT_NET_TIMEOUT;
                            else if (strStatus.IndexOf("XX03") > -1)     // 단말기 통신성공, 타임아웃여부체크                                       
                                return ECOMMON_PAYMENT_RETURN.KIS_TIMEOUT_NET_CANCEL;
                            else
                                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                            }
                        }
                }
                else
                {
                    // Negative DLL returns: -1 maps to the port open/close error, -2 and -3 both
                    // map to TERMINAL_CANCEL, and any other nonzero value maps to UNKNOWN_ERROR.
                    if (iReturn == -1)
                        return ECOMMON_PAYMENT_RETURN.COMPORT_OPEN_CLOSE_ERROR; // 통신포트 접속오류 (포트닫힘 등) 
                    // -2 and -3 give the same result, so callers cannot tell these two cases apart
                    // from the return value.
                    if (iReturn == -2)
                        return ECOMMON_PAYMENT_RETURN.TERMINAL_CANCEL;//강제취소
                    if (iReturn == -3)
                        return ECOMMON_PAYMENT_RETURN.TERMINAL_CANCEL;//타임아웃

                    // Covers any nonzero DLL return other than -1, -2 and -3.
                    return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
                }
            }
            // Reached only when the reply has fewer than 30 FS bytes, so no status field was
            // found.
            return ECOMMON_PAYMENT_RETURN.TERMINAL_READ_ERROR;
        }//end of Request_ProcessInfo
        //--------------------------------------------------------

        //파싱부
        //--------------------------------------------------------
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {

            // Depends on a prior SUCCESS from Request_ProcessInfo: a null reply means no
            // successful request has run since the last reset, and the method returns
            // UNKNOWN_ERROR without parsing.
            if (m_ResData.m_ResStrData == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Loads the stored reply text into RMgr with a length of 4096, matching the receive
            // buffer, and attaches Result. The offset and parse calls below all work on what
            // Create loaded.
            if (!RMgr.Create(m_ResData.m_ResStrData, 4096, Result))
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // Chooses the field walk by the two request-code characters at offsets 8 and 9 of the
            // reply. A code other than D1, D2, CC or CR skips all parsing and still returns
            // SUCCESS.
            if (m_ResData.m_ResStrData.Substring(8, 2) == "D1")
            {//카드승인

                // The three skips total 5 + 1 + 2 = 8 characters, so the next two-character read
                // lands on offsets 8 and 9, the same request code the if above tested.
                RMgr.PluseOffset(5); //STX
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(2); //요청구분
                // Stores the two-character request code under SUBJECT_MAIN; the FindResult check
                // below relies on it being there.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                String szFindResult = "";
                // Returns PARSE_DATA_ERROR if the request code was not stored; every later field
                // depends on this position being right.
                if (!RMgr.FindResult(CPaymentStatic.SUBJECT_MAIN, ref szFindResult))
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);//FS
                // Terminal ID is read as a fixed eight characters; the fields after it use the
                // separator-delimited parse type with length 0, so their length comes from the
                // next FS.
                RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);//단말기번호
                RMgr.PluseOffset(1);//FS
                // An empty key parses the field only to move the cursor past it; the value is not
                // kept under a usable name.
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//비밀번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//카드번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//할부개월
                RMgr.PluseOffset(1);//FS            
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//사용금액                                          
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//부가세
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//봉사료
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//승인번호
                RMgr.PluseOffset(1);//FS

                // Reads the six-digit yyMMdd date, then writes it back with "20" in front, so
                // DEAL_DATE is stored as yyyyMMdd. The cancel builders cut it back with
                // Substring(2, 6).
                String szDealDate = string.Empty;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래일자
                RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref szDealDate);
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + szDealDate);

                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원거래일자
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원승인번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//가맹점번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래고유번호
                RMgr.PluseOffset(1);//FS
                // Skips eleven characters before the response code, then reads one character
                // without keeping it and a four-character RETURN_CODE after the next separator.
                RMgr.PluseOffset(11);//응답코드 선행공백
                RMgr.ParseResult("", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);//첫번째 응답코드
                RMgr.PluseOffset(1);//FS
                // RETURN_CODE is a fixed four-character read, the same width as the status that
                // Request_ProcessInfo checks for "0000".
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);//두번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //예비
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //응답메세지1
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지2
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지3
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지4
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//인증구분
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//만료일
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//서명정보
                RMgr.PluseOffset(1);//FS
                // Skips the one-character spare field and its separator without storing anything;
                // the cursor ends past the last field.
                RMgr.PluseOffset(1);//예비 '0'표시
                RMgr.PluseOffset(1);//FS
            }
            else if (m_ResData.m_ResStrData.Substring(8, 2) == "D2")
            {//카드취소

                // Card-cancel replies are walked exactly like card-approval replies; the
                // 8-character skip again lines up the request code at offsets 8 and 9.
                RMgr.PluseOffset(5); //STX
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(2); //요청구분
                // Request code read as for D1; a failed FindResult below ends parsing with
                // PARSE_DATA_ERROR.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                String szFindResult = "";
                if (!RMgr.FindResult(CPaymentStatic.SUBJECT_MAIN, ref szFindResult))
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);//단말기번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//비밀번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//카드번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//할부개월
                RMgr.PluseOffset(1);//FS            
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//사용금액                                          
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//부가세
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//봉사료
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//승인번호
                RMgr.PluseOffset(1);//FS

                // Same yyMMdd to yyyyMMdd step as the approval branch, so stored cancel dates
                // share the eight-character form.
                String szDealDate = string.Empty;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래일자
                RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref szDealDate);
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + szDealDate);

                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원거래일자
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원승인번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//가맹점번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래고유번호
                RMgr.PluseOffset(1);//FS
                // Same eleven-character skip and one-plus-four-character response code reads as
                // the D1 branch.
                RMgr.PluseOffset(11);//응답코드 선행공백
                RMgr.ParseResult("", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);//첫번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);//두번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //예비
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //응답메세지1
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지2
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지3
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지4
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//인증구분
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//만료일
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//서명정보
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(1);//예비 '0'표시
                RMgr.PluseOffset(1);//FS
            }
            else if (m_ResData.m_ResStrData.Substring(8, 2) == "CC")
            {//현금영수증승인

                // Cash-receipt replies use the same field positions as card replies, except that
                // the PRINT_CARD_NO value is trimmed below.
                RMgr.PluseOffset(5); //STX
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(2); //요청구분
                // Stores the request code as in the card branches; without it the walk stops with
                // PARSE_DATA_ERROR.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                String szFindResult = "";
                if (!RMgr.FindResult(CPaymentStatic.SUBJECT_MAIN, ref szFindResult))
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);//단말기번호
                RMgr.PluseOffset(1);//FS
                // The slot after the terminal ID is skipped without keeping its value, as in the
                // card branches.
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//비밀번호 , 비대명명구분  

                RMgr.PluseOffset(1);//FS
                // Reads PRINT_CARD_NO, fetches it back, trims it, and stores it again. If
                // FindResult finds nothing, szUsePurpose stays empty and an empty value is written
                // back.
                String szUsePurpose = string.Empty;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//카드번호
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref szUsePurpose);
                // Only a value exactly 12 characters long is cut to its first 11; any other length
                // is stored unchanged.
                if (szUsePurpose.Length == 12)
                {
                    //전체 12자리 이며, 마지막 1글자는 공백으로 표시됩니다. 마지막 공백은 잘라내고 저장합니다.
                    szUsePurpose = szUsePurpose.Substring(0, (szUsePurpose.Length - 1));
                }
                // SetResult replaces the value that ParseResult stored under PRINT_CARD_NO a few
                // lines above.
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, szUsePurpose);

                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//할부개월
                RMgr.PluseOffset(1);//FS            
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//사용금액                                          
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//부가세
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//봉사료
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//승인번호
                RMgr.PluseOffset(1);//FS

                // Date widened to yyyyMMdd by the same "20" prefix used in the card branches.
                String szDealDate = string.Empty;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래일자
                RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref szDealDate);
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + szDealDate);

                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원거래일자
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원승인번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//가맹점번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래고유번호
                RMgr.PluseOffset(1);//FS
                // Response code position is reached the same way as in the other branches: eleven
                // skipped characters, one unkept character, then four for RETURN_CODE.
                RMgr.PluseOffset(11);//응답코드 선행공백
                RMgr.ParseResult("", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);//첫번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);//두번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //예비
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //응답메세지1
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지2
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지3
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지4
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//인증구분
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//만료일
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//서명정보
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(1);//예비 '0'표시
                RMgr.PluseOffset(1);//FS
            }
            else if (m_ResData.m_ResStrData.Substring(8, 2) == "CR")
            {//현금영수증취소

                // Cash-receipt cancel uses the same walk as the CC branch, including the
                // PRINT_CARD_NO trim.
                RMgr.PluseOffset(5); //STX
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(2); //요청구분
                // Same 8-character skip before the two-character request code at offsets 8 and 9.
                RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, 2, EPARSE_RESULT_TYPE.DEFAULT, 0);

                String szFindResult = "";
                if (!RMgr.FindResult(CPaymentStatic.SUBJECT_MAIN, ref szFindResult))
                {
                    return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                }
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TERMINAL_ID, 8, EPARSE_RESULT_TYPE.DEFAULT, 0);//단말기번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//비밀번호

                RMgr.PluseOffset(1);//FS
                // Same 12-to-11 trim as the CC branch; values of any other length pass through
                // unchanged.
                String szUsePurpose = string.Empty;
                RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//카드번호
                RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref szUsePurpose);
                if (szUsePurpose.Length == 12)
                {
                    //전체 12자리 이며, 마지막 1글자는 공백으로 표시됩니다. 마지막 공백은 잘라내고 저장합니다.
                    szUsePurpose = szUsePurpose.Substring(0, (szUsePurpose.Length - 1));
                }
                RMgr.SetResult(CPaymentStatic.PRINT_CARD_NO, szUsePurpose);

                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MONTH, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//할부개월
                RMgr.PluseOffset(1);//FS            
                RMgr.ParseResult(CPaymentStatic.AMOUNT, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//사용금액                                          
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.TAX, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//부가세
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.SERVICE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//봉사료
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//승인번호
                RMgr.PluseOffset(1);//FS

                // Cancel reply date also becomes yyyyMMdd through the "20" prefix.
                String szDealDate = string.Empty;
                RMgr.ParseResult(CPaymentStatic.DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래일자
                RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref szDealDate);
                RMgr.SetResult(CPaymentStatic.DEAL_DATE, "20" + szDealDate);

                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_DEAL_DATE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원거래일자
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.ORIGINAL_APPROVAL_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//원승인번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//발급사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//매입사명
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//가맹점번호
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//거래고유번호
                RMgr.PluseOffset(1);//FS
                // Same response-code layout as the other three branches.
                RMgr.PluseOffset(11);//응답코드 선행공백
                RMgr.ParseResult("", 1, EPARSE_RESULT_TYPE.DEFAULT, 0);//첫번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_CODE, 4, EPARSE_RESULT_TYPE.DEFAULT, 0);//두번째 응답코드
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //예비
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0); //응답메세지1
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지2
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE3, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지3
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE4, 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//응답메세지4
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//인증구분
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//만료일
                RMgr.PluseOffset(1);//FS
                RMgr.ParseResult("", 0, EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR, 0);//서명정보
                RMgr.PluseOffset(1);//FS
                RMgr.PluseOffset(1);//예비 '0'표시
                RMgr.PluseOffset(1);//FS
            }
            // Returns SUCCESS whenever the request code was found, and also when none of the four
            // codes matched. A SUCCESS here does not mean any field was stored.
            return ECOMMON_PAYMENT_RETURN.SUCCESS;

        }//END of ParseResultData
        //--------------------------------------------------------

        //초기화
        //--------------------------------------------------------
        public static void ResetResData()
        {

            // Both branches end with a fresh KIS_RES, so any previous reply text is dropped and
            // m_ResData.m_ResStrData starts out unset.
            if (m_ResData == null)
            {
                m_ResData = new KIS_RES();
            }
            else
            {
                m_ResData = null;
                m_ResData = new KIS_RES();
            }
        }
        //--------------------------------------------------------

        //결제기 연결테스트
        //KIS전문에는 체크하는 명령은 없는것으로 판단되어 DLL 공급처에서 제공하는 기능)
        //--------------------------------------------------------
        public static bool ConnectionTest(int iPort)
        {

            // The printer wake-up must succeed first; if it fails, the method shows an error and
            // returns false without checking the port.
            if (!CPaymentMgr.WakeUpPrinter())
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("결제기 인쇄 초기화 에러");
                return false;
            }
            // Uses the same status call and baud-rate source as Request_ProcessInfo, so passing
            // here means Request_ProcessInfo gets past its own port check.
            int ret = CAT_Status(iPort, CPaymentMgr.GetCurrentBaudRate());

            // A zero return is the only connected result; the success message box is shown and the
            // method returns true.
            if (ret == 0)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform("포트가 정상적으로 연결된 상태입니다.");
            }
            else
            {
                // Any nonzero status shows this checklist message and returns false; the DLL's
                // return value is not shown to the user.
                MELTETIX.ModooPos.App.common.MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 115200 / 단말기 POS연동 설정 을 확인해 주세요.");
                return false;
            }
            return true;
        }
        //--------------------------------------------------------
    }
}
