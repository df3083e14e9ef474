namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Model
{
    /// <summary>
    /// 배달앱 주문 한 건: 고객용(customer)과 매장용(store) 주문서를 함께 묶는다.
    /// </summary>
    public class DeliveryAppOrder
    {
        public DeliveryAppOrder()
        {
        }

        public DeliveryAppOrder(string deliveryApp)
        {
            this.deliveryApp = deliveryApp;
        }

        /// <summary>
        /// 배달앱 이름 (배달의 민족, 요기요 ...)
        /// </summary>
        public string deliveryApp { get; set; }
        public string appOrderCompany { get; set; }
        public string GOODS_GUBUN_CODE_L { get; set; }
        /// <summary>
        /// 선결제 PG사 코드
        /// </summary>
        public string PREPAIDCMPCODE { get; set; }

        public DeliveryAppOrderPaper.OrderType orderType { get; set; }
        public DeliveryAppOrderPaper.OrderTypeSub? orderTypeSub { get; set; }

        /// <summary>
        /// 접수 타임아웃(초). 0 이면 화면에 계속 머문다.
        /// </summary>
        public int timeout { get; set; }

        /// <summary>
        /// 고객용 주문서
        /// </summary>
        public DeliveryAppOrderPaper customer { get; set; }
        /// <summary>
        /// 매장용 주문서
        /// </summary>
        public DeliveryAppOrderPaper store { get; set; }
    }
}
