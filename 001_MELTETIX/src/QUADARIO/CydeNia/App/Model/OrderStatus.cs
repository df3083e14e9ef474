namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 주문 상태 정보
    /// </summary>
    public class OrderStatus
    {
        // 주문 상태 코드
        public string STAT_CODE { get; set; }

        // 주문 설명
        public string DESC { get; set; }
    }
}
