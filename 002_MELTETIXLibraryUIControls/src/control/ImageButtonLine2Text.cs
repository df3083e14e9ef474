/*
 * Adds one or two lines of text on top of whatever ImageButton paints. With only Text1 set, it is
 * centered over the image, or over the whole control when there is no image or the layout is
 * Stretch. With both set, Text1 goes at the top left in ForeColor and Text2 at the bottom right in
 * ForeColor2, and the height of Text1 sizes both areas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MELTETIX.Library.UIControls.control
{
    public class ImageButtonLine2Text : control.ImageButton
    {
        /// <summary>
        /// Text1 and Text2 are drawn by this class's OnPaint; setting them does not repaint by
        /// itself.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("The text1 associated with the control.")]
        public string Text1 { get; set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("The text2 associated with the control.")]
        public string Text2 { get; set; }

        /// <summary>
        /// Used only for Text2 in the two-line layout; Text1 always uses ForeColor.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("The ForeColor2 associated with the control.")]
        public Color ForeColor2 { get; set; }

        /// <summary>
        /// Passes straight through to the base; the override exists only to carry the Browsable
        /// attribute.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override System.Drawing.Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public object mTag { get; set; }




        public ImageButtonLine2Text()
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base paint runs first, so the text lands on top of the image and background.
            base.OnPaint(pe);

            // With both texts null or empty, only the base drawing remains.
            if (String.IsNullOrEmpty(Text1) && String.IsNullOrEmpty(Text2)) { return; }

            // Text2  no display
            // just drawing for Text1
            if (String.IsNullOrEmpty(Text2))
            {
                if (!String.IsNullOrEmpty(Text1) && (pe != null) && (Font != null))
                {
                    // Create text brush.
                    SolidBrush solidBrush = new SolidBrush(this.ForeColor);

                    // Measure the sir of text.
                    SizeF sizeOfString = pe.Graphics.MeasureString(Text1, this.Font);

                    PointF point;
                    // Draw string to screen.
                    if (this.Image != null  && this.ButtonImageLayout != ImageLayout.Stretch)
                    {
                        // Centers on the image's own size, measured from the control's top left.
                        // Example: a 100x60 image and a 40x15 string give the point (50-20,
                        // 30-7.5) = (30, 22.5).
                        point = new PointF(this.Image.Width / 2 - sizeOfString.Width / 2, this.Image.Height / 2 - sizeOfString.Height / 2);
                    }
                    else
                    {
                        // Otherwise centers on the control; for 120x50 with the same string,
                        // (60-20, 25-7.5) = (40, 17.5).
                        point = new PointF(this.Width / 2 - sizeOfString.Width / 2, this.Height / 2 - sizeOfString.Height / 2);
                    }
                    pe.Graphics.DrawString(Text1, Font, solidBrush, point);
                }
            }
            // Text1, Text2  display
            else
            {
                if ((pe != null) && (Font != null))
                {
                    // Create text brush.
                    SolidBrush solidBrush = new SolidBrush(this.ForeColor);
                    // This second brush is what lets Text2 use a different color from Text1.
                    SolidBrush solidBrush2 = new SolidBrush(this.ForeColor2);
                    // Measure the sir of text.
                    SizeF sizeOfString = pe.Graphics.MeasureString(Text1, this.Font);

                    int nLeftMargin = 4;
                    int nTopMargin = 5;
                    // REACT.80811 : Image를 설정한 경우 모든 캐릭터에 대해 Image.Height / 이미지가 있는 경우엔 떨어지는 경우가 있다. / 실제 RECT 설정 변경
                    // draw a territory
                    Rectangle rectText1 ;
                    if (this.Image != null && this.ButtonImageLayout != ImageLayout.Stretch)
                    {
                        // Text1's area is the image minus margins, with room for one text line
                        // kept at the bottom. Example: image 100x60, line height 15 gives (4, 5,
                        // 92, 60-(15+5)) = (4, 5, 92, 40).
                        rectText1 = new Rectangle(nLeftMargin, nTopMargin, this.Image.Width - (nLeftMargin * 2), this.Image.Height - ((int)sizeOfString.Height + nTopMargin));
                    }
                    else
                    {
                        // Without a usable image, the area spans the control width and is two
                        // lines plus the top margin tall. For 120x50 and height 15 that is (4, 5,
                        // 112, 35).
                        rectText1 = new Rectangle(nLeftMargin, nTopMargin, this.Width - (nLeftMargin * 2), (int)sizeOfString.Height * 2 + nTopMargin);
                    }
                    Rectangle rectText2;
                    if (this.Image != null && this.ButtonImageLayout != ImageLayout.Stretch)
                    {
                        // Text2 gets one line at the bottom of the image: (4, 45, 92, 15) for the
                        // 100x60 example.
                        rectText2 = new Rectangle(nLeftMargin, (int)(this.Image.Height - sizeOfString.Height), this.Image.Width - (nLeftMargin * 2), (int)sizeOfString.Height);
                    }
                    else
                    {
                        // The same one-line strip, placed at the bottom of the control instead;
                        // its height comes from Text1's measurement, not from Text2's.
                        rectText2 = new Rectangle(nLeftMargin, (int)(this.Height - sizeOfString.Height), this.Width - (nLeftMargin * 2), (int)sizeOfString.Height);
                    }

                    

                    // Set format of string.
                    StringFormat drawFormat1 = new StringFormat();
                    // Near/Near puts Text1 at the top left of its area.
                    drawFormat1.Alignment = StringAlignment.Near;
                    drawFormat1.LineAlignment = StringAlignment.Near;
                    StringFormat drawFormat2 = new StringFormat();
                    // Far/Far puts Text2 at the bottom right of its strip.
                    drawFormat2.Alignment = StringAlignment.Far;
                    drawFormat2.LineAlignment = StringAlignment.Far;

                    // Draw string to screen.
                    pe.Graphics.DrawString(Text1, Font, solidBrush, rectText1, drawFormat1);
                    pe.Graphics.DrawString(Text2, Font, solidBrush2, rectText2, drawFormat2);
                }
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container if one was created, then lets ImageButton dispose.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

    }
}
