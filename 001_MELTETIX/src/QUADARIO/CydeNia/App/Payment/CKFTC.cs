/*
 * Runs payments and a connection test against a terminal through an ActiveX control hosted on a
 * form, with all session state held in static fields. Create builds the form once and attaches two
 * event callbacks, so it must run before any other call that touches m_ocxKFTC. Each payment
 * resets the shared result object, opens the COM port and sends a request; Request_ProcessInfo
 * then polls m_bWaitEvent until a callback fills m_ResData and clears the flag, or a timeout
 * passes. ParseResultData copies that result into the caller's result manager. A connection test
 * runs ConnectionTest, Create, then CheckDeviceStatus, and its callback shows the outcome,
 * re-enables the parent form and calls Release.
 */
using AxKFTC_ASYNCFORPOSLib;
using log4net;
using MELTETIX.ModooPos.App.common;
using System;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Holds one transaction's reply as strings copied from the control's getters. The callbacks
    /// fill it, and Request_ProcessInfo and ParseResultData read it.
    /// </summary>
    class CKFTC_RES
    {
        public string m_strAppDateTime;
        public string m_strResponseCode;
        public string m_strAmount;
        public string m_strCatID;
        public string m_strDraftCapture;
        public string m_strAppNumber;
        public string m_strRetailerID;
        public string m_strResponseDisplay;
        public string m_strSeqNumber;
        public string m_strMonth;
        public string m_strCardName;
        public string m_strBuyingBankCode;
        public string m_strBuyingBank;
        public string m_strNotice;
        public string m_strCardNumber;
        public string m_strVersion;
        public string m_strSignData;
        public string m_strTax;
        /// <summary>
        /// Set only by CheckDeviceStatus. When true, each callback treats its event as the result
        /// of a connection test rather than a payment.
        /// </summary>
        public bool m_bCheckStatus;

        /// <summary>
        /// Only set on the status-check path; it is the form kept disabled until a callback
        /// answers.
        /// </summary>
        public System.Windows.Forms.Form m_Parent;
    }

    class CKFTC
    {
        /// <summary>
        /// All state is static, so only one terminal session can be in progress at a time.
        /// </summary>
        public static Form_KFTCOCX m_OCXForm = null;
        public static AxKFTC_AsyncforPOS m_ocxKFTC = null;
        public static CKFTC_RES m_ResData = null;
        /// <summary>
        /// Set by Request_ProcessInfo and cleared by either callback or by Release; the polling
        /// loop exits when it reads false.
        /// </summary>
        public static bool m_bWaitEvent = false;
        /// <summary>
        /// When true, Release returns at once and leaves the form, control and result in place.
        /// </summary>
        public static bool m_bDoNotRelease = false;

        /// <summary>
        /// STR_TIME_OUT is the timeout given to the control for payments. INT_TIME_OUT is the same
        /// 60000 ms as a number, which the polling loop extends by a 10 s margin.
        /// </summary>
        public static string STR_TIME_OUT = "60000";
        public static int INT_TIME_OUT = 60000;
        /// <summary>
        /// Written into m_strResponseDisplay by a status reply, then compared in the same callback
        /// to choose the success message.
        /// </summary>
        public static string SUCCESS_CHECK_STATE = "상태체크 완료";

        /// <summary>
        /// Does nothing while m_OCXForm is non-null, so the handlers are attached only once. After
        /// Release nulls the form, the next call builds a new form and wires it again.
        /// </summary>
        public static void Create()
        {
            if (m_OCXForm == null)
            {
                m_OCXForm = new Form_KFTCOCX();
                m_ocxKFTC = m_OCXForm.GetOCX();
                m_ocxKFTC.OnRecvCatData += new AxKFTC_ASYNCFORPOSLib._DKFTC_AsyncforPOSEvents_OnRecvCatDataEventHandler(CallBack_OnRecvCatData);
                m_ocxKFTC.OnRecvArrvData += new AxKFTC_ASYNCFORPOSLib._DKFTC_AsyncforPOSEvents_OnRecvArrvDataEventHandler(CallBack_OnRecvArrvData);
            }
        }

        /// <summary>
        /// Closes the form and clears every shared field, so any later use needs Create first. A
        /// callback that runs after this finds m_ResData null.
        /// </summary>
        public static void Release()
        {
            if (m_bDoNotRelease)
            {
                return;
            }

            if (m_OCXForm != null)
            {
                m_OCXForm.Close();
            }

            m_ocxKFTC = null;
            m_OCXForm = null;
            m_ResData = null;
            m_bWaitEvent = false;
        }

        /// <summary>
        /// Both branches end with a fresh, empty instance, so no field from an earlier transaction
        /// carries into the next one.
        /// </summary>
        public static void ResetResData()
        {
            if (m_ResData == null)
            {
                m_ResData = new CKFTC_RES();
            }
            else
            {
                m_ResData = null;
                m_ResData = new CKFTC_RES();
            }
        }

        /// <summary>
        /// Handles the terminal's data reply. req_type 1000 is the status-check reply and only
        /// writes the sentinel. Any other reply may be acknowledged, then has all its fields
        /// copied. Either way the port is closed and the wait flag is cleared.
        /// </summary>
        public static void CallBack_OnRecvCatData(object sender, AxKFTC_ASYNCFORPOSLib._DKFTC_AsyncforPOSEvents_OnRecvCatDataEvent e)
        {
            // Sent back through TransactCom after a non-status reply. The same string is passed to
            // CheckComState in CheckDeviceStatus.
            string acknowledge = "06";

            string strResponseCode = m_ocxKFTC.GetResponseCode();

            string strAppNumber = m_ocxKFTC.GetAppNumber();
            string strAppDateTime = m_ocxKFTC.GetAppDateTime();

            if (e.req_type == 1000)
            {
                m_ResData.m_strResponseDisplay = SUCCESS_CHECK_STATE;
            }
            else
            {
                // With response code E20 no acknowledge is sent, but the fields below are still
                // copied.
                if (strResponseCode != "E20")//체크가 아닐 경우
                {
                    System.Threading.Thread.Sleep(50);
                    m_ocxKFTC.TransactCom(acknowledge);
                }

                // The control's date-time string is stored with "20" prepended. This is the value
                // ParseResultData records under DEAL_DATE.
                m_ResData.m_strAppDateTime = "20" + m_ocxKFTC.GetAppDateTime();
                m_ResData.m_strResponseCode = m_ocxKFTC.GetResponseCode();
                m_ResData.m_strAmount = m_ocxKFTC.GetAmount();
                m_ResData.m_strCatID = m_ocxKFTC.GetCatID();
                m_ResData.m_strDraftCapture = m_ocxKFTC.GetDraftCapture();
                m_ResData.m_strAppNumber = m_ocxKFTC.GetAppNumber();
                m_ResData.m_strRetailerID = m_ocxKFTC.GetRetailerID();
                m_ResData.m_strResponseDisplay = m_ocxKFTC.GetResponseDisplay();
                m_ResData.m_strSeqNumber = m_ocxKFTC.GetSeqNumber();
                m_ResData.m_strMonth = m_ocxKFTC.GetMonth();//할부개월
                m_ResData.m_strCardName = m_ocxKFTC.GetCardName();//카드사명
                m_ResData.m_strBuyingBankCode = m_ocxKFTC.GetBuyingBankCode();//매입사 코드
                m_ResData.m_strBuyingBank = m_ocxKFTC.GetBuyingBank();//매입사명
                m_ResData.m_strNotice = m_ocxKFTC.GetNotice();//전자서명 사용 여부
                m_ResData.m_strCardNumber = m_ocxKFTC.GetCardNumber();//카드번호
            }

            // The port is closed after every data reply, whichever branch ran, before the waiting
            // loop is released.
            System.Threading.Thread.Sleep(200);
            m_ocxKFTC.CloseComPort();

            // All fields are copied before this line, so Request_ProcessInfo sees a complete
            // result once its loop ends.
            m_bWaitEvent = false;

            // On a status check, success depends only on the sentinel. Any other reply type
            // arriving during a check therefore reports failure.
            if (m_ResData.m_bCheckStatus)
            {
                if (m_ResData.m_strResponseDisplay == SUCCESS_CHECK_STATE)
                {
                    MessageBox.Inform("단말기 연결 테스트 성공");
                }
                else
                {
                    MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결과 COM포트 번호를 확인해 주세요.");
                }

                // Re-enables the form that CheckDeviceStatus disabled. Release then nulls
                // m_ResData, so nothing after this may use it.
                m_ResData.m_Parent.Enabled = true;

                Release();
            }
        }

        /// <summary>
        /// Handles the control's other reply event. It stores the response code and a display text,
        /// falling back to the raw arrv_data when the control's display text is empty. During a
        /// status check it is always treated as a failure.
        /// </summary>
        public static void CallBack_OnRecvArrvData(object sender, AxKFTC_ASYNCFORPOSLib._DKFTC_AsyncforPOSEvents_OnRecvArrvDataEvent e)
        {
            m_ResData.m_strResponseCode = m_ocxKFTC.GetResponseCode();

            string tt = m_ocxKFTC.GetResponseDisplay();

            if (tt != "")
            {
                m_ResData.m_strResponseDisplay = m_ocxKFTC.GetResponseDisplay();
            }
            else
            {
                m_ResData.m_strResponseDisplay = e.arrv_data;
            }

            // In a payment, the response code stored here is what Request_ProcessInfo passes to
            // ConvertErrorCode.
            m_bWaitEvent = false;

            // This callback closes the port only on the status-check path; in a payment the port
            // is closed by Request_ProcessInfo after its loop.
            if (m_ResData.m_bCheckStatus)
            {
                m_ocxKFTC.CloseComPort();
                MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결과 COM포트 번호를 확인해 주세요.");
                m_ResData.m_Parent.Enabled = true;

                Release();
            }
        }
        /// <summary>
        /// Opens the port and starts an asynchronous status check. Returning true means only that
        /// the check was sent; the result is shown later by a callback, which also re-enables
        /// Parent. On an early false return Parent is left enabled.
        /// </summary>
        public static bool CheckDeviceStatus(int iPort, Form Parent)
        {
            // m_ocxKFTC is used right after this, so Create must already have run.
            ResetResData();

            if (m_ocxKFTC.OpenComPort(iPort.ToString(), CPaymentMgr.GetCurrentBaudRateStr(), "8", "0", "0") != "SUCCESS")
            {
                return false;
            }

            System.Threading.Thread.Sleep(200);

            // A status check uses a 3000 ms timeout, shorter than the 60000 ms used for payments.
            m_ocxKFTC.SetComTimeOut("3000");

            m_ResData.m_bCheckStatus = true;
            m_ResData.m_Parent = Parent;
            // The parent form stays disabled until a callback answers or the check is refused
            // below; no timer here restores it.
            m_ResData.m_Parent.Enabled = false;

            string strStatus = m_ocxKFTC.CheckComState("06");

            if (strStatus != "SUCCESS")
            {
                m_ocxKFTC.CloseComPort();
                m_ResData.m_Parent.Enabled = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a response or error code to a return value. "000" gives SUCCESS and E00 to E07 each
        /// map to their own value. Any other string, including null and E20, stays UNKNOWN_ERROR
        /// because the switch has no default branch.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ConvertErrorCode(string strError)
        {
            ECOMMON_PAYMENT_RETURN paymentReturn = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            switch (strError)
            {
                case "000": paymentReturn = ECOMMON_PAYMENT_RETURN.SUCCESS; break;// SUCCESS(성공)
                case "E00": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_PARAM_ERROR; break; //E00 : PARAMETER ERROR		(파라메터 오류)
                case "E01": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_OPEN_COMPORT_ERROR; break; //E01 : COM PORT OPEN ERROR	(COM PORT 오픈 실패)
                case "E02": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_ACK_ERROR; break; //E02 : ACK ERROR			(ACK 전송 실패)
                case "E03": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_TIME_OUT; break; //E03 : TIME OUT			( DATA 수신 TIME OUT)
                case "E04": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_CHECK_STATUS_ERROR; break; //E04 : CHECK STATUS ERROR	(상태체크 실패)
                case "E05": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_FAILED_CHECK_LRC; break; //E05 : FAILED CHECK LRC	(LRC값 오류)
                case "E06": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_OVERFLOW_BUFFER; break; //E06 : OVERFLOW BUFFER	(버퍼 오버플로우)
                case "E07": paymentReturn = ECOMMON_PAYMENT_RETURN.KFTC_FAILED_RECEIVE_DATA; break; //E07 : FAILED RECEIVE DATA	(데이터 수신 실패)
            }

            return paymentReturn;
        }

        /// <summary>
        /// Blocks the calling thread, checking the flag every 500 ms. It gives up once more than
        /// 60000 + 10000 = 70000 ms have passed, which is about 140 checks. On a timeout the
        /// response code stays null, so the result is UNKNOWN_ERROR.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(string strAmount, string strMonth, string strTax)
        {
            m_bWaitEvent = true;

            System.DateTime timeStart = DateTime.Now;

            while (m_bWaitEvent)
            {
                System.Threading.Thread.Sleep(500);

                System.DateTime timeCur = DateTime.Now;

                double millisecondsStart = (timeCur - timeStart).TotalMilliseconds;

                if (millisecondsStart > INT_TIME_OUT + (10 * 1000))
                {
                    break;
                }
            }

            // Runs after the loop whether it ended by the event or by the timeout; the data
            // callback may already have closed the port.
            m_ocxKFTC.CloseComPort();

            // m_ResData is null only if Release ran while this method was waiting.
            if (m_ResData != null)
            {
                // The caller's total and tax replace the amount the callback copied from the
                // control. For a credit approval, that makes the stored amount the total rather
                // than the net sent to the terminal.
                m_ResData.m_strAmount = strAmount;
                m_ResData.m_strTax = strTax;

                // Cash replies and timeouts leave the card name unset, so it becomes "" here.
                if (m_ResData.m_strCardName == null)
                {
                    m_ResData.m_strCardName = "";
                }

                return ConvertErrorCode(m_ResData.m_strResponseCode);
            }
            else
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// Must run after Request_ProcessInfo and before any Release, because it reads m_ResData
        /// without a null check. It adds 15 entries under section "reserved". It returns SUCCESS
        /// only for response code "000"; every other code, including E00 to E07, returns
        /// UNKNOWN_ERROR, unlike ConvertErrorCode.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            if (rep == null || RMgr == null)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            string section = "reserved";

            if (RMgr.Create(section, 10, Result) == false)
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            RMgr.Add(CPaymentStatic.DEAL_DATE, m_ResData.m_strAppDateTime);
            RMgr.Add(CPaymentStatic.APPROVAL_NO, m_ResData.m_strAppNumber);
            RMgr.Add(CPaymentStatic.AMOUNT, m_ResData.m_strAmount);
            RMgr.Add(CPaymentStatic.COMPANY_NAME, m_ResData.m_strCardName);
            RMgr.Add(CPaymentStatic.MONTH, m_ResData.m_strMonth);
            RMgr.Add(CPaymentStatic.PRINT_CARD_NO, m_ResData.m_strCardNumber);
            RMgr.Add(CPaymentStatic.TAX, m_ResData.m_strTax);
            RMgr.Add(CPaymentStatic.TERMINAL_ID, m_ResData.m_strCatID);
            RMgr.Add("[Draft Capture]", m_ResData.m_strRetailerID);
            RMgr.Add("[응답 내역]", m_ResData.m_strResponseDisplay);
            RMgr.Add("[Seq-no]", m_ResData.m_strSeqNumber);
            RMgr.Add(CPaymentStatic.PURCHASE_COMPANY_CODE, m_ResData.m_strBuyingBankCode);
            RMgr.Add(CPaymentStatic.PURCHASE_COMPANY_NAME, m_ResData.m_strBuyingBank);
            RMgr.Add("[OCX 버전]", m_ResData.m_strVersion);
            RMgr.Add("[서명 BMP 데이터]", m_ResData.m_strSignData);

            string strResult = "";

            strResult = m_ResData.m_strResponseCode;
            // The terminal's display text goes back to the caller through this ref parameter,
            // whatever the outcome.
            strRefExplain = m_ResData.m_strResponseDisplay;

            if (m_ResData.m_strResponseCode == "000")
            {
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
            {
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// Opens the port, sends a credit approval, then waits in Request_ProcessInfo. Only the
        /// exact string "FAIL" from OpenComPort counts as an open failure here. Any exception, such
        /// as int.Parse meeting non-numeric text, is shown to the user, closes the port and returns
        /// the control's last error code converted.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                ResetResData();

                if (m_ocxKFTC.OpenComPort(iComPort.ToString(), CPaymentMgr.GetCurrentBaudRateStr(), "8", "0", "0") == "FAIL")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();

                    return ConvertErrorCode(strError);
                }

                System.Threading.Thread.Sleep(200);

                m_ocxKFTC.SetComTimeOut(STR_TIME_OUT);

                System.Text.StringBuilder month = new System.Text.StringBuilder();
                // The installment month goes through insertLeftZero with width 2 before it is
                // sent.
                CPaymentMgr.insertLeftZero(month, strMonth, 2);

                // The terminal receives the net amount and the tax separately. For example, total
                // "11000" and tax "1000" send "10000" and "1000", while Request_ProcessInfo still
                // records "11000".
                int iAmount = int.Parse(strAmount) - int.Parse(strTax);

                if (m_ocxKFTC.TransactCreditApp("", month.ToString(), iAmount.ToString(), strTax) != "SUCCESS")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();
                    m_ocxKFTC.CloseComPort();

                    return ConvertErrorCode(strError);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);

                string strError = m_ocxKFTC.GetLastErrorCode();
                m_ocxKFTC.CloseComPort();

                return ConvertErrorCode(strError);
            }

            return Request_ProcessInfo(strAmount, strMonth, strTax);
        }

        /// <summary>
        /// Cancels a credit approval using the stored PaymentDetail. Unlike approval, it sends the
        /// full APPROVAL_AMOUNT with no tax taken off. It has the same open, send, wait and
        /// exception handling as Approval_CreditCard.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            try
            {
                ResetResData();

                if (m_ocxKFTC.OpenComPort(iComPort.ToString(), CPaymentMgr.GetCurrentBaudRateStr(), "8", "0", "0") == "FAIL")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();

                    return ConvertErrorCode(strError);
                }

                System.Threading.Thread.Sleep(200);

                m_ocxKFTC.SetComTimeOut(STR_TIME_OUT);

                System.Text.StringBuilder month = new System.Text.StringBuilder();
                CPaymentMgr.insertLeftZero(month, PD.APPROVAL_MONTH.ToString(), 2);

                // Takes four characters starting at index 4, so "20240315..." gives "0315". A
                // DEAL_DATE shorter than 8 characters throws, and the catch below handles it.
                string strDate = PD.DEAL_DATE.Substring(4, 4);

                if (m_ocxKFTC.TransactCreditCan("", month.ToString(), PD.APPROVAL_AMOUNT, PD.APPROVAL_NO, strDate) != "SUCCESS")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();
                    m_ocxKFTC.CloseComPort();
                    return ConvertErrorCode(strError);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowException(ex, false);
                string strError = m_ocxKFTC.GetLastErrorCode();
                m_ocxKFTC.CloseComPort();

                return ConvertErrorCode(strError);
            }

            System.Text.StringBuilder month2 = new System.Text.StringBuilder();
            CPaymentMgr.insertLeftZero(month2, PD.APPROVAL_MONTH.ToString(), 2);

            return Request_ProcessInfo(PD.APPROVAL_AMOUNT, month2.ToString(), PD.APPROVAL_TAX);
        }

        /// <summary>
        /// Sends a cash approval. A deal separation of "2" is sent as "01", and any other value,
        /// including null, as "00". As with credit, the net amount (total minus tax) is sent, and
        /// the total is recorded.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                ResetResData();

                if (m_ocxKFTC.OpenComPort(iComPort.ToString(), CPaymentMgr.GetCurrentBaudRateStr(), "8", "0", "0") == "FAIL")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();

                    return ConvertErrorCode(strError);
                }

                System.Threading.Thread.Sleep(200);

                m_ocxKFTC.SetComTimeOut(STR_TIME_OUT);

                string strSepertation = "";

                if ((2.ToString()) == strDeal_Separation)
                {
                    strSepertation = "01";
                }
                else
                {
                    strSepertation = "00";
                }

                int iAmount = int.Parse(strAmount) - int.Parse(strTax);

                if (m_ocxKFTC.TransactCashApp("", strSepertation, iAmount.ToString(), strTax) != "SUCCESS")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();
                    m_ocxKFTC.CloseComPort();

                    return ConvertErrorCode(strError);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowException(ex, false);

                string strError = m_ocxKFTC.GetLastErrorCode();
                m_ocxKFTC.CloseComPort();

                return ConvertErrorCode(strError);
            }

            return Request_ProcessInfo(strAmount, "", strTax);
        }

        /// <summary>
        /// Cancels a cash approval from the stored PaymentDetail. It uses the same "2" to "01"
        /// mapping and the same four-character date slice as the credit cancel, and sends the full
        /// approved amount.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                ResetResData();

                if (m_ocxKFTC.OpenComPort(iComPort.ToString(), CPaymentMgr.GetCurrentBaudRateStr(), "8", "0", "0") == "FAIL")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();

                    return ConvertErrorCode(strError);
                }

                System.Threading.Thread.Sleep(200);

                m_ocxKFTC.SetComTimeOut(STR_TIME_OUT);

                string strSepertation = "";

                if ((2.ToString()) == PD.APPROVAL_CASH_DEAL_SEPARATION)
                {
                    strSepertation = "01";
                }
                else
                {
                    strSepertation = "00";
                }
                System.Text.StringBuilder month = new System.Text.StringBuilder();
                CPaymentMgr.insertLeftZero(month, PD.APPROVAL_MONTH.ToString(), 2);

                string strDate = PD.DEAL_DATE.Substring(4, 4);

                if (m_ocxKFTC.TransactCashCan("", strSepertation, PD.APPROVAL_AMOUNT, PD.APPROVAL_NO, strDate) != "SUCCESS")
                {
                    string strError = m_ocxKFTC.GetLastErrorCode();
                    m_ocxKFTC.CloseComPort();

                    return ConvertErrorCode(strError);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowException(ex, false);

                string strError = m_ocxKFTC.GetLastErrorCode();
                m_ocxKFTC.CloseComPort();

                return ConvertErrorCode(strError);
            }

            return Request_ProcessInfo(PD.APPROVAL_AMOUNT, "", PD.APPROVAL_TAX);
        }

        /// <summary>
        /// IC card approval and cancel return UNKNOWN_ERROR without touching the port or the
        /// control.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Both values are fixed, so simple payment is always reported as unavailable with no
        /// properties.
        /// </summary>
        private static readonly bool _availableSimplePayment = false;
        public static bool AvailableSimplePayment => _availableSimplePayment;

        private static readonly SimplPaymentPropertyData _simplePaymentProperty = null;
        public static SimplPaymentPropertyData SimplePaymentProperty => _simplePaymentProperty;

        /// <summary>
        /// Does not contact the terminal. It sets strOutMsg to a "simple payment is not supported"
        /// message and returns COMMON_DISPLAY_RECEIVE_MSG so the caller shows that text.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
            bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param, ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer,
            string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param, ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        /// <summary>
        /// Multi-VAN ratios are not handled; Unsupported is always returned.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// Always returns true; the real test result is shown later by a callback. If the control
        /// is not registered, it runs the registration tool and returns without testing. If
        /// CheckDeviceStatus refuses the check, only an error naming the port, cable, 115200 speed
        /// and terminal settings is shown, and the form from Create is kept for the next call.
        /// </summary>
        public static bool ConnectionTest(int iPort, Form Parent)
        {
            if (CPaymentMgr.CheckRegistOCX(EPAYMENT_DEVICE_COMPANY.KFTC) == false)//금융결제원
            {
                MessageBox.Inform("금융 결제원 모듈이 등록 되어 있지 않습니다. 모듈을 등록 합니다.\r\n관리자 권한 확인창이 뜰 경우 '예'버튼을 눌러 주세요.");
                CPaymentMgr.RunRegistOCXExe();

                return true;
            }

            Create();

            if (CheckDeviceStatus(iPort, Parent) == false)
            {
                MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결선 / COM포트 번호 / 속도 115200 / 단말기 POS연동 설정 을 확인해 주세요.");
            }

            return true;
        }
    }
}
