/*
 * Owner-draw painter for a list view of geocoding address results, hooked into the base extender's
 * sub-item drawing. Each row carries an AddressData in its Tag with road and lot-number strings, a
 * land-only flag and the raw geocode address. Only the column index given at construction is
 * painted: a two-row grid with a 50-pixel label column and address text filling the rest of the
 * width, or a centered icon in column 0 when an image list was given. Other columns use default
 * drawing unless the base extender returns a column object, which then draws itself.
 */
using MELTETIX.Library.UIControls.extender;
using MELTETIX.ModooPos.App.model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model.Naver.Geocoding;

namespace MELTETIX.ModooPos.App.ui.extender
{
    public class ListViewExtenderNaverAddress : ListViewExtender
    {
        /// <summary>
        /// Row payload read from ListViewItem.Tag by OnDrawSubItem; only AddressRoad, AddressLand
        /// and LandOnly are used for drawing.
        /// </summary>
        public class AddressData
        {
            public string AddressRoad { get; set; }
            public string AddressLand { get; set; }
            /// <summary>
            /// When true, the road line is drawn blank even if AddressRoad is set.
            /// </summary>
            public bool LandOnly { get; set; }

            public GeocodeResponse.Address Address { get; set; }
        }

        #region :::::::::::::::::::::::::::::::: VARIABLE :::::::::::::::::::::::::::::::

        /// <summary>
        /// Icons looked up by ListViewItem.ImageIndex; only the constructor sets this list.
        /// </summary>
        private List<Image> _images;
        /// <summary>
        /// Grid line pen; while null, drawBorder draws nothing.
        /// </summary>
        private Pen _gridPen;

        /// <summary>
        /// Owned column index; a negative value hands every sub-item to default drawing.
        /// </summary>
        private int _index = -1;

        #endregion :::::::::: VARIABLE :::::::::

        #region :::::::::::::::::::::::::::::::: INITIALIZE :::::::::::::::::::::::::::::::
        public ListViewExtenderNaverAddress(ListView listView, int index, bool drawDefault = false, List<Image> images = null, Pen gridPen = null) : base(listView, drawDefault)
        {
            _index = index;

            _images = images;
            _gridPen = gridPen;
        }
        #endregion :::::::::: INITIALIZE :::::::::


        #region :::::::::::::::::::::::::::::::: METHOD :::::::::::::::::::::::::::::::

        /// <summary>
        /// Outlines rect only when a grid pen was set; drawing exceptions are swallowed so the cell
        /// keeps painting.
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

            // Null when the Tag is not an AddressData; then only the background and labels appear.
            AddressData item = e.Item.Tag as AddressData;

            var column = GetColumn(e.ColumnIndex);

            if (column == null)
            {
                if (_index != e.ColumnIndex)
                {
                    e.DrawDefault = true;
                    return;
                }

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // Icon path needs the owned column to be column 0, an image list, and an
                // ImageIndex below its count.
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
                            // offset of 42.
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

                    Rectangle headerBound = e.Bounds;
                    StringFormat sf = new System.Drawing.StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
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

                    // The zip width is subtracted here and added back for the address boxes: a
                    // 400-pixel cell gives 270, then 270 + 80 = 350 pixels of text width.
                    int contentAreaWidth = e.Bounds.Width - zipCodeWidth - rowHeadWidth;

                    // Two half-height rows, rounded down: a 41-pixel cell gives 20-pixel rows.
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
                    // Address lines are drawn only for rows whose Tag held AddressData.
                    if (item != null)
                    {
                        Rectangle bound = e.Bounds;
                        bound.Height = rowheight;
                        using (var back = new SolidBrush(e.Item.Selected ? Color.White : e.SubItem.ForeColor))
                        {
                            // 도로명주소
                            bound.X += rowHeadWidth;
                            bound.Y = e.Bounds.Y;
                            // Both address lines run from the label column to the right edge; this
                            // layout has no zip box.
                            bound.Width = contentAreaWidth + zipCodeWidth;
                            sf.Alignment = StringAlignment.Near;
                            // LandOnly blanks the road text, but the leading space and its border
                            // are still drawn.
                            e.Graphics.DrawString(" " + (item.LandOnly ? string.Empty : item.AddressRoad), e.SubItem.Font, back, bound, sf);
                            drawBorder(e.Graphics, _gridPen, bound);

                            // 지번 주소
                            bound.Y += bound.Height;
                            // The lot-number line is always drawn, in the second row.
                            e.Graphics.DrawString(" " + item.AddressLand, e.SubItem.Font, back, bound, sf);
                            drawBorder(e.Graphics, _gridPen, bound);



                        }
                    }

                    // 컬럼을 감싸는 Border
                    drawBorder(e.Graphics, _gridPen, e.Bounds);
                }
            }
            else
            {
                // The base extender's column object draws the cell; only the outer border is added
                // here.
                column.Draw(e);

                // 컬럼을 감싸는 Border
                drawBorder(e.Graphics, _gridPen, e.Bounds);
            }
        }

    }
}
