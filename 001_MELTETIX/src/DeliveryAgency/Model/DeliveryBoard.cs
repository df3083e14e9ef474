namespace DeliveryAgency.Model
{
    /// <summary>
    /// Kinds of agency board content; Unknown is the default value 0.
    /// </summary>
    public enum DeliveryBoard
    {
        Unknown, //알수 없음
        NoticeArea, //공지사항
        Delivery, //건당 배달비
        Sales, //정산 게시물
        Deposit, //입금내역
    }
}
