using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 결제기가 지원하는 간편결제 안내 문구와 서비스 목록
    /// </summary>
    public class SimplPaymentPropertyData
    {
        public SimplPaymentPropertyData(string simplePaymentDescription, List<SimplePaymentService> simplePayments)
        {
            this.simplePaymentDescription = simplePaymentDescription;
            this.simplePayments = simplePayments;
        }

        public string simplePaymentDescription { get; }
        public List<SimplePaymentService> simplePayments { get; }
    }
}
