/*
 * Implements an image button on top of PictureBox. Mouse, resize and enabled changes update the
 * hover and down flags and call updateImage. updateImage asks the virtual currentNinePatchImage
 * for the state's nine-patch and stores ImageSizeOf(Width, Height) in Image, which PictureBox
 * paints. OnPaint then writes Text over it. IButtonControl lets a form use it as its accept or
 * cancel button, and OnClick copies DialogResult to the owning form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TRControls
{
    /// <summary>
    /// 상태(보통, 눌림, 마우스 올림)별 나인패치 이미지를 컨트롤 크기에 맞춰 그리고 그 위에 Text를 가운데 쓰는 이미지 버튼.
    /// </summary>
    [DesignerCategory("Code")]
    public class TRNinePatchImageButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// Protected state is read by the subclass override of currentNinePatchImage.
        /// </summary>
        protected TRNinePatchImage m_NormalImage;
        protected TRNinePatchImage m_DownImage;
        protected TRNinePatchImage m_HoverImage;
        protected bool hover;
        protected bool down;
        private bool _isDefault;

        public TRNinePatchImageButton()
        {
            // With Normal size mode the image is drawn unscaled at the top-left, so updateImage
            // must supply an image already sized to the control.
            SizeMode = PictureBoxSizeMode.Normal;
        }

        public DialogResult DialogResult { get; set; } = DialogResult.None;

        public ImageLayout mImageLayout { get; set; } = ImageLayout.None;

        /// <summary>
        /// Same value as mImageLayout under a second name.
        /// </summary>
        public ImageLayout ImageLayout
        {
            get => mImageLayout;
            set => mImageLayout = value;
        }

        public TRNinePatchImage NormalImage
        {
            get => m_NormalImage;
            set { m_NormalImage = value; updateImage(); }
        }

        public TRNinePatchImage DownImage
        {
            get => m_DownImage;
            set { m_DownImage = value; updateImage(); }
        }

        public TRNinePatchImage HoverImage
        {
            get => m_HoverImage;
            set { m_HoverImage = value; updateImage(); }
        }

        /// <summary>
        /// Text is re-exposed to the designer and repaints on change, because it is drawn here
        /// rather than by PictureBox.
        /// </summary>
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

        /// <summary>
        /// Assigns all three states and then builds the displayed image once.
        /// </summary>
        public void setImage(TRNinePatchImage normalImage, TRNinePatchImage downImage, TRNinePatchImage hoverImage)
        {
            m_NormalImage = normalImage;
            m_DownImage = downImage;
            m_HoverImage = hoverImage;
            updateImage();
        }

        /// <summary>
        /// 현재 상태에 맞는 나인패치 이미지. 해당 상태 이미지가 없으면 보통 이미지.
        /// </summary>
        protected virtual TRNinePatchImage currentNinePatchImage()
        {
            // Pressed wins over hover. A missing state image falls back to the normal image, and
            // null is returned if that is missing too.
            if (down && m_DownImage != null) return m_DownImage;
            if (hover && m_HoverImage != null) return m_HoverImage;
            return m_NormalImage;
        }

        protected void updateImage()
        {
            TRNinePatchImage nine = currentNinePatchImage();
            // When no nine-patch is available, Image becomes null and OnPaint draws only a border.
            Image = nine?.ImageSizeOf(Width, Height);
            Invalidate();
        }

        public void NotifyDefault(bool value)
        {
            _isDefault = value;
        }

        public void PerformClick()
        {
            // Goes through OnClick so that keyboard activation from the form also applies
            // DialogResult.
            OnClick(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            // The base handler runs first, so Width and Height already have their new values when
            // the image is rebuilt.
            base.OnResize(e);
            updateImage();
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
            // Leaving clears down as well, so a drag out of the control drops the pressed image.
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

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            // DialogResult.None leaves the form's result untouched. Any other value is assigned to
            // the form, which closes a form shown modally.
            if (form != null && DialogResult != DialogResult.None)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            updateImage();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base call paints the background and Image; the text is drawn afterwards on top
            // of them.
            base.OnPaint(pe);
            if (Image == null)
            {
                // 이미지가 없으면 배경색 위에 테두리만 그린다.
                ControlPaint.DrawBorder(pe.Graphics, ClientRectangle, ControlPaint.Dark(BackColor.A == 0 ? SystemColors.Control : BackColor), ButtonBorderStyle.Solid);
            }
            drawText(pe.Graphics);
        }

        protected virtual void drawText(Graphics g)
        {
            if (string.IsNullOrEmpty(Text) || Font == null) return;
            // Disabled text is drawn in a much lighter shade of ForeColor.
            Color color = Enabled ? ForeColor : ControlPaint.LightLight(ForeColor);
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, color,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
