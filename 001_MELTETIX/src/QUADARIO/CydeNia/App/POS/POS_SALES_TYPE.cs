namespace MELTETIX.ModooPos.App.ui.pos
{
    /// <summary>
    /// PosManager.sendSalesInformation 의 status 값 (0 은 취소, 그 밖은 판매)
    /// </summary>
    public static class POS_SALES_TYPE
    {
        /// <summary>
        /// 배달 완료 : 판매로 보낸다.
        /// </summary>
        public const int DELIVERY_RESERVED = 1;
    }
}
