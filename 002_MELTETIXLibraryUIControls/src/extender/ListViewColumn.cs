using System;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.extender
{
    /// <summary>
    /// 자기 칸을 직접 그리는 열. ListViewExtender.AddColumn으로 등록하면 그 열의 칸은 이 열이 그린다.
    /// </summary>
    public abstract class ListViewColumn
    {
        protected ListViewColumn(int columnIndex)
        {
            if (columnIndex < 0)
                throw new ArgumentException(null, nameof(columnIndex));

            this.ColumnIndex = columnIndex;
        }

        public int ColumnIndex { get; private set; }

        public ListViewExtender Extender { get; internal set; }

        public abstract void Draw(DrawListViewSubItemEventArgs e);
    }
}
