using System.Net;

namespace MELTETIX.ModooPos.App.model.openapi
{
    /// <summary>
    /// REST API 호출 결과. StatusCode 는 HTTP 상태, message 는 실패 사유, response 는 응답 본문을 역직렬화한 값이다.
    /// </summary>
    public class RestApiResult<T>
    {
        public HttpStatusCode StatusCode { get; set; }
        public string message { get; set; }
        public T response { get; set; }
    }
}
