namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 주문 중계 서버 웹소켓 메시지의 공통 헤더. 응답의 cmd 는 요청 cmd 앞에 "ack_" 를 붙인 것이다.
    /// </summary>
    public class WebSocketData
    {
        private const string ACK_PREFIX = "ack_";

        public string cmd { get; set; }
        public string from_product_code { get; set; }
        public string from_device_id { get; set; }
        public string from_device_no { get; set; }
        public string from_floor_id { get; set; }
        public string from_table_id { get; set; }
        public string to_product_code { get; set; }
        public string to_device_id { get; set; }
        public string message_id { get; set; }
        public string message_dt { get; set; }
        public string message { get; set; }

        /// <summary>
        /// 명령어의 응답 명령어 ("ack_" + cmd)
        /// </summary>
        public static string createAckCmd(string cmd)
        {
            return ACK_PREFIX + cmd;
        }

        public string createAckCmd()
        {
            return createAckCmd(cmd);
        }

        /// <summary>
        /// 응답 메시지 여부
        /// </summary>
        public bool isAck()
        {
            return cmd != null && cmd.StartsWith(ACK_PREFIX);
        }
    }
}
