using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App.GUIControl
{
    /// <summary>
    /// 이 폴더의 열(ListViewButtonColumn 등)을 받는 아이콘 목록. 칸은 모두 MELTETIX.ModooPos.App.ui.extender.ListViewExtenderWithIcon이
    /// 그리고(등록한 열의 칸은 그 열이 그린다), 이 클래스는 열의 마우스 올림, 눌림, 클릭을 받는다.
    /// </summary>
    public class ListViewExtenderWithIcon : ListViewExtender
    {
        private readonly MELTETIX.ModooPos.App.ui.extender.ListViewExtenderWithIcon _drawer;

        public ListViewExtenderWithIcon(ListView listView, bool drawDefault = false, List<Image> images = null, StringFormatFlags stringFormatFlags = StringFormatFlags.NoWrap, Pen gridPen = null)
            : base(listView, drawDefault)
        {
            _drawer = new MELTETIX.ModooPos.App.ui.extender.ListViewExtenderWithIcon(listView, drawDefault, images, stringFormatFlags, gridPen);
        }

        public new void AddColumn(ListViewColumn column)
        {
            base.AddColumn(column);
            _drawer.AddColumn(new DrawnColumn(column));
        }

        protected override void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // 그리기는 _drawer가 한다.
        }

        /// <summary>
        /// 이 폴더의 열을 _drawer에 등록하는 열. 칸 그리기를 그 열에 넘긴다.
        /// </summary>
        private class DrawnColumn : MELTETIX.Library.UIControls.extender.ListViewColumn
        {
            private readonly ListViewColumn _column;

            public DrawnColumn(ListViewColumn column)
                : base(column.ColumnIndex)
            {
                _column = column;
            }

            public override void Draw(DrawListViewSubItemEventArgs e)
            {
                _column.Draw(e);
            }
        }
    }
}
