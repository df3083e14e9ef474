using System;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.webSocket.model;

namespace MELTETIX.ModooPos.App.webSocket
{
    /// <summary>
    /// 주문 중계 서버 웹소켓으로 보내는 요청 전문을 만듭니다. message_id 는 요청마다 새로 만들어 응답("ack_" + cmd)과 짝을 맞춥니다.
    /// </summary>
    public static class NorWebSocketRequest
    {
        public const string NOR_SERVER = "nor_server";

        public static Request createRequest(string cmd, string to_product_code, string to_device_id, string message = null)
        {
            return new Request()
            {
                cmd = cmd,
                from_product_code = GlobalValue.ProductCode,
                from_device_id = GlobalValue.DEVICE_ID,
                to_product_code = to_product_code,
                to_device_id = to_device_id,
                message_id = Guid.NewGuid().ToString("N"),
                message_dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                message = message,
            };
        }

        /// <summary>
        /// 웹소켓 클라이언트 등록. message 에는 로그인 인증 값이 실립니다.
        /// </summary>
        public static Request createRegisterClientRequest(string message)
        {
            return createRequest("register_client", NOR_SERVER, null, message);
        }
    }
}
