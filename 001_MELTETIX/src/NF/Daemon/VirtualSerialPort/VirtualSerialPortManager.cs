using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using MELTETIX.ModooPos.App.common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NF.Daemon.VirtualSerialPort
{
    /// <summary>
    /// 가상 시리얼 포트 서비스(데몬)에 보낸 포트 생성 명령의 응답
    /// </summary>
    public class CommandResponseCreate
    {
        /// <summary>
        /// 0 이상 : 성공, 음수 : 실패
        /// </summary>
        public int result { get; set; }

        public string message { get; set; }
    }

    /// <summary>
    /// 가상 시리얼 포트를 대신 만들어 두는 서비스(데몬)의 클라이언트. 프로그램이 꺼져 있어도 포트가
    /// 남아 있도록 포트를 서비스가 만든다. 명령은 127.0.0.1 의 서비스 포트로 JSON 한 줄을 보내고 JSON
    /// 한 줄을 받는다. 서비스에 연결할 수 없으면 null 을 돌려준다.
    /// </summary>
    public static class VirtualSerialPortManager
    {
        private const string SERVICE_HOST = "127.0.0.1";
        private const int SERVICE_PORT = 21578;
        private const int TIME_OUT_MS = 30 * 1000;

        /// <summary>
        /// name(주문앱 이름)으로 가상 포트 portName 을 만든다.
        /// </summary>
        /// <param name="remove">같은 이름의 포트가 있으면 지우고 다시 만든다.</param>
        /// <param name="permanent">PC 를 다시 시작해도 남는 포트로 만든다.</param>
        public static CommandResponseCreate create(string name, string portName, int baudRate, bool remove, bool permanent = false)
        {
            JObject command = new JObject
            {
                ["command"] = "create",
                ["name"] = name,
                ["portName"] = portName,
                ["baudRate"] = baudRate,
                ["remove"] = remove,
                ["permanent"] = permanent,
            };
            return send<CommandResponseCreate>(command);
        }

        /// <summary>
        /// name(주문앱 이름)으로 만든 가상 포트를 지운다. portName 이 null 이면 그 이름의 포트 모두.
        /// </summary>
        /// <param name="permanent">PC 를 다시 시작해도 남도록 등록된 포트도 지운다.</param>
        public static CommandResponseCreate remove(string name, string portName, bool permanent)
        {
            JObject command = new JObject
            {
                ["command"] = "remove",
                ["name"] = name,
                ["portName"] = portName,
                ["permanent"] = permanent,
            };
            return send<CommandResponseCreate>(command);
        }

        private static T send<T>(JObject command) where T : class
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.SendTimeout = TIME_OUT_MS;
                    client.ReceiveTimeout = TIME_OUT_MS;
                    client.Connect(SERVICE_HOST, SERVICE_PORT);
                    using (NetworkStream stream = client.GetStream())
                    using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n" })
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        writer.WriteLine(command.ToString(Formatting.None));
                        writer.Flush();
                        string line = reader.ReadLine();
                        return string.IsNullOrEmpty(line) ? null : JsonConvert.DeserializeObject<T>(line);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("가상 시리얼 포트 서비스 오류 : " + e.Message);
            }
            return null;
        }
    }
}
