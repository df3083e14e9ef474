// Stand-in for the KIS POS agent ActiveX control (AxKisPosAgentLib.AxKisPosAgent, the AxImp wrapper
// of KisPosAgent.ocx), which hands requests to the KIS agent program over TCP. No agent program is
// spoken to here: the request properties keep what they are given, both start calls answer that
// the agent is not running (-1), so OnApprovalChanged / OnApprovalEnd are never raised and the
// reply properties stay empty.
using System;
using Vendor.StandIn;

namespace AxKisPosAgentLib
{
    public class AxKisPosAgent : AxControlStandIn
    {
        const short AGENT_NOT_RUNNING = -1;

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
        /// Terminal check request; the agent is not running here.
        /// </summary>
        public short KIS_Approval_Unit()
        {
            outRtn = AGENT_NOT_RUNNING;
            return AGENT_NOT_RUNNING;
        }

        /// <summary>
        /// Approval request; the agent is not running here.
        /// </summary>
        public int KIS_ICApproval()
        {
            outRtn = AGENT_NOT_RUNNING;
            return AGENT_NOT_RUNNING;
        }
    }
}
