/*
 * Builds a clickable button on top of PictureBox that shows a nine-patch image sized to the
 * control and swaps among normal, hover and down images as the pointer and keyboard change its
 * state. The mouse handlers set the hover and down flags and pick an image through
 * setCurrentNinePathImage, which also remembers that image so OnResize can rebuild it at the new
 * size. PreProcessMessage maps Space press and release onto the same down and up path and sends
 * Enter straight to PerformClick, which runs OnClick so that a non-None DialogResult reaches the
 * owning form. OnPaint then draws Text, and optionally SubText, over the image in one of three
 * layouts chosen by DrawTextType.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.image;
using MELTETIX.Library.UIControls.common;
using System.IO;

namespace MELTETIX.Library.UIControls.control
{
    //Begin with the DesignerCategory to force ToolBox update
    [DesignerCategory("Code")]
    public class NinePatchImageButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// Copied to the owning form's DialogResult on each click, unless it is DialogResult.None.
        /// </summary>
        private System.Windows.Forms.DialogResult m_DialogResult;

        /// <summary>
        /// Selects the text layout in OnPaint. DEFAULT centres Text with SubText below it, TYPE_0
        /// ends Text at the centre with SubText to its right, and MULTI_THREE_LINE cuts Text into
        /// seven-character rows, with at most three rows.
        /// </summary>
        public enum E_DrawTextType
        {
            DEFAULT = 0,
            TYPE_0 = 1,
            MULTI_THREE_LINE = 2
        }

        /// <summary>
        /// Last image passed to setCurrentNinePathImage; OnResize rebuilds Image from it at the new
        /// size.
        /// </summary>
        private NinePatchImage m_trNinePatchImage = null;
        protected NinePatchImage m_HoverImage;
        protected NinePatchImage m_DownImage;
        protected NinePatchImage m_NormalImage;
        /// <summary>
        /// Created in OnPaint from Font.Name when still null: 12 point by TYPE_0, 10 point by
        /// DEFAULT. Once created it is kept, so the layout that paints SubText first fixes its
        /// size.
        /// </summary>
        protected Font SubFont { get; set; }

        /// <summary>
        /// Read only by OnPaint; changing it does not repaint the control by itself.
        /// </summary>
        public E_DrawTextType DrawTextType { get; set; } = E_DrawTextType.DEFAULT;

        /// <summary>
        /// Returns the image sized to Width and Height, or null when the argument is null or sizing
        /// throws. Unlike setCurrentNinePathImage, it neither records the image nor falls back to
        /// the unscaled image.
        /// </summary>
        protected Image getImage(ref NinePatchImage trNinePatchImage)
        {
            try
            {
                if (trNinePatchImage == null)
                {
                    return null;
                }
                else
                {
                    return trNinePatchImage.ImageSizeOf(this.Width, this.Height);
                }
            }
            catch (Exception err)
            {
                // The error is only written to the console; the caller gets null and so shows no
                // image.
                Console.WriteLine(err.Message);
                return null;
            }
        }

        /// <summary>
        /// All state handlers, image setters and OnResize route through here. The argument becomes
        /// the remembered current image, and the return value is what gets assigned to Image.
        /// </summary>
        protected Image setCurrentNinePathImage(NinePatchImage trNinePatchImage)
        {
            try
            {
                // Stored before the null check, so passing null also clears the remembered image,
                // and the next OnResize then sets Image to null.
                m_trNinePatchImage = trNinePatchImage;

                if (m_trNinePatchImage == null)
                {
                    return null;
                }
                else
                {


                    Image outputImage = m_trNinePatchImage.ImageSizeOf(this.Width, this.Height);
                    // When ImageSizeOf yields nothing for this size, the unscaled image from
                    // getImage() is shown instead.
                    if (outputImage == null)
                    {
                        return m_trNinePatchImage.getImage();
                    }
                    else
                    {
                        return outputImage;
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                // Forgetting the image on failure means a later OnResize sets Image to null rather
                // than trying this image again.
                m_trNinePatchImage = null;
                return null;
            }
        }

        /// <summary>
        /// Backing value for ImageLayout; OnPaint only acts on Stretch.
        /// </summary>
        public ImageLayout mImageLayout { get; set; } = ImageLayout.None;

        /// <summary>
        /// With Stretch, OnPaint draws Image again over the whole client area after PictureBox has
        /// painted. Any other value leaves placement to SizeMode.
        /// </summary>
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
            get { return m_DialogResult; }
            set { m_DialogResult = value; }
        }

        /// <summary>
        /// The form calls this through IButtonControl when the button becomes or stops being its
        /// default button; the flag is kept in isDefault.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            isDefault = value;
        }

        /// <summary>
        /// Goes through OnClick, so keyboard clicks from Enter and Space release apply DialogResult
        /// and raise Click just as a mouse click does.
        /// </summary>
        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// FindForm returns null when the control is not on a form; in that case, or when the
        /// result is None, only the Click event happens.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null && m_DialogResult != DialogResult.None)
            {
                // On a form shown modally, setting its DialogResult closes it.
                form.DialogResult = m_DialogResult;
            }
            // Called after the form's result is set, so Click handlers already see it.
            base.OnClick(e);
        }

      
        /// <summary>
        /// Second line of text drawn by the DEFAULT and TYPE_0 layouts; MULTI_THREE_LINE ignores
        /// it.
        /// </summary>
        public string SubText { get; set; } = string.Empty;

        [Category("Appearance"),
        Description("Image to show when the button is hovered over.")]
        public NinePatchImage HoverImage
        {
            get
            {
                return m_HoverImage;
            }
            set
            {
                m_HoverImage = value;
                // The new image is shown at once only while the pointer is over the button;
                // otherwise it waits for the next mouse move. When hover and down are both true,
                // this still shows the hover image during a press.
                if (hover)
                {
                    this.Image = setCurrentNinePathImage(value);
                }
            }
        }

        [Category("Appearance"),
        Description("Image to show when the button is depressed.")]
        public NinePatchImage DownImage
        {
            get
            {
                return m_DownImage;
            }
            set
            {
                m_DownImage = value;
                // Shown at once only while pressed; otherwise the next press picks it up.
                if (down)
                {
                    this.Image = setCurrentNinePathImage(value);
                }
            }
        }

        [Category("Appearance"),
        Description("Image to show when the button is not in any other state.")]
        public NinePatchImage NormalImage
        {
            get
            {
                return m_NormalImage;
            }
            set
            {
                m_NormalImage = value;
                // Normal is what shows when neither flag is set, so only then is the change
                // visible at once.
                if (!hover && !down)
                {
                    this.Image = setCurrentNinePathImage(value);
                }
            }
        }

        /// <summary>
        /// The attributes expose Text in the Properties window and make the designer write it to
        /// code; OnPaint draws it over the image.
        /// </summary>
        [Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("The text associated with the control.")]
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

        /// <summary>
        /// Exposed the same way as Text; OnPaint uses it for Text and for SubFont's family name.
        /// </summary>
        [Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("The font used to display text in the control.")]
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

        /// <summary>
        /// Redeclared only to carry its own description; reads and writes still go to PictureBox.
        /// </summary>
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
        /// Hidden from the designer because the state handlers and OnResize keep overwriting it. An
        /// image set here directly is replaced on the next mouse event, key press or resize; set
        /// NormalImage, DownImage and HoverImage instead.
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

        /// <summary>
        /// This pass-through and the ones below keep PictureBox's background and loading properties
        /// out of the Properties window and out of designer-generated code, without changing their
        /// behaviour.
        /// </summary>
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



        /// <summary>
        /// Runs on every pointer move, so the image is picked again each time, not just when the
        /// pointer enters.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            hover = true;

            // While pressed, the down image stays even when the pointer drags around. Without a
            // down image, Image is left as it is.
            if (down)
            {
                if (m_DownImage != null && this.Image != setCurrentNinePathImage(m_DownImage))
                    this.Image = setCurrentNinePathImage(m_DownImage);
            }
            else
            {
                // Falls back to the normal image when no hover image is set.
                if (m_HoverImage != null)
                    this.Image = setCurrentNinePathImage(m_HoverImage);
                else
                    this.Image = setCurrentNinePathImage(m_NormalImage);
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Only hover is cleared and down stays as it is, so dragging out during a press shows
            // the normal image, and moving back in shows the down image again through OnMouseMove.
            hover = false; 

            this.Image = setCurrentNinePathImage(m_NormalImage);

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus routes keyboard messages to PreProcessMessage and makes a later focus
            // loss cancel a Space press.
            this.Focus();

            // This resets the down state and the image before the press starts. MouseUp and
            // MouseDown handlers are not raised for the OnMouseUp(null) and OnMouseDown(null)
            // calls in this class.
            OnMouseUp(null);

            // Set after the reset call, because OnMouseUp clears down.
            down = true;

            // Without a down image, the press keeps whatever the reset picked, either hover or
            // normal.
            if (m_DownImage != null)
                this.Image = setCurrentNinePathImage(m_DownImage);

            // A null argument comes from the Space key path, which must not raise MouseDown.
            if (e != null)
                base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clearing down first means a later mouse move shows hover or normal again.
            down = false;

            // While hovering with no hover image, the current image, possibly the down image,
            // stays until the next mouse move picks the normal image.
            if (hover)
            {
                if (m_HoverImage != null)
                    this.Image = setCurrentNinePathImage(m_HoverImage);
            }
            else
            {
                this.Image = setCurrentNinePathImage(m_NormalImage);
            }
            // Calls with null come from keyboard release, focus loss and the reset in OnMouseDown;
            // they change the look without raising MouseUp.
            if (e != null)
                base.OnMouseUp(e);
        }

        /// <summary>
        /// Win32 keyboard message ids compared with Message.Msg; WParam then holds the virtual-key
        /// code that is compared with Keys values.
        /// </summary>
        protected const Int32 WM_KEYDOWN = 0x100;
        protected const Int32 WM_KEYUP = 0x101;
        /// <summary>
        /// Space and Enter are handled here; other keys go on to the base processing.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            // We're always going to want the keyboard first
            if (msg.Msg == WM_KEYUP)
            {
                // Key-up is only handled here after a Space press started on this button.
                if (holdingSpace)
                {
                    // Releasing Space both undoes the pressed look and clicks, once per release.
                    if ((Int32)msg.WParam == (Int32)Keys.Space)
                    {
                        OnMouseUp(null);
                        PerformClick();
                        return true;
                    }
                    else if ((Int32)msg.WParam == (Int32)Keys.Escape || ((Int32)msg.WParam == (Int32)Keys.Tab))
                    {
                        holdingSpace = false;
                        OnMouseUp(null);
                        return true;
                    }
                }

                // Other key-ups, and all key-ups when no Space press is active, get normal
                // processing.
                return base.PreProcessMessage(ref msg);
            }
            else if (msg.Msg == WM_KEYDOWN)
            {
                // Every Space key-down, auto-repeats included, resets and presses again through
                // OnMouseDown; returning true keeps the key from being processed further.
                if ((Int32)msg.WParam == (Int32)Keys.Space)
                {
                    holdingSpace = true;
                    OnMouseDown(null);
                    return true;
                }
                else if ((Int32)msg.WParam == (Int32)Keys.Enter)
                {
                    // Enter clicks on key-down with no pressed look, so each auto-repeated
                    // key-down of a held Enter clicks again.
                    PerformClick();
                    return true;
                }

                return base.PreProcessMessage(ref msg);
            }
            else
            {
                return base.PreProcessMessage(ref msg);
            }
        }

        /// <summary>
        /// Moving focus away during a Space press drops the pressed look without clicking, and
        /// stops a later Space key-up from clicking.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            holdingSpace = false;
            OnMouseUp(null);

            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);


            // Drawn after base.OnPaint, so in Stretch mode this stretched copy covers what
            // PictureBox drew.
            if (this.Image != null && this.ImageLayout == ImageLayout.Stretch)
            {
                pe.Graphics.DrawImage(this.Image, 0, 0, this.Width, this.Height);
            }

            // Text is only drawn when it is non-empty and a font is set. Every layout below
            // measures against Image's size when an image is present, and against the control's
            // size otherwise.
            if (!String.IsNullOrEmpty(this.Text) && pe != null && this.Font != null)
            {

                switch (this.DrawTextType)
                {
                    case E_DrawTextType.TYPE_0:
                        {
                            // TYPE_0 places Text so its right edge ends on the horizontal centre:
                            // with width 200 and text 60 wide, x = 100 - 60 = 40, ending at 100.
                            // It is centred vertically.
                            SolidBrush solidBrush = new SolidBrush(this.ForeColor);

                            //坐标
                            SizeF sizeF = pe.Graphics.MeasureString(this.Text, this.Font);
                            PointF location;
                            if (this.Image != null)
                                location = new PointF(this.Image.Width / 2 - sizeF.Width, this.Image.Height / 2 - sizeF.Height / 2);
                            else
                                location = new PointF(this.Width / 2 - sizeF.Width, this.Height / 2 - sizeF.Height / 2);

                            //位置
                            pe.Graphics.DrawString(this.Text, this.Font, solidBrush, location);


                            // SubText starts 4 pixels after Text ends, x = 104 in the example
                            // above, and is centred vertically by its own height.
                            if (!String.IsNullOrEmpty(SubText))
                            {
                                //坐标
                                float subx = location.X + sizeF.Width + 4;
                                if (SubFont == null)
                                    SubFont = new Font(this.Font.Name, 12, FontStyle.Regular);

                                sizeF = pe.Graphics.MeasureString(SubText, SubFont);
                                if (this.Image != null)
                                    location = new PointF(subx, this.Image.Height / 2 - sizeF.Height / 2);
                                else
                                    location = new PointF(subx, this.Height / 2 - sizeF.Height / 2);

                                //位置
                                pe.Graphics.DrawString(SubText, SubFont, solidBrush, location);
                            }
                        }
                        break;
                    case E_DrawTextType.MULTI_THREE_LINE:
                        {
                            SolidBrush solidBrush = new SolidBrush(this.ForeColor);
                            PointF location;

                            // Row length in characters. Examples: 16 characters give 2 full rows
                            // plus a remainder of 2, so 3 rows; 14 characters give exactly 2 rows.
                            // Text is never empty here, so there is at least 1 row.
                            int numLines = 7;
                            int numLongLines = this.Text.Length / numLines;
                            int remainingChars = this.Text.Length % numLines;
                            int numTotalLines = numLongLines + (remainingChars > 0 ? 1 : 0);
                            switch (numTotalLines)
                            {
                                // Seven characters or fewer are centred on both axes, as in
                                // DEFAULT but without SubText.
                                case 1:
                                    {
                                        //坐标
                                        SizeF sizeF = pe.Graphics.MeasureString(this.Text, this.Font);
                                        if (this.Image != null)
                                            location = new PointF(this.Image.Width / 2 - sizeF.Width / 2, this.Image.Height / 2 - sizeF.Height / 2);
                                        else
                                            location = new PointF(this.Width / 2 - sizeF.Width / 2, this.Height / 2 - sizeF.Height / 2);

                                        //位置
                                        pe.Graphics.DrawString(this.Text, this.Font, solidBrush, location);
                                    }
                                    break;
                                // For 8 to 14 characters, the first seven sit centred at one third
                                // of the height and the rest at two thirds. The division is
                                // integer, so a height of 100 gives rows centred at 33 and 66.
                                case 2:
                                    {
                                        //第一行
                                        string title1 = this.Text.Substring(0, numLines);

                                        //坐标
                                        SizeF sizeF1 = pe.Graphics.MeasureString(title1, this.Font);
                                        if (this.Image != null)
                                            location = new PointF(this.Image.Width / 2 - sizeF1.Width / 2, this.Image.Height / 3 - sizeF1.Height / 2);
                                        else
                                            location = new PointF(this.Width / 2 - sizeF1.Width / 2, this.Height / 3 - sizeF1.Height / 2);

                                        //位置
                                        pe.Graphics.DrawString(title1, this.Font, solidBrush, location);

                                        //第二行
                                        string title2 = this.Text.Substring(numLines, this.Text.Length - numLines);

                                        //坐标
                                        SizeF sizeF2 = pe.Graphics.MeasureString(title2, this.Font);
                                        if (this.Image != null)
                                            location = new PointF(this.Image.Width / 2 - sizeF2.Width / 2, this.Image.Height / 3 * 2 - sizeF2.Height / 2);
                                        else
                                            location = new PointF(this.Width / 2 - sizeF2.Width / 2, this.Height / 3 * 2 - sizeF2.Height / 2);

                                        //位置
                                        pe.Graphics.DrawString(title2, this.Font, solidBrush, location);
                                    }
                                    break;
                                // For 15 characters or more, rows are centred at one, two and
                                // three quarters of the height, 25, 50 and 75 for a height of 100.
                                // The third row takes every character from index 14 on, so 30
                                // characters put 16 on the last row.
                                default:
                                    {
                                        // 第一行
                                        string title1 = this.Text.Substring(0, numLines);

                                        //坐标
                                        SizeF sizeF1 = pe.Graphics.MeasureString(title1, this.Font);
                                        if (this.Image != null)
                                            location = new PointF(this.Image.Width / 2 - sizeF1.Width / 2, this.Image.Height / 4 - sizeF1.Height / 2);
                                        else
                                            location = new PointF(this.Width / 2 - sizeF1.Width / 2, this.Height / 4 - sizeF1.Height / 2);

                                        //位置
                                        pe.Graphics.DrawString(title1, this.Font, solidBrush, location);

                                        // 第二行
                                        string title2 = this.Text.Substring(numLines, numLines);
                     
                                        //坐标
                                        SizeF sizeF2 = pe.Graphics.MeasureString(title2, this.Font);
                                        if (this.Image != null)
                                            location = new PointF(this.Image.Width / 2 - sizeF2.Width / 2, this.Image.Height / 4 * 2 - sizeF2.Height / 2);
                                        else
                                            location = new PointF(this.Width / 2 - sizeF2.Width / 2, this.Height / 4 * 2 - sizeF2.Height / 2);

                                        //位置
                                        pe.Graphics.DrawString(title2, this.Font, solidBrush, location);

                                        // 第三行
                                        string title3 = this.Text.Substring(numLines * 2, this.Text.Length - numLines*2);
                                        //坐标
                                        SizeF sizeF3 = pe.Graphics.MeasureString(title3, this.Font);
                                        if (this.Image != null)
                                            location = new PointF(this.Image.Width / 2 - sizeF3.Width / 2, this.Image.Height / 4 * 3 - sizeF3.Height / 2);
                                        else
                                            location = new PointF(this.Width / 2 -  sizeF3.Width / 2, this.Height / 4 * 3 - sizeF3.Height / 2);

                                        //位置
                                        pe.Graphics.DrawString(title3, this.Font, solidBrush, location);
                                    }
                                    break;
                            }



                        }

                        break;
                    default:
                        {
                            // DEFAULT centres Text on both axes.
                            SolidBrush solidBrush = new SolidBrush(this.ForeColor);

                            //坐标
                            SizeF sizeF = pe.Graphics.MeasureString(this.Text, this.Font);
                            PointF location;
                            if (this.Image != null)
                                location = new PointF(this.Image.Width / 2 - sizeF.Width / 2, this.Image.Height / 2 - sizeF.Height / 2);
                            else
                                location = new PointF(this.Width / 2 - sizeF.Width / 2, this.Height / 2 - sizeF.Height / 2);

                            //位置
                            pe.Graphics.DrawString(this.Text, this.Font, solidBrush, location);

                            // SubText is centred horizontally and starts at the bottom of Text.
                            // With height 100 and a text height of 20, Text is at y = 40 and
                            // SubText at y = 60.
                            if (!String.IsNullOrEmpty(SubText))
                            {
                                //坐标
                                float suby = location.Y + sizeF.Height;
                                if (SubFont == null)
                                    SubFont = new Font(this.Font.Name, 10, FontStyle.Regular);

                                sizeF = pe.Graphics.MeasureString(SubText, SubFont);
                                if (this.Image != null)
                                    location = new PointF(this.Image.Width / 2 - sizeF.Width / 2, suby);
                                else
                                    location = new PointF(this.Width / 2 - sizeF.Width / 2, suby);

                                //位置
                                pe.Graphics.DrawString(SubText, SubFont, solidBrush, location);
                            }
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Rebuilds the remembered nine-patch at the new Width and Height, so the image follows the
        /// control's size instead of being rescaled by PictureBox.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.Image = setCurrentNinePathImage(m_trNinePatchImage);
           
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh repaints right away, before TextChanged handlers run, so the new text is
            // drawn over the image.
            Refresh();

            base.OnTextChanged(e);
        }

        /// <summary>
        /// Returns null when the file is missing or loading throws. Image.FromFile keeps the file
        /// locked until the image is disposed.
        /// </summary>
        private System.Drawing.Image loadImage(string strImageFilePathName)
        {
            try
            {

                if (System.IO.File.Exists(strImageFilePathName) == false)
                {
                    return null;
                }

                return System.Drawing.Image.FromFile(strImageFilePathName);

            }
            catch (Exception err)
            {

                System.Console.WriteLine(err.Message);

                return null;
            }
        }

        /// <summary>
        /// Wraps a loaded image in a NinePatchImage, or returns null when the file could not be
        /// loaded.
        /// </summary>
        private NinePatchImage loadNinePatchImage(string strImageFilePathName)
        {
            try
            {

                Image tmpImage = loadImage(strImageFilePathName);

                if (tmpImage == null)
                {
                    return null;
                }

                return new NinePatchImage(tmpImage);

            }
            catch (Exception err)
            {

                System.Console.WriteLine(err.Message);

                return null;
            }
        }

        //////////////////////////////////////////////////////////////////////////////////////////////

        #region 设置图片
        public void setImage(NinePatchImage NormalImage, NinePatchImage DownImage, NinePatchImage HoverImage)
        {
            // Each setter may replace Image according to the current hover and down flags; when
            // neither is set, the normal image is what shows. Invalidate then queues a repaint.
            this.NormalImage = NormalImage;
            this.DownImage = DownImage;
            this.HoverImage = HoverImage;
            Invalidate();

        }

        /// <summary>
        /// Maps the set's Normal to the normal image, Selected to the down image, and Focus to the
        /// hover image.
        /// </summary>
        public void setImage(NinePatchButtonImageSet trNinePatchButtonImageSet)
        {
            setImage(trNinePatchButtonImageSet.Normal, trNinePatchButtonImageSet.Selected, trNinePatchButtonImageSet.Focus);
        }

        public void setImage(string strNormal, string strDown, string strHover)
        {

            // Each path is loaded through ImageUtils.loadNinePatchImage before the three-image
            // overload applies it.
            setImage(ImageUtils.loadNinePatchImage(strNormal), ImageUtils.loadNinePatchImage(strDown), ImageUtils.loadNinePatchImage(strHover));

        }

        //////////////////////////////////////////////////////////////////////////////////////////////
        #endregion

        /************ Variables ***************/
        protected bool hover, down, isDefault;
        /// <summary>
        /// True from a Space key-down until Escape or Tab is released or focus is lost; while true,
        /// key-ups are handled by PreProcessMessage.
        /// </summary>
        private bool holdingSpace;
        private IContainer components = null;
        /// <summary>
        /// On disposing, releases the components container when one exists, then lets PictureBox
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
