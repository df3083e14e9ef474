/*
 * Paints the rows of an order ListView one sub-item at a time. OnDrawSubItem calls drawSubItem.
 * That method passes a cell to a registered ListViewColumn when GetColumn finds one. Otherwise it
 * passes the cell to the shop, kiosk or delivery layout chosen from the row's Tag, and
 * OnDrawSubItem then adds the dividing lines. Each layout paints a background (delivery and kiosk
 * skip column 7), draws content by column index, and finishes with an outline; column 3 is split
 * into four boxes over an address strip. The layouts share static pens and colours, a print icon
 * loaded once in the constructor, and scaled fonts that onFontChanged rebuilds. Two helpers turn
 * an order's status and times into display text and colours, and the image methods manage a list
 * the caller can supply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MELTETIX.Library.UIControls;
using MELTETIX.Library.UIControls.extender;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.ModooPos.App.ui.extender
{
    /// <summary>
    /// Custom row painter for the daily sales order list. Each row's Tag is an OrderListViewItem,
    /// and its ORDER_TYPE picks the shop, kiosk or delivery layout.
    /// </summary>
    internal class ListViewExtenderOrderSalesDay : ListViewExtender
    {
        #region Field

        /// <summary>
        /// The pens are static, so every instance shares them and none of them should be disposed.
        /// </summary>
        static Pen mOutlinePen = new Pen(Color.FromArgb(207, 214, 218), 1);
        /// <summary>
        /// The darker pen outlines column 7 in all three layouts, while every other column index
        /// uses mOutlinePen.
        /// </summary>
        static Pen mOutlineDeliveryPen = new Pen(Color.FromArgb(70, 80, 93), 1);
        /// <summary>
        /// Only OnDrawSubItem uses this pen, and it draws after drawSubItem, so its lines also
        /// cross cells that a registered column painted.
        /// </summary>
        static Pen mDividingLinePen = new Pen(Color.FromArgb(125, 135, 147), 1);

        /// <summary>
        /// Order status colours: S uses colour 1, D uses colour 2, and every other status uses
        /// colour 3 (see getOrderStatusColor).
        /// </summary>
        static Color mOrderStatusColor1 = Color.FromArgb(0, 183, 7);
        /// <summary>
        /// getOrderStatusColor is the only reader of the three status colours in this class.
        /// </summary>
        static Color mOrderStatusColor2 = Color.FromArgb(0, 62, 235);
        /// <summary>
        /// Colour 3 is also the starting value in getOrderStatusColor, so a status that cannot be
        /// read still gets this grey.
        /// </summary>
        static Color mOrderStatusColor3 = Color.FromArgb(119, 119, 119);

        /// <summary>
        /// Elapsed-time colours, used in order of urgency: under 31 minutes, 31 minutes to under 2
        /// hours, then 2 hours or more.
        /// </summary>
        static Color mElapsedTimeColor1 = Color.FromArgb(0, 183, 7);
        /// <summary>
        /// Colour 1 is the starting value of the out colour in getDisplayElapsedTime, so empty
        /// results and short spans keep it.
        /// </summary>
        static Color mElapsedTimeColor2 = Color.FromArgb(255, 98, 0);
        /// <summary>
        /// Colour 3 applies from 2 whole hours, because the test is (int)TotalHours &gt; 1, and to
        /// any span of one day or more.
        /// </summary>
        static Color mElapsedTimeColor3 = Color.FromArgb(232, 0, 0);

        private List<Image> mImages;

        private Image mImageMap;
        private Image mImageOrderCopy;
        private Image _imagePrint;
        private Font mFont90;
        /// <summary>
        /// Used for the orderer text in column 3 when displayOrderNumber is true, while the other
        /// texts in that column use the sub-item's own font.
        /// </summary>
        private Font mFont80;

        #endregion

        #region Constructor

        /// <summary>
        /// The images list may be null. addImage creates it on first use.
        /// </summary>
        public ListViewExtenderOrderSalesDay(ListView listView, bool drawDefault = false, List<Image> images = null)
            : base(listView, drawDefault)
        {
            // These colours replace the sub-item's own colours whenever the row is selected.
            SelectedBackColor = Color.FromArgb(247, 246, 225);
            // The layout methods read these properties each time they build a brush, so a later
            // change shows on the next paint.
            SelectedForeColor = Color.FromArgb(37, 43, 48);

            // The reference is stored as given, with no copy, so the caller and this extender
            // share one list object and later addImage calls append to the caller's list.
            mImages = images;

            // The button images load from the startup folder. If one fails, the images after it
            // are skipped and stay null. Drawing checks _imagePrint for null, so the row still
            // paints without the print icon.
            try
            {
                // Each path is joined to Application.StartupPath, so it resolves against the
                // executable's folder rather than the process's current directory.
                mImageMap = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_map.png"));
                // Loaded after mImageMap, so a failure on the map image also leaves this field
                // null.
                mImageOrderCopy = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_adcopy.png"));

                // The print icon is loaded last, so a throw from either earlier load leaves it
                // null too.
                _imagePrint = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_print.png"));
            }
            catch (Exception ex)
            {
            }

            // The scaled fonts are built once here, before subscribing, so they exist before the
            // first paint. After that they are rebuilt on every font change.
            this.onFontChanged(null, null);

            // From here on, any change to the list's Font rebuilds both scaled fonts through the
            // same handler that was called once above.
            this.ListView.FontChanged += onFontChanged;
        }

        #endregion

        #region Events
        /// <summary>
        /// Builds a 90% font and an 80% font from the list font. For example, a 10pt list font
        /// gives 9pt and 8pt. Each call replaces the previous Font objects.
        /// </summary>
        protected virtual void onFontChanged(object sender, EventArgs e)
        {
            // The Font(FontFamily, float) constructor gives a regular-style font measured in
            // points, so a bold or italic list font still yields a regular scaled font. A 9pt list
            // font gives 8.1pt here.
            mFont90 = new Font(this.ListView.Font.FontFamily, (float)(this.ListView.Font.Size * 0.9));
            // For the same 9pt list font this gives 7.2pt, which column 3 uses for the orderer
            // text.
            mFont80 = new Font(this.ListView.Font.FontFamily, (float)(this.ListView.Font.Size * 0.8));
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Maps a column's text alignment to the StringFormat equivalent. Any unmatched value falls
        /// back to Center.
        /// </summary>
        private StringAlignment getStringAlignment(HorizontalAlignment horizontalAlignment)
        {
            try
            {
                // HorizontalAlignment has exactly three named values, so the Center fallback below
                // is reached only for an out-of-range integer cast into the enum.
                switch (horizontalAlignment)
                {
                    // The format carries no right-to-left flag, so Near means the left edge and
                    // Far the right edge of the layout box.
                    case HorizontalAlignment.Left: return StringAlignment.Near;
                    case HorizontalAlignment.Center: return StringAlignment.Center;
                    case HorizontalAlignment.Right: return StringAlignment.Far;
                }
            }
            catch (Exception ex) { }

            return StringAlignment.Center;
        }

        /// <summary>
        /// Builds the elapsed-time text and its colour for an order. The colour starts as the calm
        /// colour and is only raised in the longer time bands. Any exception yields an empty string
        /// with that default colour.
        /// </summary>
        private string getDisplayElapsedTime(OrderListViewItem orderListViewItem, out Color color)
        {
            // The colour is set before anything else, so every return, including the one after the
            // catch, hands the caller a defined colour.
            color = mElapsedTimeColor1;

            try
            {
                // Status C shows no time at all.
                if (orderListViewItem.ORDER_STATUS == "C")
                {
                    // This early return keeps colour 1, so a status C row gets an empty string and
                    // the calm colour.
                    return string.Empty;
                }
                else if (orderListViewItem.ORDER_STATUS == "F")
                {
                    // An end time earlier than the order time would give a negative span, so
                    // nothing is shown.
                    if (orderListViewItem.ORDER_DATE > orderListViewItem.DELIVERY_END) return string.Empty;

                    // Finished orders measure up to DELIVERY_END instead of the clock, so their
                    // text no longer changes after the order is finished.
                    var ts = orderListViewItem.DELIVERY_END - orderListViewItem.ORDER_DATE;

                    // Whole days count once the span reaches 24 hours. The "#,###" format rounds
                    // TotalDays, so a 36-hour span (1.5 days) shows as 2.
                    if ((int)ts.TotalDays > 0)
                    {
                        // For example, a 26-hour span has TotalDays of about 1.08, which truncates
                        // to 1, so this branch is taken and colour 3 is used.
                        color = mElapsedTimeColor3;
                        // The day count has no decimals, and a count of a thousand or more gets a
                        // thousands separator, such as 1,500.
                        return string.Format("{0:#,###}일 소요", ts.TotalDays);
                    }
                    else if ((int)ts.TotalHours > 1)
                    {
                        // For example, 2 hours 10 minutes gives TotalHours of about 2.17, which
                        // truncates to 2; that is above 1, so colour 3 is used.
                        color = mElapsedTimeColor3;
                        // ts.Hours and ts.Minutes are components rather than totals, but the day
                        // branch has already failed, so Hours equals the whole hour count here.
                        // The {0,2} width pads a single digit with a leading space, so 5 prints as
                        // " 5".
                        return string.Format("{0,2}시간 {1,2}분 소요", ts.Hours, ts.Minutes, ts.Seconds);
                    }
                    else if ((int)ts.TotalHours > 0)
                    {
                        // For example, 90 minutes gives TotalHours 1.5, which truncates to 1. This
                        // branch then picks colour 2 and prints 1 hour and 30 minutes.
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}시간 {1,2}분 소요", ts.Hours, ts.Minutes, ts.Seconds);
                    }
                    else if (ts.Minutes > 30)
                    {
                        // Below one hour, ts.Minutes is the whole minute count. For example, 45
                        // minutes lands here with colour 2, while exactly 30 minutes fails this
                        // test and falls to the next branch.
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}분 소요", ts.Minutes);
                    }
                    else if (ts.Minutes > 0)
                    {
                        // For example, 20 minutes keeps colour 1 and prints the count padded to
                        // two characters.
                        return string.Format("{0,2}분 소요", ts.Minutes);
                    }
                    else
                    {
                        // Spans under one minute show the seconds component. This includes a zero
                        // span when both times are equal, which prints as " 0".
                        return string.Format("{0,2}초 소요", ts.Seconds);
                    }
                }
                else
                {
                    // 시간이 안된 배달의 경우

                    if (orderListViewItem.ORDER_DATE > DateTime.Now) return string.Empty;

                    // The span is measured against the clock at each call, so the text and its
                    // colour advance each time the row is painted again.
                    var ts = DateTime.Now - orderListViewItem.ORDER_DATE;
                    // The bands match the finished-order branch above, but the wording says time
                    // elapsed rather than time taken.
                    if ((int)ts.TotalDays > 0)
                    {
                        // A pending order of 30 hours shows as one day here, in colour 3. The day
                        // count is rounded by the format, as in the finished branch.
                        color = mElapsedTimeColor3;
                        return string.Format("{0:#,###}일 경과", ts.TotalDays);
                    }
                    else if ((int)ts.TotalHours > 1)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0,2}시간 {1,2}분 경과", ts.Hours, ts.Minutes, ts.Seconds);
                    }
                    else if ((int)ts.TotalHours > 0)
                    {
                        // For example, an order placed 75 minutes ago gives TotalHours 1.25, which
                        // truncates to 1, so it shows in colour 2 with its hour and minute parts.
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}시간 {1,2}분 경과", ts.Hours, ts.Minutes, ts.Seconds);
                    }
                    else if (ts.Minutes > 30)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}분 경과", ts.Minutes);
                    }
                    else if (ts.Minutes > 0)
                    {
                        // Between 1 and 30 minutes the colour stays at colour 1, so only older
                        // pending orders stand out.
                        return string.Format("{0,2}분 경과", ts.Minutes);
                    }
                    else
                    {
                        // Anything under one minute is shown as "just ordered" instead of a count.
                        return string.Format("방금 주문됨");
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Reached only when the try block throws, because every branch inside it returns.
            return string.Empty;
        }

        /// <summary>
        /// Maps ORDER_STATUS to its text colour. Unknown or null statuses get the grey colour 3.
        /// </summary>
        private Color getOrderStatusColor(OrderListViewItem orderListViewItem)
        {
            // If orderListViewItem is null, the property read throws and the catch returns this
            // grey unchanged.
            var color = mOrderStatusColor3;

            try
            {
                // A switch on a null string matches no case and goes to default without throwing,
                // so a null status also gives grey.
                switch (orderListViewItem.ORDER_STATUS)
                {
                    case "S": color = mOrderStatusColor1; break;
                    case "D": color = mOrderStatusColor2; break;
                    // F maps to the same grey as the default case, so a finished order looks the
                    // same as an unknown status.
                    case "F": color = mOrderStatusColor3; break;
                    default: color = mOrderStatusColor3; break;
                }
            }
            catch (Exception ex)
            {
            }

            return color;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Replaces the whole list reference. A null is accepted, and addImage will start a new
        /// list later.
        /// </summary>
        public void setImages(List<Image> images)
        {
            // Images added earlier stay in the old list and are not carried over. Passing null
            // makes the next addImage start an empty list.
            mImages = images;
        }

        /// <summary>
        /// Returns 0 on success and -99 if the add throws.
        /// </summary>
        public int addImage(Image image)
        {
            try
            {
                // For example, after setImages(null), the first addImage call builds a new list
                // that holds just that one image.
                if (mImages == null)
                {
                    mImages = new List<Image>();
                }

                // A null image is stored as a null element, because List<T> accepts null for
                // reference types.
                mImages.Add(image);

                return 0;
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Loads the file and adds it. Any load error, such as a missing file or bad format,
        /// returns -99 instead of throwing.
        /// </summary>
        public int addImage(string imageFilePathName)
        {
            try
            {
                // The loaded image goes to the other overload, and its 0 or -99 is returned
                // unchanged. A null or empty path makes FromFile throw, which also yields -99.
                return addImage(Image.FromFile(imageFilePathName));
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        #endregion

        #region Drawing
        
        /// <summary>
        /// 배달 항목을 그림
        /// </summary>
        /// <param name="e"></param>
        private void drawSubItemDelivery(DrawListViewSubItemEventArgs e)
        {
            try
            {
                // A column registered with the extender draws itself at the bottom of this method.
                // Only unregistered columns get the custom layout below.
                ListViewColumn column = this.GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // The Tag may be something other than an OrderListViewItem. Then this is null,
                    // and column 3 draws nothing, while columns 4 and 6 rely on their own try
                    // blocks.
                    OrderListViewItem orderListViewItem = e.Item.Tag as OrderListViewItem;

                    // Rectangle is a struct, so bounds, b, temp and auxBounds are copies. Moving
                    // or resizing them never changes e.Bounds.
                    Rectangle bounds = e.Bounds;
                    // hh splits the cell into a top half (order facts) and a bottom half
                    // (address). mh is a 5% top margin for text. For example, a 60 px row gives hh
                    // 30 and mh 3.
                    int hh = (int)(bounds.Height * 0.5f);
                    // Both values are truncated by the int cast. For example, a 61 px row gives hh
                    // 30, which leaves 31 px for the bottom half, and mh 3.
                    int mh = (int)(bounds.Height * 0.05f);

                    // A new StringFormat is made per cell, so the alignment and line changes in
                    // the cases below never leak into another cell.
                    StringFormat format = new StringFormat()
                    {
                        Alignment = getStringAlignment(this.ListView.Columns[e.ColumnIndex].TextAlign)
                    ,
                        LineAlignment = StringAlignment.Center
                    ,
                        Trimming = StringTrimming.EllipsisCharacter
                    ,
                        FormatFlags = StringFormatFlags.NoWrap
                    };

                    // The using disposes the per-cell StringFormat even when drawing throws and
                    // the outer catch swallows the exception.
                    using (format)
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // 포장 백그라운드 색 설정 지우기
                        if (e.ColumnIndex != 7)
                        {
                            // For columns other than 7, a selected row is filled with
                            // SelectedBackColor and an unselected row with the sub-item's
                            // BackColor. Column 7 gets no fill from this method.
                            using (SolidBrush backgroundBrush = new SolidBrush(e.Item.Selected ? this.SelectedBackColor : e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                            }
                        }

                        // A selected row overrides the sub-item colour. The TextRenderer cases,
                        // however, always use the sub-item's own ForeColor.
                        using (SolidBrush foreBrush = new SolidBrush(e.Item.Selected ? this.SelectedForeColor : e.SubItem.ForeColor))
                        {
                            // Columns 1, 2 and 5 show the sub-item's own text; columns 3, 4 and 6
                            // draw order data or the print icon; column 0 stays blank. Column 7
                            // and any other index fall to the default case.
                            switch (e.ColumnIndex)
                            {
                                case 1:
                                    // TextRenderer centres the text both ways, ignoring both the
                                    // column's TextAlign and the StringFormat built above.
                                    TextRenderer.DrawText(e.Graphics
                                                            , e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , e.Bounds
                                                            , e.SubItem.ForeColor
                                                            , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                case 2:
                                    // Column 2 uses the same centred TextRenderer drawing as
                                    // column 1.
                                    TextRenderer.DrawText(e.Graphics
                                                            , e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , e.Bounds
                                                            , e.SubItem.ForeColor
                                                            , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                case 3:
                                    // Column 3 needs the order data. Without it, the cell keeps
                                    // only its background and outline.
                                    if (orderListViewItem == null) break;

                                    int h = 0;

                                    // The width is converted to float so that each fraction below
                                    // is computed in floating point before it is rounded.
                                    float wh = (float)bounds.Width;

                                    Rectangle b = bounds;
                                    // The four top boxes take about 34.5%, 25.4%, 25.4% and 14.7%
                                    // of the width, each rounded to nearest. For example, a 394 px
                                    // cell gives 136 + 100 + 100 + 58 = 394. Rounding can make the
                                    // sum differ from the cell width by a pixel.
                                    b.Width = (int)(wh * 0.345177665f + 0.5f);
                                    // Each later box in the top row starts as a copy of b, so all
                                    // four share this height and the cell's top edge.
                                    b.Height = hh;
                                    h += b.Width;

                                    Rectangle temp = b;
                                    // With LineAlignment Center, moving the box down by mh moves
                                    // the text centre down by the same amount, while the box keeps
                                    // its height.
                                    temp.Y += mh;

                                    // When the order number is shown, the orderer text uses the
                                    // 80% font, left-aligned and indented 10 px. The column
                                    // alignment is restored afterwards so the next boxes use it.
                                    if (orderListViewItem.displayOrderNumber)
                                    {
                                        StringAlignment formatAlignment = format.Alignment;
                                        // This moves the text box 10 px to the right while keeping
                                        // its width.
                                        temp.X += 10;
                                        format.Alignment = StringAlignment.Near;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer
                                                            , mFont80
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                        format.Alignment = formatAlignment;
                                    }
                                    else
                                    {
                                        // Without the order number, the orderer text uses the
                                        // sub-item font and keeps the column's own alignment.
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    }

                                    // Each box is outlined after its text is drawn, so the outline
                                    // sits on top of any text that reaches the edge.
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    // Each box starts where the previous one ended.
                                    b.X += b.Width;
                                    // For example, a 250 px cell gives boxes of 86, 63, 63 and 37
                                    // px, so the row of boxes ends 1 px short of the cell's right
                                    // edge.
                                    b.Width = (int)(wh * 0.253807107f + 0.5f);
                                    h += b.Width;

                                    temp = b;
                                    // The time, amount and payment boxes lower their text by a
                                    // fixed 2 px, while the orderer box uses mh, which grows with
                                    // the row height.
                                    temp.Y += 2;
                                    e.Graphics.DrawString(orderListViewItem.displayOrderTime
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.253807107f + 0.5f);
                                    h += b.Width;

                                    StringAlignment fa = format.Alignment;
                                    // The amount is right-aligned with 5 px of padding on the
                                    // right. The column alignment is restored after this box.
                                    format.Alignment = StringAlignment.Far;

                                    temp = b;
                                    temp.Y += 2;
                                    temp.Width -= 5;
                                    e.Graphics.DrawString(orderListViewItem.displayAmount
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);
                                    format.Alignment = fa;

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.147208122f + 0.5f);
                                    h += b.Width;

                                    temp = b;
                                    temp.Y += 2;
                                    // string.Format prints a null displayPayment as an empty
                                    // string and any other value through its ToString.
                                    e.Graphics.DrawString(string.Format("{0}", orderListViewItem.displayPayment)
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    // The bottom half spans the full width, less 1 px so its right
                                    // edge stays inside the cell outline. Text is inset 10 px
                                    // horizontally and 2 px vertically.
                                    b = bounds;
                                    b.Width -= 1;
                                    b.Height -= hh;
                                    b.Y += hh;
                                    // The alignment is set here rather than restored, so the
                                    // address always starts at the left, whatever the column's
                                    // alignment.
                                    format.Alignment = StringAlignment.Near;

                                    temp = b;
                                    temp.Y += mh;
                                    // For example, in a 61 px row the bottom box is 31 px tall.
                                    // After the mh shift of 3 and this inflate, the text area is
                                    // 27 px tall and starts 5 px below the half line.
                                    temp.Inflate(-10, -2);

                                    // NoWrap and EllipsisCharacter are still in force, so a long
                                    // address ends in an ellipsis instead of wrapping to a second
                                    // line.
                                    var title = orderListViewItem.displayAddress;

                                    // 주문 내용
                                    e.Graphics.DrawString(title
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    break;

                                case 4:
                                    // A null orderListViewItem throws on the property read. This
                                    // inner catch then leaves the box empty, and the outline after
                                    // the switch is still drawn.
                                    try
                                    {
                                        // The menu summary is inset 5 px on every side and is
                                        // top-left aligned, so a long summary fills from the top
                                        // instead of centring. Because the format is per cell,
                                        // these changes are not restored.
                                        Rectangle auxBounds = bounds;
                                        // Inflating by -5 moves each edge 5 px inward, so the
                                        // width and the height each shrink by 10 px.
                                        auxBounds.Inflate(new Size(-5, -5));

                                        StringAlignment fmAlignment = format.Alignment;
                                        format.Alignment = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;
                                        // The NoWrap flag set when the format was built still
                                        // applies, so only line breaks inside the summary text
                                        // start a new line.
                                        format.Trimming = StringTrimming.EllipsisCharacter;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary
                                                                , e.SubItem.Font
                                                                , foreBrush
                                                                , auxBounds
                                                                , format);
                                        format.Alignment = fmAlignment;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;

                                case 5:
                                    // Column 5 uses the same centred TextRenderer drawing as
                                    // columns 1 and 2, with the sub-item's own ForeColor.
                                    TextRenderer.DrawText(e.Graphics
                                                        , e.SubItem.Text
                                                        , e.SubItem.Font
                                                        , e.Bounds
                                                        , e.SubItem.ForeColor
                                                        , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                // 6번째 인덱스에 출력 그림 넣기
                                case 6:
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            // The print icon is scaled to 60% of the cell width,
                                            // keeping the image's aspect ratio, and centred. For
                                            // example, a 50 px wide cell with a 40×20 image gives
                                            // a 30×15 icon offset 10 px from the left.
                                            float asp = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            float p = 0.6f; // 60%
                                            int w = (int)((e.Bounds.Width * p) + 0.5f);
                                            // The icon height is the scaled width divided by the
                                            // width-to-height ratio, rounded to the nearest pixel.
                                            int h2 = (int)((w / asp) + 0.5f);
                                            // Integer division drops any half pixel. For example,
                                            // a 51 px cell gives w 31 and xp 10.
                                            int xp = (e.Bounds.Width - w) / 2; // 수평중앙정렬
                                            int yp = (e.Bounds.Height - h2) / 2; // 수직중앙정렬

                                            // The Graphics object belongs to the list's paint
                                            // pass, so its interpolation mode is put back after
                                            // the high-quality scale.
                                            var im = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + xp, e.Bounds.Y + yp, w, h2);
                                            e.Graphics.InterpolationMode = im;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;

                                // Column 0 is left blank apart from its background and outline.
                                case 0:
                                    break;

                                // Column 7, and any index not listed, draws the sub-item text in
                                // the full cell with the column-aligned, single-line format.
                                default:
                                    e.Graphics.DrawString(e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , bounds
                                                            , format);
                                    break;
                            }
                        }
                    }

                    // The outline is drawn last, on top of the content. Column 7 gets the darker
                    // pen.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen
                                            , e.Bounds);
                    // Returning here skips column.Draw below, so that call runs only when
                    // GetColumn found a registered column.
                    return;
                }

                // A registered column paints the whole cell by itself.
                column.Draw(e);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 매장 주문 항목을 그림
        /// </summary>
        /// <param name="e"></param>
        protected virtual void drawSubItemShop(DrawListViewSubItemEventArgs e)
        {
            try
            {
                // The structure matches the delivery layout. The differences are the column 7 fill
                // and the early exit for FindShop orders in column 3.
                ListViewColumn column = this.GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // As in the delivery layout, a Tag that is not an OrderListViewItem leaves
                    // this null, and column 3 then draws nothing.
                    OrderListViewItem orderListViewItem = e.Item.Tag as OrderListViewItem;

                    Rectangle bounds = e.Bounds;
                    // The split is the same as in the delivery layout: half the row height for the
                    // top boxes and a 5% margin for the orderer text.
                    int hh = (int)(bounds.Height * 0.5f);
                    int mh = (int)(bounds.Height * 0.05f);

                    StringFormat format = new StringFormat()
                    {
                        Alignment = getStringAlignment(this.ListView.Columns[e.ColumnIndex].TextAlign)
                    ,
                        LineAlignment = StringAlignment.Center
                    ,
                        Trimming = StringTrimming.EllipsisCharacter
                    ,
                        FormatFlags = StringFormatFlags.NoWrap
                    };

                    using (format)
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // Unlike delivery and kiosk, the shop layout fills column 7 too.
                        using (SolidBrush backgroundBrush = new SolidBrush(e.Item.Selected ? this.SelectedBackColor : e.SubItem.BackColor))
                        {
                            // Because this layout fills every column, a selected shop row shows
                            // SelectedBackColor in column 7 as well.
                            e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                        }

                        using (SolidBrush foreBrush = new SolidBrush(e.Item.Selected ? this.SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 1:
                                    TextRenderer.DrawText(e.Graphics
                                                            , e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , e.Bounds
                                                            , e.SubItem.ForeColor
                                                            , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                case 2:
                                    TextRenderer.DrawText(e.Graphics
                                                            , e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , e.Bounds
                                                            , e.SubItem.ForeColor
                                                            , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                case 3:
                                    // Without order data, the cell keeps only its fill and
                                    // outline.
                                    if (orderListViewItem == null) break;

                                    int h = 0;

                                    float wh = (float)bounds.Width;

                                    Rectangle b = bounds;
                                    // The four top boxes use the same width fractions and rounding
                                    // as the delivery layout, so the columns line up between shop
                                    // and delivery rows.
                                    b.Width = (int)(wh * 0.345177665f + 0.5f);
                                    b.Height = hh;
                                    h += b.Width;

                                    Rectangle temp = b;
                                    temp.Y += mh;

                                    if (orderListViewItem.displayOrderNumber)
                                    {
                                        StringAlignment formatAlignment = format.Alignment;
                                        temp.X += 10;
                                        format.Alignment = StringAlignment.Near;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer
                                                            , mFont80
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                        format.Alignment = formatAlignment;
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    }
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.253807107f + 0.5f);
                                    h += b.Width;

                                    temp = b;
                                    temp.Y += 2;
                                    e.Graphics.DrawString(orderListViewItem.displayOrderTime
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.253807107f + 0.5f);
                                    h += b.Width;

                                    StringAlignment fa = format.Alignment;
                                    format.Alignment = StringAlignment.Far;

                                    temp = b;
                                    temp.Y += 2;
                                    temp.Width -= 5;
                                    e.Graphics.DrawString(orderListViewItem.displayAmount
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);
                                    format.Alignment = fa;

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.147208122f + 0.5f);
                                    h += b.Width;

                                    temp = b;
                                    temp.Y += 2;
                                    e.Graphics.DrawString(string.Format("{0}", orderListViewItem.displayPayment)
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    //가까운 매장 찾기인 경우에는 주문내용이 없기 때문에 비운다.
                                    if (orderListViewItem.orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.FindShop)
                                    {
                                        // This break leaves only the switch, so the address half
                                        // is skipped while the outline after the switch is still
                                        // drawn.
                                        break;
                                    }

                                    b = bounds;
                                    b.Width -= 1;
                                    b.Height -= hh;
                                    b.Y += hh;
                                    format.Alignment = StringAlignment.Near;

                                    temp = b;
                                    temp.Y += mh;
                                    temp.Inflate(-10, -2);

                                    // 주문 내용
                                    e.Graphics.DrawString(orderListViewItem.displayAddress
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    break;

                                case 4:
                                    try
                                    {
                                        Rectangle auxBounds = bounds;
                                        // The menu summary gets the same 5 px inset and top-left
                                        // placement as in the delivery layout.
                                        auxBounds.Inflate(new Size(-5, -5));


                                        StringAlignment fmAlignment = format.Alignment;
                                        format.Alignment = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;
                                        format.Trimming = StringTrimming.EllipsisCharacter;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary
                                                                , e.SubItem.Font
                                                                , foreBrush
                                                                , auxBounds
                                                                , format);
                                        format.Alignment = fmAlignment;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;

                                case 5:
                                    TextRenderer.DrawText(e.Graphics
                                                        , e.SubItem.Text
                                                        , e.SubItem.Font
                                                        , e.Bounds
                                                        , e.SubItem.ForeColor
                                                        , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                // 6번째 인덱스에 출력 그림 넣기
                                case 6:
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            float asp = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            float p = 0.6f; // 60%
                                            int w = (int)((e.Bounds.Width * p) + 0.5f);
                                            int h2 = (int)((w / asp) + 0.5f);
                                            int xp = (e.Bounds.Width - w) / 2; // 수평중앙정렬
                                            int yp = (e.Bounds.Height - h2) / 2; // 수직중앙정렬

                                            var im = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + xp, e.Bounds.Y + yp, w, h2);
                                            e.Graphics.InterpolationMode = im;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;

                                case 0:
                                    break;

                                default:
                                    e.Graphics.DrawString(e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , bounds
                                                            , format);
                                    break;
                            }
                        }
                    }

                    // Column 7 still gets the darker outline here, drawn over the fill that this
                    // layout adds.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen
                                            , e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Kiosk layout. It matches the delivery layout, including leaving column 7's background
        /// unpainted.
        /// </summary>
        protected virtual void drawSubItemKiosk(DrawListViewSubItemEventArgs e)
        {
            try
            {
                // The check runs again here, so a direct call for a registered column still passes
                // the cell to column.Draw.
                ListViewColumn column = this.GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    OrderListViewItem orderListViewItem = e.Item.Tag as OrderListViewItem;

                    Rectangle bounds = e.Bounds;
                    int hh = (int)(bounds.Height * 0.5f);
                    int mh = (int)(bounds.Height * 0.05f);

                    StringFormat format = new StringFormat()
                    {
                        Alignment = getStringAlignment(this.ListView.Columns[e.ColumnIndex].TextAlign)
                    ,
                        LineAlignment = StringAlignment.Center
                    ,
                        Trimming = StringTrimming.EllipsisCharacter
                    ,
                        FormatFlags = StringFormatFlags.NoWrap
                    };

                    using (format)
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // 포장 백그라운드 색 설정 지우기
                        if (e.ColumnIndex != 7)
                        {
                            // As in the delivery layout, only columns other than 7 are filled,
                            // whether or not the row is selected.
                            using (SolidBrush backgroundBrush = new SolidBrush(e.Item.Selected ? this.SelectedBackColor : e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                            }
                        }

                        using (SolidBrush foreBrush = new SolidBrush(e.Item.Selected ? this.SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 1:
                                    TextRenderer.DrawText(e.Graphics
                                                            , e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , e.Bounds
                                                            , e.SubItem.ForeColor
                                                            , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                case 2:
                                    TextRenderer.DrawText(e.Graphics
                                                            , e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , e.Bounds
                                                            , e.SubItem.ForeColor
                                                            , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                case 3:
                                    // The kiosk layout has no FindShop check, so once order data
                                    // is present the address half is always drawn.
                                    if (orderListViewItem == null) break;

                                    int h = 0;

                                    float wh = (float)bounds.Width;

                                    Rectangle b = bounds;
                                    b.Width = (int)(wh * 0.345177665f + 0.5f);
                                    b.Height = hh;
                                    h += b.Width;

                                    Rectangle temp = b;
                                    temp.Y += mh;

                                    if (orderListViewItem.displayOrderNumber)
                                    {
                                        StringAlignment formatAlignment = format.Alignment;
                                        temp.X += 10;
                                        format.Alignment = StringAlignment.Near;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer
                                                            , mFont80
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                        format.Alignment = formatAlignment;
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    }
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.253807107f + 0.5f);
                                    h += b.Width;

                                    temp = b;
                                    temp.Y += 2;
                                    e.Graphics.DrawString(orderListViewItem.displayOrderTime
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.253807107f + 0.5f);
                                    h += b.Width;

                                    StringAlignment fa = format.Alignment;
                                    format.Alignment = StringAlignment.Far;

                                    temp = b;
                                    temp.Y += 2;
                                    temp.Width -= 5;
                                    e.Graphics.DrawString(orderListViewItem.displayAmount
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);
                                    format.Alignment = fa;

                                    b.X += b.Width;
                                    b.Width = (int)(wh * 0.147208122f + 0.5f);
                                    h += b.Width;

                                    temp = b;
                                    temp.Y += 2;
                                    e.Graphics.DrawString(string.Format("{0}", orderListViewItem.displayPayment)
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    e.Graphics.DrawRectangle(mOutlinePen, b);

                                    // The bottom-half geometry matches the other two layouts: full
                                    // width less 1 px, from the half line to the bottom of the
                                    // cell.
                                    b = bounds;
                                    b.Width -= 1;
                                    b.Height -= hh;
                                    b.Y += hh;
                                    format.Alignment = StringAlignment.Near;

                                    temp = b;
                                    temp.Y += mh;
                                    temp.Inflate(-10, -2);

                                    // 주문 내용
                                    e.Graphics.DrawString(orderListViewItem.displayAddress
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , temp
                                                            , format);
                                    break;

                                case 4:
                                    try
                                    {
                                        Rectangle auxBounds = bounds;
                                        auxBounds.Inflate(new Size(-5, -5));

                                        StringAlignment fmAlignment = format.Alignment;
                                        format.Alignment = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;
                                        format.Trimming = StringTrimming.EllipsisCharacter;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary
                                                                , e.SubItem.Font
                                                                , foreBrush
                                                                , auxBounds
                                                                , format);
                                        format.Alignment = fmAlignment;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;

                                case 5:
                                    TextRenderer.DrawText(e.Graphics
                                                        , e.SubItem.Text
                                                        , e.SubItem.Font
                                                        , e.Bounds
                                                        , e.SubItem.ForeColor
                                                        , TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                    break;

                                // 6번째 인덱스에 출력 그림 넣기
                                case 6:
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            float asp = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            float p = 0.6f; // 60%
                                            int w = (int)((e.Bounds.Width * p) + 0.5f);
                                            int h2 = (int)((w / asp) + 0.5f);
                                            // The icon is centred with the same 60% sizing and
                                            // rounding as in the other two layouts.
                                            int xp = (e.Bounds.Width - w) / 2; // 수평중앙정렬
                                            int yp = (e.Bounds.Height - h2) / 2; // 수직중앙정렬

                                            var im = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + xp, e.Bounds.Y + yp, w, h2);
                                            e.Graphics.InterpolationMode = im;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    break;

                                case 0:
                                    break;

                                default:
                                    e.Graphics.DrawString(e.SubItem.Text
                                                            , e.SubItem.Font
                                                            , foreBrush
                                                            , bounds
                                                            , format);
                                    break;
                            }
                        }
                    }

                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen
                                            , e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 주문 유형(매장, 키오스크, 배달)에 따라 항목을 그림
        /// </summary>
        /// <param name="e"></param>
        protected virtual void drawSubItem(DrawListViewSubItemEventArgs e)
        {
            try
            {
                // A registered column is checked before the Tag, so such a column draws the same
                // way for every order type.
                ListViewColumn column = this.GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // A null Tag, or one that is not an OrderListViewItem, leaves the cell undrawn
                    // here, but OnDrawSubItem still adds the dividing lines.
                    OrderListViewItem orderListViewItem = e.Item.Tag as OrderListViewItem;
                    if (orderListViewItem != null)
                    {
                        // string.Compare is case-sensitive, so a lower-case s or k falls through
                        // to the delivery layout, as do null and any other code.
                        if (string.Compare(orderListViewItem.ORDER_TYPE, "S") == 0)
                        {
                            drawSubItemShop(e);
                        }
                        else if (string.Compare(orderListViewItem.ORDER_TYPE, "K") == 0)
                        {
                            drawSubItemKiosk(e);
                        }
                        else
                        {
                            drawSubItemDelivery(e);
                        }
                    }
                }
                else
                {
                    column.Draw(e);
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region 오버라이딩 Methods

        /// <summary>
        /// Paints the cell content first and then the top and bottom dividing lines. This order
        /// puts the lines over each cell's outline, so every row reads as one band. Exceptions are
        /// swallowed so one bad row cannot break the paint pass.
        /// </summary>
        protected override void OnDrawSubItem(Object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                //----------------------------------
                // 공통 그리기
                //----------------------------------
                drawSubItem(e);

                //----------------------------------
                // 상하 굵은 선 그리기
                //----------------------------------
                e.Graphics.DrawLine(mDividingLinePen
                                , e.Bounds.Left
                                , e.Bounds.Top
                                , e.Bounds.Right
                                , e.Bounds.Top);
                // Rectangle.Bottom is Y plus Height, one pixel below the cell's last row, while
                // the top line lies on the cell's first row.
                e.Graphics.DrawLine(mDividingLinePen
                                , e.Bounds.Left
                                , e.Bounds.Bottom
                                , e.Bounds.Right
                                , e.Bounds.Bottom);
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
    }
}
