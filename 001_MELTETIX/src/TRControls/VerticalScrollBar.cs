/*
 * Geometry (buttonHeight, trackRect, thumbRect) is recomputed from the current size and values on
 * every use, so nothing is cached. OnMouseDown picks a step or starts a thumb drag, and the timer
 * repeats that step while the button is held. OnMouseMove maps the dragged thumb back to a value,
 * and OnMouseUp ends both. Every user-caused change goes through scrollBy, the only place Scroll
 * is raised.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 위/아래 버튼과 끌 수 있는 손잡이를 직접 그리는 세로 스크롤바.
    /// 버튼은 SmallChange만큼, 트랙 클릭은 LargeChange만큼 움직이며, 사용자가 움직일 때마다 Scroll을 올린다.
    /// Value는 Minimum부터 (Maximum - LargeChange + 1)까지 움직인다.
    /// </summary>
    public class VerticalScrollBar : UserControl
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value;
        private int _smallChange = 1;
        private int _largeChange = 10;
        private Color _buttonBackgroundColor = Color.FromArgb(175, 179, 191);
        private Color _buttonForeColor = Color.FromArgb(233, 236, 240);
        private Color _trackColor = Color.FromArgb(217, 219, 227);
        private bool _draggingThumb;
        private int _dragOffset;
        /// <summary>
        /// This is a WinForms timer, so Tick runs on the UI thread; it repeats _repeatDelta every
        /// 80 ms until mouse up.
        /// </summary>
        private readonly Timer _repeatTimer = new Timer { Interval = 80 };
        private int _repeatDelta;

        public event EventHandler Scroll;

        public VerticalScrollBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _repeatTimer.Tick += (s, e) => scrollBy(_repeatDelta);
        }

        /// <summary>
        /// Changing a limit reassigns Value so it is clamped to the new range again; this never
        /// raises Scroll.
        /// </summary>
        public int Minimum { get => _minimum; set { _minimum = value; Value = _value; Invalidate(); } }
        public int Maximum { get => _maximum; set { _maximum = value; Value = _value; Invalidate(); } }
        public int SmallChange { get => _smallChange; set { _smallChange = Math.Max(0, value); } }
        public int LargeChange { get => _largeChange; set { _largeChange = Math.Max(0, value); Value = _value; Invalidate(); } }
        public Color ButtonBackgroundColor { get => _buttonBackgroundColor; set { _buttonBackgroundColor = value; Invalidate(); } }
        public Color ButtonForeColor { get => _buttonForeColor; set { _buttonForeColor = value; Invalidate(); } }
        public Color TrackColor { get => _trackColor; set { _trackColor = value; Invalidate(); } }

        /// <summary>
        /// A LargeChange of 0 counts as 1. For example, Minimum 0, Maximum 100 and LargeChange 10
        /// give 91.
        /// </summary>
        private int maxValue => Math.Max(_minimum, _maximum - Math.Max(1, _largeChange) + 1);

        public int Value
        {
            get => _value;
            set
            {
                _value = Math.Max(_minimum, Math.Min(maxValue, value));
                Invalidate();
            }
        }

        /// <summary>
        /// Buttons are square unless the control is shorter than three widths. For example, Width
        /// 17 with Height 200 gives 17, and with Height 30 gives 10.
        /// </summary>
        private int buttonHeight => Math.Min(Width, Height / 3);

        private Rectangle trackRect => new Rectangle(0, buttonHeight, Width, Math.Max(0, Height - buttonHeight * 2));

        private Rectangle thumbRect
        {
            get
            {
                Rectangle track = trackRect;
                int range = _maximum - _minimum + 1;
                // Thumb height is the track's share of LargeChange over the whole range, at least
                // half the width and at most the track. For example, track 166, LargeChange 10 and
                // range 101 give 16. The long cast keeps the product from overflowing.
                int thumbHeight = range > 0 ? Math.Max(Width / 2, (int)((long)track.Height * Math.Max(1, _largeChange) / range)) : track.Height;
                thumbHeight = Math.Min(track.Height, thumbHeight);
                int span = maxValue - _minimum;
                // Top moves linearly from the track top at Minimum to the track bottom minus the
                // thumb at maxValue. With track top 17 and the numbers above, Value 91 gives 167,
                // ending exactly at the track bottom, 183.
                int top = track.Top + (span > 0 ? (int)((long)(track.Height - thumbHeight) * (_value - _minimum) / span) : 0);
                return new Rectangle(2, top, Width - 4, thumbHeight);
            }
        }

        private void scrollBy(int delta)
        {
            int old = _value;
            Value = _value + delta;
            // Scroll fires only when clamping leaves a real change, so pressing a button at either
            // end raises nothing.
            if (old != _value)
            {
                Scroll?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;

            Rectangle thumb = thumbRect;
            if (e.Y < buttonHeight)
            {
                _repeatDelta = -_smallChange;
            }
            else if (e.Y >= Height - buttonHeight)
            {
                _repeatDelta = _smallChange;
            }
            else if (thumb.Contains(e.Location))
            {
                _draggingThumb = true;
                _dragOffset = e.Y - thumb.Top;
                // A thumb press only starts a drag and skips the repeat timer.
                return;
            }
            else
            {
                _repeatDelta = e.Y < thumb.Top ? -_largeChange : _largeChange;
            }
            scrollBy(_repeatDelta);
            _repeatTimer.Start();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_draggingThumb) return;

            Rectangle track = trackRect;
            Rectangle thumb = thumbRect;
            int movable = track.Height - thumb.Height;
            // When the thumb fills the whole track there is nothing to drag.
            if (movable <= 0) return;
            // This is the inverse of thumbRect: the wanted top, clamped to the movable span, is
            // scaled back to a value. For example, movable 150, top 75, Minimum 0 and maxValue 91
            // give 45.
            int top = Math.Max(0, Math.Min(movable, e.Y - _dragOffset - track.Top));
            int value = _minimum + (int)((long)(maxValue - _minimum) * top / movable);
            scrollBy(value - _value);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _draggingThumb = false;
            _repeatTimer.Stop();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush track = new SolidBrush(_trackColor))
            {
                g.FillRectangle(track, ClientRectangle);
            }

            int bh = buttonHeight;
            using (SolidBrush back = new SolidBrush(_buttonBackgroundColor))
            using (SolidBrush fore = new SolidBrush(_buttonForeColor))
            {
                g.FillRectangle(back, 0, 0, Width, bh);
                g.FillRectangle(back, 0, Height - bh, Width, bh);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                int cx = Width / 2;
                // The arrow half-width is a quarter of the button side and at least 3 px; a 17 px
                // button gives 4.
                int size = Math.Max(3, Math.Min(Width, bh) / 4);
                g.FillPolygon(fore, new[] { new Point(cx - size, bh / 2 + size / 2), new Point(cx + size, bh / 2 + size / 2), new Point(cx, bh / 2 - size / 2) });
                int by = Height - bh / 2;
                g.FillPolygon(fore, new[] { new Point(cx - size, by - size / 2), new Point(cx + size, by - size / 2), new Point(cx, by + size / 2) });
                g.SmoothingMode = SmoothingMode.Default;

                // With no range the thumb is not drawn.
                if (_maximum > _minimum)
                {
                    g.FillRectangle(back, thumbRect);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _repeatTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
