/*
 * Extends the nine-patch button with disabled and checked images, an icon drawn under the text,
 * and a text offset. The currentNinePatchImage override adds the new states in front of the base
 * priority, so the inherited updateImage calls pick them up after resize, mouse and enabled
 * changes. The icon bounds and text margins are given for InitialBounds and scaled by the ratio of
 * the current size to that size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 나인패치 이미지 버튼에 체크 상태, 사용 안 함 이미지, 아이콘 이미지(ImageButton)와 글자 여백을 더한 버튼.
    /// 아이콘 위치(ImageButtonBounds)와 글자 여백은 InitialBounds 크기 기준 값이며, 크기가 바뀌면 비율대로 옮겨 그린다.
    /// </summary>
    public class TRNinePatchImageButtonWithImage : TRNinePatchImageButton
    {
        public enum E_DrawTextType
        {
            DEFAULT,
            DrawTextWrapWithVerticalAlignCenter
        }

        /// <summary>
        /// Public field, not a property, so changing it does not repaint by itself.
        /// </summary>
        public E_DrawTextType m_eDrawTextType = E_DrawTextType.DEFAULT;

        private TRNinePatchImage m_DisabledImage;
        private TRNinePatchImage m_CheckedImage;
        private bool _checked;
        private Image _imageButton;
        private Rectangle _imageButtonBounds = Rectangle.Empty;
        private Rectangle _initialBounds = Rectangle.Empty;

        /// <summary>
        /// TextMarginX and TextMarginY are in InitialBounds units and scaled when drawn; changing
        /// them does not invalidate the control.
        /// </summary>
        public int TextMarginX { get; set; }

        public int TextMarginY { get; set; }

        public Rectangle InitialBounds
        {
            get => _initialBounds;
            set { _initialBounds = value; Invalidate(); }
        }

        public Image ImageButton
        {
            get => _imageButton;
            set { _imageButton = value; Invalidate(); }
        }

        public Rectangle ImageButtonBounds
        {
            get => _imageButtonBounds;
            set { _imageButtonBounds = value; Invalidate(); }
        }

        public TRNinePatchImage DisabledImage
        {
            get => m_DisabledImage;
            set { m_DisabledImage = value; updateImage(); }
        }

        /// <summary>
        /// 체크되면 눌림 이미지로 그린다.
        /// </summary>
        public bool Checked
        {
            get => _checked;
            set { _checked = value; updateImage(); }
        }

        public void setImage(TRNinePatchImage normalImage, TRNinePatchImage downImage, TRNinePatchImage hoverImage, TRNinePatchImage disabledImage)
        {
            m_DisabledImage = disabledImage;
            // The down image also serves as the checked image.
            m_CheckedImage = downImage;
            setImage(normalImage, downImage, hoverImage);
        }

        /// <summary>
        /// 상태별 .9.png 파일을 읽어 이미지를 정한다. 읽지 못한 파일은 null로 둔다.
        /// </summary>
        public void setImage(string normalImage, string downImage, string hoverImage, string disabledImage)
        {
            // Each path is loaded independently; a file that cannot be read leaves that state
            // null, and lookup falls back to the normal image.
            setImage(TRControlUtils.loadNinePatchImage(normalImage), TRControlUtils.loadNinePatchImage(downImage),
                TRControlUtils.loadNinePatchImage(hoverImage), TRControlUtils.loadNinePatchImage(disabledImage));
        }

        protected override TRNinePatchImage currentNinePatchImage()
        {
            // Priority: disabled, then checked, then the base order of pressed, hover and normal.
            // A checked button shows its checked image even while hovered.
            if (!Enabled && m_DisabledImage != null) return m_DisabledImage;
            if (_checked && (m_CheckedImage ?? m_DownImage) != null) return m_CheckedImage ?? m_DownImage;
            return base.currentNinePatchImage();
        }

        /// <summary>
        /// The scale is 1 when InitialBounds has no size. For example, with an InitialBounds width
        /// of 100 and a Width of 150 the scale is 1.5, so an icon X of 10 is drawn at 15.
        /// </summary>
        private float scaleX => _initialBounds.Width > 0 ? (float)Width / _initialBounds.Width : 1f;

        private float scaleY => _initialBounds.Height > 0 ? (float)Height / _initialBounds.Height : 1f;

        /// <summary>
        /// 아이콘을 먼저 그리고 그 위에 글자를 쓴다. ImageButtonBounds가 비어 있으면 아이콘을 원래 크기로 가운데 그린다.
        /// </summary>
        protected override void drawText(Graphics g)
        {
            if (_imageButton != null)
            {
                // Empty bounds centre the icon at its own pixel size, without scaling.
                Rectangle bounds = _imageButtonBounds.IsEmpty
                    ? new Rectangle((Width - _imageButton.Width) / 2, (Height - _imageButton.Height) / 2, _imageButton.Width, _imageButton.Height)
                    : new Rectangle((int)(_imageButtonBounds.X * scaleX), (int)(_imageButtonBounds.Y * scaleY), (int)(_imageButtonBounds.Width * scaleX), (int)(_imageButtonBounds.Height * scaleY));
                // The interpolation mode is saved and restored, so the high-quality setting does
                // not carry over to later drawing on the same Graphics.
                InterpolationMode mode = g.InterpolationMode;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(_imageButton, bounds);
                g.InterpolationMode = mode;
            }

            if (string.IsNullOrEmpty(Text) || Font == null) return;
            // Disabled text is lightened twice, so it is paler than in the base button.
            Color color = Enabled ? ForeColor : ControlPaint.LightLight(ControlPaint.LightLight(ForeColor));
            Rectangle rect = ClientRectangle;
            // The whole text rectangle is shifted, so the centre of the text moves by the scaled
            // margin. For example, a TextMarginX of 10 at a scale of 1.5 moves it 15 pixels right.
            rect.Offset((int)(TextMarginX * scaleX), (int)(TextMarginY * scaleY));
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            // The wrap mode breaks text at word boundaries; the default keeps one line and adds an
            // ellipsis.
            flags |= m_eDrawTextType == E_DrawTextType.DrawTextWrapWithVerticalAlignCenter
                ? TextFormatFlags.WordBreak
                : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(g, Text, Font, rect, color, flags);
        }
    }
}
