/*
 * A ListView that turns on double buffering at construction and exposes HideScrollbar as the
 * inverse of Scrollable.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// 깜빡임 없이 그리는 ListView. HideScrollbar가 true이면 스크롤바를 숨긴다.
    /// </summary>
    public class ExtendListView : ListView
    {
        public ExtendListView()
        {
            this.DoubleBuffered = true;
        }

        [Category("Appearance")]
        [Description("스크롤바 숨김")]
        [DefaultValue(false)]
        public bool HideScrollbar
        {
            get { return !this.Scrollable; }
            // Turning Scrollable off is how ListView hides its scroll bars.
            set { this.Scrollable = !value; }
        }
    }
}
