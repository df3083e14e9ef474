using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TR.MybellSocket.Core.Common.Model
{
    /// <summary>
    /// 알림 수신 서버와 주고받는 전문 하나.
    /// 한 줄의 UTF-8 JSON {"cmd":"Login","id":"...","password":null,"msg":null} 이고 "\n" 으로 끝납니다.
    /// msg 는 알림 본문(JSON 문자열)입니다.
    /// </summary>
    public class Data
    {
        [JsonProperty("cmd")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Command cmdCommand { get; set; }

        [JsonProperty("id")]
        public string strId { get; set; }

        [JsonProperty("password")]
        public string strPassword { get; set; }

        [JsonProperty("msg")]
        public string strMessage { get; set; }

        public Data()
        {
        }

        public Data(Command cmd, string id, string password, string msg)
        {
            cmdCommand = cmd;
            strId = id;
            strPassword = password;
            strMessage = msg;
        }
    }
}
