/*
 * Owner-draws the cells of an order list view, painting each one from the OrderListViewItem stored
 * in the row's Tag with a fixed layout per column index. OnDrawSubItem calls drawSubItem, which
 * either hands the cell to a column object from the base class or paints it here, and then draws
 * horizontal dividing lines along the cell's top and bottom edges. The source logo images come
 * from the constructor, setImages or addImage, and each item's displayOrderFrom indexes into them.
 * Fonts at 90% and 80% of the list view's font are rebuilt whenever that font changes. Helpers map
 * an order's status to a label color and its times to an elapsed-time text and color.
 */
using MELTETIX.Library.UIControls.extender;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static MELTETIX.Module.DeliveryAppOrderAnalysis.Model.DeliveryAppOrderPaper;

namespace MELTETIX.ModooPos.App.ui.extender
{
    /// <summary>
    /// Keeps one StringFormat per drawn cell and changes its alignment inside several column cases,
    /// so each case sets the alignment it needs rather than relying on what an earlier case left
    /// behind.
    /// </summary>
    internal class ListViewExtenderMainTogo : ListViewExtender
    {
        /// <summary>
        /// Logo images indexed by OrderListViewItem.displayOrderFrom in column 0; the list may be
        /// null until setImages or addImage gives it one.
        /// </summary>
        private List<Image> mImages;
        /// <summary>
        /// Stays null when the file cannot be loaded in the constructor, and column 5 then draws
        /// nothing.
        /// </summary>
        private Image _imagePrint = null;

        /// <summary>
        /// Derived from ListView.Font by onFontChanged; mFont90 is used for status, waiting-number
        /// and elapsed-time text, and mFont80 for the orderer text when displayOrderNumber is set.
        /// </summary>
        private Font mFont90;
        private Font mFont80;

        /// <summary>
        /// The pens are static and so are shared by every instance of this extender;
        /// mOutlineDeliveryPen is used only for the border of column 4.
        /// </summary>
        private static Pen mOutlinePen = new Pen(Color.FromArgb(207, 214, 218), 1.0f);
        private static Pen mOutlineDeliveryPen = new Pen(Color.FromArgb(70, 80, 93), 1.0f);
        private static Pen mDividingLinePen = new Pen(Color.FromArgb(125, 135, 147), 1.0f);

        /// <summary>
        /// Order-status label colors chosen by getOrderStatusColor: the first for status "S", the
        /// second for "D", and the third for every other status.
        /// </summary>
        private static Color mOrderStatusColor1 = Color.FromArgb(0, 183, 7);
        private static Color mOrderStatusColor2 = Color.FromArgb(0, 62, 235);
        private static Color mOrderStatusColor3 = Color.FromArgb(119, 119, 119);

        /// <summary>
        /// Elapsed-time colors ranked by age in getDisplayElapsedTime: the first for under thirty
        /// minutes, the second for thirty minutes up to two hours, and the third for two or more
        /// hours or any whole day.
        /// </summary>
        private static Color mElapsedTimeColor1 = Color.FromArgb(0, 183, 7);
        private static Color mElapsedTimeColor2 = Color.FromArgb(255, 98, 0);
        private static Color mElapsedTimeColor3 = Color.FromArgb(232, 0, 0);

        /// <summary>
        /// The images list is stored by reference and not copied, so later changes the caller makes
        /// to it show up in column 0.
        /// </summary>
        public ListViewExtenderMainTogo(ListView listView, bool drawDefault = false, List<Image> images = null) : base(listView, drawDefault)
        {
            SelectedBackColor = Color.FromArgb(247, 246, 225);
            SelectedForeColor = Color.FromArgb(37, 43, 48);

            mImages = images;

            // A missing or unreadable print button image is ignored here; the exception is
            // swallowed and _imagePrint stays null.
            try
            {
                _imagePrint = Image.FromFile(Path.Combine(Application.StartupPath, "images/v3.0/bu_print.png"));
            }
            catch (Exception) { };

            // Builds the derived fonts once before the handler is attached, so they exist for the
            // first paint even if the font never changes.
            onFontChanged(null, null);

            ListView.FontChanged += onFontChanged;
        }

        /// <summary>
        /// Recreates both scaled fonts from the current ListView.Font; for example, a 10pt font
        /// gives 9pt and 8pt fonts in the same family.
        /// </summary>
        protected virtual void onFontChanged(object sender, EventArgs e)
        {
            mFont90 = new Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.9));
            mFont80 = new Font(ListView.Font.FontFamily, (float)(ListView.Font.Size * 0.8));
        }

        /// <summary>
        /// Converts a column header's TextAlign into the matching StringFormat alignment, so that
        /// cells drawn here line up with their headers.
        /// </summary>
        private StringAlignment getStringAlignment(HorizontalAlignment horizontalAlignment)
        {
            try
            {
                switch (horizontalAlignment)
                {
                    case HorizontalAlignment.Left: return StringAlignment.Near;
                    case HorizontalAlignment.Center: return StringAlignment.Center;
                    case HorizontalAlignment.Right: return StringAlignment.Far;
                }
            }
            catch (Exception) { }
            // Any value that is not Left, Center or Right falls back to centred text.
            return StringAlignment.Center;
        }

        /// <summary>
        /// Returns the elapsed-time text for the middle column and sets its color through the out
        /// parameter, starting from the first (green) color. Status "C" yields no text. Status "F"
        /// measures from ORDER_DATE to DELIVERY_END. Any other status measures from ORDER_DATE to
        /// the current time. Returns an empty string when the span would be negative or when any
        /// step throws.
        /// </summary>
        private string getDisplayElapsedTime(OrderListViewItem orderListViewItem, out Color color)
        {
            color = mElapsedTimeColor1;
            try
            {
                // Status "C" shows no elapsed time at all, and the color stays at its initial
                // value.
                if (orderListViewItem.ORDER_STATUS == "C")
                    return string.Empty;
                else if (orderListViewItem.ORDER_STATUS == "F")
                {
                    // Returns nothing when the delivery end is earlier than the order date, so a
                    // negative span is never formatted.
                    if (orderListViewItem.ORDER_DATE > orderListViewItem.DELIVERY_END)
                        return string.Empty;
                    var elapsedTime = orderListViewItem.DELIVERY_END - orderListViewItem.ORDER_DATE;
                    // The branches run from the longest span to the shortest. For example, 1h20m
                    // has TotalHours 1.33, which truncates to 1, so it fails "> 1" but passes ">
                    // 0": it gets the hours-and-minutes text in the second color. 2h05m truncates
                    // to 2 and gets the third color.
                    if ((int)elapsedTime.TotalDays > 0)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0:#,###}일 소요", elapsedTime.TotalDays);
                    }
                    else if ((int)elapsedTime.TotalHours > 1)
                    {
                        // The format has two placeholders, so the Seconds argument passed here is
                        // not shown in the text.
                        color = mElapsedTimeColor3;
                        return string.Format("{0,2}시간 {1,2}분 소요", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);
                    }
                    else if ((int)elapsedTime.TotalHours > 0)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}시간 {1,2}분 소요", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);
                    }
                    else if (elapsedTime.Minutes > 30)
                    {
                        // Once the span is under one hour, Minutes equals the whole number of
                        // minutes. For example, 45 minutes gets the second color, while 10 minutes
                        // keeps the first.
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}분 소요", elapsedTime.Minutes);
                    }
                    else if (elapsedTime.Minutes > 0)
                    {
                        return string.Format("{0,2}분 소요", elapsedTime.Minutes);
                    }
                    else
                    {
                        // Under one minute, a finished order shows its seconds, such as 40.
                        return string.Format("{0,2}초 소요", elapsedTime.Seconds);
                    }
                }
                else
                {
                    // An order dated in the future shows no text, which avoids formatting a
                    // negative span.
                    if (orderListViewItem.ORDER_DATE > DateTime.Now)
                        return string.Empty;
                    // For orders still in progress, the span grows with each repaint, because it
                    // is measured against DateTime.Now.
                    var elapsedTime = DateTime.Now - orderListViewItem.ORDER_DATE;
                    if ((int)elapsedTime.TotalDays > 0)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0:#,###}일 경과", elapsedTime.TotalDays);
                    }
                    else if ((int)elapsedTime.TotalHours > 1)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0,2}시간 {1,2}분 경과", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);
                    }
                    else if ((int)elapsedTime.TotalHours > 0)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}시간 {1,2}분 경과", elapsedTime.Hours, elapsedTime.Minutes, elapsedTime.Seconds);
                    }
                    else if (elapsedTime.Minutes > 30)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}분 경과", elapsedTime.Minutes);
                    }
                    else if (elapsedTime.Minutes > 0)
                    {
                        return string.Format("{0,2}분 경과", elapsedTime.Minutes);
                    }
                    else
                    {
                        // Under one minute, an order that is not finished shows fixed text instead
                        // of a number.
                        return "방금 주문됨";
                    }
                }
            }
            catch (Exception) { }
            return string.Empty;
        }

        /// <summary>
        /// Picks the color for the status text drawn in column 0. "F" and any unknown status share
        /// the third color, which is also the starting value.
        /// </summary>
        private Color getOrderStatusColor(OrderListViewItem orderListViewItem)
        {
            Color color = mOrderStatusColor3;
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
            catch (Exception) { }
            return color;
        }

        /// <summary>
        /// Replaces the image list by reference, which changes which logo each displayOrderFrom
        /// index selects on the next paint.
        /// </summary>
        public void setImages(List<Image> images)
        {
            mImages = images;
        }

        /// <summary>
        /// Appends an image, creating the list first if there is none. Returns 0 on success or -99
        /// on failure. The new image's index is the count before the call, and that index is the
        /// displayOrderFrom value that selects it.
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
            catch (Exception) { }
            return -99;
        }

        /// <summary>
        /// Loads the image from the file and then delegates to the Image overload. Returns -99 when
        /// the file cannot be loaded.
        /// </summary>
        public int addImage(string imageFilePathName)
        {
            try
            {
                return addImage(Image.FromFile(imageFilePathName));
            }
            catch (Exception) { }
            return -99;
        }

        /// <summary>
        /// Paints one cell. When the base class's GetColumn returns a column object for this index,
        /// drawing is delegated to it; otherwise the cell is painted here by column index. Any
        /// exception is swallowed, so a failing cell is simply left partly drawn instead of
        /// breaking the paint.
        /// </summary>
        protected virtual void drawSubItem(DrawListViewSubItemEventArgs e)
        {
            try
            {
                // A non-null column means a column object handles this cell, and the custom layout
                // below is skipped.
                var column = GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // May be null when the row's Tag holds no OrderListViewItem. Only columns 2
                    // and 4 check for that before using it.
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;

                    // rectangle is a copy of e.Bounds, since Rectangle is a struct, so the working
                    // copies made from it never change the event's bounds.
                    var rectangle = e.Bounds;
                    // Used by column 2: the top half of the cell holds the four detail cells and
                    // the bottom half holds the address.
                    int height0 = (int)(rectangle.Height * 0.5f);
                    // A small vertical nudge of 5% of the cell height. For example, a 60px row
                    // gives 3px.
                    int offset = (int)(rectangle.Height * 0.05f);

                    // Starts from the header's alignment, vertically centred, on one line, with an
                    // ellipsis when text is too long; the column cases then override parts of
                    // this.
                    var format = new StringFormat();
                    format.Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign);
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags = StringFormatFlags.NoWrap;

                    // The using block disposes the StringFormat created above once the cell is
                    // drawn.
                    using (var stringFormat = format)
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        // Column 7 skips the background fill, so whatever the control painted
                        // there stays underneath the text.
                        if (e.ColumnIndex != 7)
                        {
                            using (var brush = new SolidBrush((e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor)))
                            {
                                e.Graphics.FillRectangle(brush, e.Bounds);
                            }
                        }

                        // The brush uses the selected foreground color for selected rows and the
                        // sub-item's own color otherwise; the cases that need their own colors
                        // make separate brushes.
                        using (var brush = new SolidBrush((e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor)))
                        {
                            switch (e.ColumnIndex)
                            {
                                // Column 0 shows the order-source logo with the status text below
                                // it. It takes this path only when displayOrderFrom is a valid
                                // index into mImages, and otherwise falls through to break and
                                // gets only the common border.
                                case 0:
                                    // The bounds check keeps ElementAt from going out of range;
                                    // negative values and values at or past the count skip the
                                    // logo.
                                    if (0 <= orderListViewItem.displayOrderFrom && mImages.Count > orderListViewItem.displayOrderFrom)
                                    {
                                        try
                                        {
                                            using (var bg = new SolidBrush((e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor)))
                                            {
                                                e.Graphics.FillRectangle(bg, e.Bounds);
                                            }

                                            int y = 0;
                                            // A null entry in the list skips the image, and y then
                                            // stays 0 for the status text.
                                            var orderFromImageBitmap = mImages.ElementAt(orderListViewItem.displayOrderFrom);
                                            if (orderFromImageBitmap != null)
                                            {
                                                // The logo is scaled to 5/8 of the cell width while
                                                // keeping its aspect ratio. For example, an 80x60
                                                // cell and a 100x50 image give width 50, height 25,
                                                // x 15, and y (60-25)/2 = 17, which is then halved
                                                // to 8 so the logo sits in the upper part of the
                                                // cell.
                                                float assignment = (float)orderFromImageBitmap.Width / (float)orderFromImageBitmap.Height;
                                                float rate = 5.0f / 8.0f;
                                                int width = (int)(e.Bounds.Width * rate + 0.5f);
                                                int height = (int)(width / assignment + 0.5f);
                                                int x = (e.Bounds.Width - width) / 2;
                                                y = (e.Bounds.Height - height) / 2;
                                                y = y / 2;
                                                // Saves the caller's interpolation mode and restores
                                                // it after drawing, so the high-quality mode does
                                                // not leak into later drawing on the same Graphics.
                                                var interpolationMode = e.Graphics.InterpolationMode;
                                                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                                e.Graphics.DrawImage(orderFromImageBitmap, e.Bounds.X + x, e.Bounds.Y + y, width, height);
                                                e.Graphics.InterpolationMode = interpolationMode;
                                            }

                                            // The status text is drawn at the bottom of the cell
                                            // in the status color, whether or not the row is
                                            // selected.
                                            using (var orderStatusBrush = new SolidBrush(getOrderStatusColor(orderListViewItem)))
                                            {
                                                var rectangle0 = rectangle;
                                                stringFormat.Alignment = StringAlignment.Center;
                                                stringFormat.LineAlignment = StringAlignment.Far;

                                                // Lifts the bottom-aligned text by half of the
                                                // logo's y offset; with y = 8 from the example
                                                // above, that is 4px.
                                                rectangle0.Y = rectangle0.Y - y / 2;

                                                e.Graphics.DrawString(orderListViewItem.displayStatus, mFont90, orderStatusBrush, rectangle0, stringFormat);
                                            }

                                            // Column 0 draws its own outline and returns early, so
                                            // it skips the shared border at the end of the method.
                                            e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
                                        }
                                        catch (Exception) { }
                                        return;
                                    }
                                    break;

                                // Column 1 stacks three texts on a grid of twentieths of the cell
                                // height. With a 60px row, height1 is 3: the sub-item text is
                                // bottom-aligned in the top 21px; the waiting-number text is
                                // bottom-aligned in a 39px band shifted down by offset; and the
                                // elapsed time is right-aligned starting 42px down.
                                case 1:
                                    {
                                        Color color;
                                        var elapsedTime = getDisplayElapsedTime(orderListViewItem, out color);

                                        // Uses float division so the twentieths are not truncated
                                        // before they are multiplied.
                                        float height1 = rectangle.Height / 20.0f;
                                        var alignment = stringFormat.Alignment;

                                        var rectangle0 = rectangle;
                                        stringFormat.Alignment = StringAlignment.Center;
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        rectangle0.Height = (int)(height1 * 7.0f + 0.5f);
                                        e.Graphics.DrawString(e.SubItem.Text, mFont90, brush, rectangle0, stringFormat);

                                        stringFormat.Alignment = StringAlignment.Center;
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        // rectangle0 still starts at the cell top, so the second
                                        // band overlaps the first and extends further down. Its
                                        // text ends up lower simply because it is bottom-aligned
                                        // within a taller band.
                                        rectangle0.Y += offset;
                                        rectangle0.Height = (int)(height1 * 13.0f + 0.5f);
                                        // Passes orderListViewItem by ref to the utility, which
                                        // can replace this local reference for the rest of the
                                        // case.
                                        e.Graphics.DrawString(OrderUtils.getOrderListWaitingNumberDisplay(ref orderListViewItem, ", "), mFont90, brush, rectangle0, stringFormat);

                                        using (var elapsedTimeBrush = new SolidBrush(color))
                                        {
                                            // The elapsed time is placed near the bottom right,
                                            // with its width reduced by 3% so the text keeps clear
                                            // of the right border.
                                            stringFormat.Alignment = StringAlignment.Far;
                                            stringFormat.LineAlignment = StringAlignment.Near;
                                            rectangle0 = rectangle;
                                            rectangle0.Width = rectangle0.Width - (int)(rectangle0.Width * 0.03f);
                                            rectangle0.Y += (int)(height1 * 14.0f + 0.5f);
                                            e.Graphics.DrawString(elapsedTime, mFont90, elapsedTimeBrush, rectangle0, stringFormat);
                                        }

                                        // Restores only the horizontal alignment; the line
                                        // alignment stays as this case set it.
                                        stringFormat.Alignment = alignment;
                                        break;
                                    }

                                // Column 2 splits its top half into four outlined cells holding
                                // orderer, order time, amount and payment, with the address across
                                // the bottom half. Nothing is drawn when the item is null.
                                case 2:
                                    {
                                        if (orderListViewItem != null)
                                        {
                                            int widthSum = 0;
                                            float rectangleWidth = (float)rectangle.Width;
                                            var rectangle0 = rectangle;

                                            // The four width fractions add up to about 1, so the
                                            // cells together fill the top row. For example, a
                                            // 197px cell gives 68, 50, 50 and 29px.
                                            rectangle0.Width = (int)(rectangleWidth * 0.345177665 + 0.5);
                                            rectangle0.Height = height0;
                                            widthSum += rectangle0.Width;

                                            var rectangle1 = rectangle0;
                                            rectangle1.Y += offset;
                                            // When displayOrderNumber is set, the orderer text is
                                            // left-aligned, inset 10px and drawn in the smaller
                                            // font; otherwise it uses the sub-item font and the
                                            // current alignment.
                                            if (orderListViewItem.displayOrderNumber)
                                            {
                                                var oldStringAlignment = stringFormat.Alignment;
                                                rectangle1.X += 10;
                                                stringFormat.Alignment = StringAlignment.Near;
                                                e.Graphics.DrawString(orderListViewItem.displayOrderer, mFont80, brush, rectangle1, stringFormat);
                                                stringFormat.Alignment = oldStringAlignment;
                                            }
                                            else
                                            {
                                                e.Graphics.DrawString(orderListViewItem.displayOrderer, e.SubItem.Font, brush, rectangle1, stringFormat);
                                            }
                                            e.Graphics.DrawRectangle(mOutlinePen, rectangle0);

                                            // Each following cell starts where the previous one
                                            // ended, by adding the previous width to X.
                                            rectangle0.X += rectangle0.Width;
                                            rectangle0.Width = (int)(rectangleWidth * 0.253807107 + 0.5);
                                            widthSum += rectangle0.Width;
                                            var rectangle2 = rectangle0;
                                            rectangle2.Y += 2;
                                            e.Graphics.DrawString(orderListViewItem.displayOrderTime, e.SubItem.Font, brush, rectangle2, stringFormat);
                                            e.Graphics.DrawRectangle(mOutlinePen, rectangle0);

                                            rectangle0.X += rectangle0.Width;
                                            rectangle0.Width = (int)(rectangleWidth * 0.253807107 + 0.5);
                                            widthSum += rectangle0.Width;
                                            var old = stringFormat.Alignment;
                                            stringFormat.Alignment = StringAlignment.Far;
                                            var rectangle3 = rectangle0;
                                            rectangle3.Y += 2;
                                            rectangle3.Width -= 5;
                                            // The amount is right-aligned and its rectangle is
                                            // narrowed by 5px, which keeps the digits off the
                                            // cell's right border.
                                            e.Graphics.DrawString(orderListViewItem.displayAmount, e.SubItem.Font, brush, rectangle3, stringFormat);
                                            e.Graphics.DrawRectangle(mOutlinePen, rectangle0);
                                            stringFormat.Alignment = old;

                                            rectangle0.X += rectangle0.Width;
                                            rectangle0.Width = (int)(rectangleWidth * 0.147208122 + 0.5);
                                            widthSum += rectangle0.Width;
                                            var rectangle4 = rectangle0;
                                            rectangle4.Y += 2;
                                            e.Graphics.DrawString(orderListViewItem.displayPayment, e.SubItem.Font, brush, rectangle4, stringFormat);
                                            e.Graphics.DrawRectangle(mOutlinePen, rectangle0);

                                            // Returns to the full cell for the bottom half, one
                                            // pixel narrower, below the top half's height0 rows.
                                            // It is inset 10px left and right and 2px top and
                                            // bottom, and shifted down by offset.
                                            rectangle0 = rectangle;
                                            rectangle0.Width = rectangle0.Width - 1;
                                            rectangle0.Height -= height0;
                                            rectangle0.Y += height0;
                                            stringFormat.Alignment = StringAlignment.Near;
                                            var rectangle5 = rectangle0;
                                            rectangle5.Y += offset;
                                            rectangle5.Inflate(-10, -2);
                                            e.Graphics.DrawString(orderListViewItem.displayAddress, e.SubItem.Font, brush, rectangle5, stringFormat);
                                        }
                                        break;
                                    }

                                // Column 3 draws the menu summary from the top-left corner, inset
                                // 5px on every side. Text that does not fit is trimmed with an
                                // ellipsis.
                                case 3:
                                    try
                                    {
                                        var rectangle0 = rectangle;
                                        rectangle0.Inflate(new Size(-5, -5));
                                        var alignment = stringFormat.Alignment;
                                        stringFormat.Alignment = StringAlignment.Near;
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, brush, rectangle0, stringFormat);
                                        stringFormat.Alignment = alignment;
                                    }
                                    catch (Exception) { }
                                    break;

                                // Column 4 is a badge whose text and colors depend on the order.
                                // Status "F" takes precedence, then the MATE/agent flags, then
                                // mobile orders of type S, D or K, which show whether payment is
                                // complete. Anything else keeps the sub-item's own text and
                                // colors.
                                case 4:
                                    {
                                        var textColor = e.SubItem.ForeColor;
                                        var backcolor = e.SubItem.BackColor;
                                        var text = e.SubItem.Text;
                                        // With a null item, the badge shows the sub-item's own
                                        // text and colors.
                                        if (orderListViewItem != null)
                                        {
                                            if (string.Compare(orderListViewItem.ORDER_STATUS, "F") == 0)
                                            {
                                                text = "완료";
                                                textColor = Color.FromArgb(255, 255, 255);
                                                backcolor = Color.FromArgb(235, 171, 17);
                                            }
                                            else if (orderListViewItem.isMateConnect || orderListViewItem.isBmAgent)
                                            {
                                                text = "MATE\r\n주문";
                                                textColor = Color.White;
                                                backcolor = Color.FromArgb(255, 213, 213);
                                            }
                                            else
                                            {
                                                // The subtype is resolved by a static helper
                                                // imported from DeliveryAppOrderPaper, and only the
                                                // Mobile subtype changes the badge here.
                                                var orderTypeSub = getORDER_TYPE_SUBToOrderType(orderListViewItem.ORDER_TYPE_SUB);
                                                if (orderTypeSub == OrderTypeSub.Mobile)
                                                {
                                                    bool isNotPaid = !orderListViewItem.isPaymentCompleted;
                                                    if (string.Compare(orderListViewItem.ORDER_TYPE, "S") == 0)
                                                    {
                                                        text = isNotPaid ? "결제하기" : "결제완료";
                                                        textColor = isNotPaid ? Color.FromArgb(255, 255, 255) : e.SubItem.ForeColor;
                                                        backcolor = isNotPaid ? Color.FromArgb(0, 183, 183) : e.SubItem.BackColor;
                                                    }
                                                    else if (string.Compare(orderListViewItem.ORDER_TYPE, "D") == 0)
                                                    {
                                                        text = isNotPaid ? "결제하기" : "결제완료";
                                                        textColor = isNotPaid ? Color.FromArgb(255, 255, 255) : e.SubItem.ForeColor;
                                                        backcolor = isNotPaid ? Color.FromArgb(0, 183, 183) : e.SubItem.BackColor;
                                                    }
                                                    else if (string.Compare(orderListViewItem.ORDER_TYPE, "K") == 0)
                                                    {
                                                        text = isNotPaid ? "결제하기" : "결제완료";
                                                        textColor = isNotPaid ? Color.FromArgb(255, 255, 255) : e.SubItem.ForeColor;
                                                        backcolor = isNotPaid ? Color.FromArgb(0, 183, 183) : e.SubItem.BackColor;
                                                    }
                                                }
                                            }
                                        }

                                        // The badge is centred horizontally, and its vertical
                                        // centring comes from the default format because this case
                                        // does not change it.
                                        stringFormat.Alignment = StringAlignment.Center;

                                        // A selected row replaces the badge colors with the
                                        // selection background and a fixed dark text color.
                                        using (var bkBrush = new SolidBrush(e.Item.Selected ? SelectedBackColor : backcolor))
                                        {
                                            e.Graphics.FillRectangle(bkBrush, e.Bounds);
                                            using (var foBrush = new SolidBrush(e.Item.Selected ? Color.FromArgb(44, 60, 80) : textColor))
                                            {
                                                e.Graphics.DrawString(text, e.SubItem.Font, foBrush, rectangle, stringFormat);
                                            }
                                        }

                                        break;
                                    }

                                // Column 5 draws the print button image centred and scaled to 3/5
                                // of the cell width. For example, a 50x40 cell with a square image
                                // gives a 30x30 image at offset (10, 5). Nothing is drawn when the
                                // image failed to load.
                                case 5:
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            float assignment = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            float rate = 3.0f / 5.0f;
                                            int width = (int)(e.Bounds.Width * rate + 0.5f);
                                            int height = (int)(width / assignment + 0.5f);
                                            int x = (e.Bounds.Width - width) / 2;
                                            int y = (e.Bounds.Height - height) / 2;
                                            var interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + x, e.Bounds.Y + y, width, height);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                    }
                                    catch (Exception) { }
                                    break;

                                // Columns that have no case of their own, or column 0 without a
                                // valid logo index, draw the sub-item text with the header's
                                // alignment.
                                default:
                                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, rectangle, stringFormat);
                                    break;

                            }
                        }
                    }
                    // Column 4 gets the darker delivery outline and every other column gets the
                    // light one; column 0 with a logo returned before reaching this line.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 4 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);
                    return;
                }
                // Delegates to the column object returned by GetColumn; in that case the method's
                // own background, text and border are not drawn.
                column.Draw(e);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The overridden paint hook: it draws the cell and then the dividing lines, swallowing any
        /// exception so painting carries on for the other cells.
        /// </summary>
        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                drawSubItem(e);
                // The dividing lines are drawn after the cell, so they cover the top and bottom
                // edges of any outline it drew, including on cells drawn by column objects.
                e.Graphics.DrawLine(mDividingLinePen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                e.Graphics.DrawLine(mDividingLinePen, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
            }
            catch (Exception) { }
        }
    }
}
