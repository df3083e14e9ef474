/*
 * Full customer record with contact details, two address forms, order totals and points. Its
 * helpers build a single display address from one of the two address pairs, chosen by an
 * address-type code.
 */
using System;
using QUADARIO.CydeNia.App.Utils;


namespace QUADARIO.CydeNia.App.Model
{
    public class CustomerInfo : ICloneable
    {
        public String CUSTOMER_TEL_NUM { get; set; }
        public String CUSTOMER_NAME { get; set; }
        public String CUSTOMER_MEMO { get; set; }
        public String ZIPCODE { get; set; }
        public String DISP_ADDRESS1 { get; set; }
        public String DISP_ADDRESS2 { get; set; }
        public String CUSTOMER_ADDRESS_1 { get; set; }
        public String CUSTOMER_ADDRESS_2 { get; set; }
        public String NEW_ZIPCODE { get; set; }
        public String ROAD_NAME_ADDRESS_1 { get; set; }
        public String ROAD_NAME_ADDRESS_2 { get; set; }
        public string ADDRESS_GUBUN { get; set; }
        public int TOTAL_AMOUNT { get; set; }
        public int UNPAID { get; set; }
        public int PAID { get; set; }
        public int TOTAL_ORDER_COUNT { get; set; }
        public String ORDER_MEMO { get; set; }
        public DateTime LAST_ORDER_DATE { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
        /// <summary>
        /// String counterparts of the DateTime fields above; nothing in this class keeps the two in
        /// sync.
        /// </summary>
        public String SLAST_ORDER_DATE { get; set; }
        public String SCREATE_DATE { get; set; }
        public String SUPDATE_DATE { get; set; }
        public string REFERID { get; set; }
        public int CURRPOINT { get; set; }

        /// <summary>
        /// Shallow copy through MemberwiseClone, serving as the ICloneable implementation.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 고객 주소 반환
        /// </summary>
        /// <returns>고객 주소 반환</returns>
        public string GetAddressText()
        {
            // Uses the record's own ADDRESS_GUBUN as the type code.
            return GetAddressTextByType(ADDRESS_GUBUN);
        }

        public string GetAddressTextByType(string inType)
        {
            string address = String.Empty;
            // The type code is matched without regard to case through ToUpper. Null, empty, or any
            // code other than D or R leaves the address empty.
            switch (String.IsNullOrEmpty(inType) ? String.Empty : inType.ToUpper())
            {
                case "D":

                    // Part 1 passes through JusoApi.getDisplayName, and part 2 is appended after
                    // one space.
                    address = JusoApi.getDisplayName(CUSTOMER_ADDRESS_1) + " " + CUSTOMER_ADDRESS_2;
                    break;
                case "R":
                    address = JusoApi.getDisplayName(ROAD_NAME_ADDRESS_1) + " " + ROAD_NAME_ADDRESS_2;
                    break;
            }

            // Trim removes the joining space when part 2 is empty or null; for example "X "
            // becomes "X".
            address = address.Trim();

            return address;
        }
    }
}
