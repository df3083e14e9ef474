namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 카드 매입사 (코드, 이름)
    /// </summary>
    public class AcquirerCompany
    {
        public string code { get; set; }
        public string name { get; set; }
    }
}
