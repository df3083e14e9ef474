/*
 * Plain data record for a delivery building: its name and alias, its type, a zip code, an
 * ADDRESS_GUBUN and a two-part address with ADDRESS_BUNJI_DORO; it has no behaviour.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 배달 건물 (아파트, 상가 등)
    /// </summary>
    public class DeliveryBuilding
    {
        public string NAME { get; set; }
        public string NAME_ALIAS { get; set; }
        public string BUILDING_TYPE { get; set; }
        public string ZIPCODE { get; set; }
        public string ADDRESS_GUBUN { get; set; }
        public string ADDRESS_1 { get; set; }
        public string ADDRESS_2 { get; set; }
        public string ADDRESS_BUNJI_DORO { get; set; }
    }
}
