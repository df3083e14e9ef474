using MELTETIX.ModooPos.App.model.deliveryAgency;

namespace DeliveryAgency.Model
{
    /// <summary>
    /// call/new, call/get, call/modify 응답의 호출 정보. call/list 의 호출 항목과 같은 형식이다.
    /// </summary>
    public class DataCall : DeliveryAgencyCallInformation
    {
    }

    /// <summary>
    /// DataCall 의 V2 형식 (값이 없으면 null)
    /// </summary>
    public class DataCallV2 : DeliveryAgencyCallInformationV2
    {
    }
}
