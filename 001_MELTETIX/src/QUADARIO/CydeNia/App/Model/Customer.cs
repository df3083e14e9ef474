using System;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 고객 정보. CUSTOMER_ADDRESS_* 는 지번 주소, ROAD_NAME_ADDRESS_* 는 도로명 주소,
    /// ADDRESS_GUBUN 은 사용하는 주소 구분("D": 지번, "R": 도로명), DISPLAY_ADDR 는 배달코스이다.
    /// </summary>
    public class Customer
    {
        public string CUSTOMER_TEL_NUM { get; set; }
        public string CUSTOMER_NAME { get; set; }
        public string ZIPCODE { get; set; }
        public string CUSTOMER_ADDRESS_1 { get; set; }
        public string CUSTOMER_ADDRESS_2 { get; set; }
        public string DISPLAY_ADDR { get; set; }
        public string BLD_ADDR_FLAG { get; set; }
        public DateTime CREATE_DATE { get; set; }
        public DateTime UPDATE_DATE { get; set; }
        public string NEW_ZIPCODE { get; set; }
        public string ROAD_NAME_ADDRESS_1 { get; set; }
        public string ROAD_NAME_ADDRESS_2 { get; set; }
        public string ADDRESS_GUBUN { get; set; }
        public int CURRPOINT { get; set; }
        public string REFERID { get; set; }
        public string CUSTOMER_MEMO { get; set; }

        /// <summary>
        /// 배달코스(DISPLAY_ADDR)를 반환한다. 비어 있으면 주소 구분("D": 지번, "R": 도로명)에 맞는
        /// 주소 1 의 마지막 단어(동 또는 도로명)를 쓴다.
        /// </summary>
        public string getDisplayAddress(string addressType)
        {
            if (string.IsNullOrEmpty(DISPLAY_ADDR) == false)
            {
                return DISPLAY_ADDR.TrimEnd();
            }

            string address1 = string.Compare(addressType, "R", true) == 0 ? ROAD_NAME_ADDRESS_1 : CUSTOMER_ADDRESS_1;
            if (string.IsNullOrWhiteSpace(address1))
            {
                return string.Empty;
            }

            string[] words = address1.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return words[words.Length - 1];
        }
    }
}
