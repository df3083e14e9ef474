/*
 * One stored address for a customer phone number, in lot-based and road-name forms; UPDATE_DATE
 * stays null until set.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class CustomerAddress
    {
        public String CUSTOMER_TEL_NUM { get; set; }
        public String ADDRESS_CATEGORY { get; set; }
        public String LAND_LOT_BASED { get; set; }
        public String ROAD_NAME { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime? UPDATE_DATE { get; set; }
    }
}
