namespace MELTETIX.ModooPos.App.appOrder.model
{
    /// <summary>
    /// 주문앱이 보내는 요청의 공통 항목: 대상 POS(myBellId)와 주문처, 주문처 매장, 주문처 주문번호
    /// </summary>
    public class RequestBase
    {
        public string myBellId { get; set; }
        public string appOrderCompany { get; set; }
        public string appOrderStore { get; set; }
        public string appOrderId { get; set; }
    }
}
