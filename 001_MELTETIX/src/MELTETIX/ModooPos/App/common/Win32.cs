/*
 * Provides replacement versions of the window calls the app needs, built on WinForms instead of
 * native calls. Each handle is resolved with Control.FromHandle, so only windows that belong to
 * this process's controls are affected. Any other handle makes the call do nothing. SetCapture,
 * GetCapture and ReleaseCapture share one static handle that records which control was last given
 * mouse capture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App
{
    /// <summary>
    /// 창 좌표 변환, 마우스 캡처, 비활성 최상위 표시.
    /// 대상 창은 모두 이 프로그램의 창이므로 WinForms 로 처리한다.
    /// </summary>
    public class Win32 : Win32_API.Win32
    {
        /// <summary>
        /// Records the handle most recently passed to SetCapture. ReleaseCapture clears it.
        /// </summary>
        private static IntPtr _captureHandle = IntPtr.Zero;

        public static bool ClientToScreen(IntPtr hWnd, ref Point point)
        {
            // Control.FromHandle returns null for a handle that is not one of this process's
            // controls. In that case the point is left unchanged and false is returned.
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            point = control.PointToScreen(point);
            return true;
        }

        public static bool ScreenToClient(IntPtr hWnd, ref Point point)
        {
            // Same rule as ClientToScreen: a handle that no control owns leaves the point
            // unchanged.
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            point = control.PointToClient(point);
            return true;
        }

        public static IntPtr GetCapture()
        {
            Control control = Control.FromHandle(_captureHandle);
            // The stored handle is reported only while its control still holds capture. If capture
            // was lost in another way, this returns IntPtr.Zero even though the field still holds
            // the old handle.
            return (control != null && control.Capture) ? _captureHandle : IntPtr.Zero;
        }

        public static IntPtr SetCapture(IntPtr hWnd)
        {
            // The previous owner is read before capture changes, so the caller can restore it
            // later.
            IntPtr previous = GetCapture();
            Control control = Control.FromHandle(hWnd);
            // An unknown handle changes nothing. The previous owner is still returned.
            if (control != null)
            {
                control.Capture = true;
                _captureHandle = hWnd;
            }
            return previous;
        }

        public static bool ReleaseCapture()
        {
            // Releases whatever control was last captured, regardless of which caller asks. The
            // field is always cleared and the result is always true.
            Control control = Control.FromHandle(_captureHandle);
            if (control != null)
            {
                control.Capture = false;
            }
            _captureHandle = IntPtr.Zero;
            return true;
        }

        public static bool isRightMousePressed()
        {
            // Reads the live button state, not an event argument, so it reflects the moment of the
            // call.
            return (Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right;
        }

        /// <summary>
        /// 포커스를 빼앗지 않고 최상위로 보여준다.
        /// </summary>
        public static void ShowInactiveTopmost(Form form)
        {
            if (form == null)
            {
                return;
            }
            // TopMost is set first. A form that is already visible is only raised; it is not shown
            // again.
            form.TopMost = true;
            if (!form.Visible)
            {
                form.Show();
            }
        }
    }
}
