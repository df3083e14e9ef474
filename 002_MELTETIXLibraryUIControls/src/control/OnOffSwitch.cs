/*
 * Every setter invalidates, and OnPaint draws everything from the fields. It fills a rounded path
 * from GraphicUtils, places the knob, and writes the state text beside it. Enabled switches
 * painting to the disable color pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.common;

namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// 켜기/끄기 스위치. 누르면 On이 바뀌고 OnOffChanged가 불린다. On을 코드로 바꿔도 값이 달라지면
    /// OnOffChanged가 불린다. 켜지면 OnColor 바탕에 손잡이가 오른쪽, 꺼지면 OffColor 바탕에 왼쪽에 있다.
    /// FillMode가 None이면 테두리를 OnColor로 그린다. 손잡이는 흰색이고, 바탕이 흰색이면 OnColor로 그린다.
    /// </summary>
    public class OnOffSwitch : Control
    {
        public enum DrawFillMode
        {
            None,
            Fill
        }

        private bool _on;
        private Color _onColor = Color.FromArgb(41, 67, 154);
        private Color _offColor = DefinedColor.gray300;
        private Color _disableOnColor = DefinedColor.gray200;
        private Color _disableOffColor = DefinedColor.gray200;
        private string _onText = string.Empty;
        private string _offText = string.Empty;
        private DrawFillMode _fillMode = DrawFillMode.Fill;

        public event EventHandler OnOffChanged;

        [Category("Behavior")]
        [DefaultValue(false)]
        public bool On
        {
            get { return _on; }
            set
            {
                // Assigning the current value does nothing, so OnOffChanged fires only on a real
                // change.
                if (_on == value)
                    return;

                _on = value;
                Invalidate();
                OnOffChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color OnColor { get { return _onColor; } set { _onColor = value; Invalidate(); } }
        public Color OffColor { get { return _offColor; } set { _offColor = value; Invalidate(); } }
        public Color DisableOnColor { get { return _disableOnColor; } set { _disableOnColor = value; Invalidate(); } }
        public Color DisableOffColor { get { return _disableOffColor; } set { _disableOffColor = value; Invalidate(); } }
        public string OnText { get { return _onText; } set { _onText = value ?? string.Empty; Invalidate(); } }
        public string OffText { get { return _offText; } set { _offText = value ?? string.Empty; Invalidate(); } }
        public DrawFillMode FillMode { get { return _fillMode; } set { _fillMode = value; Invalidate(); } }

        public OnOffSwitch()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(60, 30);
            Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            // A disabled switch does not toggle, but base.OnClick still runs.
            if (Enabled)
                On = !On;

            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The switch repaints so the disable colors show or go away.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // One pixel is removed because the path's right and bottom edges lie at bounds.Right
            // and bounds.Bottom. A control 1 px high or wide draws nothing.
            int height = Height - 1;
            int width = Width - 1;
            if (height <= 0 || width <= 0)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Color lineColor = Enabled ? _onColor : _disableOnColor;
            Color backColor = Enabled ? (_on ? _onColor : _offColor) : (_on ? _disableOnColor : _disableOffColor);
            // Colors are compared by ARGB, so a white built from numbers also counts. While
            // disabled, the replacement knob color is DisableOnColor.
            Color knobColor = backColor.ToArgb() == Color.White.ToArgb() ? lineColor : Color.White;

            // A radius of half the height gives round ends. The default 60 x 30 size gives a 59 x
            // 29 path with radius 14.
            int radius = height / 2;
            using (GraphicsPath path = GraphicUtils.getRoundedRectangle(new Rectangle(0, 0, width, height), radius, radius, radius, radius))
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    e.Graphics.FillPath(brush, path);
                }

                if (_fillMode == DrawFillMode.None)
                {
                    using (Pen pen = new Pen(lineColor))
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            }

            // The knob diameter is the height minus 4, with a 2 px inset. At 59 x 29 the knob is
            // 25 px, at x 32 when on and x 2 when off.
            int knob = height - 4;
            int x = _on ? width - knob - 2 : 2;
            using (SolidBrush brush = new SolidBrush(knobColor))
            {
                e.Graphics.FillEllipse(brush, x, 2, knob, knob);
            }

            string text = _on ? _onText : _offText;
            if (!string.IsNullOrEmpty(text))
            {
                // Text fills the space the knob leaves free: left of it when on, right of it when
                // off. Off at 59 x 29 gives (27, 0, 32, 29). The text is drawn in the knob color.
                Rectangle textBounds = _on ? new Rectangle(0, 0, x, height) : new Rectangle(x + knob, 0, width - x - knob, height);
                TextRenderer.DrawText(e.Graphics, text, Font, textBounds, knobColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
