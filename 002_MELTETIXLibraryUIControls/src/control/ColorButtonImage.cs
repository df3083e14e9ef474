/*
 * Extends ColorButton with an optional image placed beside or above the caption, and draws the
 * whole button itself in OnPaint. The base colour logic sets _color and _textColor, and the
 * updateColor override then calls updateImage. updateImage picks the image for the same state
 * (disabled, pressed, hovered, selected or normal) into _image. OnPaint fills the background shape
 * and places _image according to ImageAligment, reserving the space it takes on the left, the
 * right or the top. It then optionally draws a selection line and lays out the text in the
 * remaining rectangle. FixedSize makes the scaled copy of the image that OnPaint draws when
 * ImageSize is empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    public partial class ColorButtonImage : ColorButton
    {
        /// <summary>
        /// Top and TopCenter share VertialCenter's value (2), so they draw the same way. Bottom and
        /// None have no branch in OnPaint, so no image is drawn and no space is reserved for them.
        /// </summary>
        public enum ImageAligmentMode
        {
            Left = 0,
            Right,
            VertialCenter,
            Bottom,
            Top = VertialCenter,
            TopCenter = VertialCenter,
            None = 99,
        }

        /// <summary>
        /// Only BottomLineColor makes OnPaint draw anything extra for a selected button.
        /// </summary>
        public enum SelectDrawMode
        {
            BottomLineColor,
            /// <summary>
            /// 묶음 버튼: 선택은 Focus 색으로만 보이고 따로 그리는 것은 없다.
            /// </summary>
            GroupButton,
            None = 99,
        }

        /// <summary>
        /// 이미지 배치
        /// </summary>
        private ImageAligmentMode _imageAligmentMode;


        /// <summary>
        /// 이미지
        /// </summary>
        private Image _image;

        #region font

        /// <summary>
        /// 박스 내부 Text 정렬
        /// </summary>
        private StringAlignment _textAlignment = StringAlignment.Center;

        /// <summary>
        /// 선택된 항목 표시 방식
        /// </summary>
        private SelectDrawMode _selectDrawMode = SelectDrawMode.None;
        #endregion

        public ColorButtonImage()
        {
            InitializeComponent();
        }
                
        #region image
        /// <summary>
        /// The image properties are plain auto-properties, so setting one does not repaint.
        /// updateImage, or a setImage overload, must run for the change to show.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button normal _image")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual Image NormalImage { get; set; }
        #endregion
        #region hoverimage
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button _hover _image")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual Image HoverImage { get; set; }
        #endregion
        #region focusimage
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button focus _image")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual Image FocusImage { get; set; }
        #endregion
        #region disableimage
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button disable _image")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual Image DisableImage { get; set; }
        #endregion
        #region selectedimage
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button selected _image")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        public virtual Image SelectedImage { get; set; }
        #endregion


        #region selected
        /// <summary>
        /// Invalidates after the base setter so the bottom selection line appears or disappears at
        /// once.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button selected status")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public override bool Selected
        {
            get => base.Selected;
            set
            {
                base.Selected = value;
                this.Invalidate();
            }
        }
        #endregion

        #region checked
        /// <summary>
        /// Alias for Selected, hidden from the property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Checked
        {
            get
            {
                return Selected;
            }
            set
            {
                Selected = value;
            }
        }
        #endregion

        
        #region panel design
        /// <summary>
        /// Colour of the bottom band drawn when Selected is true and SelectMode is BottomLineColor.
        /// It is Transparent by default, so the band is invisible until this is set.
        /// </summary>
        [System.ComponentModel.Category("ImageTextButton Attribute")]
        [System.ComponentModel.Description("button selected fore color")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public virtual Color SelectedForeColor { get; set; } = Color.Transparent;

        /// <summary>
        /// Defaults to Left because the backing field starts at 0.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button _image aligment color")]
        [System.ComponentModel.DefaultValue(typeof(ImageAligmentMode), "Left")]
        [System.ComponentModel.Browsable(true)]
        public virtual ImageAligmentMode ImageAligment
        {
            get => _imageAligmentMode;
            set
            {
                _imageAligmentMode = value;
                
                this.Invalidate();
            }
        }

        /// <summary>
        /// Inset in pixels from the edge the image sits against; changing it does not repaint by
        /// itself.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button _image padding")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public virtual int ImagePadding { get; set; }

        /// <summary>
        /// Gap added after the left image space before the text rectangle starts.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button Text padding")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public virtual int TextPadding { get; set; }

        /// <summary>
        /// Shifts the text rectangle down without reducing its height.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button Text padding top")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public virtual int TextPaddingTop { get; set; }

        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button Text Aligment")]
        [System.ComponentModel.DefaultValue(typeof(StringAlignment), "Center")]
        [System.ComponentModel.Browsable(true)]
        public virtual StringAlignment TextAlignment
        {
            get => _textAlignment;
            set
            {
                _textAlignment = value;
                
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button _image select fore color  mode")]
        [System.ComponentModel.DefaultValue(typeof(SelectDrawMode), "None")]
        [System.ComponentModel.Browsable(true)]
        public virtual SelectDrawMode SelectMode
        {
            get => _selectDrawMode;
            set
            {
                _selectDrawMode = value;

                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("button image layout")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public virtual ImageLayout ButtonImageLayout { get; set; }

        /// <summary>
        /// Only checked against Size.Empty. When it is empty, the image is scaled into a
        /// Height-sized square by FixedSize; any other value draws the image at its own pixel size.
        /// </summary>
        [System.ComponentModel.Category("ColorButtonImage Attribute")]
        [System.ComponentModel.Description("image Size")]
        [System.ComponentModel.Browsable(true)]
        public virtual Size ImageSize { get; set; }
        #endregion

        #region update
        public override void updateColor()
        {
            // The image is chosen after the base colours, from the same _down, _hover and Selected
            // flags.
            base.updateColor();

            updateImage();
        }

        /// <summary>
        /// Passes straight to the base; updateImage is not called here.
        /// </summary>
        public override void updateColor(common.ButtonColor buttonColor)
        {
            base.updateColor(buttonColor);
        }

        public override void updateThemeColor(ButtonColorThemeMode buttonColorTheme)
        {
            base.updateThemeColor(buttonColorTheme);
        }
        #endregion



        protected override void OnPaint(PaintEventArgs pevent)
        {
            #region background Base
            // Clears the whole client area with BackColor first, so the corners outside a rounded
            // shape show BackColor.
            using (var backgroundBrush = new SolidBrush(this.BackColor))
            {
                pevent.Graphics.FillRectangle(backgroundBrush, this.ClientRectangle);
            }

            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            using (var backgroundBrush = new SolidBrush(_color))
            {
                // With border width 2, halfborderWidth is 1 and the shape rectangle is (1, 1,
                // Width - 3, Height - 3).
                int halfborderWidth = (_borderWidth / 2);
                if (UseRound)
                {
                    // Each corner radius is clamped when it would not fit the height. With Height
                    // 30, border 2 and radius 20, 2*20+2 = 42 >= 30, so the radius becomes
                    // (30-2-1)/2 = 13.
                    int topLeft = (RoundTopLeft * 2) + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundTopLeft;
                    int topRight = (RoundTopRight * 2) + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundTopRight;
                    int bottomLeft = (RoundBottomLeft * 2) + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundBottomLeft;
                    int bottomRight = (RoundBottomRight * 2) + _borderWidth >= this.Height ? (this.Height - _borderWidth - 1) / 2 : RoundBottomRight;
                    using (var backgroundPath = common.GraphicUtils.getRoundedRectangle(new Rectangle(halfborderWidth, halfborderWidth, this.Width - _borderWidth - halfborderWidth, this.Height - _borderWidth - halfborderWidth), topLeft, topRight, bottomRight, bottomLeft))
                    {
                        pevent.Graphics.FillPath(backgroundBrush, backgroundPath);
                        //파트가 존재할경우 Border Width 값 적용
                        if (_borderWidth > 0)
                            pevent.Graphics.DrawPath(new Pen(_borderColor, _borderWidth), backgroundPath);
                    }
                }
                else
                {
                    // With square corners the fill covers the whole control, and any border is
                    // outlined inside it.
                    pevent.Graphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
                    if (_borderWidth > 0)
                    {
                        pevent.Graphics.DrawRectangle(new Pen(_borderColor, halfborderWidth), halfborderWidth, halfborderWidth, this.Width - _borderWidth - halfborderWidth, this.Height - _borderWidth - halfborderWidth);
                    }
                }

            }
            #endregion

            // Pixels taken by the image on the left, on the right and at the top; the text
            // rectangle is reduced by these amounts.
            int imageWidthSpace = 0;
            int imageRightSpace = 0;
            int imageHeightSpace = 0;

            #region image
            if (_image != null)
            {
                pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                
                if (ImageAligment == ImageAligmentMode.Left)
                {
                    if (this.ImageSize == Size.Empty)
                    {
                        int ImgSize = this.Height;
                        // FixedSize returns a new bitmap, so it is disposed after drawing. For
                        // example, a 16x16 image in a 30-pixel-high button is not enlarged because
                        // the scale is capped at 1. It stays 16x16 and is drawn at y = (30-16)/2 =
                        // 7.
                        using (var img = FixedSize(_image, ImgSize, ImgSize, true))
                        {
                            pevent.Graphics.DrawImage(img, ImagePadding, (this.Height - img.Height) / 2, img.Width, img.Height);
                            // Reserves the padding plus the drawn image's height as horizontal
                            // space in front of the text.
                            imageWidthSpace += (ImagePadding + img.Height);
                        }
                    }
                    else
                    {
                        pevent.Graphics.DrawImage(_image, ImagePadding, (this.Height - _image.Height) / 2, _image.Width, _image.Height);
                        imageWidthSpace += (ImagePadding + _image.Width);
                    }
                }
                else if (this.ImageAligment == ImageAligmentMode.Right)
                {
                    if (this.ImageSize == Size.Empty)
                    {
                        int ImgSize = this.Height;
                        using (var img = FixedSize(_image, ImgSize, ImgSize, true))
                        {
                            // Centres the image in a Height-wide square whose right side sits
                            // ImagePadding from the right edge. Only the width of that square is
                            // reserved, without the padding.
                            pevent.Graphics.DrawImage(img, this.Width - ImagePadding - ImgSize + (ImgSize - img.Width) / 2, (ImgSize - img.Height) / 2, img.Width, img.Height);
                        }
                        imageRightSpace += ImgSize;
                    }
                    else
                    {
                        // At natural size the image is right-aligned, and the padding plus the
                        // image width is reserved.
                        pevent.Graphics.DrawImage(_image, this.Width - ImagePadding - _image.Width, (this.Height - _image.Height) / 2, _image.Width, _image.Height);
                        imageRightSpace += (ImagePadding + _image.Width);
                    }
                }
                else if (this.ImageAligment == ImageAligmentMode.VertialCenter)
                {
                    if (this.ImageSize == Size.Empty)
                    {
                        int ImgSize = this.Height;
                        using (var img = FixedSize(_image, ImgSize, ImgSize, true))
                        {
                            // The y position works out to ImagePadding + (Height - image height) /
                            // 2, and the full Height is then reserved above the text.
                            pevent.Graphics.DrawImage(img, (this.Width - img.Width) / 2, this.Height + ImagePadding - ImgSize + (ImgSize - img.Height) / 2, img.Width, img.Height);
                        }
                        imageHeightSpace += ImgSize;
                    }
                }
            }
            else if (this.DesignMode)
            {
                // With no image in the designer, a white square one fifth of the height is drawn
                // instead (10 pixels for a 50-pixel button). It is placed by ImageAligment and
                // reserves space in the same way an image would.
                int baseImgSize = (this.Height / 5);

                if (ImageAligment == ImageAligmentMode.Left)
                {
                    pevent.Graphics.FillRectangle(new SolidBrush(Color.White), (ImagePadding + (baseImgSize * 2)), (baseImgSize * 2), baseImgSize, baseImgSize);
                    imageWidthSpace += (ImagePadding + baseImgSize);
                }
                else if (this.ImageAligment == ImageAligmentMode.Right)
                {
                    pevent.Graphics.FillRectangle(new SolidBrush(Color.White), this.Width - baseImgSize - ImagePadding, 0, baseImgSize, baseImgSize);
                    imageRightSpace += (baseImgSize);
                }
                else if (this.ImageAligment == ImageAligmentMode.VertialCenter)
                {
                    pevent.Graphics.FillRectangle(new SolidBrush(Color.White), (this.Width - baseImgSize) / 2, ImagePadding + baseImgSize, baseImgSize, baseImgSize);
                    imageHeightSpace += (baseImgSize);
                }
            }
            #endregion


            #region new background
            // The rectangle starts 3 pixels above the bottom, and its size arguments reach past
            // the control. What shows is a full-width band over the bottom 3 pixel rows.
            if (this.Selected)
            {
                int lineThickness = 3;
                if (SelectMode == SelectDrawMode.BottomLineColor)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(SelectedForeColor))
                    {
                        pevent.Graphics.FillRectangle(backgroundBrush, this.ClientRectangle.Left, this.ClientRectangle.Bottom - lineThickness, this.ClientRectangle.Right, this.ClientRectangle.Bottom);
                    }
                }
            }
            #endregion



            #region text
            // Example: Width 120, a 16-pixel left image with ImagePadding 4 and TextPadding 6 give
            // a text rectangle that starts at x 26 and is 94 pixels wide.
            imageWidthSpace += TextPadding;

            RectangleF targetRectangle = new RectangleF(imageWidthSpace, TextPaddingTop + imageHeightSpace, this.Width - imageWidthSpace - imageRightSpace, this.Height - imageHeightSpace);
            // Text is kept on one line and centred vertically, and text too long for the width
            // ends in an ellipsis.
            StringFormat strFormat = new StringFormat()
            {
                Alignment = TextAlignment,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter,
                FormatFlags = StringFormatFlags.NoWrap
            };

            using (SolidBrush textBrush = new SolidBrush(_textColor))
            {
                pevent.Graphics.DrawString(this.Text, this.Font, textBrush, targetRectangle, strFormat);
            }
            #endregion
        }

        #region image method
        public virtual void updateImage()
        {
            // Uses the same priority as the colours. A disabled button uses DisableImage;
            // otherwise pressed uses FocusImage, hovered HoverImage, selected FocusImage, and the
            // rest NormalImage. A null pick means no image is drawn and, outside the designer, no
            // space is reserved.
            _image = this.Enabled ? _down ? FocusImage : _hover ? HoverImage : Selected ? FocusImage : NormalImage : DisableImage;

            if (!this.DesignMode)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Uses normalImage for every state except hover. Any exception from the assignments or
        /// from updateImage is caught and ignored, so the caller gets no error.
        /// </summary>
        public virtual void setImage(Image normalImage, Image hoverImage)
        {
            try
            {
                this.NormalImage = normalImage;
                this.HoverImage = hoverImage;
                this.FocusImage = normalImage;
                this.DisableImage = normalImage;
                this.SelectedImage = normalImage;

                updateImage();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same as above, with separate pressed and disabled images; exceptions are swallowed in
        /// the same way.
        /// </summary>
        public virtual void setImage(Image normalImage, Image hoverImage, Image focusImage, Image disableImage)
        {
            try
            {
                this.NormalImage = normalImage;
                this.HoverImage = hoverImage;
                this.FocusImage = focusImage;
                this.DisableImage = disableImage;
                this.SelectedImage = normalImage;

                updateImage();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets all five images independently, then refreshes the current image.
        /// </summary>
        public virtual void setImage(Image normalImage, Image hoverImage, Image focusImage, Image disableImage, Image selectedImage)
        {
            try
            {
                this.NormalImage = normalImage;
                this.HoverImage = hoverImage;
                this.FocusImage = focusImage;
                this.DisableImage = disableImage;
                this.SelectedImage = selectedImage;

                updateImage();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 이미지를 리사이징하다
        /// </summary>
        /// <param name="_image">원본 이미지</param>
        /// <param name="Width">바뀔 이미지의 너비</param>
        /// <param name="Height">바뀔 이미지의 높이</param>
        /// <param name="needToFill">바뀔 이미지의 선(영역)을 기존 원본 이미지로 채울지 선택(True or False)</param>
        public virtual Image FixedSize(Image _image, int Width, int Height, bool needToFill)
        {
            #region 계산식
            // Computes a scale for each axis and takes the smaller one (needToFill false) or the
            // larger one (true), never going above 1. Example without fill: a 64x32 image fitted
            // into 30x30 gives scales 0.46875 and 0.9375. The smaller one wins, and the result is
            // 30x15 with no offset.
            int sourceWidth = _image.Width;
            int sourceHeight = _image.Height;
            int sourceX = 0;
            int sourceY = 0;
            double destX = 0;
            double destY = 0;
            //원하는 바뀔 이미지의 크기에 맞춰 원본 이미지의 가로 비율 , 세로 비율을 구해줍니다.
            double nScale = 0;
            double nScaleW = (Width / (double)sourceWidth);
            double nScaleH = (Height / (double)sourceHeight);

            if (!needToFill) //이미지의 전체가 화면에 나타나지 않아도 되고 원본 이미지의 비율을 유지해도 될 경우 False로 셋팅 
            {
                nScale = Math.Min(nScaleH, nScaleW);
            }
            else //원본 이미지의 전체가 화면에 나타나야 하고 원본 이미지의 비율을 유지해야 될 경우 True로 셋팅
            {
                nScale = Math.Max(nScaleH, nScaleW);
                // The offsets come from the scale before the cap below. For a 16x16 image fitted
                // into 30x30, the larger scale 1.875 fills the target exactly, so both offsets are
                // 0. The cap then leaves a bare 16x16 bitmap.
                destY = Math.Abs((Height - sourceHeight * nScale) / 2);
                destX = Math.Abs((Width - sourceWidth * nScale) / 2);
            }

            if (nScale > 1) //이미지가 원본 이미지보다 확대 되지 않도록 조절합니다.
            {
                nScale = 1;
            }

            int destWidth = (int)Math.Round(sourceWidth * nScale);
            int destHeight = (int)Math.Round(sourceHeight * nScale);
            #endregion

            System.Drawing.Bitmap newBMP;
            try
            {
                // The bitmap is the scaled image plus twice each offset. A size that rounds to 0
                // makes the Bitmap constructor throw, and it is rethrown as ApplicationException
                // listing the sizes. For example, a 1000x1 image fitted into 30x30 without fill
                // gives height 0.03, which rounds to 0.
                newBMP = new System.Drawing.Bitmap(destWidth + (int)Math.Round(2 * destX), destHeight + (int)Math.Round(2 * destY)); //한마디로 원본 이미지의 시작 가로 세로값 + 원본이미지의 사이즈 + 원하는 이미지 여백
            }
            catch (Exception ex)
            {
                throw (new ApplicationException(string.Format("destWidth:{0}, destX:{1}, destHeight:{2}, desxtY:{3}, Width:{4}, Height:{5}", destWidth, destX, destHeight, destY, Width, Height), ex));
            }

            using (var Graph = System.Drawing.Graphics.FromImage(newBMP))
            {
                //이미지 설정 값을 지정
                Graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                Graph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                Graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; //높은 품질
                // The whole source is drawn into the scaled rectangle at the offsets. The caller
                // owns the returned bitmap and must dispose it.
                System.Drawing.Rectangle toDraw = new System.Drawing.Rectangle((int)Math.Round(destX), (int)Math.Round(destY), destWidth, destHeight);
                System.Drawing.Rectangle fromDraw = new System.Drawing.Rectangle(sourceX, sourceY, sourceWidth, sourceHeight);
                //설정된 이미지를 지정된 위치에 지정된 크기로 그린다.
                Graph.DrawImage(_image, toDraw, fromDraw, System.Drawing.GraphicsUnit.Pixel);
                //지정된 Bitmap 개체의 모든 구성 요소를 참조하고 새로운 Bitmap를 반환
                return newBMP;
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the designer's component container before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
