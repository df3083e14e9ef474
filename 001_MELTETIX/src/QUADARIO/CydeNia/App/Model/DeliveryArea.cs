/*
 * Plain data record for a delivery area, carrying both jibun and road-name forms of its address,
 * their zip codes, a title, and four EXT_ fields; it has no behaviour.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 배달 지역. DELIVERY_AREA_GUBUN 은 주소 구분("D": 지번, "R": 도로명), DISPLAY_ADDR 는 배달코스이다.
    /// </summary>
    public class DeliveryArea
    {
        public string DELIVERY_AREA_CODE { get; set; }
        public string DELIVERY_AREA_GUBUN { get; set; }
        public string DELIVERY_AREA_TITLE { get; set; }
        public string ZIPCODE { get; set; }
        /// <summary>
        /// Each address form is stored in two parts, _1 and _2, the same two-part shape
        /// JusoApi.Load produces for jibun and road-name addresses.
        /// </summary>
        public string DELIVERY_AREA_ADDRESS_1 { get; set; }
        public string DELIVERY_AREA_ADDRESS_2 { get; set; }
        public string NEW_ZIPCODE { get; set; }
        public string ROAD_NAME_ADDRESS_1 { get; set; }
        public string ROAD_NAME_ADDRESS_2 { get; set; }
        public string DISPLAY_ADDR { get; set; }
        public string EXT_SIDO { get; set; }
        public string EXT_SIGUNGU { get; set; }
        public string EXT_UPMYONDONG { get; set; }
        public string EXT_RI { get; set; }
    }
}
