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
    }
}
