/*
 * Takes over painting of a ListView by switching it to owner draw and sending each cell's paint to
 * the ListViewColumn registered for that column index. Other cells get the stock paint when
 * DrawDefault is set, or the selection-aware text paint below otherwise. Mouse move, down, up,
 * click and leave are hit-tested to a cell, and the registered column under it gets its Invalidate
 * and MouseClick calls. MouseLocation and MousePressed hold the pointer state that columns can
 * read while they draw. Columns must go through AddColumn so they get their Extender
 * back-reference, and Dispose detaches every handler the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// ListView를 직접 그리도록(OwnerDraw) 바꾸고, 열마다 등록된 ListViewColumn이 그 열의 칸을 그리고 클릭을 받게 한다.
    /// 등록되지 않은 열은 drawDefault이면 기본 그리기, 아니면 선택 색을 반영해 글자를 직접 그린다.
    /// </summary>
    public class ListViewExtender : IDisposable
    {
        /// <summary>
        /// Registered columns keyed by ListViewColumn.ColumnIndex, with at most one column per
        /// index.
        /// </summary>
        private readonly Dictionary<int, ListViewColumn> _columns = new Dictionary<int, ListViewColumn>();

        public ListViewExtender(ListView listView, bool drawDefault = false)
        {
            // Checked before any handler is attached, so a null list leaves nothing
            // half-subscribed.
            if (listView == null)
                throw new ArgumentNullException("listView");

            ListView = listView;
            DrawDefault = drawDefault;
            // The Draw* events handled here are raised only while OwnerDraw is true, so this must
            // be set for any column to paint.
            ListView.OwnerDraw = true;
            ListView.DrawItem += OnDrawItem;
            ListView.DrawSubItem += OnDrawSubItem;
            ListView.DrawColumnHeader += OnDrawColumnHeader;
            ListView.MouseMove += OnMouseMove;
            ListView.MouseDown += OnMouseDown;
            ListView.MouseUp += OnMouseUp;
            ListView.MouseClick += OnMouseClick;
            ListView.MouseLeave += OnMouseLeave;
        }

        public ListView ListView { get; private set; }

        public bool DrawDefault { get; set; }

        public Color SelectedBackColor { get; set; } = SystemColors.Highlight;

        public Color SelectedForeColor { get; set; } = SystemColors.HighlightText;

        /// <summary>
        /// Fallback font for cells whose SubItem.Font is null; a derived class may override it.
        /// </summary>
        public virtual Font Font => ListView.Font;

        /// <summary>
        /// 마우스가 올라가 있는 칸의 위치(ListView 좌표). 밖에 있으면 (-1, -1).
        /// </summary>
        protected internal Point MouseLocation { get; private set; } = new Point(-1, -1);

        /// <summary>
        /// True only between a left-button MouseDown and the next MouseUp or MouseLeave; a press of
        /// any other button sets it false.
        /// </summary>
        protected internal bool MousePressed { get; private set; }

        public void AddColumn(ListViewColumn column)
        {
            if (column == null)
                throw new ArgumentNullException("column");

            // The back-reference is set before storing, so the column can read MouseLocation,
            // MousePressed and the colors. A second column with the same ColumnIndex replaces the
            // first.
            column.Extender = this;
            _columns[column.ColumnIndex] = column;
        }

        /// <summary>
        /// Gives null, not an exception, for an index with no registered column; drawing and
        /// hit-testing rely on that to fall through.
        /// </summary>
        public ListViewColumn GetColumn(int index)
        {
            ListViewColumn column;
            return _columns.TryGetValue(index, out column) ? column : null;
        }

        public IEnumerable<ListViewColumn> Columns => _columns.Values;

        protected virtual void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are never custom-drawn; only cells are routed to columns.
            e.DrawDefault = true;
        }

        protected virtual void OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // 칸은 DrawSubItem에서 그린다.
        }

        protected virtual void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // A registered column takes precedence over both DrawDefault and the built-in paint
            // below.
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

            // Selection replaces both the back and fore colors: every unregistered cell of a
            // selected row paints with SelectedBackColor and SelectedForeColor, whatever the
            // subitem colors are.
            bool selected = e.Item.Selected;
            using (SolidBrush back = new SolidBrush(selected ? SelectedBackColor : e.SubItem.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            // Alignment follows the header's TextAlign: Right maps to right, Center to horizontal
            // center, and anything else to left. Text stays on one line, vertically centered, with
            // an ellipsis when it overflows.
            HorizontalAlignment align = ListView.Columns[e.ColumnIndex].TextAlign;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis
                | (align == HorizontalAlignment.Right ? TextFormatFlags.Right : align == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font ?? Font, e.Bounds, selected ? SelectedForeColor : e.SubItem.ForeColor, flags);
        }

        /// <summary>
        /// Maps a point in client coordinates to the registered column under it and also returns
        /// the hit item and subitem. A point outside the client area, including (-1, -1), or a
        /// point off any cell gives a null column. The column index is the subitem's position in
        /// item.SubItems.
        /// </summary>
        private ListViewColumn hitColumn(Point location, out ListViewItem item, out ListViewItem.ListViewSubItem subItem)
        {
            item = null;
            subItem = null;
            if (!ListView.ClientRectangle.Contains(location)) return null;

            ListViewHitTestInfo info = ListView.HitTest(location);
            item = info.Item;
            subItem = info.SubItem;
            if (item == null || subItem == null) return null;
            return GetColumn(item.SubItems.IndexOf(subItem));
        }

        protected virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            // The old position is hit-tested before MouseLocation is overwritten, so moving off a
            // registered cell still triggers the repaint that clears its hover look.
            ListViewColumn before = hitColumn(MouseLocation, out item, out subItem);
            MouseLocation = e.Location;
            ListViewColumn after = hitColumn(MouseLocation, out item, out subItem);
            // 버튼 열 위를 지나갈 때만 다시 그려 마우스 올림 모양을 바꾼다.
            if (before != null || after != null)
            {
                // The whole control is invalidated, not just the old and new cells.
                ListView.Invalidate();
            }
        }

        protected virtual void OnMouseLeave(object sender, EventArgs e)
        {
            // (-1, -1) lies outside the client rectangle, so hitColumn finds no cell there and
            // columns see neither hover nor press after the pointer leaves.
            MouseLocation = new Point(-1, -1);
            MousePressed = false;
            ListView.Invalidate();
        }

        protected virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Set before hit-testing, so the column's repaint already sees the pressed state.
            MousePressed = e.Button == MouseButtons.Left;
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            ListViewColumn column = hitColumn(e.Location, out item, out subItem);
            column?.Invalidate(item, subItem);
        }

        protected virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Cleared before the repaint so the released cell draws unpressed. A release over a
            // different cell repaints only that cell, not the one that was pressed.
            MousePressed = false;
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            ListViewColumn column = hitColumn(e.Location, out item, out subItem);
            column?.Invalidate(item, subItem);
        }

        protected virtual void OnMouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;
            // Clicks are routed by click position; unregistered cells ignore them.
            ListViewColumn column = hitColumn(e.Location, out item, out subItem);
            column?.MouseClick(e, item, subItem);
        }

        public void Dispose()
        {
            // Removes the same eight handlers the constructor added; OwnerDraw is left as it was
            // set.
            ListView.DrawItem -= OnDrawItem;
            ListView.DrawSubItem -= OnDrawSubItem;
            ListView.DrawColumnHeader -= OnDrawColumnHeader;
            ListView.MouseMove -= OnMouseMove;
            ListView.MouseDown -= OnMouseDown;
            ListView.MouseUp -= OnMouseUp;
            ListView.MouseClick -= OnMouseClick;
            ListView.MouseLeave -= OnMouseLeave;
        }
    }
}
