/*
 * Abstract base for a list-view column that draws its own subitems and reports clicks. Font and
 * ListView are read through the attached Extender and return null until one is set. Invalidate
 * does nothing without an Extender. Subclasses supply Draw, and MouseClick wraps the mouse event
 * with the clicked item and subitem before raising Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MELTETIX.Library.UIControls;

namespace QUADARIO.CydeNia.App.GUIControl
{
    public abstract class ListViewColumn
    {
        public event EventHandler<ListViewColumnMouseEventArgs> Click;

        protected ListViewColumn(int columnIndex)
        {
            // Index 0 is accepted; only negative values throw.
            if (columnIndex < 0)
                throw new ArgumentException(null, "columnIndex");

            this.ColumnIndex = columnIndex;
        }

        /// <summary>
        /// The setter is protected internal, so the extender is attached from outside only within
        /// the assembly or by subclasses.
        /// </summary>
        public virtual ListViewExtender Extender { get; protected internal set; }
        public int ColumnIndex { get; private set; }

        public virtual Font Font
        {
            get
            {
                if (this.Extender != null)
                {
                    return this.Extender.Font;
                }

                return null;
            }
        }

        public ListView ListView
        {
            get
            {
                if (this.Extender != null)
                {
                    return this.Extender.ListView;
                }

                return null;
            }
        }

        public abstract void Draw(DrawListViewSubItemEventArgs e);

        public virtual void MouseClick(MouseEventArgs e, ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            if (this.Click != null)
            {
                // Raised only when a handler is attached.
                this.Click(this, new ListViewColumnMouseEventArgs(e, item, subItem));
            }
        }

        public virtual void Invalidate(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            if (this.Extender != null)
            {
                // Repaints only the subitem's own bounds, not the whole row.
                this.Extender.ListView.Invalidate(subItem.Bounds);
            }
        }
    }

    public class ListViewColumnMouseEventArgs : MouseEventArgs
    {
        public ListViewColumnMouseEventArgs(MouseEventArgs e, ListViewItem item, ListViewItem.ListViewSubItem subItem)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            this.Item = item;
            this.SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }
        public ListViewItem.ListViewSubItem SubItem { get; private set; }
    }
}
