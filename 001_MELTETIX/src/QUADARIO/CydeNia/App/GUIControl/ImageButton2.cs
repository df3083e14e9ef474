/*
 * Paints a button image and then draws its text over it in one of three layouts, chosen by
 * m_eDrawTextType. The DEFAULT layout centres the text and can add a subtext line below it. TYPE_0
 * ends the text at the horizontal centre and puts the subtext to its right. MULTI_THREE_LINE
 * breaks the text into 7-character chunks and stacks them at even fractions of the height.
 * Positions are measured against the image's own size when an image is set, and against the
 * control's size otherwise. m_SubFont is created on first use and then kept for later paints.
 */
using System.Windows.Forms;
using System.Drawing;

using MELTETIX.Library.UIControls;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// The only added behaviour is the OnPaint override; the constructor adds nothing to the base.
    /// </summary>
    public class ImageButton2 : ImageButton
    {
        public ImageButton2() { }


        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base paints first, so the stretched image and all text below are drawn on top of
            // whatever it produced.
            base.OnPaint(pe);
            // The image is redrawn only for Stretch layout, scaled to fill the control from (0,0)
            // to Width by Height; other layouts keep the base output.
            if (this.Image != null && this.ImageLayout == ImageLayout.Stretch)
            {
                pe.Graphics.DrawImage(this.Image, 0, 0, this.Width, this.Height);
            }

            // 텍스트 출력
            if (false == string.IsNullOrEmpty(this.Text))
            {
                // Reached only with non-empty Text, so the line-splitting layout below never sees
                // a zero-length string.
                if (pe != null && this.Font != null)
                {
                    // Any value not listed falls through to the DEFAULT layout.
                    switch (m_eDrawTextType)
                    {
                        case E_DrawTextType.DEFAULT:
                        default:
                            {
                                SolidBrush brush = new SolidBrush(this.ForeColor);
                                // Here pointf does not place the main text; it only anchors the
                                // subtext. Example: a 100x40 control with no image and text
                                // measuring 60x14 gives pointf (50 - 30, 20 - 7) = (20, 13).
                                SizeF sizef = pe.Graphics.MeasureString(this.Text, this.Font);
                                PointF pointf;
                                if (this.Image != null)
                                {
                                    // Image.Width / 2 is integer division, so a width of 101 gives
                                    // 50 before the float half-width is subtracted.
                                    pointf = new PointF(this.Image.Width / 2 - (sizef.Width / 2), this.Image.Height / 2 - (sizef.Height / 2));
                                }
                                else
                                {
                                    pointf = new PointF(this.Width / 2 - (sizef.Width / 2), this.Height / 2 - (sizef.Height / 2));
                                }

                                // The main text is centred in the whole ClientRectangle on one
                                // line and cut with an ellipsis when too wide, whatever pointf
                                // holds.
                                using (StringFormat format = new StringFormat())
                                {
                                    format.Alignment = StringAlignment.Center;
                                    format.LineAlignment = StringAlignment.Center;
                                    format.Trimming = StringTrimming.EllipsisCharacter;
                                    format.FormatFlags = StringFormatFlags.NoWrap;
                                    pe.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
                                }

                                // 서브텍스트
                                if (false == string.IsNullOrEmpty(m_strSubText))
                                {
                                    // The subtext starts just below where the measured main text
                                    // ends; in the example above that is Y = 13 + 14 = 27.
                                    float fTextPosY = pointf.Y + sizef.Height;
                                    // The subfont is made once, at 10 points in this layout, and
                                    // cached. If TYPE_0 painted first, its 12-point font is reused
                                    // here, and the reverse also holds.
                                    if (null == m_SubFont)
                                        m_SubFont = new Font(this.Font.Name, 10.0f, FontStyle.Regular);

                                    sizef = pe.Graphics.MeasureString(m_strSubText, m_SubFont);
                                    // The subtext is centred horizontally on its own measured
                                    // width.
                                    if (this.Image != null)
                                        pointf = new PointF(this.Image.Width / 2 - (sizef.Width / 2), fTextPosY);
                                    else
                                        pointf = new PointF(this.Width / 2 - (sizef.Width / 2), fTextPosY);

                                    pe.Graphics.DrawString(m_strSubText, m_SubFont, brush, pointf);
                                }
                            }
                            break;
                        case E_DrawTextType.TYPE_0:
                            {
                                SolidBrush brush = new SolidBrush(this.ForeColor);
                                SizeF sizef = pe.Graphics.MeasureString(this.Text, this.Font);
                                PointF pointf;
                                if (this.Image != null)
                                {
                                    // TYPE_0 places the main text's right edge at the horizontal
                                    // centre: X = centre - width. With a width of 100 and text 30
                                    // wide, X = 50 - 30 = 20, so the text spans 20 to 50.
                                    pointf = new PointF(this.Image.Width / 2 - sizef.Width, this.Image.Height / 2 - (sizef.Height / 2));
                                }
                                else
                                {
                                    pointf = new PointF(this.Width / 2 - sizef.Width, this.Height / 2 - (sizef.Height / 2));
                                }
                                // Unlike DEFAULT, the main text is drawn at a point, with no
                                // trimming or wrapping control.
                                pe.Graphics.DrawString(this.Text, this.Font, brush, pointf);

                                // 서브텍스트
                                if (false == string.IsNullOrEmpty(m_strSubText))
                                {
                                    // fTextPosY holds an X coordinate here: the subtext begins 4
                                    // pixels right of the main text, at 20 + 30 + 4 = 54 in the
                                    // example.
                                    float fTextPosY = pointf.X + sizef.Width + 4;
                                    // This is the same cached subfont as in DEFAULT; it gets 12
                                    // points only if it is first created here.
                                    if (null == m_SubFont)
                                        m_SubFont = new Font(this.Font.Name, 12.0f, FontStyle.Regular);

                                    sizef = pe.Graphics.MeasureString(m_strSubText, m_SubFont);
                                    // The subtext is centred vertically on its own height, beside
                                    // the main text.
                                    if (this.Image != null)
                                        pointf = new PointF(fTextPosY, this.Image.Height / 2 - (sizef.Height / 2));
                                    else
                                        pointf = new PointF(fTextPosY, this.Height / 2 - (sizef.Height / 2));

                                    pe.Graphics.DrawString(m_strSubText, m_SubFont, brush, pointf);
                                }
                            }
                            break;
                        case E_DrawTextType.MULTI_THREE_LINE:
                            {
                                SolidBrush brush = new SolidBrush(this.ForeColor);
                                // The text is cut every 7 characters, and the number of lines is
                                // the chunk count rounded up.
                                int nRangeSize = 7;
                                PointF pos = new PointF();
                                int nLineCount = this.Text.Length / nRangeSize;
                                int nRemainLength = this.Text.Length % nRangeSize;
                                // Example: 10 characters give 10 / 7 = 1 full chunk with remainder
                                // 3, so 2 lines. Exactly 7 characters give 1 line. 25 characters
                                // give 3 + 1 = 4, which lands in the default case. Non-empty Text
                                // guarantees at least 1.
                                int nDrawTextCount = nLineCount + (nRemainLength > 0 ? 1 : 0);

                                switch (nDrawTextCount)
                                {
                                    // A single chunk is centred the same way as in DEFAULT; this
                                    // layout never draws subtext.
                                    case 1:
                                        {
                                            SizeF sizef = pe.Graphics.MeasureString(this.Text, this.Font);
                                            if (this.Image != null)
                                            {
                                                pos = new PointF(this.Image.Width / 2 - (sizef.Width / 2), this.Image.Height / 2 - (sizef.Height / 2));
                                            }
                                            else
                                            {
                                                pos = new PointF(this.Width / 2 - (sizef.Width / 2), this.Height / 2 - (sizef.Height / 2));
                                            }
                                            pe.Graphics.DrawString(this.Text, this.Font, brush, pos);
                                        }
                                        break;
                                    case 2:
                                        {
                                            // With two chunks, the first line holds 7 characters
                                            // and the second holds the remaining 1 to 7. The lines
                                            // are centred on one third and two thirds of the
                                            // height.
                                            string strDrawText = this.Text.Substring(0, nRangeSize);
                                            SizeF sizef = pe.Graphics.MeasureString(strDrawText, this.Font);
                                            if (this.Image != null)
                                            {
                                                pos = new PointF(this.Image.Width / 2 - (sizef.Width / 2), this.Image.Height / 3 - (sizef.Height / 2));
                                            }
                                            else
                                            {
                                                pos = new PointF(this.Width / 2 - (sizef.Width / 2), this.Height / 3 - (sizef.Height / 2));
                                            }
                                            pe.Graphics.DrawString(strDrawText, this.Font, brush, pos);

                                            strDrawText = this.Text.Substring(nRangeSize, this.Text.Length - nRangeSize);
                                            sizef = pe.Graphics.MeasureString(strDrawText, this.Font);

                                            if (this.Image != null)
                                            {
                                                // (Height / 3) * 2 divides as integers first: a
                                                // height of 40 gives 13 * 2 = 26.
                                                pos = new PointF(this.Image.Width / 2 - (sizef.Width / 2), (this.Image.Height / 3) * 2 - (sizef.Height / 2));
                                            }
                                            else
                                            {
                                                pos = new PointF(this.Width / 2 - (sizef.Width / 2), (this.Height / 3) * 2 - (sizef.Height / 2));
                                            }
                                            pe.Graphics.DrawString(strDrawText, this.Font, brush, pos);
                                        }
                                        break;
                                    // Three or more chunks give three lines centred on 1/4, 2/4
                                    // and 3/4 of the height. The first two lines hold 7 characters
                                    // each.
                                    default:
                                        {
                                            string strDrawText = this.Text.Substring(0, nRangeSize);
                                            SizeF sizef = pe.Graphics.MeasureString(strDrawText, this.Font);
                                            if (this.Image != null)
                                            {
                                                pos = new PointF(this.Image.Width / 2 - (sizef.Width / 2), this.Image.Height / 4 - (sizef.Height / 2));
                                            }
                                            else
                                            {
                                                pos = new PointF(this.Width / 2 - (sizef.Width / 2), this.Height / 4 - (sizef.Height / 2));
                                            }
                                            pe.Graphics.DrawString(strDrawText, this.Font, brush, pos);

                                            strDrawText = this.Text.Substring(nRangeSize, nRangeSize);
                                            sizef = pe.Graphics.MeasureString(strDrawText, this.Font);
                                            if (this.Image != null)
                                            {
                                                pos = new PointF(this.Image.Width / 2 - (sizef.Width / 2), (this.Image.Height / 4) * 2 - (sizef.Height / 2));
                                            }
                                            else
                                            {
                                                pos = new PointF(this.Width / 2 - (sizef.Width / 2), (this.Height / 4) * 2 - (sizef.Height / 2));
                                            }
                                            pe.Graphics.DrawString(strDrawText, this.Font, brush, pos);

                                            // The third line takes everything from index 14 on, so
                                            // all excess lands on it: 25 characters leave 11 here.
                                            strDrawText = this.Text.Substring(nRangeSize * 2, this.Text.Length - (nRangeSize * 2));
                                            sizef = pe.Graphics.MeasureString(strDrawText, this.Font);
                                            if (this.Image != null)
                                            {
                                                pos = new PointF(this.Image.Width / 2 - (sizef.Width / 2), (this.Image.Height / 4) * 3 - (sizef.Height / 2));
                                            }
                                            else
                                            {
                                                pos = new PointF(this.Width / 2 - (sizef.Width / 2), (this.Height / 4) * 3 - (sizef.Height / 2));
                                            }
                                            pe.Graphics.DrawString(strDrawText, this.Font, brush, pos);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
        }



    }
}
