namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 주문 연동 시작 등 시스템 처리 결과. 오류가 없으면 0, 알 수 없는 예외는 -99 (다른 수신기 초기화와 같은 값).
    /// </summary>
    public enum eERROR_SYSTEM
    {
        NO_ERROR = 0,
        UNKNOWN = -99,
    }
}
