/*
 * Account record: ID, a PWD string, and creation and update timestamps.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class MyAccount
    {
        public String ID { get; set; }
        public String PWD { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
    }
}
