using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Starts the stand-in server (stubs/server) on free loopback ports with one account, for the tests that talk to it.
    /// </summary>
    public sealed class StandInServerFixture : IDisposable
    {
        public const string Account = "shop1";
        public const string Password = "pass1";

        /// <summary>The free ports found for a fixture, held until all are found so that no two are the same.</summary>
        private static readonly List<TcpListener> _found = new List<TcpListener>();

        public int HttpPort { get; } = FreePort();
        public int OrderPort { get; } = FreePort();
        public int NotifyPort { get; } = FreePort();
        public int KiccPort { get; } = FreePort();
        public string BaseUrl => "http://127.0.0.1:" + HttpPort + "/";

        private readonly Process _process;

        public StandInServerFixture()
        {
            // Under -noappdomain the base directory is the runner's: go from the test assembly instead.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StandInServerFixture).Assembly.Location), "..", "..", "..", "..", ".."));
            string exe = Path.Combine(root, "stubs", "server", "bin", "Release", "net48", "StandInServer.exe");
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --order-port {2} --notify-port {3} --account {4}:{5} --rider-step 0",
                exe, HttpPort, OrderPort, NotifyPort, Account, Password))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            psi.EnvironmentVariables["KICC_DAEMON_PORT"] = KiccPort.ToString();
            _found.ForEach(listener => listener.Stop());
            _found.Clear();
            _process = Process.Start(psi);
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            for (int i = 0; i < 100 && !IsListening(HttpPort); i++)
            {
                Thread.Sleep(100);
            }
        }

        private static bool IsListening(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _found.Add(listener);
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>The stand-in's admin route: GET without a body, else POST of the body as JSON.</summary>
        public JObject Admin(string path, object body = null)
        {
            using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
            {
                return JObject.Parse(body == null ? web.DownloadString(BaseUrl + "admin/" + path) : web.UploadString(BaseUrl + "admin/" + path, JObject.FromObject(body).ToString()));
            }
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                }
            }
            catch (InvalidOperationException)
            {
            }
            // Its output is read until its end before the pipes close: a pool thread still reading then read on the
            // pipe's descriptor number after a later file took it, and that file (the template DB) came out short.
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}
