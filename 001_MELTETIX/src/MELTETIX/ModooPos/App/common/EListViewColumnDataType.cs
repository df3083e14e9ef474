namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 리스트뷰 컬럼 데이터 종류.
    /// </summary>
    internal enum EListViewColumnDataType
    {
        /// <summary>
        /// Decides whether a column sorts as text or as a number.
        /// </summary>
        TEXT = 0,
        NUMBER
    }
}
