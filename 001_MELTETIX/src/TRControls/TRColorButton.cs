/*
 * Draws a flat button entirely in OnPaint, taking the fill, border and text colour from one of
 * four states. The mouse overrides only record _hover and _down and call Invalidate. Every colour
 * setter, RoundRadius and Selected also invalidate, so any change repaints. OnPaint first covers
 * the control with the parent's background, then fills the rounded shape from createRoundPath,
 * then writes centred text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 상태(보통, 마우스 올림, 눌림/선택, 사용 안 함)별 배경색, 테두리색, 글자색으로 직접 그리는 버튼.
    /// Selected가 true이면 눌린 상태(Focus 색)로 그린다.
    /// </summary>
    public class TRColorButton : Button
    {
        /// <summary>
        /// Default palette: normal and focus share the same blue, so pressing looks like the normal
        /// state until FocusColor is changed. All borders start transparent, so no outline is
        /// drawn.
        /// </summary>
        private Color _normalColor = Color.FromArgb(89, 126, 247);
        private Color _hoverColor = Color.FromArgb(14, 21, 63);
        private Color _focusColor = Color.FromArgb(89, 126, 247);
        private Color _disableColor = Color.FromArgb(217, 219, 227);
        private Color _normalBorderColor = Color.Transparent;
        private Color _hoverBorderColor = Color.Transparent;
        private Color _focusBorderColor = Color.Transparent;
        private Color _disableBorderColor = Color.Transparent;
        private Color _normalTextColor = Color.White;
        private Color _hoverTextColor = Color.White;
        private Color _focusTextColor = Color.White;
        private Color _disableTextColor = Color.White;
        private RoundConer _roundRadius = new RoundConer(0);
        /// <summary>
        /// _selected is set from outside; _hover and _down follow the mouse.
        /// </summary>
        private bool _selected;
        private bool _hover;
        private bool _down;

        public TRColorButton()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint. Double buffering
            // avoids flicker, and ResizeRedraw repaints the control after a size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            // With Flat style and a zero border, the base Button adds no frame of its own.
            FlatAppearance.BorderSize = 0;
        }

        public Color NormalColor { get => _normalColor; set { _normalColor = value; Invalidate(); } }
        public Color HoverColor { get => _hoverColor; set { _hoverColor = value; Invalidate(); } }
        public Color FocusColor { get => _focusColor; set { _focusColor = value; Invalidate(); } }
        public Color DisableColor { get => _disableColor; set { _disableColor = value; Invalidate(); } }
        public Color NormalBorderColor { get => _normalBorderColor; set { _normalBorderColor = value; Invalidate(); } }
        public Color HoverBorderColor { get => _hoverBorderColor; set { _hoverBorderColor = value; Invalidate(); } }
        public Color FocusBorderColor { get => _focusBorderColor; set { _focusBorderColor = value; Invalidate(); } }
        public Color DisableBorderColor { get => _disableBorderColor; set { _disableBorderColor = value; Invalidate(); } }
        public Color NormalTextColor { get => _normalTextColor; set { _normalTextColor = value; Invalidate(); } }
        public Color HoverTextColor { get => _hoverTextColor; set { _hoverTextColor = value; Invalidate(); } }
        public Color FocusTextColor { get => _focusTextColor; set { _focusTextColor = value; Invalidate(); } }
        public Color DisableTextColor { get => _disableTextColor; set { _disableTextColor = value; Invalidate(); } }
        public RoundConer RoundRadius { get => _roundRadius; set { _roundRadius = value; Invalidate(); } }

        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            // Leaving the control also clears _down, so dragging out while pressed does not keep
            // the focus colours.
            _down = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            _down = true;
            Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _down = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            Color fill, border, text;
            // Priority is disabled, then selected or pressed, then hover, then normal. A disabled
            // button always uses the disable colours, even when Selected is true.
            if (!Enabled)
            {
                fill = _disableColor; border = _disableBorderColor; text = _disableTextColor;
            }
            else if (_selected || _down)
            {
                fill = _focusColor; border = _focusBorderColor; text = _focusTextColor;
            }
            else if (_hover)
            {
                fill = _hoverColor; border = _hoverBorderColor; text = _hoverTextColor;
            }
            else
            {
                fill = _normalColor; border = _normalBorderColor; text = _normalTextColor;
            }

            // 둥근 모서리 바깥은 부모 배경이 보이도록 부모 배경색으로 채운다.
            Color back = Parent != null ? Parent.BackColor : BackColor;
            // A fully transparent parent colour falls back to SystemColors.Control, because a
            // transparent brush would leave the corners unpainted.
            using (SolidBrush backBrush = new SolidBrush(back.A == 0 ? SystemColors.Control : back))
            {
                g.FillRectangle(backBrush, ClientRectangle);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Width - 1 and Height - 1 keep the border stroke on the right and bottom edges inside
            // the client area.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = TRControlUtils.createRoundPath(rect, _roundRadius.TopLeft, _roundRadius.TopRight, _roundRadius.BottomRight, _roundRadius.BottomLeft))
            {
                using (SolidBrush brush = new SolidBrush(fill))
                {
                    g.FillPath(brush, path);
                }
                // The border is drawn only when its colour has alpha above zero, which the
                // transparent defaults never have.
                if (border.A > 0)
                {
                    using (Pen pen = new Pen(border))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
            // Smoothing is reset before the text is drawn, so it applies only to the shape.
            g.SmoothingMode = SmoothingMode.Default;

            // Text is centred in the whole client area and wraps at word boundaries when it is
            // wider than the button.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, text,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
