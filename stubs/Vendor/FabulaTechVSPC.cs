// Stand-in for the FabulaTech Virtual Serial Port Control .NET API (ftvspcnet.dll, namespace
// FabulaTech.VSPC: FTVSPCControl creates and removes virtual ports, FTVSPCPort receives what
// another program writes to such a port). A virtual port here is a pty pair made by
// socat in the folder named by the VSPC_DIR environment variable (default: <temp>/vspc):
// "<dir>/<name>" is the end other programs open and write to, "<dir>/<name>.port" is the end this
// program attaches to. The ports made are kept in "<dir>/ports"; they run while the program runs and
// come up again when the program makes its control at the next start.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace FabulaTech.VSPC
{
    public class FTVSPCControl
    {
        static readonly object _lock = new object();
        // The ports made (kept in "<dir>/ports", as the driver keeps them over a restart) and the socat of each that runs.
        static readonly List<string> _names = new List<string>();
        static readonly Dictionary<string, Process> _pairs = new Dictionary<string, Process>(StringComparer.OrdinalIgnoreCase);
        static bool _loaded;

        static FTVSPCControl()
        {
            // The ports run while the program runs; the next start of the control brings them up again.
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                lock (_lock)
                {
                    foreach (string name in _pairs.Keys)
                    {
                        Stop(name);
                    }
                }
            };
        }

        /// <summary>
        /// Brings up the ports made before, as the driver does when Windows starts.
        /// </summary>
        public FTVSPCControl()
        {
            lock (_lock)
            {
                if (_loaded)
                {
                    return;
                }
                _loaded = true;
                if (File.Exists(PortsFile))
                {
                    foreach (string name in File.ReadAllLines(PortsFile))
                    {
                        if (name.Length > 0 && !_names.Contains(name))
                        {
                            _names.Add(name);
                            try
                            {
                                Start(name);
                            }
                            catch (IOException)
                            {
                                // Listed but not up, as a port whose device failed; RemovePort takes it away.
                            }
                        }
                    }
                }
            }
        }

        public string LicenseKey { get; set; }

        /// <summary>
        /// Folder holding the ends of the virtual port pairs.
        /// </summary>
        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("VSPC_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "vspc") : dir;
            }
        }

        static string PortsFile => Path.Combine(Folder, "ports");

        /// <summary>
        /// Path of the end of a virtual port that FTVSPCPort attaches to.
        /// </summary>
        public static string PortEnd(string name)
        {
            return Path.Combine(Folder, name + ".port");
        }

        /// <summary>
        /// Number of virtual ports made.
        /// </summary>
        public int EnumVirtual()
        {
            lock (_lock)
            {
                return _names.Count;
            }
        }

        /// <summary>
        /// Name of the index-th virtual port; ports made here are never temporary.
        /// </summary>
        public string GetVirtual(uint index, ref bool temporary)
        {
            lock (_lock)
            {
                temporary = false;
                return _names[(int)index];
            }
        }

        public void CreatePort(string name)
        {
            lock (_lock)
            {
                if (_names.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new InvalidOperationException("Port already exists: " + name);
                }
                Start(name);
                _names.Add(name);
                File.WriteAllLines(PortsFile, _names);
            }
        }

        public void RemovePort(string name)
        {
            lock (_lock)
            {
                if (_names.RemoveAll(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) == 0)
                {
                    throw new ArgumentException("No such port: " + name);
                }
                Stop(name);
                File.WriteAllLines(PortsFile, _names);
            }
        }

        /// <summary>
        /// Starts the socat of a port and waits for both links.
        /// </summary>
        static void Start(string name)
        {
            Directory.CreateDirectory(Folder);
            string appEnd = Path.Combine(Folder, name);
            string portEnd = PortEnd(name);
            // Links left by an earlier run point at closed ptys.
            File.Delete(appEnd);
            File.Delete(portEnd);
            ProcessStartInfo info = new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link=\"{0}\" pty,raw,echo=0,link=\"{1}\"", appEnd, portEnd))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
            };
            Process process = Process.Start(info);
            // socat makes both links right after it starts.
            for (int i = 0; i < 50 && !(File.Exists(appEnd) && File.Exists(portEnd)); i++)
            {
                if (process.HasExited)
                {
                    throw new IOException("socat failed to create port " + name);
                }
                Thread.Sleep(100);
            }
            _pairs[name] = process;
        }

        static void Stop(string name)
        {
            Process process;
            if (_pairs.TryGetValue(name, out process) && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit(3000);
            }
            File.Delete(Path.Combine(Folder, name));
            File.Delete(PortEnd(name));
        }
    }

    public class FTVSPCPort
    {
        public delegate void _ONRXCHAR();

        public event _ONRXCHAR OnRxChar;

        readonly object _lock = new object();
        readonly Queue<byte> _queue = new Queue<byte>();
        FileStream _stream;
        Thread _reader;

        public string PortName { get; set; }
        public bool BitrateEmulation { get; set; }
        public bool Break { get; set; }
        public bool Cts { get; set; }
        public bool Dcd { get; set; }
        public bool Dsr { get; set; }
        public bool Framing { get; set; }
        public bool Overrun { get; set; }
        public bool Parity { get; set; }
        public bool Permanent { get; set; }
        public bool QueryOpen { get; set; }
        public bool Ring { get; set; }

        /// <summary>
        /// Number of received bytes not read yet.
        /// </summary>
        public uint InQueueBytes
        {
            get
            {
                lock (_lock)
                {
                    return (uint)_queue.Count;
                }
            }
        }

        /// <summary>
        /// Attaches to the virtual port PortName (or to PortName itself when it is a device path)
        /// and starts raising OnRxChar as bytes arrive.
        /// </summary>
        public void Attach()
        {
            if (_stream != null)
            {
                throw new InvalidOperationException("Already attached: " + PortName);
            }
            string path = FTVSPCControl.PortEnd(PortName);
            if (!File.Exists(path))
            {
                path = PortName;
            }
            _stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
            FileStream stream = _stream;
            _reader = new Thread(() => Receive(stream)) { IsBackground = true, Name = "FTVSPCPort " + PortName };
            _reader.Start();
        }

        public void Detach()
        {
            FileStream stream = _stream;
            _stream = null;
            if (stream != null)
            {
                stream.Dispose();
            }
        }

        /// <summary>
        /// Moves up to count received bytes into buffer (grown when too small); returns how many.
        /// </summary>
        public uint ReadArray(ref byte[] buffer, uint count)
        {
            lock (_lock)
            {
                int n = Math.Min((int)count, _queue.Count);
                if (buffer == null || buffer.Length < n)
                {
                    Array.Resize(ref buffer, n);
                }
                for (int i = 0; i < n; i++)
                {
                    buffer[i] = _queue.Dequeue();
                }
                return (uint)n;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        const short POLLIN = 1;

        [DllImport("libc")]
        static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);

        /// <summary>
        /// Reads only when poll says the port has bytes, so a reader never sits inside read() after Detach: its
        /// descriptor number goes to the next Attach, and a read left waiting there would take that port's bytes.
        /// </summary>
        void Receive(FileStream stream)
        {
            byte[] chunk = new byte[4096];
            try
            {
                PollFd[] fds = { new PollFd { fd = (int)stream.SafeFileHandle.DangerousGetHandle(), events = POLLIN } };
                while (_stream == stream)
                {
                    if (poll(fds, 1, 200) < 1)
                    {
                        continue;
                    }
                    int read = stream.Read(chunk, 0, chunk.Length);
                    if (read < 1)
                    {
                        break;
                    }
                    lock (_lock)
                    {
                        for (int i = 0; i < read; i++)
                        {
                            _queue.Enqueue(chunk[i]);
                        }
                    }
                    OnRxChar?.Invoke();
                }
            }
            catch (Exception)
            {
                // Detach closed the stream under the reader, or the port was removed.
            }
        }
    }
}
