namespace MELTETIX.ModooPos.App.model {
  /// <summary>
  /// 연결 타입 정의
  /// </summary>
  public enum CID_TYPE {
    /// <summary>
    /// Zero means no caller ID line is configured.
    /// </summary>
    NONE = 0,
    CABLE_KT = 1,
    INTRENET_KT = 2,
    CID_TYPE_INTERNET_KT = INTRENET_KT,
    INTRENET_LGUPLUS = 3
  }
}
