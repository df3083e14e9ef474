// Stand-in for the KIS POS agent ActiveX control (AxKisPosAgentLib.AxKisPosAgent, the AxImp wrapper
// of KisPosAgent.ocx), which hands requests to the KIS agent program over TCP, together with the
// agent and its terminal. No agent program is spoken to: the request properties keep what they are
// given, a terminal check is answered, and each card (D1 approval, D2 cancel) or cash-receipt (H1;
// a cancel carries the original approval number) request is answered a moment later through
// OnApprovalEnd, with the reply properties set from what CardApprovals decides (approval numbers
// it makes). OnApprovalChanged is never raised.
using System;
using System.Globalization;
using Vendor.StandIn;

namespace AxKisPosAgentLib
{
    public class AxKisPosAgent : AxControlStandIn
    {
        const short STARTED = 0;
        const string AGENT_OK = "0000";
        const string REPLY_APPROVED = "0000";
        const string REPLY_REFUSED = "8000";
        const string CAT_ID = "KIS00001";

        public event EventHandler OnApprovalChanged;
        public event EventHandler OnApprovalEnd;

        public string inAgentIP { get; set; }
        public short inAgentPort { get; set; }
        public string inUnitUIMode { get; set; }
        public string inTradeType { get; set; }
        public string inAddressNo1 { get; set; }
        public string inAddressNo2 { get; set; }
        public string inVanId { get; set; }
        public string inTranCode { get; set; }
        public string inTranAmt { get; set; }
        public string inVatAmt { get; set; }
        public string inSvcAmt { get; set; }
        public string inInstallment { get; set; }
        public string inOrgAuthDate { get; set; }
        public string inOrgAuthNo { get; set; }
        public string inCashAuthId { get; set; }
        public string inHospitalYN { get; set; }
        public string inHospitalInfo { get; set; }
        public string inSignYN { get; set; }
        public string inSignFileName { get; set; }

        public int outRtn { get; private set; }
        public string outArrivedData { get; private set; } = string.Empty;
        public string outAgentCode { get; private set; } = string.Empty;
        public string outAgentData { get; private set; } = string.Empty;
        public string outReplyCode { get; private set; } = string.Empty;
        public string outReplyMsg1 { get; private set; } = string.Empty;
        public string outReplyMsg2 { get; private set; } = string.Empty;
        public string outCatId { get; private set; } = string.Empty;
        public string outWCC { get; private set; } = string.Empty;
        public string outCardNo { get; private set; } = string.Empty;
        public string outInstallment { get; private set; } = string.Empty;
        public string outTranAmt { get; private set; } = string.Empty;
        public string outVatAmt { get; private set; } = string.Empty;
        public string outSvcAmt { get; private set; } = string.Empty;
        public string outJanAmt { get; private set; } = string.Empty;
        public string outAuthNo { get; private set; } = string.Empty;
        public string outReplyDate { get; private set; } = string.Empty;
        public string outAccepterCode { get; private set; } = string.Empty;
        public string outAccepterName { get; private set; } = string.Empty;
        public string outIssuerCode { get; private set; } = string.Empty;
        public string outIssuerName { get; private set; } = string.Empty;
        public string outCommissionRate { get; private set; } = string.Empty;
        public string outAccountNum { get; private set; } = string.Empty;
        public string outTranNo { get; private set; } = string.Empty;
        public string outMerchantRegNo { get; private set; } = string.Empty;
        public string outTradeNum { get; private set; } = string.Empty;
        public string outTradeReqDate { get; private set; } = string.Empty;
        public string outTradeReqTime { get; private set; } = string.Empty;

        /// <summary>
        /// Clears the request properties of the previous request.
        /// </summary>
        public void Init()
        {
            inAgentIP = inUnitUIMode = inTradeType = inAddressNo1 = inAddressNo2 = inVanId = inTranCode = string.Empty;
            inTranAmt = inVatAmt = inSvcAmt = inInstallment = inOrgAuthDate = inOrgAuthNo = inCashAuthId = string.Empty;
            inHospitalYN = inHospitalInfo = inSignYN = inSignFileName = string.Empty;
            inAgentPort = 0;
        }

        /// <summary>
        /// Terminal check request: the agent and its terminal answer through OnApprovalEnd.
        /// </summary>
        public short KIS_Approval_Unit()
        {
            Action reply = Reply(AGENT_OK, string.Empty, string.Empty, string.Empty, false);
            RaiseLater(() =>
            {
                reply();
                OnApprovalEnd?.Invoke(this, EventArgs.Empty);
            });
            outRtn = STARTED;
            return STARTED;
        }

        /// <summary>
        /// Approval or cancel request of the trade type set; the reply comes through OnApprovalEnd.
        /// </summary>
        public int KIS_ICApproval()
        {
            bool card = inTradeType == "D1" || inTradeType == "D2";
            bool cancel = inTradeType == "D2" || (inTradeType == "H1" && !string.IsNullOrEmpty(inOrgAuthNo));
            string approvalNo = inOrgAuthNo;
            string refused = !card && inTradeType != "H1" ? "지원하지 않는 거래입니다.(" + inTradeType + ")"
                : CardApprovals.Message(cancel ? CardApprovals.Cancel(card, inTranAmt, inOrgAuthNo) : CardApprovals.Approve(card, inTranAmt, out approvalNo));
            Action reply = Reply(AGENT_OK, refused == null ? REPLY_APPROVED : REPLY_REFUSED, refused == null ? approvalNo : string.Empty,
                refused ?? (cancel ? "정상 취소" : "정상 승인"), card);
            RaiseLater(() =>
            {
                reply();
                OnApprovalEnd?.Invoke(this, EventArgs.Empty);
            }, true);
            outRtn = STARTED;
            return STARTED;
        }

        /// <summary>
        /// The reply to the request set now, to be put in the reply properties when it arrives.
        /// </summary>
        Action Reply(string agentCode, string replyCode, string approvalNo, string message, bool card)
        {
            DateTime now = DateTime.Now;
            string amount = inTranAmt ?? string.Empty;
            string vat = inVatAmt ?? string.Empty;
            string service = inSvcAmt ?? string.Empty;
            string months = card && !string.IsNullOrEmpty(inInstallment) ? inInstallment : "00";
            return () =>
            {
                outRtn = STARTED;
                outAgentCode = agentCode;
                outAgentData = string.Empty;
                outReplyCode = replyCode;
                outReplyMsg1 = message;
                outReplyMsg2 = string.Empty;
                outCatId = CAT_ID;
                outCardNo = card ? CardApprovals.CARD_NO.Substring(0, 6) : string.Empty;
                outInstallment = months;
                outTranAmt = amount;
                outVatAmt = vat;
                outSvcAmt = service;
                outAuthNo = approvalNo;
                outReplyDate = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                outAccepterCode = outIssuerCode = card ? CardApprovals.ISSUER_CODE : string.Empty;
                outAccepterName = outIssuerName = card ? CardApprovals.ISSUER_NAME : string.Empty;
                outTradeNum = approvalNo;
                outTradeReqDate = outReplyDate;
                outTradeReqTime = now.ToString("HHmmss", CultureInfo.InvariantCulture);
            };
        }
    }
}
