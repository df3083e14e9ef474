namespace MELTETIX.ModooPos.App.posSync.model
{
    /// <summary>
    /// 실행결과 데이터
    /// </summary>
    public class Response
    {
    }

    /// <summary>
    /// 서버 상태 응답 데이터 
    /// </summary>
    public class HealthResponse : Response
    {
        /// <summary>
        /// yyyyMMddHHmmss
        /// </summary>
        public string now { get; set; }

        public string ver { get; set; }
    }

    /// <summary>
    /// 리비전 응답 데이터 
    /// </summary>
    public class RevResponse : Response
    {
        /// <summary>
        /// PosSyncManager.rev() returns this as is, and returns null instead when the call fails.
        /// </summary>
        public string rev { get; set; }
    }
}
