// Stand-in for com0com's setupc.exe, the command-line tool of the com0com null-modem driver, which
// installs, removes and lists port pairs (CNCA<n> / CNCB<n>). A pair here is a pty pair made by socat
// in the folder named by the COM0COM_DIR environment variable (default: ~/com0com), the two ends linked
// under the pair's port names ("<dir>/COM_BAEMIN_IN", "<dir>/COM_BAEMIN_OUT"; COM# takes the first
// free COM<n>). The installed pairs are kept in "<dir>/pairs", as the driver keeps them over a restart;
// "disable all" ends their socat and "enable all" starts it again (start.sh does both). "list" gives
// each end's path as its RealPortName, the name a program opens.
//   setupc install <n> PortName=<A> PortName=<B> | remove <n> | list | enable all | disable all
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Com0Com.StandIn
{
    public static class Setupc
    {
        static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("COM0COM_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "com0com") : dir;
            }
        }

        static string PairsFile => Path.Combine(Folder, "pairs");

        /// <summary>
        /// One installed pair: number, the two port names, the pid of its socat (0 when disabled).
        /// </summary>
        class Pair
        {
            public int Number;
            public string NameA, NameB;
            public int Pid;

            public bool Running
            {
                get
                {
                    try
                    {
                        return Pid > 0 && File.ReadAllText("/proc/" + Pid + "/cmdline").Contains(Path.Combine(Folder, NameA));
                    }
                    catch (IOException)
                    {
                        return false;
                    }
                }
            }
        }

        public static int Main(string[] args)
        {
            Directory.CreateDirectory(Folder);
            List<Pair> pairs = Read();
            string command = args.Length > 0 ? args[0].ToLowerInvariant() : "";
            int number;
            if (command == "list")
            {
                foreach (Pair pair in pairs.OrderBy(p => p.Number))
                {
                    Console.WriteLine("       CNCA{0} PortName={1},RealPortName={2}", pair.Number, pair.NameA, Path.Combine(Folder, pair.NameA));
                    Console.WriteLine("       CNCB{0} PortName={1},RealPortName={2}", pair.Number, pair.NameB, Path.Combine(Folder, pair.NameB));
                }
                return 0;
            }
            if (command == "install" && args.Length == 4 && int.TryParse(args[1], out number))
            {
                if (pairs.Any(p => p.Number == number))
                {
                    Console.Error.WriteLine("CNCA{0} already exists", number);
                    return 1;
                }
                var used = new HashSet<string>(pairs.SelectMany(p => new[] { p.NameA, p.NameB }), StringComparer.OrdinalIgnoreCase);
                var pair = new Pair { Number = number, NameA = PortName(args[2], used), NameB = PortName(args[3], used) };
                if (pair.NameA == null || pair.NameB == null)
                {
                    Console.Error.WriteLine("Invalid or busy port names: {0} {1}", args[2], args[3]);
                    return 1;
                }
                pairs.Add(pair);
                int result = Start(pair);
                Write(pairs);
                return result;
            }
            if (command == "remove" && args.Length == 2 && int.TryParse(args[1], out number))
            {
                Pair pair = pairs.FirstOrDefault(p => p.Number == number);
                if (pair == null)
                {
                    Console.Error.WriteLine("CNCA{0} not found", number);
                    return 1;
                }
                Stop(pair);
                pairs.Remove(pair);
                Write(pairs);
                return 0;
            }
            if ((command == "enable" || command == "disable") && args.Length == 2 && args[1] == "all")
            {
                int result = 0;
                foreach (Pair pair in pairs)
                {
                    if (command == "disable")
                    {
                        Stop(pair);
                    }
                    else if (!pair.Running)
                    {
                        result = Math.Max(result, Start(pair));
                    }
                }
                Write(pairs);
                return result;
            }
            Console.Error.WriteLine("Usage: setupc install <n> PortName=<name> PortName=<name> | remove <n> | list | enable all | disable all");
            return 1;
        }

        /// <summary>
        /// The name given as "PortName=NAME[,...]", taken into used; COM# is the first COM number not used. Null when
        /// the name is missing, not a plain file name, or used.
        /// </summary>
        static string PortName(string parameters, HashSet<string> used)
        {
            string name = parameters.Split(',').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[0].Equals("PortName", StringComparison.OrdinalIgnoreCase)).Select(p => p[1]).FirstOrDefault();
            if (name == "COM#")
            {
                name = Enumerable.Range(1, 255).Select(n => "COM" + n).FirstOrDefault(n => !used.Contains(n));
            }
            return string.IsNullOrEmpty(name) || name.IndexOfAny(new[] { '/', ',', ':', ' ', '\'', '"' }) >= 0 || !used.Add(name) ? null : name;
        }

        /// <summary>
        /// Starts the pair's socat, detached from this tool, and waits for both links.
        /// </summary>
        static int Start(Pair pair)
        {
            string a = Path.Combine(Folder, pair.NameA), b = Path.Combine(Folder, pair.NameB);
            File.Delete(a);
            File.Delete(b);
            var info = new ProcessStartInfo("/bin/sh", string.Format("-c \"exec socat pty,raw,echo=0,link='{0}' pty,raw,echo=0,link='{1}' </dev/null >/dev/null 2>&1 & echo $!\"", a, b))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process shell = Process.Start(info))
            {
                int.TryParse(shell.StandardOutput.ReadToEnd().Trim(), out pair.Pid);
                shell.WaitForExit();
            }
            for (int i = 0; i < 50 && !(File.Exists(a) && File.Exists(b)); i++)
            {
                Thread.Sleep(100);
            }
            if (!pair.Running || !File.Exists(a) || !File.Exists(b))
            {
                Console.Error.WriteLine("socat did not make the pair {0} {1}", a, b);
                pair.Pid = 0;
                return 2;
            }
            return 0;
        }

        static void Stop(Pair pair)
        {
            if (pair.Running)
            {
                using (Process socat = Process.GetProcessById(pair.Pid))
                {
                    socat.Kill();
                    socat.WaitForExit(3000);
                }
            }
            pair.Pid = 0;
            File.Delete(Path.Combine(Folder, pair.NameA));
            File.Delete(Path.Combine(Folder, pair.NameB));
        }

        static List<Pair> Read()
        {
            if (!File.Exists(PairsFile))
            {
                return new List<Pair>();
            }
            return File.ReadAllLines(PairsFile).Select(line => line.Split('\t')).Where(f => f.Length == 4)
                .Select(f => new Pair { Number = int.Parse(f[0]), NameA = f[1], NameB = f[2], Pid = int.Parse(f[3]) }).ToList();
        }

        static void Write(List<Pair> pairs)
        {
            File.WriteAllLines(PairsFile, pairs.Select(p => string.Join("\t", p.Number, p.NameA, p.NameB, p.Pid)));
        }
    }
}
