/*
 * GetIdleTime tries GetLastInputInfo until a missing library or entry point turns _useNative off
 * for good. From then on, and whenever the native call returns false, it measures from the last
 * keyboard or mouse message seen by a filter it installs on first need. SetForegroundWindow falls
 * back to activating a form found by its handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win32_API
{
    /// <summary>
    /// 사용자 입력 대기시간과 창 활성화.
    /// user32 를 쓸 수 없는 환경(Mono/X11)에서는 프로그램이 받은 입력 메시지와 WinForms 로 대신한다.
    /// </summary>
    public class Win32
    {
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        private static bool _useNative = true;
        private static InputMessageFilter _inputFilter = null;

        /// <summary>
        /// 마지막 사용자 입력 이후 지난 시간(ms)
        /// </summary>
        public static uint GetIdleTime()
        {
            if (_useNative)
            {
                try
                {
                    LASTINPUTINFO lastInput = new LASTINPUTINFO();
                    // GetLastInputInfo needs cbSize set to the structure size before the call.
                    lastInput.cbSize = (uint)Marshal.SizeOf(lastInput);
                    if (GetLastInputInfo(ref lastInput))
                    {
                        // Unchecked uint subtraction stays correct across the counter wrap: a tick
                        // of 100 after wrapping, with dwTime 4294967200, gives 196 ms.
                        return unchecked((uint)Environment.TickCount - lastInput.dwTime);
                    }
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                {
                    _useNative = false;
                }
            }

            if (_inputFilter == null)
            {
                // The filter is created once and starts its clock at creation, so early fallback
                // readings count from that moment until input arrives.
                _inputFilter = new InputMessageFilter();
                Application.AddMessageFilter(_inputFilter);
            }
            return unchecked((uint)Environment.TickCount - _inputFilter.LastInputTick);
        }

        /// <summary>
        /// 최소화된 창을 원래 크기로 되돌린다.
        /// </summary>
        public static void Restore(Form form)
        {
            if (form != null && form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
        }

        public static bool SetForegroundWindow(int hWnd)
        {
            try
            {
                return NativeSetForegroundWindow(new IntPtr(hWnd));
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Only a form of this program can be found from the handle; any other handle
                // returns false.
                Form form = Control.FromHandle(new IntPtr(hWnd)) as Form;
                if (form == null)
                {
                    return false;
                }
                form.Activate();
                return true;
            }
        }

        /// <summary>
        /// 키보드/마우스 입력 메시지를 받은 시각을 기억한다.
        /// </summary>
        private class InputMessageFilter : IMessageFilter
        {
            private const int WM_KEYFIRST = 0x0100;
            private const int WM_KEYLAST = 0x0109;
            private const int WM_MOUSEFIRST = 0x0200;
            private const int WM_MOUSELAST = 0x020E;

            public uint LastInputTick { get; private set; } = (uint)Environment.TickCount;

            public bool PreFilterMessage(ref Message m)
            {
                if ((m.Msg >= WM_KEYFIRST && m.Msg <= WM_KEYLAST) || (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST))
                {
                    LastInputTick = (uint)Environment.TickCount;
                }
                // Returning false lets every message continue to its control, so the filter only
                // observes.
                return false;
            }
        }
    }
}
