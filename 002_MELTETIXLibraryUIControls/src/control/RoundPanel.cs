/*
 * Draws a rounded rectangle over the whole client area: the fill and an optional border share one
 * path from GraphicUtils.getRoundedRectangle, so the border straddles the fill's edge. Every
 * colour, width and radius setter calls Invalidate, and so does an Enabled change, so the next
 * OnPaint picks the enabled or disabled colours. The radius is clamped on each paint, never in the
 * setter, so a stored RoundRadius can stay larger than the control allows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.common;

namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// 둥근 사각형 패널. 안쪽은 FillColor, 테두리는 RoundColor로 RoundBorderWidth 두께로 그린다.
    /// 사용 불가일 때는 Disabled 색을 쓴다. 모서리 바깥은 BackColor가 보인다.
    /// </summary>
    public class RoundPanel : Panel
    {
        private Color _fillColor = Color.White;
        private Color _roundColor = Color.White;
        private Color _disabledFillColor = Color.White;
        private Color _disabledRoundColor = Color.White;
        private int _roundBorderWidth = 1;
        private int _roundRadius = 10;

        [Category("Round")]
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; Invalidate(); }
        }

        [Category("Round")]
        public Color RoundColor
        {
            get { return _roundColor; }
            set { _roundColor = value; Invalidate(); }
        }

        [Category("Round")]
        public Color DisabledFillColor
        {
            get { return _disabledFillColor; }
            set { _disabledFillColor = value; Invalidate(); }
        }

        [Category("Round")]
        public Color DisabledRoundColor
        {
            get { return _disabledRoundColor; }
            set { _disabledRoundColor = value; Invalidate(); }
        }

        [Category("Round")]
        [DefaultValue(1)]
        public int RoundBorderWidth
        {
            get { return _roundBorderWidth; }
            set { _roundBorderWidth = value; Invalidate(); }
        }

        [Category("Round")]
        [DefaultValue(10)]
        public int RoundRadius
        {
            get { return _roundRadius; }
            set { _roundRadius = value; Invalidate(); }
        }

        public RoundPanel()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint, and double
            // buffering stops flicker. ResizeRedraw repaints on every resize so the radius clamp
            // is recomputed, and SupportsTransparentBackColor allows a transparent BackColor to
            // show the parent in the corners.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The fill and border colours depend on Enabled, so a change must repaint.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (Width <= 0 || Height <= 0)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // A negative width is treated as no border.
            int border = _roundBorderWidth < 0 ? 0 : _roundBorderWidth;
            int half = border / 2;
            // 반지름이 너무 크면 짧은 변에 맞춰 줄인다.
            int shortSide = Width < Height ? Width : Height;
            // The radius shrinks when two radii plus the border reach the short side. Example:
            // 100x30 with radius 15 and border 2 gives 32 >= 30, so the radius becomes (30-2-1)/2
            // = 13. With radius 10 it is 22 < 30, and 10 is kept.
            int radius = (_roundRadius * 2 + border >= shortSide) ? (shortSide - border - 1) / 2 : _roundRadius;
            if (radius < 0)
                radius = 0;

            // A pen is centred on the path, so the rectangle is inset by half the border to keep
            // the stroke inside the control. Example: border 3 gives half 1 and the rectangle (1,
            // 1, Width-4, Height-4).
            Rectangle bounds = new Rectangle(half, half, Width - border - half, Height - border - half);
            // With no border the right and bottom edges sit at Width-1 and Height-1, so the last
            // pixel row and column stay inside the control.
            if (border == 0)
                bounds = new Rectangle(0, 0, Width - 1, Height - 1);

            using (GraphicsPath path = GraphicUtils.getRoundedRectangle(bounds, radius, radius, radius, radius))
            {
                using (SolidBrush brush = new SolidBrush(Enabled ? _fillColor : _disabledFillColor))
                {
                    e.Graphics.FillPath(brush, path);
                }

                // A zero border skips the pen, because a zero-width Pen would still draw a
                // one-pixel line.
                if (border > 0)
                {
                    using (Pen pen = new Pen(Enabled ? _roundColor : _disabledRoundColor, border))
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }
        }
    }
}
