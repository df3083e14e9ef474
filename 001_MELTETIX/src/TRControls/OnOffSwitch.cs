using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 눌러서 켜고 끄는 스위치. 켜짐이면 OnColor 바탕에 손잡이가 오른쪽, 꺼짐이면 OffColor 바탕에 왼쪽에 그린다.
    /// FillMode가 None이면 꺼짐 바탕에 테두리를 그리고, Fill이면 테두리 없이 채운다.
    /// </summary>
    public class OnOffSwitch : Control
    {
        public enum DrawFillMode
        {
            None,
            Fill
        }

        private bool _on;
        private Color _onColor = Color.FromArgb(82, 102, 153);
        private Color _offColor = Color.White;
        private Color _disableOnColor = Color.Gray;
        private Color _disableOffColor = Color.LightGray;
        private string _onText = string.Empty;
        private string _offText = string.Empty;
        private DrawFillMode _fillMode = DrawFillMode.None;

        public event EventHandler OnOffChanged;

        public OnOffSwitch()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(50, 30);
        }

        /// <summary>
        /// 값이 바뀔 때만 OnOffChanged를 올린다.
        /// </summary>
        public bool On
        {
            get => _on;
            set
            {
                if (_on == value) return;
                _on = value;
                Invalidate();
                OnOffChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color OnColor { get => _onColor; set { _onColor = value; Invalidate(); } }
        public Color OffColor { get => _offColor; set { _offColor = value; Invalidate(); } }
        public Color DisableOnColor { get => _disableOnColor; set { _disableOnColor = value; Invalidate(); } }
        public Color DisableOffColor { get => _disableOffColor; set { _disableOffColor = value; Invalidate(); } }
        public string OnText { get => _onText; set { _onText = value ?? string.Empty; Invalidate(); } }
        public string OffText { get => _offText; set { _offText = value ?? string.Empty; Invalidate(); } }
        public DrawFillMode FillMode { get => _fillMode; set { _fillMode = value; Invalidate(); } }

        protected override void OnClick(EventArgs e)
        {
            if (Enabled)
            {
                On = !On;
            }
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color onColor = Enabled ? _onColor : _disableOnColor;
            Color offColor = Enabled ? _offColor : _disableOffColor;
            Color track = _on ? onColor : offColor;
            Color knob = _on ? offColor : onColor;
            if (_on && knob == track) knob = Color.White;

            Rectangle rect = new Rectangle(1, 1, Width - 3, Height - 3);
            int radius = rect.Height / 2;
            using (GraphicsPath path = TRControlUtils.createRoundPath(rect, radius, radius, radius, radius))
            {
                using (SolidBrush brush = new SolidBrush(track))
                {
                    g.FillPath(brush, path);
                }
                if (_fillMode == DrawFillMode.None)
                {
                    using (Pen pen = new Pen(onColor))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }

            int knobSize = rect.Height - 6;
            int knobX = _on ? rect.Right - knobSize - 3 : rect.Left + 3;
            Rectangle knobRect = new Rectangle(knobX, rect.Top + 3, knobSize, knobSize);
            using (SolidBrush brush = new SolidBrush(knob))
            {
                g.FillEllipse(brush, knobRect);
            }

            string text = _on ? _onText : _offText;
            if (!string.IsNullOrEmpty(text))
            {
                Rectangle textRect = _on
                    ? new Rectangle(rect.Left, rect.Top, knobRect.Left - rect.Left, rect.Height)
                    : new Rectangle(knobRect.Right, rect.Top, rect.Right - knobRect.Right, rect.Height);
                TextRenderer.DrawText(g, text, Font, textRect, knob, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
