/*
 * One delivery-app order history row: source, order numbers, phone numbers, both address forms,
 * raw order data text and creation time.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class DeliveryAppHistory
    {
        public int SEQ { get; set; }
        public String ORDERED_FROM { get; set; }
        public String ORDER_NO { get; set; }
        public String ORDER_NO_MYBELL { get; set; }
        public String ORDER_TEL { get; set; }
        public String CUSTOMER_TEL_NUM { get; set; }
        /// <summary>
        /// AMOUNT is a double, while the other amount fields in these models are int.
        /// </summary>
        public double AMOUNT { get; set; }
        public String LAND_LOT_BASED { get; set; }
        public String ROAD_NAME { get; set; }
        public String ORDER_DATA { get; set; }
        public DateTime CREATE_DATE { get; set; }
    }
}
