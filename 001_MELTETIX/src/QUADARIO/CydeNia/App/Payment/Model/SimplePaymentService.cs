namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 간편결제 서비스 (코드, 이름)
    /// </summary>
    public class SimplePaymentService
    {
        public string code { get; set; }
        public string name { get; set; }
    }
}
