/*
 * Response envelopes: ResponseCommonBase carries code, message and timestamp, and each subclass
 * adds its payload, such as an order, an order list or the agent status.
 * ResponseOnServiceStatusChangedProc stands apart, with its own statusType and statusCode and no
 * message.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.baemin.model
{
    public class ResponseCommonBase
    {
        public int code { get; set; }
        public string message { get; set; }
        public string timestamp { get; set; }
    }
    public class ResponseOnServiceStatusChangedProc
    {
        public string statusType { get; set; }
        public int statusCode { get; set; }
        public string timestamp { get; set; }
    }
    /// <summary>
    /// Adds orderNo and procName to the common fields; the agent-status variant builds on it.
    /// </summary>
    public class ResponseOnResponseProcBase: ResponseCommonBase
    {
        public string orderNo { get; set; }
        public string procName { get; set; }
    }
    public class ResponseOnResponseProcAgentStatus: ResponseOnResponseProcBase
    {
        public GetWindowsAgentStatusData agentStatus { get; set; }
    }

    public class ResponseGetWindowsAgentStatus: ResponseCommonBase
    {
        public GetWindowsAgentStatusData agentStatus { get; set; }
    }

    public class ResponseGetOrders: ResponseCommonBase
    {
        public List<OrderData> orders { get; set; }
    }

    public class ResponseGetOrder: ResponseCommonBase
    {
        public OrderData order { get; set; }
    }

    public class ResponseGetDeliveryStatus: ResponseCommonBase
    {
        public string orderNo { get; set; }
        public string description { get; set; }
        public string descriptionType { get; set; }
    }
}
