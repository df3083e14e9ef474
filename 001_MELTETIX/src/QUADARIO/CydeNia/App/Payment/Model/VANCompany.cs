namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 밴사 (결제기 업체 ID, 코드, 이름)
    /// </summary>
    public class VANCompany
    {
        public EPAYMENT_DEVICE_COMPANY id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
    }
}
