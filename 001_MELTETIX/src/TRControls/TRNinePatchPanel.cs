/*
 * Paints a stretched background image and carries out the caption drag through the mouse handlers.
 * On Win32NT, OnMouseDown hands the drag to Windows. On other platforms, OnMouseDown records the
 * press point, OnMouseMove shifts the form from it, and OnMouseUp clears the _dragging flag.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 나인패치 이미지를 배경으로 그리는 패널.
    /// CaptionBar가 true이면 패널을 끌어서 CaptionForm(없으면 패널이 놓인 폼)을 옮기는 제목 표시줄로 쓴다.
    /// </summary>
    public class TRNinePatchPanel : Panel
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        private TRNinePatchImage _ninePatchImage;
        private Point _dragStart;
        private bool _dragging;

        public TRNinePatchPanel()
        {
            // ResizeRedraw repaints on every resize, so the background is redrawn at the new size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public TRNinePatchImage NinePatchImage
        {
            get => _ninePatchImage;
            set { _ninePatchImage = value; Invalidate(); }
        }

        public bool CaptionBar { get; set; }

        public Form CaptionForm { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // When no image is set or none comes back for this size, only BackColor shows.
            Image image = _ninePatchImage?.ImageSizeOf(Width, Height);
            if (image != null)
            {
                e.Graphics.DrawImage(image, 0, 0, Width, Height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form form = CaptionForm ?? FindForm();
            if (!CaptionBar || form == null || e.Button != MouseButtons.Left) return;

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The panel holds mouse capture after the press. Releasing capture and sending a
                // caption-area button-down to the form makes Windows run its own title-bar drag.
                ReleaseCapture();
                SendMessage(form.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
            else
            {
                _dragging = true;
                _dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = CaptionForm ?? FindForm();
            if (_dragging && form != null)
            {
                // The panel moves with the form, so after each step the cursor sits at _dragStart
                // again in panel coordinates. For example, pressed at (10,5) and moved to (14,5),
                // the form shifts 4 px right.
                form.Location = new Point(form.Left + e.X - _dragStart.X, form.Top + e.Y - _dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }
    }
}
