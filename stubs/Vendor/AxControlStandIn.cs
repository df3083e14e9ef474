// Stand-in shared by the ActiveX control stand-ins of this folder (AxKFTC_ASYNCFORPOSLib,
// AxKisPosAgentLib, AxMULTICIDLib, AxKTPCBizLib, AxLGUBASEOPENAPILib). The real controls are COM
// ActiveX controls hosted through AxHost; here each one is a plain, invisible WinForms Control that
// accepts the designer's OcxState and BeginInit/EndInit calls.
//
// What the real controls get from their service or device comes here from this machine:
// - a call given to the caller-ID stand-ins is a line "CALLER [CALLEE]" appended to the call file,
//   CID_CALL_FILE (default ~/cid-calls), e.g. `echo 01012345678 >> ~/cid-calls`;
// - the KT and LG U+ stand-ins accept one account, CID_ACCOUNT as ID:PASSWORD (default cid1:pass1);
// - an event is posted to the thread that made the control (as a control's events come through its
//   form's messages), or raised on the stand-in's own thread when that thread had no context; the
//   reply to a card transaction comes on the stand-in's own thread, since the program waits for it
//   by polling, on whichever thread asked.
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Vendor.StandIn
{
    public class AxControlStandIn : Control, ISupportInitialize
    {
        const int REPLY_DELAY = 1000;
        const int CALL_POLL_INTERVAL = 200;

        readonly SynchronizationContext _owner;
        Thread _callWatcher;

        public AxControlStandIn()
        {
            _owner = SynchronizationContext.Current;
        }

        /// <summary>
        /// The persisted control state the designer hands over; kept as given, never read.
        /// </summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        /// <summary>
        /// The one account the service stand-ins accept (CID_ACCOUNT, "ID:PASSWORD").
        /// </summary>
        protected static void ConfiguredAccount(out string id, out string password)
        {
            string account = Environment.GetEnvironmentVariable("CID_ACCOUNT") ?? "cid1:pass1";
            int colon = account.IndexOf(':');
            id = colon < 0 ? account : account.Substring(0, colon);
            password = colon < 0 ? string.Empty : account.Substring(colon + 1);
        }

        /// <summary>
        /// The file calls are given through (CID_CALL_FILE, default ~/cid-calls).
        /// </summary>
        protected static string CallFile
        {
            get
            {
                return Environment.GetEnvironmentVariable("CID_CALL_FILE")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "cid-calls");
            }
        }

        /// <summary>
        /// Raises an event a moment after the request that it answers, as a device or service answers:
        /// posted to the control's thread, or raised on the stand-in's own thread (onOwnThread).
        /// </summary>
        protected void RaiseLater(Action raise, bool onOwnThread = false)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(REPLY_DELAY);
                if (onOwnThread)
                {
                    raise();
                }
                else
                {
                    Raise(raise);
                }
            });
        }

        /// <summary>
        /// Hands each line appended to the call file from now on to onCall (caller, callee), until
        /// StopWatchingCalls.
        /// </summary>
        protected void WatchCalls(Action<string, string> onCall)
        {
            StopWatchingCalls();
            string path = CallFile;
            long offset = File.Exists(path) ? new FileInfo(path).Length : 0;
            Thread watcher = null;
            watcher = new Thread(() =>
            {
                while (_callWatcher == watcher)
                {
                    Thread.Sleep(CALL_POLL_INTERVAL);
                    try
                    {
                        foreach (string line in ReadNewLines(path, ref offset))
                        {
                            string[] numbers = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                            if (numbers.Length > 0)
                            {
                                Raise(() => onCall(numbers[0], numbers.Length > 1 ? numbers[1] : string.Empty));
                            }
                        }
                    }
                    catch (IOException)
                    {
                        // The file is being written; read again on the next round.
                    }
                }
            });
            watcher.IsBackground = true;
            watcher.Name = "caller ID stand-in";
            _callWatcher = watcher;
            watcher.Start();
        }

        protected void StopWatchingCalls()
        {
            _callWatcher = null;
        }

        protected override void Dispose(bool disposing)
        {
            StopWatchingCalls();
            base.Dispose(disposing);
        }

        static string[] ReadNewLines(string path, ref long offset)
        {
            if (!File.Exists(path))
            {
                offset = 0;
                return new string[0];
            }
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                if (stream.Length < offset)
                {
                    offset = 0;
                }
                stream.Position = offset;
                byte[] bytes = new byte[stream.Length - offset];
                int read = stream.Read(bytes, 0, bytes.Length);
                int end = read == 0 ? -1 : Array.LastIndexOf(bytes, (byte)'\n', read - 1);
                if (end < 0)
                {
                    return new string[0];
                }
                offset += end + 1;
                return Encoding.UTF8.GetString(bytes, 0, end).Split('\n');
            }
        }

        void Raise(Action raise)
        {
            if (_owner != null)
            {
                _owner.Post(_ => raise(), null);
            }
            else
            {
                raise();
            }
        }
    }
}
