/*
 * Owner-draws each sub-item of an order ListView in one of two layouts, a delivery monitor and a
 * shop monitor, chosen by the mode passed to the constructor. The ListView's draw-sub-item event
 * reaches OnDrawSubItem, which calls drawSubItem to route by mode to drawSubItemDelivery or
 * drawSubItemShop, and then adds top and bottom divider lines. Both routines read the row's
 * OrderListViewItem from the item's Tag and switch on the column index to draw text, icons and
 * coloured status labels into the cell. The shared state is an image list indexed by the order's
 * source, two icons loaded from disk at construction, and three scaled fonts rebuilt whenever the
 * ListView font changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using System.IO;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// Cells for which GetColumn returns a column object are drawn by that object's Draw, and every
    /// other cell is painted here. While a row is selected, the base's SelectedBackColor and
    /// SelectedForeColor replace the cell colours.
    /// </summary>
    class ListViewExtenderForSmartPro : ListViewExtender
    {
        /// <summary>
        /// These static pens are shared by every instance. mOutlinePen frames ordinary cells, and
        /// mOutlineDeliveryPen frames column 7 in both layouts.
        /// </summary>
        private static Pen mOutlinePen = new Pen(Color.FromArgb(207, 214, 218), 1);
        private static Pen mOutlineDeliveryPen = new Pen(Color.FromArgb(70, 80, 93), 1);
        /// <summary>
        /// OnDrawSubItem draws this along the top and bottom edge of every cell after the cell
        /// content, so it lies over the outline.
        /// </summary>
        private static Pen mDividingLinePen = new Pen(Color.FromArgb(125, 135, 147), 1);
        /// <summary>
        /// getOrderStatusColor picks one of these for the status text under the source icon in
        /// column 0: 1 for status S, 2 for D, and 3 for F and every other status.
        /// </summary>
        private static Color mOrderStatusColor1 = Color.FromArgb(0, 183, 7);
        private static Color mOrderStatusColor2 = Color.FromArgb(0, 62, 235);
        private static Color mOrderStatusColor3 = Color.FromArgb(119, 119, 119);
        /// <summary>
        /// getDisplayElapsedTime picks one of these three tiers for the time label. Tier 1 covers
        /// up to 30 minutes 59 seconds, tier 2 runs from 31 minutes to under two hours, and tier 3
        /// starts at two hours.
        /// </summary>
        private static Color mElapsedTimeColor1 = Color.FromArgb(0, 183, 7);
        private static Color mElapsedTimeColor2 = Color.FromArgb(255, 98, 0);
        private static Color mElapsedTimeColor3 = Color.FromArgb(232, 0, 0);

        /// <summary>
        /// Source icons, indexed by the order's displayOrderFrom in column 0 of both layouts. The
        /// list can come from the constructor, be replaced by setImages or be grown by addImage.
        /// </summary>
        private List<Image> mImages;
        /// <summary>
        /// Map and print icons loaded in the constructor. Each stays null if its load does not
        /// succeed, and columns 4 and 8 then draw no icon.
        /// </summary>
        private Image mImageMap;
        private Image _imagePrint;

        /// <summary>
        /// Copies of the ListView font at 90, 80 and 70 percent of its size, rebuilt by
        /// onFontChanged.
        /// </summary>
        private Font mFont90;
        private Font mFont80;
        private Font mFont70;

        /// <summary>
        /// 작은 보기
        /// </summary>
        public bool SmallView { get; set; }

        //=======================================================
        // 배달 모니터모드
        public static readonly int MODE_DELIVERY = 1;
        // 매장 모니터모드
        public static readonly int MODE_SHOP = 2;
        // 모니터모드 (default는 배달 모니터)
        private int _mode = MODE_DELIVERY;
        //=======================================================

        public ListViewExtenderForSmartPro(ListView listView, int mode, bool drawDefault = false, List<Image> images = null)
            : base(listView, drawDefault)
        {
            // Setting these here overrides the base values for both layouts. A selected row paints
            // its custom cells with these colours instead of the sub-item colours.
            SelectedBackColor = Color.FromArgb(247, 246, 225);
            SelectedForeColor = Color.FromArgb(37, 43, 48);

            // The reference is stored as it is, so the caller and this instance share one list.
            // Null is allowed until addImage creates a list.
            mImages = images;
            _mode = mode;

            // The icons load from images/v3.0 under the application's start-up folder. Any
            // exception is caught and ignored, leaving the field null. Both loads share one try,
            // so a failure on the map icon also skips the print icon.
            try
            {
                mImageMap = Image.FromFile(Path.Combine(Application.StartupPath, @"images/v3.0/bu_map.png"));
                _imagePrint = Image.FromFile(Path.Combine(Application.StartupPath, @"images/v3.0/bu_print.png"));
            }
            catch (Exception exception)
            {

            }

            // This is called once directly so the scaled fonts exist before the first paint, then
            // subscribed so the fonts follow later font changes. The sender and args are not read.
            onFontChanged(null, null);
            ListView.FontChanged += onFontChanged;
        }

        protected virtual void onFontChanged(object sender, EventArgs e)
        {
            // A 12 pt ListView font gives 10.8, 9.6 and 8.4 pt in the same family. Only the family
            // and size carry over, so these fonts use the regular style.
            mFont90 = new Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.9));
            mFont80 = new Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.8));
            mFont70 = new Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.7));
        }

        /// <summary>
        /// Translates a column's TextAlign into a StringFormat alignment: Left becomes Near, Center
        /// stays Center and Right becomes Far. Any other value falls through to Center.
        /// </summary>
        private StringAlignment getStringAlignment(HorizontalAlignment horizontalAlignment)
        {
            try
            {
                switch (horizontalAlignment)
                {
                    case HorizontalAlignment.Left:      return StringAlignment.Near;
                    case HorizontalAlignment.Center:    return StringAlignment.Center;
                    case HorizontalAlignment.Right:     return StringAlignment.Far;
                }
            }
            catch (Exception e)
            {
            }

            return StringAlignment.Center;
        }

        /// <summary>
        /// Builds the time label for column 1 of the delivery layout and returns its colour through
        /// the out parameter. The colour starts at tier 1, so every early return leaves a defined
        /// colour.
        /// </summary>
        private String getDisplayElapsedTime(OrderListViewItem orderListViewItem, out Color color)
        {
            color = mElapsedTimeColor1;

            try
            {
                // Status C gets no label. Status F measures from the order to the delivery end,
                // and any other status measures from the order to now.
                if (orderListViewItem.ORDER_STATUS == "C")
                {
                    return string.Empty;
                }
                else if (orderListViewItem.ORDER_STATUS == "F")
                {
                    // An end earlier than the order time would give a negative span, so it yields
                    // an empty label.
                    if (orderListViewItem.ORDER_DATE > orderListViewItem.DELIVERY_END)
                    {
                        return string.Empty;
                    }

                    var timeINterval = orderListViewItem.DELIVERY_END - orderListViewItem.ORDER_DATE;

                    // Tiers are tested from longest to shortest using truncated totals, so a span
                    // of 1 day 5 h shows a day count in tier 3. TotalDays is fractional and the
                    // #,### format rounds it, so 1.6 days prints as 2.
                    if ((int)(timeINterval.TotalDays) > 0)
                    {
                        color = mElapsedTimeColor3;
                        return String.Format("{0:#,###}일 소요", timeINterval.TotalDays);
                    }

                    // The truncated TotalHours must exceed 1, so this needs two full hours. A span
                    // of 2 h 10 m takes tier 3 here, while 1 h 45 m falls to the next test and
                    // gets tier 2. Hours and Minutes are components rather than totals, which is
                    // enough because the span is under a day at this point.
                    if ((int)(timeINterval.TotalHours) > 1)
                    {
                        color = mElapsedTimeColor3;
                        return String.Format("{0,2}시간 {1,2}분 소요", timeINterval.Hours, timeINterval.Minutes, timeINterval.Seconds);
                    }

                    if ((int)(timeINterval.TotalHours) > 0)
                    {
                        color = mElapsedTimeColor2;
                        return String.Format("{0,2}시간 {1,2}분 소요", timeINterval.Hours, timeINterval.Minutes, timeINterval.Seconds);
                    }

                    // Minutes is the minute part of a span under an hour. A 45-minute span gives
                    // tier 2, while 30 min 59 s has Minutes 30 and stays at tier 1.
                    if (timeINterval.Minutes > 30)
                    {
                        color = mElapsedTimeColor2;
                        return String.Format("{0,2}분 소요", timeINterval.Minutes);
                    }

                    if (timeINterval.Minutes > 0)
                    {
                        return String.Format("{0,2}분 소요", timeINterval.Minutes);
                    }

                    // Under one minute, a finished order shows the seconds part of the span.
                    return String.Format("{0,2}초 소요", timeINterval.Seconds);
                }
                else
                {
                    // An order time later than now yields no label.
                    if (orderListViewItem.ORDER_DATE > DateTime.Now)
                    {
                        return string.Empty;
                    }

                    // The same thresholds as the finished branch apply, measured against
                    // DateTime.Now, so the text and colour change on each repaint as time passes.
                    var timeINterval = DateTime.Now - orderListViewItem.ORDER_DATE;

                    if ((int)timeINterval.TotalDays > 0)
                    {
                        color = mElapsedTimeColor3;
                        return String.Format("{0:#,###}일 경과", timeINterval.TotalDays);
                    }

                    if ((int)timeINterval.TotalHours > 1)
                    {
                        color = mElapsedTimeColor3;
                        return String.Format("{0,2}시간 {1,2}분 경과", timeINterval.Hours, timeINterval.Minutes, timeINterval.Seconds);
                    }

                    if ((int)timeINterval.TotalHours > 0)
                    {
                        color = mElapsedTimeColor2;
                        return String.Format("{0,2}시간 {1,2}분 경과", timeINterval.Hours, timeINterval.Minutes, timeINterval.Seconds);
                    }

                    if (timeINterval.Minutes > 30)
                    {
                        color = mElapsedTimeColor2;
                        return String.Format("{0,2}분 경과", timeINterval.Minutes);
                    }

                    if (timeINterval.Minutes > 0)
                    {
                        return String.Format("{0,2}분 경과", timeINterval.Minutes);
                    }

                    // Under one minute, an open order shows a fixed just-ordered text instead of
                    // seconds.
                    return "방금 주문됨";
                }
            }
            catch (Exception exception)
            {
            }

            // This is reached only when an exception was caught above.
            return string.Empty;
        }

        /// <summary>
        /// Maps ORDER_STATUS to the colour of the column 0 status text. A null or unknown status
        /// gets colour 3, the same as F.
        /// </summary>
        private Color getOrderStatusColor(OrderListViewItem orderListViewItem)
        {
            var color = mOrderStatusColor3;

            try
            {
                switch (orderListViewItem.ORDER_STATUS)
                {
                    case "S": color = mOrderStatusColor1; break;
                    case "D": color = mOrderStatusColor2; break;
                    case "F": color = mOrderStatusColor3; break;
                    default: color = mOrderStatusColor3; break;
                }
            }
            catch (Exception e)
            {
            }

            return color;
        }

        /// <summary>
        /// Replaces the icon list by reference without checking its contents. Column 0 only draws
        /// when displayOrderFrom is inside Count.
        /// </summary>
        public void setImages(List<Image> images)
        {
            mImages = images;
        }

        /// <summary>
        /// Appends an icon, creating the list on first use, and returns 0. A return of -99 means
        /// the add threw. The new icon's index is Count minus one, which is the displayOrderFrom
        /// value that selects it.
        /// </summary>
        public int addImage(Image image)
        {
            try
            {
                if (mImages == null)
                {
                    mImages = new List<Image>();
                }

                mImages.Add(image);
                return 0;
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        /// <summary>
        /// Loads the file and passes the image to the Image overload. A missing or invalid file
        /// returns -99 and adds nothing.
        /// </summary>
        public int addImage(string imageFilePathName)
        {
            try
            {
                return addImage(Image.FromFile(imageFilePathName));
            }
            catch (Exception e)
            {
            }

            return -99;
        }

        /// <summary>
        /// Paints one cell of the delivery layout, with a fixed role for each column index. Column
        /// 0 shows the source icon and status, column 1 stacks the sub-item text, waiting number
        /// and elapsed time, and column 2 shows a two-row order summary. Column 3 shows the menu
        /// summary, 4 the map icon, 5 nothing, 6 untrimmed text, 7 a delivery status label and 8
        /// the print icon. Other columns draw the sub-item text, and any exception is caught.
        /// </summary>
        private void drawSubItemDelivery(DrawListViewSubItemEventArgs e)
        {
            try
            {
                // A column object from the base takes over drawing completely. Custom painting
                // runs only when GetColumn gives null.
                var column = GetColumn(e.ColumnIndex);

                if (column == null)
                {
                    // With any other kind of Tag this is null. Columns 2 and 7 test it for null
                    // before use.
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;
                    var bounds            = e.Bounds;
                    // height is half the cell and splits column 2 into a top and a bottom row.
                    // unit is one twentieth of the cell height, and unit4 is that value rounded
                    // and used as a vertical step. For an 80 px cell, height is 40, unit is 4.0
                    // and unit4 is 4.
                    var height            = (int)((float)bounds.Height * 0.5f);
                    var unit              = (float)bounds.Height / 20f;
                    var unit4             = (int)(unit + 0.5f);

                    // Each call gets a fresh format that starts from the column's TextAlign,
                    // vertically centred, on one line with an ellipsis. The cases below change it
                    // freely because it is disposed at the end of this call.
                    var stringFormat = new StringFormat();
                                        stringFormat.Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign);
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                        stringFormat.FormatFlags = StringFormatFlags.NoWrap;

                    using (StringFormat format = stringFormat)
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // Column 7 fills its own background with its status colour, so the generic
                        // fill is skipped for it.
                        if (e.ColumnIndex != 7)
                        {
                            using (SolidBrush brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(brush, e.Bounds);
                            }
                        }

                        using (SolidBrush brush = new SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 0:
                                {
                                    // The icon is drawn only when the index is inside the icon
                                    // list. Otherwise the break leaves the cell with just its
                                    // background and outline.
                                    if(orderListViewItem.displayOrderFrom >= 0 && mImages.Count > orderListViewItem.displayOrderFrom)
                                    {
                                        try
                                        {
                                            using (SolidBrush background = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                                            {
                                                e.Graphics.FillRectangle(background, e.Bounds);
                                            }

                                            // The bounds test above keeps this index inside the
                                            // list.
                                            var image = mImages.ElementAt<Image>(orderListViewItem.displayOrderFrom);

                                            if(image != null)
                                            {
                                                // The icon is scaled, keeping its aspect ratio, to
                                                // fit the full width and half the height, and is
                                                // placed in the upper half. For a 100×80 cell and a
                                                // 50×50 icon, fit is min(2.0, 0.8) = 0.8, which
                                                // gives 40×40 at left 30 and top 80/4 − 20 + 4 = 4.
                                                var fitWidth  = (double)e.Bounds.Width  / (double)image.Width;
                                                var fitHeight = (double)(e.Bounds.Height / 2)  / (double)image.Height;
                                                var fit       = Math.Min(fitWidth, fitHeight);
                                                var actWidth  = (int)(image.Width  * fit);
                                                var actHeight = (int)(image.Height * fit);
                                                var actTop    = e.Bounds.Height / 2 / 2 - actHeight / 2 + unit4;
                                                var actLeft   = e.Bounds.Width  / 2 - actWidth  / 2;

                                                e.Graphics.DrawImage(image, e.Bounds.X + actLeft, e.Bounds.Y + actTop, actWidth, actHeight);
                                            }

                                            // The status text, in its status colour, is centred
                                            // along the bottom of the cell under the icon.
                                            using (SolidBrush brush1 = new SolidBrush(getOrderStatusColor(orderListViewItem)))
                                            {
                                                Rectangle bounds1 = bounds;
                                                format.Alignment = StringAlignment.Center;
                                                format.LineAlignment = StringAlignment.Far;
                                                e.Graphics.DrawString(orderListViewItem.displayStatus, SmallView ? mFont80 : mFont90, brush1, bounds1, format);
                                            }

                                            e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
                                        }
                                        catch (Exception exception)
                                        {
                                        }

                                        // Returning here skips the outline after the switch, which
                                        // this branch has already drawn. OnDrawSubItem still adds
                                        // the dividers.
                                        return;
                                    }
                                    break;
                                }
                                case 1:
                                {
                                    {
                                        Color timeColor;
                                        // This is computed first because the label and its colour
                                        // are needed for the third line.
                                        String timeString = getDisplayElapsedTime(orderListViewItem, out timeColor);

                                        // Saving this lets the shared format's Alignment be set
                                        // back after the three lines. LineAlignment is left as
                                        // changed.
                                        var alignment = format.Alignment;

                                        {
                                            // The font follows the global LayoutDeliverySmallView
                                            // setting, not this instance's SmallView.
                                            var font = MELTETIX.ModooPos.App.common.Settings.Data.Layout.LayoutDeliverySmallView ? mFont70 : mFont90;
                                            var bounds1 = bounds;

                                            format.Alignment = StringAlignment.Center;
                                            format.LineAlignment = StringAlignment.Far;
                                            // Three stacked texts are placed in units of one
                                            // twentieth of the height. In an 80 px cell (unit 4,
                                            // unit4 4), the sub-item text is bottom-aligned in Y+4
                                            // to Y+28 and the waiting number in Y+8 to Y+56. The
                                            // time label starts at Y+56, top-aligned.
                                            bounds1.Y += unit4;
                                            bounds1.Height = (int)((unit * 6) + 0.5);
                                            e.Graphics.DrawString(e.SubItem.Text, font, brush, bounds1, format);

                                            format.Alignment = StringAlignment.Center;
                                            format.LineAlignment = StringAlignment.Far;
                                            bounds1.Y += unit4;
                                            bounds1.Height = (int)((unit * 12) + 0.5);
                                            // The item goes in by ref with a comma-and-space
                                            // separator, and the result is drawn as the second
                                            // line.
                                            e.Graphics.DrawString(MELTETIX.ModooPos.App.common.OrderUtils.getOrderListWaitingNumberDisplay(ref orderListViewItem, ", "), font, brush, bounds1, format);

                                            using (SolidBrush brush1 = new SolidBrush(timeColor))
                                            {
                                                format.Alignment = StringAlignment.Far;
                                                format.LineAlignment = StringAlignment.Near;
                                                bounds1 = bounds;
                                                // The time label is right-aligned, with 3 percent
                                                // cut off the right so it keeps clear of the border;
                                                // a 200 px cell leaves 194 px.
                                                bounds1.Width -= (int)((float)bounds1.Width * 0.03f);
                                                bounds1.Y += (int)((unit * 14) + 0.5);
                                                e.Graphics.DrawString(timeString, font, brush1, bounds1, format);
                                            }
                                       }

                                       format.Alignment = alignment;
                                    }
                                    break;
                                }
                                case 2:
                                {
                                    // This column stops on a missing order item, leaving only the
                                    // background and outline.
                                    if (orderListViewItem == null)
                                    {
                                        break;
                                    }
                                    int width = 0;
                                    var widthEx = (float)bounds.Width;
                                    Rectangle rect;
                                    Rectangle rect1;
                                    StringAlignment alignment;

                                    rect        = bounds;
                                    // The top row is split into four cells, each a fixed fraction
                                    // of the width, rounded. A 200 px cell gives 69, 51, 51 and 29
                                    // px, which add back to 200. Each cell gets its own outline.
                                    rect.Width  = (int)((widthEx * 0.345177665) + 0.5);
                                    rect.Height = height;
                                    width      += rect.Width;

                                    rect1   = rect;
                                    rect1.Y += unit4;

                                    // With displayOrderNumber set, the orderer text is drawn in
                                    // the 80 percent font, left-aligned, 10 px in and one more
                                    // unit4 lower. Otherwise it uses the sub-item font and the
                                    // format's current alignment.
                                    if (orderListViewItem.displayOrderNumber)
                                    {
                                        alignment        = format.Alignment;
                                        rect1.Y         += unit4;
                                        rect1.X         += 10;
                                        format.Alignment = StringAlignment.Near;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer, mFont80, brush, rect1, format);
                                        format.Alignment = alignment;
                                    }
                                    else
                                    {
                                        // This LineAlignment change stays on the shared format, so
                                        // the time, amount and payment cells that follow also use
                                        // it.
                                        format.LineAlignment = SmallView ? StringAlignment.Far : StringAlignment.Center;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderer, e.SubItem.Font, brush, rect1, format);
                                    }

                                    e.Graphics.DrawRectangle(mOutlinePen, rect);

                                    // Each following cell starts at the right edge of the previous
                                    // one.
                                    rect.X += rect.Width;
                                    rect.Width = (int)((widthEx * 0.253807107) + 0.5);
                                    width += rect.Width;

                                    var rect2 = rect;
                                    // The next three texts sit 2 px below the top of their
                                    // outlined cells.
                                    rect2.Y += 2;
                                    e.Graphics.DrawString(orderListViewItem.displayOrderTime, e.SubItem.Font, brush, rect2, format);
                                    e.Graphics.DrawRectangle(mOutlinePen, rect);

                                    rect.X += rect.Width;
                                    rect.Width = (int)((widthEx * 0.253807107) + 0.5);
                                    width += rect.Width;

                                    alignment = format.Alignment;
                                    // The amount is right-aligned, 5 px in from the cell's right
                                    // edge. The alignment is restored afterwards for the payment
                                    // cell.
                                    format.Alignment = StringAlignment.Far;

                                    var rect3 = rect;
                                    rect3.Y += 2;
                                    rect3.Width += (-5);
                                    e.Graphics.DrawString(orderListViewItem.displayAmount, e.SubItem.Font, brush, rect3, format);
                                    e.Graphics.DrawRectangle(mOutlinePen, rect);

                                    format.Alignment = alignment;

                                    rect.X += rect.Width;
                                    rect.Width = (int)((widthEx * 0.147208122) + 0.5);
                                    width += rect.Width;

                                    var rect4 = rect;
                                    rect4.Y += 2;
                                    e.Graphics.DrawString(orderListViewItem.displayPayment, e.SubItem.Font, brush, rect4, format);
                                    e.Graphics.DrawRectangle(mOutlinePen, rect);

                                    // The bottom half, one pixel narrower, holds the address. It
                                    // is shifted down by unit4 and then inset 10 px left and right
                                    // and 2 px top and bottom.
                                    rect = bounds;
                                    rect.Width -= 1;
                                    rect.Height -= height;
                                    rect.Y += height;

                                    // In SmallView the address is top-aligned in the 90 percent
                                    // font; otherwise it is centred in the sub-item font.
                                    format.Alignment = StringAlignment.Near;
                                    format.LineAlignment = SmallView ? StringAlignment.Near : StringAlignment.Center;

                                    var rect5 = rect;
                                    rect5.Y += unit4;
                                    rect5.Inflate(-10, -2);
                                    e.Graphics.DrawString(orderListViewItem.displayAddress, SmallView ? mFont90 : e.SubItem.Font, brush, rect5, format);
                                    break;
                                }
                                case 3:
                                {
                                    try
                                    {
                                        // The cell is inset 2 px per side in SmallView and 4 px
                                        // otherwise.
                                        Rectangle rect1 = bounds;
                                        rect1.Inflate(SmallView ? new Size(-2, -2) : new Size(-4, -4));

                                        StringAlignment alignment = format.Alignment;
                                        format.Alignment = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;
                                        format.Trimming = StringTrimming.EllipsisCharacter;

                                        // In SmallView the menu summary is drawn with TextRenderer
                                        // so it can wrap across lines. The else branch draws a
                                        // single ellipsis-trimmed line from the top left in the
                                        // sub-item font.
                                        if (SmallView)
                                        {
                                            TextRenderer.DrawText(e.Graphics, orderListViewItem.displayOrderMenuSummary, mFont70, rect1,
                                                e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor, TextFormatFlags.WordBreak);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, SmallView ? mFont70 : e.SubItem.Font, brush, rect1, format);
                                        }
                                        format.Alignment = alignment;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 4:
                                {
                                    try
                                    {
                                        if (mImageMap != null)
                                        {
                                            // The map icon is scaled to a fixed fraction of the
                                            // cell width, keeps its aspect ratio and is centred. A
                                            // 100 px wide cell and a 40×30 icon give 31×23 at left
                                            // 34.
                                            var ratio  = (float) mImageMap.Width / (float) mImageMap.Height;
                                            var ratioW = 0.3114754f;
                                            var width2 = (int)((e.Bounds.Width * ratioW) + 0.5);
                                            var height2 = (int)((width2 / ratio) + 0.5);
                                            var left2 = (e.Bounds.Width - width2) / 2;
                                            var top2 = (e.Bounds.Height - height2) / 2;
                                            // The Graphics is shared with the outline and dividers
                                            // drawn after this, so its interpolation mode is put
                                            // back.
                                            var interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(mImageMap, e.Bounds.X + left2, e.Bounds.Y + top2, width2, height2);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 6:
                                {
                                    try
                                    {
                                        // With trimming off, no ellipsis is added, and the text
                                        // stays on a single line.
                                        format.Trimming = StringTrimming.None;
                                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, format);
                                        break;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 7:
                                {
                                    // These start as the sub-item's own colours and text. The
                                    // checks below replace them in priority order, and the first
                                    // match wins.
                                    Color fColor = e.SubItem.ForeColor;
                                    Color bColor = e.SubItem.BackColor;
                                    String text  = e.SubItem.Text;

                                    if (orderListViewItem != null)
                                    {
                                        // The label logic runs only when neither isMateConnect nor
                                        // isBmAgent is set; otherwise the sub-item text and
                                        // colours stay.
                                        if(orderListViewItem.isMateConnect == false && orderListViewItem.isBmAgent == false)
                                        {
                                            // The order type is derived from ORDER_TYPE_SUB
                                            // through the DeliveryAppOrderPaper lookup.
                                            MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub orderType = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(orderListViewItem.ORDER_TYPE_SUB);

                                            // For the first order type tested, a package order
                                            // (ORDER_PACKAGE_FLAG P) gets the package string on a
                                            // fixed background. Other orders of that type get the
                                            // type's short name in white on the sub-item
                                            // background.
                                            if (orderType == MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.OT_BAEMIN)
                                            {
                                                if (orderListViewItem.ORDER_PACKAGE_FLAG == "P")
                                                {
                                                    text = QUADARIO.CydeNia.App.PackageOrder.PackageOrderDefine.D_PACKAGE_P_STRING;
                                                    fColor = Color.FromArgb(255, 255, 255);
                                                    bColor = Color.FromArgb(0, 183, 183);
                                                }
                                                else
                                                {
                                                    text = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeSubDisplayStringShort(orderType);
                                                    fColor = Color.FromArgb(255, 255, 255);
                                                }
                                            }
                                            else if(orderType == MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.OT_COUPANG || orderType == MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.OrderTypeSub.OT_YOGIYO)
                                            {
                                                // Two further order types show their short name in
                                                // white and keep the sub-item background.
                                                text = MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper.getOrderTypeSubDisplayStringShort(orderType);
                                                fColor = Color.FromArgb(255, 255, 255);
                                            }
                                            else if (!string.IsNullOrEmpty(orderListViewItem.DELIVERY_MAN))
                                            {
                                                // A non-empty DELIVERY_MAN shows
                                                // DeliveryAgencyCall's Sms status text and back
                                                // colour, keeping the sub-item fore colour.
                                                bColor = DeliveryAgencyCall.getDeliveryAgencyCallStatusBackColor(DeliveryAgencyCall.Status.Sms);
                                                text   = DeliveryAgencyCall.getDeliveryAgencyCallStatusString(DeliveryAgencyCall.Status.Sms);
                                            }
                                            else if (orderListViewItem.deliveryAgencyCall != null)
                                            {
                                                // Failing that, an attached deliveryAgencyCall
                                                // supplies all three values.
                                                fColor = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusForeColor();
                                                bColor = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusBackColor();
                                                text   = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusString();
                                            }
                                            else if(orderListViewItem.displayOrderFrom == 2 && MELTETIX.ModooPos.App.Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY == false)
                                            {
                                                // With no call, source index 2 and the related
                                                // agency setting off, the cell shows a red
                                                // cannot-register label.
                                                bColor = Color.FromArgb(-10795);
                                                fColor = Color.Red;
                                                text   = "등록불가";
                                            }
                                        }
                                    }

                                    // Only the horizontal alignment is forced here; the vertical
                                    // alignment stays centred from the initial format.
                                    format.Alignment = StringAlignment.Center;

                                    // Selection replaces the status background with
                                    // SelectedBackColor, and the text colour with a fixed dark
                                    // colour rather than SelectedForeColor.
                                    using (SolidBrush background = new SolidBrush(e.Item.Selected ? SelectedBackColor : bColor))
                                    {
                                        e.Graphics.FillRectangle(background, e.Bounds);
                                    }

                                    using (SolidBrush foreorder = new SolidBrush(e.Item.Selected ? Color.FromArgb(44, 60, 80) : fColor))
                                    {
                                        e.Graphics.DrawString(text, e.SubItem.Font, foreorder, bounds, format);
                                    }
                                    break;
                                }
                                case 8:
                                {
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            // The print icon takes 60 percent of the cell width,
                                            // keeps its aspect ratio and is centred both ways. A
                                            // 50×40 cell with a 20×20 icon gives 30×30 at left 10,
                                            // top 5.
                                            float   fitImageRatio = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            float   fitPercentage = 0.6f;
                                            int     fitWidth         = (int)(bounds.Width * fitPercentage + 0.5f);
                                            int     fitHeight        = (int)((fitWidth / fitImageRatio) + 0.5f);

                                            int     fitImageLeft  = (bounds.Width  - fitWidth)  / 2;
                                            int     fitImageTop   = (bounds.Height - fitHeight) / 2;

                                            var     interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + fitImageLeft, e.Bounds.Y + fitImageTop, fitWidth, fitHeight);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                        break;
                                    }
                                    catch (Exception exception)
                                    {
                                    }
                                    break;
                                }
                                // Column 5 draws nothing beyond the background and the outline
                                // below.
                                case 5:
                                    break;

                                default:

                                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, format);
                                    break;
                            }
                        }
                    }

                    // Every custom cell that reaches this point gets an outline, drawn with the
                    // darker pen for column 7.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Paints one cell of the shop layout, with the same structure as drawSubItemDelivery but
        /// different column roles. Column 0 shows the source icon and status, columns 1 to 5 show
        /// inset sub-item text, column 6 shows the order's menu summary and column 8 the print
        /// icon. Column 7 and any other column draw plain sub-item text.
        /// </summary>
        private void drawSubItemShop(DrawListViewSubItemEventArgs e)
        {
            try
            {
                var column = GetColumn(e.ColumnIndex);

                if (column == null)
                {
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;
                    var bounds            = e.Bounds;
                    var height            = (int)((float)bounds.Height * 0.5f);
                    var unit              = (int)((float)bounds.Height * 0.05f);

                    // As in the delivery layout, the format is built for each call from the
                    // column's TextAlign and disposed at the end.
                    var stringFormat = new StringFormat();
                    stringFormat.Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign);
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                    stringFormat.FormatFlags = StringFormatFlags.NoWrap;

                    using (StringFormat format = stringFormat)
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // Unlike the delivery layout, every column here, column 7 included, gets
                        // the generic background.
                        using (SolidBrush brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                        {
                            e.Graphics.FillRectangle(brush, e.Bounds);
                        }

                        using (SolidBrush brush = new SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 0:
                                {
                                    if(orderListViewItem.displayOrderFrom >= 0 && mImages.Count > orderListViewItem.displayOrderFrom)
                                    {
                                        try
                                        {
                                            using (SolidBrush background = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                                            {
                                                e.Graphics.FillRectangle(background, e.Bounds);
                                            }

                                            var image = mImages.ElementAt<Image>(orderListViewItem.displayOrderFrom);

                                            if(image != null)
                                            {
                                                // The icon is 5/8 of the cell width, keeps its
                                                // aspect ratio and is centred both ways, so it can
                                                // overlap the status text at the bottom. An 80×60
                                                // cell and a 64×48 icon give 50×38 at left 15, top
                                                // 11.
                                                var fitRatio      = (float) image.Width / (float) image.Height;
                                                var fitPercentage = (float) (5.0f / 8.0f);
                                                var fitWidth      = (int)((e.Bounds.Width * fitPercentage) + 0.5f);
                                                var fitHeight     = (int)((fitWidth     / fitRatio)      + 0.5f);
                                                var fitLeft       = (e.Bounds.Width  - fitWidth)  / 2;
                                                var fitTop        = (e.Bounds.Height - fitHeight) / 2;

                                                var interpolationMode = e.Graphics.InterpolationMode;
                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                e.Graphics.DrawImage(image, e.Bounds.X + fitLeft, e.Bounds.Y + fitTop, fitWidth, fitHeight);
                                                e.Graphics.InterpolationMode = interpolationMode;
                                            }

                                            using (SolidBrush brush1 = new SolidBrush(getOrderStatusColor(orderListViewItem)))
                                            {
                                                Rectangle bounds1 = bounds;
                                                format.Alignment = StringAlignment.Center;
                                                format.LineAlignment = StringAlignment.Far;
                                                e.Graphics.DrawString(orderListViewItem.displayStatus, SmallView ? mFont80 : mFont90, brush1, bounds1, format);
                                            }

                                            e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
                                        }
                                        catch (Exception exception)
                                        {
                                        }

                                        // As in the delivery layout, this return skips the outline
                                        // below because this branch has already outlined the cell.
                                        return;
                                    }

                                    break;
                                }
                                case 1:
                                {
                                    {
                                        var alignment        = format.Alignment;
                                        var bounds1          = bounds;
                                        // Column 1 is centred both ways in the full cell, without
                                        // an inset.
                                        format.Alignment     = StringAlignment.Center;
                                        format.LineAlignment = StringAlignment.Center;

                                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds1, format);
                                        format.Alignment = alignment;
                                    }
                                    break;
                                }
                                case 2:
                                {
                                    try
                                    {
                                        var bounds1          = bounds;
                                        // Columns 2 to 6 inset the text by 5 px on each side.
                                        bounds1.Inflate(new Size(-5, -5));

                                        var alignment        = format.Alignment;
                                        format.Alignment     = StringAlignment.Center;
                                        format.LineAlignment = StringAlignment.Center;

                                        format.Trimming = StringTrimming.Character;
                                        // Clearing FormatFlags removes NoWrap, so column 2 can
                                        // wrap over several lines and is cut at a character if it
                                        // still overflows.
                                        format.FormatFlags = 0;
                                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds1, format);

                                        format.Alignment = alignment;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 3:
                                {
                                    try
                                    {
                                        var bounds1          = bounds;
                                        bounds1.Inflate(new Size(-5, -5));

                                        var alignment        = format.Alignment;
                                        format.Alignment     = StringAlignment.Center;
                                        format.LineAlignment = StringAlignment.Center;

                                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds1, format);
                                        format.Alignment = alignment;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 4:
                                {
                                    try
                                    {
                                        var bounds1          = bounds;
                                        bounds1.Inflate(new Size(-5, -5));

                                        var alignment        = format.Alignment;
                                        // Column 4 is right-aligned, while columns 2, 3 and 5 are
                                        // centred.
                                        format.Alignment     = StringAlignment.Far;
                                        format.LineAlignment = StringAlignment.Center;

                                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds1, format);
                                        format.Alignment = alignment;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 5:
                                {
                                    try
                                    {
                                        var bounds1          = bounds;
                                        bounds1.Inflate(new Size(-5, -5));

                                        var alignment        = format.Alignment;
                                        format.Alignment     = StringAlignment.Center;
                                        format.LineAlignment = StringAlignment.Center;

                                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds1, format);
                                        format.Alignment = alignment;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 6:
                                {
                                    try
                                    {
                                        var bounds1          = bounds;
                                        bounds1.Inflate(new Size(-5, -5));

                                        var alignment        = format.Alignment;
                                        // Column 6 draws the order's menu summary rather than the
                                        // sub-item text, on one line from the top left with an
                                        // ellipsis.
                                        format.Alignment     = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;
                                        format.Trimming      = StringTrimming.EllipsisCharacter;

                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, brush, bounds1, format);
                                        format.Alignment = alignment;
                                    }
                                    catch (Exception exception)
                                    {
                                    }

                                    break;
                                }
                                case 8:
                                {
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            // The placement matches column 8 of the delivery
                                            // layout: 60 percent of the width, aspect kept,
                                            // centred.
                                            float   fitImageRatio   = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            float   fitPercentage   = 0.6f;
                                            int     fitWidth        = (int)(bounds.Width * fitPercentage + 0.5f);
                                            int     fitHeight       = (int)((fitWidth / fitImageRatio) + 0.5f);

                                            int     fitImageLeft    = (bounds.Width  - fitWidth)  / 2;
                                            int     fitImageTop     = (bounds.Height - fitHeight) / 2;

                                            var     interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + fitImageLeft, e.Bounds.Y + fitImageTop, fitWidth, fitHeight);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                    }
                                    break;
                                }
                                default:

                                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, format);
                                    break;
                            }
                        }
                    }

                    // In this layout too, column 7 takes the darker outline even though its
                    // content is plain text.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Routes by the mode fixed at construction. A mode other than MODE_DELIVERY or MODE_SHOP
        /// paints no content, but OnDrawSubItem still draws the dividers.
        /// </summary>
        protected virtual void drawSubItem(DrawListViewSubItemEventArgs e)
        {
            try
            {
                if (_mode == MODE_DELIVERY)
                {
                    drawSubItemDelivery(e);
                }
                else if (_mode == MODE_SHOP)
                {
                    drawSubItemShop(e);
                }
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Draws the cell first and the dividers second, so the divider lines lie over the cell's
        /// outline at its top and bottom edges. The whole body is inside a try, so exceptions from
        /// drawing stop here.
        /// </summary>
        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                drawSubItem(e);

                e.Graphics.DrawLine(mDividingLinePen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                e.Graphics.DrawLine(mDividingLinePen, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
            }
            catch (Exception e1)
            {
            }
        }
    }
}
