using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 상태(보통, 눌림, 마우스 올림)별 이미지를 바꿔 보여주는 이미지 버튼.
    /// Text가 있으면 m_eDrawTextType 배치로 이미지 위에 쓰고, m_strSubText가 있으면 작은 글씨로 덧붙인다.
    /// </summary>
    [DesignerCategory("Code")]
    public class ImageButton : PictureBox, IButtonControl
    {
        public enum E_DrawTextType
        {
            DEFAULT = 0,
            TYPE_0 = 1,
            MULTI_THREE_LINE = 2
        }

        public E_DrawTextType m_eDrawTextType = E_DrawTextType.DEFAULT;
        public string m_strSubText = string.Empty;
        protected Font m_SubFont;

        protected Image m_NormalImage;
        protected Image m_DownImage;
        protected Image m_HoverImage;
        protected bool hover;
        protected bool down;
        private bool _isDefault;

        public DialogResult DialogResult { get; set; } = DialogResult.None;

        private ImageLayout _imageLayout = ImageLayout.None;

        /// <summary>
        /// 이미지 배치. Stretch는 컨트롤 크기로 늘리고, Center는 가운데, Zoom은 비율을 지켜 맞추며, 나머지는 원래 크기로 왼쪽 위에 그린다.
        /// </summary>
        public ImageLayout mImageLayout
        {
            get => _imageLayout;
            set
            {
                _imageLayout = value;
                SizeMode = value == ImageLayout.Stretch ? PictureBoxSizeMode.StretchImage
                    : value == ImageLayout.Center ? PictureBoxSizeMode.CenterImage
                    : value == ImageLayout.Zoom ? PictureBoxSizeMode.Zoom
                    : PictureBoxSizeMode.Normal;
            }
        }

        public ImageLayout ImageLayout
        {
            get => mImageLayout;
            set => mImageLayout = value;
        }

        [Category("Appearance"), Description("Image to show when the button is not in any other state.")]
        public Image NormalImage
        {
            get => m_NormalImage;
            set { m_NormalImage = value; updateImage(); }
        }

        [Category("Appearance"), Description("Image to show when the button is depressed.")]
        public Image DownImage
        {
            get => m_DownImage;
            set { m_DownImage = value; updateImage(); }
        }

        [Category("Appearance"), Description("Image to show when the button is hovered over.")]
        public Image HoverImage
        {
            get => m_HoverImage;
            set { m_HoverImage = value; updateImage(); }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => base.Text;
            set { base.Text = value; Invalidate(); }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Font Font
        {
            get => base.Font;
            set { base.Font = value; Invalidate(); }
        }

        protected virtual void updateImage()
        {
            if (down && m_DownImage != null) Image = m_DownImage;
            else if (hover && m_HoverImage != null) Image = m_HoverImage;
            else Image = m_NormalImage;
        }

        public void NotifyDefault(bool value)
        {
            _isDefault = value;
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            updateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            down = false;
            updateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            down = true;
            updateImage();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            down = false;
            updateImage();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (string.IsNullOrEmpty(Text) || Font == null || GetType() != typeof(ImageButton)) return;

            // 하위 클래스(ImageButton2)는 글자를 직접 그리므로 여기서는 ImageButton 자신만 그린다.
            // 글자 배치의 기준 크기는 이미지가 있으면 이미지 크기, 없으면 컨트롤 크기.
            Size area = Image != null ? Image.Size : Size;
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                Graphics g = pe.Graphics;
                SizeF size = g.MeasureString(Text, Font);
                switch (m_eDrawTextType)
                {
                    case E_DrawTextType.TYPE_0:
                        {
                            // 글자 오른쪽 끝이 가운데에 오고, 서브텍스트는 그 오른쪽에 쓴다.
                            PointF point = new PointF(area.Width / 2 - size.Width, area.Height / 2 - size.Height / 2);
                            g.DrawString(Text, Font, brush, point);
                            drawSubText(g, brush, 12.0f, sub => new PointF(point.X + size.Width + 4, area.Height / 2 - sub.Height / 2));
                        }
                        break;
                    case E_DrawTextType.MULTI_THREE_LINE:
                        {
                            // 7글자씩 잘라 최대 3줄로 쓰고, 남는 글자는 모두 셋째 줄에 쓴다.
                            const int range = 7;
                            int lines = Math.Min(3, (Text.Length + range - 1) / range);
                            for (int i = 0; i < lines; i++)
                            {
                                string line = (i == lines - 1) ? Text.Substring(i * range) : Text.Substring(i * range, range);
                                SizeF lineSize = g.MeasureString(line, Font);
                                float centerY = lines == 1 ? area.Height / 2 : (area.Height / (lines + 1)) * (i + 1);
                                g.DrawString(line, Font, brush, area.Width / 2 - lineSize.Width / 2, centerY - lineSize.Height / 2);
                            }
                        }
                        break;
                    default:
                        {
                            PointF point = new PointF(area.Width / 2 - size.Width / 2, area.Height / 2 - size.Height / 2);
                            g.DrawString(Text, Font, brush, point);
                            drawSubText(g, brush, 10.0f, sub => new PointF(area.Width / 2 - sub.Width / 2, point.Y + size.Height));
                        }
                        break;
                }
            }
        }

        private void drawSubText(Graphics g, Brush brush, float fontSize, Func<SizeF, PointF> position)
        {
            if (string.IsNullOrEmpty(m_strSubText)) return;
            if (m_SubFont == null)
            {
                m_SubFont = new Font(Font.Name, fontSize, FontStyle.Regular);
            }
            g.DrawString(m_strSubText, m_SubFont, brush, position(g.MeasureString(m_strSubText, m_SubFont)));
        }
    }
}
