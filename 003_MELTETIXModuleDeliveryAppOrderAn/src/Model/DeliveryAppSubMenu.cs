namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Model
{
    /// <summary>
    /// 메뉴에 딸린 옵션 한 줄.
    /// </summary>
    public class DeliveryAppSubMenu
    {
        public string name { get; set; }
        public int quantity { get; set; }
        public int price { get; set; }
    }
}
