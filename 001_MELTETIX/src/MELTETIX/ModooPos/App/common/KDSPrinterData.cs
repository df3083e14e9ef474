namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 주문을 전송할 KDS(주문번호 탭) 한 대: 기기 ID, 담당 주방프린터 번호, 픽업(전체 주문) 여부
    /// </summary>
    public class KDSPrinterData
    {
        public string device_id { get; set; }
        public int index { get; set; }
        public bool isPickup { get; set; }
    }
}
