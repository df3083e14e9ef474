using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.model.juso
{
    /// <summary>
    /// 등록된 배달 지역이나 배달 건물에서 선택한 주소. AddressType 은 "D"(지번) 또는 "R"(도로명)이다.
    /// </summary>
    public class RegistrationAddressData
    {
        public string AddressType { get; set; }
        public string DisplayAddress1 { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Zipcode { get; set; }
        public DeliveryArea DeliveryArea { get; set; }
    }
}
