/*
 * Links an order number to a geocode string, with creation and update timestamps.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class OrderGeocode
    {
        public String ORDER_NO { get; set; }
        public String GEOCODE { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
    }
}
