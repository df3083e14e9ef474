namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 카드 발급사 (코드, 이름)
    /// </summary>
    public class IssuerCompany
    {
        public string code { get; set; }
        public string name { get; set; }
    }
}
