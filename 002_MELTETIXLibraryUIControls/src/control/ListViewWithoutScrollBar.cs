namespace MELTETIX.Library.UIControls.control
{
    /// <summary>
    /// 스크롤바 없이 보이는 ListView
    /// </summary>
    public class ListViewWithoutScrollBar : ExtendListView
    {
        public ListViewWithoutScrollBar()
        {
            this.HideScrollbar = true;
        }
    }
}
