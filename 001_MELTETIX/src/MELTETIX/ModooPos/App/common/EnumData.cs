namespace MELTETIX.ModooPos.App.common
{
    public static class EnumData
    {
        /// <summary>
        /// 영업 상태 (OrderServerManageParm1.SalesStatus 로 주문 단말기에 알린다)
        /// </summary>
        public enum E_POS_SALES_STATUS
        {
            SALES_CLOSED = 0,
            SALES_OPENED = 1,
        }
    }
}
