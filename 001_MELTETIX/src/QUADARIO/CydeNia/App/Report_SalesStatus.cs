namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 매출 현황 보고서의 기간 종류 (일별 마감 / 월별 마감)
    /// </summary>
    public static class Report_SalesStatus
    {
        public enum REPORT_TYPE
        {
            eDaily,
            eMonthly
        }
    }
}
