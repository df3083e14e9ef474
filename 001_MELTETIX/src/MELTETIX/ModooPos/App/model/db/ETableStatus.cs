namespace MELTETIX.ModooPos.App.model.db
{
  /// <summary>
  /// 테이블 상태에 대한 정보
  /// </summary>
  enum ETableStatus
  {
    /// <summary>
    /// 테이블 사용 가능
    /// </summary>
    Available = 1,

    /// <summary>
    /// 테이블 사용 불가능
    /// </summary>
    Unavailable = 2,

    /// <summary>
    /// NotTable marks an entry that is not a physical table, such as a takeout order.
    /// </summary>
    NotTable = 3
  }
}
