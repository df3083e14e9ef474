namespace MELTETIX.ModooPos.App.model
{
    /// <summary>
    /// 주문 상태(Order.ORDER_STATUS) 값
    /// </summary>
    public class Common
    {
        public const string ORDER_STATUS_S = "S";   // 일시 정지
        public const string ORDER_STATUS_D = "D";   // 배달 중
        public const string ORDER_STATUS_F = "F";   // 완료
        public const string ORDER_STATUS_C = "C";   // 취소
    }
}
