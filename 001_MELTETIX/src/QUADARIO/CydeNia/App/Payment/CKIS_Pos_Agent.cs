/*
 * Drives card and cash IC payments through a KIS POS agent ActiveX control hosted on a form, and
 * keeps all of its state in static fields. Create builds the form once, wires the control's two
 * events and points the control at a local agent on port 1515. Each request then resets the result
 * holder, fills the control's inputs through SetPosAgentDefaultData and calls Request_ProcessInfo,
 * which starts the approval and polls a flag until the end event clears it or the time limit
 * passes. The end-event handler copies the control's outputs into the shared result object and
 * turns failure codes into messages, and ParseResultData later moves those values into a result
 * manager. CheckDeviceStatus and ConnectionTest reuse the same end event for a terminal check, and
 * Release tears everything down unless a flag blocks it.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// Holds the outputs of one agent request plus the flags that steer the end-event handler.
    /// ResetResData makes a fresh instance before each request, so values never carry over between
    /// requests.
    /// </summary>
    class CKIS_Pos_Agent_Res
    {
        public string m_outArrivedData;
        /// <summary>
        /// Built up by the approval-changed handler, which adds a comma and the arrived data on
        /// each event. Since the field starts null, the first append gives a leading comma, e.g.
        /// ",A" and then ",A,B".
        /// </summary>
        public string m_ApprovalChangeMsg;
        /// <summary>
        /// 단말기 연결 체크 결과
        /// </summary>
        public short m_KIS_Approval_Unit_ReturnVal = -1;

        /// <summary>
        /// Set only when the return code, the agent code and the reply code all indicate success.
        /// Request_ProcessInfo and ParseResultData both read it to pick their return value.
        /// </summary>
        public bool m_bSuccessApproval;

        /// <summary>
        /// When true, the end-event handler shows the terminal-check result, re-enables m_Parent
        /// and releases the control instead of building failure messages.
        /// </summary>
        public bool m_bCheckStatus;

        public int m_outRtn;
        public string m_outCatId;
        public string m_outAgentCode;
        public string m_outReplyCode;
        public string m_outTranAmt;
        public string m_outAuthNo;
        public string m_outReplyDate;
        public string m_outAccepterCode;
        public string m_outAccepterName;
        public string m_outIssuerCode;
        public string m_outIssuerName;
        public string m_outMerchantRegNo;
        public string m_outReplyMsg1;
        public string m_outReplyMsg2;
        public string m_outAddedPoint;    //포인트추가
        public string m_outUsablePoint;
        public string m_outTotalPoint;
        public string m_outTradeNum;
        public string m_outTradeReqDate;
        public string m_outTradeReqTime;
        public string m_outWCC;
        public string m_outVanKey;
        public string m_outBarCodeNumber;
        /// <summary>
        /// ParseResultData pads a six-character value with asterisks before storing it.
        /// </summary>
        public string m_outCardNo;
        public string m_outInstallment;
        public string m_outVatAmt;
        public string m_outSvcAmt;
        public string m_outJanAmt;
        public string m_outCommissionRate;
        public string m_outAccountNum;
        public string m_outTranNo;
        
        /// <summary>
        /// Copied from the trade type passed to SetPosAgentDefaultData, e.g. "D1" for a card
        /// approval.
        /// </summary>
        public string m_inTradeType;

        public Form m_Parent = null;//단말기 연결확인시 사용

    };

    /// <summary>
    /// All requests share one control, one result object and one wait flag, so a new request
    /// replaces the previous result.
    /// </summary>
    class CKIS_Pos_Agent
    {
        /// <summary>
        /// A non-null value here is what stops Create from building a second control and
        /// subscribing the handlers twice.
        /// </summary>
        public static Form_KIS_POS_AGENT m_OCXForm = null;

        /// <summary>
        /// Obtained from the hosting form. Every request method dereferences it, so Create must run
        /// first.
        /// </summary>
        public static AxKisPosAgentLib.AxKisPosAgent m_ocxPosAgent = null;
        public static CKIS_Pos_Agent_Res m_ResData = null;
        /// <summary>
        /// Raised by Request_ProcessInfo while it waits and cleared by the end handler. Release
        /// also clears it.
        /// </summary>
        public static bool m_bWaitEvent = false;
        /// <summary>
        /// While true, Release returns at once and leaves the form, the control and the result in
        /// place.
        /// </summary>
        public static bool m_bDoNotRelease = false;  //사인패드 호출로 인한 OCX부분 Release회피용 변수
        /// <summary>
        /// Milliseconds. Request_ProcessInfo waits up to this value plus 10000, i.e. 190000 ms.
        /// </summary>
        public static int INT_TIME_OUT = 180000;

        /// <summary>
        /// Endpoint and address values that SetPosAgentDefaultData copies into the control. Create
        /// resets them on every call.
        /// </summary>
        public static string m_strAgentIP = "";
        public static Int16 m_int16AgentPort = 0;
        public static string m_strAddressNo1 = "";
        public static string m_strAddressNo2 = "";

        /// <summary>
        /// The form and the event wiring are guarded by the null check, so repeated calls only
        /// reset the endpoint and address fields.
        /// </summary>
        public static void Create()
        {
            if (m_OCXForm == null)
            {
                m_OCXForm = new Form_KIS_POS_AGENT();

                m_ocxPosAgent = m_OCXForm.GetOCX();
                m_ocxPosAgent.OnApprovalChanged += new EventHandler(CallBack_OnApprovalChanged);
                m_ocxPosAgent.OnApprovalEnd += new EventHandler(CallBack_OnApprovalEnd);
            }

            // This is a loopback address, so the agent is expected to run on the same machine.
            m_strAgentIP = "127.0.0.1";
            m_int16AgentPort = 1515; //KIS-AGENT 의 주소

            m_strAddressNo1 = "";
            m_strAddressNo2 = "";
        }

        public static void Release()
        {
            // Lets a pending sign-pad call keep the control alive through a Release request.
            if (m_bDoNotRelease)
            {
                return;
            }

            if (m_OCXForm != null)
            {
                m_OCXForm.Close();
            }
            // Nulling every reference makes the next Create build a new form and control.
            m_ocxPosAgent = null;
            m_OCXForm = null;
            m_ResData = null;
            m_bWaitEvent = false;
        }

        /// <summary>
        /// Both branches leave m_ResData as a new instance, so flags such as m_bCheckStatus and
        /// m_bSuccessApproval start false.
        /// </summary>
        public static void ResetResData()
        {
            if (m_ResData == null)
            {
                m_ResData = new CKIS_Pos_Agent_Res();
            }
            else
            {
                m_ResData = null;
                m_ResData = new CKIS_Pos_Agent_Res();
            }
        }

        /// <summary>
        /// Init runs before any input is written. m_ResData must already exist because the last
        /// line writes to it, so callers run ResetResData first.
        /// </summary>
        public static void SetPosAgentDefaultData(string strTransCode, bool bSetExtData)
        {
            m_ocxPosAgent.Init();
            m_ocxPosAgent.inAgentIP = m_strAgentIP;
            m_ocxPosAgent.inAgentPort = m_int16AgentPort;
            m_ocxPosAgent.inUnitUIMode = "1"; //금결원 거래 UI출력여부(0 – 숨김, 1 – 표시)
            m_ocxPosAgent.inTradeType = strTransCode;

            // Only payment requests pass true. The terminal check passes false and leaves the
            // address, VAN and tran code untouched.
            if (bSetExtData)
            {
                m_ocxPosAgent.inAddressNo1 = m_strAddressNo1;
                m_ocxPosAgent.inAddressNo2 = m_strAddressNo2;

                m_ocxPosAgent.inVanId = "09"; //모바일에서는 09번 VAN사 VBank (09 – VBank한투비)
                m_ocxPosAgent.inTranCode = "NV"; //inTranCode 를 이용하여 신용카드, 현금IC, 선불카드 구분
            }

            m_ResData.m_inTradeType = strTransCode;
        }

        /// <summary>
        /// Runs on each progress event from the control; see m_ApprovalChangeMsg for how the text
        /// accumulates.
        /// </summary>
        private static void CallBack_OnApprovalChanged(object sender, EventArgs e)
        {
            m_ResData.m_ApprovalChangeMsg += ("," + m_ocxPosAgent.outArrivedData);
        }

        /// <summary>
        /// Handler for the control's end event. It is the only place that ends the wait in
        /// Request_ProcessInfo and the place that completes a terminal check.
        /// </summary>
        private static void CallBack_OnApprovalEnd(object sender, EventArgs e)
        {
            // Reset first, so any path that doesn't reach the inner success branch reports
            // failure.
            m_ResData.m_bSuccessApproval = false;
            string strInTranCode = m_ocxPosAgent.inTranCode;
            m_ResData.m_outRtn = m_ocxPosAgent.outRtn;
            string strOutAgentCode = m_ocxPosAgent.outAgentCode;
            string strOutAgentData = m_ocxPosAgent.outAgentData;
            m_ResData.m_outReplyCode = m_ocxPosAgent.outReplyCode;

            // Reply messages are copied only for a zero return, agent code "0000" and a tran code
            // other than GF or RI. The full outputs are copied, and the approval counts as
            // successful, only if the reply code is also "0000".
            if (m_ResData.m_outRtn == 0 && strOutAgentCode == "0000" && strInTranCode != "GF" && strInTranCode != "RI")
            {
                m_ResData.m_outReplyMsg1 = m_ocxPosAgent.outReplyMsg1;
                m_ResData.m_outReplyMsg2 = m_ocxPosAgent.outReplyMsg2;
                if (m_ResData.m_outReplyCode.Equals("0000"))
                {
                    m_ResData.m_outCatId = m_ocxPosAgent.outCatId;
                    m_ResData.m_outWCC = m_ocxPosAgent.outWCC;
                    m_ResData.m_outCardNo = m_ocxPosAgent.outCardNo;
                    m_ResData.m_outInstallment = m_ocxPosAgent.outInstallment;
                    m_ResData.m_outTranAmt = m_ocxPosAgent.outTranAmt;
                    m_ResData.m_outVatAmt = m_ocxPosAgent.outVatAmt;
                    m_ResData.m_outSvcAmt = m_ocxPosAgent.outSvcAmt;
                    m_ResData.m_outJanAmt = m_ocxPosAgent.outJanAmt;
                    m_ResData.m_outAuthNo = m_ocxPosAgent.outAuthNo;
                    m_ResData.m_outReplyDate = m_ocxPosAgent.outReplyDate;
                    m_ResData.m_outAccepterCode = m_ocxPosAgent.outAccepterCode;
                    m_ResData.m_outAccepterName = m_ocxPosAgent.outAccepterName;
                    m_ResData.m_outIssuerCode = m_ocxPosAgent.outIssuerCode;  
                    m_ResData.m_outIssuerName = m_ocxPosAgent.outIssuerName;
                    m_ResData.m_outCommissionRate = m_ocxPosAgent.outCommissionRate;
                    m_ResData.m_outAccountNum = m_ocxPosAgent.outAccountNum;
                    m_ResData.m_outTranNo = m_ocxPosAgent.outTranNo;
                    m_ResData.m_outMerchantRegNo = m_ocxPosAgent.outMerchantRegNo;

                    m_ResData.m_outTradeNum = m_ocxPosAgent.outTradeNum;
                    m_ResData.m_outTradeReqDate = m_ocxPosAgent.outTradeReqDate;
                    m_ResData.m_outTradeReqTime = m_ocxPosAgent.outTradeReqTime;

                    m_ResData.m_bSuccessApproval = true; //정상
                }
            }
            else if (m_ResData.m_outRtn == 0 && strOutAgentCode == "0000")
            {
                // The agent succeeded for a GF or RI tran code. No reply fields are copied; the
                // raw agent data is appended to message 2 with an ",AD:" tag, which also keeps the
                // failure-message block below from running.
                m_ResData.m_outReplyMsg2 += (",AD:" + strOutAgentData);
            }

            // Clearing the flag here releases the polling loop. It is done before the check-status
            // branch so that both paths end the wait.
            m_bWaitEvent = false;

            //단말기 연결상태 확인일 경우
            if (m_ResData.m_bCheckStatus)
            {
                // Decides by the value KIS_Approval_Unit returned in CheckDeviceStatus, not by the
                // codes read above. The default of -1 counts as failure.
                if (m_ResData.m_KIS_Approval_Unit_ReturnVal == 0)
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Inform("단말기 연결 테스트 성공");
                }
                else
                {
                    MELTETIX.ModooPos.App.common.MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결과 COM포트 번호를 확인해 주세요.");
                }

                // Undoes the disable done in CheckDeviceStatus. The Release that follows drops the
                // control, so a later request needs Create again.
                m_ResData.m_Parent.Enabled = true;
                Release();
                return;
            }

            // Fallback messages are built only when the approval failed and the control filled
            // neither reply message.
            if (!m_ResData.m_bSuccessApproval && string.IsNullOrEmpty(m_ResData.m_outReplyMsg1) && string.IsNullOrEmpty(m_ResData.m_outReplyMsg2))
            {
                #region FailMessage
                // A code shorter than four characters can't be indexed or cut to four below, so it
                // gets the generic unknown-code text.
                if (strOutAgentCode.Length < 4)
                {
                    m_ResData.m_outReplyMsg1 = "알 수 없는 이유 입니다.(unknown agent code)";
                }
                else
                {
                    // Two-letter prefixes are checked before the four-character switch. For
                    // example, "SN" followed by any two characters gives the signature-pad
                    // message, whatever follows.
                    if (strOutAgentCode[0] == 'I' && strOutAgentCode[1] == 'C')
                    {
                        m_ResData.m_outReplyMsg1 = "카드번호 요청 실패(리더기 연결오류)";
                    }
                    else if (strOutAgentCode[0] == 'F' && strOutAgentCode[1] == 'B')
                    {
                        m_ResData.m_outReplyMsg1 = "카드번호 요청 실패(리더기 연결오류)";
                    }
                    else if (strOutAgentCode[0] == 'S' && strOutAgentCode[1] == 'N')
                    {
                        m_ResData.m_outReplyMsg1 = "서명 요청 실패(서명패드연결오류)";
                    }
                    else if (strOutAgentCode[0] == 'P' && strOutAgentCode[1] == 'N')
                    {
                        m_ResData.m_outReplyMsg1 = "핀번호 요청 실패(서명패드 연결오류)";
                    }
                    else if (strOutAgentCode[0] == 'C' && strOutAgentCode[1] == 'N')
                    {
                        m_ResData.m_outReplyMsg1 = "고객정보요청 실패(서명패드연결오류)";
                    }
                    else
                    {
                        // Matches the first four characters exactly. For example, "CI98" gives the
                        // cash IC network message, while a code such as "NV24" falls to the
                        // default text.
                        switch (strOutAgentCode.Substring(0, 4))
                        {
                            case "NV23":
                                m_ResData.m_outReplyMsg1 = "결제요청 실패(Socket연결 오류)";
                                break;
                            case "NV97":
                                m_ResData.m_outReplyMsg1 = "결제요청 네트워크오류(망상취소 미대상)";
                                break;
                            case "NV98":
                                m_ResData.m_outReplyMsg1 = "결제요청 네트워크오류(망상취소 실패)";
                                break;
                            case "NV99":
                                m_ResData.m_outReplyMsg1 = "결제요청 네트워크오류(망상취소 성공)";
                                break;
                            case "SP23":
                                m_ResData.m_outReplyMsg1 = "결제요청 실패(Socket연결 오류)";
                                break;
                            case "SP97":
                                m_ResData.m_outReplyMsg1 = "결제요청 네트워크오류(망상취소 미대상)";
                                break;
                            case "SP98":
                                m_ResData.m_outReplyMsg1 = "결제요청 네트워크오류(망상취소 실패)";
                                break;
                            case "SP99":
                                m_ResData.m_outReplyMsg1 = "HiPass 요청 네트워크오류(망상취소 성공)";
                                break;
                            case "CI23":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 실패(Socket연결 오류)";
                                break;
                            case "CI97":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 네트워크오류(망상취소 미대상)";
                                break;
                            case "CI98":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 네트워크오류(망상취소 실패)";
                                break;
                            case "CI99":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 네트워크오류(망상취소 성공)";
                                break;
                            case "CS23":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 실패(Socket연결 오류)";
                                break;
                            case "CS97":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 네트워크오류(망상취소 미대상)";
                                break;
                            case "CS98":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 네트워크오류(망상취소 실패)";
                                break;
                            case "CS99":
                                m_ResData.m_outReplyMsg1 = "현금IC 요청 네트워크오류(망상취소 성공)";
                                break;
                            case "TNF2": // 60초 타임아웃.
                                m_ResData.m_outReplyMsg1 = "입력 시간이 지났습니다.";
                                break;
                            case "TN06": // 사용자에 의해 취소됨.
                                m_ResData.m_outReplyMsg1 = "입력을 취소 하였습니다.";
                                break;
                            default:
                                m_ResData.m_outReplyMsg1 = "알 수 없는 이유 입니다.";
                                break;
                        }
                    }
                }
                #endregion
            }
        }

        #region 추가된 단말기 확인
        /// <summary>
        /// 2012년 12월 4일 추가된 단말기 연결확인 기능.
        /// </summary>
        /// <returns></returns>
        public static bool CheckDeviceStatus(Form Parent)
        {
            ResetResData();
            // Routes the coming end event to the check-result branch. The parent stays disabled
            // until that branch or the immediate-failure path below re-enables it.
            m_ResData.m_bCheckStatus = true;
            m_ResData.m_Parent = Parent;
            m_ResData.m_Parent.Enabled = false;

            // RI without extra data, so only the endpoint, UI mode and trade type are set. Create
            // must have run for m_ocxPosAgent to exist.
            SetPosAgentDefaultData("RI", false);
            m_ResData.m_KIS_Approval_Unit_ReturnVal = m_ocxPosAgent.KIS_Approval_Unit();

            if (m_ResData.m_KIS_Approval_Unit_ReturnVal != 0)
            {//리턴값이 0이 아니면(단말기가 연결 안되었거나, kis_nagt가 구동중이지 않을 때)
                m_ResData.m_Parent.Enabled = true;
                Release();
                return false;
            }

            // True only means the request was accepted. The end handler shows the pass or fail
            // message later.
            return true;
        }
        #endregion

        #region CommonResult
        /// <summary>
        /// Any value other than "0000", including empty, maps to COMMON_DISPLAY_RECEIVE_MSG. The
        /// initial UNKNOWN_ERROR is always overwritten.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ConvertErrorCode(string strError)
        {
            ECOMMON_PAYMENT_RETURN eRet = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            if (strError == "0000")
                eRet = ECOMMON_PAYMENT_RETURN.SUCCESS;
            else
                eRet = ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;

            return eRet;
        }

        public static ECOMMON_PAYMENT_RETURN Request_ProcessInfo(ref string strOutMsg)
        {
            // A non-zero value means the control refused to start. No end event is awaited, and
            // m_ResData keeps its reset values.
            int iRet = m_ocxPosAgent.KIS_ICApproval();
            if (iRet != 0)
                return ECOMMON_PAYMENT_RETURN.KIS_POS_AGENT_PRE_REJECT_APPROVAL;

            // The flag is raised only after the call returns, and the loop then checks it every
            // 500 ms.
            m_bWaitEvent = true;
            DateTime dt = DateTime.Now;
            while (m_bWaitEvent == true)
            {
                System.Threading.Thread.Sleep(500);
                DateTime dtCur = DateTime.Now;
                TimeSpan tspan = dtCur - dt;
                // Gives up after INT_TIME_OUT plus 10000 ms. On a timeout the success flag is
                // still false, so the method returns the display-message code with whatever
                // messages exist.
                if (tspan.TotalMilliseconds > (INT_TIME_OUT + 10000))
                    break;
            }

            // Message 2 is joined with a comma only when it is non-empty. For example, "A" and ""
            // give "A", while "A" and "B" give "A,B".
            strOutMsg = m_ResData.m_outReplyMsg1 + (string.IsNullOrEmpty(m_ResData.m_outReplyMsg2) ? "" : "," + m_ResData.m_outReplyMsg2);

            // A successful approval always has reply code "0000", so this path yields SUCCESS.
            // Every failure passes "" and yields COMMON_DISPLAY_RECEIVE_MSG.
            if (m_ResData.m_bSuccessApproval)
                return ConvertErrorCode(m_ResData.m_outReplyCode);
            else
                return ConvertErrorCode("");
        }

        /// <summary>
        /// Reads m_ResData, so it belongs after a request has finished. The fields are added even
        /// for a failed approval; only the return code tells the two cases apart.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN ParseResultData(PAYMENT_TYPE eType, string rep, CApprovalResultMgr RMgr, ref string strRefExplain, CApprovalResult Result)
        {
            if (rep == null || RMgr == null)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            string strReserved = "reserved";
            // If the manager can't be created, nothing is added and UNKNOWN_ERROR is returned.
            if (RMgr.Create(strReserved, 10, Result) == false)
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // The agent's reply date gets the current local time appended as two-digit hour,
            // minute and second, e.g. 9:05:03 adds "090503".
            RMgr.Add(CPaymentStatic.DEAL_DATE, m_ResData.m_outReplyDate.Trim() + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2"));
            RMgr.Add(CPaymentStatic.APPROVAL_NO, m_ResData.m_outAuthNo.Trim());
            RMgr.Add(CPaymentStatic.AMOUNT, m_ResData.m_outTranAmt.Trim());
            RMgr.Add(CPaymentStatic.COMPANY_NAME, m_ResData.m_outAccepterName.Trim());
            // The round trip through an integer drops leading zeros, e.g. "03" becomes "3" and
            // "00" becomes "0". Non-numeric text throws.
            RMgr.Add(CPaymentStatic.MONTH, System.Convert.ToInt32(m_ResData.m_outInstallment.Trim()).ToString());
            string Card_no = m_ResData.m_outCardNo;
            // A six-character card number is padded with six asterisks to twelve characters. Any
            // other length is stored as received.
            if (Card_no.Length == 6) Card_no += "******";
            RMgr.Add(CPaymentStatic.PRINT_CARD_NO, Card_no);
            RMgr.Add(CPaymentStatic.TAX, m_ResData.m_outVatAmt.Trim());

            if (m_ResData.m_bSuccessApproval)
            {
                // Keeps an explanation the caller supplied and fills in the default only when it
                // is empty.
                if (string.IsNullOrEmpty(strRefExplain))
                    strRefExplain = "정상 승인";
                return ECOMMON_PAYMENT_RETURN.SUCCESS;
            }
            else
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        #endregion

        #region { 신용카드 승인 / 취소 }
        /// <summary>
        /// Trade type D1 with extra data, and the amounts are trimmed. Only the input setup sits in
        /// the try block, so an error there is shown and returns UNKNOWN_ERROR, while
        /// Request_ProcessInfo runs outside the block.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_CreditCard(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display,
                                                                bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement, bool bTax_free, CardApprovalParam param,
                                                                ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                ResetResData();
                SetPosAgentDefaultData("D1", true);
                m_ocxPosAgent.inTranAmt = strAmount.Trim();
                m_ocxPosAgent.inVatAmt = strTax.Trim();
                m_ocxPosAgent.inSvcAmt = strService.Trim();
                string strMonths = strMonth.Trim();
                // A single-digit month gets a leading zero, e.g. "3" becomes "03". The char plus
                // string concatenates as text, and an empty value stays empty.
                m_ocxPosAgent.inInstallment = (strMonths.Length == 1 ? '0' + strMonths : strMonths);

                m_ocxPosAgent.inOrgAuthDate = ""; //취소시 승인일자 YYMMDD
                m_ocxPosAgent.inOrgAuthNo = ""; //취소시 승인번호
                m_ocxPosAgent.inCashAuthId = ""; //현금IC 승인시 현금영수증 카드번호(주민번호, 휴대폰번호) (현금IC 용)	LENGTH(inCashAuthId) > 4		FALSE	"현금IC 승인시 현금영수증 카드번호(주민번호, 휴대폰번호) (현금IC 용)	LENGTH(inCashAuthId) > 4"
                m_ocxPosAgent.inHospitalYN = "N"; //의료기관 여부 (병의원 용)	{Y, N}
                m_ocxPosAgent.inHospitalInfo = ""; //의료기관 정보(사업자 번호)	LENGTH(inHospitalInfo ) = 10 AND inHospitalYN = ‘Y’		FALSE	"의료기관 정보(사업자 번호)	LENGTH(inHospitalInfo ) = 10 AND inHospitalYN = ‘Y’"
                // The sign flag is set to Y with no sign file name.
                m_ocxPosAgent.inSignYN = "Y";
                m_ocxPosAgent.inSignFileName = "";

            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex);
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return Request_ProcessInfo(ref strOutMsg);
        }

        /// <summary>
        /// Trade type D2. The amount and tax come untrimmed from the stored payment detail, and the
        /// service amount is empty.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_CreditCard(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                                CardCancelParam param, ref string strIn, ref string strOutMsg)
        {
            try
            {
                ResetResData();
                SetPosAgentDefaultData("D2", true);
                m_ocxPosAgent.inTranAmt = PD.APPROVAL_AMOUNT;
                m_ocxPosAgent.inVatAmt = PD.APPROVAL_TAX;
                m_ocxPosAgent.inSvcAmt = "";
                // APPROVAL_MONTH as text, padded as in the approval, e.g. 0 becomes "00".
                string strMonths = PD.APPROVAL_MONTH.ToString();
                m_ocxPosAgent.inInstallment = (strMonths.Length == 1 ? '0' + strMonths : strMonths);

                // Characters 2 to 7 of the deal date. For a date that starts with a four-digit
                // year this is the YYMMDD form of the original approval. A deal date shorter than
                // eight characters throws, and the catch below handles it.
                m_ocxPosAgent.inOrgAuthDate = PD.DEAL_DATE.Substring(2, 6); ;
                m_ocxPosAgent.inOrgAuthNo = PD.APPROVAL_NO;
                m_ocxPosAgent.inCashAuthId = "";
                m_ocxPosAgent.inHospitalYN = "N";
                m_ocxPosAgent.inHospitalInfo = "";
                m_ocxPosAgent.inSignYN = "Y";
                m_ocxPosAgent.inSignFileName = "";
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex);
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return Request_ProcessInfo(ref strOutMsg);
        }
        #endregion


        #region { 현금IC 승인 / 취소 }

        /// <summary>
        /// Trade type H1 with the service amount fixed at "0". Here the installment field carries
        /// the receipt purpose rather than a month count.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_Cash(int iComPort, string strDeal_Separation, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer,
                                                            string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                ResetResData();
                SetPosAgentDefaultData("H1", true);
                m_ocxPosAgent.inTranAmt = strAmount.Trim();
                m_ocxPosAgent.inVatAmt = strTax.Trim();
                m_ocxPosAgent.inSvcAmt = "0";

                string strMonths = "";
                // Compares the caller's separation code with the enum's integer value as text.
                // Only an exact match gives "01"; any other value, including null, gives "00".
                string str = ((int)(EHOLD_DEAL_SEPARATION.PAYMENT)).ToString();
                if (str == strDeal_Separation)
                    strMonths = "01";   //소득공제
                else
                    strMonths = "00";   //지출증빙
                m_ocxPosAgent.inInstallment = strMonths;

                m_ocxPosAgent.inOrgAuthDate = ""; ;
                m_ocxPosAgent.inOrgAuthNo = "";
                m_ocxPosAgent.inCashAuthId = "";
                m_ocxPosAgent.inHospitalYN = "N"; //의료기관 여부 (병의원 용)	{Y, N}
                m_ocxPosAgent.inHospitalInfo = ""; //의료기관 정보(사업자 번호)	LENGTH(inHospitalInfo ) = 10 AND inHospitalYN = ‘Y’		FALSE	"의료기관 정보(사업자 번호)	LENGTH(inHospitalInfo ) = 10 AND inHospitalYN = ‘Y’"
                m_ocxPosAgent.inSignYN = "Y";
                m_ocxPosAgent.inSignFileName = "";
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex);
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return Request_ProcessInfo(ref strOutMsg);
        }

        /// <summary>
        /// Uses the same H1 trade type as the approval. The original date and approval number
        /// identify what to cancel, and the receipt purpose comes from the stored separation.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Cancel_Cash(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, ECANCEL_REASON_CODE_CASH eCancelReasonCode,
                                                            bool bOutput_Display, bool bMulti_Dealer, string strTerminal_No, bool bOutput_Statement,
                                                            ref string strInMsg, ref string strOutMsg)
        {
            try
            {
                ResetResData();
                SetPosAgentDefaultData("H1", true);
                m_ocxPosAgent.inTranAmt = PD.APPROVAL_AMOUNT.Trim();
                m_ocxPosAgent.inVatAmt = PD.APPROVAL_TAX.Trim();
                m_ocxPosAgent.inSvcAmt = "0";

                string strMonths = "";
                string str = ((int)(EHOLD_DEAL_SEPARATION.PAYMENT)).ToString();
                if (str == PD.APPROVAL_CASH_DEAL_SEPARATION)
                    strMonths = "01";   //소득공제
                else
                    strMonths = "00";   //지출증빙
                m_ocxPosAgent.inInstallment = strMonths;

                m_ocxPosAgent.inOrgAuthDate = PD.DEAL_DATE.Substring(2, 6);
                m_ocxPosAgent.inOrgAuthNo = PD.APPROVAL_NO.Trim();
                // A masked number containing any '*' is never sent. Only an unmasked 11-character
                // value starting with "010" is passed as the cash auth id; anything else clears
                // it.
                if (PD.APPROVAL_CARD_NO.Trim().IndexOf('*') != -1)
                    m_ocxPosAgent.inCashAuthId = "";
                else
                {
                    if (PD.APPROVAL_CARD_NO.Trim().Length != 11 || PD.APPROVAL_CARD_NO.Trim().Substring(0, 3) != "010")
                        m_ocxPosAgent.inCashAuthId = "";
                    else
                        m_ocxPosAgent.inCashAuthId = PD.APPROVAL_CARD_NO.Trim();
                }
                m_ocxPosAgent.inHospitalYN = "N"; //의료기관 여부 (병의원 용)	{Y, N}
                m_ocxPosAgent.inHospitalInfo = ""; //의료기관 정보(사업자 번호)	LENGTH(inHospitalInfo ) = 10 AND inHospitalYN = ‘Y’		FALSE	"의료기관 정보(사업자 번호)	LENGTH(inHospitalInfo ) = 10 AND inHospitalYN = ‘Y’"
                m_ocxPosAgent.inSignYN = "Y";
                m_ocxPosAgent.inSignFileName = "";
            }
            catch (System.Exception ex)
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error(ex);
                return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
            }

            return Request_ProcessInfo(ref strOutMsg);
        }

        #endregion


        #region { 선불카드 승인 / 취소 }

        /// <summary>
        /// The prepaid card approval and cancel both return UNKNOWN_ERROR without touching the
        /// control.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_ICCard(int iComPort, string strAmount, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer,
                                                            string strTerminal_No, bool bOutput_Statement, bool bTax_free, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_ICCard(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer,
                                                            string strTerminal_No, bool bOutput_Statement, ref string strInMsg, ref string strOutMsg)
        {
            return ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;
        }

        #endregion

        #region 간편결제  승인 / 취소
        /// <summary>
        /// Compile-time constants, so simple payment is always reported unavailable and its
        /// property data is null.
        /// </summary>
        private const Boolean _availableSimplePayment = false;
        public static Boolean AvailableSimplePayment
        {
            get { return _availableSimplePayment; }
        }
        private const SimplPaymentPropertyData _simplePaymentProperty = null;
        public static SimplPaymentPropertyData SimplePaymentProperty
        {
            get { return _simplePaymentProperty; }
        }

        /// <summary>
        /// Both simple-payment calls only set the out message and return the display code, so
        /// callers show the text.
        /// </summary>
        public static ECOMMON_PAYMENT_RETURN Approval_SimplePayment(int iComPort, string strAmount, string strMonth, string strService, string strTax, bool bOutput_Display, bool bMulti_Dealer,
                                                            string strTerminal_No, bool bOutput_Statement, bool bTax_free, SimplePaymentApprovalParam param,
                                                            ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }

        public static ECOMMON_PAYMENT_RETURN Cancel_SimplePayment(int iComPort, QUADARIO.CydeNia.App.Model.PaymentDetail PD, bool bOutput_Display, bool bMulti_Dealer,
                                                                string strTerminal_No, bool bOutput_Statement, SimplePaymentCancelParam param,
                                                                ref string strInMsg, ref string strOutMsg)
        {
            strOutMsg = "간편결제 지원하지 않습니다.";
            return ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG;
        }
        #endregion

        #region Multi Van 대응
        /// <summary>
        /// Always reports the multi-VAN ratio request as Unsupported.
        /// </summary>
        public static MutltiVanRatioResponse SetMultiVanRatio(MutltiVanRatioRequest request)
        {
            return MutltiVanRatioResponse.Unsupported;
        }

        /// <summary>
        /// Calls Create first so that the control exists. A failure detected at once shows an error
        /// here, and a later failure is reported by the end handler. The method returns true either
        /// way, so its result doesn't reflect the outcome.
        /// </summary>
        public static bool ConnectionTest(int iPort, Form Parent)
        {
            Create();
            if (!CheckDeviceStatus(Parent))
            {
                MELTETIX.ModooPos.App.common.MessageBox.Error("[단말기 연결 테스트 실패]\n단말기 연결 / KIS-NAGT 설치 / KIS-NAGT 설정 / KIS-NAGT Ver 3.04 이상을 확인 해 주세요.");
            }
            return true;
        }
        #endregion
    }
}
