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
    /// OnOffChanged가 불린다. 켜지면 손잡이가 오른쪽, 꺼지면 왼쪽에 있다.
    /// </summary>
    public class OnOffSwitch : Control
    {
        private static readonly Color _onColor = Color.FromArgb(41, 67, 154);
        private static readonly Color _offColor = DefinedColor.gray300;
        private static readonly Color _disabledColor = DefinedColor.gray200;

        private bool _on;

        public event EventHandler OnOffChanged;

        [Category("Behavior")]
        [DefaultValue(false)]
        public bool On
        {
            get { return _on; }
            set
            {
                if (_on == value)
                    return;

                _on = value;
                Invalidate();
                OnOffChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public OnOffSwitch()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(60, 30);
            Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            if (Enabled)
                On = !On;

            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int height = Height - 1;
            int width = Width - 1;
            if (height <= 0 || width <= 0)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            int radius = height / 2;
            using (GraphicsPath path = GraphicUtils.getRoundedRectangle(new Rectangle(0, 0, width, height), radius, radius, radius, radius))
            using (SolidBrush brush = new SolidBrush(!Enabled ? _disabledColor : (_on ? _onColor : _offColor)))
            {
                e.Graphics.FillPath(brush, path);
            }

            int knob = height - 4;
            int x = _on ? width - knob - 2 : 2;
            using (SolidBrush brush = new SolidBrush(Color.White))
            {
                e.Graphics.FillEllipse(brush, x, 2, knob, knob);
            }
        }
    }
}
