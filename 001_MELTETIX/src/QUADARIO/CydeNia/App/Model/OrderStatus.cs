namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 주문 상태 정보
    /// </summary>
    public class OrderStatus
    {
        // 매출 전송 상태 (0: 취소)
        public enum States
        {
            Canceled = 0,
        }

        // 주문 상태 코드
        public string STAT_CODE { get; set; }

        // 주문 설명
        public string DESC { get; set; }
    }
}
