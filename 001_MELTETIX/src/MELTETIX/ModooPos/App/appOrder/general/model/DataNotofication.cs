namespace MELTETIX.ModooPos.App.appOrder.general.model
{
    /// <summary>
    /// 주문앱 알림. type 은 알림 종류(newOrder, cancelOrder ...), orderFrom 은 주문처, data 는 종류별 내용이다.
    /// </summary>
    public class DataNotofication<T>
    {
        public string type { get; set; }
        public string orderFrom { get; set; }
        public T data { get; set; }
    }
}
