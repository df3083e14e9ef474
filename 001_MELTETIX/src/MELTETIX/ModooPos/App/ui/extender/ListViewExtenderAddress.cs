/*
 * Custom owner-draw painter for a list view of address search results, hooked into the base
 * extender's sub-item drawing. Only the one column index given at construction is painted here;
 * every other column falls back to default drawing unless the base extender returns a column
 * object for it, which then draws itself. The painted cell is a two-row grid: a 50-pixel label
 * column with road-name and lot-number labels, a middle area holding the two address strings from
 * the row's Tag, and an 80-pixel zip column spanning both rows. An optional image list, filled
 * through the constructor, setImages or addImage, replaces that grid with a centered icon when the
 * owned column is column 0.
 */
using MELTETIX.Library.UIControls.extender;
using MELTETIX.ModooPos.App.model.juso;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.ui.extender
{
    public class ListViewExtenderAddress : ListViewExtender
    {
        #region :::::::::::::::::::::::::::::::: VARIABLE :::::::::::::::::::::::::::::::

        /// <summary>
        /// Icons looked up by each ListViewItem.ImageIndex; while null, the icon branch is never
        /// taken.
        /// </summary>
        private List<Image> _images;
        /// <summary>
        /// Grid line pen; while it is null, drawBorder draws nothing.
        /// </summary>
        private Pen _gridPen;

        /// <summary>
        /// Column index this painter owns; any negative value makes every sub-item use default
        /// drawing.
        /// </summary>
        private int _index = -1;

        #endregion :::::::::: VARIABLE :::::::::

        #region :::::::::::::::::::::::::::::::: INITIALIZE :::::::::::::::::::::::::::::::
        /// <summary>
        /// drawDefault goes straight to the base extender; images and gridPen may be null, and only
        /// the images can be supplied later.
        /// </summary>
        public ListViewExtenderAddress(ListView listView, int index, bool drawDefault = false, List<Image> images = null, Pen gridPen = null) : base(listView, drawDefault)
        {
            _index = index;

            _images = images;
            _gridPen = gridPen;
        }
        #endregion :::::::::: INITIALIZE :::::::::

        #region :::::::::::::::::::::::::::::::: METHOD :::::::::::::::::::::::::::::::
        /// <summary>
        /// Maps a header alignment to the matching StringAlignment; a value outside the three cases
        /// falls through to Center.
        /// </summary>
        private StringAlignment getStringAlignment(HorizontalAlignment horizontalAlignment)
        {
            try
            {
                switch (horizontalAlignment)
                {
                    case HorizontalAlignment.Left:
                        return StringAlignment.Near;
                    case HorizontalAlignment.Center:
                        return StringAlignment.Center;
                    case HorizontalAlignment.Right:
                        return StringAlignment.Far;
                }
            }
            catch (Exception e)
            {

            }

            return StringAlignment.Center;
        }

        /// <summary>
        /// Replaces the whole image list by reference; passing null turns off the icon branch.
        /// </summary>
        public void setImages(List<Image> images)
        {
            _images = images;
        }

        /// <summary>
        /// Appends to the image list, creating it on first use; returns 0 on success and -99 if
        /// adding throws.
        /// </summary>
        public int addImage(Image image)
        {
            try
            {
                if (_images == null)
                {
                    _images = new List<Image>();
                }

                _images.Add(image);

                return 0;
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Loads the file and delegates to the Image overload; a missing or unreadable file makes
        /// Image.FromFile throw, which is turned into -99.
        /// </summary>
        public int addImage(String imageFilePathName)
        {
            try
            {
                return addImage(Image.FromFile(imageFilePathName));
            }
            catch (Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Outlines rect only when a grid pen was set; any exception from drawing is swallowed, so
        /// the rest of the cell still paints.
        /// </summary>
        protected void drawBorder(Graphics graphics, Pen pen, Rectangle rect)
        {
            try
            {
                if (_gridPen != null)
                {
                    graphics.DrawRectangle(pen, rect);
                }
            }
            catch (Exception e)
            {

            }
        }

        #endregion :::::::::: METHOD :::::::::
        /// <summary>
        /// Checks run in order: disabled painter, column object from the base, column not owned,
        /// icon cell, then the address grid.
        /// </summary>
        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {

            if (_index < 0)
            {
                e.DrawDefault = true;
                return;
            }

            // Null when the row's Tag is not an AddressSearchData; then only the background and
            // labels are drawn.
            AddressSearchData item = e.Item.Tag as AddressSearchData;

            var column = GetColumn(e.ColumnIndex);

            if (column == null)
            {
                if (_index != e.ColumnIndex)
                {
                    e.DrawDefault = true;
                    return;
                }

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // The icon path needs the owned column to be column 0, an image list, and an
                // ImageIndex inside it; ImageIndex 2 needs at least three images.
                if (e.ColumnIndex == 0 && _images != null && e.Item.ImageIndex >= 0 && _images.Count > e.Item.ImageIndex)
                {

                    try
                    {
                        if (e.Item.Selected)
                        {
                            using (var back = new SolidBrush(SelectedBackColor))
                            {
                                e.Graphics.FillRectangle(back, e.Bounds);
                            }
                        }
                        else
                        {
                            using (var back = new SolidBrush(e.SubItem.BackColor))
                            {
                                e.Graphics.FillRectangle(back, e.Bounds);
                            }
                        }

                        Image img = _images.ElementAt(e.Item.ImageIndex);
                        if (img != null)
                        {
                            // Centers the image: a 100-pixel cell and a 16-pixel image give an
                            // offset of 42; an image wider than the cell gets a negative offset
                            // and spills past both edges.
                            int offsetWidth = (e.Bounds.Width - img.Width) / 2;
                            int offsetHeight = (e.Bounds.Height - img.Height) / 2;

                            e.Graphics.DrawImage(img, e.Bounds.X + offsetWidth, e.Bounds.Y + offsetHeight, img.Width, img.Height);
                        }
                    }
                    catch (Exception ex)
                    {

                    }


                }
                else
                {

                    // Copy of the cell bounds, reshaped below into the label box of each row.
                    Rectangle headerBound = e.Bounds;
                    StringFormat sf = new System.Drawing.StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    // Keeps each text on one line, ending in an ellipsis when it is wider than its
                    // box.
                    sf.FormatFlags = StringFormatFlags.NoWrap;

                    if (e.Item.Selected)
                    {
                        using (var back = new SolidBrush(SelectedBackColor))
                        {
                            e.Graphics.FillRectangle(back, e.Bounds);
                        }
                    }
                    else
                    {
                        // default background color
                        using (var back = new SolidBrush(e.SubItem.BackColor))
                        {
                            e.Graphics.FillRectangle(back, e.Bounds);
                        }
                    }


                    // 'Street' area
                    int rowHeadWidth = 50;

                    // '우편번호' area
                    int zipCodeWidth = 80;

                    // Width left for the address lines after the two fixed columns: a 400-pixel
                    // cell gives 400 - 80 - 50 = 270.
                    int contentAreaWidth = e.Bounds.Width - zipCodeWidth - rowHeadWidth;

                    // Each row gets half the height, rounded down: a 41-pixel cell yields 20-pixel
                    // rows and leaves a 1-pixel strip at the bottom.
                    int rowheight = headerBound.Height / 2;
                    headerBound.Height = rowheight;


                    // Labels are white on a selected row, otherwise a fixed opaque ARGB color.
                    using (var back = new SolidBrush(e.Item.Selected ? Color.White : Color.FromArgb(unchecked((int)0xff0E153F))))
                    {
                        // 도로명주소
                        headerBound.Width = rowHeadWidth;
                        e.Graphics.DrawString("도로명", e.SubItem.Font, back, headerBound, sf);
                        drawBorder(e.Graphics, _gridPen, headerBound);

                    }

                    using (var back = new SolidBrush(e.Item.Selected ? Color.White : Color.FromArgb(unchecked((int)0xff0E153F))))
                    {
                        // 지번 주소
                        headerBound.Y += rowheight;
                        e.Graphics.DrawString("지번", e.SubItem.Font, back, headerBound, sf);
                        drawBorder(e.Graphics, _gridPen, headerBound);
                    }
                    // Address text and zip are drawn only when the Tag held address data; the
                    // labels above are drawn regardless.
                    if (item != null)
                    {
                        Rectangle bound = e.Bounds;
                        bound.Height = rowheight;
                        // Text is white on a selected row, otherwise the sub-item's own fore
                        // color.
                        using (var back = new SolidBrush(e.Item.Selected ? Color.White : e.SubItem.ForeColor))
                        {
                            // 도로명주소
                            bound.X += rowHeadWidth;
                            bound.Y = e.Bounds.Y;
                            bound.Width = contentAreaWidth;
                            // Address lines are left-aligned; the leading space added to each
                            // keeps text off the border.
                            sf.Alignment = StringAlignment.Near;
                            e.Graphics.DrawString(" " + item.roadNameAddress, e.SubItem.Font, back, bound, sf);
                            drawBorder(e.Graphics, _gridPen, bound);

                            // 지번 주소
                            bound.Y += bound.Height;
                            e.Graphics.DrawString(" " + item.landLotBasedAddress, e.SubItem.Font, back, bound, sf);
                            drawBorder(e.Graphics, _gridPen, bound);


                            // 우편번호
                            bound = e.Bounds;
                            // The zip box spans the full cell height right of the labels and
                            // middle area: in the 400-pixel example it starts at x offset 50 + 270
                            // = 320.
                            bound.X += rowHeadWidth + contentAreaWidth;
                            bound.Width = zipCodeWidth;
                            // Alignment goes back to Center, since sf was switched to Near for the
                            // address lines.
                            sf.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(item.juso.zipNo, e.SubItem.Font, back, bound, sf);
                            drawBorder(e.Graphics, _gridPen, bound);
                        }
                    }

                    // 컬럼을 감싸는 Border
                    drawBorder(e.Graphics, _gridPen, e.Bounds);
                }
            }
            else
            {
                // A column object from the base extender draws the whole cell itself; only the
                // outer border is added here.
                column.Draw(e);

                // 컬럼을 감싸는 Border
                drawBorder(e.Graphics, _gridPen, e.Bounds);
            }
        }
    }
}
