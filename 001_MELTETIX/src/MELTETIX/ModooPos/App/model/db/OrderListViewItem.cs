/*
 * An Order subclass that a list row carries. The row can be drawn from precomputed display fields
 * and flags while still pointing at the order it came from.
 */
using QUADARIO.CydeNia.App.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// 주문 목록 한 줄의 Tag. 주문 값의 복사본에 목록에 그릴 표시 문자열과 상태를 더한다.
    /// order 는 목록을 만든 원래 주문이다.
    /// </summary>
    public class OrderListViewItem : Order
    {
        /// <summary>
        /// The setter is private, so only the constructor assigns it, with the same instance that
        /// is passed to the base constructor.
        /// </summary>
        public Order order { get; private set; }

        public int displayOrderFrom { get; set; }
        public string displayOrderTime { get; set; }
        public string displayAmount { get; set; }
        public string displayStatus { get; set; }
        public string displayAddress { get; set; }
        public bool displayOrderNumber { get; set; }
        public string displayOrderMenuSummary { get; set; }
        public string displayOrderer { get; set; }
        public string displayPayment { get; set; }

        public DeliveryAgencyCall deliveryAgencyCall { get; set; }

        public bool isMateConnect { get; set; }
        public bool isBmAgent { get; set; }
        public bool isDataProtection { get; set; }
        public bool isPaymentCompleted { get; set; }
        public bool isOrderCompleted { get; set; }

        public DeliveryAppOrderPaper.OrderTypeSub orderTypeSub
        {
            get
            {
                // Recomputed on every read from the inherited ORDER_TYPE_SUB, with null mapped to
                // an empty string before the lookup.
                return DeliveryAppOrderPaper.getORDER_TYPE_SUBToOrderType(ORDER_TYPE_SUB ?? string.Empty);
            }
        }

        public OrderListViewItem(Order order) : base(order)
        {
            this.order = order;
        }
    }
}
