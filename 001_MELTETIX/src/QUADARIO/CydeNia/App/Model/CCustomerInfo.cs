/*
 * Lightweight customer records: a phone, name and points summary with a shallow copy method, and a
 * family entry linking a customer to a REFERID with an order count.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    #region Class : CCustomerSimpleInfo

    public class CCustomerSimpleInfo
    {
        public String CUSTOMER_TEL_NUM { get; set; }
        public String CUSTOMER_NAME { get; set; }
        public int CURRPOINT { get; set; }
        public bool IS_NEW { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so display code can use them directly.
        /// </summary>
        public CCustomerSimpleInfo()
        {
            CUSTOMER_TEL_NUM = CUSTOMER_NAME = string.Empty;
            CURRPOINT = 0;
            IS_NEW = false;
        }

        /// <summary>
        /// Makes a shallow copy through MemberwiseClone; this class does not declare ICloneable.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    #endregion // CCustomerSimpleInfo

    #region Class : CustomerFamily

    public class CustomerFamily
    {
        public String CUSTOMER_TEL_NUM { get; set; }
        public String CUSTOMER_NAME { get; set; }
        public String REFERID { get; set; }
        public int ORDER_CNT { get; set; }
        public DateTime CREATE_DATE { get; set; }
    }

    #endregion // CustomerFamily
}
