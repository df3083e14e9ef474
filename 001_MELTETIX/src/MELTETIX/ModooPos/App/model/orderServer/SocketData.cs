namespace MELTETIX.ModooPos.App.model.orderServer
{
    /// <summary>
    /// 주문 서버 소켓 메시지의 공통 헤더. 응답의 cmd 는 요청 cmd 앞에 "ack_" 를 붙인 것이다.
    /// </summary>
    public class SocketData
    {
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
        /// 이 메시지의 응답 명령어 ("ack_" + cmd)
        /// </summary>
        public string createAckCmd()
        {
            return "ack_" + cmd;
        }
    }
}
