using DeliveryAgency.Model;

namespace DeliveryAgency
{
    /// <param name="responseBase">게시물 정보들</param>
    public delegate int fillDataDelegate1(ResponseBase responseBase);
    /// <summary>
    /// Takes the total count and the page size in addition to the board data, for paged filling.
    /// </summary>
    public delegate int fillDataDelegate2(ResponseBase responseBase, int totalCount, int pagePerItem);

    /// <summary>
    /// 대행사의 공지사항 정보 및 건당배달비 설정 정보 표출에 사용하는 코드 문서입니다.
    /// </summary>
    public interface DeliveryAgencyBoardBase
    {
        /// <summary>
        /// 대행사 페이지에서 게시물의 개수를 리턴합니다.
        /// </summary>
        /// <param name="store">점포코드</param>
        /// <param name="agencyId">대행사아이디 (배민/요기요만 있음)</param>
        /// <param name="start">입력 시작 일자 (형식 : yyyy-MM-dd 이외 날짜는 오늘 날짜로 대체)</param>
        /// <param name="end">입력 종료 일자 (형식 : yyyy-MM-dd 이외 날짜는 오늘 날짜로 대체)</param>
        /// <returns>성공 시 게시글의 개수, 실패시 -1</returns>
        int getCount(string store, string agencyId, string start, string end);
        /// <summary>
        /// 대행사 페이지로 부터 게시물 정보들을 반환합니다. (한 페이지에 대한 정보)
        /// </summary>
        /// <param name="store">점포코드</param>
        /// <param name="agencyId">대행사아이디 (배민/요기요만 있음)</param>
        /// <param name="start">입력 시작 일자 (형식 : yyyy-MM-dd 이외 날짜는 오늘 날짜로 대체)</param>
        /// <param name="end">입력 종료 일자 (형식 : yyyy-MM-dd 이외 날짜는 오늘 날짜로 대체)</param>
        /// <param name="page">시작페이지</param>
        /// <param name="countPerPage">페이지당 아이템 출력개수</param>
        ResponseBase getList(string store, string agencyId, string
                    start, string end, int page, int countPerPage);
        /// <summary>
        /// Returns an int result, like the delegates above.
        /// </summary>
        int fillData(ResponseBase responseBase);
        int fillData(ResponseBase responseBase, int totalCount,
                                 int pagePerItem);
        /// <summary>
        /// ViewModel의 데이터를 초기화한다.
        /// </summary>
        void initialize();
    }
}
