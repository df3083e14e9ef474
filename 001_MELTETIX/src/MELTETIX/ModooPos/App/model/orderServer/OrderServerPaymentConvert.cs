using System.Collections.Generic;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.model.orderServer
{
    /// <summary>
    /// 오더서버 결제(PaymentData)를 변환한 결과: 결제 상세, 현금영수증 발행 정보, 적립 내역을 함께 담는다.
    /// </summary>
    public class OrderServerPaymentConvert
    {
        public PaymentData Payment { get; set; }
        public PaymentDetail Detail { get; set; }
        public IssueCashReceipt IssueCash { get; set; }
        public List<MELTETIX.ModooPos.App.model.db.TReward> Rewards { get; set; }
    }
}
