/*
 * Paints every cell of an owner-drawn order ListView. The base extender routes each sub-item paint
 * to OnDrawSubItem, which calls drawSubItem and then rules a dividing line along the cell's top
 * and bottom edges. If GetColumn returns a registered handler, that handler draws the cell.
 * Otherwise drawSubItem picks one of three painters from the order's ORDER_TYPE, and the painter
 * fills the background, draws content chosen by column index 0 to 8, and outlines the cell. All
 * painters share the same state: an image list indexed by displayOrderFrom, three icons loaded
 * from the startup folder, and two reduced fonts that onFontChanged rebuilds whenever the ListView
 * font changes.
 */
using MELTETIX.Library.UIControls.extender;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.Properties;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.extender
{
    /// <summary>
    /// Holds the pens, colours, icons and fonts used by the three painters. SelectedBackColor and
    /// SelectedForeColor belong to the base extender and are set in the constructor, so a selected
    /// row is recoloured in every column. Column 7 is the exception: it uses a fixed dark text
    /// colour for selected rows instead of SelectedForeColor.
    /// </summary>
    class ListViewExtenderMainAll : ListViewExtender
    {
        /// <summary>
        /// Thin light outline drawn around each cell and around each of the four upper sub-cells of
        /// column 2. Being static readonly, one Pen instance is shared by every extender instance
        /// and every painter.
        /// </summary>
        private static readonly Pen mOutlinePen = new Pen(Color.FromArgb(207, 214, 218), 1.0F);
        /// <summary>
        /// Darker outline used only for column 7. The ternary after each painter's switch picks it,
        /// so the dispatch box stands out from its neighbours.
        /// </summary>
        private static readonly Pen mOutlineDeliveryPen = new Pen(Color.FromArgb(70, 80, 93), 1.0F);
        /// <summary>
        /// Drawn by OnDrawSubItem along the top and bottom edge of every cell after the painter has
        /// finished, so it lies over the horizontal edges of the outline rectangle.
        /// </summary>
        private static readonly Pen mDividingLinePen = new Pen(Color.FromArgb(125, 135, 147), 1.0F);
        /// <summary>
        /// Status text colours chosen by getOrderStatusColor for column 0: colour 1 for
        /// ORDER_STATUS "S", colour 2 for "D", and colour 3 for "F" and every other value.
        /// </summary>
        private static readonly Color mOrderStatusColor1 = Color.FromArgb(0, 183, 7);
        private static readonly Color mOrderStatusColor2 = Color.FromArgb(0, 62, 235);
        private static readonly Color mOrderStatusColor3 = Color.FromArgb(0x77, 0x77, 0x77);

        /// <summary>
        /// Elapsed-time colours returned through getDisplayElapsedTime's out parameter. Colour 1 is
        /// the default and has the same RGB values as mOrderStatusColor1. Colour 2 marks spans from
        /// 31 minutes up to just under two hours. Colour 3 marks two hours or more, including whole
        /// days.
        /// </summary>
        private static readonly Color mElapsedTimeColor1 = Color.FromArgb(0, 183, 7);
        private static readonly Color mElapsedTimeColor2 = Color.FromArgb(255, 98, 0);
        private static readonly Color mElapsedTimeColor3 = Color.FromArgb(232, 0, 0);

        /// <summary>
        /// Source images looked up by OrderListViewItem.displayOrderFrom in column 0, so the
        /// position of each image in the list is significant. It may be null until the constructor,
        /// setImages or addImage supplies a list. Column 0 reads Count before any other test, so a
        /// list should be in place before rows are painted.
        /// </summary>
        List<Image> mImages = null;

        /// <summary>
        /// Icons for column 4 (mImageMap), column 5 (mImageOrderCopy) and column 8 (_imagePrint).
        /// Each one stays null if its file cannot be loaded in the constructor.
        /// </summary>
        Image mImageMap = null;
        Image mImageOrderCopy = null;
        private Image _imagePrint;

        /// <summary>
        /// Copies of the ListView font at 90% and 80% of its size, rebuilt by onFontChanged.
        /// mFont90 draws the column 0 status and all three lines of column 1. mFont80 draws the
        /// orderer in column 2 when the order number is shown.
        /// </summary>
        Font mFont90 = null;
        Font mFont80 = null;

        /// <summary>
        /// listView and drawDefault are passed straight to the base extender. images may be null
        /// and can be supplied later through setImages or addImage, in the order that matches the
        /// displayOrderFrom values.
        /// </summary>
        public ListViewExtenderMainAll(ListView listView, bool drawDefault = false, List<Image> images = null)
            : base(listView, drawDefault)
        {
            // Every painter uses these colours instead of the sub-item's own colours whenever
            // e.Item.Selected is true.
            SelectedBackColor = Color.FromArgb(247, 246, 225);
            SelectedForeColor = Color.FromArgb(37, 43, 48);

            mImages = images;

            // All three loads share one try block, so if bu_map.png fails, the two files after it
            // are not attempted either and stay null. The empty catch stops a missing or
            // unreadable file from failing construction. The affected cells are then drawn without
            // their icon.
            try
            {
                mImageMap = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_map.png"));
                mImageOrderCopy = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_adcopy.png"));
                _imagePrint = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images/v3.0/bu_print.png"));
            }
            catch (Exception) { }

            // Called once with null arguments so that mFont90 and mFont80 exist before the first
            // paint, then subscribed so the fonts follow later changes. The handler ignores both
            // arguments, so passing nulls is harmless.
            this.onFontChanged(null, null);
            ListView.FontChanged += this.onFontChanged;
        }

        /// <summary>
        /// Keeps the font family, scales the size, and uses the Font constructor's default regular
        /// style. Example: a 10 pt list font gives a 9 pt mFont90 and an 8 pt mFont80. The method
        /// is virtual and the constructor calls it, so an override also replaces that first call.
        /// </summary>
        protected virtual void onFontChanged(object sender, EventArgs e)
        {
            this.mFont90 = new Font(ListView.Font.FontFamily, (float)((double)ListView.Font.Size * 0.9));
            this.mFont80 = new Font(ListView.Font.FontFamily, (float)((double)ListView.Font.Size * 0.8));
        }

        /// <summary>
        /// Maps a column header's HorizontalAlignment to the StringFormat value each cell starts
        /// from: Left to Near, Center to Center, Right to Far. Any value outside these three falls
        /// through to Center.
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
            return StringAlignment.Center;
        }

        /// <summary>
        /// Builds the third line of column 1 and its colour. Status "C" shows nothing. Status "F"
        /// measures from ORDER_DATE to DELIVERY_END and uses the 소요 suffix. Every other status
        /// measures from ORDER_DATE to the current clock and uses 경과. A negative span returns an
        /// empty string, and so does any exception, in which case the colour stays at colour 1.
        /// </summary>
        private string getDisplayElapsedTime(OrderListViewItem orderListViewItem, out Color color)
        {
            // Default colour for spans under 31 minutes. Each later branch overrides it only for
            // longer spans.
            color = mElapsedTimeColor1;

            try
            {
                if (orderListViewItem.ORDER_STATUS == "C") return string.Empty;
                if (orderListViewItem.ORDER_STATUS == "F")
                {
                    // A DELIVERY_END earlier than ORDER_DATE would give a negative span, so
                    // nothing is shown rather than a negative duration.
                    if (orderListViewItem.ORDER_DATE > orderListViewItem.DELIVERY_END) return string.Empty;

                    var elapsed = (orderListViewItem.DELIVERY_END - orderListViewItem.ORDER_DATE);
                    // Whole days are tested by truncation, so 1 day 3 hours qualifies. The printed
                    // value is TotalDays with group separators and no decimal places.
                    if ((int)elapsed.TotalDays > 0)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0:#,###}일 소요", elapsed.TotalDays);
                    }

                    // (int)TotalHours > 1 holds only from two full hours. Example: 2 h 05 m has
                    // TotalHours 2.08, which truncates to 2, giving colour 3 and the text " 2시간
                    // 5분 소요". The width-2 fields pad single digits with a leading space.
                    if ((int)elapsed.TotalHours > 1)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0,2}시간 {1,2}분 소요", elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
                    }

                    // Reached for one hour up to just under two. Example: 1 h 20 m has TotalHours
                    // 1.33, which truncates to 1, so it gets colour 2 with hours and minutes.
                    if ((int)elapsed.TotalHours > 0)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}시간 {1,2}분 소요", elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
                    }

                    // The span is under an hour here, so Minutes is the whole-minute count. Spans
                    // of 31 to 59 minutes take colour 2.
                    if (elapsed.Minutes > 30)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}분 소요", elapsed.Minutes);
                    }

                    // Spans of 1 to 30 minutes keep the default colour 1 and show minutes only.
                    if (elapsed.Minutes > 0)
                    {
                        return string.Format("{0,2}분 소요", elapsed.Minutes);
                    }

                    // Under one minute, an "F" order shows its seconds, still in colour 1.
                    return string.Format("{0,2}초 소요", elapsed.Seconds);
                }
                else
                {
                    // An ORDER_DATE later than the current clock would give a negative span, so
                    // nothing is shown.
                    if (orderListViewItem.ORDER_DATE > DateTime.Now) return string.Empty;

                    // The clock is read each time the cell is painted, so this text only advances
                    // when the list is redrawn.
                    var elapsed = (DateTime.Now - orderListViewItem.ORDER_DATE);
                    // Same thresholds as the "F" branch: whole days, then two hours or more in
                    // colour 3; one to two hours and 31 to 59 minutes in colour 2; 1 to 30 minutes
                    // in colour 1.
                    if ((int)elapsed.TotalDays > 0)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0:#,###}일 경과", elapsed.TotalDays);
                    }

                    if ((int)elapsed.TotalHours > 1)
                    {
                        color = mElapsedTimeColor3;
                        return string.Format("{0,2}시간 {1,2}분 경과", elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
                    }

                    if ((int)elapsed.TotalHours > 0)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}시간 {1,2}분 경과", elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
                    }

                    if (elapsed.Minutes > 30)
                    {
                        color = mElapsedTimeColor2;
                        return string.Format("{0,2}분 경과", elapsed.Minutes);
                    }

                    if (elapsed.Minutes > 0)
                    {
                        return string.Format("{0,2}분 경과", elapsed.Minutes);
                    }

                    // An order less than a minute old shows a fixed phrase instead of a seconds
                    // count, in colour 1.
                    return "방금 주문됨";
                }
            }
            catch (Exception) { }

            return string.Empty;
        }

        /// <summary>
        /// Picks the column 0 status colour from ORDER_STATUS. The explicit "F" case and the
        /// default both give colour 3, so only "S" and "D" get a distinct colour. A null status
        /// reaches the default. A null item throws inside the try, and the method returns colour 3.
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
            catch (Exception) { }

            return color;
        }

        /// <summary>
        /// Replaces the whole list. From the next paint on, displayOrderFrom indexes into the new
        /// list.
        /// </summary>
        public void setImages(List<Image> images)
        {
            this.mImages = images;
        }

        /// <summary>
        /// Appends to the end of the list, creating it on first use. Returns 0 on success and -99
        /// if adding throws. The index the image lands on is the displayOrderFrom value that will
        /// show it.
        /// </summary>
        public int addImage(Image image)
        {
            try
            {
                if (mImages == null) mImages = new List<Image>();
                mImages.Add(image);
                return 0;
            }
            catch (Exception) { }
            return -99;
        }

        /// <summary>
        /// Loads the file and passes it to the Image overload. A load failure also returns -99 and
        /// adds nothing, so the indexes of later images do not shift.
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
        /// Painter for orders whose ORDER_TYPE is neither "S" nor "K". It is the only painter with
        /// content in columns 4 to 6 and the full dispatch chain in column 7. The StringFormat is
        /// created per cell, so alignment changes made inside a case cannot leak into other cells.
        /// </summary>
        private void drawSubItemDelivery(DrawListViewSubItemEventArgs e)
        {
            try
            {
                var column = GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // The as-cast yields null when Tag holds another type. Cases 2 and 7 test for
                    // null first. The other cases dereference it and throw into the outer catch.
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;
                    var bounds = e.Bounds;
                    // half divides column 2 into its upper and lower rows, and margin is a 5%
                    // downward nudge. With a 60-pixel row, half is 30 and margin is 3.
                    var half = (int)((float)bounds.Height * 0.5f);
                    var margin = (int)((float)bounds.Height * 0.05f);

                    // Each cell starts from the header's alignment, vertically centred, on a
                    // single line, with an ellipsis on overflow. Cases change these in place for
                    // their own text.
                    using (var sf = new StringFormat()
                    {
                        Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign),
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.EllipsisCharacter,
                        FormatFlags = StringFormatFlags.NoWrap
                    })
                    {
                        // Antialiasing applies to everything drawn afterwards on this Graphics,
                        // including the outline rectangles and the dividing lines.
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        // Column 7 works out its own background from the dispatch state, so the
                        // generic fill is skipped there rather than painting the cell twice.
                        if (e.ColumnIndex != 7)
                        {
                            // 기본 배경색
                            using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(background_brush, e.Bounds);
                            }
                        }

                        // One text brush serves all the plain-text cases: SelectedForeColor on
                        // selected rows, the sub-item's own colour otherwise.
                        using (var brush = new SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 0: // 주문상태
                                    {
                                        // Column 0 draws the source image and status only when
                                        // displayOrderFrom is a valid index into mImages.
                                        // Otherwise the case breaks, and the cell keeps just its
                                        // background and the outline drawn after the switch.
                                        if (orderListViewItem.displayOrderFrom >= 0 && mImages.Count > orderListViewItem.displayOrderFrom)
                                        {
                                            try
                                            {
                                                using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                                                {
                                                    e.Graphics.FillRectangle(background_brush, e.Bounds);
                                                }

                                                // imageTop stays 0 when the list entry is null, so
                                                // the status text is then drawn without any upward
                                                // shift.
                                                int imageTop = 0;
                                                var image = mImages.ElementAt(orderListViewItem.displayOrderFrom);
                                                if (image != null)
                                                {
                                                    // The image width is fixed at 62.5% of the cell and
                                                    // the height follows the image's aspect ratio.
                                                    // Example: an 80×60 cell and a 100×50 image give
                                                    // ratio 2, width 50, height 25, a left offset of 15,
                                                    // and a centring offset of 17.
                                                    var ratio = (float)image.Width / (float)image.Height;
                                                    var r = 0.625f;

                                                    var imageWidth = (int)((float)e.Bounds.Width * r + 0.5f);
                                                    var imageHeight = (int)(imageWidth / ratio + 0.5f);
                                                    var imageLeft = (e.Bounds.Width - imageWidth) / 2;
                                                    var imageTop_ = (e.Bounds.Height - imageHeight) / 2;
                                                    // The current interpolation mode is saved so it can
                                                    // be restored after the high-quality scaled draw.
                                                    var interpolationMode = e.Graphics.InterpolationMode;

                                                    // Halving the centring offset lifts the image into
                                                    // the upper part of the cell, leaving room for the
                                                    // bottom-aligned status line. In the 80×60 example,
                                                    // 17 becomes 8.
                                                    imageTop = imageTop_ / 2;
                                                    imageTop_ = imageTop;
                                                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                                    e.Graphics.DrawImage(image, e.Bounds.X + imageLeft, e.Bounds.Y + imageTop_, imageWidth, imageHeight);
                                                    e.Graphics.InterpolationMode = interpolationMode;
                                                }

                                                // The status text is bottom-aligned across the whole
                                                // cell and raised by half of imageTop. With imageTop
                                                // 8, it moves up 4 pixels.
                                                using (var brush_ = new SolidBrush(getOrderStatusColor(orderListViewItem)))
                                                {
                                                    var bounds_ = bounds;
                                                    sf.Alignment = StringAlignment.Center;
                                                    sf.LineAlignment = StringAlignment.Far;
                                                    bounds_.Y -= imageTop / 2;
                                                    e.Graphics.DrawString(orderListViewItem.displayStatus, mFont90, brush_, bounds_, sf);
                                                }

                                                // This case draws its own outline and then returns,
                                                // so the shared outline after the switch is not
                                                // drawn a second time. OnDrawSubItem still adds the
                                                // dividing lines.
                                                e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
                                            }
                                            catch (Exception) { }
                                            return;
                                        }
                                    }
                                    break;
                                case 1: // 경과시간 / 배달대기
                                    {
                                        // Three stacked lines measured in twentieths of the cell
                                        // height (emHeight). Example: a 60-pixel cell gives
                                        // emHeight 3. The sub-item text is bottom-aligned in the
                                        // top 21 pixels, the waiting-number line in a 39-pixel
                                        // band starting 3 pixels down, and the elapsed time starts
                                        // 42 pixels down, top-aligned.
                                        Color color;
                                        var elapsedTimeDisplay = getDisplayElapsedTime(orderListViewItem, out color);

                                        var emHeight = bounds.Height / 20f;
                                        // Only Alignment is saved and restored at the end of this
                                        // case. LineAlignment is left changed, which affects
                                        // nothing else because the StringFormat belongs to this
                                        // cell.
                                        var alignment = sf.Alignment;
                                        var bounds_ = bounds;

                                        sf.Alignment = StringAlignment.Center;
                                        sf.LineAlignment = StringAlignment.Far;
                                        // The first band is the top 7/20 of the cell. Far line
                                        // alignment puts the text on the band's bottom edge, just
                                        // above the waiting-number line.
                                        bounds_.Height = (int)(emHeight * 7f + 0.5f);
                                        e.Graphics.DrawString(e.SubItem.Text, mFont90, brush, bounds_, sf);

                                        sf.Alignment = StringAlignment.Center;
                                        sf.LineAlignment = StringAlignment.Far;
                                        bounds_.Y += margin;
                                        bounds_.Height = (int)(emHeight * 13f + 0.5f);
                                        // The second band starts margin pixels down and is 13/20
                                        // tall. Far alignment sets its text on the band's bottom
                                        // edge, below the first line. orderListViewItem is passed
                                        // by ref.
                                        e.Graphics.DrawString(OrderUtils.getOrderListWaitingNumberDisplay(ref orderListViewItem, ", "), mFont90, brush, bounds_, sf);

                                        using (var timeBrush = new SolidBrush(color))
                                        {
                                            sf.Alignment = StringAlignment.Far;
                                            sf.LineAlignment = StringAlignment.Near;
                                            bounds_ = bounds;
                                            // The right edge is pulled in by 3% of the width so
                                            // the right-aligned time stays off the outline. At 200
                                            // pixels wide, that is 6 pixels.
                                            bounds_.Width -= (int)(bounds_.Width * 0.03f);
                                            bounds_.Y += (int)(emHeight * 14f + 0.5f);
                                            e.Graphics.DrawString(elapsedTimeDisplay, mFont90, timeBrush, bounds_, sf);
                                        }

                                        sf.Alignment = alignment;
                                    }
                                    break;
                                case 2: // 주문, 라벨 여부/주문번호
                                    if (orderListViewItem != null)
                                    {
                                        // The top half is split into four sub-cells. Their width
                                        // fractions sum to 1 (0.345177665 + 2 × 0.253807107 +
                                        // 0.147208122), and each is rounded to the nearest pixel.
                                        // Example: a 394-pixel column gives 136, 100, 100 and 58,
                                        // which add back to 394.
                                        var columnWidth = 0;
                                        var width = (float)bounds.Width;
                                        var bounds_ = bounds; bounds_.Width = (int)(width * 0.345177665 + 0.5); bounds_.Height = half; columnWidth += bounds_.Width;
                                        var rect = bounds_;
                                        rect.Y += margin;

                                        StringAlignment ordererAlignment;
                                        // When the order number is displayed, the orderer is drawn
                                        // in the smaller mFont80, left-aligned with a 10-pixel
                                        // indent. Alignment is then restored so the later
                                        // sub-cells keep the column default.
                                        if (orderListViewItem.displayOrderNumber)
                                        {
                                            ordererAlignment = sf.Alignment;
                                            rect.X += 10;
                                            sf.Alignment = StringAlignment.Near;
                                            e.Graphics.DrawString(orderListViewItem.displayOrderer, this.mFont80, brush, rect, sf);
                                            sf.Alignment = ordererAlignment;
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(orderListViewItem.displayOrderer, e.SubItem.Font, brush, rect, sf);
                                        }
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        // Each later sub-cell starts at the previous one's right
                                        // edge. Its text is drawn in a copy moved down 2 pixels,
                                        // while the outline uses the unshifted bounds.
                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.253807107 + 0.5); columnWidth += bounds_.Width;
                                        var bounds__1 = bounds_; bounds__1.Y += 2;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderTime, e.SubItem.Font, brush, bounds__1, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.253807107 + 0.5); columnWidth += bounds_.Width;
                                        // The amount is right-aligned with 5 pixels trimmed from
                                        // its right edge to keep the digits off the border. The
                                        // column alignment is restored before the payment
                                        // sub-cell.
                                        var amountAlignment = sf.Alignment;
                                        sf.Alignment = StringAlignment.Far;
                                        var bounds__ = bounds_; bounds__.Y += 2; bounds__.Width -= 5;
                                        e.Graphics.DrawString(orderListViewItem.displayAmount, e.SubItem.Font, brush, bounds__, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);
                                        sf.Alignment = amountAlignment;

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.147208122 + 0.5); columnWidth += bounds_.Width;
                                        var bounds___ = bounds_; bounds___.Y += 2;
                                        e.Graphics.DrawString(orderListViewItem.displayPayment, e.SubItem.Font, brush, bounds___, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        // The lower half spans the full width minus 1 pixel, from
                                        // half down to the bottom. It holds the address
                                        // left-aligned, shifted by margin and inset 10 pixels
                                        // horizontally and 2 vertically. It has no sub-cell
                                        // outline and relies on the cell outline after the switch.
                                        bounds_ = bounds;
                                        bounds_.Width -= 1;
                                        bounds_.Height -= half;
                                        bounds_.Y += half;
                                        sf.Alignment = StringAlignment.Near;
                                        var rect_ = bounds_;
                                        rect_.Y += margin;
                                        rect_.Inflate(-10, -2);
                                        var address = orderListViewItem.displayAddress;
                                        e.Graphics.DrawString(address, e.SubItem.Font, brush, rect_, sf);
                                    }
                                    break;
                                case 3: // 메뉴요약 / 배달요금
                                    try
                                    {
                                        // The menu summary is drawn from the top-left inside a
                                        // 5-pixel inset on every side. The NoWrap flag from the
                                        // initial format is still set, so a long line ends in an
                                        // ellipsis instead of wrapping.
                                        var rect = bounds;
                                        rect.Inflate(new Size(-5, -5));
                                        var al = sf.Alignment;
                                        sf.Alignment = StringAlignment.Near;
                                        sf.LineAlignment = StringAlignment.Near;
                                        sf.Trimming = StringTrimming.EllipsisCharacter;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, brush, rect, sf);
                                        sf.Alignment = al;
                                    }
                                    catch (Exception) { }
                                    break;
                                case 4: // 지도
                                    // For takeout orders, columns 4 to 6 keep only the background
                                    // and outline. Other orders get the map icon at 31.14754% of
                                    // the cell width, centred both ways. Example: a 61-pixel cell
                                    // gives a 19-pixel-wide icon (61 × 0.3114754 = 19.0).
                                    if (orderListViewItem.orderTypeSub != DeliveryAppOrderPaper.OrderTypeSub.EtcTakeOut)
                                    {
                                        try
                                        {
                                            if (mImageMap != null)
                                            {
                                                var ratio = (float)mImageMap.Width / (float)mImageMap.Height;
                                                var r = 0.3114754f;

                                                var width = (int)((float)e.Bounds.Width * r + 0.5f);
                                                var height = (int)(width / ratio + 0.5f);
                                                var l = (e.Bounds.Width - width) / 2;
                                                var t = (e.Bounds.Height - height) / 2;
                                                // Interpolation is raised only for the scaled icon
                                                // and then put back, so text drawn later on this
                                                // Graphics is unaffected.
                                                var interpolationMode = e.Graphics.InterpolationMode;
                                                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                                e.Graphics.DrawImage(mImageMap, e.Bounds.X + l, e.Bounds.Y + t, width, height);
                                                e.Graphics.InterpolationMode = interpolationMode;
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                    break;
                                case 5: // 상세
                                    // Same centring as column 4, with the order-copy icon at
                                    // 35.48387% of the cell width. A 62-pixel cell gives 22 pixels
                                    // (62 × 0.3548387 rounds to 22). Takeout orders skip it.
                                    if (orderListViewItem.orderTypeSub != DeliveryAppOrderPaper.OrderTypeSub.EtcTakeOut)
                                    {
                                        try
                                        {
                                            if (mImageMap != null)
                                            {
                                                var ratio = (float)mImageOrderCopy.Width / (float)mImageOrderCopy.Height;
                                                var r = 0.3548387f;

                                                var width = (int)((float)e.Bounds.Width * r + 0.5f);
                                                var height = (int)(width / ratio + 0.5f);
                                                var l = (e.Bounds.Width - width) / 2;
                                                var t = (e.Bounds.Height - height) / 2;
                                                var interpolationMode = e.Graphics.InterpolationMode;
                                                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                                e.Graphics.DrawImage(mImageOrderCopy, e.Bounds.X + l, e.Bounds.Y + t, width, height);
                                                e.Graphics.InterpolationMode = interpolationMode;
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                    break;
                                case 6: // 대리점
                                    if (orderListViewItem.orderTypeSub != DeliveryAppOrderPaper.OrderTypeSub.EtcTakeOut)
                                    {
                                        try
                                        {
                                            // Trimming is switched off, so the text is cut at the
                                            // cell edge instead of ending in an ellipsis. Takeout
                                            // orders show nothing in this column.
                                            sf.Trimming = StringTrimming.None;
                                            e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, sf);
                                        }
                                        catch (Exception) { }
                                    }
                                    break;
                                case 7: // 배차
                                    {
                                        // Starts from the sub-item's own text and colours, which
                                        // the chain below overrides. An order that is not
                                        // completed but has isMateConnect or isBmAgent set keeps
                                        // these values as they are.
                                        var foreColor = e.SubItem.ForeColor;
                                        var backColor = e.SubItem.BackColor;
                                        var text = e.SubItem.Text;

                                        if (orderListViewItem != null)
                                        {
                                            // In this painter, a completed order shows the 완료
                                            // label and the completed colours, whatever its type
                                            // or dispatch state.
                                            if (orderListViewItem.isOrderCompleted)     // 주문 배달/완료
                                            {
                                                text = "완료";
                                                foreColor = DefinedColor.OrderListTextOrderCompleted1;
                                                backColor = DefinedColor.OrderListBackgroundOrderCompleted1;
                                            }
                                            else if (!orderListViewItem.isMateConnect && !orderListViewItem.isBmAgent)
                                            {
                                                // Takeout orders have no dispatch: they show the 결제
                                                // label and payment colours until paid, and the 포장
                                                // label with the default colours after.
                                                if (orderListViewItem.orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.EtcTakeOut)
                                                {
                                                    if (orderListViewItem.isPaymentCompleted)
                                                    {
                                                        text = "포장";
                                                        foreColor = DefinedColor.OrderListTextDefault1;
                                                        backColor = DefinedColor.OrderListBackgroundDefault1;
                                                    }
                                                    else
                                                    {
                                                        text = "결제";
                                                        foreColor = DefinedColor.OrderListTextPayment1;
                                                        backColor = DefinedColor.OrderListBackgroundPayment1;
                                                    }
                                                }
                                                else if (orderListViewItem.orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.CallCenter || orderListViewItem.orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.BbqFoodOnline) // 콜센터/푸드온라인
                                                {
                                                    text = DeliveryAppOrderPaper.getOrderTypeSubDisplayStringShort(orderListViewItem.orderTypeSub);
                                                    foreColor = Color.FromArgb(255, 255, 255);
                                                }
                                                else if (!string.IsNullOrEmpty(orderListViewItem.DELIVERY_MAN))
                                                {
                                                    backColor = DeliveryAgencyCall.getDeliveryAgencyCallStatusBackColor(DeliveryAgencyCall.Status.Sms);
                                                    text = DeliveryAgencyCall.getDeliveryAgencyCallStatusString(DeliveryAgencyCall.Status.Sms);
                                                }
                                                else if (orderListViewItem.deliveryAgencyCall != null)
                                                {
                                                    foreColor = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusForeColor();
                                                    backColor = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusBackColor();
                                                    text = orderListViewItem.deliveryAgencyCall.getDeliveryAgencyCallStatusString();
                                                }
                                                else if (orderListViewItem.displayOrderFrom == 4 && !Properties.Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY)
                                                {
                                                    // The literal is above int.MaxValue, so unchecked is
                                                    // needed to turn it into a negative int. FromArgb
                                                    // reads the top byte as alpha, which is 0xff here,
                                                    // so the fill is opaque.
                                                    backColor = Color.FromArgb(unchecked((int)0xffffd5d5));
                                                    foreColor = Color.Red;
                                                    text = "등록불가";
                                                }
                                            }
                                        }

                                        // The text is centred regardless of the header's
                                        // alignment. A selected row uses SelectedBackColor behind
                                        // a fixed dark text colour instead of SelectedForeColor.
                                        sf.Alignment = StringAlignment.Center;
                                        using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : backColor))
                                        {
                                            e.Graphics.FillRectangle(background_brush, e.Bounds);

                                            using (var cb = new SolidBrush(e.Item.Selected ? Color.FromArgb(44, 60, 80) : foreColor))
                                            {
                                                e.Graphics.DrawString(text, e.SubItem.Font, cb, bounds, sf);
                                            }
                                        }

                                        break;
                                    }
                                // The print icon is drawn at 60% of the cell width, centred, for
                                // every order in this painter. Example: an 80×60 cell and a square
                                // icon give 48×48, placed 16 pixels from the left and 6 from the
                                // top.
                                case 8:// 출력
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            var ratio = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            var r = 0.6f;

                                            var width = (int)((float)e.Bounds.Width * r + 0.5f);
                                            var height = (int)(width / ratio + 0.5f);
                                            var l = (e.Bounds.Width - width) / 2;
                                            var t = (e.Bounds.Height - height) / 2;
                                            var interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + l, e.Bounds.Y + t, width, height);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                    }
                                    catch (Exception) { }
                                    break;
                                // Any column index without its own case draws the sub-item text
                                // with the column's default format.
                                default:
                                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, sf);
                                    break;
                            }
                        }
                    }

                    // Drawn after the switch for every column except a column 0 cell that returned
                    // early. Column 7 gets the darker pen to frame its coloured status box.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Painter for ORDER_TYPE "S". Columns 0 to 3 and 8 are laid out as in the delivery
        /// painter. Columns 4 to 6 have no case and fall to default, which draws the sub-item text.
        /// Column 7 distinguishes only payment and takeout.
        /// </summary>
        protected virtual void drawSubItemShop(DrawListViewSubItemEventArgs e)
        {
            try
            {
                var column = GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // drawSubItem calls this painter only after the cast succeeds, but the null
                    // tests in cases 2 and 7 still cover other callers of this protected method.
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;
                    var bounds = e.Bounds;
                    var half = (int)((float)bounds.Height * 0.5f);
                    var margin = (int)((float)bounds.Height * 0.05f);

                    using (var sf = new StringFormat()
                    {
                        Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign),
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.EllipsisCharacter,
                        FormatFlags = StringFormatFlags.NoWrap
                    })
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        // Fills every cell except column 7 with the selection or sub-item
                        // background before any content is drawn.
                        if (e.ColumnIndex != 7)
                        {
                            // 기본 배경색
                            using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(background_brush, e.Bounds);
                            }
                        }

                        using (var brush = new SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 0: // 주문상태
                                    {
                                        // Same image layout as the delivery painter: 62.5% of the
                                        // width, with the centring offset halved to lift the
                                        // image, and the status text raised by half that offset.
                                        if (orderListViewItem.displayOrderFrom >= 0 && mImages.Count > orderListViewItem.displayOrderFrom)
                                        {
                                            try
                                            {
                                                using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                                                {
                                                    e.Graphics.FillRectangle(background_brush, e.Bounds);
                                                }

                                                int imageTop = 0;
                                                var image = mImages.ElementAt(orderListViewItem.displayOrderFrom);
                                                if (image != null)
                                                {
                                                    var ratio = (float)image.Width / (float)image.Height;
                                                    var r = 0.625f;

                                                    // Example: a 96×72 cell and a square image give a
                                                    // 60×60 image, a left offset of 18, and a centring
                                                    // offset of 6 halved to 3. The status text then
                                                    // rises by 1 pixel (3 / 2 in integer division).
                                                    var imageWidth = (int)((float)e.Bounds.Width * r + 0.5f);
                                                    var imageHeight = (int)(imageWidth / ratio + 0.5f);
                                                    var imageLeft = (e.Bounds.Width - imageWidth) / 2;
                                                    var imageTop_ = (e.Bounds.Height - imageHeight) / 2;
                                                    var interpolationMode = e.Graphics.InterpolationMode;

                                                    imageTop = imageTop_ / 2;
                                                    imageTop_ = imageTop;
                                                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                                    e.Graphics.DrawImage(image, e.Bounds.X + imageLeft, e.Bounds.Y + imageTop_, imageWidth, imageHeight);
                                                    e.Graphics.InterpolationMode = interpolationMode;
                                                }

                                                using (var brush_ = new SolidBrush(getOrderStatusColor(orderListViewItem)))
                                                {
                                                    var bounds_ = bounds;
                                                    sf.Alignment = StringAlignment.Center;
                                                    sf.LineAlignment = StringAlignment.Far;
                                                    bounds_.Y -= imageTop / 2;
                                                    e.Graphics.DrawString(orderListViewItem.displayStatus, mFont90, brush_, bounds_, sf);
                                                }

                                                e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
                                            }
                                            catch (Exception) { }
                                            return;
                                        }
                                    }
                                    break;
                                case 1: // 경과시간 / 배달대기
                                    {
                                        Color color;
                                        // Column 1 stacks the sub-item text, the waiting numbers
                                        // and the elapsed time. With a 40-pixel row, emHeight is
                                        // 2, margin is 2, the first two bands are 14 and 26 pixels
                                        // high, and the time starts 28 pixels down.
                                        var elapsedTimeDisplay = getDisplayElapsedTime(orderListViewItem, out color);

                                        var emHeight = bounds.Height / 20f;
                                        var alignment = sf.Alignment;
                                        var bounds_ = bounds;

                                        sf.Alignment = StringAlignment.Center;
                                        sf.LineAlignment = StringAlignment.Far;
                                        bounds_.Height = (int)(emHeight * 7f + 0.5f);
                                        e.Graphics.DrawString(e.SubItem.Text, mFont90, brush, bounds_, sf);

                                        sf.Alignment = StringAlignment.Center;
                                        sf.LineAlignment = StringAlignment.Far;
                                        bounds_.Y += margin;
                                        bounds_.Height = (int)(emHeight * 13f + 0.5f);
                                        e.Graphics.DrawString(OrderUtils.getOrderListWaitingNumberDisplay(ref orderListViewItem, ", "), mFont90, brush, bounds_, sf);

                                        using (var timeBrush = new SolidBrush(color))
                                        {
                                            sf.Alignment = StringAlignment.Far;
                                            sf.LineAlignment = StringAlignment.Near;
                                            bounds_ = bounds;
                                            bounds_.Width -= (int)(bounds_.Width * 0.03f);
                                            bounds_.Y += (int)(emHeight * 14f + 0.5f);
                                            e.Graphics.DrawString(elapsedTimeDisplay, mFont90, timeBrush, bounds_, sf);
                                        }

                                        sf.Alignment = alignment;
                                    }
                                    break;
                                case 2: // 주문, 라벨 여부/주문번호
                                    if (orderListViewItem != null)
                                    {
                                        var columnWidth = 0;
                                        var width = (float)bounds.Width;
                                        // Same four fractions as the delivery painter. Example: a
                                        // 300-pixel column gives 104, 76, 76 and 44, which add
                                        // back to 300.
                                        var bounds_ = bounds; bounds_.Width = (int)(width * 0.345177665 + 0.5); bounds_.Height = half; columnWidth += bounds_.Width;
                                        var rect = bounds_;
                                        rect.Y += margin;

                                        StringAlignment ordererAlignment;
                                        // The smaller font and left indent apply only when the
                                        // order number is shown. Otherwise the orderer uses the
                                        // sub-item font with the column's default alignment.
                                        if (orderListViewItem.displayOrderNumber)
                                        {
                                            ordererAlignment = sf.Alignment;
                                            rect.X += 10;
                                            sf.Alignment = StringAlignment.Near;
                                            e.Graphics.DrawString(orderListViewItem.displayOrderer, this.mFont80, brush, rect, sf);
                                            sf.Alignment = ordererAlignment;
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(orderListViewItem.displayOrderer, e.SubItem.Font, brush, rect, sf);
                                        }
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.253807107 + 0.5); columnWidth += bounds_.Width;
                                        var bounds__1 = bounds_; bounds__1.Y += 2;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderTime, e.SubItem.Font, brush, bounds__1, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.253807107 + 0.5); columnWidth += bounds_.Width;
                                        var amountAlignment = sf.Alignment;
                                        // The amount is right-aligned inside a rectangle 5 pixels
                                        // narrower. The previous alignment is put back right
                                        // after, so the payment sub-cell is unaffected.
                                        sf.Alignment = StringAlignment.Far;
                                        var bounds__ = bounds_; bounds__.Y += 2; bounds__.Width -= 5;
                                        e.Graphics.DrawString(orderListViewItem.displayAmount, e.SubItem.Font, brush, bounds__, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);
                                        sf.Alignment = amountAlignment;

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.147208122 + 0.5); columnWidth += bounds_.Width;
                                        var bounds___ = bounds_; bounds___.Y += 2;
                                        e.Graphics.DrawString(orderListViewItem.displayPayment, e.SubItem.Font, brush, bounds___, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        // The lower half holds the address across the full width.
                                        // Its outline comes from the cell rectangle drawn after
                                        // the switch.
                                        bounds_ = bounds;
                                        bounds_.Width -= 1;
                                        bounds_.Height -= half;
                                        bounds_.Y += half;
                                        sf.Alignment = StringAlignment.Near;
                                        var rect_ = bounds_;
                                        rect_.Y += margin;
                                        rect_.Inflate(-10, -2);

                                        e.Graphics.DrawString(orderListViewItem.displayAddress, e.SubItem.Font, brush, rect_, sf);
                                    }
                                    break;
                                case 3: // 메뉴요약 / 배달요금
                                    try
                                    {
                                        // The menu summary sits inside a 5-pixel inset, top-left
                                        // aligned, on one line with an ellipsis, because NoWrap is
                                        // still set.
                                        var rect = bounds;
                                        rect.Inflate(new Size(-5, -5));
                                        var al = sf.Alignment;
                                        sf.Alignment = StringAlignment.Near;
                                        sf.LineAlignment = StringAlignment.Near;
                                        sf.Trimming = StringTrimming.EllipsisCharacter;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, brush, rect, sf);
                                        sf.Alignment = al;
                                    }
                                    catch (Exception) { }
                                    break;
                                case 7: // 배차
                                    {
                                        // A completed shop order shows 완료. Otherwise, unless
                                        // isMateConnect or isBmAgent is set, an unpaid order shows
                                        // 결제 and a paid takeout shows 포장. A paid shop order that
                                        // is not takeout keeps the sub-item's own text and
                                        // colours.
                                        var foreColor = e.SubItem.ForeColor;
                                        var backColor = e.SubItem.BackColor;
                                        var text = e.SubItem.Text;

                                        if (orderListViewItem != null)
                                        {
                                            if (orderListViewItem.isOrderCompleted)     // 주문 배달/완료
                                            {
                                                text = "완료";
                                                foreColor = DefinedColor.OrderListTextOrderCompleted1;
                                                backColor = DefinedColor.OrderListBackgroundOrderCompleted1;
                                            }
                                            else if (!orderListViewItem.isMateConnect && !orderListViewItem.isBmAgent)
                                            {
                                                if (!orderListViewItem.isPaymentCompleted)
                                                {
                                                    text = "결제";
                                                    foreColor = DefinedColor.OrderListTextPayment1;
                                                    backColor = DefinedColor.OrderListBackgroundPayment1;
                                                }
                                                else if (orderListViewItem.orderTypeSub == DeliveryAppOrderPaper.OrderTypeSub.EtcTakeOut)
                                                {
                                                    text = "포장";
                                                    foreColor = DefinedColor.OrderListTextDefault1;
                                                    backColor = DefinedColor.OrderListBackgroundDefault1;
                                                }
                                            }
                                        }

                                        // The dispatch text is centred. Selected rows get
                                        // SelectedBackColor with the fixed dark text colour, as in
                                        // the other painters.
                                        sf.Alignment = StringAlignment.Center;

                                        using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : backColor))
                                        {
                                            e.Graphics.FillRectangle(background_brush, e.Bounds);

                                            using (var cb = new SolidBrush(e.Item.Selected ? Color.FromArgb(44, 60, 80) : foreColor))
                                            {
                                                e.Graphics.DrawString(text, e.SubItem.Font, cb, bounds, sf);
                                            }
                                        }

                                        break;
                                    }
                                case 8:// 출력
                                    try
                                    {
                                        // The print icon uses the same 60% width and centring as
                                        // in the delivery painter. It is drawn for every shop
                                        // order.
                                        if (_imagePrint != null)
                                        {
                                            var ratio = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            var r = 0.6f;

                                            var width = (int)((float)e.Bounds.Width * r + 0.5f);
                                            var height = (int)(width / ratio + 0.5f);
                                            var l = (e.Bounds.Width - width) / 2;
                                            var t = (e.Bounds.Height - height) / 2;
                                            var interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + l, e.Bounds.Y + t, width, height);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                    }
                                    catch (Exception) { }
                                    break;
                                default:
                                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, sf);
                                    break;
                            }
                        }
                    }

                    // Outline after the switch. Column 7 keeps the darker pen here as well.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Painter for ORDER_TYPE "K". It matches the shop painter except in column 7. There, every
        /// order that is not completed and has neither isMateConnect nor isBmAgent set gets the
        /// payment colours, labelled 결제 until paid and 키오스크 after.
        /// </summary>
        protected virtual void drawSubItemKiosk(DrawListViewSubItemEventArgs e)
        {
            try
            {
                var column = GetColumn(e.ColumnIndex);
                if (column == null)
                {
                    // As in the shop painter, drawSubItem has already confirmed the cast, so cases
                    // 0, 1 and 3 can dereference the item directly.
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;
                    var bounds = e.Bounds;
                    var half = (int)((float)bounds.Height * 0.5f);
                    var margin = (int)((float)bounds.Height * 0.05f);

                    using (var sf = new StringFormat()
                    {
                        Alignment = getStringAlignment(ListView.Columns[e.ColumnIndex].TextAlign),
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.EllipsisCharacter,
                        FormatFlags = StringFormatFlags.NoWrap
                    })
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        // The generic background goes everywhere except column 7, whose colours
                        // come from the kiosk dispatch chain below.
                        if (e.ColumnIndex != 7)
                        {
                            // 기본 배경색
                            using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(background_brush, e.Bounds);
                            }
                        }

                        using (var brush = new SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
                        {
                            switch (e.ColumnIndex)
                            {
                                case 0: // 주문상태
                                    {
                                        // A displayOrderFrom that is negative or not below
                                        // mImages.Count skips the image and status, leaving the
                                        // background and the outline after the switch.
                                        if (orderListViewItem.displayOrderFrom >= 0 && mImages.Count > orderListViewItem.displayOrderFrom)
                                        {
                                            try
                                            {
                                                using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                                                {
                                                    e.Graphics.FillRectangle(background_brush, e.Bounds);
                                                }

                                                int imageTop = 0;
                                                var image = mImages.ElementAt(orderListViewItem.displayOrderFrom);
                                                if (image != null)
                                                {
                                                    var ratio = (float)image.Width / (float)image.Height;
                                                    var r = 0.625f;

                                                    // Example: a 64-pixel-wide, 48-pixel-high cell and a
                                                    // 2:1 image give a 40×20 image, a left offset of 12,
                                                    // and a centring offset of 14 halved to 7. The text
                                                    // rises by 3.
                                                    var imageWidth = (int)((float)e.Bounds.Width * r + 0.5f);
                                                    var imageHeight = (int)(imageWidth / ratio + 0.5f);
                                                    var imageLeft = (e.Bounds.Width - imageWidth) / 2;
                                                    var imageTop_ = (e.Bounds.Height - imageHeight) / 2;
                                                    var interpolationMode = e.Graphics.InterpolationMode;

                                                    imageTop = imageTop_ / 2;
                                                    imageTop_ = imageTop;
                                                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                                    e.Graphics.DrawImage(image, e.Bounds.X + imageLeft, e.Bounds.Y + imageTop_, imageWidth, imageHeight);
                                                    e.Graphics.InterpolationMode = interpolationMode;
                                                }

                                                using (var brush_ = new SolidBrush(getOrderStatusColor(orderListViewItem)))
                                                {
                                                    var bounds_ = bounds;
                                                    sf.Alignment = StringAlignment.Center;
                                                    sf.LineAlignment = StringAlignment.Far;
                                                    bounds_.Y -= imageTop / 2;
                                                    e.Graphics.DrawString(orderListViewItem.displayStatus, mFont90, brush_, bounds_, sf);
                                                }

                                                e.Graphics.DrawRectangle(mOutlinePen, e.Bounds);
                                            }
                                            catch (Exception) { }
                                            return;
                                        }
                                    }
                                    break;
                                case 1: // 경과시간 / 배달대기
                                    {
                                        Color color;
                                        var elapsedTimeDisplay = getDisplayElapsedTime(orderListViewItem, out color);

                                        // With a 100-pixel row, emHeight is 5 and margin is 5. The
                                        // bands are 35 and 65 pixels high, and the time starts 70
                                        // pixels down.
                                        var emHeight = bounds.Height / 20f;
                                        var alignment = sf.Alignment;
                                        var bounds_ = bounds;

                                        sf.Alignment = StringAlignment.Center;
                                        sf.LineAlignment = StringAlignment.Far;
                                        bounds_.Height = (int)(emHeight * 7f + 0.5f);
                                        e.Graphics.DrawString(e.SubItem.Text, mFont90, brush, bounds_, sf);

                                        sf.Alignment = StringAlignment.Center;
                                        sf.LineAlignment = StringAlignment.Far;
                                        bounds_.Y += margin;
                                        bounds_.Height = (int)(emHeight * 13f + 0.5f);
                                        e.Graphics.DrawString(OrderUtils.getOrderListWaitingNumberDisplay(ref orderListViewItem, ", "), mFont90, brush, bounds_, sf);

                                        using (var timeBrush = new SolidBrush(color))
                                        {
                                            sf.Alignment = StringAlignment.Far;
                                            sf.LineAlignment = StringAlignment.Near;
                                            bounds_ = bounds;
                                            bounds_.Width -= (int)(bounds_.Width * 0.03f);
                                            bounds_.Y += (int)(emHeight * 14f + 0.5f);
                                            e.Graphics.DrawString(elapsedTimeDisplay, mFont90, timeBrush, bounds_, sf);
                                        }

                                        sf.Alignment = alignment;
                                    }
                                    break;
                                case 2: // 주문, 라벨 여부/주문번호
                                    if (orderListViewItem != null)
                                    {
                                        var columnWidth = 0;
                                        var width = (float)bounds.Width;
                                        // Example: a 200-pixel column gives 69, 51, 51 and 29,
                                        // which add back to 200.
                                        var bounds_ = bounds; bounds_.Width = (int)(width * 0.345177665 + 0.5); bounds_.Height = half; columnWidth += bounds_.Width;
                                        var rect = bounds_;
                                        rect.Y += margin;

                                        StringAlignment ordererAlignment;
                                        if (orderListViewItem.displayOrderNumber)
                                        {
                                            ordererAlignment = sf.Alignment;
                                            rect.X += 10;
                                            sf.Alignment = StringAlignment.Near;
                                            e.Graphics.DrawString(orderListViewItem.displayOrderer, this.mFont80, brush, rect, sf);
                                            sf.Alignment = ordererAlignment;
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(orderListViewItem.displayOrderer, e.SubItem.Font, brush, rect, sf);
                                        }
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.253807107 + 0.5); columnWidth += bounds_.Width;
                                        var bounds__1 = bounds_; bounds__1.Y += 2;
                                        e.Graphics.DrawString(orderListViewItem.displayOrderTime, e.SubItem.Font, brush, bounds__1, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.253807107 + 0.5); columnWidth += bounds_.Width;
                                        var amountAlignment = sf.Alignment;
                                        sf.Alignment = StringAlignment.Far;
                                        var bounds__ = bounds_; bounds__.Y += 2; bounds__.Width -= 5;
                                        e.Graphics.DrawString(orderListViewItem.displayAmount, e.SubItem.Font, brush, bounds__, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);
                                        sf.Alignment = amountAlignment;

                                        bounds_.X += bounds_.Width; bounds_.Width = (int)(width * 0.147208122 + 0.5); columnWidth += bounds_.Width;
                                        var bounds___ = bounds_; bounds___.Y += 2;
                                        e.Graphics.DrawString(orderListViewItem.displayPayment, e.SubItem.Font, brush, bounds___, sf);
                                        e.Graphics.DrawRectangle(mOutlinePen, bounds_);

                                        bounds_ = bounds;
                                        bounds_.Width -= 1;
                                        bounds_.Height -= half;
                                        bounds_.Y += half;
                                        sf.Alignment = StringAlignment.Near;
                                        var rect_ = bounds_;
                                        rect_.Y += margin;
                                        // The address rectangle is the lower half, moved down by
                                        // margin and inset 10 by 2. A 60-pixel row leaves a
                                        // 26-pixel-high text area starting 35 pixels down.
                                        rect_.Inflate(-10, -2);

                                        e.Graphics.DrawString(orderListViewItem.displayAddress, e.SubItem.Font, brush, rect_, sf);
                                    }
                                    break;
                                case 3: // 메뉴요약 / 배달요금
                                    try
                                    {
                                        var rect = bounds;
                                        rect.Inflate(new Size(-5, -5));
                                        var al = sf.Alignment;
                                        sf.Alignment = StringAlignment.Near;
                                        sf.LineAlignment = StringAlignment.Near;
                                        sf.Trimming = StringTrimming.EllipsisCharacter;
                                        // The menu summary is clipped to one line with an
                                        // ellipsis, because the initial NoWrap flag remains on the
                                        // format.
                                        e.Graphics.DrawString(orderListViewItem.displayOrderMenuSummary, e.SubItem.Font, brush, rect, sf);
                                        sf.Alignment = al;
                                    }
                                    catch (Exception) { }
                                    break;
                                case 7: // 배차
                                    {
                                        // Starts from the sub-item's values. Orders with
                                        // isMateConnect or isBmAgent set, and not completed, keep
                                        // them unchanged.
                                        var foreColor = e.SubItem.ForeColor;
                                        var backColor = e.SubItem.BackColor;
                                        var text = e.SubItem.Text;

                                        if (orderListViewItem != null)
                                        {
                                            if (orderListViewItem.isOrderCompleted)     // 주문 배달/완료
                                            {
                                                text = "완료";
                                                foreColor = DefinedColor.OrderListTextOrderCompleted1;
                                                backColor = DefinedColor.OrderListBackgroundOrderCompleted1;
                                            }
                                            else if (!orderListViewItem.isMateConnect && !orderListViewItem.isBmAgent)
                                            {
                                                // Unpaid kiosk orders show 결제. Paid ones show 키오스크,
                                                // and both branches use the same payment colours, so
                                                // only the label changes on payment.
                                                if (!orderListViewItem.isPaymentCompleted)
                                                {
                                                    text = "결제";
                                                    foreColor = DefinedColor.OrderListTextPayment1;
                                                    backColor = DefinedColor.OrderListBackgroundPayment1;
                                                }
                                                else
                                                {
                                                    text = "키오스크";
                                                    foreColor = DefinedColor.OrderListTextPayment1;
                                                    backColor = DefinedColor.OrderListBackgroundPayment1;
                                                }
                                            }
                                        }

                                        sf.Alignment = StringAlignment.Center;

                                        using (var background_brush = new SolidBrush(e.Item.Selected ? SelectedBackColor : backColor))
                                        {
                                            e.Graphics.FillRectangle(background_brush, e.Bounds);

                                            using (var cb = new SolidBrush(e.Item.Selected ? Color.FromArgb(44, 60, 80) : foreColor))
                                            {
                                                e.Graphics.DrawString(text, e.SubItem.Font, cb, bounds, sf);
                                            }
                                        }

                                        break;
                                    }
                                case 8:// 출력
                                    try
                                    {
                                        if (_imagePrint != null)
                                        {
                                            var ratio = (float)_imagePrint.Width / (float)_imagePrint.Height;
                                            var r = 0.6f;

                                            // Example: a 70-pixel-wide cell gives a 42-pixel-wide
                                            // print icon (70 × 0.6), placed 14 pixels from the
                                            // left.
                                            var width = (int)((float)e.Bounds.Width * r + 0.5f);
                                            var height = (int)(width / ratio + 0.5f);
                                            var l = (e.Bounds.Width - width) / 2;
                                            var t = (e.Bounds.Height - height) / 2;
                                            var interpolationMode = e.Graphics.InterpolationMode;
                                            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                                            e.Graphics.DrawImage(_imagePrint, e.Bounds.X + l, e.Bounds.Y + t, width, height);
                                            e.Graphics.InterpolationMode = interpolationMode;
                                        }
                                    }
                                    catch (Exception) { }
                                    break;
                                default:
                                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, sf);
                                    break;
                            }
                        }
                    }

                    // The cell outline is drawn last, so it sits over the fills and text above.
                    // Column 7 again gets the darker pen.
                    e.Graphics.DrawRectangle(e.ColumnIndex == 7 ? mOutlineDeliveryPen : mOutlinePen, e.Bounds);
                    return;
                }

                column.Draw(e);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Picks the painter by ORDER_TYPE: "S" goes to drawSubItemShop, "K" to drawSubItemKiosk,
        /// and anything else, including null, to drawSubItemDelivery. This overload of
        /// string.Compare is culture-sensitive, and a null ORDER_TYPE compares as less than both
        /// literals. A Tag that is not an OrderListViewItem draws nothing here, leaving only
        /// OnDrawSubItem's dividing lines.
        /// </summary>
        protected virtual void drawSubItem(DrawListViewSubItemEventArgs e)
        {
            try
            {
                var column = GetColumn(e.ColumnIndex);
                // The per-type methods are reached only when no column handler is registered for
                // this index. A registered handler draws the cell itself.
                if (column == null)
                {
                    var orderListViewItem = e.Item.Tag as OrderListViewItem;
                    if(orderListViewItem != null)
                    {
                        // The painters are virtual apart from drawSubItemDelivery, so a derived
                        // extender can change the shop or kiosk drawing while keeping this
                        // dispatch.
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
            catch (Exception) { }
        }

        /// <summary>
        /// Entry point called by the base extender for each sub-item. drawSubItem runs first, so
        /// the dividing lines are drawn over whatever it painted, including the outline's top and
        /// bottom edges. The lines appear on every cell, even one a column handler drew. Any
        /// exception is swallowed, so one cell cannot stop the rest of the list from painting.
        /// </summary>
        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                drawSubItem(e);

                // Bounds.Right and Bounds.Bottom are one past the last pixel inside the rectangle,
                // which is where DrawRectangle puts the outline's right and bottom edges, so these
                // lines cover those edges exactly.
                e.Graphics.DrawLine(mDividingLinePen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                e.Graphics.DrawLine(mDividingLinePen, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
            }
            catch (Exception) { }
        }
    }
}
