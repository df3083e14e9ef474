using System;

namespace MELTETIX.ModooPos.App.model.db
{
    /// <summary>
    /// Order status shown on the order-call display; the three status fields change independently.
    /// </summary>
    public class TDidCall
    {
        public string sales_date { set; get; }
        public string order_no { set; get; }
        public string order_id { set; get; }
        public string order_waiting_no { set; get; }
        public string order_status { set; get; }   // 주문 접수 상태(NEW  신규 주문 REJECT 미승인 주문 CONFIRM 확정 주문 CANCEL 취소 )
        public string cooking_status { set; get; } // 조리 상태(WAITING 조리 대기 COOKING 조리 중 COOKED 조리 완료)
        public string serving_status { set; get; } // 배식 배달 상태(WAITING 배식 대기 SERVING 배식 중 SERVED 배식 완료)
        public DateTime order_datetime { set; get; } 
        public DateTime update_datetime { set; get; }
    }
}
