namespace MELTETIX.ModooPos.App.webSocket.model
{
    /// <summary>
    /// 웹소켓 요청
    /// </summary>
    public class Request : WebSocketData
    {
    }
}
