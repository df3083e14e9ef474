namespace QUADARIO.CydeNia.App.AutoSalesClose
{

    public enum EAutoSalesColseOption
    {
        /// <summary>
        /// MANUAL is zero, so the default is manual closing.
        /// </summary>
        MANUAL, AUTO
    }

    /// <summary>
    /// CHANGE_TO_NORMAL skips closing and also switches the setting to manual.
    /// </summary>
    public enum EAutoSalesUserSelect
    {
        /// <summary>
        /// 매장영업마감/배달예약영업마감을 하지 않음
        /// </summary>
        DO_NOT_SALES_CLOSE,

        /// <summary>
        /// 매장영업마감/배달예약영업마감을 함
        /// </summary>
        DO_SALES_CLOSE,

        /// <summary>
        /// 매장영업마감/배달예약영업마감을 하지 않고 자동영업마감 설정을 [직접마감 하기]로 전환
        /// </summary>
        CHANGE_TO_NORMAL,
    }

}
