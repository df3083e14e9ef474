using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 0번 열에는 항목의 ImageIndex에 해당하는 아이콘을 가운데 그리고, 나머지 열은 글자를 그린다.
    /// gridPen이 있으면 칸 아래에 가로 줄을 긋는다.
    /// </summary>
    public class ListViewExtenderWithIcon : ListViewExtender
    {
        private readonly List<Image> _images;
        private readonly StringFormatFlags _stringFormatFlags;
        private readonly Pen _gridPen;

        public ListViewExtenderWithIcon(ListView listView, bool drawDefault = false, List<Image> images = null, StringFormatFlags stringFormatFlags = StringFormatFlags.NoWrap, Pen gridPen = null)
            : base(listView, drawDefault)
        {
            _images = images;
            _stringFormatFlags = stringFormatFlags;
            _gridPen = gridPen;
        }

        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewColumn column = GetColumn(e.ColumnIndex);
            if (column != null)
            {
                column.Draw(e);
            }
            else
            {
                using (SolidBrush back = new SolidBrush(e.Item.Selected ? SelectedBackColor : e.SubItem.BackColor))
                {
                    e.Graphics.FillRectangle(back, e.Bounds);
                }

                if (e.ColumnIndex == 0 && _images != null && e.Item.ImageIndex >= 0 && e.Item.ImageIndex < _images.Count)
                {
                    Image image = _images[e.Item.ImageIndex];
                    if (image != null)
                    {
                        e.Graphics.DrawImage(image, e.Bounds.X + (e.Bounds.Width - image.Width) / 2, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                    }
                }
                else
                {
                    HorizontalAlignment align = ListView.Columns[e.ColumnIndex].TextAlign;
                    using (StringFormat format = new StringFormat())
                    using (SolidBrush brush = new SolidBrush(e.Item.Selected ? SelectedForeColor : e.SubItem.ForeColor))
                    {
                        format.Alignment = align == HorizontalAlignment.Left ? StringAlignment.Near : align == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        format.Trimming = StringTrimming.EllipsisCharacter;
                        format.FormatFlags = _stringFormatFlags;
                        Rectangle bounds = Rectangle.Inflate(e.Bounds, -2, -2);
                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, bounds, format);
                    }
                }
            }

            if (_gridPen != null)
            {
                e.Graphics.DrawLine(_gridPen, e.Bounds.X, e.Bounds.Bottom - 1, e.Bounds.Right, e.Bounds.Bottom - 1);
            }
        }
    }
}
