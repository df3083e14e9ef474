namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 간편결제 취소 부가 인자: 원거래 단말기번호(TID), 단말기 사업자번호, 취소 바코드
    /// </summary>
    public class SimplePaymentCancelParam
    {
        public SimplePaymentCancelParam(object param1, object param2, object param3)
        {
            Param1 = param1;
            Param2 = param2;
            Param3 = param3;
        }

        public object Param1 { get; set; }
        public object Param2 { get; set; }
        public object Param3 { get; set; }
    }
}
