/*
 * One caller-ID history row: caller phone number, linked order number, memo text, call time,
 * amount and order status.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class CID_History
    {
        public int SEQ { get; set; }
        public String CUSTOMER_TEL_NUM { get; set; }
        public String ORDER_NO { get; set; }
        public String MOMO { get; set; }
        public DateTime CALL_DT { get; set; }
        public int AMOUNT { get; set; }
        public String ORDER_STATUS { get; set; }
    }
}
