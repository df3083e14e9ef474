namespace QUADARIO.CydeNia.App.Model.customerScreen
{
    /// <summary>
    /// 고객 화면에 보내는 명령 (showBill, hideBill, resetBill, showBillInvalidate ...)과 그 데이터
    /// </summary>
    public class Request
    {
        public string command { get; set; }
        public object data { get; set; }
    }

    /// <summary>
    /// 고객 화면의 응답
    /// </summary>
    public class Response
    {
    }
}
