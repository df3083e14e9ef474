using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 둥근 테두리(RoundColor)와 안쪽 채움(FillColor)을 그리는 패널. 사용 안 함 상태에서는 Disabled 색으로 그린다.
    /// </summary>
    public class RoundPanel : Panel
    {
        private int _roundRadius = 2;
        private Color _roundColor = Color.FromArgb(175, 179, 191);
        private Color _fillColor = Color.White;
        private Color _disabledRoundColor = Color.FromArgb(175, 179, 191);
        private Color _disabledFillColor = Color.White;

        public RoundPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int RoundRadius { get => _roundRadius; set { _roundRadius = value; Invalidate(); } }
        public Color RoundColor { get => _roundColor; set { _roundColor = value; Invalidate(); } }
        public Color FillColor { get => _fillColor; set { _fillColor = value; Invalidate(); } }
        public Color DisabledRoundColor { get => _disabledRoundColor; set { _disabledRoundColor = value; Invalidate(); } }
        public Color DisabledFillColor { get => _disabledFillColor; set { _disabledFillColor = value; Invalidate(); } }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = TRControlUtils.createRoundPath(rect, _roundRadius, _roundRadius, _roundRadius, _roundRadius))
            using (SolidBrush brush = new SolidBrush(Enabled ? _fillColor : _disabledFillColor))
            using (Pen pen = new Pen(Enabled ? _roundColor : _disabledRoundColor))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
