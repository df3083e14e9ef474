namespace TR.MybellSocket.Core.Common.Model
{
    /// <summary>
    /// 알림 수신 서버(TCP) 명령어. 전문의 "cmd" 에 이름 그대로 실립니다.
    /// Res* 는 서버의 응답, Recv* 는 서버가 보내는 알림이고 *Ok 는 POS 가 보내는 수신 확인입니다.
    /// </summary>
    public enum Command
    {
        Login,
        ResLogin,
        Logout,
        ResLogout,
        Nop,
        ResNop,
        Msg,
        RecvReconnect,
        RecvReconnectOK,
        RecvOrder,
        RecvOrderOk,
        RecvOrderV2,
        RecvOrderOkV2,
        RecvBaeDalOrder,
        RecvBaeDalOrderOk,
    }
}
