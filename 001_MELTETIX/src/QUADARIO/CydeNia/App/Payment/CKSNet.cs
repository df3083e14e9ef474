/*
 * Drives a serial payment terminal through the native ksnetcomm.dll library: it frames text
 * requests for card and cash approvals and cancellations, sends them asynchronously, and then
 * waits for the reply, which arrives as window messages for a callback form. All state is static
 * and shared. m_frmCallBack supplies the window handle, m_ResData collects the current reply, and
 * m_bWaitEvent is the handshake flag that Request_ProcessInfo raises and CallBack_WndProc lowers.
 * A transaction runs Create once, then ResetResData, OpenPort, Send_REQ_Packet and
 * Request_ProcessInfo, after which ParseResultData splits m_ResData.m_strResString into named
 * fields. Release tears the state down. Simple payment and multi-VAN ratio requests only report
 * that they are unsupported.
 */
using System;
using System.Windows.Forms;
using System.Text;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.Model;
using System.Threading;
using MELTETIX.ModooPos.App.common;


namespace QUADARIO.CydeNia.App.Payment
{
	/// <summary>
	/// Summary description for CKSNet.
	/// </summary>
    class CKSNet
    {
        /// <summary>
        /// Sets the COM port number and baud rate for the terminal link. OpenPort calls this first
        /// and ignores its return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATSerialPort(int portNum, int baudrate);

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATWriteRead(byte[] readData, byte[] writeData, int writeLength);

        /// <summary>
        /// Starts the asynchronous channel bound to a window handle. OpenPort treats any nonzero
        /// result as a failure to open the port.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATAsyncOpen(IntPtr window);

        /// <summary>
        /// Closes the asynchronous channel. Request_ProcessInfo calls it after every wait, and
        /// Release calls it only while m_ResData is non-null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATAsyncClose();

        /// <summary>
        /// Sends one framed telegram. WriteToCAT and Send_REQ_Packet treat a negative return value
        /// as a failed write.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATAsyncWrite(byte[] telegram, int telegramLength);

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATLogPath(byte[] path, int telegramLength);

        /// <summary>
        /// DeleteOldLog passes 30 to this function and ignores the result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int CATLogDeletion(int days);

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi , ExactSpelling = false)]
        static extern int PadSerialPort(int portNum, int baudrate);

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi , ExactSpelling = false)]
        static extern int PadAsyncOpen(IntPtr window);

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi , ExactSpelling = false)]
        static extern int PadAsyncClose();

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi , ExactSpelling = false)]
        static extern int PadAsyncInitialization();

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false)]
        static extern int PadAsyncLineTouch(string line, string message1, string message2, string message3, string message4, string message5);

        [System.Runtime.InteropServices.DllImport("ksnetcomm.dll", SetLastError = false, CharSet = System.Runtime.InteropServices.CharSet.Ansi , ExactSpelling = false)]
        static extern int PadAsyncPIN(string type, string maxLength, string message1, string message2, string message3, string message4, string time);

        /// <summary>
        /// Holds the reply for the transaction in progress. ResetResData creates it,
        /// CallBack_WndProc fills it, and ConvertErrorCode and ParseResultData read it. While it is
        /// null, CallBack_WndProc ignores every message, and Release skips CATAsyncClose.
        /// </summary>
        public static CKSNet_RES m_ResData = null;
        /// <summary>
        /// Request_ProcessInfo sets this to true and polls it. CallBack_WndProc sets it to false
        /// when a final reply, an error or a write/log event arrives, or when its own handling
        /// throws.
        /// </summary>
        public static bool m_bWaitEvent = false;
        /// <summary>
        /// Its Handle is passed to CATAsyncOpen, so Create must run before OpenPort. Otherwise
        /// OpenPort returns UNKNOWN_ERROR without touching the port.
        /// </summary>
        public static FormKSNetCallBack m_frmCallBack = null;
        /// <summary>
        /// When true, Release returns immediately and keeps the open channel, the reply and the
        /// form. Nothing in this class sets it.
        /// </summary>
        public static bool m_bDoNotRelease = false;
        public static string KSNET_STR_TIME_OUT = "60000";
        /// <summary>
        /// Request_ProcessInfo adds 10000 ms to this value, so its polling loop gives up after
        /// 40000 ms with the value shown.
        /// </summary>
        public static int KSNET_INT_TIME_OUT = 30000;
        enum ECONVERT_RES_STR
        {
            ENCODING = 0,
            BINARY_TO_CHAR,
            BINARY_TO_HEXA_STR
        }
        /// <summary>
        /// Creates the callback form only once. Repeated calls reuse the existing instance until
        /// Release clears it.
        /// </summary>
        public static void Create()
        {
            if( m_frmCallBack == null )
            {
                m_frmCallBack = new FormKSNetCallBack();
            }
        }
        /// <summary>
        /// The channel is closed only if m_ResData exists, because every transaction path calls
        /// ResetResData before OpenPort. After this method runs, Create must be called again before
        /// the next OpenPort.
        /// </summary>
        public static void Release()
        {
            if( m_bDoNotRelease == true )
            {
                return ;
            }
            if( m_ResData != null )
            {
                CATAsyncClose();
            }

            m_ResData = null;
            m_bWaitEvent = false;
            m_frmCallBack = null;
        }
        /// <summary>
        /// Other exception types are not caught here and reach the caller.
        /// </summary>
        public static void DeleteOldLog()
        {
            try
            {
                CATLogDeletion(30);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // 단말기 라이브러리(ksnetcomm.dll)가 없으면 지울 로그도 없다.
            }
        }
        /// <summary>
        /// Both branches end with a fresh CKSNet_RES. This ensures no response code, error text or
        /// reply string from an earlier transaction can be read by ConvertErrorCode or
        /// ParseResultData for the next one.
        /// </summary>
        public static void ResetResData()
        {
            if( m_ResData == null )
            {
                m_ResData = new CKSNet_RES();
            }
            else
            {
                m_ResData = null;
                m_ResData = new CKSNet_RES();
            }
        }

        /// <summary>
        /// The baud rate comes from CPaymentMgr.GetCurrentBaudRate, not from a parameter. Only the
        /// CATAsyncOpen result is checked. After a successful open, an 8-byte control frame with
        /// command 0x05 is sent, and only a zero return from that write counts as SUCCESS.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN OpenPort(int iComport)
        {
            if( m_frmCallBack == null )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            int iRet = 0;

            // The return value of CATSerialPort is discarded, so a bad port number is detected
            // only when CATAsyncOpen fails.
            CATSerialPort(iComport, (int)CPaymentMgr.GetCurrentBaudRate());
            iRet = CATAsyncOpen(m_frmCallBack.Handle);
            if( iRet != 0 )
            {
                return ECOMMON_PAYMENT_RETURN.KSNET_FAILED_OPEN_COMPORT;
            }

            // WriteToCAT returns the library's value unchanged. Any nonzero value, not only a
            // negative one, makes OpenPort report KSNET_FAILED_COMMUNICATE, and the channel stays
            // open until CATAsyncClose runs.
            iRet = WriteToCAT(0x05);
            if( iRet != 0 )
            {
                return ECOMMON_PAYMENT_RETURN.KSNET_FAILED_COMMUNICATE;
            }

            return ECOMMON_PAYMENT_RETURN.SUCCESS;
        }
        /// <summary>
        /// Interprets the library's window messages by their Msg code. WParam carries either a
        /// Win32 error number or a byte count, and LParam points at the received bytes. Each
        /// handled path ends by lowering m_bWaitEvent, except the in-progress status codes, which
        /// leave the waiter polling.
        /// </summary>
        public static void CallBack_WndProc(ref Message m)
        {
            // Without a reply object there is nowhere to store results. The message is dropped and
            // m_bWaitEvent stays as it was, so the waiter runs until its timeout.
            if( m_ResData == null )
            {
                return ;
            }

            try
            {
                if( m.Msg == 0x04C8 )
                {//error
                    // The Win32Exception is built only to turn the error number into readable
                    // text. ConvertErrorCode later maps a non-empty m_strWindowsSystemErr to
                    // KSNET_WINDOWS_SYSTEM_ERROR.
                    int nError = m.WParam.ToInt32();
                    System.ComponentModel.Win32Exception ex = new System.ComponentModel.Win32Exception(nError);
                    m_ResData.m_strWindowsSystemErr = ex.Message;
                    m_bWaitEvent = false;
                }
                else if( m.Msg == 0x04C9 )
                {//read - data set event
                    // nSize bytes are copied out of unmanaged memory at LParam before anything
                    // reads the frame. This means every index used below is bounded by the frame
                    // length the library reports.
                    int nSize = m.WParam.ToInt32();
                    byte[] bifData = new byte[nSize];
                    System.Runtime.InteropServices.Marshal.Copy(m.LParam, bifData, 0, nSize);


                    // A 6-byte frame whose second byte is 0xB1 stores nothing. It still falls
                    // through to the flag reset after the if-chain.
                    if( (nSize == 6) && (bifData[1] == 0xB1) )
                    {//ACK
                    }
                    else if( nSize == 8 )
                    {//response code info
                        // Index 5 is the command byte position, the same slot WriteToCAT fills in
                        // outgoing 8-byte frames.
                        byte byTemp = bifData[5];
                        switch( byTemp )
                        {
                            case CPaymentStatic.RESCODE_SUCCESS :
                                break;
                            case CPaymentStatic.RESCODE_KSNET_CHECK_NETWORK_SUCCESS :
                            case CPaymentStatic.RESCODE_KSNET_CHECK_NETWORK_IC_CARD :
                            case CPaymentStatic.RESCODE_KSNET_START_COMMUNICATION :
                            case CPaymentStatic.RESCODE_KSNET_SEND_MONEY :
                            case CPaymentStatic.RESCODE_KSNET_REMOVE_IC_CARD :
                            case CPaymentStatic.RESCODE_KSNET_BLOCK_IC_CARD :
                            case CPaymentStatic.RESCODE_KSNET_FALL_BACK :
                            case CPaymentStatic.RESCODE_KSNET_FIRST_REJECTION :
                            case CPaymentStatic.RESCODE_KSNET_START_DIGITAL_SIGN :
                            case CPaymentStatic.RESCODE_KSNET_END_DIGITAL_SIGN :
                                // Intermediate progress codes return before the flag reset.
                                // Request_ProcessInfo therefore keeps waiting for a later frame,
                                // and m_byResponseCode is not overwritten by these codes.
                                return ;
                            default :
                                // Any unlisted code is stored for ConvertErrorCode. The
                                // RESCODE_SUCCESS case above stores nothing and leaves the field
                                // as ResetResData created it.
                                m_ResData.m_byResponseCode = byTemp;    
                                break;
                        }
                    }
                    else if( nSize > 8 )
                    {//Response Data
                        // All four conditions must hold before the 0x30 control frame is written
                        // back. The frame is sent even if the decode below later throws, and its
                        // write result is not checked here.
                        if( (m_ResData.m_strReqCode != "Z2")&& 
                            (bifData[5] != 0x5A)           && 
                            (bifData[5] != 0x7A)           && 
                            (m_ResData.m_bAutoResCheck == true) )
                        {
                            WriteToCAT(0x30);//비정상 전송 플래그
                        }
                        // Code page 949 decodes the whole frame, including the leading STX and the
                        // four length characters. That is why ParseResultData finds the request
                        // code at character index 5.
                        m_ResData.m_strResString = System.Text.Encoding.GetEncoding(949).GetString(bifData);
                    }
                    m_bWaitEvent = false;
                }
                else if( m.Msg == 1139 )
                {//log send
                    m_bWaitEvent = false;
                }
                else if( m.Msg == 1129 )
                {//write - after send
                    m_bWaitEvent = false;
                }
            }
            catch( Exception )
            {
                m_bWaitEvent = false;
            }
        }
        /// <summary>
        /// ResetResData runs first so that the later Release sees a non-null m_ResData and closes
        /// the channel. On success the port is left open, and the caller must call Release.
        /// </summary>
        public static bool CheckDeviceStatus(int iPort)
        {
            ResetResData();

            if( OpenPort(iPort) == ECOMMON_PAYMENT_RETURN.SUCCESS )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Turns the raw byte in m_ResData.m_byResponseCode into the shared return enum with a
        /// one-to-one switch. It returns UNKNOWN_ERROR when there is no reply object or when an
        /// unrecognised code comes with no Windows error text.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ConvertErrorCode()
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            if( m_ResData != null )
            {
                switch( m_ResData.m_byResponseCode )
                {
                    case CPaymentStatic.RESCODE_SUCCESS :
                        eRet = ECOMMON_PAYMENT_RETURN.SUCCESS;
                        break;
                    case CPaymentStatic.RESCODE_INIT :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_INIT;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_CHECK_NETWORK_SUCCESS :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_CHECK_NETWORK_SUCCESS;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_CHECK_NETWORK_IC_CARD :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_CHECK_NETWORK_IC_CARD;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_START_COMMUNICATION :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_START_COMMUNICATION;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_SEND_MONEY :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_SEND_MONEY_RES;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_REMOVE_IC_CARD :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_REMOVE_IC_CARD;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_BLOCK_IC_CARD :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_BLOCK_IC_CARD;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_FALL_BACK :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_FALL_BACK;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_FIRST_REJECTION :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_FIRST_REJECTION;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_START_DIGITAL_SIGN :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_START_DIGITAL_SIGN;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_END_DIGITAL_SIGN :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_END_DIGITAL_SIGN;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_ERROR_COMMUNICATION :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_ERROR_COMMUNICATION;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_COMMUNICATION_CANCEL_NET_SUCCESS:
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_COMMUNICATION_CANCEL_NET_SUCCESS;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_COMMUNICATION_CANCEL_NET_FAIELD :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_COMMUNICATION_CANCEL_NET_FAIELD;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_CACEL_NET_SUCCESS_REMOVE_IC_CARD :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_SUCCESS_REMOVE_IC_CARD;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_CACEL_NET_FAILED_REMOVE_IC_CARD :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_FAIELD_REMOVE_IC_CARD;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_CACEL_NET_SUCCESS_SECOND_REJECTION :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_SUCCESS_SECOND_REJECTION;
                        break;
                    case CPaymentStatic.RESCODE_KSNET_CACEL_NET_FAILED_SECOND_REJECTION :
                        eRet = ECOMMON_PAYMENT_RETURN.KSNET_CACEL_NET_FAILED_SECOND_REJECTION;
                        break;

                    default :
                        // The default path covers codes not listed above. The Windows error text
                        // is consulted only here, so a recognised code takes precedence over a
                        // recorded system error.
                        if( m_ResData.m_strWindowsSystemErr != "" )
                        {
                            eRet = ECOMMON_PAYMENT_RETURN.KSNET_WINDOWS_SYSTEM_ERROR;
                        }
                        break;
                }
            }

            return eRet;
        }
        /// <summary>
        /// Blocks the calling thread in a sleep-and-pump loop until the callback lowers
        /// m_bWaitEvent or 40000 ms pass. It then closes the channel and converts the result. On a
        /// reply, strTax is copied into the reply object before conversion, so the caller can read
        /// it back from m_ResData.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(string strTax)
        {
            // The flag is raised only after the request is already sent. Because the handler runs
            // only when DoEvents dispatches messages on this thread, a reply is not handled before
            // this line sets the flag.
            m_bWaitEvent = true;
            DateTime startTime = DateTime.Now, currTime;
            while( m_bWaitEvent == true )
            {
                // DoEvents lets the callback form process its queued messages between 500 ms
                // sleeps. Without it, the flag could not change while this loop runs on the UI
                // thread.
                Thread.Sleep(500);  Application.DoEvents();

                currTime = DateTime.Now;
                // Elapsed time is checked after each sleep. For example, with KSNET_INT_TIME_OUT
                // at 30000 the limit is 40000 ms, so the loop ends on the first check after that,
                // about 81 iterations in.
                if( (currTime - startTime).TotalMilliseconds > (KSNET_INT_TIME_OUT + 10000) )
                {
                    break;
                }
            }
            // The channel is closed both on a reply and on a timeout, so each approval or cancel
            // call reopens the port through OpenPort.
            CATAsyncClose();

            if( m_ResData != null )
            {
                if( m_bWaitEvent == false )
                {
                    m_ResData.m_strTax = strTax;
                    return ConvertErrorCode();
                }
                else
                {
                    // A still-raised flag here can only mean the loop ended on time. No reply
                    // fields are trusted in that case.
                    return ECOMMON_PAYMENT_RETURN.COMMON_TIME_OUT;
                }
            }
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }
        /// <summary>
        /// Builds an 8-byte control frame: STX at index 0, four fixed bytes at indexes 1 to 4, the
        /// command at 5, ETX at 6 and a BCC at 7. The return value is the raw CATAsyncWrite result.
        /// </summary>
        public static int WriteToCAT(byte cmd)
        {
            byte[] cmdData = new byte[8];
            cmdData[0] = 0x02; //STX
            cmdData[1] = 0x30;
            cmdData[2] = 0x30;
            cmdData[3] = 0x30;
            cmdData[4] = 0x32;
            cmdData[5] = cmd; //CMD
            cmdData[6] = 0x03; //ETX
            byte bcc = 0;
            // The BCC is the XOR of bytes 1 through 6, which leaves out STX and includes ETX. For
            // command 0x05 the four fixed bytes XOR to 0x02, then 0x02^0x05 = 0x07, and 0x07^0x03
            // gives a BCC of 0x04.
            for (int i = 1; i < cmdData.Length - 1; i++)
                bcc ^= cmdData[i];
            cmdData[7] = bcc; //BCC

            int iRet = CATAsyncWrite(cmdData, cmdData.Length);
            // A negative result shows an error box naming the code and command. The value is still
            // returned, so each caller decides how to react.
            if( iRet < 0 )
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(string.Format("데이터 전송 오류 : error code [{0}], cmd[{1}]", iRet, cmd));
            }
            return iRet; //0:정상, 음수:오류
        }
        /// <summary>
        /// Frames a request string as STX, a four-digit length, the CP949-encoded text, ETX and a
        /// BCC, then writes it with CATAsyncWrite. It returns false for a negative write result or
        /// for any exception, such as a null strWriteData.
        /// </summary>
        public static bool Send_REQ_Packet(string strWriteData)
        {
            try
            {                
                // The prefix is the text length plus one, padded to four digits. For example, a
                // 64-character payload gets the prefix "0065". The length counts string characters
                // before encoding, and a value above 9999 would print more than four digits.
                strWriteData = string.Format("{0:0000}", (strWriteData.Length + 1)) + strWriteData;

                byte[] bifWriteData = System.Text.Encoding.GetEncoding(949).GetBytes(strWriteData);
                // The buffer adds three bytes to the encoded text: one for the leading STX and two
                // for the trailing ETX and BCC.
                byte[] bifSend = new byte[bifWriteData.Length + 3];
                
                bifSend[0] = CPaymentStatic.STX;
                System.Array.Copy(bifWriteData, 0, bifSend, 1, bifWriteData.Length);
                bifSend[bifSend.Length - 2] = CPaymentStatic.ETX;

                // The BCC rule is the same as in WriteToCAT. It XORs every byte from index 1 up to
                // and including the ETX, and leaves out STX and the BCC slot itself.
                byte bcc = 0;
                for (int i = 1; i < bifSend.Length - 1; i++)
                    bcc ^= bifSend[i];

                bifSend[bifSend.Length - 1] = bcc;

                int iRet = CATAsyncWrite(bifSend, bifSend.Length);
                if( iRet < 0 )
                {
                    return false;
                }
            }
            catch
            {                                
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads the reply in m_ResData.m_strResString into RMgr as named fixed-width fields chosen
        /// by the two-character request code. It returns SUCCESS for A1, B1, C1 or D1 in either
        /// case, KSNET_REFUSE_APPROVAL for NE, and PARSE_DATA_ERROR for Z1, Z2 or an unknown code.
        /// It can also append terminal messages to strRefExplain.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr,
            ref string strRefExplain, CApprovalResult Result)
        {
            // A null rep or RMgr fails before m_ResData is looked at. Nothing has been added to
            // strRefExplain at that point.
            if( (rep == null) || (RMgr == null) )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            if( m_ResData == null )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            if( m_ResData.m_strResString == "" )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.SUCCESS;
            // RMgr is loaded with the complete decoded frame, which still includes the STX and
            // length characters. That is why each field list below starts by skipping them.
            if( RMgr.Create(m_ResData.m_strResString, 1024, Result) == false )
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            // The request code sits at characters 5 and 6, after STX at 0 and the length at 1 to
            // 4. A reply shorter than 7 characters makes Substring throw, and this method does not
            // catch it.
            string strREQCODE = m_ResData.m_strResString.Substring(5, (int)2);


            if( (strREQCODE == "A1") || (strREQCODE == "a1") )
            {

                {
                    // The skips of 1 and 4 match the STX and the length prefix. The first named
                    // field therefore lines up with the request code at index 5 and is stored as
                    // SUBJECT_MAIN.
                    RMgr.PluseOffset((int)1);
                    RMgr.PluseOffset((int)4);
                    RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MONTH, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    // These two single-character skips sit where the approval request carries its
                    // two blank characters.
                    RMgr.PluseOffset((int)1);
                    RMgr.PluseOffset((int)1);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.ParseResult(CPaymentStatic.TAX, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    // The two 9-character skips correspond to the two 9-digit zero fields that
                    // every request in this class sends after the tax.
                    RMgr.PluseOffset((int)9);
                    RMgr.PluseOffset((int)9);
                    // The deal date is read as 13 characters and then rewritten to "20" plus its
                    // first 12 characters, giving a 14-character value with the 13th character
                    // dropped. A found value shorter than 12 characters makes Substring throw.
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, (int)13, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    string strDealDate = "";
                    if( RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate) == true )
                    {
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, ("20" + strDealDate.Substring(0, (int)12)));
                    }
                    else
                    {
                        // If no DEAL_DATE was recorded, parsing stops here. No later field for
                        // this code reaches RMgr, and no messages are added to strRefExplain.
                        return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                    }
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, (int)12, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE1, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE2, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_HELP_DESK, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, (int)4, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO , (int)0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, 3);
                }
            }


            else if( (strREQCODE == "B1") || (strREQCODE == "b1") )
            {

                {
                    // B1 replies use exactly the same field layout and widths as A1.
                    RMgr.PluseOffset((int)1);
                    RMgr.PluseOffset((int)4);
                    RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MONTH, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.PluseOffset((int)1);
                    RMgr.PluseOffset((int)1);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.ParseResult(CPaymentStatic.TAX, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.PluseOffset((int)9);
                    RMgr.PluseOffset((int)9);
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, (int)13, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    string strDealDate = "";
                    if( RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate) == true )
                    {
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, ("20" + strDealDate.Substring(0, (int)12)));
                    }
                    else
                    {
                        return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                    }
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, (int)12, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE1, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE2, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_HELP_DESK, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, (int)4, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO , (int)0, EPARSE_RESULT_TYPE.VARIABLE_SIZE, 3);
                }
            }


            else if( (strREQCODE == "C1") || (strREQCODE == "c1") )
            {

                {
                    RMgr.PluseOffset((int)1);
                    RMgr.PluseOffset((int)4);
                    RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MONTH, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    // Unlike A1 and B1, the two single characters after MONTH are kept under
                    // bracketed literal titles instead of being skipped. They sit where
                    // Approval_Cash writes the deal-separation digit and Cancel_Cash writes the
                    // stored separation and reason code.
                    RMgr.ParseResult("[소비자구분]", (int)1, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult("[현금결제타입]", (int)1, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.ParseResult(CPaymentStatic.TAX, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.PluseOffset((int)9);
                    RMgr.PluseOffset((int)9);
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, (int)13, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    string strDealDate = "";
                    if( RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate) == true )
                    {
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, ("20" + strDealDate.Substring(0, (int)12)));
                    }
                    else
                    {
                        return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                    }
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, (int)12, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE1, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE2, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_HELP_DESK, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, (int)4, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, (int)0, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.VARIABLE_SIZE), 3);
                }
            }


            else if( (strREQCODE == "D1") || (strREQCODE == "d1") )
            {

                {
                    // D1 replies follow the C1 layout, including the two bracketed
                    // single-character fields.
                    RMgr.PluseOffset((int)1);
                    RMgr.PluseOffset((int)4);
                    RMgr.ParseResult(CPaymentStatic.SUBJECT_MAIN, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MONTH, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult("[소비자구분]", (int)1, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult("[현금결제타입]", (int)1, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.AMOUNT, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.ParseResult(CPaymentStatic.TAX, (int)9, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING), 0);
                    RMgr.PluseOffset((int)9);
                    RMgr.PluseOffset((int)9);
                    RMgr.ParseResult(CPaymentStatic.DEAL_DATE, (int)13, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    string strDealDate = "";
                    if( RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strDealDate) == true )
                    {
                        RMgr.SetResult(CPaymentStatic.DEAL_DATE, ("20" + strDealDate.Substring(0, (int)12)));
                    }
                    else
                    {
                        return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
                    }
                    RMgr.ParseResult(CPaymentStatic.APPROVAL_NO, (int)12, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.MEMBER_STORE_NO, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_CODE, (int)2, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PURCHASE_COMPANY_NAME, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE1, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE2, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.KSNET_HELP_DESK, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.DEAL_UNIQUE_NO, (int)4, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                    RMgr.ParseResult(CPaymentStatic.PRINT_CARD_NO, (int)0, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.VARIABLE_SIZE), 3);
                }
            }
            else if( (strREQCODE == "Z1") )
            {
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }
            else if( (strREQCODE == "Z2") )
            {

                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }
            else if( (strREQCODE == "NE") )
            {
                // For NE, 128 characters are skipped in one step before the message fields. No
                // amount, date or approval number is stored.
                RMgr.PluseOffset((int)128);

                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                RMgr.ParseResult(CPaymentStatic.RETURN_MESSAGE2, (int)16, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE1, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                RMgr.ParseResult(CPaymentStatic.KSNET_NOTICE2, (int)40, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);
                RMgr.ParseResult(CPaymentStatic.KSNET_HELP_DESK, (int)20, (EPARSE_RESULT_TYPE)(EPARSE_RESULT_TYPE.DEFAULT), 0);

                // eRet is set to refusal here rather than returned. This lets the message loop
                // below still append the terminal's text.
                eRet = ECOMMON_PAYMENT_RETURN.KSNET_REFUSE_APPROVAL;
                // The generic refusal text goes first, so any terminal messages appended below
                // follow it in strRefExplain.
                strRefExplain = (strRefExplain + CPaymentMgr.GetErrorMsg(eRet));
            }
            else
            {
                return ECOMMON_PAYMENT_RETURN.PARSE_DATA_ERROR;
            }

            // Only credit-card and simple-payment calls collect terminal messages. Cash types
            // return the code without touching strRefExplain beyond the NE prefix.
            if( (eType == PAYMENT_TYPE.CREDIT_CARD) || (eType == PAYMENT_TYPE.SIMPLE_PAYMENT) )
            {//결과에서 안내메시지 보여주기...
                //1) 응답메시지
                //2) 응답메시지2
                //3) LINE1, LINE 2, LINE3(콜센터 번호)
                for( int i = 0; i < RMgr.m_Result.m_strTitleList.Count; i++ )
                {
                    if( RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE )
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.RETURN_MESSAGE, ref strRefExplain);
                    }
                    else if( RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.RETURN_MESSAGE2 )
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.RETURN_MESSAGE2, ref strRefExplain);
                    }
                    else if( RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.KSNET_NOTICE1 )
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.KSNET_NOTICE1, ref strRefExplain);
                    }
                    else if( RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.KSNET_NOTICE2 )
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.KSNET_NOTICE2, ref strRefExplain);
                    }
                    else if( RMgr.m_Result.m_strTitleList[i] == CPaymentStatic.KSNET_HELP_DESK )
                    {
                        CPaymentMgr.AddExplainString(RMgr, i, CPaymentStatic.KSNET_HELP_DESK, ref strRefExplain);
                    }
                }
            }

            return eRet;
        }
        /// <summary>
        /// Resets the reply, opens the port, sends an "a1" request and then waits in
        /// Request_ProcessInfo for the outcome. A failed open returns OpenPort's code, a failed
        /// write returns TERMINAL_WRITE_ERROR, and any exception while building or sending returns
        /// UNKNOWN_ERROR. These early returns skip CATAsyncClose, so the channel stays open until
        /// Release.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, 
            ref string strInMsg, ref string strOutMsg)
        {
            #region member variable..
            //strAmount
            //strMonth
            //strService
            //strTax
            #endregion
                      

            try
            {                
                ResetResData();
                ECOMMON_PAYMENT_RETURN eRet = OpenPort(iComPort);
                if( eRet != ECOMMON_PAYMENT_RETURN.SUCCESS ) return eRet;
                // Inserts a 200 ms pause between OpenPort's control frame and this request frame.
                System.Threading.Thread.Sleep(200);
                StringBuilder strCommand = new StringBuilder();
                
                // The field order is: code, month, two blanks, amount, tax, two 9-digit zero
                // fields, a 6-character date, a 12-character approval number and a 4-digit zero
                // field. The cancel builders put the original date and approval number in those
                // last slots.
                CPaymentMgr.insertLeftJustify(strCommand, "a1", 2);
                CPaymentMgr.insertLeftZero(strCommand, strMonth, 2);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 1);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 1);
                CPaymentMgr.insertLeftZero(strCommand, strAmount, 9);
                CPaymentMgr.insertLeftZero(strCommand, strTax, 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);
				// The date and approval-number slots are left as blanks for a new approval.
				CPaymentMgr.insertLeftJustify(strCommand, " ", 6);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 12);
                CPaymentMgr.insertLeftZero(strCommand, "0", 4);
                if (Send_REQ_Packet(strCommand.ToString()) == false)
                {
                    return ECOMMON_PAYMENT_RETURN.TERMINAL_WRITE_ERROR;
                }

                
            }
            catch
            {                
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
            // The wait runs outside the try block. Only exceptions thrown before and during
            // sending are turned into UNKNOWN_ERROR here.
            return Request_ProcessInfo(strTax);
        }

        /// <summary>
        /// Sends a "b1" request built with the same layout as the approval. Month, amount, tax,
        /// date and approval number come from the stored PaymentDetail, then it waits the same way.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer,
            string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            #region member variable
            //PD->
                //APPROVAL_MONTH
                //APPROVAL_AMOUNT
                //APPROVAL_TAX
                //DEAL_DATE
                //APPROVAL_NO
            #endregion            

            try
            {                
                ResetResData();
                ECOMMON_PAYMENT_RETURN eRet = OpenPort(iComPort);
                if( eRet != ECOMMON_PAYMENT_RETURN.SUCCESS ) return eRet;
                System.Threading.Thread.Sleep(200);
                StringBuilder strCommand = new StringBuilder();

                CPaymentMgr.insertLeftJustify(strCommand, "b1", 2);
                CPaymentMgr.insertLeftZero(strCommand, PD.APPROVAL_MONTH.ToString(), 2);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 1);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 1);
                CPaymentMgr.insertLeftZero(strCommand, PD.APPROVAL_AMOUNT, 9);
                CPaymentMgr.insertLeftZero(strCommand, PD.APPROVAL_TAX, 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);

                // DEAL_DATE must start with eight digits in year, month, day order. Non-numeric
                // text, a string shorter than 8 characters or an impossible date throws here, and
                // the catch below turns it into UNKNOWN_ERROR.
                int year = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                int month = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int day = int.Parse(PD.DEAL_DATE.Substring(6, 2));
                System.DateTime datTime = new System.DateTime(year, month, day);
                // The "yyMMdd" format keeps only the last two digits of the year. This fits the
                // 6-character date slot in the request.
                string dealDate = datTime.ToString("yyMMdd");
                CPaymentMgr.insertLeftJustify(strCommand, dealDate, 6);
                CPaymentMgr.insertLeftJustify(strCommand, PD.APPROVAL_NO, 12);
                CPaymentMgr.insertLeftZero(strCommand, "0", 4);
                
                if (Send_REQ_Packet(strCommand.ToString()) == false)
                {
                    return ECOMMON_PAYMENT_RETURN.TERMINAL_WRITE_ERROR;
                }
            }
            catch
            {                
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
            return Request_ProcessInfo(PD.APPROVAL_TAX);
        }

        /// <summary>
        /// Sends a "c1" cash request with the month fixed at "00". Next comes one digit derived
        /// from strDeal_Separation, a blank, and then the same amount and trailing layout as the
        /// card approval.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService,
            string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, 
            ref string strInMsg, ref string strOutMsg)
        {
            #region member variable..
            //strDeal_Separation
            //strAmount
            //strService
            //strTax
            //strCash_Sales_Tax
            //strCash_Free_Tax
            #endregion

            try
            {                
                ResetResData();
                ECOMMON_PAYMENT_RETURN eRet = OpenPort(iComPort);
                if( eRet != ECOMMON_PAYMENT_RETURN.SUCCESS ) return eRet;
                System.Threading.Thread.Sleep(200);
                StringBuilder strCommand = new StringBuilder();

                CPaymentMgr.insertLeftJustify(strCommand, "c1", 2);
                CPaymentMgr.insertLeftZero(strCommand, "00", 2);
                int nParseData = 0;

                // strDeal_Separation must parse as an integer naming a
                // PAYMENT_CASH_DEAL_SEPARATION member. Otherwise INPUT_METHOD_PARAMETER is
                // returned after the port has already been opened.
                if( CPaymentMgr.ParseText2Int(strDeal_Separation, ref nParseData) == false )
                {
                    return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }
                // DEDUCTION is written as "1" and EVIDENCE as "2". Any other number is rejected
                // before a request is sent.
                switch( (PAYMENT_CASH_DEAL_SEPARATION)nParseData )
                {
                    case PAYMENT_CASH_DEAL_SEPARATION.DEDUCTION :
                        CPaymentMgr.insertLeftJustify(strCommand, "1", 1);
                        break;
                    case PAYMENT_CASH_DEAL_SEPARATION.EVIDENCE :
                        CPaymentMgr.insertLeftJustify(strCommand, "2", 1);
                        break;
                    default :
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }
                CPaymentMgr.insertLeftJustify(strCommand, " ", 1);
                CPaymentMgr.insertLeftZero(strCommand, strAmount, 9);
                CPaymentMgr.insertLeftZero(strCommand, strTax, 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 6);
                CPaymentMgr.insertLeftJustify(strCommand, " ", 12);
                CPaymentMgr.insertLeftZero(strCommand, "0", 4);                
                if( Send_REQ_Packet(strCommand.ToString()) == false ) return ECOMMON_PAYMENT_RETURN.TERMINAL_WRITE_ERROR;
            }
            catch
            {                
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
            return Request_ProcessInfo(strTax);
        }

        /// <summary>
        /// Sends a "d1" cash cancel. It writes the stored month, the stored separation character
        /// and a reason digit, then the stored amount, tax, deal date and approval number, and
        /// waits like the other requests.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode,
            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            #region member variable
            //PD->
            //APPROVAL_MONTH
            //APPROVAL_AMOUNT
            //APPROVAL_TAX
            //DEAL_DATE
            //APPROVAL_NO
            #endregion

            try
            {                
                ResetResData();
                ECOMMON_PAYMENT_RETURN eRet = OpenPort(iComPort);
                if( eRet != ECOMMON_PAYMENT_RETURN.SUCCESS ) return eRet;
                System.Threading.Thread.Sleep(200);
                StringBuilder strCommand = new StringBuilder();

                CPaymentMgr.insertLeftJustify(strCommand, "d1", 2);
                CPaymentMgr.insertLeftZero(strCommand, PD.APPROVAL_MONTH.ToString(), 2);
                // APPROVAL_CASH_DEAL_SEPARATION is written as one character in the slot where
                // Approval_Cash put its separation digit.
                CPaymentMgr.insertLeftJustify(strCommand, PD.APPROVAL_CASH_DEAL_SEPARATION, 1);
                
                // The reason is written as "1" for DEAL, "2" for ERROR and "3" for ETC. Any other
                // value returns INPUT_METHOD_PARAMETER with the port already open.
                switch( eCancelReasonCode )
                {
                    case ECANCEL_REASON_CODE_CASH.DEAL :
                        CPaymentMgr.insertLeftJustify(strCommand, "1", 1);
                        break;
                    case ECANCEL_REASON_CODE_CASH.ERROR :
                        CPaymentMgr.insertLeftJustify(strCommand, "2", 1);
                        break;
                    case ECANCEL_REASON_CODE_CASH.ETC :
                        CPaymentMgr.insertLeftJustify(strCommand, "3", 1);
                        break;
                    default :
                        return ECOMMON_PAYMENT_RETURN.INPUT_METHOD_PARAMETER;
                }

                CPaymentMgr.insertLeftZero(strCommand, PD.APPROVAL_AMOUNT, 9);
                CPaymentMgr.insertLeftZero(strCommand, PD.APPROVAL_TAX, 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);
                CPaymentMgr.insertLeftZero(strCommand, "0", 9);

                // The date conversion matches Cancel_CreditCard: eight leading digits become
                // "yyMMdd", and malformed input ends in UNKNOWN_ERROR through the catch.
                int year    = int.Parse(PD.DEAL_DATE.Substring(0, 4));
                int month   = int.Parse(PD.DEAL_DATE.Substring(4, 2));
                int day     = int.Parse(PD.DEAL_DATE.Substring(6, 2));
                System.DateTime datTime = new System.DateTime(year, month, day);
                string dealDate = datTime.ToString("yyMMdd");
                CPaymentMgr.insertLeftJustify(strCommand, dealDate, 6);
                CPaymentMgr.insertLeftJustify(strCommand, PD.APPROVAL_NO, 12);
                CPaymentMgr.insertLeftZero(strCommand, "0", 4);
                
                if( Send_REQ_Packet(strCommand.ToString()) == false ) return ECOMMON_PAYMENT_RETURN.TERMINAL_WRITE_ERROR;
            }
            catch
            {                
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
            return Request_ProcessInfo(PD.APPROVAL_TAX);
        }

        /// <summary>
        /// Being a constant, the property below always reports false for this terminal.
        /// </summary>
        private const bool _availableSimplePayment = false;

        public static bool AvailableSimplePayment
        {
            get { return _availableSimplePayment; }
        }

        /// <summary>
        /// The property below always returns null.
        /// </summary>
        private const SimplPaymentPropertyData _simplePaymentProperty = null;
        public static SimplPaymentPropertyData SimplePaymentProperty
        {
            get { return _simplePaymentProperty; }
        }

        /// <summary>
        /// Returns before touching the port or m_ResData. strOutMsg is set to a fixed Korean
        /// notice, and the return code asks the caller to display it.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService,
            string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free,
            SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// Same as the approval variant: no terminal traffic, just the fixed notice in strOutMsg
        /// and COMMON_DISPLAY_RECEIVE_MSG.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer,
            string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

		/// <summary>
		/// Always reports Unsupported, whatever the request holds.
		/// </summary>
		public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
		{
			return MutltiVanRatioResponse.Unsupported;
		}

		/// <summary>
		/// Runs one open-and-handshake cycle through CheckDeviceStatus and reports the outcome only
		/// in a message box. It returns true in both cases.
		/// </summary>
		public static bool ConnectionTest( int iPort )
        {
            Create();

            if( !CKSNet.CheckDeviceStatus(iPort) )
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(string.Format("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 38400 / 단말기 POS연동 설정 을 확인해 주세요."));
            }
            else
            {
                MELTETIX.ModooPos.App.common.MessageBox.Inform("단말기 연결 테스트 성공");
            }
            
            // CheckDeviceStatus created m_ResData, so this Release also closes the channel it
            // opened, unless m_bDoNotRelease is set.
            CKSNet.Release();
            return true;
        }
    }
}
