using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.extender
{
    /// <summary>
    /// ListView를 직접 그리도록(OwnerDraw) 바꾸고 그리기 이벤트를 받는다. 등록된 열은 그 열이 그리고,
    /// 나머지 칸은 DrawDefault이면 기본 그리기, 아니면 선택 색을 반영해 글자를 그린다.
    /// 하위 클래스는 OnDrawSubItem을 바꿔 자기 모양을 그린다.
    /// </summary>
    public class ListViewExtender
    {
        private readonly Dictionary<int, ListViewColumn> _columns = new Dictionary<int, ListViewColumn>();

        public ListViewExtender(ListView listView, bool drawDefault = false)
        {
            if (listView == null)
                throw new ArgumentNullException(nameof(listView));

            this.ListView = listView;
            this.DrawDefault = drawDefault;

            listView.OwnerDraw = true;
            listView.DrawColumnHeader += OnDrawColumnHeader;
            listView.DrawItem += OnDrawItem;
            listView.DrawSubItem += OnDrawSubItem;
        }

        public ListView ListView { get; private set; }

        /// <summary>
        /// 등록된 열이 없는 칸을 ListView 기본 방식으로 그릴지 여부
        /// </summary>
        public bool DrawDefault { get; set; }

        public Color SelectedBackColor { get; set; } = SystemColors.Highlight;

        public Color SelectedForeColor { get; set; } = SystemColors.HighlightText;

        public virtual Font Font
        {
            get { return ListView.Font; }
        }

        /// <summary>
        /// 열을 등록한다. 같은 번호의 열이 있으면 바꾼다.
        /// </summary>
        public void AddColumn(ListViewColumn column)
        {
            if (column == null)
                throw new ArgumentNullException(nameof(column));

            column.Extender = this;
            _columns[column.ColumnIndex] = column;
        }

        /// <summary>
        /// 등록된 열. 없으면 null.
        /// </summary>
        public ListViewColumn GetColumn(int index)
        {
            ListViewColumn column;
            return _columns.TryGetValue(index, out column) ? column : null;
        }

        protected virtual void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// 자세히 보기에서는 칸마다 OnDrawSubItem이 그리므로 여기서는 그리지 않는다.
        /// </summary>
        protected virtual void OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (ListView.View != View.Details)
                e.DrawDefault = true;
        }

        protected virtual void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewColumn column = GetColumn(e.ColumnIndex);
            if (column != null)
            {
                column.Draw(e);
                return;
            }

            if (DrawDefault)
            {
                e.DrawDefault = true;
                return;
            }

            bool selected = e.Item.Selected;
            using (SolidBrush brush = new SolidBrush(selected ? SelectedBackColor : e.SubItem.BackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            HorizontalAlignment alignment = ListView.Columns[e.ColumnIndex].TextAlign;
            if (alignment == HorizontalAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (alignment == HorizontalAlignment.Right)
                flags |= TextFormatFlags.Right;

            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font ?? Font, e.Bounds,
                selected ? SelectedForeColor : e.SubItem.ForeColor, flags);
        }
    }
}
