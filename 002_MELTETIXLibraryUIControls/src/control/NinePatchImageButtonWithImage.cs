/*
 * A WinForms button built on PictureBox. It swaps its displayed Image among nine-patch images
 * rendered at the control's current size, choosing by hover, press, checked and enabled state. On
 * top of that image it draws an optional overlay picture and text in one of several layouts. Mouse
 * overrides and PreProcessMessage keyboard handling both go through OnMouseDown/OnMouseUp to
 * update the hover and down flags. Each image change goes through setCurrentNinePathImage, which
 * records the chosen nine-patch so that OnResize can render it again at the new size. The first
 * Bounds seen on resize become the reference size for scaling the overlay position and the text
 * margins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing.Drawing2D;
using MELTETIX.Library.UIControls.common;
using MELTETIX.Library.UIControls.image;
namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// Makes the class open in code view rather than the designer surface. Click, DialogResult and
    /// default-button handling come from IButtonControl on top of PictureBox's image display.
    /// </summary>
    [DesignerCategory("Code")]
    public class NinePatchImageButtonWithImage : PictureBox, IButtonControl
    {
        /// <summary>
        /// Text layouts that OnPaint chooses between through m_eDrawTextType. TYPE_0 puts the main
        /// text and sub text side by side. MULTI_THREE_LINE splits Text into chunks of seven
        /// characters.
        /// </summary>
        public enum E_DrawTextType
        {
            DEFAULT,

            LEFT,

            TYPE_0,

            MULTI_THREE_LINE,

            CENTER

        };

        /// <summary>
        /// Font for m_strSubText. OnPaint creates it on first need and then reuses it in every
        /// layout, so its default size (10 or 12) comes from whichever layout needed it first.
        /// </summary>
        protected Font m_SubFont;


        /// <summary>
        /// Public field read in every OnPaint call to pick the text layout. Changing it does not
        /// invalidate the control by itself.
        /// </summary>
        public E_DrawTextType m_eDrawTextType = E_DrawTextType.DEFAULT;

        /// <summary>
        /// Horizontal text offset, given in the coordinates of mInitialBounds. The scaled value
        /// actually used for drawing is kept in mDrawTextMargin.
        /// </summary>
        private int mTextMarginX;

        private int mTextMarginY;

        /// <summary>
        /// Text offset after scaling by current size over initial size. It is recomputed when
        /// either margin changes and on every resize.
        /// </summary>
        private Point mDrawTextMargin = Point.Empty;



        private bool mChecked;

        /// <summary>
        /// Reference size for scaling. OnResize fills it from Bounds when it is still empty, and
        /// the overlay bounds and text margins are scaled against it.
        /// </summary>
        private Rectangle mInitialBounds = Rectangle.Empty;



        /// <summary>
        /// Overlay image rectangle in initial-bounds coordinates. mImageButtonDrawBounds is that
        /// rectangle scaled to the current size.
        /// </summary>
        private Rectangle mImageButtonBounds = Rectangle.Empty;

        private Rectangle mImageButtonDrawBounds = Rectangle.Empty;

        private Image mImageButton;



        private DialogResult m_DialogResult = DialogResult.None;

        /// <summary>
        /// The nine-patch last picked by setCurrentNinePathImage. OnResize renders it again so the
        /// displayed image follows size changes.
        /// </summary>
        private NinePatchImage m_trNinePatchImage = null;

        protected NinePatchImage m_HoverImage;

        protected NinePatchImage m_DownImage;

        protected NinePatchImage m_NormalImage;

        protected NinePatchImage m_CheckedImage;

        /// <summary>
        /// Win32 key message identifiers that PreProcessMessage checks.
        /// </summary>
        protected const int WM_KEYDOWN = 0x0100;

        protected const int WM_KEYUP = 0x0101;

        /// <summary>
        /// Set by OnMouseMove and cleared by OnMouseLeave. OnMouseUp reads it to choose between the
        /// hover image and the normal image.
        /// </summary>
        protected bool hover;

        protected bool down;

        protected bool isDefault;

        /// <summary>
        /// Set when the space key goes down. The key-up of space, Escape or Tab is only acted on
        /// while it is set. Escape, Tab and a focus loss are the only things that clear it.
        /// </summary>
        private bool holdingSpace;

        private System.ComponentModel.IContainer components;

        public int TextMarginX
        {
            get
            {
                return mTextMarginX;
            }
            set
            {
                mTextMarginX = value;
                // Recomputed right away so the scaled margin takes effect on the next paint
                // without waiting for a resize.
                mDrawTextMargin = getDrawTextMargin();
            }
        }

        public int TextMarginY
        {
            get
            {
                return mTextMarginY;
            }
            set
            {
                mTextMarginY = value;
                mDrawTextMargin = getDrawTextMargin();
            }
        }

        /// <summary>
        /// Setting it picks the image in this order: checked image if checked, then the down image
        /// while pressed, otherwise the normal image. A disabled control always gets the normal
        /// image. Then it invalidates.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.mChecked;
            }
            set
            {
                this.mChecked = value;
                if ( this.Enabled == true)
                {
                    if (this.mChecked)
                    {
                        this.Image = setCurrentNinePathImage(this.m_CheckedImage);
                    }
                    else
                    {
                        if (this.down)
                        {
                            this.Image = setCurrentNinePathImage(this.m_DownImage);
                        }
                        else
                        {
                            this.Image = setCurrentNinePathImage(this.m_NormalImage);
                        }
                    }
                }
                else
                {
                    this.Image = setCurrentNinePathImage(this.m_NormalImage);
                }

                this.Invalidate();
            }
        }

        public Rectangle InitialBounds
        {
            get
            {
                return mInitialBounds;
            }
            set
            {
                mInitialBounds = value;
            }
        }

        /// <summary>
        /// The bounds are computed only the first time, while ImageButtonBounds is still empty.
        /// They come from mInitialBounds as it stands at that moment, so set InitialBounds or let
        /// the first resize happen before assigning the image.
        /// </summary>
        public Image ImageButton
        {
            get
            {
                return mImageButton;
            }
            set
            {
                mImageButton = value;
                if (ImageButtonBounds == Rectangle.Empty)
                {
                    ImageButtonBounds = getButtonImageBounds();
                }
            }
        }

        public Rectangle ImageButtonBounds
        {
            get
            {
                return mImageButtonBounds;
            }
            set
            {
                mImageButtonBounds = value;
                // The backing field is written first because getButtonImageDrawBounds reads
                // ImageButtonBounds.
                mImageButtonDrawBounds = getButtonImageDrawBounds();
            }
        }



        /// <summary>
        /// Renders a nine-patch at the control size without making it current. It returns null for
        /// a null input or when rendering throws.
        /// </summary>
        protected Image getImage(ref NinePatchImage ninePatchImage)
        {
            try
            {
                if (ninePatchImage == null)
                {
                    return null;
                }
                return ninePatchImage.ImageSizeOf(this.Width, this.Height);
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }

        }


        /// <summary>
        /// Single path for every state image change. It records the nine-patch as current, then
        /// renders it at Width by Height. If rendering returns null it falls back to the
        /// nine-patch's getImage. On an exception it clears the current record and returns null, so
        /// the caller assigns a null Image.
        /// </summary>
        protected Image setCurrentNinePathImage(NinePatchImage ninePatchImage)
        {
            try
            {
                m_trNinePatchImage = ninePatchImage;
                if (m_trNinePatchImage == null)
                {
                    return null;
                }
                Image image = m_trNinePatchImage.ImageSizeOf(this.Width, this.Height);
                if (image == null)
                {
                    return m_trNinePatchImage.getImage();
                }
                return image;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                m_trNinePatchImage = null;
                return null;
            }
        }


        /// <summary>
        /// Public backing property for ImageLayout. OnPaint only acts on the Stretch value, and the
        /// enum default does not trigger the extra stretch pass.
        /// </summary>
        public ImageLayout mImageLayout { get; set; }

        public ImageLayout ImageLayout
        {
            get
            {
                return mImageLayout;
            }
            set
            {
                mImageLayout = value;
            }
        }

        public DialogResult DialogResult
        {
            get
            {
                return m_DialogResult;
            }
            set
            {
                m_DialogResult = value;
            }
        }

        /// <summary>
        /// Called by the form when the button becomes or stops being its default button. Only the
        /// flag is stored.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            this.isDefault = value;
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// A DialogResult other than None is copied to the owning form before Click is raised.
        /// Showing the form as a dialog then closes it with that result.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null && m_DialogResult != DialogResult.None)
            {
                form.DialogResult = m_DialogResult;
            }
            base.OnClick(e);
        }

        [Category("Appearance"), Description("Image to show when the button is hovered over.")]
        public NinePatchImage HoverImage
        {
            get
            {
                return this.m_HoverImage;
            }
            set
            {
                this.m_HoverImage = value;
                // Only replaces the shown image when the button is currently hovered. Otherwise
                // the new image shows on the next mouse move.
                if (this.hover)
                {
                    this.Image = setCurrentNinePathImage(value);
                }

            }
        }

        [Category("Appearance"), Description("Image to show when the button is depressed.")]
        public NinePatchImage DownImage
        {
            get
            {
                return this.m_DownImage;
            }
            set
            {
                this.m_DownImage = value;
                if (this.down)
                {
                    this.Image = setCurrentNinePathImage(value);
                }

            }
        }

        [Category("Appearance"), Description("Image to show when the button is not in any other state.")]
        public NinePatchImage NormalImage
        {
            get
            {
                return this.m_NormalImage;
            }
            set
            {
                m_NormalImage = value;
                if (this.hover == false && this.down == false)
                {
                    this.Image = setCurrentNinePathImage(value);
                }

            }
        }

        /// <summary>
        /// Despite its name, this stores into m_CheckedImage, which Checked and the mouse handlers
        /// show while Checked is true. The setter also makes it the current image at once, whatever
        /// the state.
        /// </summary>
        [Category("Appearance"), Description("Image to show when the button is not in any other state.")]
        public NinePatchImage DisabledImage
        {
            get
            {
                return this.m_CheckedImage;
            }
            set
            {
                this.m_CheckedImage = value;
                this.Image = setCurrentNinePathImage(value);
            }
        }

        /// <summary>
        /// These attributes make Text visible in the property grid and serialized by the designer.
        /// OnPaint draws it.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance"), Description("The text associated with the control.")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance"), Description("The font used to display text in the control.")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        [Description("Controls how the ImageButton will handle image placement and control sizing.")]
        public new PictureBoxSizeMode SizeMode
        {
            get
            {
                return base.SizeMode;
            }
            set
            {
                base.SizeMode = value;
            }
        }

        [Description("Controls what type of border the ImageButton should have.")]
        public new BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }
        /// <summary>
        /// Hidden and not serialized because the state logic assigns Image on every hover, press
        /// and resize. A value set at design time would be replaced.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string ImageLocation
        {
            get
            {
                return base.ImageLocation;
            }
            set
            {
                base.ImageLocation = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image ErrorImage
        {
            get
            {
                return base.ErrorImage;
            }
            set
            {
                base.ErrorImage = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image InitialImage
        {
            get
            {
                return base.InitialImage;
            }
            set
            {
                base.InitialImage = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool WaitOnLoad
        {
            get
            {
                return base.WaitOnLoad;
            }
            set
            {
                base.WaitOnLoad = value;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.hover = true;
            if (this.Enabled == true)
            {
                if (this.Checked)
                {
                    this.Image = setCurrentNinePathImage(this.m_CheckedImage);
                }
                else
                {
                    if (this.down)
                    {
                        if (this.m_DownImage != null)
                        {
                            // Compares by reference against a freshly rendered down image and
                            // assigns only when they differ. This relies on what ImageSizeOf
                            // returns for repeated calls.
                            if (this.Image != this.setCurrentNinePathImage(this.m_DownImage))
                            {
                                this.Image = setCurrentNinePathImage(this.m_DownImage);
                            }
                        }
                    }
                    else
                    {
                        // With no hover image the normal image is shown, so hover just keeps the
                        // resting look.
                        if (this.m_HoverImage != null)
                        {
                            this.Image = setCurrentNinePathImage(this.m_HoverImage);
                        }
                        else
                        {
                            this.Image = setCurrentNinePathImage(this.m_NormalImage);
                        }
                    }
                }
            }
            else
            {
                this.Image = setCurrentNinePathImage(this.m_NormalImage);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Leaving clears hover and falls back to the checked or normal image even while the button
        /// is held down.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.hover = false;
            if (this.Enabled == true)
            {
                if (this.Checked)
                {
                    this.Image = setCurrentNinePathImage(this.m_CheckedImage);
                }
                else
                {
                    this.Image = setCurrentNinePathImage(this.m_NormalImage);
                }
            }
            else
            {
                this.Image = setCurrentNinePathImage(this.m_NormalImage);
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.Focus();
            // Runs the release path first so the state starts from released before the pressed
            // image is applied. MouseUp and MouseDown handlers are not raised for the OnMouseUp(null)
            // and OnMouseDown(null) calls in this class.
            OnMouseUp(null);
            this.down = true;
            if (this.Enabled == true)
            {
                if (this.Checked)
                {
                    this.Image = setCurrentNinePathImage(this.m_CheckedImage);
                }
                else
                {
                    // With no down image the image that OnMouseUp(null) just set stays, so
                    // pressing shows no visual change.
                    if (this.m_DownImage != null)
                    {
                        this.Image = setCurrentNinePathImage(this.m_DownImage);
                    }
                }
            }
            else
            {
                this.Image = setCurrentNinePathImage(this.m_NormalImage);
            }
            // A null argument marks a synthetic call from the keyboard or focus code. The base
            // handler is skipped so that no MouseDown event is raised.
            if (e != null)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.down = false;
            if (this.Enabled == true)
            {
                if (this.Checked)
                {
                    this.Image = setCurrentNinePathImage(this.m_CheckedImage);
                }
                else
                {
                    // While hovered but with no hover image, the image is left as it was, which
                    // may still be the down image.
                    if (this.hover)
                    {
                        if (this.m_HoverImage != null)
                        {
                            this.Image = setCurrentNinePathImage(this.m_HoverImage);
                        }
                    }
                    else
                    {
                        this.Image = setCurrentNinePathImage(this.m_NormalImage);
                    }
                }
            }
            else
            {
                this.Image = setCurrentNinePathImage(this.m_NormalImage);
            }
            if (e != null)
            {
                base.OnMouseUp(e);
            }
        }


        /// <summary>
        /// Gives keyboard access to the button. Space acts like a press held until release:
        /// key-down calls OnMouseDown(null), and key-up calls OnMouseUp(null) and then clicks.
        /// Enter clicks right on key-down with no pressed look. Returning true marks the message as
        /// handled so it is not processed further.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == WM_KEYUP)
            {
                if (this.holdingSpace)
                {
                    // 32 is the virtual-key code for the space bar.
                    if ((int)msg.WParam == 32)
                    {
                        this.OnMouseUp(null);
                        PerformClick();
                        return true;
                    }
                    else if ((int)msg.WParam == (int)Keys.Escape || (int)msg.WParam == (int)Keys.Tab)
                    {
                        this.holdingSpace = false;
                        this.OnMouseUp(null);
                        return true;
                    }
                }
                // Key messages not handled above go on to base preprocessing.
                return base.PreProcessMessage(ref msg);
            }
            else if (msg.Msg == WM_KEYDOWN)
            {
                if ((int)msg.WParam == 32)
                {
                    this.holdingSpace = true;
                    this.OnMouseDown(null);
                    return true;
                }
                else if ((int)msg.WParam == (int)Keys.Return)
                {
                    PerformClick();
                    return true;
                }
                return base.PreProcessMessage(ref msg);
            }
            return base.PreProcessMessage(ref msg);
        }

        /// <summary>
        /// Focus moving away in the middle of a space press would otherwise leave the button drawn
        /// as pressed. This cancels the press without a click.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            this.holdingSpace = false;
            OnMouseUp(null);
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Paints in three layers: the state image (stretched again over the whole control when
        /// ImageLayout is Stretch), then the overlay image at its scaled bounds, then Text and
        /// m_strSubText in the chosen layout. Text positions are centered on the state image when
        /// there is one, else on the control. Integer division is used on those sizes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.Image != null)
            {
                if (this.ImageLayout == ImageLayout.Stretch)
                {
                    pe.Graphics.DrawImage(this.Image, 0, 0, this.Width, this.Height);
                }
            }

            if (mImageButton != null)
            {
                InterpolationMode mode = pe.Graphics.InterpolationMode;
                // High-quality bicubic sampling only while drawing the overlay, because its scaled
                // size differs from its source size. The previous mode is restored for the rest of
                // the paint.
                pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                pe.Graphics.DrawImage(mImageButton, mImageButtonDrawBounds);
                pe.Graphics.InterpolationMode = mode;
            }

            if (string.IsNullOrEmpty(this.Text) == false && pe != null && this.Font != null)
            {
                
                // Disabled text gets the fore color lightened twice instead of a fixed gray. The
                // disabled look therefore follows ForeColor.
                Color ForeColorToUse = this.Enabled ? this.ForeColor : ControlPaint.LightLight(ControlPaint.LightLight(this.ForeColor));
               
                switch (m_eDrawTextType)
                {
                    case E_DrawTextType.LEFT:
                        {
                            SolidBrush b0 = new SolidBrush(ForeColorToUse);
                            SizeF size0 = pe.Graphics.MeasureString(this.Text, this.Font);
                            PointF point0;
                            if (this.Image != null)
                            {
                                // Text starts at the left edge and is centered vertically. The sub
                                // text below it is centered horizontally instead.
                                point0 = new PointF(0, this.Image.Height / 2 - size0.Height / 2);
                            }
                            else
                            {
                                point0 = new PointF(0, this.Height / 2 - size0.Height / 2);
                            }
                            pe.Graphics.DrawString(this.Text, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);

                            if( string.IsNullOrEmpty( m_strSubText ) == false )
                            {

                                // The sub text starts right below the main text: main top plus
                                // measured main height.
                                float y = point0.Y + size0.Height;

                                if (m_SubFont == null)//为空则默认
                                    m_SubFont = new System.Drawing.Font(this.Font.Name, 10, FontStyle.Regular);//换行默认大小小一点
                                size0 = pe.Graphics.MeasureString(m_strSubText, m_SubFont);

                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size0.Width / 2, y);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size0.Width / 2, y);
                                }
                                pe.Graphics.DrawString(m_strSubText, m_SubFont, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                            }
                        }
                        break;
                    case E_DrawTextType.TYPE_0:
                        {
                            SolidBrush b0 = new SolidBrush(ForeColorToUse);
                            SizeF size0 = pe.Graphics.MeasureString(this.Text, this.Font);
                            PointF point0;
                            if (this.Image != null)
                            {
                                // x is half the width minus the full text width, so the main text
                                // ends at the horizontal center. The sub text is placed to its
                                // right.
                                point0 = new PointF(this.Image.Width / 2 - size0.Width, this.Image.Height / 2 - size0.Height / 2);
                            }
                            else
                            {
                                point0 = new PointF(this.Width / 2 - size0.Width, this.Height / 2 - size0.Height / 2);
                            }
                            pe.Graphics.DrawString(this.Text, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);

                            if (string.IsNullOrEmpty(m_strSubText) == false)
                            {

                                // The sub text starts four pixels after the main text ends,
                                // measured before the margin offset is added.
                                float x_next = point0.X + size0.Width + 4;

                                if (m_SubFont == null)//为空则默认
                                    m_SubFont = new System.Drawing.Font(this.Font.Name, 12, FontStyle.Regular);
                                size0 = pe.Graphics.MeasureString(m_strSubText, m_SubFont);

                                if (this.Image != null)
                                {
                                    point0 = new PointF(x_next, this.Image.Height / 2 - size0.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(x_next, this.Height / 2 - size0.Height / 2);
                                }
                                pe.Graphics.DrawString(m_strSubText, m_SubFont, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                            }
                        }
                        break;
                    case E_DrawTextType.MULTI_THREE_LINE:
                        {
                            SolidBrush b0 = new SolidBrush(ForeColorToUse);
                            PointF point0;

                            // Chunk length in characters. The number of lines is the ceiling of
                            // Length over 7. For example, 16 characters give 16 % 7 = 2, so count
                            // = 2 + 1 = 3.
                            int one_lenth = 7;
                            int Length = Text.Length;
                            int mod = Length % one_lenth;

                            int count = Length / one_lenth + (mod > 0 ? 1 : 0);
   

                            // One chunk (1 to 7 characters) is centered in both directions, the
                            // same as the default layout without sub text.
                            if (count == 1)
                            {
                                SizeF size1 = pe.Graphics.MeasureString(this.Text, this.Font);
                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size1.Width / 2, this.Image.Height / 2 - size1.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size1.Width / 2, this.Height / 2 - size1.Height / 2);
                                }
                                pe.Graphics.DrawString(this.Text, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                            }
                            else if ( count == 2 )
                            {
                                // Two lines: the first 7 characters, then the rest, centered at
                                // one third and two thirds of the height. For a 10-character text
                                // and Height 50, the centers are 50/3 = 16 and 50/3*2 = 32 because
                                // of integer division.
                                string strTemp0 = this.Text.Substring(0, one_lenth);
                                SizeF size2 = pe.Graphics.MeasureString(strTemp0, this.Font);
                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size2.Width / 2, this.Image.Height / 3 - size2.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size2.Width / 2, this.Height / 3 - size2.Height / 2);
                                }
                                pe.Graphics.DrawString(strTemp0, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                                strTemp0 = this.Text.Substring(one_lenth, Text.Length - one_lenth);
                                size2 = pe.Graphics.MeasureString(strTemp0, this.Font);
                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size2.Width / 2, this.Image.Height / 3 * 2 - size2.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size2.Width / 2, this.Height / 3 * 2 - size2.Height / 2);
                                }
                                pe.Graphics.DrawString(strTemp0, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);

                            }
                            else if (count >= 3)
                            {
                                // Three lines centered at quarter, half and three-quarter height.
                                // For Height 60 those are 15, 30 and 45.
                                string strTemp0 = this.Text.Substring(0, one_lenth);
                                SizeF size3 = pe.Graphics.MeasureString(strTemp0, this.Font);
                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size3.Width / 2, this.Image.Height / 4 - size3.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size3.Width / 2, this.Height / 4 - size3.Height / 2);
                                }
                                pe.Graphics.DrawString(strTemp0, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                                strTemp0 = this.Text.Substring(one_lenth, one_lenth);
                                size3 = pe.Graphics.MeasureString(strTemp0, this.Font);
                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size3.Width / 2, this.Image.Height / 4 * 2 - size3.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size3.Width / 2, this.Height / 4 * 2 - size3.Height / 2);
                                }
                                pe.Graphics.DrawString(strTemp0, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                                // The third line takes every character from index 14 to the end. A
                                // 25-character text puts 11 characters on it, and nothing wraps
                                // beyond three lines.
                                strTemp0 = this.Text.Substring(one_lenth * 2, Text.Length - one_lenth * 2);
                                size3 = pe.Graphics.MeasureString(strTemp0, this.Font);
                                if (this.Image != null)
                                {
                                    point0 = new PointF(this.Image.Width / 2 - size3.Width / 2, this.Image.Height / 4 * 3 - size3.Height / 2);
                                }
                                else
                                {
                                    point0 = new PointF(this.Width / 2 - size3.Width / 2, this.Height / 4 * 3 - size3.Height / 2);
                                }
                                pe.Graphics.DrawString(strTemp0, this.Font, b0, point0.X + mDrawTextMargin.X, point0.Y + mDrawTextMargin.Y);
                            }
                        }
                        break;
                    // Both alignments are centered, so the drawing point given to DrawString is
                    // the center of the text rather than its top-left corner.
                    case E_DrawTextType.CENTER:
                        {
                            StringFormat tf = new StringFormat();
                            tf.Alignment = StringAlignment.Center;
                            tf.LineAlignment = StringAlignment.Center;
                            SolidBrush b0 = new SolidBrush(ForeColorToUse);
                            SizeF size = pe.Graphics.MeasureString(this.Text, this.Font);
                            PointF point;
                            if (this.Image != null) ///有图保持图装中部
                                point = new PointF(this.Image.Width / 2 - size.Width / 2, this.Image.Height / 2 - size.Height / 2);
                            else
                                point = new PointF(this.Width / 2 - size.Width / 2, this.Height / 2 - size.Height / 2);
                            // The main text is centered on the control center itself. The Image
                            // size and mDrawTextMargin are not used here. The point computed above
                            // only places the sub text.
                            pe.Graphics.DrawString(this.Text, this.Font, b0, this.Width / 2, this.Height / 2, tf);

                            if (string.IsNullOrEmpty(m_strSubText) == false)
                            {
                                float y = point.Y + size.Height;

                                if (m_SubFont == null)//为空则默认
                                    m_SubFont = new System.Drawing.Font(this.Font.Name, 10, FontStyle.Regular);//换行默认大小小一点
                                size = pe.Graphics.MeasureString(m_strSubText, m_SubFont);

                                if (this.Image != null)
                                {
                                    point = new PointF(this.Image.Width / 2 - size.Width / 2, y);
                                }
                                else
                                {
                                    point = new PointF(this.Width / 2 - size.Width / 2, y);
                                }
                                // Adding half the measured size turns the top-left position into a
                                // center, which the centered StringFormat needs. The sub text
                                // therefore lands in the same place as in the default layout.
                                pe.Graphics.DrawString(m_strSubText, m_SubFont, b0, point.X + size.Width / 2 + mDrawTextMargin.X, point.Y + size.Height / 2 + mDrawTextMargin.Y, tf);
                            }
                        }
                        break;
                    // DEFAULT and any unlisted value: main text centered on the image or control,
                    // sub text centered just below it.
                    default:
                        {
                            SolidBrush b0 = new SolidBrush(ForeColorToUse);
                            SizeF size = pe.Graphics.MeasureString(this.Text, this.Font);
                            PointF point;
                            if (this.Image != null) ///有图保持图装中部
                                point = new PointF(this.Image.Width / 2 - size.Width / 2, this.Image.Height / 2 - size.Height / 2);
                            else
                                point = new PointF(this.Width / 2 - size.Width / 2, this.Height / 2 - size.Height / 2);
                            pe.Graphics.DrawString(this.Text, this.Font, b0, point.X + mDrawTextMargin.X, point.Y + mDrawTextMargin.Y);

                            if (string.IsNullOrEmpty(m_strSubText) == false)
                            {
                                float y = point.Y + size.Height;

                                if (m_SubFont == null)//为空则默认
                                    m_SubFont = new System.Drawing.Font(this.Font.Name, 10, FontStyle.Regular);//换行默认大小小一点
                                size = pe.Graphics.MeasureString(m_strSubText, m_SubFont);

                                if (this.Image != null)
                                {
                                    point = new PointF(this.Image.Width / 2 - size.Width / 2, y);
                                }
                                else
                                {
                                    point = new PointF(this.Width / 2 - size.Width / 2, y);
                                }
                                pe.Graphics.DrawString(m_strSubText, m_SubFont, b0, point.X + mDrawTextMargin.X, point.Y + mDrawTextMargin.Y);
                            }
                        }
                        break;
                }//end switch
            }
        }

        /// <summary>
        /// After the size changes, the current nine-patch is rendered again at the new Width and
        /// Height, or the checked image when enabled and checked. The first non-empty call stores
        /// Bounds as the reference size. It then rescales the overlay bounds and text margins
        /// against that reference.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.Enabled == true)
            {
                if (this.Checked)
                {
                    this.Image = setCurrentNinePathImage(this.m_CheckedImage);
                }
                else
                {
                    this.Image = setCurrentNinePathImage(this.m_trNinePatchImage);
                }
            }
            else
            {
                this.Image = setCurrentNinePathImage(this.m_trNinePatchImage);
            }

            if (this.mInitialBounds == Rectangle.Empty)
            {
                this.mInitialBounds = this.Bounds;
            }
            mImageButtonDrawBounds = getButtonImageDrawBounds();
            mDrawTextMargin = getDrawTextMargin();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh repaints right away, so new text shows before TextChanged handlers run.
            this.Refresh();
            base.OnTextChanged(e);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns null when the file does not exist or cannot be loaded as an image. The exception
        /// message is only written to the console.
        /// </summary>
        private Image loadImage(string strImageFilePathName)
        {
            try
            {
                if (System.IO.File.Exists(strImageFilePathName) == false)
                {
                    return null;
                }
                Image image = Image.FromFile(strImageFilePathName);
                return image;
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        private NinePatchImage loadNinePatchImage(string strImageFilePathName)
        {
            try
            {
                Image image = loadImage(strImageFilePathName);
                if( image == null )
                {
                    return null;
                }
                NinePatchImage ninePatchImage = new NinePatchImage(image);
                return ninePatchImage;
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Centers the overlay image inside the initial size, rounding half up. For example, a
        /// 100x40 initial size and a 24x24 image give x = (76 / 2 + 0.5) → 38 and y = (16 / 2 +
        /// 0.5) → 8. Returns Empty when there is no image.
        /// </summary>
        private Rectangle getButtonImageBounds()
        {
            try
            {
                if (mImageButton != null)
                {
                    return new Rectangle(
                        (int)(((float)mInitialBounds.Width - (float)mImageButton.Width) / 2 + 0.5f),
                        (int)(((float)mInitialBounds.Height - (float)mImageButton.Height) / 2 + 0.5f),
                        mImageButton.Width,
                        mImageButton.Height
                    );
                }
            }
            catch (Exception )
            {

            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Scales the overlay rectangle from initial to current size while keeping its aspect
        /// ratio. The smaller of the two ratios sets the size, and the result is centered inside
        /// the box the unequal ratios would give. Example: initial 100x40, bounds (38,8,24,24),
        /// current 200x40. The ratios are 2 and 1, the box is 48x24 and the real size is 24x24.
        /// offsetX = 12, so the result is (88,8,24,24).
        /// </summary>
        private Rectangle getButtonImageDrawBounds()
        {
            try
            {
                if (ImageButtonBounds != Rectangle.Empty)
                {
                    float xRatio = (float)this.Size.Width / (float)mInitialBounds.Width;
                    float yRatio = (float)this.Size.Height / (float)mInitialBounds.Height;

                    float itemSizeRatio = (float)ImageButtonBounds.Width / (float)ImageButtonBounds.Height;
                    int drawItemWidth = (int)(ImageButtonBounds.Width * xRatio + 0.5f);
                    int drawItemHeight = (int)(ImageButtonBounds.Height * yRatio + 0.5f);
                    int realItemWidth = (int)(ImageButtonBounds.Width * (xRatio > yRatio ? yRatio : xRatio) + 0.5f);
                    // Height comes from the aspect ratio rather than from yRatio, so the overlay
                    // is never stretched unevenly.
                    int realItemHeight = (int)(realItemWidth / itemSizeRatio + 0.5f);
                    int offsetX = (int)((float)(drawItemWidth - realItemWidth) / 2);
                    int offsetY = (int)((float)(drawItemHeight - realItemHeight) / 2);

                    return new Rectangle(
                        (int)(ImageButtonBounds.X * xRatio + 0.5f) + offsetX,
                        (int)(ImageButtonBounds.Y * yRatio + 0.5f) + offsetY,
                        realItemWidth,
                        realItemHeight
                    );

                   
                   
                }
            }
            catch (Exception )
            {

            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Scales the margins by current size over initial size, rounding half up. For example,
        /// initial width 100, current width 150 and TextMarginX 10 give 15. Before any initial
        /// bounds exist the raw margins are used.
        /// </summary>
        private Point getDrawTextMargin()
        {
            try
            {
                if (mInitialBounds == Rectangle.Empty)
                {
                    return new Point(TextMarginX, TextMarginY);
                }
                else
                {
                    int offsetX;
                    int offsetY;

                    offsetX = (int)((float)this.Width / (float)mInitialBounds.Width * TextMarginX + 0.5f);
                    offsetY = (int)((float)this.Height / (float)mInitialBounds.Height * TextMarginY + 0.5f);

                    return new Point(offsetX, offsetY);
                }
            }
            catch (Exception )
            {
            }
            return Point.Empty;
        }

        /// <summary>
        /// Assignment order matters. DisabledImage always replaces the shown image. Hover and down
        /// replace it only in those states, and NormalImage last shows itself when the button is
        /// neither hovered nor pressed, so an idle button ends up showing the normal image.
        /// </summary>
        public void setImage(NinePatchImage nineNormal, NinePatchImage nineDown, NinePatchImage nineHover, NinePatchImage nineDisabled)
        {
            this.DisabledImage = nineDisabled;
            this.HoverImage = nineHover;
            this.DownImage = nineDown;
            this.NormalImage = nineNormal;
            this.Invalidate();
        }

        public void setImage(NinePatchButtonImageSet ninePatchButtonImageSet )
        {
            // The set's Selected image becomes the down image and Focus becomes the hover image.
            // Disabled goes through DisabledImage into the checked-state field.
            setImage(ninePatchButtonImageSet.Normal, ninePatchButtonImageSet.Selected, ninePatchButtonImageSet.Focus, ninePatchButtonImageSet.Disabled);
        }

        public void setImage(string strNormal, string strDown, string strHover, string strDisabled)
        {
            // Each path is loaded through ImageUtils. What a missing file yields depends on that
            // helper, and the result is passed on to the setter as is.
            setImage(
                ImageUtils.loadNinePatchImage(strNormal),
                ImageUtils.loadNinePatchImage(strDown),
                ImageUtils.loadNinePatchImage(strHover),
                ImageUtils.loadNinePatchImage(strDisabled)
           );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 兼容原NinePatchImageButton

        /// <summary>
        /// Optional second text drawn by the LEFT, TYPE_0, CENTER and default layouts but not by
        /// MULTI_THREE_LINE. An empty string draws nothing.
        /// </summary>
        public string m_strSubText = "";

        #endregion 没有的属性和方法添加
    }
}
