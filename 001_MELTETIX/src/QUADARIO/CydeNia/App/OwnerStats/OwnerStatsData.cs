using System.Runtime.CompilerServices;

namespace QUADARIO.CydeNia.App.OwnerStats
{

    /// <summary>
    /// Positive means success, zero means failure and negative values are specific errors. The
    /// -1001 to -1005 range is for password checks.
    /// </summary>
    public enum eResApiCode
  {
    SUCCESS = 1,
    FAILED = 0,
    UNKNOWN_EXCEPTION = -1,
    DEVELOPING = -100,
    RESERVED_FUNCTION = -200,
    MOVE_TO_BACKUP = -300,

    // 비밀번호 체크 에러
    PASSWORD__CHECK_ERROR_UNKNOWN = -1001,
    PASSWORD__CHECK_ERROR_MIN_LEN = -1002,
    PASSWORD__CHECK_ERROR_MAX_LEN = -1003,
    PASSWORD__CHECK_ERROR_EMPTY = -1004,
    PASSWORD__CHECK_ERROR_INVALID = -1005,
  }

  public enum EOwnerStatsActionType
  {
    // 이부분 숫자 변경하지 말기. 넘기는 값랑 매칭 숫자
    TODAY = 0,
    SALES_CLOSE = 1,
    MODIFY_OR_RESALESCLOSE = 2
  }

  public enum EOwnerStatsDataType
  {
    // 이부분 숫자 변경하지 말기. 넘기는 값랑 매칭 숫자
    SALES_DATE = 0,
    SALES_GOODS = 1,
    SALES_HOUR = 2,
    SALES_ORDER_FROM = 3,
    SALES_REGION = 4
  }
}
