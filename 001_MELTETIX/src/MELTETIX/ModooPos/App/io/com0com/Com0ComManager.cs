using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.io.com0com
{
    /// <summary>
    /// com0com 가상 널모뎀 포트 한 쌍(CNCA번호 / CNCB번호)을 설치 프로그램(setupc.exe)으로 관리한다.
    /// A 포트는 이 프로그램이 주문지를 받는 포트, B 포트는 배달앱이 프린터로 쓰는 포트이다.
    /// </summary>
    public class Com0ComManager
    {
        private const string SETUPC_FILE = "setupc.exe";

        /// <summary>
        /// 실제 COM 포트 이름(COM3 ...)을 자동으로 받는 com0com 포트 이름
        /// </summary>
        private const string AUTO_COM_PORT_NAME = "COM#";

        private string _pairAPortName = string.Empty;
        private string _pairBPortName = string.Empty;

        /// <summary>
        /// com0com 포트 쌍 번호 (CNCA번호, CNCB번호)
        /// </summary>
        public int Number { get; private set; }

        /// <summary>
        /// 설치할 때 A 포트에 줄 이름
        /// </summary>
        public string NameA { get; private set; }

        /// <summary>
        /// 설치할 때 B 포트에 줄 이름
        /// </summary>
        public string NameB { get; private set; }

        /// <param name="number">포트 쌍 번호</param>
        /// <param name="usePhysicalPort">true 면 두 포트를 COM 포트(COM#)로 설치한다.</param>
        /// <param name="portClassName">COM 포트가 아닐 때 포트 이름 앞부분 (예: COM_BAEMIN → COM_BAEMIN_IN, COM_BAEMIN_OUT)</param>
        public Com0ComManager(int number, bool usePhysicalPort, string portClassName)
        {
            Number = number;
            NameA = usePhysicalPort ? AUTO_COM_PORT_NAME : portClassName + "_IN";
            NameB = usePhysicalPort ? AUTO_COM_PORT_NAME : portClassName + "_OUT";
        }

        public string getPairAPortName()
        {
            return _pairAPortName;
        }

        public string getPairBPortName()
        {
            return _pairBPortName;
        }

        /// <summary>
        /// setupc.exe 경로. 설치되어 있지 않으면 null.
        /// Program Files 에 없으면 (Program Files 가 없는 Mono) 프로그램 폴더의 com0com 을 본다 (stubs/Vendor/com0com 대역).
        /// </summary>
        private static string getSetupcFile()
        {
            foreach (string programFiles in new[] { Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), AppDomain.CurrentDomain.BaseDirectory })
            {
                if (string.IsNullOrEmpty(programFiles))
                {
                    continue;
                }
                string file = Path.Combine(programFiles, "com0com", SETUPC_FILE);
                if (File.Exists(file))
                {
                    return file;
                }
            }
            return null;
        }

        public static bool isInstalledCom0Com()
        {
            return getSetupcFile() != null;
        }

        /// <summary>
        /// setupc.exe 를 실행하고 출력을 돌려준다.
        /// </summary>
        /// <returns>종료 코드, -1 : 설치 안됨, -2 : 시간 초과, -99 : 예외</returns>
        private static int runSetupc(string arguments, int timeoutMilliseconds, out string output)
        {
            output = string.Empty;
            string setupc = getSetupcFile();
            if (setupc == null)
            {
                return -1;
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(setupc, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                    WorkingDirectory = Path.GetDirectoryName(setupc),
                };
                using (Process process = Process.Start(info))
                {
                    var reading = process.StandardOutput.ReadToEndAsync();
                    if (!process.WaitForExit(timeoutMilliseconds))
                    {
                        process.Kill();
                        return -2;
                    }
                    output = reading.Result;
                    return process.ExitCode;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return -99;
        }

        /// <summary>
        /// 포트 쌍을 지우고 주어진 이름으로 다시 설치한다.
        /// </summary>
        /// <returns>0 : 성공, 음수 : 실패</returns>
        public static int executeReInstall(int number, string nameA, string nameB)
        {
            const int TIME_OUT_MS = 60 * 1000;
            string output;
            int result = runSetupc(string.Format("remove {0}", number), TIME_OUT_MS, out output);
            if (result == -1 || result == -2 || result == -99)
            {
                return result;
            }
            result = runSetupc(string.Format("install {0} PortName={1} PortName={2}", number, nameA, nameB), TIME_OUT_MS, out output);
            if (result != 0)
            {
                Log.Error(string.Format("com0com install {0} 실패({1}) {2}", number, result, output));
                return result < 0 ? result : -3;
            }
            return 0;
        }

        /// <summary>
        /// 설치된 포트 쌍의 이름을 다시 읽는다. (setupc list 의 "CNCA번호 PortName=이름,..." 줄,
        /// COM# 으로 설치한 포트는 RealPortName 이 실제 이름)
        /// </summary>
        /// <returns>0 : 성공, -1 : 설치 안됨, -2 : 시간 초과, -3 : 포트 쌍 없음, -99 : 예외</returns>
        public int refreshTimeout(int timeoutMilliseconds)
        {
            string output;
            int result = runSetupc("list", timeoutMilliseconds, out output);
            if (result < 0)
            {
                return result;
            }

            string portA = findPortName(output, "CNCA" + Number);
            string portB = findPortName(output, "CNCB" + Number);
            if (string.IsNullOrEmpty(portA) || string.IsNullOrEmpty(portB))
            {
                return -3;
            }
            _pairAPortName = portA;
            _pairBPortName = portB;
            return 0;
        }

        private static string findPortName(string list, string device)
        {
            Match match = Regex.Match(list, @"^\s*" + device + @"\s+PortName=([^,\s]+)(?:\S*,RealPortName=([^,\s]+))?", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return !match.Success ? null : match.Groups[2].Success ? match.Groups[2].Value : match.Groups[1].Value;
        }
    }
}
