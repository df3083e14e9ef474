/*
 * Owner-draws list-view subitems. A cell whose column has a registered ListViewColumn is drawn by
 * that column. Other cells either fall back to the system's default drawing or are painted here
 * with a background, trimmed one-line text and a thin outline. Column 0's text alignment comes
 * from the constructor, while the other columns follow their header's TextAlign.
 */
using System.Drawing;
using System.Windows.Forms;
using MELTETIX.Library.UIControls;

namespace QUADARIO.CydeNia.App.GUIControl
{
    public class ListViewExtender2 : ListViewExtender
    {
        private StringAlignment _stringAlignment0;
        /// <summary>
        /// Static, so one pen is shared by every instance of this extender.
        /// </summary>
        private static Pen _outlinePen1 = new Pen(Color.FromArgb(207, 214, 218), 1.0f);

        public ListViewExtender2(ListView listView, bool drawDefault = false, StringAlignment stringAlignment0 = StringAlignment.Center)
           : base(listView, drawDefault)
        {
            this._stringAlignment0 = stringAlignment0;
        }

        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewColumn column = this.GetColumn(e.ColumnIndex);
            // `is object` is a non-null test on the looked-up column.
            if (column is object)
            {
                column.Draw(e);
                e.Graphics.DrawRectangle(_outlinePen1, e.Bounds);
            }
            else
            {
                if (this.DrawDefault)
                {
                    // Default drawing returns before the outline is drawn, so these cells get no
                    // border from this method.
                    e.DrawDefault = true;
                    return;
                }
                else
                {
                    // Example: cell bounds (0,0,100,24) become (2,2,96,20) after Inflate, then
                    // (2,7,96,15) after the shift. The text area therefore sits lower than the
                    // background it is drawn on.
                    var bounds = e.Bounds;
                    bounds.Inflate(-2, -2);
                    bounds.Y += 5;
                    bounds.Height -= 5;


                    var horizontalAlignemnt = this.ListView.Columns[e.ColumnIndex].TextAlign;
                    // Column 0 ignores TextAlign. For the other columns, Right maps to Far, Left
                    // to Near, and anything else to Center.
                    var stringAlignment1 = (e.ColumnIndex == 0) ? this._stringAlignment0 : (horizontalAlignemnt == HorizontalAlignment.Right) ? StringAlignment.Far : (horizontalAlignemnt == HorizontalAlignment.Left) ? StringAlignment.Near : StringAlignment.Center;

                    StringFormat format = new StringFormat();
                    format.Alignment = stringAlignment1;
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags = StringFormatFlags.NoWrap;

                    // Selected rows use the extender's selected colours; other rows use the
                    // subitem's own colours. In both cases the fill covers the full cell, while
                    // the text uses the inset bounds.
                    if (e.Item.Selected)
                    {
                        // Back
                        using (var backBrush = new SolidBrush(this.SelectedBackColor))
                        {
                            e.Graphics.FillRectangle(backBrush, e.Bounds);
                        }

                        // Text
                        using (var textBrush = new SolidBrush(this.SelectedForeColor))
                        {
                            e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, textBrush, bounds, format);
                        }
                    }
                    else
                    {
                        // Back
                        using (var backBrush = new SolidBrush(e.SubItem.BackColor))
                        {
                            e.Graphics.FillRectangle(backBrush, e.Bounds);
                        }

                        // Text
                        using (var textBrush = new SolidBrush(e.SubItem.ForeColor))
                        {
                            e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, textBrush, bounds, format);
                        }
                    }
                }

                // The outline is drawn last so it sits over the background fill.
                e.Graphics.DrawRectangle(_outlinePen1, e.Bounds);
            }

        }
    }
}
