namespace MELTETIX.ModooPos.App.SalesData
{
    /// <summary>
    /// FOR the first two members, duplicate value 3 makes them aliases of each other in ToString
    /// and parsing.
    /// </summary>
    public enum ESkipCount
    {
        //오늘과 상품 업로드 성공해서 다시 할 필요가 없다.
        SEND_TODAY_AND_GOODS = 3,
        //파일 내려 받기 최대 실행 회수
        MAKE_FILE_MAX_CNT = 3,
        //서버 전송 를 시도하는 횟수
        SEND_DATA_MAX_CNT = 6,
    }
}
namespace MELTETIX.ModooPos.App.enums
{
    public enum eResApiCode_SalesData
    {
        SUCCESS = 1,
        FAILED = 0,
        UNKNOWN_EXCEPTION = -1,
        /// <summary>
        /// Negative codes mark errors; this one sends data to backup.
        /// </summary>
        MOVE_TO_BACKUP = -300,
    }
}
namespace MELTETIX.ModooPos.App.SalesData
{
    public enum ESalesDataUploadType
    {
        NEW,
        MOD,
        CAN,
    }
    /// <summary>
    /// Day gap allowed for the first file.
    /// </summary>
    public enum ESalseData
    {
        //첫번째 파일은 생성할 날짜까지만 만든다.
        TODAY_AND_GOODS_OLD_DAY_GAP = 5,
    }
    public enum ESalesDataActionType  //위의것과 대체
    {
        SALES_DATA = 0,
    }

}
