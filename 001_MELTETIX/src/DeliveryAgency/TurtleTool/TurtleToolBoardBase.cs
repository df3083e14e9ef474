using DeliveryAgency.TurtleTool.Model;

namespace DeliveryAgency.TurtleTool
{
    /// <summary>
    /// 대행사 게시판 리스트 데이터
    /// </summary>
    /// <param name="response">게시판 데이터</param>
    public delegate int fillDataDelegate1(ResponseBase response);
    /// <param name="response">대행사 게시판</param>
    public delegate int fillDataDelegate2(ResponseBase response, int indexStart, int pagePerItem);

    /// <summary>
    /// 대행사의 공지사항 정보 및 건당배달비 설정 정보 표출에 사용하는 코드 문서입니다.
    /// </summary>
    public interface TurtleToolBoardBase
    {
        /// <summary>
        /// 터틀툴 의 공지사항 리스트 정보
        /// </summary>
        /// <param name="store">점포코드</param>
        /// <param name="start">입력 시작 일자 (형식 : yyyy-MM-dd 이외 날짜는 오늘 날짜로 대체)</param>
        /// <param name="end">입력 종료 일자 (형식 : yyyy-MM-dd 이외 날짜는 오늘 날짜로 대체)</param>
        /// <param name="state">입력 상태 (형식 : 0, 1)  ex) 0:임시저장 , 1:승인대기</param>
        ResponseBase lookupBoard(string store, string start, string end, string state);

        /// <summary>
        /// Overloads match fillDataDelegate1 and fillDataDelegate2 in this namespace.
        /// </summary>
        int fillData(ResponseBase response);
        /// <summary>
        /// The second argument is a start index here, not a total count as in the agency board
        /// interface.
        /// </summary>
        int fillData(ResponseBase response, int indexStart,
                                 int pagePerItem);
        /// <summary>
        /// ViewModel의 데이터를 초기화한다.
        /// </summary>
        void initialize();
    }
}
