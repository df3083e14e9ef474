using MELTETIX.ModooPos.App.model.orderServer;

namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 주문 중계 서버 웹소켓 메시지의 공통 헤더 (항목은 오더서버 소켓 메시지와 같다).
    /// 응답의 cmd 는 요청 cmd 앞에 "ack_" 를 붙인 것이다.
    /// </summary>
    public class WebSocketData : SocketData
    {
        private const string ACK_PREFIX = "ack_";

        /// <summary>
        /// 명령어의 응답 명령어 ("ack_" + cmd)
        /// </summary>
        public static string createAckCmd(string cmd)
        {
            return ACK_PREFIX + cmd;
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
