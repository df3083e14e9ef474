namespace QUADARIO.CydeNia.App.Payment
{
    /// <summary>
    /// 신용카드 취소 부가 인자: 원거래 단말기번호(TID), 단말기 사업자번호
    /// </summary>
    public class CardCancelParam
    {
        public CardCancelParam(object param1, object param2)
        {
            Param1 = param1;
            Param2 = param2;
        }

        public object Param1 { get; set; }
        public object Param2 { get; set; }
    }
}
