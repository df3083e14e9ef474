using System;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.common
{
    public partial class OrderUtils
    {
        /// <summary>
        /// 포장 주문 여부 (ORDER_TYPE_SUB = "T")
        /// </summary>
        public static bool isTogoOrder(string ORDER_TYPE_SUB)
        {
            return (0 == string.Compare("T", ORDER_TYPE_SUB));
        }
        public static bool isTogoOrder(Order? order)
        {
            return isTogoOrder(order?.ORDER_TYPE_SUB);
        }

        /// <summary>
        /// 알림톡에 넣을 주문 상품 목록 ("상품 x 수량, ...")
        /// </summary>
        public static string getTextingStringOrderGoods(Order? order)
        {
            return StringUtils.getOrderMenuSummary(order, 0, ", ");
        }

        /// <summary>
        /// 주문 상태 표시 (S : 진행중, D : 배달중, F : 완료, C : 취소)
        /// </summary>
        public static string getDisplayOrderStatus(Order? order)
        {
            switch (order?.ORDER_STATUS)
            {
                case "S": return "진행중";
                case "D": return "배달중";
                case "F": return "완료";
                case "C": return "취소";
                default: return string.Empty;
            }
        }
    }
}
