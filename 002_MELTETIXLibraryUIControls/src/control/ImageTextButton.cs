/*
 * Adds state colors and centered text on top of ImageButton by overriding getBackgroundColor and
 * getImageSize. OnPaint draws the text after the base paint, using getTextColor and getTextFont.
 * Selected and its alias Checked repaint on every assignment, and _hover comes from the base
 * class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// 이미지 버튼 위에 Text를 가운데 그린다. 배경과 글자 색은 상태(사용 불가, 선택, 마우스 오버,
    /// 기본) 순서로 정해지고, 상태 색이 Color.Empty이면 BackColor/ForeColor를 쓴다.
    /// </summary>
    public class ImageTextButton : ImageButton
    {
        /// <summary>
        /// Selected colors apply only while SelectMode is DEFAULT, whereas SelectedFont applies
        /// whenever Selected is true.
        /// </summary>
        public enum SelectDrawMode
        {
            /// <summary>
            /// 선택되면 선택 배경색, 선택 글자색, 선택 글꼴로 그린다.
            /// </summary>
            DEFAULT = 0,
        }

        private bool _selected;

        [Category("ImageTextButton Attribute")]
        [Description("선택 상태")]
        [DefaultValue(false)]
        public virtual bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Selected와 같다.
        /// </summary>
        [Browsable(false)]
        public bool Checked
        {
            get { return Selected; }
            set { Selected = value; }
        }

        [Category("ImageTextButton Attribute")]
        [DefaultValue(SelectDrawMode.DEFAULT)]
        public SelectDrawMode SelectMode { get; set; } = SelectDrawMode.DEFAULT;

        [Category("ImageTextButton Attribute")]
        [Description("이미지 크기. 0이면 이미지 원래 크기")]
        public Size ImageSize { get; set; } = Size.Empty;

        [Category("ImageTextButton Attribute")]
        public Color HoverColor { get; set; } = Color.Empty;

        [Category("ImageTextButton Attribute")]
        public Color HoverTextColor { get; set; } = Color.Empty;

        [Category("ImageTextButton Attribute")]
        public Color SelectedColor { get; set; } = Color.Empty;

        [Category("ImageTextButton Attribute")]
        public Color SelectedTextColor { get; set; } = Color.Empty;

        /// <summary>
        /// 선택 글자색. SelectedTextColor가 없을 때 쓴다.
        /// </summary>
        [Category("ImageTextButton Attribute")]
        public Color SelectedForeColor { get; set; } = Color.Empty;

        [Category("ImageTextButton Attribute")]
        [DefaultValue(null)]
        public Font SelectedFont { get; set; }

        [Category("ImageTextButton Attribute")]
        public Color DisableColor { get; set; } = Color.Empty;

        [Category("ImageTextButton Attribute")]
        public Color DisableTextColor { get; set; } = Color.Empty;

        /// <summary>
        /// For example, a selected, hovered button with no SelectedColor shows HoverColor. A
        /// disabled, selected button shows DisableColor, or BackColor if that is empty.
        /// </summary>
        protected override Color getBackgroundColor()
        {
            if (!Enabled)
                return DisableColor.IsEmpty ? BackColor : DisableColor;
            if (Selected && SelectMode == SelectDrawMode.DEFAULT && !SelectedColor.IsEmpty)
                return SelectedColor;
            if (_hover && !HoverColor.IsEmpty)
                return HoverColor;
            return BackColor;
        }

        /// <summary>
        /// In the selected state SelectedTextColor is tried before SelectedForeColor. A disabled
        /// button never shows selected or hover text colors.
        /// </summary>
        protected virtual Color getTextColor()
        {
            if (!Enabled)
                return DisableTextColor.IsEmpty ? ForeColor : DisableTextColor;
            if (Selected && SelectMode == SelectDrawMode.DEFAULT)
            {
                if (!SelectedTextColor.IsEmpty)
                    return SelectedTextColor;
                if (!SelectedForeColor.IsEmpty)
                    return SelectedForeColor;
            }
            if (_hover && !HoverTextColor.IsEmpty)
                return HoverTextColor;
            return ForeColor;
        }

        protected virtual Font getTextFont()
        {
            return (Selected && SelectedFont != null) ? SelectedFont : Font;
        }

        protected override Size getImageSize(Image image)
        {
            return (ImageSize.Width > 0 && ImageSize.Height > 0) ? ImageSize : image.Size;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base paints first so the text lands over the background and image.
            base.OnPaint(pe);
            drawText(pe.Graphics);
        }

        /// <summary>
        /// Text를 Padding 안쪽 가운데에 그린다.
        /// </summary>
        protected virtual void drawText(Graphics graphics)
        {
            if (string.IsNullOrEmpty(Text))
                return;

            // The text area is the client area minus Padding. For example, Width 100, Height 40
            // and Padding 5 on every side give (5, 5, 90, 30).
            Rectangle bounds = new Rectangle(Padding.Left, Padding.Top,
                Width - Padding.Horizontal, Height - Padding.Vertical);
            // Long text wraps inside that area and is centered both ways.
            TextRenderer.DrawText(graphics, Text, getTextFont(), bounds, getTextColor(),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
