/*
 * Both lines use the inherited text color. Text2 uses the same font family at 80 percent of the
 * size, in regular style. Text is always drawn, even when empty.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// 왼쪽에 이미지, 그 오른쪽에 Text와 그 아래 작은 글꼴의 Text2를 두 줄로 그리는 버튼.
    /// </summary>
    public class ImageTextButton2Line : ImageTextButton
    {
        private const int _margin = 10;

        private string _text2 = string.Empty;

        [Category("Appearance")]
        [Description("두 번째 줄 글자")]
        [DefaultValue("")]
        public string Text2
        {
            get { return _text2; }
            set
            {
                _text2 = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>
        /// ButtonImageLayout이 None이면 이미지는 왼쪽 여백 뒤에 세로 가운데로 놓인다.
        /// </summary>
        protected override Rectangle getImageBounds(Image image)
        {
            // Other layouts keep the base class's image placement.
            if (ButtonImageLayout != ImageLayout.None)
                return base.getImageBounds(image);

            Size size = getImageSize(image);
            // For example, Height 60 and a 32 px image give bounds (10, 14, 32, 32).
            return new Rectangle(_margin, (Height - size.Height) / 2, size.Width, size.Height);
        }

        /// <summary>
        /// Text와 Text2를 이미지 오른쪽에 위아래로 붙여 세로 가운데에 그린다.
        /// </summary>
        protected override void drawText(Graphics graphics)
        {
            string text = Text;
            int left = _margin;
            // Text starts after the image only when the image is placed here; otherwise it starts
            // at the margin. In the example above, left is 52.
            if (Image != null && ButtonImageLayout == ImageLayout.None)
                left = getImageBounds(Image).Right + _margin;

            Font font = getTextFont();
            Color color = getTextColor();
            // The smaller font is created on each paint and disposed when the block ends.
            using (Font font2 = new Font(font.FontFamily, font.Size * 0.8f, FontStyle.Regular))
            {
                Size size1 = TextRenderer.MeasureText(graphics, text, font);
                Size size2 = string.IsNullOrEmpty(_text2) ? Size.Empty : TextRenderer.MeasureText(graphics, _text2, font2);
                // The two lines are centered as one block. For example, Height 60 with line
                // heights 20 and 16 gives top 12, so Text fills 12 to 32 and Text2 fills 32 to 48.
                int top = (Height - size1.Height - size2.Height) / 2;

                TextRenderer.DrawText(graphics, text, font,
                    new Rectangle(left, top, Width - left - _margin, size1.Height), color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

                if (!string.IsNullOrEmpty(_text2))
                {
                    TextRenderer.DrawText(graphics, _text2, font2,
                        new Rectangle(left, top + size1.Height, Width - left - _margin, size2.Height), color,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
