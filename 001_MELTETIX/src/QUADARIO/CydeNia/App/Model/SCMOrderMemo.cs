using System;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 주문메모
    /// </summary>
    public class SCMOrderMemo
    {
        // 메모번호
        public int SEQ { get; set; }

        // 예약그룹
        public string GROUP_ID { get; set; }

        // 주문번호
        public string ORDER_NO { get; set; }

        // 메모내용
        public string MEMO { get; set; }

        // 작성자 유형(HQ, AGENCY)
        public string WTYPE { get; set; }

        // 등록일시
        public DateTime CREATE_DATE { get; set; }

        /// <summary>
        /// Holds a free-form string. Nothing in this class reads or checks it.
        /// </summary>
        public string EditFlag { get; set; }
    }
}
